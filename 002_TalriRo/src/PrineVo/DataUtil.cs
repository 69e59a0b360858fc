using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using TalriRo;

namespace PrineVo
{
    /// <summary>
    /// Tiện ích DataTable, gắn dữ liệu giữa DataRow và các điều khiển, kiểm tra mã.
    /// Điều khiển gắn với cột theo tên: bỏ 3 ký tự tiền tố (txtMaKH, cboMaKH, dtpNgayLap, chkSuDung
    /// → MaKH, NgayLap, SuDung). Điều khiển có Tag chứa "N" không được gắn.
    /// </summary>
    public static class DataUtil
    {
        public static DataColumn AddColumn( this DataTable table, string name, Type type = null )
        {
            if ( table.Columns.Contains( name ) ) return table.Columns[name];
            return table.Columns.Add( name, type ?? typeof( string ) );
        }

        /// <summary>
        /// Tổng một cột trên các dòng còn hiệu lực (lọc thêm theo filter nếu có); ô rỗng tính là 0.
        /// </summary>
        public static double Sum_Col( this DataTable table, string column, string filter = "" )
        {
            if ( table == null || !table.Columns.Contains( column ) ) return 0;
            var rows = string.IsNullOrEmpty( filter ) ? table.Select() : table.Select( filter );
            double sum = 0;
            foreach ( DataRow r in rows )
            {
                sum += Fields.ToDouble( r[column], 0 );
            }
            return sum;
        }

        public static double LamTronSo( double value, int digits )
        {
            return Math.Round( value, digits, MidpointRounding.AwayFromZero );
        }

        public static bool CanAccess( DataRow row )
        {
            return row != null && row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached;
        }

        public static bool KiemTraKyTuTrongChuoi( string chars, string text )
        {
            if ( string.IsNullOrEmpty( chars ) || string.IsNullOrEmpty( text ) ) return false;
            return text.IndexOf( chars, StringComparison.Ordinal ) >= 0;
        }

        /// <summary>
        /// Quy tắc nhập mã: không rỗng, chỉ gồm chữ cái không dấu, chữ số và các ký tự _ - . /
        /// message nhận lý do (để nối sau tên trường, ví dụ "Mã bàn " + message).
        /// </summary>
        public static bool KiemTraQuyTacNhapMaChuongTrinh( string code, ref string message )
        {
            if ( string.IsNullOrEmpty( code ) || code.Trim().Length == 0 )
            {
                message = "không được để trống.";
                return false;
            }
            foreach ( char c in code )
            {
                bool ok = ( c >= 'a' && c <= 'z' ) || ( c >= 'A' && c <= 'Z' ) || ( c >= '0' && c <= '9' ) || c == '_' || c == '-' || c == '.' || c == '/';
                if ( !ok )
                {
                    message = "\"" + code + "\" chỉ được gồm chữ cái không dấu, chữ số và các ký tự _ - . / (không có khoảng trắng).";
                    return false;
                }
            }
            message = "";
            return true;
        }

        #region Đọc số thành chữ
        static readonly string[] ChuSo = { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };
        static readonly string[] DonVi = { "", " nghìn", " triệu", " tỷ", " nghìn tỷ", " triệu tỷ" };

        /// <summary>
        /// Số tiền bằng chữ, ví dụ 1250000 → "Một triệu hai trăm năm mươi nghìn đồng".
        /// </summary>
        public static string TranslateToText( object amount )
        {
            double value = Math.Round( Fields.ToDouble( amount, 0 ), 0, MidpointRounding.AwayFromZero );
            if ( value == 0 ) return "Không đồng";
            bool am = value < 0;
            long n = ( long )Math.Abs( value );
            var groups = new List<int>();
            while ( n > 0 )
            {
                groups.Add( ( int )( n % 1000 ) );
                n /= 1000;
            }
            var sb = new StringBuilder();
            for ( int i = groups.Count - 1; i >= 0; i-- )
            {
                if ( groups[i] == 0 ) continue;
                if ( sb.Length > 0 ) sb.Append( ' ' );
                sb.Append( DocBaSo( groups[i], i == groups.Count - 1 ) );
                sb.Append( DonVi[Math.Min( i, DonVi.Length - 1 )] );
            }
            var text = ( am ? "âm " : "" ) + sb.ToString() + " đồng";
            return char.ToUpper( text[0], CultureInfo.GetCultureInfo( "vi-VN" ) ) + text.Substring( 1 );
        }

        static string DocBaSo( int so, bool dauTien )
        {
            int tram = so / 100, chuc = so / 10 % 10, dv = so % 10;
            var parts = new List<string>();
            if ( tram > 0 || !dauTien ) parts.Add( ChuSo[tram] + " trăm" );
            if ( chuc == 0 )
            {
                if ( dv > 0 && parts.Count > 0 ) parts.Add( "lẻ" );
            }
            else if ( chuc == 1 )
            {
                parts.Add( "mười" );
            }
            else
            {
                parts.Add( ChuSo[chuc] + " mươi" );
            }
            if ( dv > 0 )
            {
                if ( dv == 1 && chuc >= 2 ) parts.Add( "mốt" );
                else if ( dv == 5 && chuc >= 1 ) parts.Add( "lăm" );
                else parts.Add( ChuSo[dv] );
            }
            return string.Join( " ", parts );
        }
        #endregion

