using System;
using System.IO;
using System.Diagnostics;

using VideoOS.Version;


namespace VideoOS.RemoteClient.InstallationHelper
{
	/// <summary>
	/// Utilities for querying registry for SmartClient information.
	/// </summary>
	public class SmartClientUtil
	{
		/// <summary>
		/// This string value is used internally when getting values from registry, and
		/// should never be seen outside of this class.
		/// </summary>
		private const string NOTEXIST_VALUE = "!@&";		

		/// <summary>
		/// Trails the installation path and will result in a complete full path to the plugin.
		/// This is typically appended to <see cref="InstallPath"/>
		/// </summary>
		public static string PluginRelativePath 
		{
			get
			{ 
				return "Plugin";
			}
		}

		/// <summary>
		/// The full path to the installed plugins
		/// </summary>
		public static string PluginFullPath
		{
			get
			{ 
				// An empty result means the install path could not be found.
				string pluginPath = string.Empty;				
				try
				{
					string installPath = InstallPath;
					if (installPath != string.Empty)
					{
						string pluginRelativePath = PluginRelativePath;
						if (pluginRelativePath != string.Empty)
						{
							pluginPath = Path.Combine(installPath, pluginRelativePath);
						}
					}
				}
				catch(Exception)
				{
					pluginPath = string.Empty;
				}
				return pluginPath;
			}
		}

		/// <summary>
		/// The SmartClient's install path.
		/// </summary>
		public static string InstallPath
		{
			get 
			{ 
				// A missing key, a missing value or a read error all come back as null here and
				// become an empty string, so callers only need to test for empty.
				string result = GetRegistryValue(Defines.InstallationPathRegKeyName, Defines.InstallationPathRegValueName) as string;
				if (result == null)
				{
					result = string.Empty;
				}
				return result;
			}
			set
			{ 
				SetRegistryValue(Defines.InstallationPathRegKeyName, Defines.InstallationPathRegValueName, value);
			}
		}

		/// <summary>
		/// Get the object value from a certain key in registry
		/// </summary>
		/// <param name="keyName"></param>
		/// <param name="valueName"></param>
		/// <returns></returns>
		private static object GetRegistryValue(string keyName, string valueName)
		{
			object value = null;
			Microsoft.Win32.RegistryKey regKey = null;
			try
			{							
				regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyName);
				if (regKey == null)
				{
					return value;
				}
				// The marker is passed as the default so a missing value can be told apart from
				// one that is present, and is turned into null before it is returned.
				value = regKey.GetValue(valueName, NOTEXIST_VALUE);
				if (value as string == NOTEXIST_VALUE)
				{
					value = null;
				}
				regKey.Close();
			}
			catch (Exception ex)
			{
				Trace.WriteLine("Failed to find SmartClient value '" + keyName + "\\" + valueName + "'\n" + ex.Message);
				value = null;
				if (regKey != null)
				{
					regKey.Close();
				}
			}

			return value;
		}

		/// <summary>
		/// Set the object value to a certain key in registry
		/// </summary>
		/// <param name="keyName"></param>
		/// <param name="valueName"></param>
		/// <param name="value"></param>
		private static void SetRegistryValue(string keyName, string valueName, object value)
		{
			Microsoft.Win32.RegistryKey regKey = null;
			try
			{																				
				//First try to open the key and determine if it already exists. If so, just set value.
				regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyName,true);
				//If the key does not exist, we will first create that and then set value.
				if (regKey == null) 
				    regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(keyName);
			    // Close still runs when CreateSubKey returned null, and the catch below then passes
			    // the failure on, so the caller knows no value was set.
			    if (regKey != null)
					regKey.SetValue(valueName, value);
				regKey.Close();				
			}
			catch (Exception){
				if (regKey != null)
					regKey.Close();
				throw;
			}	
		}

		/// <summary>
		/// Constructor, not callable
		/// </summary>
		private SmartClientUtil()
		{
		}
	}
}
