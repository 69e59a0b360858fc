/*
 * Customer sales summary form. On load it sets the range from the first of the current month to
 * now and fills the customer group and customer combos. It also sets up a grand total on SoTien
 * once. GetList runs S10S_TongHopDoanhSoKhachHang with the range and both combo values. F6 binds
 * that result to the grid through DoDLVaoLuoi, and the F8 and F9 buttons both export it to xlsx.
 * Grid layout is saved and loaded under Name + ".g".
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using PrineVo;
using PrineVo.Views;
using S00_DanhMuc;
using SydaraExport;

namespace S10_BaoCao
{
    /// <summary>
    /// Form tổng hợp doanh số khách hàng
    /// </summary>
    public class S10F_BC_TongHopDoanhSoKH : AdalineFormBangKe
    {
        private AdalineComboBox cboMaKH;
        private AdalineComboBox cboNhomKH;

        private void S10F_BC_TongHopDoanhSoKH_aaSaveFormatGrids(object sender, EventArgs e)
        {
            // Same key FormatGrid passes to SetFormatGrid, so the saved layout is reapplied on
            // each F6.
            g.SaveFormatGrid( this.Name + ".g" );
        }

        private void S10F_BC_TongHopDoanhSoKH_Load( object sender, EventArgs e )
        {
            try
            {
                LoadData();

                UISetting.SetControl( this, null );

                // The grand total is declared only here, keyed on MaKH and summing SoTien, not
                // again on each bind in DoDLVaoLuoi.
                g.GrandTotal( "MaKH" );
                g.GrantTotalSumOn( new string[] { "SoTien" } );
            }
            catch( Exception ex )
            {
                // A load failure is logged, not shown, and the form still opens.
                Msg.LogError( ex );
            }
        }

        #region Define

        private System.ComponentModel.IContainer components = null;

        public S10F_BC_TongHopDoanhSoKH()
        {
            InitializeComponent();
            
            tlslbl4.Visible = false;
        }

        private void MyFrom_KeyDown( object sender, KeyEventArgs e )
        {
            if ((e.KeyCode == Keys.F6) && btnF6.Enabled && btnF6.Visible)
                this.btnF6_Click( null, null );

            // Only F6 and F8 are handled as keys; the F9 button works by click only.
            if( (e.KeyCode == Keys.F8) && btnF8.Enabled && btnF8.Visible)
                btnF8_Click( null, null );
        }

        private void btnF8_Click( object sender, EventArgs e )
        {
            DataTable dt = GetList();
            // An empty result returns silently without creating a file.
            if( dt.Rows.Count == 0 )
                return;
            
            XlsxExporter.DoExportBaoCao( this.Name + ".xlsx", dt, dtpTuNgay.Value, dtpDenNgay.Value, null );
        }        

        /// <summary>
        /// Hien thi du lieu va tinh tong tren luoi cho Grid
        /// </summary>
        private void btnF6_Click( object sender, EventArgs e )
        {
            DoDLVaoLuoi();               
        }

        #endregion

        #region Database - Load & Get Data
        /// <summary>
        /// Ham thuc hien load du lieu len form
        /// </summary>
        private void LoadData()
        {            
            // The start is midnight on the 1st of the current month; the end keeps the current
            // time of day.
            dtpTuNgay.Value = new DateTime( DateTime.Now.Year, DateTime.Now.Month, 1 );
            dtpDenNgay.Value = DateTime.Now;

            cboNhomKH.aaDataSource = BillDanhMuc.GetCodeName_NhomKH();
            cboNhomKH.aaInsertRowNull = true;

            cboMaKH.aaDataSource = BillDanhMuc.GetCodeName_KhachHang();
            cboMaKH.aaInsertRowNull = true;
        }

        /// <summary>
		/// Lay du lieu cho grid trong khoang thoi gian TuNgay - DenNgay
		/// </summary>
		/// <returns>Tra ve bang tong hop doanh so</returns>
        private DataTable GetList()
        {
            // Only the four filters are sent, each as NVarChar, with the dates as SqlValue.
            return Db.ProcReturnTable( "S10S_TongHopDoanhSoKhachHang",
                "@TuNgay", SqlDbType.NVarChar, dtpTuNgay.SqlValue,
                "@DenNgay", SqlDbType.NVarChar, dtpDenNgay.SqlValue,
                "@MaKH", SqlDbType.NVarChar, cboMaKH.SelectedValue,
                "@NhomKH", SqlDbType.NVarChar, cboNhomKH.SelectedValue
                );
        }
        #endregion

        #region UI - Grid

        /// <summary>
        /// Ham thiet lap cach trinh bay cho Flexgrid       
        /// </summary>
        private void FormatGrid()
        {
            // Applies only the saved layout; totals come from the setup in Load.
            g.SetFormatGrid( this.Name + ".g", 3 );
        }
		/// <summary>
		/// Ham do du lieu vao luoi
		/// </summary>
		private void DoDLVaoLuoi()
		{
            // An error loading data is shown and Redraw is turned back on.
            try
            {
                g.Redraw = false;
                g.DataSource = GetList();
                FormatGrid();
                g.Redraw = true;
                g.StartEdittingGrid( 1, 1 );
            }
            catch( Exception ex )
            {
                g.Redraw = true;
                Msg.CommonError( ex );
            }
		}
		#endregion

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

        #region Windows Form Designer generated code
        /// <summary>
        /// The F9 button's Click is wired to btnF8_Click, so both buttons export. F2, F3 and F5 are
        /// hidden, and the two combos are placed in pnlFilter.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S10F_BC_TongHopDoanhSoKH));
            this.cboMaKH = new PrineVo.AdalineComboBox();
            this.cboNhomKH = new PrineVo.AdalineComboBox();
            this.pnlToolbar.SuspendLayout();
            this.g.BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnF6
            // 
            this.btnF6.Click += new System.EventHandler(this.btnF6_Click);
            // 
            // btnF9
            // 
            this.btnF9.Click += new System.EventHandler(this.btnF8_Click);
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
            this.pnlFilter.Controls.Add(this.cboNhomKH);
            this.pnlFilter.Controls.Add(this.cboMaKH);
            this.pnlFilter.Location = new System.Drawing.Point(0, 90);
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
            // cboMaKH
            // 
            this.cboMaKH.aaCodeWidth = 100;
            this.cboMaKH.aaLabel = "Khách hàng";
            this.cboMaKH.aaLabelWidth = 100;
            this.cboMaKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKH.Location = new System.Drawing.Point(100, 55);
            this.cboMaKH.Name = "cboMaKH";
            this.cboMaKH.Size = new System.Drawing.Size(451, 25);
            this.cboMaKH.TabIndex = 105;
            // 
            // cboNhomKH
            // 
            this.cboNhomKH.aaCodeWidth = 100;
            this.cboNhomKH.aaLabel = "Nhóm KH";
            this.cboNhomKH.aaLabelWidth = 100;
            this.cboNhomKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboNhomKH.Location = new System.Drawing.Point(100, 24);
            this.cboNhomKH.Name = "cboNhomKH";
            this.cboNhomKH.Size = new System.Drawing.Size(451, 25);
            this.cboNhomKH.TabIndex = 105;
            // 
            // S10F_BC_TongHopDoanhSoKH
            // 
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S10F_BC_TongHopDoanhSoKH";
            this.Text = "S10F_BC_TongHopDoanhSoKH";
            this.aaSaveFormatGrids += new System.EventHandler(this.S10F_BC_TongHopDoanhSoKH_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S10F_BC_TongHopDoanhSoKH_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.pnlToolbar.ResumeLayout(false);
            this.g.EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
  }
}
