using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AxXMDFViewerAXLib;
using Stubs;
using Xunit;

/// <summary>
/// Calls and events through AxXMDFViewerAX, attached to the viewer stand-in.
/// </summary>
public class AxXMDFViewerAXTests
{
	/// <summary>
	/// BookSession expects the title "Sample Book", matching this file name without its extension.
	/// </summary>
	readonly string book = Path.Combine(Path.GetTempPath(), "Sample Book.txt");
	readonly AxXMDFViewerAX control = new AxXMDFViewerAX();
	/// <summary>
	/// Set by Attach in the constructor; tests read values recorded on it and fire events through
	/// it.
	/// </summary>
	readonly XMDFViewerAXStandIn viewer;
	/// <summary>
	/// Positive when OpenBook succeeds, as BookSession checks.
	/// </summary>
	readonly int handle;

	public AxXMDFViewerAXTests()
	{
		// Three lines give three pages, which is why GetContentSize returns 3 and a jump to index
		// 3 is out of range.
		File.WriteAllLines(book, new[] { "First page", "Second page", "Third page" });
		// Attach must run before OpenBook; without it, calls raise InvalidActiveXStateException,
		// as the first test shows.
		viewer = AxHostStandIn.Attach(control);
		handle = control.OpenBook(book, "", "", 0);
	}

	[Fact]
	public void UnattachedControlRaisesInvalidActiveXStateNamingTheMethod()
	{
		AxXMDFViewerAX unattached = new AxXMDFViewerAX();
		// On this machine GetOcx and ConnectionPointCookie fail, and each step swallows it.
		foreach (string step in new[] { "AttachInterfaces", "CreateSink", "DetachSink" })
		{
			// Reflection is needed because these members are non-public; afterwards the control
			// holds no interface, so calls raise.
			typeof(AxXMDFViewerAX).GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(unattached, null);
		}
		// The exception text must name the method that was called, checked for both a book call
		// and a zoom call.
		Assert.Contains("OpenBook", Assert.Throws<AxHost.InvalidActiveXStateException>(() => unattached.OpenBook(book, "", "", 0)).ToString());
		Assert.Contains("GetZoom", Assert.Throws<AxHost.InvalidActiveXStateException>(() => unattached.GetZoom(1)).ToString());
	}

	[Fact]
	public void BookSession()
	{
		Assert.True(handle > 0);
		Assert.Equal("Sample Book", control.GetTitleName(handle));
		Assert.Equal(XMDFViewerAXStandIn.TextContent, control.GetContentType(handle, book, ""));
		Assert.Equal(XMDFViewerAXStandIn.Ok, control.CloseBook(handle));

		// After CloseBook the handle is unknown, so the call returns Failure and GetXmdfError
		// gives the reason; a missing file is reported the same way.
		Assert.Equal(XMDFViewerAXStandIn.Failure, control.GetCurrentPosition(handle, 0));
		Assert.Equal(XMDFViewerAXStandIn.UnknownHandle, control.GetXmdfError());
		Assert.Equal(XMDFViewerAXStandIn.Failure, control.OpenBook(book + ".missing", "", "", 0));
		Assert.Equal(XMDFViewerAXStandIn.FileNotFound, control.GetXmdfError());
	}

	[Fact]
	public void MoveThroughABook()
	{
		Assert.Equal(3, control.GetContentSize(handle, 0, 0));
		Assert.Equal(0, control.CheckNeighbor(handle, XMDFViewerAXStandIn.Previous));
		Assert.Equal(XMDFViewerAXStandIn.Ok, control.JumpNeighbor(handle, XMDFViewerAXStandIn.Next));
		string bookmark = control.GetBookmark(handle);
		// Index 2 is the last of three pages, so no Next neighbour exists.
		Assert.Equal(XMDFViewerAXStandIn.Ok, control.JumpPosition(handle, 0, 0, 2));
		Assert.Equal(0, control.CheckNeighbor(handle, XMDFViewerAXStandIn.Next));
		// The bookmark was taken on page 1 after the Next jump, so returning to it gives position
		// 1.
		Assert.Equal(XMDFViewerAXStandIn.Ok, control.JumpBookmark(handle, bookmark));
		Assert.Equal(1, control.GetCurrentPosition(handle, 0));

		// Index 3 is one past the last page; the failed jump leaves the position at 1.
		Assert.Equal(XMDFViewerAXStandIn.Failure, control.JumpPosition(handle, 0, 0, 3));
		Assert.Equal(XMDFViewerAXStandIn.OutOfRange, control.GetXmdfError());
		Assert.Equal(1, control.GetCurrentPosition(handle, 0));
	}

