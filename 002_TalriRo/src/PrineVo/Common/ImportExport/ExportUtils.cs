using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using ClosedXML.Excel;
using C1.Win.C1FlexGrid;
using PrineVo.Views;
using TalriRo;

namespace PrineVo.Common.ImportExport
{
    /// <summary>
    /// Xuất Excel: tệp xuất nằm trong thư mục Export của chương trình, mẫu Excel trong thư mục Templates.
    /// </summary>
    public static class ExportUtils
    {
        public static string ExportFolder
        {
            get { return Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "Export" ); }
        }

        public static string TemplateFolder
        {
            get { return Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "Templates" ); }
        }

        /// <summary>
        /// Chép tệp mẫu (thư mục Templates) ra thư mục Export và trả về đường dẫn bản chép;
        /// thiếu tệp mẫu thì báo lỗi FileNotFoundException.
        /// </summary>
        public static string CloneTemplate( string templateFileName )
        {
            var source = Path.Combine( TemplateFolder, templateFileName );
            if ( !File.Exists( source ) ) throw new FileNotFoundException( "Không tìm thấy tệp mẫu " + source, source );
            Directory.CreateDirectory( ExportFolder );
            var target = Path.Combine( ExportFolder, templateFileName );
            File.Copy( source, target, true );
            return target;
        }

        /// <summary>
        /// Xuất lưới như đang hiển thị (cột hiện, tiêu đề cột, mọi dòng dữ liệu kể cả dòng cộng)
        /// ra tệp Excel mang tên màn hình chứa lưới rồi mở tệp.
        /// </summary>
        public static void ExportXlsx( AdaGrid grid )
        {
            var form = grid.FindForm();
            var name = form != null && !string.IsNullOrEmpty( form.Name ) ? form.Name : grid.Name;
            using ( var wb = new XLWorkbook() )
            {
                var ws = wb.AddWorksheet( "Sheet1" );
                int c = 0;
                for ( int j = grid.Cols.Fixed; j < grid.Cols.Count; j++ )
                {
                    Column col = grid.Cols[j];
                    if ( !col.Visible || col.Width == 0 ) continue;
                    c++;
                    ws.Cell( 1, c ).SetValue( Fields.ToText( grid[0, j], col.Name ) );
                    ws.Cell( 1, c ).Style.Font.Bold = true;
                    int r = 1;
                    for ( int i = grid.Rows.Fixed; i < grid.Rows.Count; i++ )
                    {
                        if ( !grid.Rows[i].Visible ) continue;
                        r++;
                        SetCell( ws.Cell( r, c ), grid[i, j] );
                        if ( grid.Rows[i].IsNode ) ws.Cell( r, c ).Style.Font.Bold = true;
                    }
                }
                ws.Columns().AdjustToContents();
                SaveAndOpen( wb, ( string.IsNullOrEmpty( name ) ? "Export" : name ) + ".xlsx", true );
            }
        }

        /// <summary>
        /// Ghi giá trị vào ô theo kiểu: số, ngày (định dạng ngày của hệ thống), đúng/sai, chữ.
        /// </summary>
        internal static void SetCell( IXLCell cell, object value )
        {
            if ( value == null || value == DBNull.Value ) return;
            if ( value is DateTime d )
            {
                cell.Value = d;
                cell.Style.DateFormat.Format = ThamSoHeThong.FormatDate;
            }
            else if ( value is bool b )
            {
                cell.Value = b;
            }
            else if ( value is byte || value is short || value is int || value is long || value is float || value is double || value is decimal )
            {
                var n = Convert.ToDouble( value );
                cell.Value = n;
                cell.Style.NumberFormat.Format = n == Math.Floor( n ) ? "#,##0" : "#,##0.00";
            }
            else
            {
                // Chữ giữ nguyên (mã "001" không thành số 1).
                cell.SetValue( Convert.ToString( value ) );
            }
        }

        /// <summary>
        /// Lưu sổ vào thư mục Export, mở tệp khi open (không có chương trình mở thì bỏ qua)
        /// và báo đường dẫn tệp cho người dùng.
        /// </summary>
        internal static string SaveAndOpen( XLWorkbook workbook, string fileName, bool open, bool notify = true )
        {
            Directory.CreateDirectory( ExportFolder );
            var path = Path.Combine( ExportFolder, Path.GetFileName( fileName ) );
            workbook.SaveAs( path );
            if ( open )
            {
                try
                {
                    Process.Start( path );
                }
                catch ( Exception ex )
                {
                    Msg.LogWarning( "Không mở được tệp " + path, ex );
                }
            }
            if ( notify ) Msg.Info( "Đã xuất dữ liệu ra tệp Excel:\r\n" + path );
            return path;
        }
    }
}
