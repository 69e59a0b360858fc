using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace PrineVo.Common.ImportExport
{
    /// <summary>
    /// Đọc tệp Excel (.xlsx): danh sách sheet và một sheet thành bảng dữ liệu.
    /// </summary>
    public class XlsxReader
    {
        private readonly string path;
        private List<object[]> rows = new List<object[]>();

        public XlsxReader( string path )
        {
            this.path = path;
        }

        /// <summary>
        /// Danh sách sheet theo thứ tự trong tệp (cột Code và Name đều là tên sheet).
        /// </summary>
        public DataTable GetTableSheet()
        {
            using ( var wb = OpenWorkbook( path ) )
            {
                return SheetList( wb );
            }
        }

        /// <summary>
        /// Đọc vùng đã dùng của sheet thứ sheetNumber (đếm từ 1).
        /// </summary>
        public void Read( int sheetNumber )
        {
            using ( var wb = OpenWorkbook( path ) )
            {
                var ws = wb.Worksheet( sheetNumber );
                var used = ws.RangeUsed();
                rows = used == null
                    ? new List<object[]>()
                    : ReadCells( ws, used.FirstRow().RowNumber(), used.FirstColumn().ColumnNumber(), used.LastRow().RowNumber(), used.LastColumn().ColumnNumber() );
            }
        }

        /// <summary>
        /// Vùng vừa đọc thành bảng; firstRowIsHeader: dòng đầu là tên cột.
        /// </summary>
        public DataTable ToDataTable( bool firstRowIsHeader )
        {
            return ToTable( rows, firstRowIsHeader );
        }

        /// <summary>
        /// Mở sổ tính để đọc, kể cả khi tệp đang mở trong Excel.
        /// </summary>
        internal static XLWorkbook OpenWorkbook( string path )
        {
            using ( var stream = new FileStream( path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite ) )
            {
                return new XLWorkbook( stream );
            }
        }

        internal static DataTable SheetList( XLWorkbook wb )
        {
            var dt = new DataTable( "Sheet" );
            dt.Columns.Add( "Code", typeof( string ) );
            dt.Columns.Add( "Name", typeof( string ) );
            foreach ( var ws in wb.Worksheets.OrderBy( s => s.Position ) )
            {
                dt.Rows.Add( ws.Name, ws.Name );
            }
            return dt;
        }

        /// <summary>
        /// Giá trị các ô trong vùng, mỗi dòng một mảng; ô có công thức lấy kết quả đã tính.
        /// </summary>
        internal static List<object[]> ReadCells( IXLWorksheet ws, int firstRow, int firstCol, int lastRow, int lastCol )
        {
            var list = new List<object[]>();
            for ( int r = firstRow; r <= lastRow; r++ )
            {
                var values = new object[Math.Max( 0, lastCol - firstCol + 1 )];
                for ( int c = firstCol; c <= lastCol; c++ )
                {
                    var cell = ws.Cell( r, c );
                    object v = cell.HasFormula ? cell.CachedValue : cell.Value;
                    values[c - firstCol] = v == null || ( v is string s && s.Length == 0 ) ? null : v;
                }
                list.Add( values );
            }
            return list;
        }

        /// <summary>
        /// Bảng từ các dòng đã đọc: tên cột lấy từ dòng đầu (ô trống thành F1, F2, ...), kiểu cột là
        /// số, ngày hoặc đúng/sai khi mọi ô có dữ liệu cùng kiểu đó, còn lại là chữ; dòng trống bị bỏ.
        /// </summary>
        internal static DataTable ToTable( List<object[]> rows, bool firstRowIsHeader )
        {
            var dt = new DataTable();
            int count = rows.Count == 0 ? 0 : rows.Max( r => r.Length );
            var data = firstRowIsHeader ? rows.Skip( 1 ).ToList() : rows;
            for ( int c = 0; c < count; c++ )
            {
                var name = firstRowIsHeader && rows.Count > 0 && c < rows[0].Length && rows[0][c] != null
                    ? Convert.ToString( rows[0][c], CultureInfo.CurrentCulture ).Trim()
                    : "";
                if ( name.Length == 0 ) name = "F" + ( c + 1 );
                var unique = name;
                for ( int i = 2; dt.Columns.Contains( unique ); i++ ) unique = name + i;
                var values = data.Select( r => c < r.Length ? r[c] : null ).Where( v => v != null ).ToList();
                dt.Columns.Add( unique, ColumnType( values ) );
            }
            foreach ( var r in data )
            {
                if ( r.All( v => v == null ) ) continue;
                var row = dt.NewRow();
                for ( int c = 0; c < r.Length; c++ )
                {
                    if ( r[c] == null ) continue;
                    row[c] = dt.Columns[c].DataType == typeof( string ) ? Convert.ToString( r[c], CultureInfo.CurrentCulture ) : r[c];
                }
                dt.Rows.Add( row );
            }
            return dt;
        }

        static Type ColumnType( List<object> values )
        {
            if ( values.Count == 0 ) return typeof( string );
            if ( values.All( v => v is double ) ) return typeof( double );
            if ( values.All( v => v is DateTime ) ) return typeof( DateTime );
            if ( values.All( v => v is bool ) ) return typeof( bool );
            return typeof( string );
        }
    }
}
