using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ClosedXML.Excel;
using PrineVo;
using PrineVo.Common.ImportExport;
using TalriRo;

namespace SydaraExport
{
    /// <summary>
    /// Xuất dữ liệu ra tệp Excel (.xlsx) trong thư mục Export của chương trình. Không có tệp mẫu đi
    /// kèm: sheet được trình bày từ trên xuống theo thứ tự gọi — thông tin công ty, các giá trị đầu
    /// phiếu/báo cáo (nhãn ở cột A, giá trị ở cột B), rồi bảng dữ liệu (dòng tên cột và các dòng).
    /// </summary>
    public class XlsxExporter
    {
        private readonly string fileName;
        private readonly bool open;
        private readonly XLWorkbook workbook;
        private readonly IXLWorksheet sheet;
        private int row = 1;

        /// <summary>
        /// fileName: tên tệp xuất; sheetNumber: sheet (đếm từ 1) nhận dữ liệu; open: mở tệp sau khi lưu.
        /// </summary>
        public XlsxExporter( string fileName, int sheetNumber, bool open = true )
        {
            this.fileName = fileName;
            this.open = open;
            workbook = new XLWorkbook();
            for ( int i = 1; i <= Math.Max( 1, sheetNumber ); i++ )
            {
                workbook.AddWorksheet( "Sheet" + i );
            }
            sheet = workbook.Worksheet( Math.Max( 1, sheetNumber ) );
            sheet.SetTabActive();
        }

        /// <summary>
        /// Thông tin công ty (dòng đầu của bảng, DbFuncs.GetCompanyInfo): tên công ty in đậm, mỗi
        /// thông tin khác có giá trị một dòng.
        /// </summary>
        public void ExportCompany( DataTable company )
        {
            if ( company == null || company.Rows.Count == 0 ) return;
            var r = company.Rows[0];
            foreach ( DataColumn col in company.Columns )
            {
                var text = Fields.ToText( r[col], "" ).Trim();
                if ( text.Length == 0 ) continue;
                if ( col.ColumnName == "TenCongTy" )
                {
                    sheet.Cell( row, 1 ).SetValue( text );
                    sheet.Cell( row, 1 ).Style.Font.Bold = true;
                }
                else
                {
                    sheet.Cell( row, 1 ).SetValue( CompanyLabel( col.ColumnName ) + ": " + text );
                }
                row++;
            }
            row++;
        }

        static string CompanyLabel( string column )
        {
            switch ( column )
            {
                case "DiaChi": return "Địa chỉ";
                case "DienThoai": return "Điện thoại";
                case "MST":
                case "CompanyMST": return "Mã số thuế";
                default: return column;
            }
        }

        /// <summary>
        /// Các giá trị đầu phiếu (dòng đầu của bảng): mỗi cột một dòng, tên cột ở cột A, giá trị ở cột B.
        /// </summary>
        public void ExportInfo( DataTable info )
        {
            if ( info == null || info.Rows.Count == 0 ) return;
            WriteValues( info.Rows[0], info.Columns.Cast<DataColumn>() );
            row++;
        }

        void WriteValues( DataRow r, IEnumerable<DataColumn> columns )
        {
            foreach ( var col in columns )
            {
                sheet.Cell( row, 1 ).SetValue( col.ColumnName );
                sheet.Cell( row, 1 ).Style.Font.Bold = true;
                ExportUtils.SetCell( sheet.Cell( row, 2 ), r[col] );
                row++;
            }
        }

        /// <summary>
        /// Bảng dữ liệu: dòng tên cột (khi header) rồi mỗi dòng của bảng một dòng.
        /// </summary>
        public void ExportItems( DataTable items, bool header = true )
        {
            if ( items == null ) return;
            if ( header )
            {
                for ( int c = 0; c < items.Columns.Count; c++ )
                {
                    var cell = sheet.Cell( row, c + 1 );
                    cell.SetValue( items.Columns[c].ColumnName );
                    cell.Style.Font.Bold = true;
                    cell.Style.Fill.BackgroundColor = XLColor.LightGray;
                    cell.Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                }
                row++;
            }
            foreach ( DataRow r in items.Rows )
            {
                if ( r.RowState == DataRowState.Deleted ) continue;
                for ( int c = 0; c < items.Columns.Count; c++ )
                {
                    ExportUtils.SetCell( sheet.Cell( row, c + 1 ), r[c] );
                }
                row++;
            }
        }

