/*
 * Drives the Speak event interface against the stub component. The constructor builds the event
 * provider with the stub as its connection-point container. Adding a handler advises a sink, whose
 * callbacks arrive when the stub speaks, and removing one unadvises it. The tests check which
 * handlers run and how many times.
 */
namespace SPEAKLib.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using SPEAKLib.Stubs;
    using Xunit;

    /// <summary>
    /// Subscribes through _DSpeakEvents_Event on the provider that its ComEventInterface attribute
    /// names, made with the component as host, as the runtime does for a Speak. Each test disposes
    /// it: under Mono, a provider finalized after its connection point's wrapper aborts the process.
    /// </summary>
    public class SpeakEventsTests : IDisposable
    {
        private readonly SpeakComponentStub component = new SpeakComponentStub();

        private readonly _DSpeakEvents_Event events;

        /// <summary>
        /// first and second count calls to First and Second, so a test can tell which handlers
        /// stayed connected.
        /// </summary>
        private int first;

        private int second;

        public SpeakEventsTests()
        {
            ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(
                typeof(_DSpeakEvents_Event), typeof(ComEventInterfaceAttribute));
            // The stub is the provider's only constructor argument, the container it later asks
            // for the _DSpeakEvents connection point.
            this.events = (_DSpeakEvents_Event)Activator.CreateInstance(attribute.EventProvider, this.component);
        }

        public void Dispose()
        {
            ((IDisposable)this.events).Dispose();
        }

        private void First()
        {
            this.first++;
        }

        private void Second()
        {
            this.second++;
        }

        [Fact]
        public void HandlersGetTheBeginTheWordBoundariesAndTheEndOfASpokenText()
        {
            List<string> heard = new List<string>();
            this.events.OnSpeakBegin += () => heard.Add("begin");
            this.events.OnWordBoundary += (begin, end) => heard.Add(begin + "-" + end);
            this.events.OnSpeakEnd += () => heard.Add("end");

            // Words are runs of non-space: "Hello" is 0-5, then past two spaces "big" is 7-10 and
            // "world" is 11-16, with end offsets exclusive.
            this.component.Speak("Hello  big world");

            Assert.Equal(new[] { "begin", "0-5", "7-10", "11-16", "end" }, heard);
        }

        [Fact]
        public void RemovingOneOfTwoHandlersOrOneNeverAddedKeepsTheOthersConnected()
        {
            this.events.OnSpeakBegin += this.First;
            this.events.OnSpeakEnd += this.Second;
            // First was never added to OnSpeakEnd, so this removal changes nothing and Second
            // stays connected.
            this.events.OnSpeakEnd -= this.First;
            this.events.OnSpeakBegin -= this.First;

            this.component.Speak("Hello");

            Assert.Equal(0, this.first);
            Assert.Equal(1, this.second);

            // Second was the last handler, so the next Speak raises nothing and the count stays 1.
            this.events.OnSpeakEnd -= this.Second;
            this.component.Speak("Hello");
            Assert.Equal(1, this.second);
        }

        [Fact]
        public void RemovingTheLastHandlerDisconnectsAndALaterOneConnectsAgain()
        {
            this.events.OnSpeakBegin += this.First;
            this.events.OnSpeakBegin -= this.First;
            this.component.Speak("Hello");
            Assert.Equal(0, this.first);

            this.events.OnSpeakBegin += this.First;
            this.component.Speak("Hello");
            Assert.Equal(1, this.first);
        }

        [Fact]
        public void TheSameHandlerAddedTwiceMakesTwoConnections()
        {
            this.events.OnSpeakBegin += this.First;
            // Each addition is its own connection, so one Speak counts 2, and removing one leaves
            // the other, giving 3.
            this.events.OnSpeakBegin += this.First;
            this.component.Speak("Hello");
            Assert.Equal(2, this.first);

            this.events.OnSpeakBegin -= this.First;
            this.component.Speak("Hello");
            Assert.Equal(3, this.first);
        }

        [Fact]
        public void DisposeUnadvisesAllThatRemain()
        {
            this.events.OnSpeakBegin += this.First;
            this.events.OnSpeakEnd += this.Second;

            ((IDisposable)this.events).Dispose();
            this.component.Speak("Hello");

            // The Dispose above dropped both connections, so Speak reached neither handler.
            Assert.Equal(0, this.first + this.second);
        }
    }
}
