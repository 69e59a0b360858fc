/*
 * Lets the user import goods, customers, opening stock or price-table rows from an .xlsx sheet
 * into database tables. On load, GetData binds grid g to an empty table with the columns of the
 * import kind chosen by the radio buttons. Browse fills the sheet list and then clicks the import
 * button, which reads the chosen sheet into g. The F4 button runs btnSave_Click, which sends g's
 * rows to the matching Import method. That method reloads the target table, adds only the rows
 * whose keys are not already there, and writes everything in one Db.ExecTranError call. dtItem is
 * shared by GetData and every Import method, and isLoadData keeps the radio handlers inert until
 * the first GetData has run.
 */
using DataHelper = PrineVo.DataHelper;
using System;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using SydaraExport;
using PrineVo;
using TalriRoData;
using PrineVo.Common.ImportExport;
using TalriRo;
using PrineVo.Views;



namespace Bill_Modules.Bill_DanhMuc
{
    public partial class S02F_ImportData : AdalineForm
    {
        /// <summary>
        /// Holds the target table's rows: an emptied copy for the grid layout after GetData, or the
        /// freshly reloaded table plus new rows inside an Import method.
        /// </summary>
        private DataTable dtItem;
        /// <summary>
        /// Set true by the first GetData; until then every radio CheckedChanged handler returns at
        /// once.
        /// </summary>
        private bool isLoadData;
        public S02F_ImportData()
        {
            // Must be false before InitializeComponent, because the designer sets
            // radHangHoa.Checked = true, which raises radHangHoa_CheckedChanged before the grid or
            // data exist.
            isLoadData = false;
            InitializeComponent();
            dtItem = new DataTable();
        }

        /// <summary>
        /// Picks the query from whichever radio is checked, then clears the rows so g shows only
        /// the column layout the Excel sheet is expected to match. The extra constant columns
        /// (STTu, name columns, bit flags) give the grid columns that the target table does not
        /// have. If no radio is checked, dtItem keeps its previous table.
        /// </summary>
        private void GetData()
        {
            // The DbExecutor is disposed at the end of the block, but the returned DataTable stays
            // in dtItem.
            using (DbExecutor db = new DbExecutor())
            {                          
                if (radHangHoa.Checked)
                {
                    dtItem = db.ExecQuery_ReturnTable("Select STTu= 1,*,TenNhomHang = '' from S00T_HangHoa");
                }
                else if (radKhachHang.Checked)
                {
                    dtItem = db.ExecQuery_ReturnTable("Select STTu= 1,*,NhanVien = convert(bit,0),NguoiMua = convert(bit,0), NguoiBan = convert(bit,0),TenNhomKH = '',TenBoPhan = '' from S00T_KhachHang");
                }
                else if (radTonKhoDauKy.Checked)
                {
                    dtItem = db.ExecQuery_ReturnTable("Select STTu= 1,*,TenHang = '',TenKho = '' from S00T_DKTonKho");
                }
                else if (radBangGia.Checked)
                {
                    dtItem = db.ExecQuery_ReturnTable("Select STTu = 1,a.*,TenHang = b.TenHang_V from S00T_BangGia a left outer join S00T_HangHoa b on a.MaHang = b.MaHang");
                }
            }
            // Redraw is switched off around the rebinding and formatting so the grid repaints once
            // at the end.
            g.Redraw = false;
            // Only the rows are cleared; the columns stay, and they define the grid layout.
            dtItem.Rows.Clear();
            g.DataSource = dtItem;

            isLoadData = true;
            // formatgrid runs after DataSource is set, because SetFormatGrid acts on the bound
            // columns.
            formatgrid();
            g.Redraw = true;
        }


        /// <summary>
        /// The columns are aliased to Code and Name for binding to cboBangGia.
        /// </summary>
        private DataTable LayDMBangGia()
        {
            return Db.QueryReturnTable("Select Code = MaBG,Name = TenBG_V from S00T_DMBangGia", null);
        }
       

        /// <summary>
        /// Chooses a saved grid layout key by radio. The price-table radio has no branch here, so
        /// its grid keeps the default column layout.
        /// </summary>
        private void formatgrid()
        {
            g.AllowEditing = false;
            if (radHangHoa.Checked)
                g.SetFormatGrid("S02F_ImportData.radHangHoa", 5);
            else if (radKhachHang.Checked)
                g.SetFormatGrid("S02F_ImportData.radKhachHang", 5);
            else if (radTonKhoDauKy.Checked)
                g.SetFormatGrid("S02F_ImportData.radTonKhoDauKy", 5);
           
        }

