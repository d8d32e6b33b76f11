/*
 * Wraps an ActiveX book viewer control as a managed class, so .NET code can create it, call its
 * methods and subscribe to its key and mouse events. Every method is an extern declaration that
 * the runtime forwards to the COM object by the dispatch ID in its DispId attribute. Because of
 * PreserveSig, each int result comes back exactly as the control returns it and is never turned
 * into an exception. Most methods take an int handle as their first argument, and OpenBook and
 * CloseBook both deal in that same int type. Events are declared extern and are wired to the
 * control's outgoing event interface.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace XMDFViewerAXLib
{
	/// <summary>
	/// ComImport means the class body holds no managed code: creating it with new asks COM for the
	/// object registered under this Guid, and every member call crosses into that object.
	/// </summary>
	[ComImport]
	[Guid("58D56140-F55B-46D7-889E-B6B74FA0C550")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("XMDFViewerAXLib._DXMDFViewerAXEvents\0\0")]
	public class XMDFViewerAXClass : _DXMDFViewerAX, XMDFViewerAX, _DXMDFViewerAXEvents_Event
	{
		/// <summary>
		/// -552 is the standard dispatch ID that COM reserves for a control's About box, so
		/// containers can call it without knowing the control's own IDs.
		/// </summary>
		[DispId(-552)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void AboutBox();

		/// <summary>
		/// All three strings are marshalled as BSTRs, and binding is passed as a plain int; failure
		/// must be read from the int result, or from GetXmdfError, because no exception is raised.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern int OpenBook([In][MarshalAs(UnmanagedType.BStr)] string contentName, [In][MarshalAs(UnmanagedType.BStr)] string rootName, [In][MarshalAs(UnmanagedType.BStr)] string bookmark, [In] int binding);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern int CloseBook([In] int handle);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int GetXmdfError();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern int PointerPress([In] int handle, [In] short xx, [In] short yy);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern int PointerRelease([In] int handle, [In] short xx, [In] short yy);

		/// <summary>
		/// The control returns a BSTR, which the marshaller converts into a managed string and then
		/// frees, so the caller owns only the managed copy.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetEventParameter([In] int handle);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern int GetContentSize([In] int handle, [In] int kind, [In] int index);

		[DispId(8)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int GetCurrentPosition([In] int handle, [In] int kind);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern int JumpPosition([In] int handle, [In] int kind, [In] int index, [In] int pos);

		[DispId(10)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int CheckNeighbor([In] int handle, [In] int kind);

		[DispId(11)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int JumpNeighbor([In] int handle, [In] int kind);

		[DispId(12)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetBookmark([In] int handle);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(13)]
		public virtual extern int JumpBookmark([In] int handle, [In][MarshalAs(UnmanagedType.BStr)] string bookmark);

		[DispId(14)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetTitleName([In] int handle);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(15)]
		public virtual extern int GetCharInfoNumber([In] int handle, [In] int kind);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(16)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetCharInfoString([In] int handle, [In] int kind);

		[DispId(17)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int SetCharInfoNumber([In] int kind, [In] int value);

		[DispId(18)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int SetCharInfoString([In] int kind, [In][MarshalAs(UnmanagedType.BStr)] string value);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(19)]
		public virtual extern int ResetCharInfo([In] int kind);

		[DispId(20)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int Relayout([In] int handle);

		[DispId(21)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int GetMenuEnableItem([In] int handle);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(22)]
		public virtual extern int SetTemporaryPath([In][MarshalAs(UnmanagedType.BStr)] string path);

		[DispId(23)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int GetFlowStatus([In] int handle);

		[DispId(24)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int GetActiveStatus([In] int handle);

		[DispId(25)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int SetCanvasGeometry([In] int xLayout, [In] int yLayout, [In] int rotate);

		[DispId(26)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int DrawPrintPage([In] int handle, [In] int hDC, [In] int x, [In] int y, [In] int width, [In] int height);

		[DispId(27)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int GetContentType([In] int handle, [In][MarshalAs(UnmanagedType.BStr)] string contentName, [In][MarshalAs(UnmanagedType.BStr)] string rootName);

		[DispId(28)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int SetS([In][MarshalAs(UnmanagedType.BStr)] string path, [In][MarshalAs(UnmanagedType.BStr)] string data);

		[DispId(29)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int SetWindowSize([In] int hBigImage, [In] int lWidth, [In] int lHeight);

		[DispId(30)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int SetZoom([In] int hBigImage, [In] int rate);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(31)]
		public virtual extern int GetZoom([In] int hBigImage);

		/// <summary>
		/// Coordinates are shorts, so a value outside -32768..32767 has to be cast or clamped by
		/// the caller; for example, 40000 cast to short becomes -25536.
		/// </summary>
		[DispId(32)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int PointerMove([In] int handle, [In] short xx, [In] short yy);

		[DispId(33)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int SetHorizonFit([In] int bSet);

		/// <summary>
		/// Every argument is passed by ref, so the caller must initialise each one and then reads
		/// the control's values back from the same variables; each string goes in as a BSTR and may
		/// come back replaced.
		/// </summary>
		[DispId(34)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int GetLinkInfo(ref int isSpread, ref int currentPageExpress, ref int currentPageLinkViewID, ref int pairPageLinkViewID, [MarshalAs(UnmanagedType.BStr)] ref string currentPageLinkUcs2, [MarshalAs(UnmanagedType.BStr)] ref string pairPageLinkUcs2);

		/// <summary>
		/// Explicit, since the class's MouseMove is the event of _DXMDFViewerAXEvents_Event.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(35)]
		extern int _DXMDFViewerAX.MouseMove([In] int hBigImage, [In] short xx, [In] short yy);

		/// <summary>
		/// The runtime routes these to _DXMDFViewerAXEvents_EventProvider, as named by
		/// _DXMDFViewerAXEvents_Event.
		/// </summary>
		public virtual extern event _DXMDFViewerAXEvents_KeyDownEventHandler KeyDown;

		/// <summary>
		/// Like KeyDown, adding or removing a handler here subscribes to or drops one event from
		/// the control.
		/// </summary>
		public virtual extern event _DXMDFViewerAXEvents_KeyPressEventHandler KeyPress;

		public virtual extern event _DXMDFViewerAXEvents_KeyUpEventHandler KeyUp;

		public virtual extern event _DXMDFViewerAXEvents_MouseDownEventHandler MouseDown;

		/// <summary>
		/// Because this name is taken by the event, callers must cast the object to _DXMDFViewerAX
		/// to reach the MouseMove method with dispatch ID 35.
		/// </summary>
		public virtual extern event _DXMDFViewerAXEvents_MouseMoveEventHandler MouseMove;

		/// <summary>
		/// Subscribing to any of these events is what makes the runtime connect a sink object to
		/// the control.
		/// </summary>
		public virtual extern event _DXMDFViewerAXEvents_MouseUpEventHandler MouseUp;
	}
}
