/*
 * Tests how the AxSpeak control forwards events and how it behaves without a live component. The
 * first test drives the control's handlers through AxSpeakEventMulticaster, which plays the
 * component calling back, and checks order, arguments and sender. The second calls a method on a
 * control whose ActiveX component was never created.
 */
namespace SPEAKLib.Tests
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using AxSPEAKLib;
    using Xunit;

    public class AxSpeakTests
    {
        [Fact]
        public void TheComponentsEventsReachTheHandlersWithTheControlAsSender()
        {
            using (AxSpeak control = new AxSpeak())
            {
                List<object> senders = new List<object>();
                List<string> heard = new List<string>();
                control.OnSpeakBegin += (sender, e) => { senders.Add(sender); heard.Add("begin"); };
                control.OnAudioLevel += (sender, e) => { senders.Add(sender); heard.Add("level " + e.iLevel); };
                control.OnVisemeImage += (sender, e) => { senders.Add(sender); heard.Add("image " + e.iImage); };
                control.OnWordBoundary += (sender, e) => { senders.Add(sender); heard.Add("word " + e.iBegin + "-" + e.iEnd); };
                control.OnSpeakEnd += (sender, e) => { senders.Add(sender); heard.Add("end"); };

                // Each call below is forwarded to the control's matching event, so the list
                // records order and arguments, for example OnWordBoundary(6, 11) becomes "word
                // 6-11".
                _DSpeakEvents component = new AxSpeakEventMulticaster(control);
                component.OnSpeakBegin();
                component.OnAudioLevel(42);
                component.OnVisemeImage(7);
                component.OnWordBoundary(6, 11);
                component.OnSpeakEnd();

                Assert.Equal(new[] { "begin", "level 42", "image 7", "word 6-11", "end" }, heard);
                Assert.All(senders, sender => Assert.Same(control, sender));
            }
        }

        [Fact]
        public void AMethodCalledWithoutAComponentThrowsNamingTheMethod()
        {
            using (AxSpeak control = new AxSpeak())
            {
                // The control is never sited or created, so no component stands behind Speak and
                // the call throws instead of speaking.
                AxHost.InvalidActiveXStateException error =
                    Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.Speak("Hello"));
                Assert.Contains("Speak", error.ToString());
            }
        }
    }
}
