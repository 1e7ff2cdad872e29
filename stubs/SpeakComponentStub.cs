/*
 * Stand-in for the Speak ActiveX component's event side, for the tests only: there is no COM on
 * Linux, so the component itself cannot be created here. It is the component's connection-point
 * container with its one connection point, for _DSpeakEvents, and raises on every advised sink the
 * events that the component raises while it speaks a text. Members that nothing calls are not
 * implemented.
 */
namespace SPEAKLib.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Text.RegularExpressions;

    public class SpeakComponentStub : IConnectionPointContainer, IConnectionPoint
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private readonly Dictionary<int, _DSpeakEvents> sinks = new Dictionary<int, _DSpeakEvents>();

        private int lastCookie;

        /// <summary>
        /// Raises OnSpeakBegin, one OnWordBoundary for each word of the text with its begin and
        /// end offsets in it, then OnSpeakEnd.
        /// </summary>
        public void Speak(string text)
        {
            List<_DSpeakEvents> advised = new List<_DSpeakEvents>(this.sinks.Values);
            advised.ForEach(sink => sink.OnSpeakBegin());
            foreach (Match word in Regex.Matches(text, @"\S+"))
            {
                advised.ForEach(sink => sink.OnWordBoundary(word.Index, word.Index + word.Length));
            }
            advised.ForEach(sink => sink.OnSpeakEnd());
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_DSpeakEvents).GUID)
            {
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            // Handed out as a COM object, as the component does, so that it can be released.
            IntPtr unknown = Marshal.GetIUnknownForObject(this);
            try
            {
                ppCP = (IConnectionPoint)Marshal.GetTypedObjectForIUnknown(unknown, typeof(ComObject));
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++this.lastCookie;
            this.sinks.Add(pdwCookie, (_DSpeakEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!this.sinks.Remove(dwCookie))
            {
                throw new COMException("No connection " + dwCookie, CONNECT_E_NOCONNECTION);
            }
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            throw new NotImplementedException();
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }

        [ComImport, Guid("3E9C2B57-0C1D-4F5A-9B8E-6D2A41C7F0B3")]
        private class ComObject
        {
        }
    }
}
