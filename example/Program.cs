/*
 * Runs the AxXMDFViewerAX wrapper against the viewer object that Attach returns. It opens the file
 * named by args[0], prints navigation, setting and pointer results, and raises key and mouse
 * events from the viewer side. It ends with a close and an open that fails.
 */
using System;
using AxXMDFViewerAXLib;
using Stubs;

/// <summary>
/// Drives AxXMDFViewerAX over the viewer stand-in: xvfb-run -a dotnet run --project example -- FILE
/// </summary>
static class Program
{
	static void Main(string[] args)
	{
		AxXMDFViewerAX control = new AxXMDFViewerAX();
		XMDFViewerAXStandIn viewer = AxHostStandIn.Attach(control);
		// The handler zeroes keyCode; the value printed after KeyDown is fired shows what reaches
		// the caller.
		control.KeyDownEvent += (sender, e) => { Console.WriteLine("KeyDownEvent: keyCode " + e.keyCode + ", shift " + e.shift); e.keyCode = 0; };
		control.MouseDownEvent += (sender, e) => Console.WriteLine("MouseDownEvent: button " + e.button + " at " + e.x + "," + e.y);

		int handle = control.OpenBook(args[0], "", "", 0);
		Console.WriteLine("OpenBook: handle " + handle);
		Console.WriteLine("Title: " + control.GetTitleName(handle));
		Console.WriteLine("Pages: " + control.GetContentSize(handle, 0, 0) + ", position " + control.GetCurrentPosition(handle, 0));
		// A file of two or more lines moves to page 1, giving bookmark "1", so JumpBookmark
		// returns from page 0 to page 1. A one-line file fails this jump, and the bookmark is "0".
		control.JumpNeighbor(handle, XMDFViewerAXStandIn.Next);
		string bookmark = control.GetBookmark(handle);
		control.JumpPosition(handle, 0, 0, 0);
		control.JumpBookmark(handle, bookmark);
		Console.WriteLine("Next page, bookmark " + bookmark + ", back at position " + control.GetCurrentPosition(handle, 0));

		control.SetCharInfoNumber(1, 14);
		// The zoom is keyed by the 1 given here, not by the book handle.
		control.SetZoom(1, 125);
		Console.WriteLine("Character setting 1: " + control.GetCharInfoNumber(handle, 1) + ", zoom " + control.GetZoom(1));

		// The press records 40,60, which GetLinkInfo reports as the two view IDs.
		control.PointerPress(handle, 40, 60);
		int isSpread = 0, express = 0, viewId = 0, pairViewId = 0;
		string text = null, pairText = null;
		control.GetLinkInfo(ref isSpread, ref express, ref viewId, ref pairViewId, ref text, ref pairText);
		Console.WriteLine("Link info: spread " + isSpread + ", page " + express + ", at " + viewId + "," + pairViewId + ", \"" + text + "\" / \"" + pairText + "\"");

		short keyCode = 13;
		viewer.Fire(sink => sink.KeyDown(ref keyCode, 0));
		Console.WriteLine("Key code the control gets back: " + keyCode);
		viewer.Fire(sink => sink.MouseDown(1, 0, 40, 60));

		Console.WriteLine("CloseBook: " + control.CloseBook(handle));
		// The missing file makes OpenBook return -1 and GetXmdfError report 1.
		Console.WriteLine("OpenBook of a missing file: " + control.OpenBook(args[0] + ".missing", "", "", 0) + ", GetXmdfError " + control.GetXmdfError());
	}
}
