using System;

namespace VideoOS.Version
{
    /// <summary>
    /// Class to group all defines together
    /// </summary>
    public abstract class Defines
    { 
        /// <summary>
        /// SmartClient registry path for "Installation" key 
        /// </summary>
        public static readonly string InstallationPathRegKeyName = @"SOFTWARE\VideoOS\SmartClient\Installation"; 

        /// <summary>
        /// SmartClient registry value name for installation path key
        /// </summary>
        public static readonly string InstallationPathRegValueName = "InstallPath";
    }
}
