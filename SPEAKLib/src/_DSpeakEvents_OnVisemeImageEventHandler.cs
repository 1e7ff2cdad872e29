/*
 * Matches the signature of _DSpeakEvents.OnVisemeImage; ComVisible(false) keeps it from COM.
 */
namespace SPEAKLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _DSpeakEvents_OnVisemeImageEventHandler(int iImage);
}