	[Fact]
	public void PointerInputAndLinks()
	{
		control.PointerPress(handle, 10, 20);
		// Press sets active status 1 and release clears it; the release point 16,26 then appears
		// as viewId and pairViewId in the link info.
		Assert.Equal(1, control.GetActiveStatus(handle));
		control.PointerMove(handle, 15, 25);
		Assert.Equal("move 15,25", control.GetEventParameter(handle));
		control.PointerRelease(handle, 16, 26);
		Assert.Equal(0, control.GetActiveStatus(handle));

		int isSpread = 0, express = 0, viewId = 0, pairViewId = 0;
		string text = null, pairText = null;
		Assert.Equal(XMDFViewerAXStandIn.Ok, control.GetLinkInfo(ref isSpread, ref express, ref viewId, ref pairViewId, ref text, ref pairText));
		// Boxing into object arrays compares all six ref results in one assertion.
		Assert.Equal(new object[] { 1, 0, 16, 26, "First page", "Second page" }, new object[] { isSpread, express, viewId, pairViewId, text, pairText });
		Assert.Equal(2, control.GetMenuEnableItem(handle));
		Assert.Equal(0, control.GetFlowStatus(handle));
	}

	[Fact]
	public void TextAndLayoutSettings()
	{
		control.SetCharInfoNumber(1, 12);
		control.SetCharInfoString(2, "Mincho");
		Assert.Equal(12, control.GetCharInfoNumber(handle, 1));
		Assert.Equal("Mincho", control.GetCharInfoString(handle, 2));
		// Setting char info makes the flow status 1; Relayout resets it to 0.
		Assert.Equal(1, control.GetFlowStatus(handle));
		Assert.Equal(XMDFViewerAXStandIn.Ok, control.Relayout(handle));
		Assert.Equal(0, control.GetFlowStatus(handle));
		control.ResetCharInfo(1);
		Assert.Equal(0, control.GetCharInfoNumber(handle, 1));

		control.SetCanvasGeometry(2, 1, 90);
		control.SetHorizonFit(1);
		control.SetTemporaryPath("/tmp/viewer");
		control.SetS("key", "value");
		Assert.Equal(new[] { 2, 1, 90 }, viewer.CanvasGeometry);
		Assert.Equal(new object[] { 1, "/tmp/viewer", "key", "value" }, new object[] { viewer.HorizonFit, viewer.TemporaryPath, viewer.SPath, viewer.SData });
	}

	[Fact]
	public void PrintAPage()
	{
		// The jump to the third page makes PrintedPage 2, showing that printing uses the current
		// position.
		control.JumpPosition(handle, 0, 0, 2);
		Assert.Equal(XMDFViewerAXStandIn.Ok, control.DrawPrintPage(handle, 0, 5, 6, 300, 400));
		Assert.Equal(2, viewer.PrintedPage);
		Assert.Equal(new Rectangle(5, 6, 300, 400), viewer.PrintedArea);
	}

	[Fact]
	public void BigImage()
	{
		control.SetWindowSize(7, 640, 480);
		control.SetZoom(7, 150);
		Assert.Equal(new Size(640, 480), viewer.WindowSizes[7]);
		Assert.Equal(150, control.GetZoom(7));
		// Id 8 was never sized or zoomed, so GetZoom fails.
		Assert.Equal(XMDFViewerAXStandIn.Failure, control.GetZoom(8));
		control.MouseMove(7, 3, 4);
		// A MouseMove sent with image id 7 is read back through the book handle's event parameter.
		Assert.Equal("mousemove 3,4", control.GetEventParameter(handle));
	}

	[Fact]
	public void ShowAboutBoxReachesTheControl()
	{
		control.ShowAboutBox();
		Assert.Equal(1, viewer.AboutBoxCalls);
	}

	[Fact]
	public void EventsReachTheFormControlAndKeyChangesGoBack()
	{
		List<string> log = new List<string>();
		// s == control checks that the sender is the wrapper itself.
		control.KeyDownEvent += (s, e) => { log.Add("KeyDown " + e.keyCode + " " + e.shift + " " + (s == control)); e.keyCode++; };
		control.KeyPressEvent += (s, e) => { log.Add("KeyPress " + e.keyAscii); e.keyAscii++; };
		control.KeyUpEvent += (s, e) => { log.Add("KeyUp " + e.keyCode + " " + e.shift); e.keyCode++; };
		control.MouseDownEvent += (s, e) => log.Add("MouseDown " + e.button + " " + e.shift + " " + e.x + " " + e.y + " " + (s == control));
		control.MouseMoveEvent += (s, e) => log.Add("MouseMove " + e.button + " " + e.shift + " " + e.x + " " + e.y);
		control.MouseUpEvent += (s, e) => log.Add("MouseUp " + e.button + " " + e.shift + " " + e.x + " " + e.y);

		// Each key handler increments its ref value, so the expected results are 66, 98 and 67.
		short down = 65, press = 97, up = 66;
		viewer.Fire(sink => sink.KeyDown(ref down, 1));
		viewer.Fire(sink => sink.KeyPress(ref press));
		viewer.Fire(sink => sink.KeyUp(ref up, 2));
		viewer.Fire(sink => sink.MouseDown(1, 0, 30, 40));
		viewer.Fire(sink => sink.MouseMove(0, 1, 31, 41));
		viewer.Fire(sink => sink.MouseUp(2, 4, 32, 42));

		Assert.Equal(new short[] { 66, 98, 67 }, new[] { down, press, up });
		Assert.Equal(new[] { "KeyDown 65 1 True", "KeyPress 97", "KeyUp 66 2", "MouseDown 1 0 30 40 True", "MouseMove 0 1 31 41", "MouseUp 2 4 32 42" }, log);
	}
}
