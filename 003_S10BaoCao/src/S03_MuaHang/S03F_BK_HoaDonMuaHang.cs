/*
 * Lists purchase invoices, opens one for editing and marks invoices as cancelled. GetList reads
 * the filter controls, calls the S03S_GetList_HoaDonMuaHang procedure and stores the result in
 * dtFind for the grid or dtExcel for export, depending on Type. F6 fills the grid, F8 exports, F2
 * or a double-click opens the selected invoice, F3 opens an empty detail form and F5 cancels the
 * selected invoice. Changes made in the detail form come back through aaChungTuReload_aaReload,
 * which either drops the deleted row from dtFind or repeats the F6 search.
 */
using Views = PrineVo.Views;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PrineVo;
using TalriRoData;
using S00_DanhMuc;
using Msg = PrineVo.Views.Msg;

namespace S03_MuaHang
{
    /// <summary>
    /// Bảng kê nhập hàng hoá
    /// </summary>
    public class S03F_BK_HoaDonMuaHang : AdalineFormBangKe
    {
        #region Khai báo biến

        // Biến tìm kiếm
        DateTime dTuNgay;
        DateTime dDenNgay;
        /// <summary>
        /// Filled from the filter controls on every GetList call; the procedure receives the date
        /// pickers' SqlValue rather than these date fields.
        /// </summary>
        string strMaNV;
        string strMaPhieu;
        string strMaKH;
        string strSoSeri;
        string strSoHoaDon;
        string strMaHang;
        string strMaKho;

        // Biến dùng chung
        DataTable dtFind;
        /// <summary>
        /// dtFind is the grid's DataSource, so removing a row from it removes that row from the
        /// grid; dtExcel is only filled by GetList(1).
        /// </summary>
        DataTable dtExcel;
        /// <summary>
        /// Holds at most one detail form at a time; ShowDetail replaces it on each call.
        /// </summary>
        S03F_HoaDonMuaHang aaChungTuReload;
        #endregion Khai báo biến

        private System.ComponentModel.IContainer components = null;
        private AdalineComboBox cboMaKho;
        private AdalineComboBox cboMaHang;
        private AdalineComboBox cboMaNVLap;
        private AdalineComboBox cboMaKH;
        private AdaTextBox txtTenKH;
        private AdaTextBox txtSoHoaDon;
        private AdaTextBox txtSoSeri;
        private AdaTextBox txtMaPhieu;

