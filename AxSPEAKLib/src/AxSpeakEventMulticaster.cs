/*
 * Receives the speech component's COM events through the _DSpeakEvents interface and forwards each
 * one to the owning AxSpeak control. Integer arguments are wrapped in an event-args object first.
 */
namespace AxSPEAKLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// With ClassInterfaceType.None, COM sees only the implemented event interface and no generated
    /// class interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxSpeakEventMulticaster : SPEAKLib._DSpeakEvents
    {
        /// <summary>
        /// Set only in the constructor, and every handler forwards through it, so a null parent
        /// would throw on the first event.
        /// </summary>
        private AxSpeak parent;

        public AxSpeakEventMulticaster(AxSpeak parent)
        {
            this.parent = parent;
        }

        public virtual void OnSpeakBegin()
        {
            EventArgs e = new EventArgs();
            // The control is passed as the sender, so subscribers see the AxSpeak rather than this
            // sink.
            parent.RaiseOnOnSpeakBegin(parent, e);
        }

        public virtual void OnSpeakEnd()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnOnSpeakEnd(parent, e);
        }

        public virtual void OnAudioLevel(int iLevel)
        {
            _DSpeakEvents_OnAudioLevelEvent e =
                new _DSpeakEvents_OnAudioLevelEvent(iLevel);
            parent.RaiseOnOnAudioLevel(parent, e);
        }

        public virtual void OnVisemeImage(int iImage)
        {
            _DSpeakEvents_OnVisemeImageEvent e =
                new _DSpeakEvents_OnVisemeImageEvent(iImage);
            parent.RaiseOnOnVisemeImage(parent, e);
        }

        public virtual void OnWordBoundary(int iBegin, int iEnd)
        {
            // Both word offsets are passed through unchecked.
            _DSpeakEvents_OnWordBoundaryEvent e =
                new _DSpeakEvents_OnWordBoundaryEvent(iBegin, iEnd);
            parent.RaiseOnOnWordBoundary(parent, e);
        }
    }
}
