/*
 * Declares the dispatch interface the speech component calls back through: speech begin and end,
 * audio level, viseme image and word boundary, with DispIds 1 to 5.
 */
namespace SPEAKLib
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, Guid("095E9016-BDEB-45B6-83BD-94E7359FDB07"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DSpeakEvents
    {
        [DispId(1)]
        void OnSpeakBegin();
        [DispId(2)]
        void OnSpeakEnd();
        [DispId(3)]
        void OnAudioLevel(int iLevel);
        [DispId(4)]
        void OnVisemeImage(int iImage);
        [DispId(5)]
        void OnWordBoundary(int iBegin, int iEnd);
    }
}
