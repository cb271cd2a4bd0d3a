using System.IO;
using System.Text;
using VideoOS.WebHosting;
using Xunit;

namespace VideoOS.Tests
{
    // AspxHost is one instance per process, so the web tests stay in one class.
    public class AspxHostTests
    {
        [Fact]
        public void HostedPagesRenderWithQueryAndPrincipal()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(root, "bin"));
            Directory.CreateDirectory(Path.Combine(root, "sub"));
            // The hosted domain loads VideoOS.dll from the root's bin folder, so the test copies
            // its own assembly there before Initialize.
            File.Copy(typeof(AspxHost).Assembly.Location, Path.Combine(root, "bin", "VideoOS.dll"));
            // The page prints whether Context.Items holds "principal", so True means the host set
            // it before rendering.
            string page = "<%@ Page Language=\"C#\" %>name=<%= Request.QueryString[\"name\"] %> principal=<%= Context.Items.Contains(\"principal\") %>";
            File.WriteAllText(Path.Combine(root, "page.aspx"), page);
            File.WriteAllText(Path.Combine(root, "sub", "inner.aspx"), "<%@ Page Language=\"C#\" %>inner=<%= Request.QueryString[\"name\"] %>");
            try
            {
                AspxHost.Instance.Initialize(root, "/");

                Assert.Equal("name=camera1 principal=True", Encoding.UTF8.GetString(AspxHost.Instance.ProcessRequest("page.aspx", "name=camera1")));
                // The backslash path checks that a page in a subfolder is resolved and gets its
                // own query.
                Assert.Equal("inner=camera2", Encoding.UTF8.GetString(AspxHost.Instance.ProcessRequest(@"sub\inner.aspx", "name=camera2")));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