        private void setupform()
        {
            cboBangGia.DataSource = LayDMBangGia();
            
        }



        /// <summary>
        /// GetData must run before setupform so isLoadData is already true once the form is shown.
        /// </summary>
        private void S02F_ImportData_Load(object sender, EventArgs e)
        {
            GetData();
            setupform();
        }

        

        /// <summary>
        /// Only .xlsx files can be picked. The path check reads txtDuongDan rather than the dialog
        /// result, so cancelling the dialog with a path already filled in re-reads that earlier
        /// file.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog r = new System.Windows.Forms.OpenFileDialog();
            r.FilterIndex = 1;
            r.Filter = "*.xlsx|*.xlsx";
            r.RestoreDirectory = true;

            if (r.ShowDialog() == DialogResult.OK)
            {
                txtDuongDan.Text = r.FileName;
            }
            // An empty path (first use, dialog cancelled) stops here before XlsxReader is created.
            if (string.IsNullOrEmpty(txtDuongDan.Text.Trim()))
            {
                return;
            }
            // Đọc sheet trong file excel
            string file = txtDuongDan.Text;
            XlsxReader reader = new XlsxReader(file);

            // The sheet list comes from the workbook, and the sheet's position in this list is
            // what DoLoadData reads.
            cboSheet.aaDataSource = reader.GetTableSheet();
            SelectComboSheet();

            // Clicking the import button in code loads the sheet into the grid straight after
            // browsing, with the same checks as a manual click.
            btnImportDuLieu.PerformClick();
        }

        private void SelectComboSheet()
        {
        }

