/*
 * UI-level tests that drive catalogue, setup and import forms as a user would, then check the
 * database tables those forms write. Each test opens its form through ScreenDriver.OpenMenuItem or
 * a modLoader call. It fills controls or grid cells, fires handlers by name such as "btnF4_Click",
 * and then queries the table directly through Db. Every row a test creates carries a fresh "ZD…"
 * code from Zd(), so the finally blocks can remove exactly those rows with a LIKE prefix delete.
 * Counters, default flags and temp files that a test changes are put back there too.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using EvnoNor.Modules;
using PrineVo;
using PrineVo.Common.ImportExport;
using PrineVo.Controls.Panel.Model;
using TalriRo;
using TalriRo.Home;
using Xunit;

namespace EvnoNor.Tests
{
    /// <summary>
    /// Catalogue and system jobs, each through the form its menu item, toolbar button or ModuleLoader call
    /// creates. Rows use codes ZD…, deleted after.
    /// </summary>
    [Collection("Setting.xml")]
    public class CatalogueJobTests
    {
        static Form Open(SydaraModType module, string key)
        {
            // After the form opens, pending window messages are pumped so its load handlers finish
            // before the test touches its fields.
            Form f = ScreenDriver.OpenMenuItem(module, key);
            Application.DoEvents();
            return f;
        }

        static Form Show(Form f)
        {
            // Used for forms that modLoader returns unshown. Showing the form and pumping messages
            // gives it the same loaded state that Open gives menu forms.
            f.Show();
            Application.DoEvents();
            return f;
        }

        static T F<T>(object form, string name)
        {
            // Reads a control or field of the form by its name, cast to T. A wrong name or type
            // fails the test here rather than at the later assertion.
            return ScreenDriver.Field<T>(form, name);
        }

        static string Zd()
        {
            // Builds "ZD" plus the first five hex digits of a new GUID, upper-cased. For example,
            // a GUID starting "3f9a1c…" gives "ZD3F9A1". Tests append "1", "2", "K" and so on, and
            // every cleanup deletes by this prefix.
            return "ZD" + Guid.NewGuid().ToString("N").Substring(0, 5).ToUpper();
        }

        static object Scalar(string sql, string code)
        {
            // Always binds the value as the NVarChar parameter @Ma. Callers write "@Ma" wherever
            // the code goes in their SQL.
            return Db.QueryScalar(sql, "@Ma", SqlDbType.NVarChar, code);
        }

        static int Count(string table, string col, string like)
        {
            // The pattern is passed as is, with no "%" added. Callers add "%" for a prefix count,
            // or pass a full code to count one row.
            return Convert.ToInt32(Scalar("select count(*) from " + table + " where " + col + " like @Ma", like));
        }

        static void Del(string table, string col, string z)
        {
            // Appends "%" to z, so every row whose code starts with the ZD prefix goes, whatever
            // suffix the test added.
            Db.QueryNonQuery("delete from " + table + " where " + col + " like @Ma", "@Ma", SqlDbType.NVarChar, z + "%");
        }

        static void DropAreas(string z)
        {
            // The area row in S00T_KhuVuc is deleted last, after the tables and links keyed by the
            // same MaKV. Tables that create an area rely on this one call to clear every table it
            // may have reached.
            foreach (string t in new[] { "S00T_Ban", "S00T_LienKetBG", "S00T_ThietLapTienGioNgayThuong", "S00T_ThietLapTienGioNgayLe_CuoiTuan", "S00T_KhuVuc" })
                Del(t, "MaKV", z);
        }

        // Types a new row into the grid's new-row line: column, text, column, text...
        static int AddRow(AdaGrid g, params string[] cells)
        {
            // The new-row line is always the grid's last row. Cells come as name/value pairs, so
            // an odd number of strings throws at cells[i + 1]. Tests that call this twice expect
            // two saved rows, so the grid must offer a fresh last line after a row is typed. The
            // returned index lets the caller set further cells of the same row.
            Assert.True(g.AllowAddNew);
            int r = g.Rows.Count - 1;
            for (int i = 0; i < cells.Length; i += 2)
                ScreenDriver.Type(g, r, cells[i], cells[i + 1]);
            return r;
        }

        static int RowOf(AdaGrid g, string col, string value)
        {
            // Searches only the non-fixed rows. If no row has the value, First throws and the test
            // fails at this point.
            return Enumerable.Range(g.Rows.Fixed, g.Rows.Count - g.Rows.Fixed).First(r => Convert.ToString(g[r, col]) == value);
        }

        static string[] Column(DataTable t, string col)
        {
            // Deleted rows are skipped because reading a field of a deleted DataRow throws.
            // Without this, a row removed in the grid would break the comparison.
            return t.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).Select(r => Convert.ToString(r[col])).ToArray();
        }

        static string Xlsx(string[] cols, params object[][] rows)
        {
            // The file name reuses the ZD pattern, so parallel or repeated runs don't collide.
            // Each test deletes its file in finally.
            string path = Path.Combine(Path.GetTempPath(), Zd() + ".xlsx");
            using (var wb = new XLWorkbook())
            {
                var ws = wb.AddWorksheet("Sheet1");
                // Headers go in row 1 and data from row 2, with ClosedXML cells numbered from 1.
                // Every data row must hold at least cols.Length values.
                for (int c = 0; c < cols.Length; c++)
                    ws.Cell(1, c + 1).Value = cols[c];
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < cols.Length; c++)
                        ws.Cell(r + 2, c + 1).Value = rows[r][c];
                wb.SaveAs(path);
            }
            return path;
        }

        // S02F_ImportData: the file "Chọn tệp" picks (dialog aside), its first sheet, "Nhập dữ liệu", "Lưu".
        static void Import(Form f, string file)
        {
            // The path is written into the text box directly, in place of the file dialog. The
            // sheet combo is then filled from the file's sheet list, so a sheet is selected before
            // "Nhập dữ liệu" runs. Import must come before save, because save stores what import
            // loaded.
            F<AdaTextBox>(f, "txtDuongDan").Text = file;
            F<AdalineComboBox>(f, "cboSheet").aaDataSource = new XlsxReader(file).GetTableSheet();
            F<AdalineComboBox>(f, "cboSheet").SelectFirstItem();
            ScreenDriver.Click(f, "btnImportDuLieu_Click");
            ScreenDriver.Click(f, "btnSave_Click");
        }

        // F7 of a list opens the import form.
        static Form ImportFrom(Form list)
        {
            ScreenDriver.Click(list, "btnF7_Click");
            // The form opened last is taken, which is the one F7 just opened even if an earlier
            // import form is still open.
            return Application.OpenForms.OfType<Bill_Modules.Bill_DanhMuc.S02F_ImportData>().Last();
        }

        // The key column of DanhMucBanHang.xlsx (F8 of the lists) below its header.
        static string[] Exported(int sheet, string col)
        {
            // Reads the workbook that F8 writes into ExportUtils.ExportFolder. The sheet number is
            // 1-based, as ClosedXML counts worksheets.
            using (var wb = new XLWorkbook(Path.Combine(ExportUtils.ExportFolder, "DanhMucBanHang.xlsx")))
            {
                IXLCell head = wb.Worksheet(sheet).CellsUsed().First(c => c.GetString() == col);
                var values = new List<string>();
                // Reads down from the header cell until the first empty cell. A blank key in the
                // export would cut the list short at that row.
                for (int r = head.Address.RowNumber + 1; !head.Worksheet.Cell(r, head.Address.ColumnNumber).IsEmpty(); r++)
                    values.Add(head.Worksheet.Cell(r, head.Address.ColumnNumber).GetString());
                return values.ToArray();
            }
        }

        static void F8(Form list)
        {
            // The old export is removed first so a stale file from an earlier run cannot satisfy
            // Exported. File.Delete does nothing when the file is missing.
            File.Delete(Path.Combine(ExportUtils.ExportFolder, "DanhMucBanHang.xlsx"));
            ScreenDriver.Click(list, "btnF8_Click");
        }

        [Theory]
        [InlineData("lblS004_NhomKH", "S00T_NhomKH", "MaNhom", "TenNhom_V")]
        [InlineData("lblS005_BoPhan", "S00T_BoPhan", "MaBoPhan", "TenBoPhan_V")]
        [InlineData("lblS006_DMPhi", "S00T_ChiPhi", "MaPhi", "TenPhi_V")]
        [InlineData("lblS008_DMThueSuat", "S00T_ThueSuat", "MaThue", "TenThue")]
        [InlineData("lblS008_1TyGia", "S00T_TyGia", "MaTyGia", "TenTyGia")]
        [InlineData("lblS009_HinhThucTT", "S00T_HinhThucTT", "Ma", "Ten_V")]
        public void Other_catalogue_saves_the_two_rows_typed_in_its_grid(string key, string table, string ma, string ten)
        {
            // Each case names the menu key, the table, and the code and name columns of one grid
            // catalogue. The same two-row save is then checked against every catalogue.
            string z = Zd();
            try
            {
                using (new MsgAnswer())
                using (Form f = Open(SydaraModType.DanhMuc, key))
                {
                    AdaGrid g = F<AdaGrid>(f, "g");
                    AddRow(g, ma, z + "1", ten, "Thử một");
                    AddRow(g, ma, z + "2", ten, "Thử hai");
                    ScreenDriver.Click(f, "btnF4_Click");
                }
                // Both columns are aliased so one assertion fits every table. Ordering by code
                // gives z+"1" before z+"2". Each row reads as code, space, name, e.g. "ZD3F9A11
                // Thử một".
                var t = Db.QueryReturnTable("select " + ma + " as Ma, " + ten + " as Ten from " + table + " where " + ma + " like @Ma order by 1", "@Ma", SqlDbType.NVarChar, z + "%");
                Assert.Equal(new[] { z + "1 Thử một", z + "2 Thử hai" }, t.Rows.Cast<DataRow>().Select(r => r["Ma"] + " " + r["Ten"]));
            }
            finally
            {
                Del(table, ma, z);
            }
        }

        [Fact]
        public void Warehouses_save_with_a_single_default_and_a_bad_code_saves_nothing()
        {
            string z = Zd();
            // Every warehouse that is the default before the test is remembered. The save below is
            // expected to clear them, and finally sets KhoMacDinh back on each.
            var oldDefault = Column(Db.QueryReturnTable("select MaKho from S00T_DMKho where KhoMacDinh = 1"), "MaKho");
            try
            {
                using (var msg = new MsgAnswer())
                {
                    using (Form f = Open(SydaraModType.DanhMuc, "lblS007_DMKho"))
                    {
                        AdaGrid g = F<AdaGrid>(f, "g");
                        AddRow(g, "MaKho", z + "1", "TenKho_V", "Kho một");
                        int r = AddRow(g, "MaKho", z + "2", "TenKho_V", "Kho hai");
                        // The cursor is moved onto the second row's KhoMacDinh cell before the
                        // value is set. The following g_Click then runs with that cell current, as
                        // a user click would.
                        g.Row = r;
                        g.Col = g.Cols["KhoMacDinh"].Index;
                        g[r, "KhoMacDinh"] = true;
                        ScreenDriver.Click(f, "g_Click");
                        ScreenDriver.Click(f, "btnF4_Click");
                    }
                    using (Form f = Open(SydaraModType.DanhMuc, "lblS007_DMKho"))
                    {
                        AdaGrid g = F<AdaGrid>(f, "g");
                        AddRow(g, "MaKho", z + "3", "TenKho_V", "Kho ba");
                        // The code "K 9" holds a space. The test expects a message containing "Mã
                        // kho" and no row saved from this form, not even the valid z+"3".
                        AddRow(g, "MaKho", "K 9", "TenKho_V", "Kho sai");
                        ScreenDriver.Click(f, "btnF4_Click");
                    }
                    Assert.Contains(msg.Texts, m => m.Contains("Mã kho"));
                }
                Assert.Equal(new[] { z + "1", z + "2" }, Column(Db.QueryReturnTable("select MaKho from S00T_DMKho where MaKho like @Ma order by MaKho", "@Ma", SqlDbType.NVarChar, z + "%"), "MaKho"));
                // Only z+"2" is left as default across the whole table. This shows that marking
                // one warehouse clears the flag on every other one.
                Assert.Equal(new[] { z + "2" }, Column(Db.QueryReturnTable("select MaKho from S00T_DMKho where KhoMacDinh = 1"), "MaKho"));
                Assert.Equal(0, Count("S00T_DMKho", "MaKho", "K 9"));
            }
            finally
            {
                Del("S00T_DMKho", "MaKho", z);
                // "K 9" carries no ZD prefix, so it is removed by its exact code in case the save
                // did store it.
                Db.QueryNonQuery("delete from S00T_DMKho where MaKho = 'K 9'");
                foreach (string ma in oldDefault)
                    Db.QueryNonQuery("update S00T_DMKho set KhoMacDinh = 1 where MaKho = @Ma", "@Ma", SqlDbType.NVarChar, ma);
            }
        }

        [Fact]
        public void Areas_save_edit_and_delete_and_a_duplicate_code_rolls_the_save_back()
        {
            string z = Zd();
            try
            {
                using (new MsgAnswer())
                {
                    using (Form f = Open(SydaraModType.DanhMuc, "lblS012_KhuVuc"))
                    {
                        AdaGrid g = F<AdaGrid>(f, "g");
                        AddRow(g, "MaKV", z + "1", "TenKV_V", "Khu một");
                        AddRow(g, "MaKV", z + "2", "TenKV_V", "Khu hai");
                        ScreenDriver.Click(f, "btnF4_Click");
                        // The first save has to reach the database before this form edits and
                        // deletes, so its rows exist when F5 and the second F4 run.
                        Assert.Equal(2, Count("S00T_KhuVuc", "MaKV", z + "%"));
                        ScreenDriver.Type(g, RowOf(g, "MaKV", z + "1"), "TenKV_V", "Khu sửa");
                        g.Row = RowOf(g, "MaKV", z + "2");
                        ScreenDriver.Click(f, "btnF5_Click");
                        // One save carries both the rename of z+"1" and the removal of z+"2",
                        // which F5 marked on the current row.
                        ScreenDriver.Click(f, "btnF4_Click");
                    }
                    using (Form f = Open(SydaraModType.DanhMuc, "lblS012_KhuVuc"))
                    {
                        AdaGrid g = F<AdaGrid>(f, "g");
                        AddRow(g, "MaKV", z + "3", "TenKV_V", "Khu ba");
                        // z+"1" is already stored, so this save must fail as a whole. z+"3" stays
                        // unsaved and z+"1" keeps "Khu sửa" rather than "Khu trùng", as the checks
                        // below show.
                        AddRow(g, "MaKV", z + "1", "TenKV_V", "Khu trùng");
                        ScreenDriver.Click(f, "btnF4_Click");
                    }
                }
                Assert.Equal("Khu sửa", Scalar("select TenKV_V from S00T_KhuVuc where MaKV = @Ma", z + "1"));
                Assert.Equal(0, Count("S00T_KhuVuc", "MaKV", z + "2"));
                Assert.Equal(0, Count("S00T_KhuVuc", "MaKV", z + "3"));
            }
            finally
            {
                DropAreas(z);
            }
        }

        [Fact]
        public void Area_bill_printer_is_picked_from_the_printer_list_and_saved()
        {
            string z = Zd();
            // The first printer the list returns is used. With no printers, the index throws
            // before the form is opened.
            string printer = AdalineSetting.LayDSMayIn()[0].ToString();
            try
            {
                using (new MsgAnswer())
                using (Form f = Open(SydaraModType.DanhMuc, "lblS012_KhuVuc"))
                {
                    AdaGrid g = F<AdaGrid>(f, "g");
                    int r = AddRow(g, "MaKV", z, "TenKV_V", "Khu in");
                    // The MayIn cell is edited through its combo editor, as a user picks from the
                    // list. Ending the edit puts the choice into the cell before F4 saves it.
                    g.StartEditing(r, g.Cols["MayIn"].Index);
                    ((ComboBox)g.Editor).SelectedItem = printer;
                    g.FinishEditing(false);
                    ScreenDriver.Click(f, "btnF4_Click");
                }
                Assert.Equal(printer, Scalar("select MayIn from S00T_KhuVuc where MaKV = @Ma", z));
            }
            finally
            {
                DropAreas(z);
            }
        }

        [Fact]
        public void Selling_periods_save_with_their_hour_and_minute()
        {
            string z = Zd();
            try
            {
                using (new MsgAnswer())
                using (Form f = Open(SydaraModType.DanhMuc, "lblS011_ThoiDiem"))
                {
                    AdaGrid g = F<AdaGrid>(f, "g");
                    AddRow(g, "MaThoiDiem", z + "1", "TenThoiDiem_V", "Sáng", "GioBD", "8", "PhutBD", "30");
                    AddRow(g, "MaThoiDiem", z + "2", "TenThoiDiem_V", "Chiều", "GioBD", "14", "PhutBD", "15");
                    ScreenDriver.Click(f, "btnF4_Click");
                }
                // concat joins the stored numbers without padding. Typing "8" and "30" therefore
                // reads back as "8:30", and "14" with "15" as "14:15".
                var t = Db.QueryReturnTable("select concat(MaThoiDiem, ' ', TenThoiDiem_V, ' ', GioBD, ':', PhutBD) as X from S00T_ThoiDiem where MaThoiDiem like @Ma order by 1", "@Ma", SqlDbType.NVarChar, z + "%");
                Assert.Equal(new[] { z + "1 Sáng 8:30", z + "2 Chiều 14:15" }, Column(t, "X"));
            }
            finally
            {
                Del("S00T_ThoiDiem", "MaThoiDiem", z);
            }
        }

        [Fact]
        public void Tables_auto_created_from_the_menu_and_a_duplicate_refused_from_the_toolbar()
        {
            string z = Zd();
            // The area is inserted directly, so both forms have a MaKV to pick. DropAreas clears
            // it with its tables in finally.
            Db.QueryNonQuery("insert into S00T_KhuVuc (MaKV, TenKV_V) values (@Ma, 'Khu thử bàn')", "@Ma", SqlDbType.NVarChar, z);
            try
            {
                using (var msg = new MsgAnswer())
                {
                    using (Form f = Open(SydaraModType.DanhMuc, "lblS013_ThietLapBan"))
                    {
                        F<AdalineComboBox>(f, "cboMaKV").aaValueCode = z;
                        F<AdaTextBox>(f, "txtKyHieu").Text = "B";
                        F<AdaTextBox>(f, "txtChieuDai").Text = "2";
                        F<AdaTextBox>(f, "txtTuSo").Text = "1";
                        F<AdaTextBox>(f, "txtDenSo").Text = "4";
                        // With prefix "B", length 2 and numbers 1 to 4, auto-create makes B01,
                        // B02, B03 and B04. The length is the digit count, so 1 becomes "01".
                        ScreenDriver.Click(f, "btnTaoTuDong_Click");
                    }
                    // Toolbar "Chức năng khác" > "Bàn/phòng".
                    using (Form f = Show(App.modLoader.S00F_Ban()))
                    {
                        F<AdalineComboBox>(f, "cboMaKV").aaValueCode = z;
                        F<AdaTextBox>(f, "txtMaBan").Text = "B02";
                        // B02 already exists from the auto-create. The add is expected to be
                        // refused with a message containing "đã được tạo", leaving exactly the
                        // four rows checked below.
                        ScreenDriver.Click(f, "btnThemBan_Click");
                    }
                    Assert.Contains(msg.Texts, m => m.Contains("đã được tạo"));
                }
                var t = Db.QueryReturnTable("select MaBan from S00T_Ban where MaKV = @Ma order by MaBan", "@Ma", SqlDbType.NVarChar, z);
                Assert.Equal(new[] { "B01", "B02", "B03", "B04" }, Column(t, "MaBan"));
            }
            finally
            {
                DropAreas(z);
            }
        }

        [Theory]
        [InlineData("lblS002_2NhaCungCap", "NCC", 2)]
        [InlineData("lblS002_DoiTac", "KH", 4)]
        [InlineData("lblS002_1NhanVien", "NV", 1)]
        [InlineData(null, "KH", 4)]
        public void Partner_card_saves_with_its_counter_code_and_kind(string key, string counter, int loaiKH)
        {
            // The counter's current number is kept before the save, both to check that one save
            // advances it by exactly 1 and to put it back in finally.
            object so = Scalar("select SoID1 from sys_Counter where MaCounter = @Ma", counter);
            string code = "";
            try
            {
                using (new MsgAnswer())
                {
                    new ModuleConfig();
                    // null: toolbar "Chức năng khác" > "Khách hàng/NCC".
                    using (Form f = key == null ? Show(App.modLoader.S00F_KhachHang()) : Open(SydaraModType.DanhMuc, key))
                    {
                        F<AdaTextBox>(f, "txtTenKH_V").Text = "Đối tác ZD";
                        ScreenDriver.Click(f, "btnF4_Click");
                        // The code is read after the save, because the form fills it from the
                        // counter. It starts with the counter name, e.g. "KH…" for customers.
                        code = F<AdaTextBox>(f, "txtMaKH").Text;
                    }
                }
                Assert.StartsWith(counter, code);
                Assert.Equal(loaiKH, Convert.ToInt32(Scalar("select LoaiKH from S00T_KhachHang where MaKH = @Ma", code)));
                Assert.Equal(Convert.ToInt64(so) + 1, Convert.ToInt64(Scalar("select SoID1 from sys_Counter where MaCounter = @Ma", counter)));
            }
            finally
            {
                Db.QueryNonQuery("delete from S00T_KhachHang where MaKH = @Ma", "@Ma", SqlDbType.NVarChar, code);
                Db.QueryNonQuery("update sys_Counter set SoID1 = @So where MaCounter = @Ma", "@So", SqlDbType.BigInt, so, "@Ma", SqlDbType.NVarChar, counter);
            }
        }

        [Fact]
        public void Partner_card_new_record_starts_blank_after_a_saved_one()
        {
            var codes = new List<string>();
            try
            {
                using (new MsgAnswer())
                using (Form f = Open(SydaraModType.DanhMuc, "lblS002_DoiTac"))
                {
                    F<AdaTextBox>(f, "txtTenKH_V").Text = "Khách ZD một";
                    F<AdaTextBox>(f, "txtTenKH_E").Text = "Guest ZD";
                    F<AdaTextBox>(f, "txtDienThoai").Text = "0901";
                    F<AdaTextBox>(f, "txtDiaChi").Text = "Huế";
                    ScreenDriver.Click(f, "btnF4_Click");
                    codes.Add(F<AdaTextBox>(f, "txtMaKH").Text);
                    // F3 starts a new record on the same form after a save. The second save gives
                    // only a name, so any field still holding the first record's values would show
                    // up below.
                    ScreenDriver.Click(f, "btnF3_Click");
                    F<AdaTextBox>(f, "txtTenKH_V").Text = "Khách ZD hai";
                    ScreenDriver.Click(f, "btnF4_Click");
                    codes.Add(F<AdaTextBox>(f, "txtMaKH").Text);
                }
                DataRow second = Db.QueryReturnTable("select * from S00T_KhachHang where MaKH = @Ma", "@Ma", SqlDbType.NVarChar, codes[1]).Rows[0];
                // DBNull converts to an empty string here. The check therefore passes for both
                // NULL and empty columns, and fails only if a phone, address or English name came
                // across from the first record.
                Assert.Equal("", Convert.ToString(second["DienThoai"]) + second["DiaChi"] + second["TenKH_E"]);
                Assert.Equal(1, Convert.ToInt32(second["SuDung"]));
            }
            finally
            {
                foreach (string c in codes)
                    Db.QueryNonQuery("delete from S00T_KhachHang where MaKH = @Ma", "@Ma", SqlDbType.NVarChar, c);
            }
        }

        [Fact]
        public void Item_list_delete_puts_the_item_out_of_use()
        {
            string z = Zd();
            // The item is inserted with SuDung, TinhTonKho and HienThi all set to 1, so the test
            // can see each flag turned off.
            Db.QueryNonQuery("insert into S00T_HangHoa(MaHang, TenHang_V, DVT, LoaiHH, SuDung, TinhTonKho, HienThi) values (@Ma, 'Món xóa ZD', 'Ly', 0, 1, 1, 1)", "@Ma", SqlDbType.NVarChar, z);
            try
            {
                using (new MsgAnswer())
                using (Form list = Open(SydaraModType.DanhMuc, "lblS009_DSHangHoa"))
                {
                    // The list is loaded with F6 before the row is looked up. It is reloaded after
                    // the F5 delete, and the item's row then stays in the grid but hidden.
                    ScreenDriver.Click(list, "btnF6_Click");
                    AdaGrid g = F<AdaGrid>(list, "g");
                    g.Row = RowOf(g, "MaHang", z);
                    ScreenDriver.Click(list, "btnF5_Click");
                    ScreenDriver.Click(list, "btnF6_Click");
                    Assert.False(g.Rows[RowOf(g, "MaHang", z)].Visible);
                }
                // concat_ws joins the three flags with spaces. "0 0 0" means the delete kept the
                // row and switched all three flags off instead of removing it.
                Assert.Equal("0 0 0", Scalar("select concat_ws(' ', SuDung, TinhTonKho, HienThi) from S00T_HangHoa where MaHang = @Ma", z));
            }
            finally
            {
                Del("S00T_HangHoa", "MaHang", z);
            }
        }

        [Theory]
        [InlineData("lblS010_1DSNhanVien", "A", 1)]
        [InlineData("lblS010_2DSNhaCungCap", "C", 2)]
        [InlineData("lblS010_DSDoiTac", "B", 4)]
        public void Partner_list_imports_with_the_kind_lists_only_its_kind_and_exports_the_grid(string key, string own, int loaiKH)
        {
            string z = Zd();
            // Each row marks exactly one of NhanVien, NguoiMua or NguoiBan. All three share one
            // new group and one new department under ZD codes, and the import must create those
            // too.
            string file = Xlsx(new[] { "MaKH", "TenKH_V", "DiaChi", "DienThoai", "MST", "Email", "Fax", "NhanVien", "NguoiMua", "NguoiBan", "NhomKH", "TenNhomKH", "MaBoPhan", "TenBoPhan", "MoTa" },
                new object[] { z + "A", "Nhân viên ZD", "Hà Nội", "0901", "", "", "", 1, 0, 0, z + "N", "Nhóm ZD", z + "P", "Bộ phận ZD", "" },
                new object[] { z + "B", "Khách ZD", "Huế", "0902", "", "", "", 0, 1, 0, z + "N", "Nhóm ZD", z + "P", "Bộ phận ZD", "" },
                new object[] { z + "C", "Nhà cung cấp ZD", "Đà Nẵng", "0903", "", "", "", 0, 0, 1, z + "N", "Nhóm ZD", z + "P", "Bộ phận ZD", "" });
            try
            {
                using (new MsgAnswer())
                using (Form list = Open(SydaraModType.DanhMuc, key))
                {
                    using (Form imp = ImportFrom(list))
                    {
                        F<RadioButton>(imp, "radKhachHang").Checked = true;
                        Import(imp, file);
                    }
                    // The expected kinds follow the flag columns: A with NhanVien gives 1, B with
                    // NguoiMua gives 4, C with NguoiBan gives 2. These are the values the theory's
                    // loaiKH uses as a bit mask below.
                    Assert.Equal("1 4 2", string.Join(" ", new[] { "A", "B", "C" }.Select(s => Scalar("select LoaiKH from S00T_KhachHang where MaKH = @Ma", z + s))));
                    Assert.Equal("Nhóm ZD", Scalar("select TenNhom_V from S00T_NhomKH where MaNhom = @Ma", z + "N"));

                    ScreenDriver.Click(list, "btnF6_Click");
                    DataTable t = (DataTable)F<AdaGrid>(list, "g").DataSource;
                    // Among the ZD rows, only the imported partner of the list's own kind appears.
                    // For example, the supplier list shows z+"C" alone.
                    Assert.Equal(new[] { z + own }, Column(t, "MaKH").Where(m => m.StartsWith(z)));
                    // Each shown row must share at least one bit with the list's kind. A row
                    // holding both kind 1 and kind 4 (value 5) would pass on either the staff list
                    // or the customer list.
                    Assert.All(t.Rows.Cast<DataRow>(), r => Assert.NotEqual(0, Convert.ToInt32(r["LoaiKH"]) & loaiKH));

                    F8(list);
                    // Partner lists export their grid to the second sheet. The codes must match
                    // the grid row for row and in the same order.
                    Assert.Equal(Column(t, "MaKH"), Exported(2, "MaKH"));
                }
            }
            finally
            {
                Del("S00T_KhachHang", "MaKH", z);
                Del("S00T_NhomKH", "MaNhom", z);
                Del("S00T_BoPhan", "MaBoPhan", z);
                File.Delete(file);
            }
        }

        [Fact]
        public void Item_list_imports_items_with_a_new_group_and_exports_the_grid()
        {
            string z = Zd();
            string file = Xlsx(new[] { "STT", "MaHang", "TenHang_V", "DVT", "NhomHang", "TenNhomHang", "SuDung", "TinhTonKho", "CachTinhGiaVon", "LoaiHH" },
                new object[] { 1, z + "1", "Cà phê ZD", "Ly", z + "N", "Nhóm ZD", 1, 0, "TB", 0 },
                new object[] { 2, z + "2", "Đường ZD", "Kg", z + "N", "Nhóm ZD", 1, 1, "TB", 2 });
            try
            {
                using (new MsgAnswer())
                using (Form list = Open(SydaraModType.DanhMuc, "lblS009_DSHangHoa"))
                {
                    using (Form imp = ImportFrom(list))
                    {
                        Import(imp, file);
                    }
                    var t = Db.QueryReturnTable("select concat(MaHang, ' ', TenHang_V, ' ', NhomHang, ' ', LoaiHH) as X from S00T_HangHoa where MaHang like @Ma order by 1", "@Ma", SqlDbType.NVarChar, z + "%");
                    // LoaiHH comes from the file as is: 0 for the first item and 2 for the second.
                    // Both items are expected under the new group z+"N".
                    Assert.Equal(new[] { z + "1 Cà phê ZD " + z + "N 0", z + "2 Đường ZD " + z + "N 2" }, Column(t, "X"));
                    Assert.Equal("Nhóm ZD", Scalar("select TenNhom_V from S00T_NhomHang where MaNhom = @Ma", z + "N"));

                    ScreenDriver.Click(list, "btnF6_Click");
                    DataTable g = (DataTable)F<AdaGrid>(list, "g").DataSource;
                    Assert.Equal(2, Column(g, "MaHang").Count(m => m.StartsWith(z)));
                    F8(list);
                    Assert.Equal(Column(g, "MaHang"), Exported(1, "MaHang"));
                }
            }
            finally
            {
                // Price rows under the same item codes are removed before the items themselves.
                Del("S00T_BangGia", "MaHang", z);
                Del("S00T_HangHoa", "MaHang", z);
                Del("S00T_NhomHang", "MaNhom", z);
                File.Delete(file);
            }
        }

        [Fact]
        public void Item_group_stores_the_parent_group_chosen_by_name()
        {
            string z = Zd();
            try
            {
                using (new MsgAnswer())
                {
                    using (Form f = Open(SydaraModType.DanhMuc, "lblS003_1NhomHangCha"))
                    {
                        // The parent group is saved from its own form first, so the child grid can
                        // find it by name.
                        AddRow(F<AdaGrid>(f, "g"), "MaNhomCha", z + "C", "TenNhomCha_V", "Cha " + z);
                        ScreenDriver.Click(f, "btnF4_Click");
                    }
                    using (Form f = Open(SydaraModType.DanhMuc, "lblS003_NhomHH"))
                    {
                        AdaGrid g = F<AdaGrid>(f, "g");
                        // The parent is chosen by its name in the TenNhomCha column, but
                        // S00T_NhomHang must store the parent's code z+"C". The second group gives
                        // no parent and must keep MaNhomCha empty or NULL.
                        AddRow(g, "MaNhom", z + "1", "TenNhom_V", "Nhóm con", "TenNhomCha", "Cha " + z);
                        AddRow(g, "MaNhom", z + "2", "TenNhom_V", "Nhóm lẻ");
                        ScreenDriver.Click(f, "btnF4_Click");
                    }
                }
                Assert.Equal("Cha " + z, Scalar("select TenNhomCha_V from S00T_NhomHangCha where MaNhomCha = @Ma", z + "C"));
                Assert.Equal(z + "C", Scalar("select MaNhomCha from S00T_NhomHang where MaNhom = @Ma", z + "1"));
                Assert.True(string.IsNullOrEmpty(Convert.ToString(Scalar("select MaNhomCha from S00T_NhomHang where MaNhom = @Ma", z + "2"))));
            }
            finally
            {
                Del("S00T_NhomHang", "MaNhom", z);
                Del("S00T_NhomHangCha", "MaNhomCha", z);
            }
        }

        [Fact]
        public void Price_list_link_is_saved_for_the_chosen_area_and_period()
        {
            string z = Zd();
            Db.QueryNonQuery("insert into S00T_KhuVuc (MaKV, TenKV_V) values (@Ma, 'Khu liên kết')", "@Ma", SqlDbType.NVarChar, z);
            Db.QueryNonQuery("insert into S00T_ThoiDiem (MaThoiDiem, TenThoiDiem_V, GioBD, PhutBD) values (@Ma, 'Tối', 18, 0)", "@Ma", SqlDbType.NVarChar, z);
            // The name of the existing price list BG01 is read, because the link grid takes the
            // price list by its name.
            string tenBG = Convert.ToString(Scalar("select TenBG_V from S00T_DMBangGia where MaBG = @Ma", "BG01"));
            try
            {
                using (new MsgAnswer())
                using (Form f = Open(SydaraModType.BanHang, "lblS204_LienKet"))
                {
                    AdaGrid g = F<AdaGrid>(f, "g");
                    // The area and the period were both inserted under the same code z. The grid
                    // row for that pair is found by matching both columns.
                    int r = Enumerable.Range(g.Rows.Fixed, g.Rows.Count - g.Rows.Fixed).First(i => Convert.ToString(g[i, "MaKV"]) == z && Convert.ToString(g[i, "MaThoiDiem"]) == z);
                    ScreenDriver.Type(g, r, "TenBG", tenBG);
                    ScreenDriver.Click(f, "btnF4_Click");
                }
                // Only rows with a price list count, so the grid's other unlinked area and period
                // pairs don't show up here.
                var t = Db.QueryReturnTable("select concat(MaThoiDiem, '=', ifnull(MaBG, '')) as X from S00T_LienKetBG where MaKV = @Ma and MaBG is not null", "@Ma", SqlDbType.NVarChar, z);
                Assert.Equal(new[] { z + "=BG01" }, Column(t, "X"));
            }
            finally
            {
                Del("S00T_LienKetBG", "MaThoiDiem", z);
                Del("S00T_ThoiDiem", "MaThoiDiem", z);
                DropAreas(z);
            }
        }

        [Fact]
        public void Hourly_rates_of_both_tables_and_the_holiday_list_are_saved()
        {
            string z = Zd();
            // The holiday is a day in a far-future year, picked at random from 365. Repeated runs
            // rarely hit the same day, and it is deleted by that date in finally.
            DateTime le = new DateTime(2097, 1, 1).AddDays(new Random().Next(365));
            Db.QueryNonQuery("insert into S00T_KhuVuc (MaKV, TenKV_V) values (@Ma, 'Khu tiền giờ')", "@Ma", SqlDbType.NVarChar, z);
            try
            {
                using (new MsgAnswer())
                using (Form f = Open(SydaraModType.BanHang, "lblS205_2ThietLapTienGio"))
                {
                    AdaGrid g = F<AdaGrid>(f, "g");
                    // The normal-day rate is typed and saved from the first tab before the second
                    // tab is selected.
                    ScreenDriver.Type(g, RowOf(g, "MaKV", z), "DonGia1", "120000");
                    ScreenDriver.Click(f, "btnF4_Click");

                    F<TabControl>(f, "tabThietLapTienGio").SelectedIndex = 1;
                    AdaGrid g2 = F<AdaGrid>(f, "g2");
                    ScreenDriver.Type(g2, RowOf(g2, "MaKV", z), "DonGia1", "150000");
                    F<AdaDateTimePicker>(f, "dtpNgayLe").Value = le;
                    // F3 adds the picked day to the holiday list, then F4 saves the holiday and
                    // weekend rates typed into g2.
                    ScreenDriver.Click(f, "btnF3_Click");
                    ScreenDriver.Click(f, "btnF4_Click");
                }
                Assert.Equal(120000m, Convert.ToDecimal(Scalar("select DonGia1 from S00T_ThietLapTienGioNgayThuong where MaKV = @Ma", z)));
                Assert.Equal(150000m, Convert.ToDecimal(Scalar("select DonGia1 from S00T_ThietLapTienGioNgayLe_CuoiTuan where MaKV = @Ma", z)));
                Assert.Equal(1, Convert.ToInt32(Db.QueryScalar("select count(*) from S00T_ThietLapNgayLe where NgayLe = @D", "@D", SqlDbType.Date, le)));
            }
            finally
            {
                Db.QueryNonQuery("delete from S00T_ThietLapNgayLe where NgayLe = @D", "@D", SqlDbType.Date, le);
                DropAreas(z);
            }
        }

        [Fact]
        public void Opening_debt_is_saved_with_the_counter_code_and_a_duplicate_voucher_refused()
        {
            string kh = Zd();
            // The CongNoDK counter's SoID2 is kept so the test can show that one successful save
            // advances it by exactly 1, and restore it afterwards.
            object so = Scalar("select SoID2 from sys_Counter where MaCounter = @Ma", "CongNoDK");
            Db.QueryNonQuery("insert into S00T_KhachHang (MaKH, TenKH_V, SuDung, LoaiKH) values (@Ma, 'Khách nợ ZD', 1, 4)", "@Ma", SqlDbType.NVarChar, kh);
            try
            {
                string maCT;
                using (var msg = new MsgAnswer())
                {
                    new ModuleConfig();
                    using (Form f = Show(App.modLoader.LoadHT_CongNoDK()))
                    {
                        // The voucher code is read before the first save, because the form fills
                        // it from the counter when it opens. It starts with "CNDK".
                        maCT = F<AdaTextBox>(f, "txtMaCT").Text;
                        F<AdalineComboBox>(f, "cboMaKH").aaValueCode = kh;
                        F<AdaTextBox>(f, "txtSoTien").Text = "500000";
                        ScreenDriver.Click(f, "btnF3_Click");

                        F<AdalineComboBox>(f, "cboMaKH").aaValueCode = kh;
                        // The second entry reuses the saved voucher code with another amount. It
                        // must be refused with a message containing "Đã tồn tại chứng từ", so only
                        // the 500000 row stays.
                        F<AdaTextBox>(f, "txtMaCT").Text = maCT;
                        F<AdaTextBox>(f, "txtSoTien").Text = "100";
                        ScreenDriver.Click(f, "btnF3_Click");
                    }
                    Assert.Contains(msg.Texts, m => m.Contains("Đã tồn tại chứng từ"));
                }
                Assert.StartsWith("CNDK", maCT);
                var t = Db.QueryReturnTable("select concat(MaCT, ' ', LoaiCN, ' ', round(SoTien)) as X from S00T_DKCongNoCT where MaKH = @Ma", "@Ma", SqlDbType.NVarChar, kh);
                Assert.Equal(new[] { maCT + " PhaiThu 500000" }, Column(t, "X"));
                Assert.Equal(Convert.ToInt64(so) + 1, Convert.ToInt64(Scalar("select SoID2 from sys_Counter where MaCounter = @Ma", "CongNoDK")));
            }
            finally
            {
                Db.QueryNonQuery("delete from S00T_DKCongNoCT where MaKH = @Ma", "@Ma", SqlDbType.NVarChar, kh);
                Db.QueryNonQuery("delete from S00T_KhachHang where MaKH = @Ma", "@Ma", SqlDbType.NVarChar, kh);
                Db.QueryNonQuery("update sys_Counter set SoID2 = @So where MaCounter = 'CongNoDK'", "@So", SqlDbType.BigInt, so);
            }
        }

        [Fact]
        public void Opening_cash_rows_are_saved_and_a_payment_type_twice_in_a_year_refused()
        {
            string z = Zd();
            Db.QueryNonQuery("insert into S00T_HinhThucTT (Ma, Ten_V, Loai) values (@A, 'Quỹ A', 'NH'), (@B, 'Quỹ B', 'NH')", "@A", SqlDbType.NVarChar, z + "1", "@B", SqlDbType.NVarChar, z + "2");
            try
            {
                using (var msg = new MsgAnswer())
                {
                    new ModuleConfig();
                    using (Form f = Show(App.modLoader.LoadHT_TonDK()))
                    {
                        // The third entry repeats payment type 1 in the same year. It must be
                        // refused with a message containing "Đã tồn tại hình thức", leaving one
                        // row per type.
                        foreach (var v in new[] { Tuple.Create("1", "1000000"), Tuple.Create("2", "2000000"), Tuple.Create("1", "5") })
                        {
                            F<AdalineComboBox>(f, "cboMaHTTToan").aaValueCode = z + v.Item1;
                            F<AdaTextBox>(f, "txtGiaTri").Text = v.Item2;
                            ScreenDriver.Click(f, "btnF3_Click");
                        }
                    }
                    Assert.Contains(msg.Texts, m => m.Contains("Đã tồn tại hình thức"));
                }
                var t = Db.QueryReturnTable("select concat(MaHTTToan, ' ', Nam, ' ', round(GiaTri)) as X from S00T_DKTien where MaHTTToan like @Ma order by 1", "@Ma", SqlDbType.NVarChar, z + "%");
                // Rows are stored under the current year, so the expected Nam is taken from the
                // clock when the check runs.
                int nam = DateTime.Now.Year;
                Assert.Equal(new[] { z + "1 " + nam + " 1000000", z + "2 " + nam + " 2000000" }, Column(t, "X"));
            }
            finally
            {
                Del("S00T_DKTien", "MaHTTToan", z);
                Del("S00T_HinhThucTT", "Ma", z);
            }
        }

        [Fact]
        public void Opening_stock_rows_are_saved_and_the_totals_cover_every_row()
        {
            string z = Zd();
            Db.QueryNonQuery("insert into S00T_HangHoa (MaHang, TenHang_V, LoaiHH, SuDung, TinhTonKho) values (@A, 'Bột ZD', 2, 1, 1), (@B, 'Sữa ZD', 2, 1, 1)", "@A", SqlDbType.NVarChar, z + "1", "@B", SqlDbType.NVarChar, z + "2");
            // The warehouse is inserted with KhoMacDinh = 0, so the existing default warehouse is
            // left alone.
            Db.QueryNonQuery("insert into S00T_DMKho (MaKho, TenKho_V, KhoMacDinh) values (@Ma, 'Kho ZD', 0)", "@Ma", SqlDbType.NVarChar, z + "K");
            try
            {
                using (new MsgAnswer())
                {
                    new ModuleConfig();
                    using (Form f = Show(App.modLoader.LoadHT_TonKho()))
                    {
                        foreach (var v in new[] { Tuple.Create("1", "10", "100000"), Tuple.Create("2", "5", "50000") })
                        {
                            F<AdalineComboBox>(f, "cboMaHang").aaValueCode = z + v.Item1;
                            F<AdalineComboBox>(f, "cboMaKho").aaValueCode = z + "K";
                            F<AdaTextBox>(f, "txtSoLuong").Text = v.Item2;
                            F<AdaTextBox>(f, "txtThanhTien").Text = v.Item3;
                            ScreenDriver.Click(f, "btnF3_Click");
                        }
                        // The totals are compared with sums over the whole S00T_DKTonKho table,
                        // not just the ZD rows. The form's totals must therefore cover every
                        // opening-stock row.
                        Assert.Equal(Convert.ToDouble(Db.QueryScalar("select sum(SoLuong) from S00T_DKTonKho")), F<AdaTextBox>(f, "txtTongSoLuong").NumValue);
                        Assert.Equal(Convert.ToDouble(Db.QueryScalar("select sum(ThanhTien) from S00T_DKTonKho")), F<AdaTextBox>(f, "txtTongTien").NumValue);
                    }
                }
                var t = Db.QueryReturnTable("select concat(MaHang, ' ', MaKho, ' ', round(SoLuong), ' ', round(ThanhTien)) as X from S00T_DKTonKho where MaHang like @Ma order by 1", "@Ma", SqlDbType.NVarChar, z + "%");
                Assert.Equal(new[] { z + "1 " + z + "K 10 100000", z + "2 " + z + "K 5 50000" }, Column(t, "X"));
            }
            finally
            {
                Del("S00T_DKTonKho", "MaHang", z);
                Del("S00T_BangGia", "MaHang", z);
                Del("S00T_HangHoa", "MaHang", z);
                Del("S00T_DMKho", "MaKho", z);
            }
        }

        [Fact]
        public void Excel_price_sheet_fills_the_chosen_price_list_column()
        {
            string z = Zd();
            // The items carry only a code and a name, so the import has to find them by MaHang to
            // set their price.
            Db.QueryNonQuery("insert into S00T_HangHoa (MaHang, TenHang_V) values (@A, 'Trà ZD'), (@B, 'Nước ZD')", "@A", SqlDbType.NVarChar, z + "1", "@B", SqlDbType.NVarChar, z + "2");
            string file = Xlsx(new[] { "MaHang", "TenHang", "BangGia" }, new object[] { z + "1", "Trà ZD", 77000 }, new object[] { z + "2", "Nước ZD", 12000 });
            try
            {
                using (new MsgAnswer())
                {
                    new ModuleConfig();
                    using (Form f = Show(App.modLoader.LoadImportData()))
                    {
                        F<RadioButton>(f, "radBangGia").Checked = true;
                        // The price list code picked here also names the S00T_BangGia column the
                        // import fills. That is why the check below reads column BG01.
                        F<AdalineComboBox>(f, "cboBangGia").aaValueCode = "BG01";
                        Import(f, file);
                    }
                }
                var t = Db.QueryReturnTable("select concat(MaHang, ' ', round(BG01)) as X from S00T_BangGia where MaHang like @Ma order by 1", "@Ma", SqlDbType.NVarChar, z + "%");
                Assert.Equal(new[] { z + "1 77000", z + "2 12000" }, Column(t, "X"));
            }
            finally
            {
                Del("S00T_BangGia", "MaHang", z);
                Del("S00T_HangHoa", "MaHang", z);
                File.Delete(file);
            }
        }
    }
}
