/*
 * Shows a business-results report for a date range. Load sets the range from the first of the
 * current month to now. F6 stores the picker dates in fields, fetches the data through BillBaoCao,
 * and binds a copy of it to the grid. F8 refreshes first and then exports the fetched table. F9
 * prints whatever F6 last loaded, using the dates stored at that time rather than the current
 * picker values. This means F6 has to run before printing gives a result.
 */
using PrineVo.Views;
using System;
using System.Windows.Forms;
using System.Data;
using PrineVo;
using C1.Win.C1FlexGrid;
using S00_DanhMuc;
using POSReport;

namespace S10_BaoCao
{
	/// <summary>
	/// Summary description for S10F_BC_KetQuaKinhDoanh.
	/// </summary>
	public class S10F_BC_KetQuaKinhDoanh : AdalineFormBangKe
	{
        /// <summary>
        /// Set only in btnF6_Click. GetList and PrintBC read these fields, so a printed report
        /// matches the last loaded data even if the pickers have changed since.
        /// </summary>
        private DateTime dTuNgay, dDenNgay;
        /// <summary>
        /// dtDuLieu keeps the fetched rows for export and print. dtFind is the copy bound to the
        /// grid, so changes made through the grid land in the copy and not in dtDuLieu.
        /// </summary>
        private DataTable dtFind, dtDuLieu;

        void S10F_BC_KetQuaKinhDoanh_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S10F_BC_KetQuaKinhDoanh.g");
        }
        void S10F_BC_KetQuaKinhDoanh_Load(object sender, EventArgs e)
        {
            LoadData();
			UISetting.SetControl(this);
            pnlFilter.Toggle();
        }
        private System.ComponentModel.IContainer components = null;
        #region --   CAC HAM SU KIEN      --
 		/// <summary>Creates an instance of the S10F_BC_KetQuaKinhDoanh class.</summary>
		public S10F_BC_KetQuaKinhDoanh()
		{
			InitializeComponent();
            tlslbl4.Visible = false;
		}

        void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6 && btnF6.Enabled && btnF6.Visible) btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnF8.Enabled && btnF8.Visible) btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible) btnF9_Click(null, null);
        }

        private void btnF8_Click(object sender, EventArgs e)
        {
            btnF6_Click(sender, e);
            // Guards the case where no fetch has succeeded yet or the result is empty. In that
            // case nothing is exported.
            if (dtDuLieu == null || dtDuLieu.Rows.Count <= 0) return;
            SydaraExport.XlsxExporter.DoExportBaoCao("S10F_BC_KetQuaKinhDoanh.xlsx", dtDuLieu, dtpTuNgay.Value, dtpDenNgay.Value);
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            PrintBC();
        }

        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                dTuNgay = dtpTuNgay.Value;
                dDenNgay = dtpDenNgay.Value;
                dtDuLieu = GetList();
                // The copy has to be made before DoDLVaoLuoi, which binds dtFind.
                dtFind = dtDuLieu.Copy();
                DoDLVaoLuoi();
            }
            catch (Exception ex) { Msg.CommonError(ex); }
        }

        #endregion

        #region -- CAC HAM DUNG CHUNG --
        private void LoadData()
        {
            // For example, on the 19th at 14:30 the range runs from the 1st at midnight up to the
            // 19th at 14:30.
            dtpTuNgay.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpDenNgay.Value = DateTime.Now;
        }

        private DataTable GetList()
        {
            DataTable dt = BillBaoCao.S10F_BC_KetQuaKinhDoanh(dTuNgay, dDenNgay);
           
            return dt;
        }

        private void FormatGrid()
        {
            g.SetFormatGrid("S10F_BC_KetQuaKinhDoanh.g", 3);
            // Columns are addressed by position, so this depends on the column order of the
            // BillBaoCao result: index 0 is hidden, and indexes 1 and 3 are centred.
            g.Cols[0].Visible = false;
            g.Cols[1].TextAlign = TextAlignEnum.CenterCenter;
            g.Cols[3].TextAlign = TextAlignEnum.CenterCenter;
        }

        private void DoDLVaoLuoi()
        {
            // Has no try block of its own, so exceptions here reach the catch in btnF6_Click.
            g.Redraw = false;
            g.DataSource = (object)dtFind;
            FormatGrid();
            g.Redraw = true;
        }

        private void PrintBC()
        {
            // If F6 has never run, dtDuLieu is still null here and the date fields hold their
            // default values.
            DataSet ds = BillBaoCao.S10F_BC_KetQuaKinhDoanh_GetDs(dtDuLieu, dTuNgay, dDenNgay);
            frmReport frm = new frmReport(ds, "S10F_BC_KetQuaKinhDoanh", "", "");
            frm.Show();
        }
        #endregion
		#region - Clean up any resources being used -
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}

		#region --  Windows Form Designer generated code --
        /// <summary>
        /// Wires F6, F8 and F9, and hides F2, F3 and F5. The grid has no double-click handler on
        /// this form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S10F_BC_KetQuaKinhDoanh));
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
            this.btnF2.Visible = false;
            // 
            // btnF3
            // 
            this.btnF3.Visible = false;
            // 
            // g
            // 
            this.g.Rows.DefaultSize = 20;
            // 
            // btnF5
            // 
            this.btnF5.Visible = false;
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
            this.pnlFilter.Location = new System.Drawing.Point(0, 95);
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
            // S10F_BC_KetQuaKinhDoanh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S10F_BC_KetQuaKinhDoanh";
            this.Text = "S10F_BC_KetQuaKinhDoanh";
            this.aaSaveFormatGrids += new System.EventHandler(this.S10F_BC_KetQuaKinhDoanh_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S10F_BC_KetQuaKinhDoanh_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.pnlToolbar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
		#endregion
    }
}
