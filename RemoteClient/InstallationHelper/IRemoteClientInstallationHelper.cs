using System;
using System.Runtime.InteropServices;


namespace VideoOS.RemoteClient.InstallationHelper
{
	/// <summary>
	/// Type interacted with remote client installation helper
	/// </summary>
	[ComVisible(true)]
		[GuidAttribute("89C7B29F-F147-4bfa-9164-EF8FED4EE87C")]
		public interface IRemoteClientInstallationHelper
	{
		/// <summary>
        /// Installation method, it will copy remote client resource to specified path
		/// </summary>
		/// <param name="sourcePath">source path to copy remote client resource</param>
        /// <param name="installPath">destination path to copy remote client resource</param>
        /// <param name="scriptFileAssociationName">Script file association name</param>
		[DispId(1)]
		void Install(string sourcePath, string installPath, string scriptFileAssociationName);

		
		/// <summary>
        /// Uninstall method, it will delete remote client resource which installed before
		/// </summary>
        /// <param name="installPath">path where remote client resource has been installed before</param>
		[DispId(2)]
		void Uninstall(string installPath);
	}
}
