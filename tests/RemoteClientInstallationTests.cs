using System.IO;
using Microsoft.Win32;
using VideoOS.RemoteClient.InstallationHelper;
using VideoOS.Version;
using Xunit;

namespace VideoOS.Tests
{
    // Both tests write the machine's registry, so they stay in one class and never run at once.
    public class RemoteClientInstallationTests
    {
        [Fact]
        public void InstallCopiesAndRegistersAndUninstallRemovesWhatItCopied()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string application = Path.Combine(root, "source", "Resources", "Application");
            // The trailing separator matters. The test builds paths by appending names directly,
            // and InstallPath is expected to equal this string.
            string sourcePath = Path.Combine(root, "source") + Path.DirectorySeparatorChar;
            string installPath = Path.Combine(root, "install") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Path.Combine(application, "Sub"));
            Directory.CreateDirectory(installPath);
            File.WriteAllText(Path.Combine(application, "Client.exe"), "client");
            // The copy must lose the read-only flag. The finally block clears the flag on the
            // source because a recursive Directory.Delete fails on read-only files.
            File.SetAttributes(Path.Combine(application, "Client.exe"), FileAttributes.ReadOnly);
            File.WriteAllText(Path.Combine(application, "Sub", "Plugin.dll"), "plugin");
            IRemoteClientInstallationHelper helper = new RemoteClientInstallationHelper();
            try
            {
                helper.Install(sourcePath, installPath, "SmartClient");

                string client = Path.Combine(installPath, "Client.exe");
                string plugin = Path.Combine(installPath, "Sub", "Plugin.dll");
                Assert.Equal("client", File.ReadAllText(client));
                Assert.Equal("plugin", File.ReadAllText(plugin));
                Assert.Equal((FileAttributes)0, File.GetAttributes(client) & FileAttributes.ReadOnly);
                // customcopy.xml lists every copied file and created folder, and Uninstall removes
                // only what is listed there.
                string record = File.ReadAllText(installPath + "customcopy.xml");
                Assert.Contains("<file>" + client + "</file>", record);
                Assert.Contains("<file>" + plugin + "</file>", record);
                Assert.Contains("<folder>" + Path.Combine(installPath, "Sub") + "</folder>", record);
                Assert.Equal(installPath, SmartClientUtil.InstallPath);
                Assert.Equal(Path.Combine(installPath, "Plugin"), SmartClientUtil.PluginFullPath);
                using (RegistryKey command = Registry.ClassesRoot.OpenSubKey(@"scsfile\shell\open\command"))
                {
                    Assert.Equal("\"" + installPath + "Client.exe\" -script:\"%1\"", command.GetValue(null));
                }

                // This file is not in the record, so it must survive Uninstall.
                string extra = Path.Combine(installPath, "Sub", "Extra.txt");
                File.WriteAllText(extra, "not installed");
                helper.Uninstall(installPath);

                Assert.False(File.Exists(client));
                Assert.False(File.Exists(plugin));
                Assert.False(File.Exists(installPath + "customcopy.xml"));
                Assert.True(File.Exists(extra));
                // Uninstall removes both the extension key and the file class key that Install
                // registered.
                Assert.Null(Registry.ClassesRoot.OpenSubKey(".scs"));
                Assert.Null(Registry.ClassesRoot.OpenSubKey("scsfile"));
            }
            finally
            {
                File.SetAttributes(Path.Combine(application, "Client.exe"), FileAttributes.Normal);
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void NoInstallationKeyGivesEmptyPaths()
        {
            // Passing false lets the call succeed when the key is already absent. Without the key,
            // both paths are empty strings rather than an exception.
            Registry.LocalMachine.DeleteSubKeyTree(Defines.InstallationPathRegKeyName, false);

            Assert.Equal("", SmartClientUtil.InstallPath);
            Assert.Equal("", SmartClientUtil.PluginFullPath);
        }
    }
}
