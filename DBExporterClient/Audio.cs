namespace VideoOS.DBExporterClient
{
    ///<summary>
    /// Base class for export audio from recordings
    /// </summary>
    public class Audio
    {
        /// <summary>
        /// the camera id
        /// </summary>
        public string Guid;
        /// <summary>
        /// the Windows account name for the user
        /// </summary>
        public string UserName;
        /// <summary>
        /// the password for the user
        /// </summary>
        public string Password;
        /// <summary>
        /// Constructor, parameters are all necessary for export audio
        /// </summary>
        /// <param name="guid">Camera Id</param>
        /// <param name="userName">Windows account name for the user</param>
        /// <param name="password">Password for the user</param>
        public Audio(string guid, string userName, string password)
        {
            Guid = guid;
            UserName = userName;
            Password = password;
        }
    }
}
