using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using TalriRo.AutoUpdate;

namespace PrineVo.AutoUpdate
{
    /// <summary>
    /// Tải các tệp nguồn dữ liệu trên một luồng nền; IsCompleted bật khi đã xử lý xong mọi tệp
    /// (kể cả khi có tệp tải lỗi: lỗi được ghi nhật ký và tệp đó bị bỏ qua).
    /// </summary>
    public class DbDownloader
    {
        readonly List<DbDownloadFileInfo> files;
        readonly bool overwrite;
        volatile bool isCompleted;

        /// <param name="overwrite">false: tệp đã có trên máy được dùng lại, không tải lại.</param>
        public DbDownloader( List<DbDownloadFileInfo> files, bool overwrite )
        {
            this.files = files ?? new List<DbDownloadFileInfo>();
            this.overwrite = overwrite;
        }

        public bool IsCompleted
        {
            get { return isCompleted; }
        }

        public void Download()
        {
            isCompleted = false;
            var thread = new Thread( DoDownload );
            thread.IsBackground = true;
            thread.Start();
        }

        void DoDownload()
        {
            try
            {
                foreach ( var file in files )
                {
                    if ( !overwrite && System.IO.File.Exists( file.FileName ) )
                    {
                        file.Skipped = true;
                        continue;
                    }
                    try
                    {
                        var folder = Path.GetDirectoryName( file.FileName );
                        if ( !string.IsNullOrEmpty( folder ) ) Directory.CreateDirectory( folder );
                        var temp = file.FileName + ".tmp";
                        using ( var client = new WebClient() )
                        {
                            client.DownloadFile( new Uri( file.Url ), temp );
                        }
                        if ( System.IO.File.Exists( file.FileName ) ) System.IO.File.Delete( file.FileName );
                        System.IO.File.Move( temp, file.FileName );
                    }
                    catch ( Exception ex )
                    {
                        file.Skipped = true;
                        Views.Msg.LogError( ex );
                    }
                }
            }
            finally
            {
                isCompleted = true;
            }
        }
    }
}
