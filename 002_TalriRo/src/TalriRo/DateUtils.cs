using System;
using System.Globalization;

namespace TalriRo
{
    public static class DateUtils
    {
        /// <summary>
        /// Ngày giờ dạng chữ cho tham số SQL: yyyy-MM-dd HH:mm:ss.
        /// </summary>
        public static string SqlValue( DateTime date )
        {
            return date.ToString( "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture );
        }
    }
}
