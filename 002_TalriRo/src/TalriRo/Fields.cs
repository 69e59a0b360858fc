using System;
using System.Data;
using System.Globalization;

namespace TalriRo
{
    /// <summary>
    /// Chuyển đổi an toàn giá trị ô dữ liệu: null, DBNull hoặc chữ không đọc được cho giá trị mặc định.
    /// Chữ số đọc theo văn hóa hiện hành, sau đó theo dạng bất biến (1,234.5).
    /// </summary>
    public static class Fields
    {
        static readonly string[] DateFormats =
        {
            "dd/MM/yyyy", "dd/MM/yyyy HH:mm", "dd/MM/yyyy HH:mm:ss", "d/M/yyyy", "d/M/yyyy H:mm:ss",
            "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss", "yyyyMMdd", "yyyyMMddHHmmss"
        };

        static bool IsNull( object value )
        {
            return value == null || value == DBNull.Value;
        }

        static bool TryDouble( object value, out double result )
        {
            result = 0;
            if ( IsNull( value ) ) return false;
            if ( value is string s )
            {
                s = s.Trim();
                return s.Length > 0
                    && ( double.TryParse( s, NumberStyles.Any, CultureInfo.CurrentCulture, out result )
                      || double.TryParse( s, NumberStyles.Any, CultureInfo.InvariantCulture, out result ) );
            }
            if ( value is DateTime ) return false;
            try
            {
                result = Convert.ToDouble( value, CultureInfo.InvariantCulture );
                return true;
            }
            catch ( Exception ex ) when ( ex is InvalidCastException || ex is FormatException || ex is OverflowException )
            {
                return false;
            }
        }

        public static double ToDouble( this object value, double @default = 0 )
        {
            double d;
            return TryDouble( value, out d ) ? d : @default;
        }

        /// <summary>
        /// Số nguyên (số lẻ được làm tròn, .5 làm tròn ra xa số 0).
        /// </summary>
        public static int ToInt( this object value, int @default = 0 )
        {
            double d;
            if ( !TryDouble( value, out d ) || d > int.MaxValue || d < int.MinValue ) return @default;
            return ( int )Math.Round( d, MidpointRounding.AwayFromZero );
        }

        public static long ToLong( this object value, long @default = 0 )
        {
            if ( value is long l ) return l;
            double d;
            if ( !TryDouble( value, out d ) || d > long.MaxValue || d < long.MinValue ) return @default;
            return ( long )Math.Round( d, MidpointRounding.AwayFromZero );
        }

        public static string ToText( this object value, string @default = "" )
        {
            return IsNull( value ) ? @default : Convert.ToString( value, CultureInfo.CurrentCulture );
        }

        /// <summary>
        /// true/false, 1/0 (số khác 0 là true), "yes"/"no"; còn lại là giá trị mặc định.
        /// </summary>
        public static bool ToBool( this object value, bool @default = false )
        {
            if ( IsNull( value ) ) return @default;
            if ( value is bool b ) return b;
            if ( value is string s )
            {
                s = s.Trim();
                bool r;
                if ( bool.TryParse( s, out r ) ) return r;
                if ( string.Equals( s, "yes", StringComparison.OrdinalIgnoreCase ) ) return true;
                if ( string.Equals( s, "no", StringComparison.OrdinalIgnoreCase ) ) return false;
            }
            double d;
            return TryDouble( value, out d ) ? d != 0 : @default;
        }

        /// <summary>
        /// Ngày giờ; chữ đọc theo dạng dd/MM/yyyy, yyyy-MM-dd … rồi theo văn hóa hiện hành.
        /// Giá trị rỗng cho DateTime.MinValue (FrmDatPhong đọc đó là "chưa có ngày"); chữ không đọc
        /// được cho thời điểm hiện tại.
        /// </summary>
        public static DateTime ToDateTime( this object value )
        {
            if ( IsNull( value ) ) return DateTime.MinValue;
            if ( value is DateTime dt ) return dt;
            var s = Convert.ToString( value, CultureInfo.InvariantCulture ).Trim();
            DateTime r;
            if ( DateTime.TryParseExact( s, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out r ) ) return r;
            if ( DateTime.TryParse( s, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out r ) ) return r;
            return DateTime.Now;
        }

        static object Cell( DataRow row, string column )
        {
            if ( row == null || row.RowState == DataRowState.Deleted ) return null;
            return row.Table.Columns.Contains( column ) ? row[column] : null;
        }

        public static string ToRowText( this DataRow row, string column, string @default )
        {
            return ToText( Cell( row, column ), @default );
        }

        /// <summary>
        /// Bản không phải phương thức mở rộng, để gọi thẳng ToRowText(row, cột) qua using static.
        /// </summary>
        public static string ToRowText( DataRow row, string column )
        {
            return ToText( Cell( row, column ), "" );
        }

        public static double ToRowDouble( this DataRow row, string column, double @default = 0 )
        {
            return ToDouble( Cell( row, column ), @default );
        }

        public static long ToRowLong( this DataRow row, string column, long @default = 0 )
        {
            return ToLong( Cell( row, column ), @default );
        }

        public static int ToRowInt( this DataRow row, string column, int @default = 0 )
        {
            return ToInt( Cell( row, column ), @default );
        }

        /// <summary>
        /// Ghi giá trị vào cột (null thành DBNull); dòng không có cột đó thì bỏ qua.
        /// </summary>
        public static void SetValue( DataRow row, string column, object value )
        {
            if ( row == null || !row.Table.Columns.Contains( column ) ) return;
            row[column] = value ?? DBNull.Value;
        }
    }
}