        #region Gắn dữ liệu với điều khiển
        static IEnumerable<Control> AllControls( Control container )
        {
            foreach ( Control c in container.Controls )
            {
                yield return c;
                foreach ( var child in AllControls( c ) ) yield return child;
            }
        }

        static bool IsIgnored( Control c )
        {
            return KiemTraKyTuTrongChuoi( "N", c.Tag == null ? "" : c.Tag.ToString() );
        }

        static bool IsInput( Control c )
        {
            return c is AdaTextBox || c is AdalineComboBox || c is AdaDateTimePicker || c is CheckBox;
        }

        static DataColumn ColumnOf( Control c, DataTable table )
        {
            if ( table == null || !IsInput( c ) || IsIgnored( c ) || c.Name == null || c.Name.Length <= 3 ) return null;
            var name = c.Name.Substring( 3 );
            return table.Columns.Contains( name ) ? table.Columns[name] : null;
        }

        static bool IsNumber( Type t )
        {
            return t == typeof( double ) || t == typeof( decimal ) || t == typeof( float ) || t == typeof( int ) || t == typeof( long ) || t == typeof( short ) || t == typeof( byte );
        }

        static object ToColumnValue( object value, DataColumn col )
        {
            if ( value == null || value == DBNull.Value ) return DBNull.Value;
            if ( col.DataType == typeof( string ) ) return Convert.ToString( value );
            if ( value is string s && s.Trim().Length == 0 ) return DBNull.Value;
            if ( col.DataType == typeof( bool ) ) return Fields.ToBool( value, false );
            if ( col.DataType == typeof( DateTime ) ) return value is DateTime ? value : ( object )Fields.ToDateTime( value );
            if ( IsNumber( col.DataType ) ) return Convert.ChangeType( Fields.ToDouble( value, 0 ), col.DataType, CultureInfo.InvariantCulture );
            return Convert.ChangeType( value, col.DataType, CultureInfo.CurrentCulture );
        }

        /// <summary>
        /// Chép giá trị các điều khiển trong container vào dòng (theo tên cột).
        /// </summary>
        public static void GetDataFromControl( ref DataRow row, Control container )
        {
            if ( row == null ) return;
            foreach ( var c in AllControls( container ) )
            {
                var col = ColumnOf( c, row.Table );
                if ( col == null || col.ReadOnly ) continue;
                object value;
                if ( c is AdaTextBox txt ) value = IsNumber( col.DataType ) ? ( object )txt.NumValue : txt.Text;
                else if ( c is AdalineComboBox cbo ) value = cbo.aaValueCode;
                else if ( c is AdaDateTimePicker dtp ) value = dtp.Value;
                else value = ( ( CheckBox )c ).Checked;
                row[col] = ToColumnValue( value, col );
            }
        }

        /// <summary>
        /// Hiển thị giá trị của dòng lên các điều khiển; trả về danh sách tên điều khiển → tên cột đã gắn.
        /// </summary>
        public static IDictionary<string, string> SetDataToControl( DataRow row, Control container, IDictionary<string, string> map = null )
        {
            var bound = map ?? new Dictionary<string, string>();
            if ( row == null ) return bound;
            foreach ( var c in AllControls( container ) )
            {
                var col = ColumnOf( c, row.Table );
                if ( col == null ) continue;
                var value = row[col];
                if ( c is AdaTextBox txt )
                {
                    // Ô số tự định dạng chữ được gán; ô chữ hiện số như thường.
                    txt.Text = IsNumber( col.DataType ) && value != DBNull.Value ? Fields.ToDouble( value, 0 ).ToString( CultureInfo.CurrentCulture ) : Fields.ToText( value, "" );
                }
                else if ( c is AdalineComboBox cbo ) cbo.SetValueQuiet( Fields.ToText( value, "" ) );
                else if ( c is AdaDateTimePicker dtp )
                {
                    if ( value != DBNull.Value ) dtp.Value = Fields.ToDateTime( value );
                }
                else ( ( CheckBox )c ).Checked = Fields.ToBool( value, false );
                bound[c.Name] = col.ColumnName;
            }
            return bound;
        }

        /// <summary>
        /// Bật/tắt các ô nhập của màn hình (ô có Tag chứa "N" giữ nguyên).
        /// </summary>
        public static void Enable_Control( bool enable, Control container )
        {
            foreach ( var c in AllControls( container ) )
            {
                if ( ( IsInput( c ) || c is IAdalineControl ) && !IsIgnored( c ) ) c.Enabled = enable;
            }
        }

        /// <summary>
        /// Lọc các dòng của lưới theo cột "đang sử dụng": Checked chỉ hiện dòng đang dùng,
        /// Unchecked chỉ hiện dòng ngưng dùng, Indeterminate hiện tất cả.
        /// </summary>
        public static void FilterSuDung( AdaGrid grid, CheckState state, string column = "SuDung" )
        {
            if ( grid == null ) return;
            for ( int i = grid.Rows.Fixed; i <= grid.Rows.Count - 1; i++ )
            {
                bool suDung = Fields.ToBool( grid[i, column], false );
                grid.Rows[i].Visible = state == CheckState.Indeterminate || suDung == ( state == CheckState.Checked );
            }
        }
        #endregion
    }
}
