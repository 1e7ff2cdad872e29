/*
 * Exposes a COM speech component to .NET. SpeakClass maps each method, by its DispId, onto the
 * native object and declares five events that come from the component's _DSpeakEvents source
 * interface. _DSpeakEvents_SinkHelper implements that interface and forwards each incoming
 * notification to the matching delegate field. Results come back as plain ints or BStr strings,
 * with GetErrorCode and GetErrorDesc as the error queries. No call order is enforced on the
 * managed side, so any sequencing rules belong to the native object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SPEAKLib
{
    /// <summary>
    /// Receives the component's event calls and relays each one to a delegate. FHidden keeps the
    /// type out of type-library browsers, and ClassInterfaceType.None means COM sees only the
    /// _DSpeakEvents interface it implements.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DSpeakEvents_SinkHelper : _DSpeakEvents
    {
        /// <summary>
        /// Each delegate field starts null and stays null until assigned. While it is null, the
        /// matching notification does nothing instead of throwing.
        /// </summary>
        public _DSpeakEvents_OnSpeakBeginEventHandler m_OnSpeakBeginDelegate;

        public _DSpeakEvents_OnSpeakEndEventHandler m_OnSpeakEndDelegate;

        public _DSpeakEvents_OnAudioLevelEventHandler m_OnAudioLevelDelegate;

        public _DSpeakEvents_OnVisemeImageEventHandler m_OnVisemeImageDelegate;

        public _DSpeakEvents_OnWordBoundaryEventHandler m_OnWordBoundaryDelegate;

        /// <summary>
        /// Holds an int for whatever code registers this sink; none of the sink's own methods read
        /// or write it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The begin and end notifications carry no payload, so they mark timing only.
        /// </summary>
        public void OnSpeakBegin()
        {
            if (m_OnSpeakBeginDelegate != null)
            {
                m_OnSpeakBeginDelegate();
            }
        }

        public void OnSpeakEnd()
        {
            if (m_OnSpeakEndDelegate != null)
            {
                m_OnSpeakEndDelegate();
            }
        }

        /// <summary>
        /// Passes the level through unchanged; its range is whatever the native component sends.
        /// </summary>
        public void OnAudioLevel(int iLevel)
        {
            if (m_OnAudioLevelDelegate != null)
            {
                m_OnAudioLevelDelegate(iLevel);
            }
        }

        public void OnVisemeImage(int iImage)
        {
            if (m_OnVisemeImageDelegate != null)
            {
                m_OnVisemeImageDelegate(iImage);
            }
        }

        /// <summary>
        /// Both bounds are forwarded in the order they arrive, with no checking or adjustment.
        /// </summary>
        public void OnWordBoundary(int iBegin, int iEnd)
        {
            if (m_OnWordBoundaryDelegate != null)
            {
                m_OnWordBoundaryDelegate(iBegin, iEnd);
            }
        }

        /// <summary>
        /// Because the constructor is internal, only code inside this assembly can create a sink.
        /// </summary>
        internal _DSpeakEvents_SinkHelper()
            : base()
        {
        }
    }

    /// <summary>
    /// ComImport together with the Guid makes new SpeakClass() create the native object registered
    /// under that CLSID. ComSourceInterfaces names the outgoing interface behind the five events,
    /// and FControl marks the class as a control.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("SPEAKLib._DSpeakEvents\0\0")]
    [Guid("5D121510-FFD6-466D-95B2-C7366B2FC304")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ComImport]
    public class SpeakClass : _DSpeak, Speak, _DSpeakEvents_Event
    {
        /// <summary>
        /// Every extern member is an InternalCall that the runtime dispatches to the COM object.
        /// PreserveSig returns the native int as-is, so a failure shows up in the return value or
        /// through GetErrorCode, not as a managed exception.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int Initial(int SN1, int SN2, int SN3, int SN4, int SN5);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int Uninitial();

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(3)]
        public virtual extern int IsSpeaking();

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int Pause();

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(5)]
        public virtual extern int Resume();

        /// <summary>
        /// The BStr marshaling copies the managed string into a COM string for the duration of the
        /// call, and a null reference goes across as a null BStr.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int Speak([MarshalAs(UnmanagedType.BStr)] string pszText);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(7)]
        public virtual extern int Stop();

        /// <summary>
        /// WaveOut takes the text and a target path. WaveOutEx adds an nFormat int, the same
        /// parameter name that SetQuality uses.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int WaveOut([MarshalAs(UnmanagedType.BStr)] string pszText, [MarshalAs(UnmanagedType.BStr)] string pszPath);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(9)]
        public virtual extern int WaveOutEx([MarshalAs(UnmanagedType.BStr)] string pszText, [MarshalAs(UnmanagedType.BStr)] string pszPath, int nFormat);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(10)]
        public virtual extern int GetAsync();

        /// <summary>
        /// Flags such as bAsync here and bSupport in SetXml are declared as int, not bool, so
        /// callers pass the integer value the native side expects.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int SetAsync(int bAsync);

        /// <summary>
        /// The returned BStr is converted to a managed string by the marshaler, so callers receive
        /// an ordinary string.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDevice();

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(13)]
        public virtual extern int SetDevice([MarshalAs(UnmanagedType.BStr)] string pszDevice);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int GetQuality();

        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int SetQuality(int nFormat);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(16)]
        public virtual extern int GetRate();

        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int SetRate(int nRate);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(18)]
        public virtual extern int GetVolume();

        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int SetVolume(int nVolume);

        [DispId(20)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern string GetVoice();

        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int SetVoice([MarshalAs(UnmanagedType.BStr)] string pszAttribs);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(22)]
        public virtual extern int GetXml();

        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int SetXml(int bSupport);

        /// <summary>
        /// Window handles here and in the Help methods are plain 32-bit ints, matching the COM
        /// signature rather than IntPtr.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int SetNotify(int hWnd, int nMsg);

        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int GetErrorCode();

        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetErrorDesc();

        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int HelpOpenConfigDlg(int hwndParent);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(28)]
        public virtual extern int HelpDeviceToCombo(int hwndDeviceCombo);

        /// <summary>
        /// The To and From methods are mirror pairs. Each ToCombo call takes a value plus combo
        /// handles, and the matching FromCombo call takes the same handles and returns a value, an
        /// int for quality and a BStr for voice attributes.
        /// </summary>
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int HelpQualityToCombo(int hwndFrequencyCombo, int hwndBitCombo, int hwndChannelCombo, int nQuality);

        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int HelpQualityFromCombo(int hwndFrequencyCombo, int hwndBitCombo, int hwndChannelCombo);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(31)]
        public virtual extern int HelpVoiceToCombo(int hwndLanguageCombo, int hwndGenderCombo, int hwndNameCombo, [MarshalAs(UnmanagedType.BStr)] string pszAttribs);

        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string HelpVoiceFromCombo(int hwndLanguageCombo, int hwndGenderCombo, int hwndNameCombo);

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(33)]
        public virtual extern int HelpNotifyToEdit(int hwndTextEdit);

        /// <summary>
        /// These events are extern, so adding or removing a handler goes through the runtime's COM
        /// event support for the _DSpeakEvents source interface rather than through fields in this
        /// class.
        /// </summary>
        public virtual extern event _DSpeakEvents_OnSpeakBeginEventHandler OnSpeakBegin;

        public virtual extern event _DSpeakEvents_OnSpeakEndEventHandler OnSpeakEnd;

        public virtual extern event _DSpeakEvents_OnAudioLevelEventHandler OnAudioLevel;

        public virtual extern event _DSpeakEvents_OnVisemeImageEventHandler OnVisemeImage;

        public virtual extern event _DSpeakEvents_OnWordBoundaryEventHandler OnWordBoundary;
    }
}
