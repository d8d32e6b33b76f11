/*
 * Hosts an ActiveX viewer control as a Windows Forms control, exposing its methods as ordinary
 * .NET calls and its key and mouse notifications as .NET events. AxHost calls AttachInterfaces,
 * CreateSink and DetachSink itself; AttachInterfaces stores the control's interface in ocx, and
 * every forwarding method throws InvalidActiveXStateException while ocx is null, otherwise passing
 * its arguments and result through unchanged. CreateSink advises an AxXMDFViewerAXEventMulticaster
 * on that same ocx object, so it relies on ocx being set first. The sink turns each incoming call
 * into an event object and hands it to the matching internal Raise method here, which invokes
 * subscribers with this control as sender.
 */
namespace AxXMDFViewerAXLib {

    /// <summary>
    /// This class id and the string passed to the base constructor are the same GUID; AxHost
    /// creates the native control from the constructor's copy, so the two must be kept in step.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{58d56140-f55b-46d7-889e-b6b74fa0c550}")]
    [System.ComponentModel.DesignTimeVisible(true)]
    public class AxXMDFViewerAX : System.Windows.Forms.AxHost {

        /// <summary>
        /// Set only by AttachInterfaces from GetOcx. If that cast throws, the exception is
        /// swallowed and this stays null, so every forwarding method below throws
        /// InvalidActiveXStateException instead of reaching the control.
        /// </summary>
        private XMDFViewerAXLib._DXMDFViewerAX ocx;

        /// <summary>
        /// Created in CreateSink; it keeps a reference back to this control and calls its internal
        /// Raise methods, so events reach subscribers only while it stays advised.
        /// </summary>
        private AxXMDFViewerAXEventMulticaster eventMulticaster;

        /// <summary>
        /// Connection returned by advising the sink, disconnected in DetachSink. It stays null if
        /// CreateSink failed, and the exception DetachSink then gets from calling Disconnect on
        /// null is caught there.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        public AxXMDFViewerAX() : 
                base("58d56140-f55b-46d7-889e-b6b74fa0c550") {
            // Registers AboutBox as the handler AxHost uses to show the control's about box; the
            // delegate calls the same guarded method, so it throws if the native control is not
            // attached.
            SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
        }        

        #region Events

        /// <summary>
        /// The Event suffix keeps these apart from the KeyDown, KeyPress, KeyUp and Mouse events
        /// that Control already declares. They fire only for calls arriving through the advised
        /// sink, not from Windows Forms input handling.
        /// </summary>
        public event _DXMDFViewerAXEvents_KeyDownEventHandler KeyDownEvent;

        public event _DXMDFViewerAXEvents_KeyPressEventHandler KeyPressEvent;

        public event _DXMDFViewerAXEvents_KeyUpEventHandler KeyUpEvent;

        public event _DXMDFViewerAXEvents_MouseDownEventHandler MouseDownEvent;

        public event _DXMDFViewerAXEvents_MouseMoveEventHandler MouseMoveEvent;

        public event _DXMDFViewerAXEvents_MouseUpEventHandler MouseUpEvent;
        #endregion

        /// <summary>
        /// Coordinates are short, so they must fit in -32768..32767; the mouse events deliver int x
        /// and y, so passing those values here needs an explicit cast.
        /// </summary>
        public virtual int PointerMove(int handle, short xx, short yy) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PointerMove", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PointerMove(handle, xx, yy);
        }
        
        /// <summary>
        /// The flag is an int and goes to the control as given; nothing here maps a bool or checks
        /// the value.
        /// </summary>
        public virtual int SetHorizonFit(int bSet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHorizonFit", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetHorizonFit(bSet);
        }
        
        /// <summary>
        /// All six arguments are by reference, so the caller must initialise them, and whatever the
        /// control writes into them is visible to the caller when the call returns alongside the
        /// int result.
        /// </summary>
        public virtual int GetLinkInfo(
            ref int isSpread, 
            ref int currentPageExpress, 
            ref int currentPageLinkViewID, 
            ref int pairPageLinkViewID, 
            ref string currentPageLinkUcs2, 
            ref string pairPageLinkUcs2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLinkInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetLinkInfo(ref isSpread, ref currentPageExpress, ref currentPageLinkViewID, ref pairPageLinkViewID, ref currentPageLinkUcs2, ref pairPageLinkUcs2);
        }
        
