/*
 * Bridges .NET event handlers to the XMDF viewer's connection point. The constructor only stores
 * the container, and the first add of any event calls Init to find the connection point. Every add
 * then creates a sink helper, advises it, and records its cookie and handler in
 * m_aEventSinkHelpers. A remove unadvises the first sink holding that handler; when that sink was
 * the last, it releases the connection point, so a later add starts over with Init. Adds, removes
 * and Finalize all lock the provider, and Init runs only inside those locks.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace XMDFViewerAXLib
{
	/// <summary>
	/// Connects to the connection point of the _DXMDFViewerAXEvents outgoing interface. The runtime
	/// creates it over the COM object and routes += and -= on _DXMDFViewerAXEvents_Event to it.
	/// </summary>
	internal sealed class _DXMDFViewerAXEvents_EventProvider : _DXMDFViewerAXEvents_Event, IDisposable
	{
		/// <summary>
		/// Set once by the constructor and kept, so Init can look the connection point up again
		/// after a last remove has released it.
		/// </summary>
		System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// One sink per added handler. It is null before the first add and after the last remove.
		/// </summary>
		System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null until the first add, and null again after the last remove or Finalize; each add
		/// checks it to decide whether to call Init.
		/// </summary>
		System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Finds the connection point of _DXMDFViewerAXEvents (8967F06B-FA20-4ABB-9A29-03543B997A7C)
		/// and starts an empty sink list.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint aConnectionPoint = null;
			System.Guid aGUID = new System.Guid(new byte[] { 0x6B, 0xF0, 0x67, 0x89, 0x20, 0xFA, 0xBB, 0x4A, 0x9A, 0x29, 0x03, 0x54, 0x3B, 0x99, 0x7A, 0x7C });
			// If this call throws, m_ConnectionPoint stays null and the add that called Init fails
			// before advising anything.
			m_ConnectionPointContainer.FindConnectionPoint(ref aGUID, out aConnectionPoint);
			m_ConnectionPoint = aConnectionPoint;
			// A fresh list replaces the null left by a last remove.
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Each add advises a sink of its own and keeps its cookie for the remove.
		/// </summary>
		public void add_KeyDown(_DXMDFViewerAXEvents_KeyDownEventHandler handler)
		{
			// The lock keeps an add from interleaving with a remove or Finalize that is resetting
			// the same two fields.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					this.Init();
				}
				// Each add gets its own sink, so adding one handler twice advises two sinks and
				// the event calls it twice; each remove then takes away one.
				_DXMDFViewerAXEvents_SinkHelper aSink = new _DXMDFViewerAXEvents_SinkHelper();
				int dwCookie = 0;
				// If Advise throws, the sink is never listed, so no remove or Finalize will try to
				// unadvise it.
				m_ConnectionPoint.Advise(aSink, out dwCookie);
				aSink.m_dwCookie = dwCookie;
				aSink.m_KeyDownDelegate = handler;
				// Sinks stay in the order added, and removes scan from the front.
				m_aEventSinkHelpers.Add(aSink);
			}
		}

		/// <summary>
		/// Unadvises the first sink that holds the handler. The last remove releases the connection
		/// point, so the next add calls Init again. An unknown handler changes nothing.
		/// </summary>
		public void remove_KeyDown(_DXMDFViewerAXEvents_KeyDownEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					// nCount is taken before RemoveAt, so nCount <= 1 below means this removal
					// emptied the list. With one handler advised, nCount is 1 and the point is
					// released; with two, it is 2 and the point is kept.
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						_DXMDFViewerAXEvents_SinkHelper aSink = (_DXMDFViewerAXEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Delegate Equals compares target and method, so -= must pass a delegate
						// for the same method and target. A second lambda written the same way is
						// a different method and matches nothing.
						if (aSink.m_KeyDownDelegate != null && aSink.m_KeyDownDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							// The cookie saved by the add tells the connection point which advise
							// to end.
							m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
							if (nCount <= 1)
							{
								// Releasing and nulling both fields leaves Finalize nothing to do
								// and makes the next add run Init again.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Only the first matching sink goes. The loop must stop here anyway,
							// since RemoveAt has shifted the later items and nCount is stale.
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same steps as add_KeyDown, with the handler stored in m_KeyPressDelegate.
		/// </summary>
		public void add_KeyPress(_DXMDFViewerAXEvents_KeyPressEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					this.Init();
				}
				_DXMDFViewerAXEvents_SinkHelper aSink = new _DXMDFViewerAXEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(aSink, out dwCookie);
				aSink.m_dwCookie = dwCookie;
				aSink.m_KeyPressDelegate = handler;
				m_aEventSinkHelpers.Add(aSink);
			}
		}

		/// <summary>
		/// Matches only sinks whose m_KeyPressDelegate is set, so sinks added for other events are
		/// skipped; otherwise the steps are those of remove_KeyDown.
		/// </summary>
		public void remove_KeyPress(_DXMDFViewerAXEvents_KeyPressEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						_DXMDFViewerAXEvents_SinkHelper aSink = (_DXMDFViewerAXEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (aSink.m_KeyPressDelegate != null && aSink.m_KeyPressDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
							if (nCount <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		public void add_KeyUp(_DXMDFViewerAXEvents_KeyUpEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					this.Init();
				}
				_DXMDFViewerAXEvents_SinkHelper aSink = new _DXMDFViewerAXEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(aSink, out dwCookie);
				aSink.m_dwCookie = dwCookie;
				aSink.m_KeyUpDelegate = handler;
				m_aEventSinkHelpers.Add(aSink);
			}
		}

		public void remove_KeyUp(_DXMDFViewerAXEvents_KeyUpEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						_DXMDFViewerAXEvents_SinkHelper aSink = (_DXMDFViewerAXEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (aSink.m_KeyUpDelegate != null && aSink.m_KeyUpDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
							if (nCount <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// The mouse adds follow the same steps, each storing the handler in the field for its own
		/// event.
		/// </summary>
		public void add_MouseDown(_DXMDFViewerAXEvents_MouseDownEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					this.Init();
				}
				_DXMDFViewerAXEvents_SinkHelper aSink = new _DXMDFViewerAXEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(aSink, out dwCookie);
				aSink.m_dwCookie = dwCookie;
				aSink.m_MouseDownDelegate = handler;
				m_aEventSinkHelpers.Add(aSink);
			}
		}

		public void remove_MouseDown(_DXMDFViewerAXEvents_MouseDownEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						_DXMDFViewerAXEvents_SinkHelper aSink = (_DXMDFViewerAXEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (aSink.m_MouseDownDelegate != null && aSink.m_MouseDownDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
							if (nCount <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		public void add_MouseMove(_DXMDFViewerAXEvents_MouseMoveEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					this.Init();
				}
				_DXMDFViewerAXEvents_SinkHelper aSink = new _DXMDFViewerAXEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(aSink, out dwCookie);
				aSink.m_dwCookie = dwCookie;
				aSink.m_MouseMoveDelegate = handler;
				m_aEventSinkHelpers.Add(aSink);
			}
		}

		public void remove_MouseMove(_DXMDFViewerAXEvents_MouseMoveEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						_DXMDFViewerAXEvents_SinkHelper aSink = (_DXMDFViewerAXEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (aSink.m_MouseMoveDelegate != null && aSink.m_MouseMoveDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
							if (nCount <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		public void add_MouseUp(_DXMDFViewerAXEvents_MouseUpEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					this.Init();
				}
				_DXMDFViewerAXEvents_SinkHelper aSink = new _DXMDFViewerAXEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(aSink, out dwCookie);
				aSink.m_dwCookie = dwCookie;
				aSink.m_MouseUpDelegate = handler;
				m_aEventSinkHelpers.Add(aSink);
			}
		}

		public void remove_MouseUp(_DXMDFViewerAXEvents_MouseUpEventHandler handler)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						_DXMDFViewerAXEvents_SinkHelper aSink = (_DXMDFViewerAXEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (aSink.m_MouseUpDelegate != null && aSink.m_MouseUpDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
							if (nCount <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// These explicit events are what the runtime calls when code does += or -= on the
		/// control's _DXMDFViewerAXEvents_Event; each one only forwards.
		/// </summary>
		event _DXMDFViewerAXEvents_KeyDownEventHandler _DXMDFViewerAXEvents_Event.KeyDown
		{
			add { this.add_KeyDown(value); }
			remove { this.remove_KeyDown(value); }
		}

		event _DXMDFViewerAXEvents_KeyPressEventHandler _DXMDFViewerAXEvents_Event.KeyPress
		{
			add { this.add_KeyPress(value); }
			remove { this.remove_KeyPress(value); }
		}

		event _DXMDFViewerAXEvents_KeyUpEventHandler _DXMDFViewerAXEvents_Event.KeyUp
		{
			add { this.add_KeyUp(value); }
			remove { this.remove_KeyUp(value); }
		}

		event _DXMDFViewerAXEvents_MouseDownEventHandler _DXMDFViewerAXEvents_Event.MouseDown
		{
			add { this.add_MouseDown(value); }
			remove { this.remove_MouseDown(value); }
		}

		event _DXMDFViewerAXEvents_MouseMoveEventHandler _DXMDFViewerAXEvents_Event.MouseMove
		{
			add { this.add_MouseMove(value); }
			remove { this.remove_MouseMove(value); }
		}

		event _DXMDFViewerAXEvents_MouseUpEventHandler _DXMDFViewerAXEvents_Event.MouseUp
		{
			add { this.add_MouseUp(value); }
			remove { this.remove_MouseUp(value); }
		}

		/// <summary>
		/// The container must implement IConnectionPointContainer. The connection point is looked
		/// up on the first add.
		/// </summary>
		public _DXMDFViewerAXEvents_EventProvider(object container)
		{
			// The cast throws InvalidCastException when the object is not a connection point
			// container, so a bad container fails here rather than at the first add.
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}

		/// <summary>
		/// Unadvises every sink still advised and releases the connection point. Failures are
		/// swallowed, as a finalizer must.
		/// </summary>
		public void Finalize()
		{
			// This takes the same lock as add and remove, so teardown cannot run between a sink
			// being advised and being listed.
			lock (this)
			{
				try
				{
					if (m_ConnectionPoint != null)
					{
						foreach (_DXMDFViewerAXEvents_SinkHelper aSink in m_aEventSinkHelpers)
						{
							// Every sink is unadvised before the release, since Unadvise is called
							// on the connection point.
							m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
						}
						Marshal.ReleaseComObject(m_ConnectionPoint);
					}
				}
				catch (Exception)
				{
				}
				// These are cleared outside the try, so after any failure the provider still drops
				// both references and a second call does nothing.
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}

		public void Dispose()
		{
			// A second Dispose finds m_ConnectionPoint null and only clears the fields again.
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
