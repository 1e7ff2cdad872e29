namespace AxSPEAKLib
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    
    
    [DefaultEvent("OnSpeakBegin"), AxHost.ClsidAttribute("{5d121510-ffd6-466d-95b2-c7366b2fc304}"), DesignTimeVisibleAttribute(true)]
    public class AxSpeak : AxHost
    {
        
        private SPEAKLib._DSpeak ocx;
        
        private AxSpeakEventMulticaster eventMulticaster;
        
        private AxHost.ConnectionPointCookie cookie;
        
        private EventHandler _OnSpeakBeginEvent;

        private EventHandler _OnSpeakEndEvent;

        private _DSpeakEvents_OnAudioLevelEventHandler _OnAudioLevelEvent;
        
        private _DSpeakEvents_OnVisemeImageEventHandler _OnVisemeImageEvent;

        private _DSpeakEvents_OnWordBoundaryEventHandler _OnWordBoundaryEvent;

        public AxSpeak() : 
                base("5d121510-ffd6-466d-95b2-c7366b2fc304")
        {
        }
        
        public event EventHandler OnSpeakBegin {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                _OnSpeakBeginEvent = ((EventHandler)(System.Delegate.Combine(_OnSpeakBeginEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                _OnSpeakBeginEvent = ((EventHandler)(System.Delegate.Remove(_OnSpeakBeginEvent, value)));
            }
        }

        public event EventHandler OnSpeakEnd {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                _OnSpeakEndEvent = ((EventHandler)(System.Delegate.Combine(_OnSpeakEndEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                _OnSpeakEndEvent = ((EventHandler)(System.Delegate.Remove(_OnSpeakEndEvent, value)));
            }
        }

        public event _DSpeakEvents_OnAudioLevelEventHandler OnAudioLevel {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                _OnAudioLevelEvent = ((_DSpeakEvents_OnAudioLevelEventHandler)(System.Delegate.Combine(_OnAudioLevelEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                _OnAudioLevelEvent = ((_DSpeakEvents_OnAudioLevelEventHandler)(System.Delegate.Remove(_OnAudioLevelEvent, value)));
            }
        }

        public event _DSpeakEvents_OnVisemeImageEventHandler OnVisemeImage {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                _OnVisemeImageEvent = ((_DSpeakEvents_OnVisemeImageEventHandler)(System.Delegate.Combine(_OnVisemeImageEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                _OnVisemeImageEvent = ((_DSpeakEvents_OnVisemeImageEventHandler)(System.Delegate.Remove(_OnVisemeImageEvent, value)));
            }
        }
        
        public event _DSpeakEvents_OnWordBoundaryEventHandler OnWordBoundary {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                _OnWordBoundaryEvent = ((_DSpeakEvents_OnWordBoundaryEventHandler)(System.Delegate.Combine(_OnWordBoundaryEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                _OnWordBoundaryEvent = ((_DSpeakEvents_OnWordBoundaryEventHandler)(System.Delegate.Remove(_OnWordBoundaryEvent, value)));
            }
        }
        
        public virtual int HelpNotifyToEdit(int hwndTextEdit) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("HelpNotifyToEdit", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.HelpNotifyToEdit(hwndTextEdit);
            return retVal;
        }
        
        public virtual int Initial(int sN1, int sN2, int sN3, int sN4, int sN5) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Initial", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.Initial(sN1, sN2, sN3, sN4, sN5);
            return retVal;
        }
        
        public virtual int Uninitial() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Uninitial", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.Uninitial();
            return retVal;
        }
        
        public virtual int IsSpeaking() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("IsSpeaking", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.IsSpeaking();
            return retVal;
        }
        
        public virtual int Pause() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Pause", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.Pause();
            return retVal;
        }
        
        public virtual int Resume() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Resume", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.Resume();
            return retVal;
        }
        
        public virtual int Speak(string pszText) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Speak", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.Speak(pszText);
            return retVal;
        }
        
        public virtual int Stop() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Stop", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.Stop();
            return retVal;
        }
        
        public virtual int WaveOut(string pszText, string pszPath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("WaveOut", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.WaveOut(pszText, pszPath);
            return retVal;
        }
        
        public virtual int WaveOutEx(string pszText, string pszPath, int nFormat) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("WaveOutEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.WaveOutEx(pszText, pszPath, nFormat);
            return retVal;
        }
        
        public virtual int GetAsync() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetAsync", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.GetAsync();
            return retVal;
        }
        
        public virtual int SetAsync(int bAsync) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetAsync", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.SetAsync(bAsync);
            return retVal;
        }
        
        public virtual string GetDevice() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetDevice", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             string retVal = this.ocx.GetDevice();
            return retVal;
        }
        
        public virtual int SetDevice(string pszDevice) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetDevice", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.SetDevice(pszDevice);
            return retVal;
        }
        
        public virtual int GetQuality() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetQuality", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.GetQuality();
            return retVal;
        }
        
        public virtual int SetQuality(int nFormat) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetQuality", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.SetQuality(nFormat);
            return retVal;
        }
        
        public virtual int GetRate() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetRate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.GetRate();
            return retVal;
        }
        
        public virtual int SetRate(int nRate) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetRate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.SetRate(nRate);
            return retVal;
        }
        
        public virtual int GetVolume() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetVolume", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.GetVolume();
            return retVal;
        }
        
        public virtual int SetVolume(int nVolume) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetVolume", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.SetVolume(nVolume);
            return retVal;
        }
        
        public virtual string GetVoice() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetVoice", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             string retVal = this.ocx.GetVoice();
            return retVal;
        }
        
        public virtual int SetVoice(string pszAttribs) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetVoice", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.SetVoice(pszAttribs);
            return retVal;
        }
        
        public virtual int GetXml() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetXml", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.GetXml();
            return retVal;
        }
        
        public virtual int SetXml(int bSupport) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetXml", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.SetXml(bSupport);
            return retVal;
        }
        
        public virtual int SetNotify(int hWnd, int nMsg) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetNotify", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.SetNotify(hWnd, nMsg);
            return retVal;
        }
        
        public virtual int GetErrorCode() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetErrorCode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.GetErrorCode();
            return retVal;
        }
        
        public virtual string GetErrorDesc() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetErrorDesc", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             string retVal = this.ocx.GetErrorDesc();
            return retVal;
        }
        
        public virtual int HelpOpenConfigDlg(int hwndParent) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("HelpOpenConfigDlg", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.HelpOpenConfigDlg(hwndParent);
            return retVal;
        }
        
        public virtual int HelpDeviceToCombo(int hwndDeviceCombo) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("HelpDeviceToCombo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.HelpDeviceToCombo(hwndDeviceCombo);
            return retVal;
        }
        
        public virtual int HelpQualityToCombo(int hwndFrequencyCombo, int hwndBitCombo, int hwndChannelCombo, int nQuality) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("HelpQualityToCombo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.HelpQualityToCombo(hwndFrequencyCombo, hwndBitCombo, hwndChannelCombo, nQuality);
            return retVal;
        }
        
        public virtual int HelpQualityFromCombo(int hwndFrequencyCombo, int hwndBitCombo, int hwndChannelCombo) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("HelpQualityFromCombo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.HelpQualityFromCombo(hwndFrequencyCombo, hwndBitCombo, hwndChannelCombo);
            return retVal;
        }
        
        public virtual int HelpVoiceToCombo(int hwndLanguageCombo, int hwndGenderCombo, int hwndNameCombo, string pszAttribs) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("HelpVoiceToCombo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             int retVal = this.ocx.HelpVoiceToCombo(hwndLanguageCombo, hwndGenderCombo, hwndNameCombo, pszAttribs);
            return retVal;
        }
        
        public virtual string HelpVoiceFromCombo(int hwndLanguageCombo, int hwndGenderCombo, int hwndNameCombo) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("HelpVoiceFromCombo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
             string retVal = this.ocx.HelpVoiceFromCombo(hwndLanguageCombo, hwndGenderCombo, hwndNameCombo);
            return retVal;
        }
        
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxSpeakEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(SPEAKLib._DSpeakEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((SPEAKLib._DSpeak)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        
        internal void RaiseOnOnSpeakBegin(object sender, System.EventArgs e) {
            if ((this._OnSpeakBeginEvent != null)) {
                this._OnSpeakBeginEvent(sender, e);
            }
        }

        internal void RaiseOnOnSpeakEnd(object sender, System.EventArgs e) {
            if ((this._OnSpeakEndEvent != null)) {
                this._OnSpeakEndEvent(sender, e);
            }
        }

        internal void RaiseOnOnAudioLevel(object sender, _DSpeakEvents_OnAudioLevelEvent e) {
            if ((this._OnAudioLevelEvent != null)) {
                this._OnAudioLevelEvent(sender, e);
            }
        }
        
        internal void RaiseOnOnVisemeImage(object sender, _DSpeakEvents_OnVisemeImageEvent e) {
            if ((this._OnVisemeImageEvent != null)) {
                this._OnVisemeImageEvent(sender, e);
            }
        }

        internal void RaiseOnOnWordBoundary(object sender, _DSpeakEvents_OnWordBoundaryEvent e) {
            if ((this._OnWordBoundaryEvent != null)) {
                this._OnWordBoundaryEvent(sender, e);
            }
        }
    }
    
    public class _DSpeakEvents_OnAudioLevelEvent {

        public int iLevel;

        public _DSpeakEvents_OnAudioLevelEvent(int iLevel) {
            this.iLevel = iLevel;
        }
    }
    
    public class _DSpeakEvents_OnVisemeImageEvent {

        public int iImage;
        
        public _DSpeakEvents_OnVisemeImageEvent(int iImage) {
            this.iImage = iImage;
        }
    }
    
    public class _DSpeakEvents_OnWordBoundaryEvent {

        public int iBegin;

        public int iEnd;
        
        public _DSpeakEvents_OnWordBoundaryEvent(int iBegin, int iEnd) {
            this.iBegin = iBegin;
            this.iEnd = iEnd;
        }
    }

    public delegate void _DSpeakEvents_OnAudioLevelEventHandler(object sender, _DSpeakEvents_OnAudioLevelEvent e);
    
    public delegate void _DSpeakEvents_OnVisemeImageEventHandler(object sender, _DSpeakEvents_OnVisemeImageEvent e);
    
    public delegate void _DSpeakEvents_OnWordBoundaryEventHandler(object sender, _DSpeakEvents_OnWordBoundaryEvent e);
}