        /// <summary>
        /// Passes the previous detail form to Views.Forms.Dispose before creating a new one, then
        /// subscribes to its aaReload so edits made there update this list; F3 calls it with no
        /// code.
        /// </summary>
        private void ShowDetail(String maPhieu = "")
        {
            Views.Forms.Dispose(aaChungTuReload);
            aaChungTuReload = new S03F_HoaDonMuaHang(maPhieu);
            aaChungTuReload.aaReload += new ReloadEventHandler(aaChungTuReload_aaReload);
            Views.Forms.Show(aaChungTuReload);
        }
        private void S03F_BK_HoaDonMuaHang_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S03F_BK_HoaDonMuaHang.g");
        }
        /// <summary>
        /// Combo sources are loaded before UISetting.SetControl; a grand-total row keyed on ID2
        /// sums TienHang, ChiPhi, TienThue and TongTien.
        /// </summary>
        private void S04F_BK_HoaDonBanSi_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this, null);
            g.GrandTotal("ID2");
                g.GrantTotalSumOn("TienHang", "ChiPhi", "TienThue", "TongTien");
        }
        public S03F_BK_HoaDonMuaHang()
        {
            InitializeComponent();
        }
        /// <summary>
        /// A shortcut only acts when its button is both enabled and visible; the designer hides
        /// btnF9.
        /// </summary>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2 && btnF2.Enabled && btnF2.Visible) btnF2_Click(null, null);
            if (e.KeyCode == Keys.F3 && btnF3.Enabled && btnF3.Visible) btnF3_Click(null, null);
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible) btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible) btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible) btnF9_Click(null, null);
        }
        /// <summary>
        /// Runs its own query with Type 1 so exporting leaves the grid's dtFind untouched; with
        /// zero rows no file is written.
        /// </summary>
        private void btnF8_Click(object sender, EventArgs e)
        {
            GetList(1);
            if (dtExcel.Rows.Count == 0) return;

            SydaraExport.XlsxExporter.DoExportBaoCao("S03F_BK_HoaDonMuaHang.xlsx", dtExcel, dtpTuNgay.Value, dtpDenNgay.Value);
        }
        private void btnF2_Click(object sender, EventArgs e)
        {
            try
            {

                // Skips row index 0 and below, and rows whose ID1 is empty.
                if (g.Row <= 0 || Convert.ToString(g[g.Row, "ID1"]) == "") return;
                ShowDetail(Convert.ToString(g[g.Row, "ID1"]));
            }
            catch (Exception ex) { Msg.LogError(ex); }
        }
        private void btnF3_Click(object sender, EventArgs e)
        {
            ShowDetail();
        }
        private void btnF9_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Redraw stays off while binding and applying the saved format; editing starts at cell
        /// (1,1) only when there is at least one row.
        /// </summary>
        private void DoDLVaoLuoi()
        {
            g.Redraw = false;
            g.DataSource = dtFind;
            FormatGrid();
            g.Redraw = true;
            if (dtFind.Rows.Count <= 0) return;
            g.StartEdittingGrid(1, 1);
        }
        private void btnF6_Click(object sender, EventArgs e)
        {
            GetList();
            DoDLVaoLuoi();
        }
        private void LoadData()
        {
            cboMaNVLap.aaInsertRowNull = true;
            cboMaNVLap.aaDataSource = BillDanhMuc.GetCodeName_NhanVien();

            cboMaKH.aaInsertRowNull = true;
            cboMaKH.aaDataSource = BillDanhMuc.GetCodeName_NhaCungCap();

            cboMaKho.aaInsertRowNull = true;
            cboMaKho.aaDataSource = BillDanhMuc.GetCodeName_KhoHang();

            cboMaHang.aaInsertRowNull = true;
            cboMaHang.aaDataSource = BillDanhMuc.GetCodeName_HangHoa_NVL();
        }
        /// <summary>
        /// Type 0 stores the result in dtFind and 1 in dtExcel; any other value discards it. Type
        /// is sent to the procedure as NVarChar.
        /// </summary>
        private void GetList(int Type = 0)
        {
            #region Lấy dữ liệu điều kiện

            dTuNgay = dtpTuNgay.Value;
            dDenNgay = dtpDenNgay.Value;
            strMaNV = Convert.ToString(cboMaNVLap.aaValueCode);
            strMaKH = Convert.ToString(cboMaKH.aaValueCode);
            strMaPhieu =txtMaPhieu.Text;
            strSoSeri = txtSoSeri.Text;
            strSoHoaDon = txtSoHoaDon.Text;
            strMaHang = Convert.ToString(cboMaHang.aaValueCode);
            strMaKho = Convert.ToString(cboMaKho.aaValueCode);

            #endregion
            DataTable dt = Db.ProcReturnTable("S03S_GetList_HoaDonMuaHang",
                        "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
                        "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
                        "@MaNV", SqlDbType.NVarChar, strMaNV,
                        "@MaKH", SqlDbType.NVarChar, strMaKH,
                        "@MaPhieu", SqlDbType.NVarChar, strMaPhieu,
                        "@SoSeri", SqlDbType.NVarChar, strSoSeri,
                        "@SoHoaDon", SqlDbType.NVarChar, strSoHoaDon,
                        "@MaHang", SqlDbType.NVarChar, strMaHang,
                        "@MaKho", SqlDbType.NVarChar, strMaKho,
                        "@lang", SqlDbType.NVarChar, lg,
                        "@Type", SqlDbType.NVarChar, Type);

            if (Type == 0)
            {
                dtFind = dt;
            }
            else if (Type == 1)
            {
                dtExcel = dt;
            }
        }
        private void FormatGrid()
        {
            // Reads the layout saved under the same name by the aaSaveFormatGrids handler.
            g.SetFormatGrid("S03F_BK_HoaDonMuaHang.g", 3);
        }

        private void g_DoubleClick(object sender, EventArgs e)
        {
            try
            {

                if (g.Row <= 0 || Convert.ToString(g[g.Row, "ID1"]) == "") return;
                ShowDetail(Convert.ToString(g[g.Row, "ID1"]));
            }
            catch (Exception ex) { Msg.LogError(ex); }
        }
        private void txtMaPhieu_Validated(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// isDelete takes precedence over isUpdate; with both false nothing happens.
        /// </summary>
        private void aaChungTuReload_aaReload(bool isDelete, bool isUpdate, string Code)
        {
            if (isDelete)
            {
                if (dtFind == null) return;
                // Quotes are doubled for the DataTable filter syntax, e.g. code A'1 becomes ID1 =
                // 'A''1'; only the first match is removed.
                DataRow[] drFind = dtFind.Select("ID1 = '" + (Code ?? "").Replace("'", "''") + "'");
                if (drFind.Length == 0) return;
                dtFind.Rows.Remove(drFind[0]);
            }
            else if (isUpdate)
            {
                // Reruns the search with the current filter values so the edited invoice shows its
                // new data.
                btnF6_Click(null, null);
            }
        }
        /// <summary>
        /// Flags the header and item rows with Huy = 1 instead of deleting them; both updates run
        /// inside one Db.ExecTranError callback.
        /// </summary>
        private void Delete(string MaPhieu)
        {
            Db.ExecTranError(db =>
            {
                db.ExecNonQuery("Update S03T_HoaDonMua_INFO set Huy = 1 where ID1=@ID1", "@ID1", SqlDbType.NVarChar, MaPhieu);
                db.ExecNonQuery("Update S03T_HoaDonMua_ITEM set Huy = 1 where ID1=@ID1", "@ID1", SqlDbType.NVarChar, MaPhieu);
            });
        }
        private void btnF5_Click(object sender, EventArgs e)
         {
             // The code is read with GetValueString for the empty check and the confirmation text,
             // then read again from g[g.Row, "ID1"] for the update and the list removal.
             String MaPhieu = g.GetValueString("ID1", "");
             if (string.IsNullOrEmpty(MaPhieu))
                 return;
             try
             {
                 if (Msg.Question("Bạn có chác muốn xoá: " + MaPhieu + " ?") != System.Windows.Forms.DialogResult.Yes)
                     return;
                 Delete(((object)g[g.Row, "ID1"]).ToString());
                 Msg.DeleteOk();
                 // Reuses the reload handler's delete branch to drop the cancelled row from
                 // dtFind.
                 aaChungTuReload_aaReload(true, false, ((object)g[g.Row, "ID1"]).ToString());
             }
             catch (Exception ex)
             {
                 Msg.DeleteError(ex);
             }
         }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the filter panel and wires the F-key buttons, grid double-click and form events;
        /// txtTenKH's Validated event goes to txtMaPhieu_Validated.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S03F_BK_HoaDonMuaHang));
            this.cboMaKho = new PrineVo.AdalineComboBox();
            this.cboMaHang = new PrineVo.AdalineComboBox();
            this.cboMaNVLap = new PrineVo.AdalineComboBox();
            this.cboMaKH = new PrineVo.AdalineComboBox();
            this.txtSoHoaDon = new PrineVo.AdaTextBox();
            this.txtSoSeri = new PrineVo.AdaTextBox();
            this.txtMaPhieu = new PrineVo.AdaTextBox();
            this.txtTenKH = new PrineVo.AdaTextBox();
            this.pnlToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Size = new System.Drawing.Size(1196, 38);
            // 
            // btnF6
            // 
            this.btnF6.Click += new System.EventHandler(this.btnF6_Click);
            // 
            // btnF9
            // 
            this.btnF9.Visible = false;
            // 
            // btnF8
            // 
            this.btnF8.Click += new System.EventHandler(this.btnF8_Click);
            // 
            // btnF2
            // 
            this.btnF2.Click += new System.EventHandler(this.btnF2_Click);
            // 
            // btnF3
            // 
            this.btnF3.Click += new System.EventHandler(this.btnF3_Click);
            // 
            // g
            // 
            this.g.Location = new System.Drawing.Point(10, 88);
            this.g.Rows.DefaultSize = 20;
            this.g.Size = new System.Drawing.Size(1196, 363);
            this.g.DoubleClick += new System.EventHandler(this.g_DoubleClick);
            // 
            // btnF5
            // 
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
            // 
            // dtpDenNgay
            // 
            this.dtpDenNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2015, 7, 19, 0, 0, 0, 0), new System.DateTime(2015, 7, 19, 0, 0, 0, 0));
            // 
            // dtpTuNgay
            // 
            this.dtpTuNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2015, 7, 19, 0, 0, 0, 0), new System.DateTime(2015, 7, 19, 0, 0, 0, 0));
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.txtTenKH);
            this.pnlFilter.Controls.Add(this.txtSoHoaDon);
            this.pnlFilter.Controls.Add(this.txtSoSeri);
            this.pnlFilter.Controls.Add(this.txtMaPhieu);
            this.pnlFilter.Controls.Add(this.cboMaKho);
            this.pnlFilter.Controls.Add(this.cboMaHang);
            this.pnlFilter.Controls.Add(this.cboMaNVLap);
            this.pnlFilter.Controls.Add(this.cboMaKH);
            this.pnlFilter.Location = new System.Drawing.Point(0, 94);
            // 
            // txtTimKiem
            // 
            this.txtTimKiem.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.txtTimKiem.CustomButton.Location = new System.Drawing.Point(276, 2);
            this.txtTimKiem.CustomButton.Name = "";
            this.txtTimKiem.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtTimKiem.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTimKiem.CustomButton.TabIndex = 1;
            this.txtTimKiem.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTimKiem.CustomButton.UseSelectable = true;
            this.txtTimKiem.Lines = new string[0];
            // 
            // cboMaKho
            // 
            this.cboMaKho.aaCodeWidth = 100;
            this.cboMaKho.aaLabel = "Kho hàng";
            this.cboMaKho.aaLabelWidth = 100;
            this.cboMaKho.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKho.Location = new System.Drawing.Point(27, 102);
            this.cboMaKho.Name = "cboMaKho";
            this.cboMaKho.Size = new System.Drawing.Size(451, 25);
            this.cboMaKho.TabIndex = 86;
            // 
            // cboMaHang
            // 
            this.cboMaHang.aaCodeWidth = 100;
            this.cboMaHang.aaLabel = "Hàng hoá";
            this.cboMaHang.aaLabelWidth = 100;
            this.cboMaHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaHang.Location = new System.Drawing.Point(27, 75);
            this.cboMaHang.Name = "cboMaHang";
            this.cboMaHang.Size = new System.Drawing.Size(451, 25);
            this.cboMaHang.TabIndex = 85;
            // 
            // cboMaNVLap
            // 
            this.cboMaNVLap.aaCodeWidth = 100;
            this.cboMaNVLap.aaLabel = "NV lập phiếu";
            this.cboMaNVLap.aaLabelWidth = 100;
            this.cboMaNVLap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaNVLap.Location = new System.Drawing.Point(27, 49);
            this.cboMaNVLap.Name = "cboMaNVLap";
            this.cboMaNVLap.Size = new System.Drawing.Size(451, 25);
            this.cboMaNVLap.TabIndex = 84;
            // 
            // cboMaKH
            // 
            this.cboMaKH.aaCodeWidth = 100;
            this.cboMaKH.aaLabel = "Người bán";
            this.cboMaKH.aaLabelWidth = 100;
            this.cboMaKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKH.Location = new System.Drawing.Point(27, 22);
            this.cboMaKH.Name = "cboMaKH";
            this.cboMaKH.Size = new System.Drawing.Size(451, 25);
            this.cboMaKH.TabIndex = 83;
            // 
            // txtSoHoaDon
            // 
            this.txtSoHoaDon.aaAcceptNextControl = true;
            this.txtSoHoaDon.aaAllowNull = true;
            this.txtSoHoaDon.aaBorderLine = false;
            this.txtSoHoaDon.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSoHoaDon.aaCharNotNull = "*";
            this.txtSoHoaDon.aaErrorMessage = "Required input";
            this.txtSoHoaDon.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtSoHoaDon.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSoHoaDon.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtSoHoaDon.aaLabel = "Số hoá đơn";
            this.txtSoHoaDon.aaLabelSize = 10;
            this.txtSoHoaDon.aaLabelWidth = 100;
            this.txtSoHoaDon.aaMaxLength = 32767;
            this.txtSoHoaDon.aaMultiline = false;
            this.txtSoHoaDon.aaNegative = true;
            this.txtSoHoaDon.aaOnlyNumber = false;
            this.txtSoHoaDon.aaReadOnly = false;
            this.txtSoHoaDon.aaSelectAllFocus = true;
            this.txtSoHoaDon.Text = "";
            this.txtSoHoaDon.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSoHoaDon.aaVisibleText = true;
            this.txtSoHoaDon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtSoHoaDon.BackColor = System.Drawing.Color.White;
            this.txtSoHoaDon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoHoaDon.Location = new System.Drawing.Point(484, 49);
            this.txtSoHoaDon.Name = "txtSoHoaDon";
            this.txtSoHoaDon.NumValue = 0D;
            this.txtSoHoaDon.Size = new System.Drawing.Size(290, 28);
            this.txtSoHoaDon.TabIndex = 88;
            // 
            // txtSoSeri
            // 
            this.txtSoSeri.aaAcceptNextControl = true;
            this.txtSoSeri.aaAllowNull = true;
            this.txtSoSeri.aaBorderLine = false;
            this.txtSoSeri.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSoSeri.aaCharNotNull = "*";
            this.txtSoSeri.aaErrorMessage = "Required input";
            this.txtSoSeri.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtSoSeri.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSoSeri.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtSoSeri.aaLabel = "Số seri";
            this.txtSoSeri.aaLabelSize = 10;
            this.txtSoSeri.aaLabelWidth = 100;
            this.txtSoSeri.aaMaxLength = 32767;
            this.txtSoSeri.aaMultiline = false;
            this.txtSoSeri.aaNegative = true;
            this.txtSoSeri.aaOnlyNumber = false;
            this.txtSoSeri.aaReadOnly = false;
            this.txtSoSeri.aaSelectAllFocus = true;
            this.txtSoSeri.Text = "";
            this.txtSoSeri.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSoSeri.aaVisibleText = true;
            this.txtSoSeri.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtSoSeri.BackColor = System.Drawing.Color.White;
            this.txtSoSeri.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoSeri.Location = new System.Drawing.Point(484, 22);
            this.txtSoSeri.Name = "txtSoSeri";
            this.txtSoSeri.NumValue = 0D;
            this.txtSoSeri.Size = new System.Drawing.Size(290, 28);
            this.txtSoSeri.TabIndex = 87;
            // 
            // txtMaPhieu
            // 
            this.txtMaPhieu.aaAcceptNextControl = true;
            this.txtMaPhieu.aaAllowNull = true;
            this.txtMaPhieu.aaBorderLine = false;
            this.txtMaPhieu.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMaPhieu.aaCharNotNull = "*";
            this.txtMaPhieu.aaErrorMessage = "Required input";
            this.txtMaPhieu.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMaPhieu.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMaPhieu.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtMaPhieu.aaLabel = "Mã phiếu";
            this.txtMaPhieu.aaLabelSize = 10;
            this.txtMaPhieu.aaLabelWidth = 100;
            this.txtMaPhieu.aaMaxLength = 32767;
            this.txtMaPhieu.aaMultiline = false;
            this.txtMaPhieu.aaNegative = true;
            this.txtMaPhieu.aaOnlyNumber = false;
            this.txtMaPhieu.aaReadOnly = false;
            this.txtMaPhieu.aaSelectAllFocus = true;
            this.txtMaPhieu.Text = "";
            this.txtMaPhieu.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMaPhieu.aaVisibleText = true;
            this.txtMaPhieu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtMaPhieu.BackColor = System.Drawing.Color.White;
            this.txtMaPhieu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaPhieu.Location = new System.Drawing.Point(484, 75);
            this.txtMaPhieu.Name = "txtMaPhieu";
            this.txtMaPhieu.NumValue = 0D;
            this.txtMaPhieu.Size = new System.Drawing.Size(290, 28);
            this.txtMaPhieu.TabIndex = 89;
            // 
            // txtTenKH
            // 
            this.txtTenKH.aaAcceptNextControl = true;
            this.txtTenKH.aaAllowNull = true;
            this.txtTenKH.aaBorderLine = false;
            this.txtTenKH.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTenKH.aaCharNotNull = "*";
            this.txtTenKH.aaErrorMessage = "Required input";
            this.txtTenKH.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTenKH.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTenKH.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTenKH.aaLabel = "Người bán";
            this.txtTenKH.aaLabelSize = 10;
            this.txtTenKH.aaLabelWidth = 100;
            this.txtTenKH.aaMaxLength = 32767;
            this.txtTenKH.aaMultiline = false;
            this.txtTenKH.aaNegative = true;
            this.txtTenKH.aaOnlyNumber = false;
            this.txtTenKH.aaReadOnly = false;
            this.txtTenKH.aaSelectAllFocus = true;
            this.txtTenKH.Text = "";
            this.txtTenKH.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTenKH.aaVisibleText = true;
            this.txtTenKH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTenKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTenKH.BackColor = System.Drawing.Color.White;
            this.txtTenKH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenKH.Location = new System.Drawing.Point(484, 102);
            this.txtTenKH.Name = "txtTenKH";
            this.txtTenKH.NumValue = 0D;
            this.txtTenKH.Size = new System.Drawing.Size(427, 28);
            this.txtTenKH.TabIndex = 90;
            this.txtTenKH.Validated += new System.EventHandler(this.txtMaPhieu_Validated);
            // 
            // S03F_BK_HoaDonMuaHang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S03F_BK_HoaDonMuaHang";
            this.Text = "S03F_BK_HoaDonMuaHang";
            this.aaSaveFormatGrids += new System.EventHandler(this.S03F_BK_HoaDonMuaHang_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S04F_BK_HoaDonBanSi_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.Controls.SetChildIndex(this.btnF2, 0);
            this.Controls.SetChildIndex(this.btnF3, 0);
            this.Controls.SetChildIndex(this.btnF8, 0);
            this.Controls.SetChildIndex(this.pnlToolbar, 0);
            this.Controls.SetChildIndex(this.btnF9, 0);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.pnlFilter, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            this.Controls.SetChildIndex(this.btnMoRong, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.pnlToolbar.ResumeLayout(false);
            this.pnlToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