        /// <summary>
        /// When the selection moves between radios, both the cleared and the newly checked button
        /// raise CheckedChanged. GetData reads whichever radio is checked now, so each call binds
        /// the same layout.
        /// </summary>
        private void radHangHoa_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoadData)
                return;
            GetData();
            // The price-table combo is enabled only for the price-table import, the one case that
            // reads it.
            cboBangGia.Enabled = false;
        }

        private void radKhachHang_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoadData)
                return;
            GetData();
            cboBangGia.Enabled = false;
        }

        private void radTonKhoDauKy_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoadData)
                return;
            GetData();
            cboBangGia.Enabled = false;
        }

        /// <summary>
        /// Only this handler enables cboBangGia, because ImportBangGia uses its SelectedValue as
        /// the column to write.
        /// </summary>
        private void radBangGia_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoadData)
                return;
            GetData();
            cboBangGia.Enabled = true;
        }

        /// <summary>
        /// Validates the sheet choice and, for price tables, the price-table choice. It then runs
        /// DoLoadData on a thread-pool thread through the delegate's BeginInvoke and pumps messages
        /// with Application.DoEvents until that call completes.
        /// </summary>
        private void btnImportDuLieu_Click(object sender, EventArgs e)
        {
            if (cboSheet.IsEmpty)
            {
                Msg.Warning("Bạn chưa chọn sheet Excel cần import.");
                return;
            }
            else if (radBangGia.Checked && cboBangGia.IsEmpty)
            {
                Msg.Warning("Bạn chưa chọn bảng giá !");
                return;
            }
          
            // Bắt đầu 
            prbProgress.Value = 0;
            // The bar uses Marquee style, so it only signals activity while it is visible; Value
            // has no visible effect.
            prbProgress.Visible = true;
            g.Redraw = false;
            try
            {
                DoAction dlgLoadGrid = DoLoadData;
                IAsyncResult asKetoan = dlgLoadGrid.BeginInvoke(null, dlgLoadGrid);
                while (asKetoan.IsCompleted == false)
                {
                    // DoEvents is what lets the Invoke inside DoLoadData run on this UI thread
                    // while this loop is waiting; without it the two threads would wait on each
                    // other.
                    Application.DoEvents();
                }
                // DoLoadData always returns true, so this check hides the bar whenever the call
                // completes without throwing.
                var success = dlgLoadGrid.EndInvoke(asKetoan);
                if (success)
                    prbProgress.Visible = false;
                dlgLoadGrid = null;
                asKetoan = null;
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
            finally
            {
                // Runs on every path, so a failed load never leaves the grid frozen or the bar
                // showing.
                g.Redraw = true;
                prbProgress.Visible = false;
            }  
        }

        /// <summary>
        /// Reads the path and selected value off the UI thread. The actual Excel read is done
        /// inside Invoke on the UI thread, so the grid and combos are touched only there.
        /// </summary>
        private bool DoLoadData()
        {
            string excelFile = txtDuongDan.Text;
            var sheetName = cboSheet.SelectedValue;

            Invoke(new MethodInvoker(delegate()
            {
                try
                {
                    var r = new XlsxReader(excelFile);
                    // The combo index is zero-based and Read takes the sheet position one-based,
                    // e.g. index 0 reads sheet 1.
                    r.Read(cboSheet.SelectedIndex + 1);
                    var dt = r.ToDataTable(true);
                    dt.TableName = "TableImport";
                    g.DataSource = dt;
                    // The table has just been bound to g, so rows removed here drop out of the
                    // grid and never reach the Import methods.
                    g.RemoveEmptyRows(dt);
                    formatgrid();
                }
                catch (Exception ex)
                {
                    // A read or parse failure is reported here and not rethrown, so the grid keeps
                    // whatever it showed before.
                    Msg.Warning("Định dạng file excel không đúng, vui lòng kiểm tra lại.", ex);
                }
            }));

            return true;
        }

        /// <summary>
        /// Wired to btnF4 by the designer. It runs DoImport on a thread-pool thread and waits with
        /// a wait cursor and DoEvents. An empty string back from DoImport means success; anything
        /// else is an error message.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            prbProgress.Value = 0;
            prbProgress.Visible = true;
            g.Redraw = false;
            DoAction2 dlgDoAction2 = DoImport;
            IAsyncResult asKetoan = dlgDoAction2.BeginInvoke(null, dlgDoAction2);

            this.Cursor = Cursors.WaitCursor;
            while (asKetoan.IsCompleted == false)
            {
                Application.DoEvents();
            }
            this.Cursor = Cursors.Default;
            prbProgress.Visible = false;
            string success = dlgDoAction2.EndInvoke(asKetoan);

            if (!string.IsNullOrEmpty(success))
            {
                Msg.Warning(success, null);
            }
            else
            {
                Msg.SaveOk();
            }
            dlgDoAction2 = null;
            asKetoan = null;

            g.Redraw = true;
        }

        /// <summary>
        /// Catches every exception from the Import methods and turns it into its message, so
        /// EndInvoke in btnSave_Click gets a string back rather than an exception.
        /// </summary>
        private string DoImport()
        {
            try
            {
                if (radHangHoa.Checked)
                {
                    ImportHangHoa();
                }
                else if (radKhachHang.Checked)
                {
                    ImportKhachHang();
                }
                else if (radTonKhoDauKy.Checked)
                {
                    ImportTonKho();
                }
                else if (radBangGia.Checked)
                {
                    ImportBangGia();
                }
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Reloads S00T_HangHoa so the key checks run against current database rows rather than the
        /// emptied table from GetData. Existing goods codes are skipped, not updated.
        /// </summary>
        private void ImportHangHoa()
        {
            dtItem = Db.QueryReturnTable("Select STTu= 1,*,TenNhomHang = '' from S00T_HangHoa", null);
            DataTable dtNhomHang = Db.QueryReturnTable("Select * from S00T_NhomHang", null);
            DataTable dtb = g.Table;
            // New rows go into the lookup tables as they are added, so repeated codes in the sheet
            // insert once. For rows A01/N1, A02/N1, A01/N1: group N1 is added once, goods A01 and
            // A02 are added, and the second A01 is skipped.
            foreach (DataRow dr in dtb.Rows)
            {
                //-- NHOM HANG --
                if (dtNhomHang.Select(string.Format("MaNhom = '{0}'", dr["NhomHang"])).Length == 0)
                {
                    DataRow drNew = dtNhomHang.NewRow();
                    drNew["MaNhom"] = dr["NhomHang"];
                    drNew["TenNhom_V"] = dr["TenNhomHang"]; ;
                    drNew["TenNhom_E"] = dr["TenNhomHang"];
                    dtNhomHang.Rows.Add(drNew);
                }

                //-- HANG HOA --
                if (dtItem.Select(string.Format("MaHang = '{0}'", dr["MaHang"])).Length == 0)
                {
                    DataRow drNew = dtItem.NewRow();
                    drNew["MaHang"] = dr["MaHang"];
                    drNew["TenHang_V"] = dr["TenHang_V"];
                    drNew["DVT"] = dr["DVT"];
                    drNew["NhomHang"] = dr["NhomHang"];
                    // Blank or unconvertible cells take the fallback values 1, 1, "TB" and "0".
                    drNew["SuDung"] = Fields.ToInt(dr["SuDung"], 1);
                    drNew["TinhTonKho"] = Fields.ToInt(dr["TinhTonKho"], 1);
                    drNew["CachTinhGiaVon"] = Fields.ToText(dr["CachTinhGiaVon"], "TB");
                    drNew["LoaiHH"] = Fields.ToText(dr["LoaiHH"], "0");
                    drNew["NgayTao"] = DateTime.Now;
                    drNew["HienThi"] = true;
                    // The sheet's STT column becomes the STTu field.
                    drNew["STTu"] = dr["STT"];
                    dtItem.Rows.Add(drNew);
                }
            }

            //-- LƯU DATA VÀO DATABASE
            Db.ExecTranError((db) =>
            {
                db.UpdateTable("Select * from S00T_NhomHang", dtNhomHang);
                db.UpdateTable("Select * from S00T_HangHoa", dtItem);
            }, null);
        }

        // Danh sách khách hàng
        private void ImportKhachHang()
        {
            // Same pattern as ImportHangHoa, with customer groups and departments created on the
            // fly before the customers that use them.
            dtItem = Db.QueryReturnTable("Select STTu= 1,*,NhanVien = convert(bit,0),NguoiMua = convert(bit,0), NguoiBan = convert(bit,0),TenNhomKH = '',TenBoPhan = '' from S00T_KhachHang");
            DataTable dtNhomKH = Db.QueryReturnTable("Select * from S00T_NhomKH");
            DataTable dtBoPhan = Db.QueryReturnTable("Select * from S00T_BoPhan");
            DataTable dtb = g.Table;
            foreach (DataRow dr in dtb.Rows)
            {
                //-- NHOM KH --
                if (dtNhomKH.Select(string.Format("MaNhom = '{0}'", dr["NhomKH"])).Length == 0)
                {
                    DataRow drNew = dtNhomKH.NewRow();
                    drNew["MaNhom"] = Fields.ToText(dr["NhomKH"], "");
                    drNew["TenNhom_V"] = Fields.ToText(dr["TenNhomKH"], "");
                    drNew["TenNhom_E"] = drNew["TenNhom_V"];
                    dtNhomKH.Rows.Add(drNew);
                }

                //-- BỘ PHẬN --
                if (dtBoPhan.Select(string.Format("MaBoPhan = '{0}'", dr["MaBoPhan"])).Length == 0)
                {
                    DataRow drNew = dtBoPhan.NewRow();
                    drNew["MaBoPhan"] = Fields.ToText(dr["MaBoPhan"], "");
                    drNew["TenBoPhan_V"] = Fields.ToText(dr["TenBoPhan"], "");
                    drNew["TenBoPhan_E"] = drNew["TenBoPhan_V"];
                    dtBoPhan.Rows.Add(drNew);
                }

                //-- KHACH HANG --
                if (dtItem.Select(string.Format("MaKH = '{0}'", dr["MaKH"])).Length == 0)
                {
                    DataRow drNew = dtItem.NewRow();
                    drNew["MaKH"] = Fields.ToText(dr["MaKH"], "");
                    drNew["TenKH_V"] = Fields.ToText(dr["TenKH_V"], "");
                    drNew["DiaChi"] = Fields.ToText(dr["DiaChi"], "");
                    drNew["DienThoai"] = Fields.ToText(dr["DienThoai"], "");
                    drNew["MST"] = Fields.ToText(dr["MST"], "");
                    drNew["Email"] = Fields.ToText(dr["Email"], "");
                    drNew["Fax"] = Fields.ToText(dr["Fax"], "");
                    // Each flag cell is lowercased and "true" becomes "1", so cells reading True
                    // or 1 count as set, while false, blank or other text count as not set.
                    string isPersonalR = dr["NhanVien"].ToString().ToLower().Replace("true", "1");
                    string isCustomerR = dr["NguoiMua"].ToString().ToLower().Replace("true", "1");
                    string isVendorR = dr["NguoiBan"].ToString().ToLower().Replace("true", "1");
                    // The argument order is employee, seller, buyer, which differs from the order
                    // in which the cells are read above.
                    var loai = DataHelper.LoaiKhachHang.ToNumber(Fields.ToInt(isPersonalR, 0) == 1, Fields.ToInt(isVendorR, 0) == 1, Fields.ToInt(isCustomerR, 0) == 1);
                    drNew["LoaiKH"] = loai;
                    drNew["NhomKH"] = Fields.ToText(dr["NhomKH"], "");
                    drNew["MaBoPhan"] = Fields.ToText(dr["MaBoPhan"], "");
                    drNew["MoTa"] = Fields.ToText(dr["MoTa"], "");
                    // Every imported customer is marked as in use, whatever the sheet holds.
                    drNew["SuDung"] = 1;
                    drNew["NgayTao"] = DateTime.Now;                    
                    dtItem.Rows.Add(drNew);
                }
            }

            //-- LƯU DATA VÀO DATABASE
            Db.ExecTranError((db) =>
            {
                db.UpdateTable("Select * from S00T_NhomKH", dtNhomKH);
                db.UpdateTable("Select * from S00T_BoPhan", dtBoPhan);
                db.UpdateTable("Select * from S00T_KhachHang", dtItem);
            }, null);
        }

        
        // Tồn kho đầu kỳ
        private void ImportTonKho()
        {
            // A stock row is keyed on goods code, warehouse and year. Unknown warehouses are
            // created with KhoMacDinh 0.
            dtItem = Db.QueryReturnTable("Select STTu= 1,*,TenHang = '',TenKho = '' from S00T_DKTonKho");
            DataTable dtKhoHang = Db.QueryReturnTable("Select * from S00T_DMKho", null);
            DataTable dtb = g.Table;
            foreach (DataRow dr in dtb.Rows)
            {
                //-- KHO HANG --
                if (dtKhoHang.Select(string.Format("MaKho = '{0}'", dr["MaKho"])).Length == 0)
                {
                    DataRow drNew = dtKhoHang.NewRow();
                    drNew["MaKho"] = dr["MaKho"];
                    drNew["TenKho_V"] = dr["TenKho"]; ;
                    drNew["TenKho_E"] = dr["TenKho"];
                    drNew["KhoMacDinh"] = 0;
                    dtKhoHang.Rows.Add(drNew);
                }
                //-- HANG HOA --
                if (dtItem.Select(string.Format("MaHang = '{0}' AND MaKho = '{1}' AND ISNULL(Nam, -1) = {2}", dr["MaHang"], dr["MaKho"], Fields.ToInt(dr["Nam"], -1))).Length == 0)
                {
                    DataRow drNew = dtItem.NewRow();
                    drNew["Nam"] = dr["Nam"];
                    drNew["MaHang"] = dr["MaHang"];
                    drNew["MaKho"] = dr["MaKho"];
                    drNew["NgayNhap"] = DateTime.Now;
                    drNew["SoLuong"] = dr["SoLuong"];
                    drNew["ThanhTien"] = dr["ThanhTien"];
                    drNew["MoTa"] = dr["MoTa"];                    
                    dtItem.Rows.Add(drNew);
                }
            }

            //-- LƯU DATA VÀO DATABASE
            Db.ExecTranError((db) =>
            {
                // The warehouses are written first, ahead of the stock rows that name them.
                db.UpdateTable("Select * from S00T_DMKho", dtKhoHang);
                db.UpdateTable("Select * from S00T_DKTonKho", dtItem);
            }, null);
        }

        // Bảng giá 
        private void ImportBangGia()
        {
            // Updates existing price rows only; no rows are added.
            dtItem = Db.QueryReturnTable("Select STTu= 1,* from S00T_BangGia");
            DataTable dtb = g.Table;
            DataTable dtbBangGia = dtb.Copy();
          
            // The selected price-table code is used as a column name in S00T_BangGia. For example,
            // code BG1 writes the sheet's BangGia value into column BG1, and a code with no
            // matching column throws and ends up as the message shown by btnSave_Click.
            var maBang = cboBangGia.SelectedValue;
         
            foreach (DataRow dr in dtbBangGia.Rows)
            {
                DataRow[] drBG = dtItem.Select("MaHang = '" + dr["MaHang"].ToString() + "'");
                // A goods code with no price row, or with more than one, is left unchanged.
                if (drBG.Length == 1)
                {
                    drBG[0][maBang] = dr["BangGia"];
                }
            }

            //-- LƯU DATA VÀO DATABASE
            Db.ExecTranError((db) =>
            {
                db.UpdateTable("Select * from S00T_BangGia", dtItem);
            }, null);

           
        }

        private void g_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the goods template whichever import kind is selected. It tries the .xlsx copy
        /// first, then .xls, and only warns if both fail.
        /// </summary>
        private void btnOpenFileExcel_Click(object sender, EventArgs e)
        {
            try
            {
                var excelPath = ExportUtils.CloneTemplate("TemplateImportHangHoa.xlsx");
                System.Diagnostics.Process.Start(excelPath);
            }
            catch
            {
                try
                {
                    var excelPath = ExportUtils.CloneTemplate("TemplateImportHangHoa.xls");
                    System.Diagnostics.Process.Start(excelPath);
                }
                catch
                {
                    Msg.Warning("Không mở được file excel mẫu");
                }
            }
        }

      
    }
}
