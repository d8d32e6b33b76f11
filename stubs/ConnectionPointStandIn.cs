// Stand-in for a control's connection points, which COM provides on Windows: a managed container
// with one connection point, for the events interface T, that advises sinks and fires events to them.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Stubs
{
	public class ConnectionPointStandIn<T> : IConnectionPointContainer, IConnectionPoint where T : class
	{
		const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
		const int CONNECT_E_CANNOTCONNECT = unchecked((int)0x80040202);

		readonly Dictionary<int, T> sinks = new Dictionary<int, T>();
		int lastCookie;

		/// <summary>
		/// The number of sinks advised.
		/// </summary>
		public int SinkCount { get { return sinks.Count; } }

		/// <summary>
		/// Only T's Guid has a connection point.
		/// </summary>
		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			if (riid != typeof(T).GUID)
			{
				throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
			}
			ppCP = this;
		}

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
		{
			throw new NotSupportedException();
		}

		public void GetConnectionInterface(out Guid pIID)
		{
			pIID = typeof(T).GUID;
		}

		public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
		{
			ppCPC = this;
		}

		public void Advise(object pUnkSink, out int pdwCookie)
		{
			T sink = pUnkSink as T;
			if (sink == null)
			{
				throw new COMException("The sink does not implement " + typeof(T).Name, CONNECT_E_CANNOTCONNECT);
			}
			pdwCookie = ++lastCookie;
			sinks.Add(pdwCookie, sink);
		}

		public void Unadvise(int dwCookie)
		{
			if (!sinks.Remove(dwCookie))
			{
				throw new COMException("No sink has cookie " + dwCookie, CONNECT_E_NOCONNECTION);
			}
		}

		public void EnumConnections(out IEnumConnections ppEnum)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Makes the call on every advised sink, as the control does when it raises an event.
		/// </summary>
		public void Fire(Action<T> call)
		{
			foreach (T sink in new List<T>(sinks.Values))
			{
				call(sink);
			}
		}
	}
}
