using System;
using System.Data;
using PrineVo;

namespace TalriRo
{
    /// <summary>
    /// Đọc/ghi cột theo tên (tên cột đứng trước) và so sánh mã không phân biệt hoa thường.
    /// </summary>
    public static class CoreCols
    {
        public static bool Is( this string a, string b )
        {
            return string.Equals( a ?? "", b ?? "", StringComparison.OrdinalIgnoreCase );
        }

        static object Cell( string column, DataRow row )
        {
            if ( row == null || row.RowState == DataRowState.Deleted || !row.Table.Columns.Contains( column ) ) return null;
            return row[column];
        }

        public static string GetString( string column, DataRow row )
        {
            return Fields.ToText( Cell( column, row ), "" );
        }

        /// <summary>
        /// Giá trị cột của dòng hiện tại trên lưới ("" khi chưa chọn dòng dữ liệu).
        /// </summary>
        public static string GetString( string column, AdaGrid grid )
        {
            if ( grid == null || grid.Row < grid.Rows.Fixed || grid.Row > grid.Rows.Count - 1 ) return "";
            return Fields.ToText( grid[grid.Row, column], "" );
        }

        public static double GetDouble( string column, DataRow row )
        {
            return Fields.ToDouble( Cell( column, row ), 0 );
        }

        public static int GetInt( string column, DataRow row, int @default = 0 )
        {
            return Fields.ToInt( Cell( column, row ), @default );
        }

        public static bool GetBool( string column, DataRow row )
        {
            return Fields.ToBool( Cell( column, row ), false );
        }

        public static void SetValue( string column, DataRow row, object value )
        {
            Fields.SetValue( row, column, value );
        }
    }
}
