/*
 * Lists cash receipt and payment vouchers within a date range and a set of filters, and opens,
 * creates or voids them. On load, the filter lookups are filled and the date range is set to the
 * current month so far. F6 copies the filter values into fields, runs the list procedure and binds
 * the result. F2 or a double-click opens the selected voucher in the payment form when its ThuChi
 * is Chi, and in the receipt form otherwise. F3 opens a new voucher form, and F5 marks the
 * selected voucher void through a delegate whose error callback sets a flag that is read
 * afterwards.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace S05T_ThuChiTien
{
    public class S05F_BK_CTTien : PrineVo.AdalineFormBangKe
    {
        #region Khai báo
        private DateTime dTuNgay;
        private DateTime dDenNgay;
        private string strLoaiPhieu;
        private string strMaPhieu;
        private string strHinhThuc;
        private string strMaNV;
        private string strMaKH;
        private DataTable dtFind;
        #endregion

        public S05F_BK_CTTien()
        {
            InitializeComponent();
        }


        #region Sự kiện nút bấm
        //ĐIều khiển các nút bấm
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // Each function key acts only while its button is both enabled and visible, so hidden
            // or disabled actions cannot be reached from the keyboard.
            if (e.KeyCode == Keys.F2 && btnF2.Enabled && btnF2.Visible) btnF2_Click(null, null);
            if (e.KeyCode == Keys.F3 && btnF3.Enabled && btnF3.Visible) btnF3_Click(null, null);
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible) btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible) btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible) btnF9_Click(null, null);
        }
        private void btnF8_Click(object sender, EventArgs e)
        {
        }
        //Sửa
        private void btnF2_Click(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is excluded, and a row with an empty ID1 opens nothing.
                if (g.Row > 0 && Convert.ToString(g[g.Row, "ID1"]) != "")
                {
                    // The match ignores case, so Chi or CHI opens the payment form. Any other
                    // value, including an empty one, opens the receipt form.
                    if (Convert.ToString(g[g.Row, "ThuChi"]).ToString().ToLower() == "Chi".ToLower())
                        PrineVo.Views.Forms.Show(new S05T_ThuChiTien.S05F_PhieuChiTien(Convert.ToString(g[g.Row, "ID1"]),
                            Convert.ToString(g[g.Row, "LoaiHT"]), null));
                    else
                        PrineVo.Views.Forms.Show(new S05T_ThuChiTien.S05F_PhieuThuTien(Convert.ToString(g[g.Row, "ID1"]), Convert.ToString(g[g.Row, "LoaiHT"])));
                }
            }
            catch (Exception df)
            {
                // Errors while opening the form are logged instead of raised.
                PrineVo.Views.Msg.LogError(df);
            }
        }
        //Thêm
        private void btnF3_Click(object sender, EventArgs e)
        {
            try
            {

 // A new voucher opens as the type chosen in the filter implies (a payment type opens the payment
 // form, any other the receipt form) with that type preselected, in cash or bank as the chosen
 // payment method is (cash when none is chosen).
 string loaiPhieu = Convert.ToString(cboLoaiPhieu.aaValueCode);
 string hinhThuc = cboHinhThuc.aaValueCode == "" || PrineVo.DbFuncs.IsTienMat(cboHinhThuc.aaValueCode) ? "TM" : "NH";
 // Quotes are doubled so the code stays a valid filter literal; for example, a code O'K is matched
 // as 'O''K'.
 if (S00_DanhMuc.BillDanhMuc.GetCodeName_LoaiPhieuChi().Select("Code = '" + loaiPhieu.Replace("'", "''") + "'").Length > 0)
     PrineVo.Views.Forms.Show(new S05F_PhieuChiTien("", hinhThuc, loaiPhieu));
 else
     PrineVo.Views.Forms.Show(new S05F_PhieuThuTien("", hinhThuc, loaiPhieu));

            }

            catch
            {
                PrineVo.Views.Msg.Warning("Không mở được phiếu thu chi", null);
            }
        }
        private void btnF9_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Load và xử lý Dữ liệu
        private void DoDLVaoLuoi()
        {
            // Drawing is paused while the data source and the saved format are applied. Editing
            // starts at cell (1,1) only when there is at least one row.
            g.Redraw = false;
            g.DataSource = dtFind;
            FormatGrid();
            g.Redraw = true;
            if (dtFind.Rows.Count > 0)
                g.StartEdittingGrid(1, 1);
        }
        private void btnF6_Click(object sender, EventArgs e)
        {
            // The filter values are copied into fields here, and GetList reads them. A later
            // change in the controls has no effect until F6 is pressed again.
            dTuNgay = dtpTuNgay.Value;
            dDenNgay = dtpDenNgay.Value;
            strLoaiPhieu = Convert.ToString(cboLoaiPhieu.aaValueCode);
            strMaPhieu = txtMaPhieu.Text;
            strHinhThuc = Convert.ToString(cboHinhThuc.aaValueCode);
            strMaNV = Convert.ToString(cboMaNV.aaValueCode);
            strMaKH = Convert.ToString(cboMaKH.aaValueCode);
            GetList();
            DoDLVaoLuoi();
        }

        private void LoadData()
        {
            // The default range runs from the first day of the current month to now; on the 19th,
            // for example, it covers the 1st to the 19th.
            dtpTuNgay.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpDenNgay.Value = DateTime.Now;
            cboMaNV.aaInsertRowNull = true;
            cboMaNV.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhanVien();
            cboMaKH.aaInsertRowNull = true;
            cboMaKH.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_DoiTuong();

           
            cboLoaiPhieu.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_LoaiPhieuTC();
            cboHinhThuc.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_HinhThucTT();
        }

        private void GetList()
        {
            // The date parameters are read from the pickers' SqlValue at query time, not from
            // dTuNgay and dDenNgay. The other filters come from the fields set in btnF6_Click, and
            // @Loai is always 0.
            dtFind = PrineVo.Db.ProcReturnTable("S05S_GetList_CTTien",
                 "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
                 "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
                 "@LoaiPhieu", SqlDbType.NVarChar, strLoaiPhieu,
                 "@MaPhieu", SqlDbType.NVarChar, strMaPhieu,
                 "@HinhThuc", SqlDbType.NVarChar, strHinhThuc,
                 "@MaNV", SqlDbType.NVarChar, strMaNV,
                 "@MaKH", SqlDbType.NVarChar, strMaKH,
                 "@lang", SqlDbType.NVarChar, lg,
                 "@Loai", SqlDbType.NVarChar, 0);
        }
        private void FormatGrid()
        {
            // Uses the same key that S05F_BK_CTTien_aaSaveFormatGrids saves under, so a saved
            // layout is reapplied on the next query.
            g.SetFormatGrid("S05F_BK_CTTien.g", 3);
        }
        
        #endregion
        #region Sự kiện trên lưới và sự kiện form
        //Double Click để sửa
        private void g_DoubleClick(object sender, EventArgs e)
        {
            if (g.Row > 0 && Convert.ToString(g[g.Row, "ID1"]) != "")
            {
                if (Convert.ToString(g[g.Row, "ThuChi"]).ToString().ToLower() == "Chi".ToLower())
                    PrineVo.Views.Forms.Show(new S05F_PhieuChiTien(Convert.ToString(g[g.Row, "ID1"]),
                        Convert.ToString(g[g.Row, "LoaiHT"]),  null));
                else
                    PrineVo.Views.Forms.Show(new S05T_ThuChiTien.S05F_PhieuThuTien(Convert.ToString(g[g.Row, "ID1"]), Convert.ToString(g[g.Row, "LoaiHT"])));

            }
        }
       
        private void txtMaPhieu_aaTextChanged(object sender, EventArgs e)
        {
        }

        //Form Load
        private void S05F_BK_CTTien_Load(object sender, EventArgs e)
        {
            try
            {
                // Lookups are loaded before the UI settings are applied, and any exception during
                // load is logged.
                LoadData();
                PrineVo.UISetting.SetControl(this);
                
                g.GrandTotal("ID2");
                g.GrantTotalSumOn("TongThanhToan", "TienThue", "TongTien");
            }
            catch (Exception dcs)
            {
                PrineVo.Views.Msg.LogError(dcs);
            }
        }

        private void S05F_BK_CTTien_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S05F_BK_CTTien.g");
        }

      
        #endregion

        /// <summary>
        /// Reset at the start of each Delete and set only by its error callback, so its value after
        /// Delete returns reflects that call alone.
        /// </summary>
        bool blnDeleteError;
        private void Delete(string id)
        {
            blnDeleteError = false;
            PrineVo.Db.ExecTranError(
                    delegate(TalriRoData.DbExecutor db)
                    {
                        // The voucher and its rows in the three detail tables are marked Huy=1
                        // rather than removed, with all four updates made in the same delegate.
                        db.ExecNonQuery("Update S05T_ThuChiTien set Huy=1 where ID1=@ID1", "@ID1", SqlDbType.NVarChar, id);
                        db.ExecNonQuery("Update S05T_ThuChiTien_CN set Huy=1 where ID1=@ID1", "@ID1", SqlDbType.NVarChar, id);
                        db.ExecNonQuery("Update S05T_ThuChiTien_KH set Huy=1 where ID1=@ID1", "@ID1", SqlDbType.NVarChar, id);
                        db.ExecNonQuery("Update S05T_ThuChiTien_TM set Huy=1 where ID1=@ID1", "@ID1", SqlDbType.NVarChar, id);
                    }, ex => { blnDeleteError = true; PrineVo.Views.Msg.DeleteError(ex); });
        }

        private void btnF5_Click(object sender, EventArgs e)
        {
            // Nothing happens when no ID1 is selected or when the user does not confirm with Yes.
            string sID = g.GetValueString("ID1");
            if (string.IsNullOrEmpty(sID))
                return;
            if (PrineVo.Views.Msg.ConfirmDelete(sID) != DialogResult.Yes)
                return;
            
            Delete(sID);
            // The success message is shown only if the transaction reported no error, and the grid
            // is not refreshed.
            if (!blnDeleteError)
                PrineVo.Views.Msg.DeleteOk();
        }

        #region Windows Form Designer generated code
        private PrineVo.AdalineComboBox cboHinhThuc;
        private PrineVo.AdalineComboBox cboLoaiPhieu;
        private PrineVo.AdaTextBox txtMaPhieu;
        private PrineVo.AdalineComboBox cboMaKH;
        private PrineVo.AdalineComboBox cboMaNV;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components container, if there is one, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Connects the button, double-click, load, key and format-save handlers, and places the
        /// five filter controls in pnlFilter.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S05F_BK_CTTien));
            this.cboHinhThuc = new PrineVo.AdalineComboBox();
            this.cboLoaiPhieu = new PrineVo.AdalineComboBox();
            this.txtMaPhieu = new PrineVo.AdaTextBox();
            this.cboMaKH = new PrineVo.AdalineComboBox();
            this.cboMaNV = new PrineVo.AdalineComboBox();
            this.pnlToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnF6
            // 
            this.btnF6.Click += new System.EventHandler(this.btnF6_Click);
            // 
            // btnF9
            // 
            this.btnF9.Click += new System.EventHandler(this.btnF9_Click);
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
            this.g.Rows.DefaultSize = 20;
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
            this.pnlFilter.Controls.Add(this.cboMaKH);
            this.pnlFilter.Controls.Add(this.cboMaNV);
            this.pnlFilter.Controls.Add(this.cboHinhThuc);
            this.pnlFilter.Controls.Add(this.cboLoaiPhieu);
            this.pnlFilter.Controls.Add(this.txtMaPhieu);
            this.pnlFilter.Location = new System.Drawing.Point(0, 92);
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
            // cboHinhThuc
            // 
            this.cboHinhThuc.aaCodeWidth = 100;
            this.cboHinhThuc.aaLabel = "Hình thức";
            this.cboHinhThuc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboHinhThuc.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboHinhThuc.Location = new System.Drawing.Point(301, 58);
            this.cboHinhThuc.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboHinhThuc.Name = "cboHinhThuc";
            this.cboHinhThuc.Size = new System.Drawing.Size(382, 25);
            this.cboHinhThuc.TabIndex = 90;
            // 
            // cboLoaiPhieu
            // 
            this.cboLoaiPhieu.aaCodeWidth = 100;
            this.cboLoaiPhieu.aaLabel = "Loại phiếu";
            this.cboLoaiPhieu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboLoaiPhieu.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboLoaiPhieu.Location = new System.Drawing.Point(301, 12);
            this.cboLoaiPhieu.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboLoaiPhieu.Name = "cboLoaiPhieu";
            this.cboLoaiPhieu.Size = new System.Drawing.Size(382, 25);
            this.cboLoaiPhieu.TabIndex = 88;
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
            this.txtMaPhieu.aaLabelWidth = 90;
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
            this.txtMaPhieu.Location = new System.Drawing.Point(302, 35);
            this.txtMaPhieu.Name = "txtMaPhieu";
            this.txtMaPhieu.NumValue = 0D;
            this.txtMaPhieu.Size = new System.Drawing.Size(381, 24);
            this.txtMaPhieu.TabIndex = 89;
            // 
            // cboMaKH
            // 
            this.cboMaKH.aaCodeWidth = 100;
            this.cboMaKH.aaLabel = "Mã khách";
            this.cboMaKH.aaLabelWidth = 100;
            this.cboMaKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaKH.Location = new System.Drawing.Point(291, 104);
            this.cboMaKH.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaKH.Name = "cboMaKH";
            this.cboMaKH.Size = new System.Drawing.Size(392, 25);
            this.cboMaKH.TabIndex = 92;
            // 
            // cboMaNV
            // 
            this.cboMaNV.aaCodeWidth = 100;
            this.cboMaNV.aaLabel = "NV lập phiếu";
            this.cboMaNV.aaLabelWidth = 100;
            this.cboMaNV.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaNV.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaNV.Location = new System.Drawing.Point(291, 81);
            this.cboMaNV.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaNV.Name = "cboMaNV";
            this.cboMaNV.Size = new System.Drawing.Size(392, 25);
            this.cboMaNV.TabIndex = 91;
            // 
            // S05F_BK_CTTien
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S05F_BK_CTTien";
            this.Text = "S05F_BK_CTTien";
            this.aaSaveFormatGrids += new System.EventHandler(this.S05F_BK_CTTien_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S05F_BK_CTTien_Load);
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
    }
}
