using System;
using System.Web;
using System.Web.Hosting;
using System.Collections;
using System.Security;
using System.Security.Principal;
using System.IO;

namespace VideoOS.WebHosting
{
    /// <summary>
    /// This class is a simple worker request whose only purpose is to allow the setting of custom values that can be
    /// serialized and passed to the AppDomain in which the page will be executed.
    /// This is so, for instance, the current security principal can be obtained in the host appdomain.
    /// </summary>
    public class WorkerRequest : SimpleWorkerRequest
    {
        /// <summary>
        /// This member stores a table of serializable custom data. It can only contain serializable data, since it is passed through appdomain boundaries
        /// </summary>
        private Hashtable serializableRequestData = new Hashtable();

        /// <summary>
        /// Gets the table of serializable custom data.
        /// </summary>
        public Hashtable SerializableRequestData
        {
            get
            {
                return serializableRequestData;
            }
        }


        public WorkerRequest(string page, string query, TextWriter output)
            : base(page, query, output)
        {
        }

        /// <summary>
        /// The base call must run first; the items are then copied into the context ASP.NET passes
        /// as extraData, so pages can read them from HttpContext.Items.
        /// </summary>
        public override void SetEndOfSendNotification(EndOfSendNotification callback, object extraData)
        {
            base.SetEndOfSendNotification(callback, extraData);

            // set our serializable request data.
            HttpContext context = extraData as HttpContext;

            if (context != null)
            {
                // Items.Add throws on a key already present in the context, so keys here must not
                // clash with items ASP.NET has already set.
                foreach (DictionaryEntry entry in serializableRequestData)
                {
                    context.Items.Add(entry.Key, entry.Value);
                }
            }
        }

        public override string GetFilePath()
        {
            // Virtual paths handed to ASP.NET must use forward slashes, e.g. "\sub\page.aspx"
            // becomes "/sub/page.aspx".
            return base.GetFilePath().Replace("\\", "/");
        }

        public override string GetFilePathTranslated()
        {
            // The translated path is a physical file path, so it is normalized the other way, to
            // backslashes.
            return base.GetFilePathTranslated().Replace("/", "\\");
        }


        public override string GetRawUrl()
        {
            return base.GetRawUrl().Replace("\\", "/");
        }

        public override string GetUriPath()
        {
            return base.GetUriPath().Replace("\\", "/");
        }
    }
}
