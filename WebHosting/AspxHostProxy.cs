using System;
using System.Web;
using System.Web.Hosting;
using System.Security;
using System.Security.Principal;
using System.Threading;
using System.IO;

namespace VideoOS.WebHosting
{
	/// <summary>
    /// This class represents the transparent proxy object that wraps the ASP.NET application in our custom created AppDomain.
	/// </summary>
    internal class AspxHostProxy : MarshalByRefObject
    {
        /// <summary>
        /// This member stores the idle default timeout in minutes.
        /// </summary>
        public double IdleTimeOutMinutes = 60;

        /// <summary>
        /// Without an infinite lease the remoting proxy held by AspxHost would expire after its
        /// default lease time even while the AppDomain is still loaded.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            // returning null indicates an infinite lifetime.

            return null;
        }

        /// <summary>
        /// Anyone can call this method to see if the proxy is unloaded or not
        /// </summary>
        /// <returns>A boolean indicating the AppDomain is loaded.</returns>
        public bool IsAlive()
        {
            // The body is trivial; a successful call only proves the remote AppDomain still
            // answers.
            return true;
        }

        /// <summary>
        /// Processes a web request. Flushes the ASP.NET buffer after it is done, returning a byte array that contains the HTML result.
        /// </summary>
        /// <param name="page">The page to render. This should contain path information, such as "/page.aspx".</param>
        /// <param name="query">A query string appended to the page. This should not contain the '?' character.</param>
        /// <returns>Byte array that contains the HTML result.</returns>
        public byte[] ProcessRequest(string page, string query)
        {
            try
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (StreamWriter writer = new StreamWriter(memoryStream))
                    {

                        try
                        {
                            WorkerRequest request = new WorkerRequest(page, query, writer);

                            // The principal and culture are read on the thread making the call,
                            // before ASP.NET runs the request, so pages see the caller's identity
                            // and language.
                            request.SerializableRequestData.Add("principal", Thread.CurrentPrincipal);
                            request.SerializableRequestData.Add("preferredUILanguage", Thread.CurrentThread.CurrentUICulture.Name);

                            HttpRuntime.ProcessRequest(request);
                        }
                        finally
                        {
                            // Each cleanup step has its own try so a failure in one does not skip
                            // the rest or replace an exception thrown by ProcessRequest.
                            try
                            {
                                // Without this flush, output buffered in the StreamWriter would be
                                // missing from the returned bytes.
                                writer.Flush();
                            }
                            catch
                            { }

                            try
                            {
                                writer.Close();
                            }
                            catch
                            { }


                            try
                            {
                                memoryStream.Close();
                            }
                            catch
                            { }
                        }
                    }
                    // ToArray still works after the MemoryStream is closed, so the bytes can be
                    // copied out here.
                    return memoryStream.ToArray();

                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
