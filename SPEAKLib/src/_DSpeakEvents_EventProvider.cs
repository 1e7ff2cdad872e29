/*
 * Connects managed delegates to a component's outgoing event interface through its
 * connection-point container, for speech begin, speech end, audio level, viseme image and word
 * boundary events. The constructor stores the container, and nothing else happens until the first
 * add_ call runs Init to find the connection point. Each add_ method wraps one delegate in a new
 * sink helper, advises the connection point with it and keeps the helper and its cookie in a
 * shared list. Each remove_ method finds the matching helper, unadvises its cookie and releases
 * the connection point once the last helper is gone. All of this shared state is changed only
 * under a lock on the instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace SPEAKLib
{
    internal sealed class _DSpeakEvents_EventProvider : _DSpeakEvents_Event, IDisposable
    {
        /// <summary>
        /// Set only by the constructor; Init asks it for the connection point each time that point
        /// has to be found again.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds one sink helper per successful add_ call across all five events; it is null before
        /// the first Init and becomes null again when the last helper is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// A null value means no live connection, which makes the next add_ call run Init again.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only from add_ methods, under the lock and only while the connection point is
        /// null, so the list it creates is never replaced while it still holds helpers.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid eventInterfaceId = typeof(_DSpeakEvents).GUID;
            // The ComTypes declaration does not preserve signatures, so a failing result is thrown
            // as an exception; the connection point then stays null and no list is created.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventInterfaceId, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Every call makes a separate advise connection, even for a delegate already added, so
        /// adding the same handler twice gives two helpers with two different cookies.
        /// </summary>
        public void add_OnSpeakBegin(_DSpeakEvents_OnSpeakBeginEventHandler __delegateInstance)
        {
            // One lock guards all ten add and remove methods, because they all share the list and
            // the connection point.
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSpeakEvents_SinkHelper dSpeakEvents_SinkHelper = new _DSpeakEvents_SinkHelper();
                int dwCookie = 0;
                // If Advise throws, the helper is never added to the list, and the finally block
                // still releases the lock.
                this.m_ConnectionPoint.Advise(dSpeakEvents_SinkHelper, out dwCookie);
                // The cookie is the only handle Unadvise accepts, so the remove method needs it
                // stored on the helper.
                dSpeakEvents_SinkHelper.m_dwCookie = dwCookie;
                // Only this one delegate field is set on the helper, and the remove methods rely
                // on that to tell which event a helper serves.
                dSpeakEvents_SinkHelper.m_OnSpeakBeginDelegate = __delegateInstance;
                this.m_aEventSinkHelpers.Add(dSpeakEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one subscription: the first helper whose begin delegate equals the
        /// argument. A delegate that was never added, or a null one, matches nothing, so the call
        /// does nothing.
        /// </summary>
        public void remove_OnSpeakBegin(_DSpeakEvents_OnSpeakBeginEventHandler __delegateInstance)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // The count is read before anything is removed. The loop breaks right after
                    // RemoveAt, so the old count is never used to index the shorter list.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DSpeakEvents_SinkHelper dSpeakEvents_SinkHelper = (_DSpeakEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        // Delegate equality compares target and method, so a new delegate made
                        // from the same method on the same object matches the one stored earlier.
                        if (dSpeakEvents_SinkHelper.m_OnSpeakBeginDelegate != null && dSpeakEvents_SinkHelper.m_OnSpeakBeginDelegate.Equals(__delegateInstance))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(dSpeakEvents_SinkHelper.m_dwCookie);
                            // The count was 1 only if this helper was the last one in the list.
                            // For example, after two adds the first remove sees 2 and keeps the
                            // connection, and the second sees 1 and tears it down.
                            if (count == 1)
                            {
                                // Releasing the runtime wrapper and clearing both fields makes the
                                // next add_ call look up a fresh connection point through Init.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works like add_OnSpeakBegin, except that the helper carries only the end delegate.
        /// </summary>
        public void add_OnSpeakEnd(_DSpeakEvents_OnSpeakEndEventHandler __delegateInstance)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSpeakEvents_SinkHelper dSpeakEvents_SinkHelper = new _DSpeakEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(dSpeakEvents_SinkHelper, out dwCookie);
                dSpeakEvents_SinkHelper.m_dwCookie = dwCookie;
                dSpeakEvents_SinkHelper.m_OnSpeakEndDelegate = __delegateInstance;
                this.m_aEventSinkHelpers.Add(dSpeakEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Searches the same list as the other remove methods but matches only on the end delegate
        /// field. The last removal of any event type closes the shared connection.
        /// </summary>
        public void remove_OnSpeakEnd(_DSpeakEvents_OnSpeakEndEventHandler __delegateInstance)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DSpeakEvents_SinkHelper dSpeakEvents_SinkHelper = (_DSpeakEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (dSpeakEvents_SinkHelper.m_OnSpeakEndDelegate != null && dSpeakEvents_SinkHelper.m_OnSpeakEndDelegate.Equals(__delegateInstance))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(dSpeakEvents_SinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works like add_OnSpeakBegin, with the helper carrying only the audio level delegate.
        /// </summary>
        public void add_OnAudioLevel(_DSpeakEvents_OnAudioLevelEventHandler __delegateInstance)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSpeakEvents_SinkHelper dSpeakEvents_SinkHelper = new _DSpeakEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(dSpeakEvents_SinkHelper, out dwCookie);
                dSpeakEvents_SinkHelper.m_dwCookie = dwCookie;
                dSpeakEvents_SinkHelper.m_OnAudioLevelDelegate = __delegateInstance;
                this.m_aEventSinkHelpers.Add(dSpeakEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches only on the audio level delegate. Helpers for other events share the list, so
        /// their presence keeps the count above 1.
        /// </summary>
        public void remove_OnAudioLevel(_DSpeakEvents_OnAudioLevelEventHandler __delegateInstance)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DSpeakEvents_SinkHelper dSpeakEvents_SinkHelper = (_DSpeakEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (dSpeakEvents_SinkHelper.m_OnAudioLevelDelegate != null && dSpeakEvents_SinkHelper.m_OnAudioLevelDelegate.Equals(__delegateInstance))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(dSpeakEvents_SinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works like add_OnSpeakBegin, with the helper carrying only the viseme image delegate.
        /// </summary>
        public void add_OnVisemeImage(_DSpeakEvents_OnVisemeImageEventHandler __delegateInstance)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSpeakEvents_SinkHelper dSpeakEvents_SinkHelper = new _DSpeakEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(dSpeakEvents_SinkHelper, out dwCookie);
                dSpeakEvents_SinkHelper.m_dwCookie = dwCookie;
                dSpeakEvents_SinkHelper.m_OnVisemeImageDelegate = __delegateInstance;
                this.m_aEventSinkHelpers.Add(dSpeakEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches only on the viseme image delegate and follows the same teardown rule as the
        /// other remove methods.
        /// </summary>
        public void remove_OnVisemeImage(_DSpeakEvents_OnVisemeImageEventHandler __delegateInstance)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DSpeakEvents_SinkHelper dSpeakEvents_SinkHelper = (_DSpeakEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (dSpeakEvents_SinkHelper.m_OnVisemeImageDelegate != null && dSpeakEvents_SinkHelper.m_OnVisemeImageDelegate.Equals(__delegateInstance))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(dSpeakEvents_SinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works like add_OnSpeakBegin, with the helper carrying only the word boundary delegate.
        /// </summary>
        public void add_OnWordBoundary(_DSpeakEvents_OnWordBoundaryEventHandler __delegateInstance)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSpeakEvents_SinkHelper dSpeakEvents_SinkHelper = new _DSpeakEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(dSpeakEvents_SinkHelper, out dwCookie);
                dSpeakEvents_SinkHelper.m_dwCookie = dwCookie;
                dSpeakEvents_SinkHelper.m_OnWordBoundaryDelegate = __delegateInstance;
                this.m_aEventSinkHelpers.Add(dSpeakEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches only on the word boundary delegate. Removing the last helper of any kind
        /// releases the connection point.
        /// </summary>
        public void remove_OnWordBoundary(_DSpeakEvents_OnWordBoundaryEventHandler __delegateInstance)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DSpeakEvents_SinkHelper dSpeakEvents_SinkHelper = (_DSpeakEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (dSpeakEvents_SinkHelper.m_OnWordBoundaryDelegate != null && dSpeakEvents_SinkHelper.m_OnWordBoundaryDelegate.Equals(__delegateInstance))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(dSpeakEvents_SinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException when the host does not expose a connection-point
        /// container, and no connection is made until an add_ call.
        /// </summary>
        public _DSpeakEvents_EventProvider(object host)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)host;
        }

        event _DSpeakEvents_OnSpeakBeginEventHandler _DSpeakEvents_Event.OnSpeakBegin
        {
            add { this.add_OnSpeakBegin(value); }
            remove { this.remove_OnSpeakBegin(value); }
        }

        event _DSpeakEvents_OnSpeakEndEventHandler _DSpeakEvents_Event.OnSpeakEnd
        {
            add { this.add_OnSpeakEnd(value); }
            remove { this.remove_OnSpeakEnd(value); }
        }

        event _DSpeakEvents_OnAudioLevelEventHandler _DSpeakEvents_Event.OnAudioLevel
        {
            add { this.add_OnAudioLevel(value); }
            remove { this.remove_OnAudioLevel(value); }
        }

        event _DSpeakEvents_OnVisemeImageEventHandler _DSpeakEvents_Event.OnVisemeImage
        {
            add { this.add_OnVisemeImage(value); }
            remove { this.remove_OnVisemeImage(value); }
        }

        event _DSpeakEvents_OnWordBoundaryEventHandler _DSpeakEvents_Event.OnWordBoundary
        {
            add { this.add_OnWordBoundary(value); }
            remove { this.remove_OnWordBoundary(value); }
        }

        /// <summary>
        /// The finalization cleanup: unadvises every helper still in the list and releases the
        /// connection point, so that the component holds no sink of this provider afterwards.
        /// </summary>
        private void Cleanup()
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (_DSpeakEvents_SinkHelper dSpeakEvents_SinkHelper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(dSpeakEvents_SinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Runs the same cleanup for a provider that was never disposed. An exception thrown here
        /// would end the process, so a component that is already gone is ignored.
        /// </summary>
        ~_DSpeakEvents_EventProvider()
        {
            try
            {
                this.Cleanup();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs the finalization cleanup right away, then SuppressFinalize stops the garbage
        /// collector from calling the finalizer a second time.
        /// </summary>
        public void Dispose()
        {
            this.Cleanup();
            GC.SuppressFinalize(this);
        }
    }
}
