/*
 * Presents the five _DSpeakEvents callbacks as .NET events, and ComEventInterface names the
 * provider class that the runtime makes to connect and disconnect sinks as handlers are added and
 * removed.
 */
namespace SPEAKLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false), ComEventInterface(typeof(_DSpeakEvents), typeof(_DSpeakEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DSpeakEvents_Event
    {
        event _DSpeakEvents_OnSpeakBeginEventHandler OnSpeakBegin;
        event _DSpeakEvents_OnSpeakEndEventHandler OnSpeakEnd;
        event _DSpeakEvents_OnAudioLevelEventHandler OnAudioLevel;
        event _DSpeakEvents_OnVisemeImageEventHandler OnVisemeImage;
        event _DSpeakEvents_OnWordBoundaryEventHandler OnWordBoundary;
    }
}
