using System;
using System.IO;

namespace PrineVo
{
    public static class ReportUtils
    {
        /// <summary>
        /// Đường dẫn đầy đủ của tệp mẫu báo cáo (.frx) trong thư mục Reports của chương trình.
        /// </summary>
        public static string GetReportFile( string frxName )
        {
            return Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "Reports", frxName ?? "" );
        }
    }
}
