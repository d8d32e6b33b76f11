#pragma warning disable 1591

namespace XMDFViewerAXLib
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// XMDFViewer ActiveXコントロールのディスパッチ インターフェイス
    /// </summary>
    [Guid("23E00D32-23AC-44E7-A784-FAF822F04954")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DXMDFViewerAX
    {
        
        /// <summary>
        /// DispId -552 is the standard DISPID_ABOUTBOX, which OLE containers invoke to show a
        /// control's About dialog.
        /// </summary>
        [DispId(-552)]
        void AboutBox();
        
        /// <summary>
        /// Calls go through IDispatch::Invoke by DispId, so the numbers must match the control's
        /// type library, not the method names or declaration order. Each string is marshaled as a
        /// BSTR, and a null string reaches the control as a null BSTR.
        /// </summary>
        [DispId(1)]
        int OpenBook([MarshalAs(UnmanagedType.BStr)] string contentName, [MarshalAs(UnmanagedType.BStr)] string rootName, [MarshalAs(UnmanagedType.BStr)] string bookmark, int binding);
        
        [DispId(2)]
        int CloseBook(int handle);
        
        [DispId(3)]
        int GetXmdfError();
        
        [DispId(4)]
        int PointerPress(int handle, short xx, short yy);
        
        [DispId(5)]
        int PointerRelease(int handle, short xx, short yy);
        
        /// <summary>
        /// The marshaller copies the returned BSTR into a managed string and then frees the BSTR,
        /// so the caller has nothing to release.
        /// </summary>
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetEventParameter(int handle);
        
        [DispId(7)]
        int GetContentSize(int handle, int kind, int index);
        
        [DispId(8)]
        int GetCurrentPosition(int handle, int kind);
        
        [DispId(9)]
        int JumpPosition(int handle, int kind, int index, int pos);
        
        [DispId(10)]
        int CheckNeighbor(int handle, int kind);
        
        [DispId(11)]
        int JumpNeighbor(int handle, int kind);
        
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetBookmark(int handle);
        
        /// <summary>
        /// The bookmark argument is a BSTR going in only, so any change the control makes to it is
        /// not seen by the caller.
        /// </summary>
        [DispId(13)]
        int JumpBookmark(int handle, [MarshalAs(UnmanagedType.BStr)] string bookmark);
        
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTitleName(int handle);
        
        [DispId(15)]
        int GetCharInfoNumber(int handle, int kind);
        
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetCharInfoString(int handle, int kind);
        
        [DispId(17)]
        int SetCharInfoNumber(int kind, int value);
        
        [DispId(18)]
        int SetCharInfoString(int kind, [MarshalAs(UnmanagedType.BStr)] string value);
        
        [DispId(19)]
        int ResetCharInfo(int kind);
        
        [DispId(20)]
        int Relayout(int handle);
        
        [DispId(21)]
        int GetMenuEnableItem(int handle);
        
        [DispId(22)]
        int SetTemporaryPath([MarshalAs(UnmanagedType.BStr)] string path);
        
        [DispId(23)]
        int GetFlowStatus(int handle);
        
        [DispId(24)]
        int GetActiveStatus(int handle);
        
        [DispId(25)]
        int SetCanvasGeometry(int xLayout, int yLayout, int rotate);
        
        [DispId(26)]
        int DrawPrintPage(int handle, int hDC, int x, int y, int width, int height);
        
        [DispId(27)]
        int GetContentType(int handle, [MarshalAs(UnmanagedType.BStr)] string contentName, [MarshalAs(UnmanagedType.BStr)] string rootName);
        
        [DispId(28)]
        int SetS([MarshalAs(UnmanagedType.BStr)] string path, [MarshalAs(UnmanagedType.BStr)] string data);
        
        [DispId(29)]
        int SetWindowSize(int hBigImage, int lWidth, int lHeight);
        
        [DispId(30)]
        int SetZoom(int hBigImage, int rate);
        
        [DispId(31)]
        int GetZoom(int hBigImage);

	[DispId(32)]
        int PointerMove(int handle, short xx, short yy);

	[DispId(33)]
		int SetHorizonFit(int bSet);
    
		/// <summary>
		/// Every argument here is ref, so the marshaller sends each value in and writes the
		/// control's value back after the call. The two strings travel as BSTRs both ways, so the
		/// caller's variables are replaced by what the control returns.
		/// </summary>
		[DispId(34)]
		int GetLinkInfo(ref int isSpread, ref int currentPageExpress, ref int currentPageLinkViewID, ref int pairPageLinkViewID, [MarshalAs (UnmanagedType.BStr)] ref string currentPageLinkUcs2, [MarshalAs (UnmanagedType.BStr)] ref string pairPageLinkUcs2) ;
    	    
		/// <summary>
		/// This method shares its name with the MouseMove event declared further down, but here the
		/// caller invokes the control rather than the control notifying the caller.
		/// </summary>
		[DispId(35)]
		int MouseMove( int hBigImage, short xx, short yy );
    }
    
    /// <summary>
    /// This is the source interface: the control fires these methods through IDispatch on a
    /// connected sink. DispIds -602 to -607 are the standard stock ids for key and mouse events.
    /// </summary>
    [Guid("8967F06B-FA20-4ABB-9A29-03543B997A7C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface _DXMDFViewerAXEvents
    {
        
        /// <summary>
        /// KeyCode is passed by ref, so a handler can overwrite it and the new value is handed back
        /// to the control when the call returns.
        /// </summary>
        [DispId(-602)]
        void KeyDown(ref short KeyCode, short Shift);
        
        /// <summary>
        /// KeyAscii is by ref for the same reason as KeyDown's KeyCode: a handler may replace the
        /// character before control returns.
        /// </summary>
        [DispId(-603)]
        void KeyPress(ref short KeyAscii);
        
        [DispId(-604)]
        void KeyUp(ref short KeyCode, short Shift);
        
        /// <summary>
        /// The OLE_XPOS_PIXELS and OLE_YPOS_PIXELS aliases mark x and y as pixel coordinates.
        /// Button and Shift are plain shorts passed by value, so handlers cannot change them.
        /// </summary>
        [DispId(-605)]
        void MouseDown(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
        
        [DispId(-606)]
        void MouseMove(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
        
        [DispId(-607)]
        void MouseUp(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
    }
    
    /// <summary>
    /// _DXMDFViewerAXEvents のイベント ハンドラ
    /// </summary>
    [ComVisible(false)]
    public delegate void _DXMDFViewerAXEvents_KeyDownEventHandler(ref short KeyCode, short Shift);
    
    /// <summary>
    /// _DXMDFViewerAXEvents のイベント ハンドラ
    /// </summary>
    [ComVisible(false)]
    public delegate void _DXMDFViewerAXEvents_KeyPressEventHandler(ref short KeyAscii);
    
    /// <summary>
    /// _DXMDFViewerAXEvents のイベント ハンドラ
    /// </summary>
    [ComVisible(false)]
    public delegate void _DXMDFViewerAXEvents_KeyUpEventHandler(ref short KeyCode, short Shift);
    
    /// <summary>
    /// _DXMDFViewerAXEvents のイベント ハンドラ
    /// </summary>
    [ComVisible(false)]
    public delegate void _DXMDFViewerAXEvents_MouseDownEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
    
    /// <summary>
    /// _DXMDFViewerAXEvents のイベント ハンドラ
    /// </summary>
    [ComVisible(false)]
    public delegate void _DXMDFViewerAXEvents_MouseMoveEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
    
    /// <summary>
    /// _DXMDFViewerAXEvents のイベント ハンドラ
    /// </summary>
    [ComVisible(false)]
    public delegate void _DXMDFViewerAXEvents_MouseUpEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
    
    /// <summary>
    /// The coclass interface. It carries _DXMDFViewerAX's Guid, and `new XMDFViewerAX()` creates
    /// the class named by CoClass.
    /// </summary>
    [Guid("23E00D32-23AC-44E7-A784-FAF822F04954")]
    [ComImport()]
    [CoClass(typeof(XMDFViewerAXClass))]
    public interface XMDFViewerAX : _DXMDFViewerAX, _DXMDFViewerAXEvents_Event
    {
    }
    
    /// <summary>
    /// The runtime routes += and -= on the COM object to the event provider named here, which
    /// advises sinks on the connection point of _DXMDFViewerAXEvents.
    /// </summary>
    [ComEventInterface(typeof(_DXMDFViewerAXEvents), typeof(_DXMDFViewerAXEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DXMDFViewerAXEvents_Event
    {
        
        /// <summary>
        /// Each event mirrors the like-named method of _DXMDFViewerAXEvents and uses a delegate
        /// with the same parameter list, so a callback's arguments, including the ref ones, pass to
        /// subscribed handlers unchanged.
        /// </summary>
        event _DXMDFViewerAXEvents_KeyDownEventHandler KeyDown;
        
        event _DXMDFViewerAXEvents_KeyPressEventHandler KeyPress;
        
        event _DXMDFViewerAXEvents_KeyUpEventHandler KeyUp;
        
        event _DXMDFViewerAXEvents_MouseDownEventHandler MouseDown;
        
        /// <summary>
        /// This event carries the control's stock mouse-move notification. It is separate from the
        /// MouseMove method with DispId 35 on _DXMDFViewerAX, which callers invoke themselves.
        /// </summary>
        event _DXMDFViewerAXEvents_MouseMoveEventHandler MouseMove;
        
        event _DXMDFViewerAXEvents_MouseUpEventHandler MouseUp;
    }
}
