using VideoOS.DBExporterClient;
using Xunit;

namespace VideoOS.Tests
{
    public class DBExportClientTests
    {
        [Fact]
        public void ExportClientReportsCancelAndShutsDown()
        {
            DBExportClient client = new DBExportClient();
            Assert.Equal(ErrorCode.NO_ERROR_OCCURRED, client.GetErrorCode());
            Assert.Equal(0, client.QueryProgress());

            client.Cancel();
            Assert.Equal(ErrorCode.EXPORT_HAS_BEEN_CANCELED, client.GetErrorCode());

            client.__dtor();
            // The native client is cleared once released, so a second call releases nothing.
            client.__dtor();
            Assert.Equal(0, ManagedWrapper.mterminate());
        }
    }
}
