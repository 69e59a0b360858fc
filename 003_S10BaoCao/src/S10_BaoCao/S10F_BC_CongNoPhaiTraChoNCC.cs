/*
 * Runs the stored procedure S10S_BC_CongNoPhaiTraChoNCC for a date range and an optional code from
 * cboMaKH, and shows the rows in g. The Load handler fills the combo and sets up totals; F6 or its
 * button loads data, and F9 prints. GetList is shared by loading and printing, so printing queries
 * again with the current filters instead of reusing the bound rows. Double-clicking a row opens a
 * detail form for that row's MaKH.
 */
namespace S10_BaoCao
{
    #region using

using Views = PrineVo.Views;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    using PrineVo;

    using S00_DanhMuc;

    #endregion

    public class S10F_BC_CongNoPhaiTraChoNCC : AdalineFormBangKe
    {
        #region Fields

        private IContainer components = null;

        #endregion

        #region Constructors and Destructors

        public S10F_BC_CongNoPhaiTraChoNCC()
        {
            this.InitializeComponent();
            this.tlslbl4.Visible = false;
        }

        #endregion

        #region Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Redraw stays off while the new table is bound and the saved layout applied, so g
        /// repaints once at the end. Any error goes to the common message box instead of
        /// propagating.
        /// </summary>
        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                this.g.Redraw = false;
                this.g.DataSource = this.GetList();
                this.FormatGrid();
                this.g.Redraw = true;
                this.g.StartEdittingGrid(1,1);
            }
            catch (Exception ex)
            {
                Views.Msg.CommonError(ex);
            }
        }

        private void btnF8_Click(object sender, EventArgs e)
        {
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            this.PrintBC();
        }

        /// <summary>
        /// Uses the same key that the aaSaveFormatGrids handler saves under, so a saved layout is
        /// applied again after every load.
        /// </summary>
        private void FormatGrid()
        {
            this.g.SetFormatGrid("S10F_BC_CongNoPhaiTraChoNCC.g",3);
        }

        /// <summary>
        /// The dates are sent as their SqlValue, typed NVarChar, not as DateTime parameters.
        /// </summary>
        private DataTable GetList()
        {
            return Db.ProcReturnTable("S10S_BC_CongNoPhaiTraChoNCC", 
                                   "@TuNgay", SqlDbType.NVarChar, this.dtpTuNgay.SqlValue, 
                                   "@DenNgay", SqlDbType.NVarChar, this.dtpDenNgay.SqlValue,
                                   "@MaKH", SqlDbType.NVarChar, this.cboMaKH.SelectedValue, 
                                   "@lang", SqlDbType.NVarChar, this.lg);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S10F_BC_CongNoPhaiTraChoNCC));
            this.cboMaKH = new PrineVo.AdalineComboBox();
            this.pnlToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // btnF6
            this.btnF6.Click += new System.EventHandler(this.btnF6_Click);
            // btnF9
            this.btnF9.Click += new System.EventHandler(this.btnF9_Click);
            // btnF8
            this.btnF8.Click += new System.EventHandler(this.btnF8_Click);
            // btnF2
            this.btnF2.Visible = false;
            // btnF3
            this.btnF3.Visible = false;
            // g
            this.g.Rows.DefaultSize = 20;
            this.g.DoubleClick += new System.EventHandler(this.g_DoubleClick);
            // btnF5
            this.btnF5.Visible = false;
            // dtpDenNgay
            this.dtpDenNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2015, 7, 19, 0, 0, 0, 0), new System.DateTime(2015, 7, 19, 0, 0, 0, 0));
            // dtpTuNgay
            this.dtpTuNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2015, 7, 19, 0, 0, 0, 0), new System.DateTime(2015, 7, 19, 0, 0, 0, 0));
            // pnlFilter
            this.pnlFilter.Controls.Add(this.cboMaKH);
            this.pnlFilter.Location = new System.Drawing.Point(0, 92);
            // txtTimKiem
            this.txtTimKiem.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.txtTimKiem.CustomButton.Location = new System.Drawing.Point(276, 2);
            this.txtTimKiem.CustomButton.Name = "";
            this.txtTimKiem.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtTimKiem.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTimKiem.CustomButton.TabIndex = 1;
            this.txtTimKiem.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTimKiem.CustomButton.UseSelectable = true;
            this.txtTimKiem.Lines = new string[0];
            // cboMaKH
            this.cboMaKH.aaCodeWidth = 100;
            this.cboMaKH.aaLabel = "Khách hàng";
            this.cboMaKH.aaLabelWidth = 100;
            this.cboMaKH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboMaKH.Location = new System.Drawing.Point(100, 24);
            this.cboMaKH.Name = "cboMaKH";
            this.cboMaKH.Size = new System.Drawing.Size(451, 25);
            this.cboMaKH.TabIndex = 100;
            // S10F_BC_CongNoPhaiTraChoNCC
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S10F_BC_CongNoPhaiTraChoNCC";
            this.Text = "S10F_BC_CongNoPhaiTraChoNCC";
            this.aaSaveFormatGrids += new System.EventHandler(this.S10F_BC_CongNoPhaiTraChoNCC_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S10F_BC_CongNoPhaiTraChoNCC_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.Controls.SetChildIndex(this.btnF2, 0);
            this.Controls.SetChildIndex(this.btnF3, 0);
            this.Controls.SetChildIndex(this.btnF8, 0);
            this.Controls.SetChildIndex(this.btnF9, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            this.Controls.SetChildIndex(this.btnMoRong, 0);
            this.Controls.SetChildIndex(this.pnlToolbar, 0);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.pnlFilter, 0);
            this.pnlToolbar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        /// <summary>
        /// Runs from the Load handler, before UISetting.SetControl, so cboMaKH already holds its
        /// list when the form's controls are set up.
        /// </summary>
        private void LoadData()
        {
            this.cboMaKH.aaInsertRowNull = true;
            this.cboMaKH.aaDataSource = BillDanhMuc.GetCodeName_NhaCungCap();
        }
        
        /// <summary>
        /// A key fires only when its button is both enabled and visible, so hiding a button also
        /// turns off its shortcut. Handlers get null sender and arguments.
        /// </summary>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6 && this.btnF6.Enabled && this.btnF6.Visible)
                this.btnF6_Click(null, null);
            if (e.KeyCode == Keys.F8 && this.btnF8.Enabled && this.btnF8.Visible)
                this.btnF8_Click(null, null);
            if (e.KeyCode == Keys.F9 && this.btnF9.Enabled && this.btnF9.Visible)
                this.btnF9_Click(null, null);
        }

        /// <summary>
        /// Builds a DataSet of three named tables for the report window: the query rows as dtInfo,
        /// the chosen dates as dtFind, and the date and number formats as ThamSo.
        /// </summary>
        private void PrintBC()
        {
            try
            {
                DataTable dt = new DataTable();
                DataSet ds = new DataSet();
                DataTable data = this.GetList();
                data.TableName = "dtInfo";

                //Find
                DataUtil.AddColumn(dt, "TuNgay", Type.GetType("System.DateTime"));
                DataUtil.AddColumn(dt, "DenNgay", Type.GetType("System.DateTime"));

                // dtFind holds exactly one row, taking the DateTime Value of each picker rather
                // than the SqlValue sent to the query.
                DataRow find = dt.NewRow();
                find["TuNgay"] = dtpTuNgay.Value;
                find["DenNgay"] = dtpDenNgay.Value;

                dt.Rows.Add(find);
                dt.TableName = "dtFind";

                //Add Thông Số
                DataTable dt1 = new DataTable();
                DataUtil.AddColumn(dt1, "FormatDate", null);
                DataUtil.AddColumn(dt1, "FormatNumReport", null);
                DataRow find1 = dt1.NewRow();
                find1["FormatDate"] = ThamSoHeThong.FormatDate;
                find1["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
                dt1.Rows.Add(find1);
                dt1.TableName = "ThamSo";

                ds.Tables.Add(data);
                ds.Tables.Add(dt);
                ds.Tables.Add(dt1);
                new POSReport.frmReport(ds, "S10F_BC_CongNoPhaiTraChoNCC", "", "").Show();

            }
            catch (Exception ex)
            {
                Views.Msg.CommonError(ex);
            }
        }

        private void S10F_BC_CongNoPhaiTraChoNCC_aaSaveFormatGrids(object sender, EventArgs e)
        {
            this.g.SaveFormatGrid("S10F_BC_CongNoPhaiTraChoNCC.g");
        }

        /// <summary>
        /// Totals are grouped on MaKH and summed over DuDK, PSTang, PSGiam and DuCK, so these names
        /// must match columns that the procedure returns.
        /// </summary>
        private void S10F_BC_CongNoPhaiTraChoNCC_Load(object sender, EventArgs e)
        {
            this.LoadData();
            UISetting.SetControl(this, null);
            this.g.GrandTotal("MaKH");
            this.g.GrantTotalSumOn(new string[] {
                "DuDK",
                "PSTang",
                "PSGiam",
                "DuCK"
            });
        }

        /// <summary>
        /// The detail form gets the MaKH of the current row and the same date range as this report.
        /// </summary>
        private void g_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (this.g == null)
                    return;
                Views.Forms.Show(new S10F_BC_CongNoPhaiTraChiTiet(Convert.ToString(this.g[this.g.Row, "MaKH"]), this.dtpTuNgay.Value, this.dtpDenNgay.Value));
            }
            catch (Exception ex)
            {
                Views.Msg.CommonError(ex);
            }
        }
        #endregion

        private PrineVo.AdalineComboBox cboMaKH;
    }
}