        /// <summary>
        /// This method forwards to the control and is unrelated to the MouseMoveEvent event; like
        /// PointerMove it takes short coordinates, so an int event position must be cast first.
        /// </summary>
        public virtual int MouseMove(int hBigImage, short xx, short yy) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MouseMove", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.MouseMove(hBigImage, xx, yy);
        }
        
        /// <summary>
        /// Shown both when called directly and through the delegate registered in the constructor;
        /// with no attached control it throws rather than doing nothing.
        /// </summary>
        public virtual void AboutBox() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        /// <summary>
        /// The three strings and binding value are forwarded without checks; any validation, and
        /// the meaning of the int returned, rest with the control.
        /// </summary>
        public virtual int OpenBook(string contentName, string rootName, string bookmark, int binding) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenBook", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.OpenBook(contentName, rootName, bookmark, binding);
        }
        
        /// <summary>
        /// The handle is passed through as given; this wrapper keeps no record of opened handles,
        /// so closing the same value twice reaches the control twice.
        /// </summary>
        public virtual int CloseBook(int handle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CloseBook", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CloseBook(handle);
        }
        
        /// <summary>
        /// Unlike most calls here it takes no handle; nothing in this class caches or clears an
        /// error value, so each call reads straight from the control.
        /// </summary>
        public virtual int GetXmdfError() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetXmdfError", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetXmdfError();
        }
        
        /// <summary>
        /// Same short coordinate range as PointerMove; press, move and release are separate calls,
        /// and any pairing between them is kept by the control, not here.
        /// </summary>
        public virtual int PointerPress(int handle, short xx, short yy) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PointerPress", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PointerPress(handle, xx, yy);
        }
        
        /// <summary>
        /// Forwards the release at the given short coordinates; no state from an earlier
        /// PointerPress is tracked in this class.
        /// </summary>
        public virtual int PointerRelease(int handle, short xx, short yy) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PointerRelease", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PointerRelease(handle, xx, yy);
        }
        
        /// <summary>
        /// The string comes back exactly as the control returns it, so callers should allow for a
        /// null or empty result.
        /// </summary>
        public virtual string GetEventParameter(int handle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEventParameter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetEventParameter(handle);
        }
        
        /// <summary>
        /// kind and index are forwarded as plain ints; no range is checked here, so an out-of-range
        /// value is handled only by the control.
        /// </summary>
        public virtual int GetContentSize(int handle, int kind, int index) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetContentSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetContentSize(handle, kind, index);
        }
        
        /// <summary>
        /// Returns the control's int for the given handle and kind without conversion.
        /// </summary>
        public virtual int GetCurrentPosition(int handle, int kind) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurrentPosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCurrentPosition(handle, kind);
        }
        
        /// <summary>
        /// All four ints pass through unchanged; the result is the control's own return value.
        /// </summary>
        public virtual int JumpPosition(int handle, int kind, int index, int pos) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("JumpPosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.JumpPosition(handle, kind, index, pos);
        }
        
        /// <summary>
        /// Takes the same handle and kind as JumpNeighbor, so a caller can query first and then
        /// jump with identical arguments.
        /// </summary>
        public virtual int CheckNeighbor(
            int handle, 
            int kind) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CheckNeighbor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CheckNeighbor(handle, kind);
        }
        
        /// <summary>
        /// Forwards the handle and kind without consulting CheckNeighbor; any check before moving
        /// is the caller's choice.
        /// </summary>
        public virtual int JumpNeighbor(
            int handle, 
            int kind) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("JumpNeighbor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.JumpNeighbor(handle, kind);
        }
        
        /// <summary>
        /// The string is returned as the control gives it; both JumpBookmark and OpenBook take a
        /// bookmark string that can be supplied from here.
        /// </summary>
        public virtual string GetBookmark(int handle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBookmark", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetBookmark(handle);
        }
        
        /// <summary>
        /// Forwards the handle and bookmark string unchanged; an empty or null bookmark is passed
        /// on as is.
        /// </summary>
        public virtual int JumpBookmark(int handle, string bookmark) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("JumpBookmark", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.JumpBookmark(handle, bookmark);
        }
        
        /// <summary>
        /// Returns the control's string for the handle with no caching, so each call goes to the
        /// control.
        /// </summary>
        public virtual string GetTitleName(int handle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTitleName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetTitleName(handle);
        }
        
        /// <summary>
        /// Number and string getters share the same handle and kind pair; which one a given kind
        /// applies to is decided by the control.
        /// </summary>
        public virtual int GetCharInfoNumber(int handle, int kind) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCharInfoNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCharInfoNumber(handle, kind);
        }
        
        public virtual string GetCharInfoString(int handle, int kind) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCharInfoString", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCharInfoString(handle, kind);
        }
        
        /// <summary>
        /// Unlike the getters, the setters and ResetCharInfo take no handle, so they act on the
        /// control as a whole rather than on a handle passed here.
        /// </summary>
        public virtual int SetCharInfoNumber(int kind, int value) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCharInfoNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetCharInfoNumber(kind, value);
        }
        
        /// <summary>
        /// Forwards kind and string unchanged; a null value is passed on, not rejected.
        /// </summary>
        public virtual int SetCharInfoString(int kind, string value) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCharInfoString", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetCharInfoString(kind, value);
        }
        
        /// <summary>
        /// Takes only kind, matching the handle-free setters above.
        /// </summary>
        public virtual int ResetCharInfo(int kind) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResetCharInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ResetCharInfo(kind);
        }
        
        /// <summary>
        /// Forwards the handle; nothing here repaints the hosting control afterwards.
        /// </summary>
        public virtual int Relayout(int handle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Relayout", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Relayout(handle);
        }
        
        public virtual int GetMenuEnableItem(int handle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMenuEnableItem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetMenuEnableItem(handle);
        }
        
        /// <summary>
        /// The path string is forwarded without checking that it exists or is well formed.
        /// </summary>
        public virtual int SetTemporaryPath(string path) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetTemporaryPath", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetTemporaryPath(path);
        }
        
        /// <summary>
        /// Status is read fresh from the control on each call; nothing is cached in this class.
        /// </summary>
        public virtual int GetFlowStatus(int handle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFlowStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetFlowStatus(handle);
        }

        /// <summary>
        /// Forwards the handle and returns the control's int unchanged, just as GetFlowStatus does.
        /// </summary>
        public virtual int GetActiveStatus(int handle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetActiveStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetActiveStatus(handle);
        }
        
        /// <summary>
        /// Takes no handle; the three ints go to the control as given.
        /// </summary>
        public virtual int SetCanvasGeometry(int xLayout, int yLayout, int rotate) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCanvasGeometry", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetCanvasGeometry(xLayout, yLayout, rotate);
        }

        /// <summary>
        /// The device context handle is carried as an int alongside the target rectangle, and all
        /// six values pass straight through.
        /// </summary>
        public virtual int DrawPrintPage(int handle, int hDC, int x, int y, int width, int height) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawPrintPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DrawPrintPage(handle, hDC, x, y, width, height);
        }
        
        /// <summary>
        /// Takes a handle together with the same content and root name strings that OpenBook takes,
        /// and forwards all three unchanged.
        /// </summary>
        public virtual int GetContentType(int handle, string contentName, string rootName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetContentType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetContentType(handle, contentName, rootName);
        }
        
        /// <summary>
        /// Forwards both strings unchanged and returns the control's result.
        /// </summary>
        public virtual int SetS(string path, string data) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetS", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetS(path, data);
        }
        
        /// <summary>
        /// Width and height are forwarded as given; nothing here ties them to this control's own
        /// Size.
        /// </summary>
        public virtual int SetWindowSize(int hBigImage, int lWidth, int lHeight) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetWindowSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetWindowSize(hBigImage, lWidth, lHeight);
        }
        
        /// <summary>
        /// SetZoom and GetZoom take the same hBigImage argument, so a value set here can be read
        /// back through GetZoom with it.
        /// </summary>
        public virtual int SetZoom(int hBigImage, int rate) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetZoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetZoom(hBigImage, rate);
        }
        
        /// <summary>
        /// Reads the current rate from the control on every call.
        /// </summary>
        public virtual int GetZoom(int hBigImage) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetZoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetZoom(hBigImage);
        }

        /// <summary>
        /// Any exception while creating the sink or advising it is swallowed, leaving cookie null;
        /// the control still works through its methods, but none of the events below will fire.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxXMDFViewerAXEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(XMDFViewerAXLib._DXMDFViewerAXEvents));
            } catch (System.Exception) {
            }

        }

        /// <summary>
        /// Any exception, including one from a cookie left null by a failed CreateSink, is caught
        /// so teardown carries on.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            } catch (System.Exception) {
            }
        }

        /// <summary>
        /// The cast succeeds only if the object from GetOcx implements the viewer interface; a
        /// failure is swallowed and leaves ocx null.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((XMDFViewerAXLib._DXMDFViewerAX)(this.GetOcx()));
            } catch (System.Exception) {
            }
        }

        /// <summary>
        /// With no subscribers the event object is simply dropped, so for key events the original
        /// value is what goes back to the control.
        /// </summary>
        internal void RaiseOnKeyDownEvent(object sender, _DXMDFViewerAXEvents_KeyDownEvent e) {
            if ((this.KeyDownEvent != null)) {
                this.KeyDownEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Handlers share one event object, so a later handler sees keyAscii as changed by an
        /// earlier one.
        /// </summary>
        internal void RaiseOnKeyPressEvent(object sender, _DXMDFViewerAXEvents_KeyPressEvent e) {
            if ((this.KeyPressEvent != null)) {
                this.KeyPressEvent(sender, e);
            }
        }
        
        /// <summary>
        /// The same sharing applies to keyCode here; the final value after all handlers is what the
        /// sink reads back.
        /// </summary>
        internal void RaiseOnKeyUpEvent(object sender, _DXMDFViewerAXEvents_KeyUpEvent e) {
            if ((this.KeyUpEvent != null)) {
                this.KeyUpEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Subscribers receive the object the sink built; nothing they change in it is read back.
        /// </summary>
        internal void RaiseOnMouseDownEvent(object sender, _DXMDFViewerAXEvents_MouseDownEvent e) {
            if ((this.MouseDownEvent != null)) {
                this.MouseDownEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Raised for each move call the control makes on the sink, with the same object passed to
        /// all subscribers.
        /// </summary>
        internal void RaiseOnMouseMoveEvent(object sender, _DXMDFViewerAXEvents_MouseMoveEvent e) {
            if ((this.MouseMoveEvent != null)) {
                this.MouseMoveEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Invokes subscribers only when at least one is attached, otherwise the call does nothing.
        /// </summary>
        internal void RaiseOnMouseUpEvent(object sender, _DXMDFViewerAXEvents_MouseUpEvent e) {
            if ((this.MouseUpEvent != null)) {
                this.MouseUpEvent(sender, e);
            }
        }
    }

    /// <summary>
    /// CreateSink advises this on the control's connection point. Each call becomes the matching
    /// event object, raised with the control as sender; a key value the handler changes goes back
    /// to the control through the by-ref argument.
    /// </summary>
    public class AxXMDFViewerAXEventMulticaster : XMDFViewerAXLib._DXMDFViewerAXEvents {
        
        /// <summary>
        /// Control whose Raise methods this sink calls; it is also passed on as the sender of every
        /// event.
        /// </summary>
        private AxXMDFViewerAX parent;
        
        public AxXMDFViewerAXEventMulticaster(AxXMDFViewerAX parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// Only keyCode is copied back after the handlers run; a change a handler makes to shift is
        /// lost.
        /// </summary>
        public virtual void KeyDown(ref short keyCode, short shift) {
            _DXMDFViewerAXEvents_KeyDownEvent keydownEvent = new _DXMDFViewerAXEvents_KeyDownEvent(keyCode, shift);
            this.parent.RaiseOnKeyDownEvent(this.parent, keydownEvent);
            keyCode = keydownEvent.keyCode;
        }
        
        /// <summary>
        /// For example, the control passes keyAscii 97; if a handler sets e.keyAscii to 0, the
        /// control receives 0 when this returns, and if nothing changes it, 97 goes back.
        /// </summary>
        public virtual void KeyPress(ref short keyAscii) {
            _DXMDFViewerAXEvents_KeyPressEvent keypressEvent = new _DXMDFViewerAXEvents_KeyPressEvent(keyAscii);
            this.parent.RaiseOnKeyPressEvent(this.parent, keypressEvent);
            keyAscii = keypressEvent.keyAscii;
        }
        
        /// <summary>
        /// Same write-back as KeyDown: keyCode returns to the control, and shift stays one-way.
        /// </summary>
        public virtual void KeyUp(ref short keyCode, short shift) {
            _DXMDFViewerAXEvents_KeyUpEvent keyupEvent = new _DXMDFViewerAXEvents_KeyUpEvent(keyCode, shift);
            this.parent.RaiseOnKeyUpEvent(this.parent, keyupEvent);
            keyCode = keyupEvent.keyCode;
        }
        
        /// <summary>
        /// The arguments are copied into a new event object and nothing is written back, because
        /// none of these parameters is by reference.
        /// </summary>
        public virtual void MouseDown(short button, short shift, int x, int y) {
            this.parent.RaiseOnMouseDownEvent(this.parent, new _DXMDFViewerAXEvents_MouseDownEvent(button, shift, x, y));
        }
        
        /// <summary>
        /// Builds a fresh event object on every call, so handlers must not keep one expecting later
        /// moves to update it.
        /// </summary>
        public virtual void MouseMove(short button, short shift, int x, int y) {
            this.parent.RaiseOnMouseMoveEvent(this.parent, new _DXMDFViewerAXEvents_MouseMoveEvent(button, shift, x, y));
        }
        
        /// <summary>
        /// Same one-way copy as MouseDown and MouseMove.
        /// </summary>
        public virtual void MouseUp(short button, short shift, int x, int y) {
            this.parent.RaiseOnMouseUpEvent(this.parent, new _DXMDFViewerAXEvents_MouseUpEvent(button, shift, x, y));
        }
    }
    
    /// <summary>
    /// Fields are public and writable because the sink reads keyCode back after handlers run; shift
    /// is copied in only.
    /// </summary>
    public class _DXMDFViewerAXEvents_KeyDownEvent {

        public short keyCode;

        public short shift;

        public _DXMDFViewerAXEvents_KeyDownEvent(
                    short keyCode, 
                    short shift) {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }

    /// <summary>
    /// keyAscii is both input and output: the sink reads it back once handlers have run.
    /// </summary>
    public class _DXMDFViewerAXEvents_KeyPressEvent {
        
        public short keyAscii;
        
        public _DXMDFViewerAXEvents_KeyPressEvent(short keyAscii) {
            this.keyAscii = keyAscii;
        }
    }
    
    /// <summary>
    /// Mirrors the key-down object, and again only keyCode is read back.
    /// </summary>
    public class _DXMDFViewerAXEvents_KeyUpEvent {
        
        public short keyCode;
        
        public short shift;
        
        public _DXMDFViewerAXEvents_KeyUpEvent(short keyCode, short shift) {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }
    
    /// <summary>
    /// The four values are input only; the sink never reads them back after the handlers run.
    /// </summary>
    public class _DXMDFViewerAXEvents_MouseDownEvent {
        
        public short button;
        
        public short shift;
        
        public int x;
        
        public int y;
        
        public _DXMDFViewerAXEvents_MouseDownEvent(
                    short button, 
                    short shift, 
                    int x, 
                    int y) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    /// Holds the same four values as the down and up objects, all read-only in effect since they
    /// are not read back.
    /// </summary>
    public class _DXMDFViewerAXEvents_MouseMoveEvent {
        
        public short button;
        
        public short shift;
        
        public int x;
        
        public int y;
        
        public _DXMDFViewerAXEvents_MouseMoveEvent(
                    short button, 
                    short shift, 
                    int x, 
                    int y) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    /// Same shape as the other mouse objects, with button and shift kept as short and x and y as
    /// int.
    /// </summary>
    public class _DXMDFViewerAXEvents_MouseUpEvent {
        
        public short button;
        
        public short shift;
        
        public int x;
        
        public int y;
        
        public _DXMDFViewerAXEvents_MouseUpEvent(
                    short button, 
                    short shift, 
                    int x, 
                    int y) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    /// In every handler type sender is the hosting AxXMDFViewerAX control, not the sink object that
    /// received the call.
    /// </summary>
    public delegate void _DXMDFViewerAXEvents_KeyDownEventHandler(object sender, AxXMDFViewerAXLib._DXMDFViewerAXEvents_KeyDownEvent e);
    
    public delegate void _DXMDFViewerAXEvents_KeyPressEventHandler(object sender, AxXMDFViewerAXLib._DXMDFViewerAXEvents_KeyPressEvent e);

    public delegate void _DXMDFViewerAXEvents_KeyUpEventHandler(object sender, AxXMDFViewerAXLib._DXMDFViewerAXEvents_KeyUpEvent e);

    public delegate void _DXMDFViewerAXEvents_MouseDownEventHandler(object sender, AxXMDFViewerAXLib._DXMDFViewerAXEvents_MouseDownEvent e);
    
    public delegate void _DXMDFViewerAXEvents_MouseMoveEventHandler(object sender, AxXMDFViewerAXLib._DXMDFViewerAXEvents_MouseMoveEvent e);

    public delegate void _DXMDFViewerAXEvents_MouseUpEventHandler(object sender, AxXMDFViewerAXLib._DXMDFViewerAXEvents_MouseUpEvent e);
}