        /// <summary>
        /// Lưu tệp vào thư mục Export, mở tệp nếu được yêu cầu; notify: báo đường dẫn tệp cho người dùng.
        /// </summary>
        public void Save( bool notify = true )
        {
            sheet.Columns().AdjustToContents();
            foreach ( var col in sheet.ColumnsUsed() )
            {
                if ( col.Width > 60 ) col.Width = 60;
            }
            ExportUtils.SaveAndOpen( workbook, fileName, open, notify );
            workbook.Dispose();
        }

        /// <summary>
        /// Thêm cột TienBangChu (số tiền bằng chữ) vào dòng đầu của bảng.
        /// </summary>
        public static void FillTienBangChu( DataTable table, object amount )
        {
            if ( !table.Columns.Contains( "TienBangChu" ) ) table.Columns.Add( "TienBangChu", typeof( string ) );
            if ( table.Rows.Count > 0 ) table.Rows[0]["TienBangChu"] = DataUtil.TranslateToText( amount );
        }

        /// <summary>
        /// Thêm cột Ngay, Thang, Nam (hai chữ số ngày/tháng) vào dòng row, lấy từ ngày hạch toán NgayHT
        /// (không có thì lấy hôm nay); text: thêm cột NgayThangNam "Ngày dd tháng MM năm yyyy".
        /// </summary>
        public static void FillNgayThangNam( DataTable table, int row, bool text )
        {
            foreach ( var name in new[] { "Ngay", "Thang", "Nam" } )
            {
                if ( !table.Columns.Contains( name ) ) table.Columns.Add( name, typeof( string ) );
            }
            if ( text && !table.Columns.Contains( "NgayThangNam" ) ) table.Columns.Add( "NgayThangNam", typeof( string ) );
            if ( row < 0 || row >= table.Rows.Count ) return;
            var r = table.Rows[row];
            var d = table.Columns.Contains( "NgayHT" ) && r["NgayHT"] != DBNull.Value ? Fields.ToDateTime( r["NgayHT"] ) : DateTime.Today;
            r["Ngay"] = d.ToString( "dd" );
            r["Thang"] = d.ToString( "MM" );
            r["Nam"] = d.ToString( "yyyy" );
            if ( text ) r["NgayThangNam"] = "Ngày " + d.ToString( "dd" ) + " tháng " + d.ToString( "MM" ) + " năm " + d.ToString( "yyyy" );
        }

        /// <summary>
        /// Xuất một báo cáo: thông tin công ty, kỳ báo cáo (từ ngày, đến ngày) rồi bảng dữ liệu, lưu và
        /// mở tệp. fill nhận bản sao của bảng trước khi ghi; các cột nó thêm vào là giá trị đầu báo cáo
        /// (lấy ở dòng đầu, ghi trên bảng), không thành cột của bảng.
        /// </summary>
        public static void DoExportBaoCao( string fileName, DataTable data, DateTime from, DateTime to, Action<XlsxExporter, DataTable> fill = null )
        {
            var exporter = new XlsxExporter( fileName, 1, true );
            var table = data.Copy();
            var columns = table.Columns.Cast<DataColumn>().ToList();
            exporter.ExportCompany( DbFuncs.GetCompanyInfo() );
            var ws = exporter.sheet;
            ws.Cell( exporter.row, 1 ).SetValue( "Từ ngày " + from.ToString( ThamSoHeThong.FormatDate ) + " đến ngày " + to.ToString( ThamSoHeThong.FormatDate ) );
            ws.Cell( exporter.row, 1 ).Style.Font.Italic = true;
            exporter.row += 2;
            if ( fill != null )
            {
                fill( exporter, table );
                var added = table.Columns.Cast<DataColumn>().Where( c => !columns.Contains( c ) ).ToList();
                if ( added.Count > 0 && table.Rows.Count > 0 )
                {
                    exporter.WriteValues( table.Rows[0], added );
                    exporter.row++;
                }
                foreach ( var c in added ) table.Columns.Remove( c );
            }
            exporter.ExportItems( table, true );
            exporter.Save( true );
        }
    }
}
