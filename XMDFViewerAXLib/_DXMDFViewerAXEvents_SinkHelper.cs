using System.Runtime.InteropServices;

namespace XMDFViewerAXLib
{
	/// <summary>
	/// No class interface is generated, so COM sees only the event interface this sink implements.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _DXMDFViewerAXEvents_SinkHelper : _DXMDFViewerAXEvents
	{
		public int m_dwCookie;
		public _DXMDFViewerAXEvents_KeyDownEventHandler m_KeyDownDelegate;
		public _DXMDFViewerAXEvents_KeyPressEventHandler m_KeyPressDelegate;
		public _DXMDFViewerAXEvents_KeyUpEventHandler m_KeyUpDelegate;
		public _DXMDFViewerAXEvents_MouseDownEventHandler m_MouseDownDelegate;
		public _DXMDFViewerAXEvents_MouseMoveEventHandler m_MouseMoveDelegate;
		public _DXMDFViewerAXEvents_MouseUpEventHandler m_MouseUpDelegate;

		/// <summary>
		/// With no handler set, the event is dropped. The key code is passed by ref, so a change
		/// the handler makes to it goes back to the control.
		/// </summary>
		public void KeyDown(ref short a, short b)
		{
			if (this.m_KeyDownDelegate != null)
			{
				this.m_KeyDownDelegate(ref a, b);
				return;
			}
			return;
		}

		public void KeyPress(ref short a)
		{
			if (this.m_KeyPressDelegate != null)
			{
				this.m_KeyPressDelegate(ref a);
				return;
			}
			return;
		}

		public void KeyUp(ref short a, short b)
		{
			if (this.m_KeyUpDelegate != null)
			{
				this.m_KeyUpDelegate(ref a, b);
				return;
			}
			return;
		}

		public void MouseDown(short a, short b, int c, int d)
		{
			if (this.m_MouseDownDelegate != null)
			{
				this.m_MouseDownDelegate(a, b, c, d);
				return;
			}
			return;
		}

		public void MouseMove(short a, short b, int c, int d)
		{
			if (this.m_MouseMoveDelegate != null)
			{
				this.m_MouseMoveDelegate(a, b, c, d);
				return;
			}
			return;
		}

		public void MouseUp(short a, short b, int c, int d)
		{
			if (this.m_MouseUpDelegate != null)
			{
				this.m_MouseUpDelegate(a, b, c, d);
				return;
			}
			return;
		}
		/// <summary>
		/// The constructor is internal, so only this assembly creates sinks. Every handler starts
		/// null, which makes each event a no-op until one is assigned.
		/// </summary>
		internal _DXMDFViewerAXEvents_SinkHelper()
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
