namespace TalriRo.AutoUpdate
{
    /// <summary>
    /// Represents the information on a file to download.
    /// </summary>
    public class DbDownloadFileInfo
    {
        /// <summary>
        /// Location to download from.
        /// </summary>
        public string Url;
        public string FileName;
        /// <summary>
        /// Set when this file is not downloaded.
        /// </summary>
        public bool Skipped;
    }
}
