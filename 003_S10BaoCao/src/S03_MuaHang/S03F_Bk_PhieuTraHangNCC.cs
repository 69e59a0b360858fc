/*
 * Lists supplier return slips and opens, adds or cancels them. GetList copies the filter controls
 * into fields and calls the stored procedure S03S_GetList_PhieuTraHangNCC. With the default Type
 * the result is bound to grid g; with Type 1 it is exported to Excel instead. A row, or a blank
 * slip, opens in a single detail form, and that form's reload event either drops the deleted row
 * locally or reruns the list. On Load the filter combos are filled and the total row is set up, so
 * filtering works only after the form has loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using C1.Util;
using TalriRoData;
using PrineVo;
using PrineVo.Views;
using SydaraExport;

namespace S03_MuaHang
{
    public class S03F_BK_PhieuTraHangNCC : AdalineFormBangKe
    {
        #region Biến nội bộ
        /// <summary>
        /// GetList overwrites these on every query; the procedure still takes its dates from the
        /// pickers' SqlValue, not from dTuNgay and dDenNgay.
        /// </summary>
        DateTime dTuNgay;
        DateTime dDenNgay;
        string strMaNV;
        string strMaPhieu;
        string strMaKH;
        string strSoSeri;
        string strSoHoaDon;
        string strMaHang;
        string strMaKho;

        /// <summary>
        /// dtFind backs the grid and dtExcel holds only the export, so exporting never replaces the
        /// rows shown in the grid.
        /// </summary>
        DataTable dtFind;
        DataTable dtExcel;
        /// <summary>
        /// Only one detail form is kept; ShowDetail disposes the previous one before creating the
        /// next.
        /// </summary>
        S03F_PhieuTraHangNCC aaChungTuReload;

        #endregion

        public S03F_BK_PhieuTraHangNCC()
        {
            InitializeComponent();
        }       

        /// <summary>
        /// A key runs its handler only while the matching button is enabled and visible, so a
        /// hidden or disabled action can't be reached from the keyboard.
        /// </summary>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2 && btnF2.Enabled && btnF2.Visible)
                btnF2_Click(null, null);
            if (e.KeyCode == Keys.F3 && btnF3.Enabled && btnF3.Visible)
                btnF3_Click(null, null);
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible)
                btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible)
                btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible)
                btnF9_Click(null, null);
        }

        # region Show
        /// <summary>
        /// The default empty code opens the detail form for a new slip. Subscribing to aaReload
        /// lets saves and deletes made there flow back into this list.
        /// </summary>
        private void ShowDetail(string maPhieu = "")
        {
            PrineVo.Views.Forms.Dispose(aaChungTuReload);

            aaChungTuReload = new S03F_PhieuTraHangNCC(maPhieu);
            aaChungTuReload.aaReload += new ReloadEventHandler(aaChungTuReload_aaReload);
            PrineVo.Views.Forms.Show(aaChungTuReload);
        }
        # endregion

        # region Toolbar
        private void btnF8_Click(object sender, EventArgs e)//Excel
        {
            // The export runs its own Type 1 query, so it reflects the current filters even if the
            // grid was never loaded. It returns silently when no rows match.
            GetList(1);
            if (dtExcel.Rows.Count == 0) return;
            XlsxExporter.DoExportBaoCao("S03F_BK_PhieuTraHangNCC.xlsx", dtExcel, dtpTuNgay.Value, dtpDenNgay.Value);
        }

        private void btnF2_Click(object sender, EventArgs e)//Detail
        {
            try
            {
                // Row 0 is the grid's header row, so a position of 0 or less means no data row is
                // selected; a row with an empty ID1 is skipped too.
                if (g.Row <= 0 || Convert.ToString(g[g.Row, "ID1"]) == "") return; 
                ShowDetail(Convert.ToString(g[g.Row, "ID1"]));
            }
            catch (Exception ex)
            {
                PrineVo.Views.Msg.CommonError(ex);
            }
        }

        private void btnF3_Click(object sender, EventArgs e)//Add
        {
            ShowDetail();
        }

        private void btnF9_Click(object sender, EventArgs e)//Sửa bảng
        {
        }
        # endregion

        /// <summary>
        /// Redraw stays off while the data is bound and the saved layout is applied, so the grid
        /// repaints once. Editing starts at row 1, column 1 only when there is a row.
        /// </summary>
        private void DoDLVaoLuoi()
        {
            g.Redraw = false;
            g.DataSource = dtFind;
            FormatGrid();
            g.Redraw = true;
            if (dtFind.Rows.Count > 0)
                g.StartEdittingGrid(1, 1);
        }

        private void btnF6_Click(object sender, EventArgs e)//Nạp danh sách
        {
            try
            {
                GetList();
                DoDLVaoLuoi();
            }
            catch (Exception ex)
            {
                PrineVo.Views.Msg.CommonError(ex);
            }
        }

        private void LoadData()//Load dánh sách vào cbo
        {
            cboMaNVLap.aaInsertRowNull = true;
            cboMaNVLap.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhanVien();

            cboMaKH.aaInsertRowNull = true;
            cboMaKH.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhaCungCap();

            cboMaKho.aaInsertRowNull = true;
            cboMaKho.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_KhoHang();

            cboMaHang.aaInsertRowNull = true;
            cboMaHang.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_HangHoa_NVL();
        }

        private void GetList(int Type = 0)//Load dánh sách
        {
            dTuNgay = dtpTuNgay.Value;
            dDenNgay = dtpDenNgay.Value;
            strMaNV = Convert.ToString(cboMaNVLap.aaValueCode);
            strMaKH = Convert.ToString(cboMaKH.aaValueCode);
            strMaPhieu = txtMaPhieu.Text;
            strSoSeri = txtSoSeri.Text;
            strSoHoaDon = txtSoHoaDon.Text;
            strMaHang = Convert.ToString(cboMaHang.aaValueCode);
            strMaKho = Convert.ToString(cboMaKho.aaValueCode);

            DataTable dt = Db.ProcReturnTable("S03S_GetList_PhieuTraHangNCC",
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
            // Loads the layout saved under the same key that the aaSaveFormatGrids handler writes.
            g.SetFormatGrid("S03F_BK_PhieuTraHangNCC.g", 3);    
        }

        private void g_DoubleClick(object sender, EventArgs e)
        {
            if (g.Row <= 0 || Convert.ToString(g[g.Row, "ID1"]) == "") return;
            ShowDetail(Convert.ToString(g[g.Row, "ID1"]));
        }

        private void txtID2_Validated(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// On delete, the row is removed from dtFind without a new query; only the first match is
        /// removed. Quotes are doubled for the Select filter, so code A'1 becomes ID1 = 'A''1'.
        /// When nothing was deleted, the list reloads only if isUpdate is true.
        /// </summary>
        private void aaChungTuReload_aaReload(bool isDelete, bool isUpdate, string Code)
        {
            if (isDelete == true)
            {
                if (dtFind == null) return;
                DataRow[] dr = dtFind.Select("ID1 = '" + (Code ?? "").Replace("'", "''") + "'");
                if (dr.Length == 0) return;
                dtFind.Rows.Remove(dr[0]);
            }
            else
            {
                if (isUpdate == false) return;
                btnF6_Click(null, null);
            }
        }

        /// <summary>
        /// Rows are not removed: the slip's INFO and ITEM records are both marked Huy = 1 inside
        /// one ExecTranError call.
        /// </summary>
        private void Delete(string MaPhieu)
        {
            Db.ExecTranError(delegate(DbExecutor db)
            {
                db.ExecNonQuery("Update S03T_PhieuTraHangNCC_INFO set Huy = 1 where ID1=@ID1", "@ID1", SqlDbType.NVarChar, MaPhieu);
                db.ExecNonQuery("Update S03T_PhieuTraHangNCC_ITEM set Huy = 1 where ID1=@ID1", "@ID1", SqlDbType.NVarChar, MaPhieu);
            });
        }

        private void btnF5_Click(object sender, EventArgs e)
        {
            // The id is read once for the prompt. The delete and the local removal read ID1 from
            // the current row again.
            string id = g.GetValueString("ID1", "");
            if (string.IsNullOrEmpty(id)) return;

            try
            {
                if (Msg.Question("Bạn có chác muốn xoá: " + id + " ?") == DialogResult.Yes)
                {
                    Delete(g[g.Row, "ID1"].ToString());
                    Msg.DeleteOk();
                    // Passing isDelete true removes the row from the bound table directly instead
                    // of rerunning the whole list.
                    aaChungTuReload_aaReload(true, false, g[g.Row, "ID1"].ToString());
                }
            }
            catch (Exception err)
            {
                Msg.DeleteError(err);
            }
        }

        /// <summary>
        /// The grand total row uses the ID2 column and sums TienHang, TienThue and TongTien.
        /// </summary>
        private void S04F_BK_HoaDonBanSi_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this);
            g.GrandTotal("ID2");            
            g.GrantTotalSumOn(new string[] { "TienHang", "TienThue", "TongTien" });
        }

        /// <summary>
        /// Saves the current grid layout under the key that FormatGrid loads.
        /// </summary>
        private void S03F_BK_PhieuTraHangNCC_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S03F_BK_PhieuTraHangNCC.g");
        }        

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        # region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S03F_BK_PhieuTraHangNCC));
            this.cboMaKH = new PrineVo.AdalineComboBox();
            this.cboMaNVLap = new PrineVo.AdalineComboBox();
            this.cboMaHang = new PrineVo.AdalineComboBox();
            this.cboMaKho = new PrineVo.AdalineComboBox();
            this.txtMaPhieu = new PrineVo.AdaTextBox();
            this.txtSoSeri = new PrineVo.AdaTextBox();
            this.txtSoHoaDon = new PrineVo.AdaTextBox();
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
            this.pnlFilter.Location = new System.Drawing.Point(0, 90);
            // 
            // txtTimKiem
            // 
            // 
            // 
            // 
            this.txtTimKiem.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.txtTimKiem.CustomButton.Location = new System.Drawing.Point(276, 2);
            this.txtTimKiem.CustomButton.Name = "";
            this.txtTimKiem.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtTimKiem.CustomButton.Style = MetroFramework.MetroColorStyle.White;
            this.txtTimKiem.CustomButton.TabIndex = 1;
            this.txtTimKiem.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTimKiem.CustomButton.UseSelectable = true;
            this.txtTimKiem.Lines = new string[0];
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
            this.txtTenKH.aaLabelWidth = 90;
            this.txtTenKH.aaMaxLength = 32767;
            this.txtTenKH.aaMultiline = false;
            this.txtTenKH.aaNegative = true;
            this.txtTenKH.aaOnlyNumber = false;
            this.txtTenKH.aaReadOnly = false;
            this.txtTenKH.aaSelectAllFocus = true;
            this.txtTenKH.Text = "";
            this.txtTenKH.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTenKH.aaVisibleText = true;
            this.txtTenKH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtTenKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTenKH.BackColor = System.Drawing.Color.White;
            this.txtTenKH.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTenKH.Location = new System.Drawing.Point(511, 97);
            this.txtTenKH.Name = "txtTenKH";
            this.txtTenKH.NumValue = 0D;
            this.txtTenKH.Size = new System.Drawing.Size(426, 28);
            this.txtTenKH.TabIndex = 98;
            this.txtTenKH.Validated += new System.EventHandler(this.txtID2_Validated);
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
            this.txtSoHoaDon.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSoHoaDon.Location = new System.Drawing.Point(501, 44);
            this.txtSoHoaDon.Name = "txtSoHoaDon";
            this.txtSoHoaDon.NumValue = 0D;
            this.txtSoHoaDon.Size = new System.Drawing.Size(290, 28);
            this.txtSoHoaDon.TabIndex = 96;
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
            this.txtSoSeri.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSoSeri.Location = new System.Drawing.Point(501, 17);
            this.txtSoSeri.Name = "txtSoSeri";
            this.txtSoSeri.NumValue = 0D;
            this.txtSoSeri.Size = new System.Drawing.Size(290, 28);
            this.txtSoSeri.TabIndex = 95;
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
            this.txtMaPhieu.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMaPhieu.Location = new System.Drawing.Point(501, 70);
            this.txtMaPhieu.Name = "txtMaPhieu";
            this.txtMaPhieu.NumValue = 0D;
            this.txtMaPhieu.Size = new System.Drawing.Size(290, 28);
            this.txtMaPhieu.TabIndex = 97;
            // 
            // cboMaKho
            // 
            this.cboMaKho.aaCodeWidth = 100;
            this.cboMaKho.aaLabel = "Kho hàng";
            this.cboMaKho.aaLabelWidth = 100;
            this.cboMaKho.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKho.Location = new System.Drawing.Point(18, 97);
            this.cboMaKho.Name = "cboMaKho";
            this.cboMaKho.Size = new System.Drawing.Size(451, 25);
            this.cboMaKho.TabIndex = 94;
            // 
            // cboMaHang
            // 
            this.cboMaHang.aaCodeWidth = 100;
            this.cboMaHang.aaLabel = "Hàng hoá";
            this.cboMaHang.aaLabelWidth = 100;
            this.cboMaHang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaHang.Location = new System.Drawing.Point(18, 70);
            this.cboMaHang.Name = "cboMaHang";
            this.cboMaHang.Size = new System.Drawing.Size(451, 25);
            this.cboMaHang.TabIndex = 93;
            // 
            // cboMaNVLap
            // 
            this.cboMaNVLap.aaCodeWidth = 100;
            this.cboMaNVLap.aaLabel = "NV lập phiếu";
            this.cboMaNVLap.aaLabelWidth = 100;
            this.cboMaNVLap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaNVLap.Location = new System.Drawing.Point(18, 44);
            this.cboMaNVLap.Name = "cboMaNVLap";
            this.cboMaNVLap.Size = new System.Drawing.Size(451, 25);
            this.cboMaNVLap.TabIndex = 92;
            // 
            // cboMaKH
            // 
            this.cboMaKH.aaCodeWidth = 100;
            this.cboMaKH.aaLabel = "Người bán";
            this.cboMaKH.aaLabelWidth = 100;
            this.cboMaKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKH.Location = new System.Drawing.Point(18, 17);
            this.cboMaKH.Name = "cboMaKH";
            this.cboMaKH.Size = new System.Drawing.Size(451, 25);
            this.cboMaKH.TabIndex = 91;
            // 
            // S03F_BK_PhieuTraHangNCC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S03F_BK_PhieuTraHangNCC";
            this.Text = "S03F_BK_PhieuTraHangNCC";
            this.aaSaveFormatGrids += new System.EventHandler(this.S03F_BK_PhieuTraHangNCC_aaSaveFormatGrids);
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
        #endregion
        /// <summary>
        /// This is the designer's component container, which Dispose releases when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AdalineComboBox cboMaKH;
        private AdalineComboBox cboMaKho;
        private AdalineComboBox cboMaHang;
        private AdalineComboBox cboMaNVLap;
        private AdaTextBox txtMaPhieu;
        private AdaTextBox txtSoSeri;
        private AdaTextBox txtSoHoaDon;
        private AdaTextBox txtTenKH;

    }
}
