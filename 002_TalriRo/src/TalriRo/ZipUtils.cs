using System;
using System.IO;
using SharpCompress.Archives;
using SharpCompress.Common;

namespace TalriRo
{
    public static class ZipUtils
    {
        /// <summary>
        /// Giải nén tệp nén (.7z, .zip, …) vào targetFolder, giữ cấu trúc thư mục và ghi đè tệp cũ;
        /// targetFolder null: giải nén vào thư mục chứa tệp nén.
        /// </summary>
        public static void Unzip( string archivePath, string targetFolder )
        {
            var folder = string.IsNullOrEmpty( targetFolder ) ? Path.GetDirectoryName( Path.GetFullPath( archivePath ) ) : targetFolder;
            Directory.CreateDirectory( folder );
            using ( var archive = ArchiveFactory.Open( archivePath ) )
            {
                foreach ( var entry in archive.Entries )
                {
                    if ( entry.IsDirectory ) continue;
                    entry.WriteToDirectory( folder, new ExtractionOptions() { ExtractFullPath = true, Overwrite = true } );
                }
            }
        }
    }
}
