using System;
using System.Data;
using System.Text.RegularExpressions;
using ClosedXML.Excel;
using PrineVo.Common.ImportExport;

namespace SydaraImport
{
    /// <summary>
    /// Nhập dữ liệu từ tệp Excel (.xlsx) theo tên sheet và vùng ô.
    /// </summary>
    public static class ImportExcel
    {
        /// <summary>
        /// Tables[0]: danh sách sheet của tệp (cột Code và Name là tên sheet).
        /// </summary>
        public static DataSet GetDSSheetExcel( string path )
        {
            using ( var wb = XlsxReader.OpenWorkbook( path ) )
            {
                var ds = new DataSet();
                ds.Tables.Add( XlsxReader.SheetList( wb ) );
                return ds;
            }
        }

        /// <summary>
        /// Số dòng cuối có dữ liệu của sheet (0 khi sheet trống).
        /// </summary>
        public static int GetLastRow( string path, string sheetName )
        {
            using ( var wb = XlsxReader.OpenWorkbook( path ) )
            {
                var last = wb.Worksheet( sheetName ).LastRowUsed();
                return last == null ? 0 : last.RowNumber();
            }
        }

        /// <summary>
        /// Đọc vùng range của sheet thành Tables[0] của DataSet; dòng đầu vùng là tên cột.
        /// range là "ô đầu:ô cuối", ô cuối có thể chỉ là số dòng (ví dụ "A2:57"): khi đó
        /// vùng kéo tới cột cuối có dữ liệu của sheet.
        /// </summary>
        public static DataSet GetSheetData( string path, string sheetName, string range )
        {
            var parts = ( range ?? "" ).Split( ':' );
            var start = Regex.Match( parts[0].Trim(), "^([A-Za-z]+)([0-9]+)$" );
            var end = Regex.Match( parts[parts.Length - 1].Trim(), "^([A-Za-z]*)([0-9]+)$" );
            if ( parts.Length < 2 || !start.Success || !end.Success )
                throw new FormatException( "Vùng excel không đúng: " + range );
            using ( var wb = XlsxReader.OpenWorkbook( path ) )
            {
                var ws = wb.Worksheet( sheetName );
                int firstCol = XLHelper.GetColumnNumberFromLetter( start.Groups[1].Value );
                int firstRow = int.Parse( start.Groups[2].Value );
                int lastRow = int.Parse( end.Groups[2].Value );
                int lastCol;
                if ( end.Groups[1].Value.Length > 0 )
                {
                    lastCol = XLHelper.GetColumnNumberFromLetter( end.Groups[1].Value );
                }
                else
                {
                    var used = ws.LastColumnUsed();
                    lastCol = used == null ? firstCol : used.ColumnNumber();
                }
                var dt = XlsxReader.ToTable( XlsxReader.ReadCells( ws, firstRow, firstCol, lastRow, lastCol ), true );
                dt.TableName = sheetName;
                var ds = new DataSet();
                ds.Tables.Add( dt );
                return ds;
            }
        }
    }
}
