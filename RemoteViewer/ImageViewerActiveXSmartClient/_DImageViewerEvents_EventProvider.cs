using System;
using System.Runtime.InteropServices.ComTypes;

namespace VideoOS.RemoteViewer.ImageViewerActiveXSmartClient
{
	/// <summary>
	/// Connects _DImageViewerEvents_SinkHelper sinks to the viewer's connection point for
	/// _DImageViewerEvents, so viewer events reach the handlers set on each sink.
	/// </summary>
	public sealed class _DImageViewerEvents_EventProvider
	{
		private IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// The viewer control is taken as a connection point container, and its connection point
		/// for _DImageViewerEvents is kept for every later Advise and Unadvise.
		/// </summary>
		public _DImageViewerEvents_EventProvider(object viewer)
		{
			Guid eventsGuid = typeof(_DImageViewerEvents).GUID;
			((IConnectionPointContainer)viewer).FindConnectionPoint(ref eventsGuid, out m_ConnectionPoint);
		}
		/// <summary>
		/// Creates a sink, connects it and stores its cookie in m_dwCookie; the caller then sets
		/// the delegate fields it wants.
		/// </summary>
		public _DImageViewerEvents_SinkHelper Advise()
		{
			_DImageViewerEvents_SinkHelper sink = new _DImageViewerEvents_SinkHelper();
			m_ConnectionPoint.Advise(sink, out sink.m_dwCookie);
			return sink;
		}
		/// <summary>
		/// Disconnects the sink by the cookie stored at Advise.
		/// </summary>
		public void Unadvise(_DImageViewerEvents_SinkHelper sink)
		{
			m_ConnectionPoint.Unadvise(sink.m_dwCookie);
		}
	}
}
