using System.Collections.Generic;
using VideoOS.RemoteViewer.ImageViewerActiveXSmartClient;
using Xunit;

namespace VideoOS.Tests
{
    public class ImageViewerEventsTests
    {
        [Fact]
        public void ViewerEventsReachConnectedHandlersUntilUnadvised()
        {
            ImageViewer viewer = new ImageViewer();
            _DImageViewerEvents_EventProvider provider = new _DImageViewerEvents_EventProvider(viewer);
            List<string> received = new List<string>();

            _DImageViewerEvents_SinkHelper progressSink = provider.Advise();
            progressSink.m_onExportProgressDelegate = a => received.Add("progress " + a);
            // Each Advise gets its own cookie, so unadvising one sink leaves the other connected.
            _DImageViewerEvents_SinkHelper imageSink = provider.Advise();
            imageSink.m_onRecordedImageDisplayedDelegate = (a, b, c) => received.Add("image " + a + "|" + b + "|" + c);

            viewer.RaiseEvent(sink => sink.onExportProgress(42));
            viewer.RaiseEvent(sink => sink.onRecordedImageDisplayed("cam", "12:00", "ok"));
            // No sink has a click handler; each callback returns normally.
            viewer.RaiseEvent(sink => sink.onClick());
            // Both sinks receive every event, but each records only the one it has a delegate for,
            // so each event appears once.
            Assert.Equal(new[] { "progress 42", "image cam|12:00|ok" }, received);

            // Only imageSink stays connected after this, so the progress event that follows is not
            // recorded.
            provider.Unadvise(progressSink);
            received.Clear();
            viewer.RaiseEvent(sink => sink.onExportProgress(7));
            viewer.RaiseEvent(sink => sink.onRecordedImageDisplayed("a", "b", "c"));
            Assert.Equal(new[] { "image a|b|c" }, received);
        }
    }
}
