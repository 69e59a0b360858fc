/*
 * Checks Excel export, Excel import and the report viewer end to end, writing real .xlsx files and
 * reading them back with ClosedXML. Export tests delete their file in ExportUtils.ExportFolder
 * first, so the assertions read only what this run wrote. Calls that may open message boxes run
 * inside ClosingMessages, where a WinForms timer closes modal forms so the test is not left
 * waiting. FindRow looks up a label in column A, because the data header's row depends on how many
 * company and info lines are written above it. The viewer tests open frmReport and read the title
 * label and tab captions of its preview control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using FastReport.Preview;
using POSReport;
using PrineVo;
using PrineVo.Common.ImportExport;
using SydaraExport;
using SydaraImport;
using Xunit;

namespace EvnoNor.Tests
{
    /// <summary>
    /// Runs in the same non-parallel collection as DataLayerTests, which rewrites Setting.xml,
    /// while these tests read company information through the database.
    /// </summary>
    [Collection("Setting.xml")]
    public class ExcelReportTests
    {
        /// <summary>Runs action while a timer closes the message boxes it opens.</summary>
        private static void ClosingMessages(Action action)
        {
            // A WinForms timer fires through the message loop, and a modal dialog keeps that loop
            // running, so the tick can close the dialog that action is waiting on. The open forms
            // are copied with ToList before any is closed, so the collection is not changed while
            // it is being walked. Disposing the timer at the end stops it.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        f.Close();
                };
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// The columns are typed so the export writes a text cell ("001" keeps its leading zeros),
        /// a number cell and a date cell.
        /// </summary>
        private static DataTable Items()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("MaHang", typeof(string));
            dt.Columns.Add("SoLuong", typeof(double));
            dt.Columns.Add("Ngay", typeof(DateTime));
            dt.Rows.Add("001", 2.5, new DateTime(2026, 3, 5));
            dt.Rows.Add("002", 1000d, new DateTime(2026, 3, 6));
            return dt;
        }

        private static int FindRow(IXLWorksheet ws, string text)
        {
            // First throws when no cell in column A has the text, which fails the test.
            return ws.Column(1).CellsUsed().First(c => c.GetString() == text).Address.RowNumber;
        }

        [Fact]
        public void ReportExportWritesCompanyPeriodHeaderValuesAndTypedRows()
        {
            string file = Path.Combine(ExportUtils.ExportFolder, "ExcelReportTests_BaoCao.xlsx");
            // File.Delete does not throw when the file is missing, so the first run also works.
            File.Delete(file);
            DataTable data = Items();
            // The callback receives the exporter and a table, adds a TenKH column and fills it on
            // the first row. The next assertion shows the caller's table is left without that
            // column.
            ClosingMessages(() => XlsxExporter.DoExportBaoCao("ExcelReportTests_BaoCao.xlsx", data, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31), (exporter, dt) =>
            {
                DataUtil.AddColumn(dt, "TenKH");
                dt.Rows[0]["TenKH"] = "Khách A";
            }));

            // The caller's table is not touched; the callback's column becomes a header value.
            Assert.False(data.Columns.Contains("TenKH"));
            using (XLWorkbook wb = new XLWorkbook(file))
            {
                IXLWorksheet ws = wb.Worksheet(1);
                string company = DbFuncs.GetCompanyInfo().Rows[0]["TenCongTy"].ToString();
                Assert.Equal(company, ws.Cell(1, 1).GetString());
                // Finds the line in column A that starts with "Từ ngày" and checks that it
                // contains the start date in the format from ThamSoHeThong.FormatDate.
                Assert.Contains(new DateTime(2026, 3, 1).ToString(ThamSoHeThong.FormatDate), ws.Column(1).CellsUsed().Select(c => c.GetString()).First(s => s.StartsWith("Từ ngày")));
                Assert.Equal("Khách A", ws.Cell(FindRow(ws, "TenKH"), 2).GetString());
                int header = FindRow(ws, "MaHang");
                // Reads four header cells and drops the blank ones, so exactly the three data
                // columns and nothing else must be there.
                Assert.Equal(new[] { "MaHang", "SoLuong", "Ngay" }, Enumerable.Range(1, 4).Select(c => ws.Cell(header, c).GetString()).Where(s => s != "").ToArray());
                // Cell values keep their types: text for "001", a double for 2.5, and a DateTime
                // for the date column.
                Assert.Equal("001", ws.Cell(header + 1, 1).Value);
                Assert.Equal(2.5, ws.Cell(header + 1, 2).Value);
                Assert.Equal(new DateTime(2026, 3, 6), ws.Cell(header + 2, 3).Value);
                // Only the two item rows are written, so the third row after the header is empty.
                Assert.True(ws.Cell(header + 3, 1).IsEmpty());
            }
        }

        [Fact]
        public void VoucherExportWritesInfoWithAmountInWordsAndDateParts()
        {
            string file = Path.Combine(ExportUtils.ExportFolder, "ExcelReportTests_Phieu.xlsx");
            File.Delete(file);
            DataTable info = new DataTable();
            info.Columns.Add("ID2", typeof(string));
            info.Columns.Add("NgayHT", typeof(DateTime));
            info.Columns.Add("TongTien", typeof(double));
            info.Rows.Add("PN0001", new DateTime(2026, 3, 5), 1250000d);

            XlsxExporter exporter = new XlsxExporter("ExcelReportTests_Phieu.xlsx", 1, false);
            // Adds the TienBangChu and date-part columns (such as Thang and NgayThangNam) to info,
            // so ExportInfo writes them along with the input columns.
            XlsxExporter.FillTienBangChu(info, info.Rows[0]["TongTien"]);
            XlsxExporter.FillNgayThangNam(info, 0, true);
            exporter.ExportCompany(DbFuncs.GetCompanyInfo());
            exporter.ExportInfo(info);
            exporter.ExportItems(Items(), true);
            // Save is run inside ClosingMessages so any message box it shows is closed by the
            // timer.
            ClosingMessages(() => exporter.Save(true));

            using (XLWorkbook wb = new XLWorkbook(file))
            {
                IXLWorksheet ws = wb.Worksheet(1);
                Assert.Equal("PN0001", ws.Cell(FindRow(ws, "ID2"), 2).GetString());
                Assert.Equal("Một triệu hai trăm năm mươi nghìn đồng", ws.Cell(FindRow(ws, "TienBangChu"), 2).GetString());
                Assert.Equal("03", ws.Cell(FindRow(ws, "Thang"), 2).GetString());
                Assert.Equal("Ngày 05 tháng 03 năm 2026", ws.Cell(FindRow(ws, "NgayThangNam"), 2).GetString());
                int header = FindRow(ws, "MaHang");
                // The items table is written below the info block.
                Assert.True(header > FindRow(ws, "NgayThangNam"));
                // header + 2 is the second item row, "002", whose quantity stays the number 1000.
                Assert.Equal("002", ws.Cell(header + 2, 1).GetString());
                Assert.Equal(1000d, ws.Cell(header + 2, 2).Value);
            }
        }

        [Fact]
        public void ImportReadsSheetListAndSheetIntoTypedTable()
        {
            string file = Path.Combine(Path.GetTempPath(), "ExcelReportTests_Import.xlsx");
            using (XLWorkbook wb = new XLWorkbook())
            {
                // A note sheet comes first, so the data sheet is number 2 and the 1-based Read(2)
                // below must pick it.
                wb.AddWorksheet("Ghi chu").Cell(1, 1).Value = "Mẫu nhập";
                IXLWorksheet ws = wb.AddWorksheet("HangHoa");
                ws.Cell(1, 1).Value = "Danh sách hàng";
                string[] header = { "MaHang", "TenHang", "SoLuong", "GhiChu" };
                for (int c = 0; c < header.Length; c++)
                    ws.Cell(2, c + 1).Value = header[c];
                // SetValue stores the string, so the cell keeps the leading zeros of "001".
                ws.Cell(3, 1).SetValue("001");
                ws.Cell(3, 2).Value = "Cà phê";
                ws.Cell(3, 3).Value = 2;
                // Row 4 is left blank. Row 5's quantity is the formula C3*2, which gives 4, and
                // only this row has a GhiChu value.
                ws.Cell(5, 1).SetValue("002");
                ws.Cell(5, 2).Value = "Trà";
                ws.Cell(5, 3).FormulaA1 = "=C3*2";
                ws.Cell(5, 4).Value = "x";
                // EvaluateFormulasBeforeSaving stores the formula's result, 4, in the file, so the
                // readers below can get it.
                wb.SaveAs(file, new SaveOptions { EvaluateFormulasBeforeSaving = true });
            }

            // S02F_ImportData: sheet list for the combo, then sheet n (1-based) with its first row as header.
            XlsxReader reader = new XlsxReader(file);
            DataTable sheets = reader.GetTableSheet();
            Assert.Equal(new[] { "Ghi chu", "HangHoa" }, sheets.Rows.Cast<DataRow>().Select(r => (string)r["Code"]).ToArray());
            reader.Read(2);
            // With true, the sheet's first row, the title, becomes the column names, and the
            // unnamed columns get F2 to F4. That leaves 3 rows: the header row, the 001 row and
            // the 002 row, with blank row 4 skipped, so row 1 holds "001".
            DataTable all = reader.ToDataTable(true);
            Assert.Equal(new[] { "Danh sách hàng", "F2", "F3", "F4" }, all.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            Assert.Equal(3, all.Rows.Count);
            Assert.Equal("001", all.Rows[1][0]);

            // S01F_PhieuNhapKho / S06F_ImportDinhLuong: start cell typed by the user up to the last row.
            Assert.Equal("HangHoa", ImportExcel.GetDSSheetExcel(file).Tables[0].Rows[1]["Name"]);
            // Row 5 is the last used row, so the range is built from the start cell typed by the
            // user up to it, here "A2:5".
            int last = ImportExcel.GetLastRow(file, "HangHoa");
            Assert.Equal(5, last);
            // With the range starting at row 2, the real headers become the column names. SoLuong
            // is typed double and holds 4 from the formula, and the GhiChu cell with no value
            // reads back as DBNull.
            DataTable dt = ImportExcel.GetSheetData(file, "HangHoa", "A2:" + last).Tables[0];
            Assert.Equal(new[] { "MaHang", "TenHang", "SoLuong", "GhiChu" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("001", dt.Rows[0]["MaHang"]);
            Assert.Equal(typeof(double), dt.Columns["SoLuong"].DataType);
            Assert.Equal(4d, dt.Rows[1]["SoLuong"]);
            Assert.Equal(DBNull.Value, dt.Rows[0]["GhiChu"]);
        }

        private static List<string> Shown(frmReport frm, out string title)
        {
            // Single throws unless there is exactly one matching control, so a change in the
            // preview's layout fails the test here.
            PreviewControl preview = frm.Controls.OfType<PreviewControl>().Single();
            title = preview.Controls.OfType<Label>().Single().Text;
            return preview.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(p => p.Text).ToList();
        }

        [Fact]
        public void ReportViewerLoadsTheFileOfTheIdWithTheDataSetAndCompany()
        {
            DataTable info = Items();
            info.TableName = "Info";
            DataSet ds = new DataSet();
            ds.Tables.Add(info);
            string title;
            // The id picks the report file: the title label shows the .frx name, and the form's
            // caption contains "Tồn kho".
            using (frmReport frm = new frmReport(ds, "S10F_BC_TonKho"))
            {
                frm.Show();
                // DoEvents handles pending messages so the preview is filled in before its
                // controls are read.
                Application.DoEvents();
                List<string> tabs = Shown(frm, out title);
                Assert.Contains("S10F_BC_TonKho.frx", title);
                Assert.Contains("Tồn kho", frm.Text);
                Assert.Contains("Info (2 dòng)", tabs);
                // A Company table with one row is added next to the caller's Info table.
                Assert.Contains("Company (1 dòng)", tabs);
                frm.Close();
            }

            DataTable company = DbFuncs.GetCompanyInfo();
            company.TableName = "Table3";
            ds = new DataSet();
            ds.Tables.Add(company);
            // Setting Meta.HasCompany to false stops the Company table from being added, so only
            // the caller's Table3 is shown.
            using (frmReport frm = new frmReport(ds, "S04F_HoaDonBan", "", "") { Meta = { HasCompany = false } })
            {
                frm.Show();
                Application.DoEvents();
                List<string> tabs = Shown(frm, out title);
                Assert.Equal(new[] { "Table3 (1 dòng)" }, tabs);
                frm.Close();
            }
        }
    }
}
