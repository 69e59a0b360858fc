/*
 * Folder paths for database files, each rebuilt from the current working directory on every read.
 * RestoreFolder returns the same path as BackupFolder.
 */
using System.IO;

namespace ToolDatabase
{
    public static class Config
    {
        public static string RestoreFolder { get { return BackupFolder; } }
        public static string BackupFolder
        {
            get { return Path.Combine(Directory.GetCurrentDirectory(), "BackupDB/"); }
        }

        public static string AttachFolder
        {
            get { return Path.Combine(Directory.GetCurrentDirectory(), "Database"); }
        }

        public static string DetachFolder { get { return Path.Combine(Directory.GetCurrentDirectory(), "Detach"); } }
    }
}
