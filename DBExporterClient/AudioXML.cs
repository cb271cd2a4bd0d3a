using System.Linq;

namespace VideoOS.DBExporterClient
{
    ///<summary>
    /// Class for export audio from recordings using XML Configuration
    /// </summary>
    public class AudioXML: Audio
    {
        /// <summary>
        /// the contents of the xml configuration
        /// </summary>
        public string XMLConfig;
        /// <summary>
        /// Constructor, parameters are all necessary for export audio XML
        /// </summary>
        /// <param name="guid">Camera Id</param>
        /// <param name="userName">Windows account name for the user</param>
        /// <param name="password">Password for the user</param>
        /// <param name="xmlConfig">XML Configuration content</param>
        public AudioXML(string guid, string userName, string password, string xmlConfig)
            : base(guid, userName, password)
        {
            // The XML text is stored exactly as given. Null, empty or malformed content is
            // accepted here without any parsing or checks.
            XMLConfig = xmlConfig;
        }
    }
}
