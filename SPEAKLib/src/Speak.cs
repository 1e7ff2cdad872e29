/*
 * Joins _DSpeak with its events; new Speak() makes a SpeakClass.
 */
namespace SPEAKLib
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("5629E3C0-79B1-4152-81BA-F1BACD7EFC24"), CoClass(typeof(SpeakClass))]
    public interface Speak : _DSpeak, _DSpeakEvents_Event
    {
    }
}
