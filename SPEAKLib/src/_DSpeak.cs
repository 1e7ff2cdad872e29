/*
 * Declares the late-bound COM interface through which managed code drives a speech component. It
 * covers speaking text or writing it to a wave file, pausing and stopping, and reading or setting
 * device, quality, rate, volume, voice, XML support and notification. There are also helpers that
 * take window handles for dialogs, combo boxes and an edit box. Calls go through IDispatch by each
 * member's DispId rather than by position, so the ids, not the declaration order, must match the
 * component.
 */
namespace SPEAKLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid binds to an existing COM interface instead of defining a new one.
    /// FHidden keeps it out of type-library browsers.
    /// </summary>
    [ComImport, Guid("5629E3C0-79B1-4152-81BA-F1BACD7EFC24"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    public interface _DSpeak
    {
        [DispId(1)]
        int Initial(int SN1, int SN2, int SN3, int SN4, int SN5);
        [DispId(2)]
        int Uninitial();
        [DispId(3)]
        int IsSpeaking();
        [DispId(4)]
        int Pause();
        [DispId(5)]
        int Resume();
        [DispId(6)]
        int Speak([MarshalAs(UnmanagedType.BStr)] string pszText);
        [DispId(7)]
        int Stop();
        [DispId(8)]
        int WaveOut([MarshalAs(UnmanagedType.BStr)] string pszText, [MarshalAs(UnmanagedType.BStr)] string pszPath);
        [DispId(9)]
        int WaveOutEx([MarshalAs(UnmanagedType.BStr)] string pszText, [MarshalAs(UnmanagedType.BStr)] string pszPath, int nFormat);
        [DispId(10)]
        int GetAsync();
        [DispId(11)]
        int SetAsync(int bAsync);
        /// <summary>
        /// The return attribute makes the marshaler turn the returned BSTR into a managed string.
        /// </summary>
        [DispId(12)][return: MarshalAs(UnmanagedType.BStr)]
        string GetDevice();
        [DispId(13)]
        int SetDevice([MarshalAs(UnmanagedType.BStr)] string pszDevice);
        [DispId(14)]
        int GetQuality();
        [DispId(15)]
        int SetQuality(int nFormat);
        /// <summary>
        /// The ids from here on mix hex and decimal but run without gaps: 0x10 is 16, after 15, and
        /// the last, 0x21, is 33.
        /// </summary>
        [DispId(0x10)]
        int GetRate();
        [DispId(0x11)]
        int SetRate(int nRate);
        [DispId(0x12)]
        int GetVolume();
        [DispId(0x13)]
        int SetVolume(int nVolume);
        [DispId(20)][return: MarshalAs(UnmanagedType.BStr)]
        string GetVoice();
        [DispId(0x15)]
        int SetVoice([MarshalAs(UnmanagedType.BStr)] string pszAttribs);
        [DispId(0x16)]
        int GetXml();
        [DispId(0x17)]
        int SetXml(int bSupport);
        [DispId(0x18)]
        int SetNotify(int hWnd, int nMsg);
        [DispId(0x19)]
        int GetErrorCode();
        [DispId(0x1a)][return: MarshalAs(UnmanagedType.BStr)]
        string GetErrorDesc();
        [DispId(0x1b)]
        int HelpOpenConfigDlg(int hwndParent);
        [DispId(0x1c)]
        int HelpDeviceToCombo(int hwndDeviceCombo);
        /// <summary>
        /// HelpQualityToCombo and HelpQualityFromCombo take the same three handles in the same
        /// order: frequency, bit, channel.
        /// </summary>
        [DispId(0x1d)]
        int HelpQualityToCombo(int hwndFrequencyCombo, int hwndBitCombo, int hwndChannelCombo, int nQuality);
        [DispId(30)]
        int HelpQualityFromCombo(int hwndFrequencyCombo, int hwndBitCombo, int hwndChannelCombo);
        [DispId(0x1f)]
        int HelpVoiceToCombo(int hwndLanguageCombo, int hwndGenderCombo, int hwndNameCombo, [MarshalAs(UnmanagedType.BStr)] string pszAttribs);
        [DispId(0x20)][return: MarshalAs(UnmanagedType.BStr)]
        string HelpVoiceFromCombo(int hwndLanguageCombo, int hwndGenderCombo, int hwndNameCombo);
        [DispId(0x21)]
        int HelpNotifyToEdit(int hwndTextEdit);
    }
}
