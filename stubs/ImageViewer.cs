// Stand-in for the ImageViewer ActiveX control, a renderer this machine does not have. It only
// offers the connection point for _DImageViewerEvents, and RaiseEvent calls a callback on every
// connected sink, as the control does when an event fires.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace VideoOS.RemoteViewer.ImageViewerActiveXSmartClient
{
	public sealed class ImageViewer : IConnectionPointContainer, IConnectionPoint
	{
		private readonly Dictionary<int, _DImageViewerEvents> m_Sinks = new Dictionary<int, _DImageViewerEvents>();
		private int m_LastCookie = 0;

		public void RaiseEvent(Action<_DImageViewerEvents> callback)
		{
			foreach (_DImageViewerEvents sink in new List<_DImageViewerEvents>(m_Sinks.Values))
			{
				callback(sink);
			}
		}

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			if (riid != typeof(_DImageViewerEvents).GUID)
			{
				throw new NotSupportedException();
			}
			ppCP = this;
		}

		public void Advise(object pUnkSink, out int pdwCookie)
		{
			pdwCookie = ++m_LastCookie;
			m_Sinks.Add(pdwCookie, (_DImageViewerEvents)pUnkSink);
		}

		public void Unadvise(int dwCookie)
		{
			m_Sinks.Remove(dwCookie);
		}

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
		{
			throw new NotSupportedException();
		}

		public void GetConnectionInterface(out Guid pIID)
		{
			throw new NotSupportedException();
		}

		public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
		{
			throw new NotSupportedException();
		}

		public void EnumConnections(out IEnumConnections ppEnum)
		{
			throw new NotSupportedException();
		}
	}
}
