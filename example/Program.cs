using System;
using System.IO;
using VideoOS.DBExporterClient;
using VideoOS.RemoteClient.InstallationHelper;
using VideoOS.RemoteViewer.ImageViewerActiveXSmartClient;
using VideoOS.WebHosting;

namespace VideoOS.Example
{
    public class Program
    {
        public static int Main(string[] args)
        {
            // With no arguments the switch gets an empty string and falls to the usage text. Later
            // arguments are not checked, so a missing one throws IndexOutOfRangeException.
            switch (args.Length > 0 ? args[0] : "")
            {
            case "export":
                DBExportClient client = new DBExportClient();
                Console.WriteLine("progress: " + client.QueryProgress());
                Console.WriteLine("error code: " + client.GetErrorCode());
                client.Cancel();
                // Cancel sets the error code even though no export is running, so this prints the
                // canceled value.
                Console.WriteLine("error code after cancel: " + client.GetErrorCode());
                // The native client is released before mterminate is called.
                client.__dtor();
                Console.WriteLine("mterminate: " + ManagedWrapper.mterminate());
                return 0;
            case "viewer":
                ImageViewer viewer = new ImageViewer();
                _DImageViewerEvents_EventProvider provider = new _DImageViewerEvents_EventProvider(viewer);
                _DImageViewerEvents_SinkHelper sink = provider.Advise();
                // A sink returns without doing anything for any event whose delegate is left
                // unset.
                sink.m_onExportProgressDelegate = a => Console.WriteLine("onExportProgress: " + a);
                sink.m_onAlarmsReceivedDelegate = a => Console.WriteLine("onAlarmsReceived: " + a);
                // short.Parse throws for text that is not a number or lies outside -32768 to
                // 32767.
                viewer.RaiseEvent(events => events.onExportProgress(short.Parse(args[1])));
                viewer.RaiseEvent(events => events.onAlarmsReceived(args[2]));
                provider.Unadvise(sink);
                return 0;
            case "install":
                IRemoteClientInstallationHelper installer = new RemoteClientInstallationHelper();
                installer.Install(args[1], args[2], args[3]);
                Console.WriteLine("InstallPath: " + SmartClientUtil.InstallPath);
                Console.WriteLine("PluginFullPath: " + SmartClientUtil.PluginFullPath);
                return 0;
            case "uninstall":
                IRemoteClientInstallationHelper uninstaller = new RemoteClientInstallationHelper();
                uninstaller.Uninstall(args[1]);
                return 0;
            case "page":
                // The new domain loads VideoOS.dll from the web root's bin folder.
                string hostedAssembly = Path.Combine(args[1], "bin", "VideoOS.dll");
                // An existing VideoOS.dll is kept. File.Copy without overwrite would throw if the
                // file were already there.
                if (!File.Exists(hostedAssembly))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(hostedAssembly));
                    File.Copy(typeof(AspxHost).Assembly.Location, hostedAssembly);
                }
                AspxHost.Instance.Initialize(args[1], args[2]);
                // The query defaults to empty. The bytes go to the raw output stream, so the
                // console writer does not re-encode them.
                byte[] html = AspxHost.Instance.ProcessRequest(args[3], args.Length > 4 ? args[4] : "");
                using (Stream output = Console.OpenStandardOutput())
                {
                    output.Write(html, 0, html.Length);
                }
                return 0;
            default:
                Console.WriteLine("usage: Example export | viewer <progress> <alarms>"
                    + " | install <sourcePath> <installPath> <scriptFileAssociationName> | uninstall <installPath>"
                    + " | page <physicalDir> <virtualDir> <page> [query]");
                // An unknown or missing command exits with 1.
                return 1;
            }
        }
    }
}
