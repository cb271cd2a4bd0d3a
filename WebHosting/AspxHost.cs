using System;
using System.Web;
using System.Web.Hosting;
using System.Security;
using System.Security.Principal;

namespace VideoOS.WebHosting
{
    /// <summary>
    /// The ASPX host class encapsulates all of the functionality to host ASP.NET. A special appdomain will be created that is based off of a virtual root and
    /// a physical directory. Incoming authenticated web requests are routed to this AppDomain where ASP.NET will process them and return data back to the Smart Client.
    /// </summary>
    public class AspxHost
    {
        /// <summary>
        /// This member stores a static reference to our singleton instance.
        /// </summary>
        static private AspxHost instance = null;

        /// <summary>
        /// Gets the single instance of the ASPX host.
        /// </summary>
        static public AspxHost Instance
        {
			get
			{
				// Locking on the type object serializes creation so that concurrent first callers
				// all get the same instance.
				lock (typeof(AspxHost))
				{
					if (instance == null)
					{
						instance = new AspxHost();
					}
                    
                    return instance;
				}
			}
        }

        /// <summary>
        /// This member stores a reference to a proxy object that represents the ASPX application.
        /// </summary>
        private AspxHostProxy proxy;

        /// <summary>
        /// This member stores our current physical web directory. This information is also stored in the proxy.
        /// </summary>
        private string physicalDir;

        /// <summary>
        /// This member stores our current virtual web directory. This information is also stored in the proxy.
        /// </summary>
        private string virtualDir;

        /// <summary>
        /// This member indicates if the singleton has been initialized.
        /// </summary>
        private bool initialized = false;

        /// <summary>
        /// Gets the physical directory that was provided in the Initialize() member.
        /// </summary>
        public string PhysicalDir
        {
            get
            {
                return physicalDir;
            }
        }

        /// <summary>
        /// Gets the virtual web directory that was provided in the Initialize() member.
        /// </summary>
        public string VirtualDir
        {
            get
            {
                return virtualDir;
            }
        }

        /// <summary>
        /// Indicates if the instance has been initialized.
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                return initialized;
            }
        }

        /// <summary>
        /// Initializes the singleton instance of the web server.
        /// </summary>
        /// <param name="physicalDir">Any web page request will be relative to this directory.</param>
        /// <param name="virtualDir">This is the virtual mapping to the physical directory. ASP.NET will use this virtual directory to satisfy any relative requests (i.e. Response.Redirect, etc.)</param>
        public void Initialize(string physicalDir, string virtualDir)
        {
			lock (this)
			{
                this.physicalDir = physicalDir;
				this.virtualDir = virtualDir;
                
                // CreateApplicationHost builds a new AppDomain rooted at the physical directory
                // and returns a proxy to an AspxHostProxy living inside it.
                proxy = (AspxHostProxy)ApplicationHost.CreateApplicationHost(typeof(AspxHostProxy), this.virtualDir, this.physicalDir);

                // The flag is set only once the host exists, so it stays false if
                // CreateApplicationHost throws.
                this.initialized = true;
			}
        }

        /// <summary>
        /// This method tries to reinitialize our aspx host proxy after it has been unloaded in the event that it has idled for too long.
        /// </summary>
        private void ReInitialize()
        {
			// Uses the directories stored by Initialize, so Initialize must have run first. The
			// caller holds the same lock as Initialize.
			proxy = (AspxHostProxy)ApplicationHost.CreateApplicationHost(typeof(AspxHostProxy), virtualDir, physicalDir);
        }

        /// <summary>
        /// Processes a web request. Flushes the ASP.NET buffer after it is done, returning a byte array that contains the HTML result.
        /// </summary>
        /// <param name="page">The page to render. This should contain path information, such as "/page.aspx".</param>
        /// <param name="query">A query string appended to the page. This should not contain the '?' character.</param>
        /// <returns>Byte array that contains the HTML result.</returns>
        public byte[] ProcessRequest(string page, string query)
        {
            // Under the lock only the first of several concurrent callers creates the new host.
            lock (this)
            {
                try
                {
                    // Any exception from this remote call is taken to mean the hosting AppDomain has
                    // been unloaded and a new host is created.
                    proxy.IsAlive();
                }
                catch
                {
						// proxy is probably unloaded. try to reinitialize it.

                    ReInitialize();
                }
            }
            // If Initialize was never called, proxy is null here, and the call to IsAlive above
            // lands in the same catch.
            return proxy.ProcessRequest(page, query);
        }
	}
}
