using System;
using System.IO;
using System.Collections;
using System.Xml;
using System.Runtime.InteropServices;

namespace VideoOS.RemoteClient.InstallationHelper
{
	/// <summary>
	/// Remote Client Installation helper. The helper contains the logic of copying remote client file resources and script association.
	/// </summary>
	[ProgId("VideoOSRemoteClient.InstallationHelper")]
	[GuidAttribute("745BCAC8-710B-4e82-84E3-D87A2C731BC1") ]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class RemoteClientInstallationHelper : IRemoteClientInstallationHelper
    {
        #region Public methods
        #region IRemoteClientInstallationHelper Members

        /// <summary>
        /// <see cref="IRemoteClientInstallationHelper"/>
        /// </summary>
        public void Install(string sourcePath, string installPath, string scriptFileAssociationName)
        {
            // Backup the file name which are copied
            ArrayList copiedFilesInfoList = new ArrayList();
            ArrayList copiedFoldersInfoList = new ArrayList();

            // Copy the remote client resource into installation path
            CopyDirectory(sourcePath + @"Resources\Application\", installPath, copiedFilesInfoList, copiedFoldersInfoList);

            // Backup the files and folders copied to installation path
            // The install path is joined by plain concatenation here and below, so it must end
            // with a path separator or "customcopy.xml" and "Client.exe" land beside the folder
            // instead of inside it.
            SaveCopyInfo(copiedFilesInfoList, copiedFoldersInfoList, installPath + "customcopy.xml");

            // Save install path into registry
            SmartClientUtil.InstallPath = installPath;

            // Create script file association
            CreateScriptFileAssociation(installPath, scriptFileAssociationName);
        }


        /// <summary>
        /// <see cref="IRemoteClientInstallationHelper"/>
        /// </summary>
        public void Uninstall(string installPath)
        {
            // Backup the file name which are copied
            ArrayList copiedFilesInfoList = new ArrayList();
            // These lists are filled from the record written at install time, so only what that
            // install copied or created is removed.
            ArrayList copiedFoldersInfoList = new ArrayList();

            // Read the cached data when installing
            LoadCopyInfo(copiedFilesInfoList, copiedFoldersInfoList, installPath + "customcopy.xml");

            // Delete remote client resource in installation path
            DeleteFilesAndFolders(copiedFilesInfoList, copiedFoldersInfoList);

            // Delete backup data file
            try
            {
                // This runs after the recorded files are deleted, so a failure here leaves only
                // the record behind.
                File.Delete(installPath + "customcopy.xml");
            }
            catch (Exception)
            {
            }

            // Delete script file association
            DeleteScriptFileAssociation();		
        }

        #endregion
        #endregion
        #region Private methods
        /// <summary>
        /// Copy all files and folders from source path to destination path
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dest"></param>
        /// <param name="copiedFilesInfoList">list to store file name already copy</param>
        /// <param name="copiedFoldersInfoList">list to store folder name already copy</param>
        private void CopyDirectory(string src, string dest, ArrayList copiedFilesInfoList, ArrayList copiedFoldersInfoList)
        {
            DirectoryInfo folder = new DirectoryInfo(src);
            foreach (FileSystemInfo file in folder.GetFileSystemInfos())
            {
                // Each entry keeps its own name under the destination, so the source tree is
                // mirrored one level at a time.
                string dest_fileName = System.IO.Path.Combine(dest, file.Name);

                // Copy file
                if (file is FileInfo)
                {
                    // A failed copy is ignored and the path is still recorded, so one locked file
                    // does not stop the install and uninstall still tries to remove it.
                    try
                    {
                        File.Copy(file.FullName, dest_fileName, true);
                        FileAttributes attributes = File.GetAttributes(dest_fileName);
                        // Clearing the read-only flag lets a later overwrite or File.Delete at
                        // uninstall succeed.
                        attributes &= ~FileAttributes.ReadOnly;
                        File.SetAttributes(dest_fileName, attributes);
                    }
                    catch (Exception)
                    {
                    }

                    copiedFilesInfoList.Add(dest_fileName);
                }
                // Copy directory
                else
                {
                    // CreateDirectory does nothing if the folder already exists, so a folder that
                    // was there before is also recorded and may be removed at uninstall if it ends
                    // up empty.
                    try
                    {
                        Directory.CreateDirectory(dest_fileName);
                    }
                    catch (Exception)
                    {
					}

                    // Parents are added before recursing into them, so the list is always ordered
                    // parent first; the reverse walk at uninstall depends on this.
                    copiedFoldersInfoList.Add(dest_fileName);
                    CopyDirectory(file.FullName, dest_fileName, copiedFilesInfoList, copiedFoldersInfoList);
                }
            }
        }


        /// <summary>
        /// Save file name and folder name to local file path
        /// </summary>
        /// <param name="copiedFilesInfoList">Copied file name list</param>
        /// <param name="copiedFoldersInfoList">Copied folder name list</param>
        /// <param name="filePath">Local file path</param>
        private void SaveCopyInfo(ArrayList copiedFilesInfoList, ArrayList copiedFoldersInfoList, string filePath)
        {
            //Creation of the backup file
            MemoryStream stream = new MemoryStream();
            // The XML is built in memory first so the record file is only written once the whole
            // document is complete.
            XmlTextWriter writer = new XmlTextWriter(stream, System.Text.Encoding.UTF8);
            writer.WriteStartDocument(true);
            writer.WriteStartElement("customcopy");
            writer.WriteStartElement("files");
            foreach (string strfilename in copiedFilesInfoList)
            {
                writer.WriteElementString("file", strfilename);
            }
            writer.WriteEndElement();

            writer.WriteStartElement("folders");
            foreach (string strfoldername in copiedFoldersInfoList)
            {
                writer.WriteElementString("folder", strfoldername);
            }
            writer.WriteEndElement();

            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Flush();

            //Reset position to beginning before readback
            stream.Position = 0;

            XmlDocument doc = new XmlDocument();
            // With no resolver, loading does not fetch external entities or DTDs.
            doc.XmlResolver = null;
            doc.Load(stream);
            doc.Save(filePath);
        }


        /// <summary>
        /// Load file name and folder name from local file path
        /// </summary>
        /// <param name="copiedFilesInfoList"></param>
        /// <param name="copiedFoldersInfoList"></param>
        /// <param name="filePath"></param>
        private void LoadCopyInfo(ArrayList copiedFilesInfoList, ArrayList copiedFoldersInfoList, string filePath)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(filePath);

            // SelectSingleNode returns null if the record has no "files" element, and the foreach
            // then throws, so Uninstall stops before deleting anything.
            XmlNode nodes_files = doc.SelectSingleNode("/customcopy/files");
            foreach (XmlNode node in nodes_files)
            {
                copiedFilesInfoList.Add(node.InnerText);
            }

            XmlNode nodes_folders = doc.SelectSingleNode("/customcopy/folders");
            foreach (XmlNode node in nodes_folders)
            {
                copiedFoldersInfoList.Add(node.InnerText);
            }
        }


        /// <summary>
        /// Delete specified files and folders
        /// </summary>
        /// <param name="copiedFilesInfoList">Files name list</param>
        /// <param name="copiedFoldersInfoList">Folders name list</param>
        private void DeleteFilesAndFolders(ArrayList copiedFilesInfoList, ArrayList copiedFoldersInfoList)
        {
            // Each file is deleted on its own, so a missing or locked file does not block the
            // rest.
            foreach (string filename in copiedFilesInfoList)
            {
                try
                {
                    File.Delete(filename);
                }
                catch (Exception)
                {
                }
            }

            // Delete subfolders before their parents
            for (int i = copiedFoldersInfoList.Count - 1; i >= 0; i--)
            {
                // Walking from the end removes a subfolder before the parent it sits in, because
                // CopyDirectory recorded parents first.
                string foldername = (string)copiedFoldersInfoList[i];

                try
                {
                    // Directory.Delete without the recursive flag fails on a folder that is not
                    // empty, so folders holding files the install did not copy are kept.
                    Directory.Delete(foldername);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Access .scs file in windows registry
        /// </summary>
        /// <param name="installPath"></param>
        private void CreateScriptFileAssociation(string installPath, string scriptFileAssociationName)
        {
            // Create scsfile registry item
            try
            {
                // CreateSubKey opens the key if it already exists, so a repeat install overwrites
                // the association instead of failing.
                Microsoft.Win32.RegistryKey local = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(".scs");
                local.SetValue(null, @"scsfile");
                local.Close();

                local = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey("scsfile");
                local.SetValue(null, scriptFileAssociationName + "Script");
                local.Close();

                local = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey("scsfile\\DefaultIcon");
                // The ",0" picks the first icon resource in Client.exe.
                local.SetValue(null, installPath + "Client.exe,0");
                local.Close();

                local = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey("scsfile\\shell\\open\\command");
                // The executable and the script path are both quoted so paths with spaces survive;
                // for example an install path of "C:\App\" gives "C:\App\Client.exe" -script:"%1".
                local.SetValue(null, @"""" + installPath + "Client.exe" + @""" -script:""%1""");
                local.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Delete scsfile registry item
        /// </summary>
        private void DeleteScriptFileAssociation()
        {
            // Subkeys are deleted before their parents because DeleteSubKey fails on a key that
            // still has children; passing false makes a missing key no error.
            try
            {
                Microsoft.Win32.Registry.ClassesRoot.DeleteSubKey(".scs", false);
                Microsoft.Win32.Registry.ClassesRoot.DeleteSubKey("scsfile\\DefaultIcon", false);
                Microsoft.Win32.Registry.ClassesRoot.DeleteSubKey("scsfile\\shell\\open\\command", false);
                Microsoft.Win32.Registry.ClassesRoot.DeleteSubKey("scsfile\\shell\\open", false);
                Microsoft.Win32.Registry.ClassesRoot.DeleteSubKey("scsfile\\shell", false);
                Microsoft.Win32.Registry.ClassesRoot.DeleteSubKey("scsfile", false);
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
