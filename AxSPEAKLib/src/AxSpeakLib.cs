/*
 * Hosts a COM speech control on a Windows Forms surface through AxHost and exposes its methods and
 * events as .NET members. AxHost calls AttachInterfaces to cast the hosted object to
 * SPEAKLib._DSpeak and stores it in ocx. Every public method forwards its arguments to that
 * interface, and throws InvalidActiveXStateException while ocx is still null. CreateSink connects
 * an AxSpeakEventMulticaster to the control's _DSpeakEvents connection point, and DetachSink
 * disconnects it again. The internal RaiseOn methods call whatever handlers are registered through
 * the five events at the moment of the call; three small argument classes carry the integer
 * payloads.
 */
namespace AxSPEAKLib
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// The CLSID here and the string passed to the base constructor name the same control and must
    /// be changed together. DefaultEvent makes OnSpeakBegin the event the Forms designer offers
    /// first.
    /// </summary>
    [DefaultEvent("OnSpeakBegin"), AxHost.ClsidAttribute("{5d121510-ffd6-466d-95b2-c7366b2fc304}"), DesignTimeVisibleAttribute(true)]
    public class AxSpeak : AxHost
    {
        
        /// <summary>
        /// Null until AttachInterfaces casts the hosted object successfully. A failed cast is
        /// swallowed, so the field then stays null and every wrapper method throws instead of
        /// calling the control.
        /// </summary>
        private SPEAKLib._DSpeak ocx;
        
        /// <summary>
        /// Created in CreateSink with a reference back to this control and kept alongside the
        /// cookie while the event connection is live.
        /// </summary>
        private AxSpeakEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Set only when CreateSink gets as far as connecting. If it never does, the field stays
        /// null; DetachSink's Disconnect call then throws, and its catch block absorbs that
        /// exception.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Backing delegate for OnSpeakBegin, null while there are no subscribers. The other four
        /// backing fields follow the same pattern.
        /// </summary>
        private EventHandler _OnSpeakBeginEvent;

        private EventHandler _OnSpeakEndEvent;

        private _DSpeakEvents_OnAudioLevelEventHandler _OnAudioLevelEvent;
        
        private _DSpeakEvents_OnVisemeImageEventHandler _OnVisemeImageEvent;

        private _DSpeakEvents_OnWordBoundaryEventHandler _OnWordBoundaryEvent;

        /// <summary>
        /// AxHost uses this CLSID string to create the COM object, and then calls AttachInterfaces
        /// and CreateSink on this class.
        /// </summary>
        public AxSpeak() : 
                base("5d121510-ffd6-466d-95b2-c7366b2fc304")
        {
        }
        
        /// <summary>
        /// MethodImplOptions.Synchronized on instance accessors locks on this object, so adding and
        /// removing handlers is serialized across all five events. Delegate.Combine with a null
        /// field returns just the new handler. Removing a handler that was never added leaves the
        /// field unchanged, and removing the last one sets it back to null, which the RaiseOn
        /// checks rely on.
        /// </summary>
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
        
        /// <summary>
        /// Takes a window handle as a plain int and returns the control's int result unchanged, as
        /// do the other wrappers that return int.
        /// </summary>
        public virtual int HelpNotifyToEdit(int hwndTextEdit) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("HelpNotifyToEdit", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.HelpNotifyToEdit(hwndTextEdit);
        }
        
        /// <summary>
        /// Passes the five integers through in the same order, with no checks on their values here.
        /// </summary>
        public virtual int Initial(int sN1, int sN2, int sN3, int sN4, int sN5) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Initial", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Initial(sN1, sN2, sN3, sN4, sN5);
        }
        
        /// <summary>
        /// Like every wrapper, checks only that ocx is set; any ordering among Initial, Speak and
        /// Uninitial is left to the control.
        /// </summary>
        public virtual int Uninitial() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Uninitial", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Uninitial();
        }
        
        public virtual int IsSpeaking() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("IsSpeaking", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsSpeaking();
        }
        
        public virtual int Pause() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Pause", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Pause();
        }
        
        public virtual int Resume() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Resume", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Resume();
        }
        
        /// <summary>
        /// The text reaches the control as is, so a null or empty string is handled, or rejected,
        /// by the control rather than here.
        /// </summary>
        public virtual int Speak(string pszText) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Speak", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Speak(pszText);
        }
        
        public virtual int Stop() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Stop", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Stop();
        }
        
        /// <summary>
        /// Sends the text and a path to the control. WaveOutEx below takes the same two strings
        /// plus an int format.
        /// </summary>
        public virtual int WaveOut(string pszText, string pszPath) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("WaveOut", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.WaveOut(pszText, pszPath);
        }
        
        public virtual int WaveOutEx(string pszText, string pszPath, int nFormat) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("WaveOutEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.WaveOutEx(pszText, pszPath, nFormat);
        }
        
        /// <summary>
        /// The getter returns an int, and SetAsync takes one back; this wrapper does not convert
        /// either value to bool.
        /// </summary>
        public virtual int GetAsync() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetAsync", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetAsync();
        }
        
        public virtual int SetAsync(int bAsync) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetAsync", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetAsync(bAsync);
        }
        
        /// <summary>
        /// Returns the control's string as is; it is not checked for null.
        /// </summary>
        public virtual string GetDevice() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetDevice", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetDevice();
        }
        
        public virtual int SetDevice(string pszDevice) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetDevice", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetDevice(pszDevice);
        }
        
        public virtual int GetQuality() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetQuality", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetQuality();
        }
        
        /// <summary>
        /// The format value is passed through unchecked. GetQuality reads back whatever int the
        /// control reports.
        /// </summary>
        public virtual int SetQuality(int nFormat) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetQuality", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetQuality(nFormat);
        }
        
        /// <summary>
        /// GetRate, GetVolume and their setters each forward one int in either direction, with no
        /// range checks on this side.
        /// </summary>
        public virtual int GetRate() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetRate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetRate();
        }
        
        public virtual int SetRate(int nRate) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetRate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetRate(nRate);
        }
        
        public virtual int GetVolume() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetVolume", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetVolume();
        }
        
        public virtual int SetVolume(int nVolume) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetVolume", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetVolume(nVolume);
        }
        
        public virtual string GetVoice() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetVoice", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetVoice();
        }
        
        /// <summary>
        /// The attribute string goes to the control unparsed; GetVoice returns the control's
        /// string.
        /// </summary>
        public virtual int SetVoice(string pszAttribs) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetVoice", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetVoice(pszAttribs);
        }
        
        public virtual int GetXml() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetXml", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetXml();
        }
        
        /// <summary>
        /// Forwards an int flag; GetXml reads back the current value as an int.
        /// </summary>
        public virtual int SetXml(int bSupport) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetXml", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetXml(bSupport);
        }
        
        /// <summary>
        /// Both the window handle and the message number are passed as 32-bit ints.
        /// </summary>
        public virtual int SetNotify(int hWnd, int nMsg) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetNotify", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetNotify(hWnd, nMsg);
        }
        
        /// <summary>
        /// Reads the control's last error code on demand; GetErrorDesc below returns the matching
        /// text as a string.
        /// </summary>
        public virtual int GetErrorCode() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetErrorCode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetErrorCode();
        }
        
        public virtual string GetErrorDesc() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetErrorDesc", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetErrorDesc();
        }
        
        /// <summary>
        /// The parent window handle is passed as an int, and the call returns the control's int
        /// result.
        /// </summary>
        public virtual int HelpOpenConfigDlg(int hwndParent) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("HelpOpenConfigDlg", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.HelpOpenConfigDlg(hwndParent);
        }
        
        public virtual int HelpDeviceToCombo(int hwndDeviceCombo) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("HelpDeviceToCombo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.HelpDeviceToCombo(hwndDeviceCombo);
        }
        
        /// <summary>
        /// Takes three combo box handles and a quality value. HelpQualityFromCombo below takes the
        /// same three handles and returns an int.
        /// </summary>
        public virtual int HelpQualityToCombo(int hwndFrequencyCombo, int hwndBitCombo, int hwndChannelCombo, int nQuality) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("HelpQualityToCombo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.HelpQualityToCombo(hwndFrequencyCombo, hwndBitCombo, hwndChannelCombo, nQuality);
        }
        
        public virtual int HelpQualityFromCombo(int hwndFrequencyCombo, int hwndBitCombo, int hwndChannelCombo) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("HelpQualityFromCombo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.HelpQualityFromCombo(hwndFrequencyCombo, hwndBitCombo, hwndChannelCombo);
        }
        
        /// <summary>
        /// Takes three combo box handles and an attribute string. HelpVoiceFromCombo below takes
        /// the same handles and returns a string.
        /// </summary>
        public virtual int HelpVoiceToCombo(int hwndLanguageCombo, int hwndGenderCombo, int hwndNameCombo, string pszAttribs) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("HelpVoiceToCombo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.HelpVoiceToCombo(hwndLanguageCombo, hwndGenderCombo, hwndNameCombo, pszAttribs);
        }
        
        public virtual string HelpVoiceFromCombo(int hwndLanguageCombo, int hwndGenderCombo, int hwndNameCombo) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("HelpVoiceFromCombo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.HelpVoiceFromCombo(hwndLanguageCombo, hwndGenderCombo, hwndNameCombo);
        }
        
        /// <summary>
        /// The multicaster has to exist before the cookie, because ConnectionPointCookie connects
        /// the given sink object to the control's _DSpeakEvents connection point as it is
        /// constructed. Any exception, including one from a null ocx, is swallowed, and the events
        /// are then never raised.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxSpeakEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(SPEAKLib._DSpeakEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Disconnects the event sink. Exceptions are swallowed, including the one thrown when
        /// cookie was never set.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// GetOcx returns the hosted COM object; the cast throws if it does not implement _DSpeak,
        /// and the catch block absorbs that, leaving ocx null.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((SPEAKLib._DSpeak)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Does nothing when no handler is registered. Otherwise it calls the handlers on the
        /// caller's thread, and an exception from a handler goes back to the caller. The sender and
        /// arguments are passed through as received.
        /// </summary>
        internal void RaiseOnOnSpeakBegin(object sender, System.EventArgs e) {
            if ((this._OnSpeakBeginEvent != null)) {
                this._OnSpeakBeginEvent(sender, e);
            }
        }

        /// <summary>
        /// Same pattern as RaiseOnOnSpeakBegin, for the OnSpeakEnd handlers.
        /// </summary>
        internal void RaiseOnOnSpeakEnd(object sender, System.EventArgs e) {
            if ((this._OnSpeakEndEvent != null)) {
                this._OnSpeakEndEvent(sender, e);
            }
        }

        /// <summary>
        /// Passes the argument object through as is, so every handler sees the same instance and
        /// can change its public field.
        /// </summary>
        internal void RaiseOnOnAudioLevel(object sender, _DSpeakEvents_OnAudioLevelEvent e) {
            if ((this._OnAudioLevelEvent != null)) {
                this._OnAudioLevelEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null check and pass-through pattern, for the OnVisemeImage handlers.
        /// </summary>
        internal void RaiseOnOnVisemeImage(object sender, _DSpeakEvents_OnVisemeImageEvent e) {
            if ((this._OnVisemeImageEvent != null)) {
                this._OnVisemeImageEvent(sender, e);
            }
        }

        /// <summary>
        /// Same pattern; the begin and end values reach the handlers exactly as stored in the
        /// argument object.
        /// </summary>
        internal void RaiseOnOnWordBoundary(object sender, _DSpeakEvents_OnWordBoundaryEvent e) {
            if ((this._OnWordBoundaryEvent != null)) {
                this._OnWordBoundaryEvent(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Argument object for OnAudioLevel. It holds a single int, set by the constructor and left as
    /// a public, writable field.
    /// </summary>
    public class _DSpeakEvents_OnAudioLevelEvent {

        public int iLevel;

        public _DSpeakEvents_OnAudioLevelEvent(int iLevel) {
            this.iLevel = iLevel;
        }
    }
    
    /// <summary>
    /// Argument object for OnVisemeImage, holding one writable int set at construction.
    /// </summary>
    public class _DSpeakEvents_OnVisemeImageEvent {

        public int iImage;
        
        public _DSpeakEvents_OnVisemeImageEvent(int iImage) {
            this.iImage = iImage;
        }
    }
    
    /// <summary>
    /// Argument object for OnWordBoundary; the constructor sets iBegin and iEnd together in one
    /// step.
    /// </summary>
    public class _DSpeakEvents_OnWordBoundaryEvent {

        public int iBegin;

        public int iEnd;
        
        public _DSpeakEvents_OnWordBoundaryEvent(int iBegin, int iEnd) {
            this.iBegin = iBegin;
            this.iEnd = iEnd;
        }
    }

    /// <summary>
    /// Delegate type behind OnAudioLevel; it takes the sender and the argument object that the
    /// RaiseOn method passes on.
    /// </summary>
    public delegate void _DSpeakEvents_OnAudioLevelEventHandler(object sender, _DSpeakEvents_OnAudioLevelEvent e);
    
    /// <summary>
    /// Delegate type behind OnVisemeImage, with the same sender-plus-argument shape.
    /// </summary>
    public delegate void _DSpeakEvents_OnVisemeImageEventHandler(object sender, _DSpeakEvents_OnVisemeImageEvent e);
    
    /// <summary>
    /// Delegate type behind OnWordBoundary, with the same sender-plus-argument shape.
    /// </summary>
    public delegate void _DSpeakEvents_OnWordBoundaryEventHandler(object sender, _DSpeakEvents_OnWordBoundaryEvent e);
}
