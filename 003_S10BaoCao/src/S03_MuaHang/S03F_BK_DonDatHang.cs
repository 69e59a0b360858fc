/*
 * Lists purchase orders and lets the user open, create, delete or export them. GetList reads the
 * filter controls (date range, staff, seller, contract code and name) and passes them to a stored
 * procedure. The result fills grid g or is sent to an xlsx export. Function keys trigger the
 * matching toolbar buttons. A detail form opened from a row raises aaReload, which either removes
 * the deleted row locally or re-runs the search.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PrineVo;
using TalriRoData;
using PrineVo.Views;
namespace S03_MuaHang
{
    public class S03F_BK_DonDatHang : AdalineFormBangKe
    {
        /// <summary>
        /// Copies of the filter values, refreshed by GetList at each query.
        /// </summary>
        DateTime dTuNgay, dDenNgay;
        String strMaNV, strMaHD, strMaKH, strTenHD;
        /// <summary>
        /// dtFind backs the grid (Type 0) and dtExcel feeds the export (Type 1); each query
        /// replaces the whole table.
        /// </summary>
        DataTable dtFind, dtExcel;
        /// <summary>
        /// At most one detail form is held; ShowDetail disposes the previous one before creating
        /// the next.
        /// </summary>
        S03F_DonDatHangMua aaChungTuReload;
        private PrineVo.AdaTextBox txtTenHD;
        private PrineVo.AdaTextBox txtMaHD;
        private PrineVo.AdalineComboBox cboMaNVLap;
        private PrineVo.AdalineComboBox cboMaKH;

        /// <summary>
        /// F3 calls this with an empty code; a row's ID1 opens that document. Subscribing to
        /// aaReload lets changes made in the detail form reach this list.
        /// </summary>
        void ShowDetail(string maPhieu = "")
        {
            PrineVo.Views.Forms.Dispose(aaChungTuReload);
            aaChungTuReload = new S03F_DonDatHangMua(maPhieu);
            aaChungTuReload.aaReload += aaChungTuReload_aaReload;
            PrineVo.Views.Forms.Show(aaChungTuReload);
        }
        private void S03F_BK_DonDatHang_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid(Name + ".g");
        }

        /// <summary>
        /// The combos are filled before UISetting runs. The grand-total row is keyed on ID2 and
        /// sums the four money columns.
        /// </summary>
        private void S04F_BK_HoaDonBanSi_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this);
            g.GrandTotal("ID2");
            g.GrantTotalSumOn("TienHang", "TienCoc", "TienThue", "TongTien");
        }

        private System.ComponentModel.IContainer components = null;

        public S03F_BK_DonDatHang()
        {
            InitializeComponent();
        }

        #region Override Functions
        /// <summary>
        /// Each key fires its button only when that button is enabled and visible. btnF9 is hidden
        /// in the designer, so F9 does nothing.
        /// </summary>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2 && btnF2.Enabled && btnF2.Visible) btnF2_Click(null, null);
            if (e.KeyCode == Keys.F3 && btnF3.Enabled && btnF3.Visible) btnF3_Click(null, null);
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible) btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible) btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible) btnF9_Click(null, null);
        }
        #endregion

        private void btnF8_Click(object sender, EventArgs e)
        {
            // Type 1 fills dtExcel, not the grid, so the export does not change what is displayed.
            GetList(1);
            if (dtExcel.Rows.Count == 0)
            {
               
            }
            else SydaraExport.XlsxExporter.DoExportBaoCao("S03F_BK_DonDatHang.xlsx",
                                 dtExcel, dtpTuNgay.Value, dtpDenNgay.Value);
        }

        private void btnF2_Click(object sender, EventArgs e)
        {
            try
            {
                // Rows at index 0 or below, and rows whose ID1 is empty, are ignored.
                if (g.Row <= 0 || Convert.ToString(g[g.Row, "ID1"]) == "") return;
                ShowDetail(Convert.ToString(g[g.Row, "ID1"]));
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        private void btnF3_Click(object sender, EventArgs e)
        {
            ShowDetail("");
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
     
        }

        private void DoDLVaoLuoi()
        {
            try
            {
                // Redraw stays off while binding and formatting so the grid paints once; editing
                // starts only when there are rows.
                g.Redraw = false;
                g.DataSource = dtFind;
                FormatGrid();
                g.Redraw = true;
                if (dtFind.Rows.Count > 0) g.StartEdittingGrid();
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                GetList(0);
                DoDLVaoLuoi();
                
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        void LoadData()
        {
            cboMaNVLap.aaInsertRowNull = true;
            cboMaNVLap.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhanVien();

            cboMaKH.aaInsertRowNull = true;
            cboMaKH.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhaCungCap();
        }

        void GetList(int Type = 0)
        {
            dTuNgay = dtpTuNgay.Value;
            dDenNgay = dtpDenNgay.Value;
            strMaNV = Convert.ToString(cboMaNVLap.aaValueCode);
            strMaKH = Convert.ToString(cboMaKH.aaValueCode);
            strMaHD = txtMaHD.Text;
            strTenHD = txtTenHD.Text;

            // Every parameter, dates and Type included, is sent as NVarChar; dates use the
            // pickers' SqlValue.
            DataTable dt = Db.ProcReturnTable("S03S_GetList_DonDatHangMua",
                new object[] { "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue, "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
                    "@MaNV", SqlDbType.NVarChar, strMaNV, "@MaKH", SqlDbType.NVarChar, strMaKH, "@MaHD", SqlDbType.NVarChar, strMaHD, "@TenHD", SqlDbType.NVarChar, strTenHD,
                    "@lang", SqlDbType.NVarChar, lg,
                    "@Type", SqlDbType.NVarChar, Type});
            // Type picks which table receives the result; any other value leaves both tables as
            // they were.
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
            // Restores the layout saved under Name + ".g" by the aaSaveFormatGrids handler.
            g.SetFormatGrid(Name + ".g", 3);
        }

        private void g_DoubleClick(object sender, EventArgs e)
        {
            if (g.Row <= 0 || Convert.ToString(g[g.Row, "ID1"]) == "") return;
            ShowDetail(Convert.ToString(g[g.Row, "ID1"]));
        }

        void aaChungTuReload_aaReload(bool isDelete, bool isUpdate, string Code)
        {
            // Deletion is applied locally without a new query. The code's single quotes are
            // doubled for the Select filter, e.g. O'B becomes 'O''B'. Only the first matching row
            // is removed.
            if (isDelete) // Khi xoa chung tu thi update lai info
            {
                if (dtFind == null) return;
                DataRow[] dr1 = dtFind.Select("ID1 = '" + (Code ?? "").Replace("'", "''") + "'");
                if (dr1.Length == 0) 
                    return;
                else dtFind.Rows.Remove(dr1[0]);
            }
            else if (isUpdate)
                btnF6_Click(null, null);
        }

        void Delete(string MaPhieu)
        {
            // Both the header (INFO) and item (ITEM) rows are flagged Huy = 1 inside one
            // ExecTranError callback rather than being removed from the tables.
            Db.ExecTranError((db) => {
                db.ExecNonQuery("Update S03T_DonDatHangMua_INFO set Huy = 1 where ID1=@ID1",
                        new object[] { "@ID1", SqlDbType.NVarChar, MaPhieu });
                db.ExecNonQuery("Update S03T_DonDatHangMua_ITEM set Huy = 1 where ID1=@ID1",
                        new object[] { "@ID1", SqlDbType.NVarChar, MaPhieu });
            });
        }

        private void btnF5_Click(object sender, EventArgs e)
        {
            // The row's ID1 is read before asking, so an empty selection shows no prompt.
            string str = g.GetValueString("ID1");
            if (string.IsNullOrEmpty(str)) return;
            try
            {
                if (Msg.Question("Bạn có chác muốn xoá: " + str + " ?", "") == DialogResult.Yes)
                {
                    Delete(g[g.Row,"ID1"].ToString());
                    Msg.DeleteOk();
                    // Reuses the detail form's delete path to drop the row from dtFind.
                    aaChungTuReload_aaReload(true, false, g[g.Row, "ID1"].ToString());
                }
            }
            catch (Exception ex)
            {
                Msg.DeleteError(ex);
            }
            
        }

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks the four filter controls inside pnlFilter and wires every button, key and grid
        /// event used above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S03F_BK_DonDatHang));
            this.txtTenHD = new PrineVo.AdaTextBox();
            this.txtMaHD = new PrineVo.AdaTextBox();
            this.cboMaNVLap = new PrineVo.AdalineComboBox();
            this.cboMaKH = new PrineVo.AdalineComboBox();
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
            this.pnlFilter.Controls.Add(this.txtTenHD);
            this.pnlFilter.Controls.Add(this.txtMaHD);
            this.pnlFilter.Controls.Add(this.cboMaNVLap);
            this.pnlFilter.Controls.Add(this.cboMaKH);
            this.pnlFilter.Location = new System.Drawing.Point(0, 88);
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
            this.txtTimKiem.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTimKiem.CustomButton.TabIndex = 1;
            this.txtTimKiem.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTimKiem.CustomButton.UseSelectable = true;
            this.txtTimKiem.Lines = new string[0];
            // 
            // txtTenHD
            // 
            this.txtTenHD.aaAcceptNextControl = true;
            this.txtTenHD.aaAllowNull = true;
            this.txtTenHD.aaBorderLine = false;
            this.txtTenHD.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTenHD.aaCharNotNull = "*";
            this.txtTenHD.aaErrorMessage = "Required input";
            this.txtTenHD.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTenHD.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTenHD.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTenHD.aaLabel = "Tên hợp đồng";
            this.txtTenHD.aaLabelSize = 10;
            this.txtTenHD.aaLabelWidth = 100;
            this.txtTenHD.aaMaxLength = 32767;
            this.txtTenHD.aaMultiline = false;
            this.txtTenHD.aaNegative = true;
            this.txtTenHD.aaOnlyNumber = false;
            this.txtTenHD.aaReadOnly = false;
            this.txtTenHD.aaSelectAllFocus = true;
            this.txtTenHD.Text = "";
            this.txtTenHD.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTenHD.aaVisibleText = true;
            this.txtTenHD.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTenHD.BackColor = System.Drawing.Color.White;
            this.txtTenHD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenHD.Location = new System.Drawing.Point(101, 90);
            this.txtTenHD.Name = "txtTenHD";
            this.txtTenHD.NumValue = 0D;
            this.txtTenHD.Size = new System.Drawing.Size(507, 28);
            this.txtTenHD.TabIndex = 86;
            // 
            // txtMaHD
            // 
            this.txtMaHD.aaAcceptNextControl = true;
            this.txtMaHD.aaAllowNull = true;
            this.txtMaHD.aaBorderLine = false;
            this.txtMaHD.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMaHD.aaCharNotNull = "*";
            this.txtMaHD.aaErrorMessage = "Required input";
            this.txtMaHD.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMaHD.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMaHD.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtMaHD.aaLabel = "Mã hợp đồng";
            this.txtMaHD.aaLabelSize = 10;
            this.txtMaHD.aaLabelWidth = 100;
            this.txtMaHD.aaMaxLength = 32767;
            this.txtMaHD.aaMultiline = false;
            this.txtMaHD.aaNegative = true;
            this.txtMaHD.aaOnlyNumber = false;
            this.txtMaHD.aaReadOnly = false;
            this.txtMaHD.aaSelectAllFocus = true;
            this.txtMaHD.Text = "";
            this.txtMaHD.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMaHD.aaVisibleText = true;
            this.txtMaHD.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtMaHD.BackColor = System.Drawing.Color.White;
            this.txtMaHD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaHD.Location = new System.Drawing.Point(101, 64);
            this.txtMaHD.Name = "txtMaHD";
            this.txtMaHD.NumValue = 0D;
            this.txtMaHD.Size = new System.Drawing.Size(507, 28);
            this.txtMaHD.TabIndex = 85;
            // 
            // cboMaNVLap
            // 
            this.cboMaNVLap.aaCodeWidth = 100;
            this.cboMaNVLap.aaLabel = "NV lập phiếu";
            this.cboMaNVLap.aaLabelWidth = 100;
            this.cboMaNVLap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaNVLap.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaNVLap.Location = new System.Drawing.Point(100, 39);
            this.cboMaNVLap.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaNVLap.Name = "cboMaNVLap";
            this.cboMaNVLap.Size = new System.Drawing.Size(507, 25);
            this.cboMaNVLap.TabIndex = 84;
            // 
            // cboMaKH
            // 
            this.cboMaKH.aaCodeWidth = 100;
            this.cboMaKH.aaLabel = "Người bán";
            this.cboMaKH.aaLabelWidth = 100;
            this.cboMaKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaKH.Location = new System.Drawing.Point(100, 13);
            this.cboMaKH.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboMaKH.Name = "cboMaKH";
            this.cboMaKH.Size = new System.Drawing.Size(507, 25);
            this.cboMaKH.TabIndex = 83;
            // 
            // S03F_BK_DonDatHang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S03F_BK_DonDatHang";
            this.Text = "S03F_BK_DonDatHang";
            this.aaSaveFormatGrids += new System.EventHandler(this.S03F_BK_DonDatHang_aaSaveFormatGrids);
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
    }
}
