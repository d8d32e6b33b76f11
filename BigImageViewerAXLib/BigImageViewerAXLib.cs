/*
 * Declares the viewer's outgoing dispatch interface, whose methods the control calls to raise key
 * and mouse events. It also declares one managed delegate type per event with matching parameters,
 * and the _Event interface that exposes those as .NET events. ComEventInterface ties that
 * interface to _DBigImageViewerAXEvents_EventProvider, which turns each += into a sink helper
 * advised on the control's connection point. The sink implements the dispatch interface and
 * forwards each call to the delegate it holds.
 */
namespace BigImageViewerAXLib
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The big-image viewer's event interface. The provider finds its connection point by this
    /// Guid, and -602 to -607 are the stock key and mouse event DispIds.
    /// </summary>
    [Guid("A89EF848-2BBA-48E1-9E93-64FE8FA1DD61")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface _DBigImageViewerAXEvents
    {
        
        /// <summary>
        /// KeyCode is passed by reference, so a handler's change to it is handed back to the
        /// control that raised the event.
        /// </summary>
        [DispId(-602)]
        void KeyDown(ref short KeyCode, short Shift);
        
        [DispId(-603)]
        void KeyPress(ref short KeyAscii);
        
        [DispId(-604)]
        void KeyUp(ref short KeyCode, short Shift);
        
        /// <summary>
        /// The ComAliasName attributes only mark x and y as pixel coordinates; the parameters
        /// themselves are plain ints.
        /// </summary>
        [DispId(-605)]
        void MouseDown(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
        
        [DispId(-606)]
        void MouseMove(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
        
        [DispId(-607)]
        void MouseUp(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
    }
    
    /// <summary>
    /// Each delegate repeats its interface method's parameters, ref included, so the sink helper
    /// can pass a call through unchanged. ComVisible(false) keeps the delegates out of what COM
    /// sees.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DBigImageViewerAXEvents_KeyDownEventHandler(ref short KeyCode, short Shift);
    
    [ComVisible(false)]
    public delegate void _DBigImageViewerAXEvents_KeyPressEventHandler(ref short KeyAscii);
    
    [ComVisible(false)]
    public delegate void _DBigImageViewerAXEvents_KeyUpEventHandler(ref short KeyCode, short Shift);
    
    [ComVisible(false)]
    public delegate void _DBigImageViewerAXEvents_MouseDownEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
    
    [ComVisible(false)]
    public delegate void _DBigImageViewerAXEvents_MouseMoveEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
    
    [ComVisible(false)]
    public delegate void _DBigImageViewerAXEvents_MouseUpEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
    
    /// <summary>
    /// The runtime routes += and -= on the COM object to the event provider named here.
    /// </summary>
    [ComEventInterface(typeof(_DBigImageViewerAXEvents), typeof(_DBigImageViewerAXEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DBigImageViewerAXEvents_Event
    {
        
        event _DBigImageViewerAXEvents_KeyDownEventHandler KeyDown;
        
        event _DBigImageViewerAXEvents_KeyPressEventHandler KeyPress;
        
        event _DBigImageViewerAXEvents_KeyUpEventHandler KeyUp;
        
        event _DBigImageViewerAXEvents_MouseDownEventHandler MouseDown;
        
        event _DBigImageViewerAXEvents_MouseMoveEventHandler MouseMove;
        
        event _DBigImageViewerAXEvents_MouseUpEventHandler MouseUp;
    }
}
