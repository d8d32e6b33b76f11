/*
 * Completes the BigImageViewer event provider. Its explicit _DBigImageViewerAXEvents_Event events
 * hand each += and -= to the class's add_X and remove_X methods, and Finalize tears down whatever
 * sinks are still listed. The connection point and the sink list are the state it shares with
 * those methods.
 */
using System;
using System.Runtime.InteropServices;

namespace BigImageViewerAXLib {

    internal sealed partial class _DBigImageViewerAXEvents_EventProvider {

        // Each event of _DBigImageViewerAXEvents_Event goes to its add_X / remove_X.
        event _DBigImageViewerAXEvents_KeyDownEventHandler _DBigImageViewerAXEvents_Event.KeyDown {
            // Being explicit, these events are reachable only through the interface, which is the
            // route the runtime uses.
            add { this.add_KeyDown(value); }
            remove { this.remove_KeyDown(value); }
        }

        event _DBigImageViewerAXEvents_KeyPressEventHandler _DBigImageViewerAXEvents_Event.KeyPress {
            add { this.add_KeyPress(value); }
            remove { this.remove_KeyPress(value); }
        }

        event _DBigImageViewerAXEvents_KeyUpEventHandler _DBigImageViewerAXEvents_Event.KeyUp {
            add { this.add_KeyUp(value); }
            remove { this.remove_KeyUp(value); }
        }

        event _DBigImageViewerAXEvents_MouseDownEventHandler _DBigImageViewerAXEvents_Event.MouseDown {
            add { this.add_MouseDown(value); }
            remove { this.remove_MouseDown(value); }
        }

        event _DBigImageViewerAXEvents_MouseMoveEventHandler _DBigImageViewerAXEvents_Event.MouseMove {
            add { this.add_MouseMove(value); }
            remove { this.remove_MouseMove(value); }
        }

        event _DBigImageViewerAXEvents_MouseUpEventHandler _DBigImageViewerAXEvents_Event.MouseUp {
            add { this.add_MouseUp(value); }
            remove { this.remove_MouseUp(value); }
        }

        /// <summary>
        /// Called by Dispose: unadvises every sink still advised, releases the connection point and
        /// clears both fields. Failures are swallowed, as a finalizer must.
        /// </summary>
        public void Finalize() {
            lock(this) {
                try {
                    if (m_ConnectionPoint != null) {
                        // Each sink's cookie is unadvised before the connection point is released,
                        // since Unadvise is called on that point.
                        foreach (_DBigImageViewerAXEvents_SinkHelper aSink in m_aEventSinkHelpers) {
                            m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
                        }
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                } catch (Exception) {
                }
                // These are cleared outside the try, so even after a failed Unadvise the provider
                // drops both references and a later call does nothing.
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
