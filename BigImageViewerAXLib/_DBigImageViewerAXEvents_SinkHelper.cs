using System.Runtime.InteropServices;

namespace BigImageViewerAXLib
{
    /// <summary>
    /// No class interface is generated, so COM sees only the event interface this sink implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DBigImageViewerAXEvents_SinkHelper : _DBigImageViewerAXEvents
    {
        public int m_dwCookie;
        public _DBigImageViewerAXEvents_KeyDownEventHandler m_KeyDownDelegate;
        public _DBigImageViewerAXEvents_KeyPressEventHandler m_KeyPressDelegate;
        public _DBigImageViewerAXEvents_KeyUpEventHandler m_KeyUpDelegate;
        public _DBigImageViewerAXEvents_MouseDownEventHandler m_MouseDownDelegate;
        public _DBigImageViewerAXEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        public _DBigImageViewerAXEvents_MouseUpEventHandler m_MouseUpDelegate;

        /// <summary>
        /// With no handler set, the event is dropped. The key code is passed by ref, so a change
        /// the handler makes to it goes back to the control.
        /// </summary>
        public void KeyDown(ref short a, short b)
        {
            if (this.m_KeyDownDelegate != null)
            {
                this.m_KeyDownDelegate(ref a, b);
            }
        }

        public void KeyPress(ref short a)
        {
            if (this.m_KeyPressDelegate != null)
            {
                this.m_KeyPressDelegate(ref a);
            }
        }

        public void KeyUp(ref short a, short b)
        {
            if (this.m_KeyUpDelegate != null)
            {
                this.m_KeyUpDelegate(ref a, b);
            }
        }

        public void MouseDown(short a, short b, int c, int d)
        {
            if (this.m_MouseDownDelegate != null)
            {
                this.m_MouseDownDelegate(a, b, c, d);
            }
        }

        public void MouseMove(short a, short b, int c, int d)
        {
            if (this.m_MouseMoveDelegate != null)
            {
                this.m_MouseMoveDelegate(a, b, c, d);
            }
        }

        public void MouseUp(short a, short b, int c, int d)
        {
            if (this.m_MouseUpDelegate != null)
            {
                this.m_MouseUpDelegate(a, b, c, d);
            }
        }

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
