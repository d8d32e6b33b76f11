// Stand-in for the host's part of AxHost that Mono lacks. On Windows AxHost creates the control,
// AttachInterfaces takes it from GetOcx and CreateSink connects the multicaster through
// ConnectionPointCookie; Attach does those two steps with a viewer stand-in.
using System;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using AxXMDFViewerAXLib;
using XMDFViewerAXLib;

namespace Stubs
{
	public static class AxHostStandIn
	{
		/// <summary>
		/// Sets the control's interface field by reflection, since Mono's GetOcx cannot hand it
		/// over, and advises the control's multicaster on the stand-in's connection point.
		/// </summary>
		public static XMDFViewerAXStandIn Attach(AxXMDFViewerAX control)
		{
			XMDFViewerAXStandIn viewer = new XMDFViewerAXStandIn();
			typeof(AxXMDFViewerAX).GetField("ocx", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, viewer);
			Guid events = typeof(_DXMDFViewerAXEvents).GUID;
			IConnectionPoint connectionPoint;
			viewer.FindConnectionPoint(ref events, out connectionPoint);
			int cookie;
			connectionPoint.Advise(new AxXMDFViewerAXEventMulticaster(control), out cookie);
			return viewer;
		}
	}
}
