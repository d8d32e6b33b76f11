/*
 * This is the object advised on the viewer's connection point. The control calls its
 * _DBigImageViewerAXEvents methods, and each forwards its arguments to the matching delegate
 * field, doing nothing when that field is null. m_dwCookie holds the Advise cookie that the
 * provider's Finalize passes to Unadvise.
 */
using System.Runtime.InteropServices;

namespace BigImageViewerAXLib
{
    /// <summary>
    /// With no class interface, COM clients see only the implemented event interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DBigImageViewerAXEvents_SinkHelper : _DBigImageViewerAXEvents
    {
        public int m_dwCookie;
        /// <summary>
        /// A sink answers all six events. Any field left null, as the constructor leaves them,
        /// makes that event a no-op for this sink.
        /// </summary>
        public _DBigImageViewerAXEvents_KeyDownEventHandler m_KeyDownDelegate;
        public _DBigImageViewerAXEvents_KeyPressEventHandler m_KeyPressDelegate;
        public _DBigImageViewerAXEvents_KeyUpEventHandler m_KeyUpDelegate;
        public _DBigImageViewerAXEvents_MouseDownEventHandler m_MouseDownDelegate;
        public _DBigImageViewerAXEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        public _DBigImageViewerAXEvents_MouseUpEventHandler m_MouseUpDelegate;

        public void KeyDown(ref short keyCode, short shift)
        {
            if (this.m_KeyDownDelegate != null)
            {
                // keyCode goes by reference, so a value the handler writes returns through this
                // method to the control.
                this.m_KeyDownDelegate(ref keyCode, shift);
            }
        }

        public void KeyPress(ref short keyAscii)
        {
            if (this.m_KeyPressDelegate != null)
            {
                this.m_KeyPressDelegate(ref keyAscii);
            }
        }

        public void KeyUp(ref short keyCode, short shift)
        {
            if (this.m_KeyUpDelegate != null)
            {
                this.m_KeyUpDelegate(ref keyCode, shift);
            }
        }

        public void MouseDown(short button, short shift, int x, int y)
        {
            if (this.m_MouseDownDelegate != null)
            {
                this.m_MouseDownDelegate(button, shift, x, y);
            }
        }

        public void MouseMove(short button, short shift, int x, int y)
        {
            if (this.m_MouseMoveDelegate != null)
            {
                this.m_MouseMoveDelegate(button, shift, x, y);
            }
        }

        public void MouseUp(short button, short shift, int x, int y)
        {
            if (this.m_MouseUpDelegate != null)
            {
                this.m_MouseUpDelegate(button, shift, x, y);
            }
        }

        /// <summary>
        /// The constructor is internal, so only this assembly creates sinks; the assignments
        /// restate the fields' default values.
        /// </summary>
        internal _DBigImageViewerAXEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_KeyDownDelegate = null;
            this.m_KeyPressDelegate = null;
            this.m_KeyUpDelegate = null;
            this.m_MouseDownDelegate = null;
            this.m_MouseMoveDelegate = null;
            this.m_MouseUpDelegate = null;
        }
    }
}
