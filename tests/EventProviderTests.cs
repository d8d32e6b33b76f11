using System;
using BigImageViewerAXLib;
using Stubs;
using XMDFViewerAXLib;
using Xunit;

/// <summary>
/// += and -= through the _Event interfaces, on the provider the runtime creates
/// over the COM object; here over a connection-point stand-in. A remove that would leave no sink
/// calls Marshal.ReleaseComObject, which Mono refuses for a managed object, so one handler stays.
/// </summary>
public class EventProviderTests
{
	[Fact]
	public void XMDFViewerEventsReachTheirHandlers()
	{
		ConnectionPointStandIn<_DXMDFViewerAXEvents> point = new ConnectionPointStandIn<_DXMDFViewerAXEvents>();
		_DXMDFViewerAXEvents_Event events = new _DXMDFViewerAXEvents_EventProvider(point);
		int mouse = 0;
		_DXMDFViewerAXEvents_KeyDownEventHandler keyDown = (ref short keyCode, short shift) => keyCode += shift;
		events.KeyDown += keyDown;
		events.MouseDown += (button, shift, x, y) => mouse += x * y;

		short code = 65;
		point.Fire(sink => sink.KeyDown(ref code, 2));
		point.Fire(sink => sink.MouseDown(1, 0, 3, 4));
		Assert.Equal(67, code);
		Assert.Equal(12, mouse);

		events.KeyDown -= keyDown;
		Assert.Equal(1, point.SinkCount);
		point.Fire(sink => sink.KeyDown(ref code, 2));
		point.Fire(sink => sink.MouseDown(1, 0, 3, 4));
		Assert.Equal(67, code);
		Assert.Equal(24, mouse);
	}

	[Fact]
	public void BigImageViewerEventsAddRemoveAndDispose()
	{
		ConnectionPointStandIn<_DBigImageViewerAXEvents> point = new ConnectionPointStandIn<_DBigImageViewerAXEvents>();
		_DBigImageViewerAXEvents_Event events = new _DBigImageViewerAXEvents_EventProvider(point);
		int mouse = 0;
		_DBigImageViewerAXEvents_KeyPressEventHandler keyPress = (ref short keyAscii) => keyAscii++;
		events.KeyPress += keyPress;
		events.MouseUp += (button, shift, x, y) => mouse += x * y;

		short key = 97;
		point.Fire(sink => sink.KeyPress(ref key));
		point.Fire(sink => sink.MouseUp(1, 0, 3, 4));
		Assert.Equal(98, key);
		Assert.Equal(12, mouse);

		events.KeyPress -= keyPress;
		Assert.Equal(1, point.SinkCount);
		point.Fire(sink => sink.KeyPress(ref key));
		Assert.Equal(98, key);

		((IDisposable)events).Dispose();
		Assert.Equal(0, point.SinkCount);
		// Dispose cleared the connection, so the next add looks it up again.
		events.KeyPress += keyPress;
		Assert.Equal(1, point.SinkCount);
	}
}
