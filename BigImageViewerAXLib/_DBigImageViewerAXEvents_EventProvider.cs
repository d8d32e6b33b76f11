using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace BigImageViewerAXLib {

    // This is the EventProvider that connects and listens to the connection point for
    // _DBigImageViewerAXEvents outgoing interface.  Clients can use this class to register
    // and unregister for events.

    // Declaration
    internal sealed partial class _DBigImageViewerAXEvents_EventProvider : _DBigImageViewerAXEvents_Event, IDisposable {

        // Local Variables
        System.Runtime.InteropServices.ComTypes.IConnectionPointContainer    m_ConnectionPointContainer;
        /// <summary>
        /// One sink per registered handler, across all event kinds. It is null before the first add
        /// and again after the last remove.
        /// </summary>
        System.Collections.ArrayList                                         m_aEventSinkHelpers;
        System.Runtime.InteropServices.ComTypes.IConnectionPoint             m_ConnectionPoint;



        /// <summary>
        /// Finds the connection point for the outgoing event interface named by the GUID below and
        /// starts an empty sink list. It runs on the first add, and again on the next add after the
        /// last remove has cleared both fields.
        /// </summary>
        private void Init() {

            System.Runtime.InteropServices.ComTypes.IConnectionPoint      aConnectionPoint     = null;
            System.Guid                                                   aGUID                =
                new System.Guid(new byte[] { 0x48, 0xF8, 0x9E, 0xA8, 0xBA, 0x2B, 0xE1, 0x48, 0x9E, 0x93, 0x64, 0xFE, 0x8F, 0xA1, 0xDD, 0x61 });

            // The connection point comes back through the out parameter and is stored in the field
            // only after the lookup returns.
            m_ConnectionPointContainer.FindConnectionPoint(ref aGUID, out aConnectionPoint);
            m_ConnectionPoint = aConnectionPoint;
            // Always a fresh list, because the previous one was set to null when the connection
            // point was released.
            m_aEventSinkHelpers= new ArrayList();
        }




        //
        // Implementation of _DBigImageViewerAXEvents_Event interface
        //
        public void add_KeyDown(_DBigImageViewerAXEvents_KeyDownEventHandler handler) {

            // Each add and remove locks the provider, so the null check, Init, Advise and the list
            // update happen as one step relative to other add and remove calls.
            lock(this) {

                // Null both before first use and after the last remove released the connection
                // point.
                if (m_ConnectionPoint == null) {
                    this.Init();
                }

                // Every add makes its own sink. Adding the same delegate twice advises two sinks,
                // and each remove takes out only the first match.
                _DBigImageViewerAXEvents_SinkHelper aSink = new _DBigImageViewerAXEvents_SinkHelper();
                int dwCookie = 0;

                // The cookie returned by Advise is the only handle for unadvising this sink later,
                // so it is kept on the sink.
                m_ConnectionPoint.Advise(aSink, out dwCookie);
                aSink.m_dwCookie = dwCookie;
                // Only the KeyDown delegate is set, so remove methods for other events, which test
                // their own delegate field for null, pass this sink over.
                aSink.m_KeyDownDelegate = handler;        // Save away the client's delegate
                m_aEventSinkHelpers.Add(aSink);
            }
        }



        /// <summary>
        /// An unknown handler, or no sinks at all, leaves everything unchanged.
        /// </summary>
        public void remove_KeyDown(_DBigImageViewerAXEvents_KeyDownEventHandler handler) {

            lock(this) {

                if (m_aEventSinkHelpers != null) {

                    // Taken before RemoveAt. The loop breaks right after removing, so the count is
                    // never used to index the shortened list. A value of 1 means this sink was the
                    // only one.
                    int nCount = m_aEventSinkHelpers.Count;

                    for (int i=0; i < nCount; i++) {
                        _DBigImageViewerAXEvents_SinkHelper aSink = (_DBigImageViewerAXEvents_SinkHelper) m_aEventSinkHelpers[i];

                        // look for the delegate in our list of helpers
                        if (aSink.m_KeyDownDelegate != null && aSink.m_KeyDownDelegate.Equals( handler ) )
                        {
                            // The sink leaves the list before Unadvise, so it is already gone even
                            // if Unadvise throws.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aSink.m_dwCookie);

                            // if this is the last helper, remove our sinkhelper and release the connection point.
                            if (nCount <= 1)
                            {
                                // With no sinks left, the COM reference is released and both
                                // fields are cleared so the next add calls Init. Example: with two
                                // handlers, the first remove sees nCount 2 and keeps the
                                // connection, and the second sees nCount 1 and releases it.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break; // we found it, no need to continue with the for loop
                        }

                    }

                }

            }
        }

        /// <summary>
        /// Same steps as add_KeyDown, with the handler kept in m_KeyPressDelegate.
        /// </summary>
        public void add_KeyPress(_DBigImageViewerAXEvents_KeyPressEventHandler handler) {

            lock(this) {

                if (m_ConnectionPoint == null) {
                    this.Init();
                }

                _DBigImageViewerAXEvents_SinkHelper aSink = new _DBigImageViewerAXEvents_SinkHelper();
                int dwCookie = 0;

                m_ConnectionPoint.Advise(aSink, out dwCookie);
                aSink.m_dwCookie = dwCookie;
                aSink.m_KeyPressDelegate = handler;        // Save away the client's delegate
                m_aEventSinkHelpers.Add(aSink);
            }
        }



        public void remove_KeyPress(_DBigImageViewerAXEvents_KeyPressEventHandler handler) {

            lock(this) {

                if (m_aEventSinkHelpers != null) {

                    int nCount = m_aEventSinkHelpers.Count;

                    for (int i=0; i < nCount; i++) {
                        _DBigImageViewerAXEvents_SinkHelper aSink = (_DBigImageViewerAXEvents_SinkHelper) m_aEventSinkHelpers[i];

                        // look for the delegate in our list of helpers
                        if (aSink.m_KeyPressDelegate != null && aSink.m_KeyPressDelegate.Equals( handler ) )
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aSink.m_dwCookie);

                            // if this is the last helper, remove our sinkhelper and release the connection point.
                            if (nCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break; // we found it, no need to continue with the for loop
                        }

                    }

                }

            }
        }

        /// <summary>
        /// Same steps as add_KeyDown, with the handler kept in m_KeyUpDelegate.
        /// </summary>
        public void add_KeyUp(_DBigImageViewerAXEvents_KeyUpEventHandler handler) {

            lock(this) {

                if (m_ConnectionPoint == null) {
                    this.Init();
                }

                _DBigImageViewerAXEvents_SinkHelper aSink = new _DBigImageViewerAXEvents_SinkHelper();
                int dwCookie = 0;

                m_ConnectionPoint.Advise(aSink, out dwCookie);
                aSink.m_dwCookie = dwCookie;
                aSink.m_KeyUpDelegate = handler;        // Save away the client's delegate
                m_aEventSinkHelpers.Add(aSink);
            }
        }



        public void remove_KeyUp(_DBigImageViewerAXEvents_KeyUpEventHandler handler) {

            lock(this) {

                if (m_aEventSinkHelpers != null) {

                    int nCount = m_aEventSinkHelpers.Count;

                    for (int i=0; i < nCount; i++) {
                        _DBigImageViewerAXEvents_SinkHelper aSink = (_DBigImageViewerAXEvents_SinkHelper) m_aEventSinkHelpers[i];

                        // look for the delegate in our list of helpers
                        if (aSink.m_KeyUpDelegate != null && aSink.m_KeyUpDelegate.Equals( handler ) )
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aSink.m_dwCookie);

                            // if this is the last helper, remove our sinkhelper and release the connection point.
                            if (nCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break; // we found it, no need to continue with the for loop
                        }

                    }

                }

            }
        }

        /// <summary>
        /// Same steps as add_KeyDown, with the handler kept in m_MouseDownDelegate.
        /// </summary>
        public void add_MouseDown(_DBigImageViewerAXEvents_MouseDownEventHandler handler) {

            lock(this) {

                if (m_ConnectionPoint == null) {
                    this.Init();
                }

                _DBigImageViewerAXEvents_SinkHelper aSink = new _DBigImageViewerAXEvents_SinkHelper();
                int dwCookie = 0;

                m_ConnectionPoint.Advise(aSink, out dwCookie);
                aSink.m_dwCookie = dwCookie;
                aSink.m_MouseDownDelegate = handler;        // Save away the client's delegate
                m_aEventSinkHelpers.Add(aSink);
            }
        }



        public void remove_MouseDown(_DBigImageViewerAXEvents_MouseDownEventHandler handler) {

            lock(this) {

                if (m_aEventSinkHelpers != null) {

                    int nCount = m_aEventSinkHelpers.Count;

                    for (int i=0; i < nCount; i++) {
                        _DBigImageViewerAXEvents_SinkHelper aSink = (_DBigImageViewerAXEvents_SinkHelper) m_aEventSinkHelpers[i];

                        // look for the delegate in our list of helpers
                        if (aSink.m_MouseDownDelegate != null && aSink.m_MouseDownDelegate.Equals( handler ) )
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aSink.m_dwCookie);

                            // if this is the last helper, remove our sinkhelper and release the connection point.
                            if (nCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break; // we found it, no need to continue with the for loop
                        }

                    }

                }

            }
        }

        /// <summary>
        /// Same steps as add_KeyDown, with the handler kept in m_MouseMoveDelegate.
        /// </summary>
        public void add_MouseMove(_DBigImageViewerAXEvents_MouseMoveEventHandler handler) {

            lock(this) {

                if (m_ConnectionPoint == null) {
                    this.Init();
                }

                _DBigImageViewerAXEvents_SinkHelper aSink = new _DBigImageViewerAXEvents_SinkHelper();
                int dwCookie = 0;

                m_ConnectionPoint.Advise(aSink, out dwCookie);
                aSink.m_dwCookie = dwCookie;
                aSink.m_MouseMoveDelegate = handler;        // Save away the client's delegate
                m_aEventSinkHelpers.Add(aSink);
            }
        }



        public void remove_MouseMove(_DBigImageViewerAXEvents_MouseMoveEventHandler handler) {

            lock(this) {

                if (m_aEventSinkHelpers != null) {

                    int nCount = m_aEventSinkHelpers.Count;

                    for (int i=0; i < nCount; i++) {
                        _DBigImageViewerAXEvents_SinkHelper aSink = (_DBigImageViewerAXEvents_SinkHelper) m_aEventSinkHelpers[i];

                        // look for the delegate in our list of helpers
                        if (aSink.m_MouseMoveDelegate != null && aSink.m_MouseMoveDelegate.Equals( handler ) )
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aSink.m_dwCookie);

                            // if this is the last helper, remove our sinkhelper and release the connection point.
                            if (nCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break; // we found it, no need to continue with the for loop
                        }

                    }

                }

            }
        }

        /// <summary>
        /// Same steps as add_KeyDown, with the handler kept in m_MouseUpDelegate.
        /// </summary>
        public void add_MouseUp(_DBigImageViewerAXEvents_MouseUpEventHandler handler) {

            lock(this) {

                if (m_ConnectionPoint == null) {
                    this.Init();
                }

                _DBigImageViewerAXEvents_SinkHelper aSink = new _DBigImageViewerAXEvents_SinkHelper();
                int dwCookie = 0;

                m_ConnectionPoint.Advise(aSink, out dwCookie);
                aSink.m_dwCookie = dwCookie;
                aSink.m_MouseUpDelegate = handler;        // Save away the client's delegate
                m_aEventSinkHelpers.Add(aSink);
            }
        }



        public void remove_MouseUp(_DBigImageViewerAXEvents_MouseUpEventHandler handler) {

            lock(this) {

                if (m_aEventSinkHelpers != null) {

                    int nCount = m_aEventSinkHelpers.Count;

                    for (int i=0; i < nCount; i++) {
                        _DBigImageViewerAXEvents_SinkHelper aSink = (_DBigImageViewerAXEvents_SinkHelper) m_aEventSinkHelpers[i];

                        // look for the delegate in our list of helpers
                        if (aSink.m_MouseUpDelegate != null && aSink.m_MouseUpDelegate.Equals( handler ) )
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aSink.m_dwCookie);

                            // if this is the last helper, remove our sinkhelper and release the connection point.
                            if (nCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break; // we found it, no need to continue with the for loop
                        }

                    }

                }

            }
        }

        /// <summary>
        /// The container must implement IConnectionPointContainer, or the cast throws
        /// InvalidCastException. No connection point is looked up here; that waits for the first
        /// add.
        /// </summary>
        public _DBigImageViewerAXEvents_EventProvider(object container) {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
        }

        /// <summary>
        /// Calls Finalize directly, then GC.SuppressFinalize so the runtime does not run the
        /// finalizer again for this object.
        /// </summary>
        public void Dispose() {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
