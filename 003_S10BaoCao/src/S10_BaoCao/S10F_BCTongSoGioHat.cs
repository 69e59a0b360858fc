/*
 * Builds a report for a date range from the S10S_BCTongSoGioHat procedure. The range defaults to
 * the current month up to now. Load sets the dates and configures a grand total keyed by MaKV over
 * SoLuong and ThanhTien. No result is kept: F6, F8 and F9 each call GetList again. Each call also
 * records the picker dates in dTuNgay and dDenNgay for the print header, so export and print
 * always use the current picker values.
 */
using PrineVo;
using PrineVo.Views;
using C1.Win.C1FlexGrid;
using MetroFramework;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace S10_BaoCao
{
    public class S10F_BCTongSoGioHat : AdalineFormBangKe
    {
        #region External members

        /// <summary>
        /// Set on every GetList call. PrintBC reads them right after its own GetList, so the dtFind
        /// row matches the range that was queried.
        /// </summary>
        private DateTime dTuNgay;

        private DateTime dDenNgay;

        #endregion

        #region Events
        private void S10F_BCTongSoGioHat_aaSaveFormatGrids(object sender, EventArgs e)
        {
            // This key must match the one FormatGrid passes to SetFormatGrid.
            this.g.SaveFormatGrid("S10F_BCTongSoGioHat.g");
        }

        private void S10F_BCTongSoGioHat_Load(object sender, EventArgs e)
        {
            this.LoadData();
            UISetting.SetControl(this, null);
            // The grand-total setup runs once at load, before F6 ever assigns a data source.
            this.g.GrandTotal("MaKV");
            this.g.GrantTotalSumOn(new string[]
            {
                "SoLuong",
                "ThanhTien"
            });
        }

        #endregion 

        #region Constructor
        public S10F_BCTongSoGioHat()
        {
            this.InitializeComponent();
            this.tlslbl4.Visible = false;
        }
        #endregion

        #region Key de on phim tat

        /// <summary>
        /// Mot so phim tat nho
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // Each shortcut fires only when its button is both enabled and visible. Null sender
            // and args are passed because the handlers never read them.
            if ((e.KeyCode == Keys.F6) && this.btnF6.Enabled && this.btnF6.Visible)
            {
                this.btnF6_Click(null,null);//xu ly clock phim tat
            }
            if ((e.KeyCode == Keys.F8) && this.btnF8.Enabled && this.btnF8.Visible)
            {
                this.btnF8_Click(null,null); //xu ly clock phim tat
            }
            if ((e.KeyCode == Keys.F9) && this.btnF9.Enabled && this.btnF9.Visible)
            {
                this.btnF9_Click(null,null); //xu ly clock phim tat
            }
        }

        #endregion

        #region Xuat excel
        private void btnF8_Click(object sender, EventArgs e)
        {
            // Queries again instead of reusing the table already shown, so the file reflects the
            // pickers at the moment of export. An empty result exports nothing.
            DataTable dataTable = this.GetList();
            if (!(dataTable.Rows.Count > 0))
            {
                return;
            }
            SydaraExport.XlsxExporter.DoExportBaoCao("S10F_BCTongSoGioHat.xlsx", dataTable, this.dtpTuNgay.Value, this.dtpDenNgay.Value, null);
        }

        #endregion

        #region Print report
        private void btnF9_Click(object sender, EventArgs e)
        {
            this.PrintBC();
        }

        #endregion

        #region Button click
        /// <summary>
        /// NapLoi DuLieu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                this.g.Redraw = false;
                // Each F6 gets a fresh table from GetList. This form keeps no other reference to
                // it.
                this.g.DataSource = this.GetList();
                this.FormatGrid();
                this.g.Redraw = true;
                this.g.StartEdittingGrid(1, 1);
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        #endregion

        #region Load Form
        private void LoadData()
        {
            // The range runs from day 1 of the current month at midnight to the current moment.
            this.dtpTuNgay.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            this.dtpDenNgay.Value = DateTime.Now;
        }
        #endregion

        #region Lay Danh sach bao cao don

        /// <summary>
        /// Reads the pickers' SqlValue directly rather than the fields, and passes three name,
        /// SqlDbType, value triples.
        /// </summary>
        private DataTable GetList()
        {
            dTuNgay = this.dtpTuNgay.Value;
            dDenNgay = this.dtpDenNgay.Value;
            return (Db.ProcReturnTable("S10S_BCTongSoGioHat", new object[]
            {
                "@TuNgay",
                SqlDbType.NVarChar,
                this.dtpTuNgay.SqlValue,
                "@DenNgay",
                SqlDbType.NVarChar,
                this.dtpDenNgay.SqlValue,
                "@lang",
                SqlDbType.NVarChar,
                this.lg

            }));
        }

        #endregion

        #region Format Grid
        /// <summary>
        /// SetFormatGrid runs outside the try, so its failure reaches btnF6_Click's catch. The
        /// merge loop covers every non-fixed column: with 1 fixed and 6 total columns it sets
        /// columns 1 to 5. Errors in the loop go to Msg.LoadDataError without stopping F6.
        /// </summary>
        private void FormatGrid()
        {
            this.g.SetFormatGrid("S10F_BCTongSoGioHat.g", 3);
            try
            {
                this.g.AllowMerging = AllowMergingEnum.RestrictCols;
                int num = this.g.Cols.Fixed;
                int count = this.g.Cols.Count;
                for (int i = num; i <= (count - 1); i++)
                {
                    this.g.Cols[i].AllowMerging = true;
                }
            }
            catch (Exception ex)
            {
                Msg.LoadDataError(ex, false);
            }
        }
        #endregion

        #region Print report
        private void PrintBC()
        {
            try
            {
                // The freshly queried table is renamed dtInfo in place because nothing else holds
                // a reference to it. The same call sets dTuNgay and dDenNgay.
                DataTable dataTable = this.GetList();
                DataTable dataTable2 = new DataTable();
                DataSet dataSet = new DataSet();
                dataTable.TableName = "dtInfo";
                DataUtil.AddColumn(dataTable2, "TuNgay", Type.GetType("System.DateTime"));
                DataUtil.AddColumn(dataTable2, "DenNgay", Type.GetType("System.DateTime"));
                dataTable2.Rows.Add(new object[]
                {
                    this.dTuNgay,
                    this.dDenNgay
                });
                dataTable2.TableName = "dtFind";
                DataTable dataTable3 = new DataTable();
                DataUtil.AddColumn(dataTable3, "FormatDate", null);
                DataUtil.AddColumn(dataTable3, "FormatNumReport", null);
                dataTable3.Rows.Add(new object[]
                {
                    ThamSoHeThong.FormatDate,
                    ThamSoHeThong.FormatNumReport
                });
                dataTable3.TableName = "ThamSo";
                dataSet.Tables.Add(dataTable);
                dataSet.Tables.Add(dataTable2);
                dataSet.Tables.Add(dataTable3);
                new POSReport.frmReport(dataSet, "S10F_BCTongSoGioHat").Show();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }
        #endregion

        #region Dispose form
        /// <summary>
        /// Clean resource
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Init Comp
        /// <summary>
        /// Hides F2, F3 and F5, and wires the F6, F8, F9, load, key and format-save handlers. No
        /// filter controls are added beyond the inherited date pickers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(S10F_BCTongSoGioHat));
            this.pnlToolbar.SuspendLayout();
            ((ISupportInitialize)this.g).BeginInit();
            this.pnlFilter.SuspendLayout();
            base.SuspendLayout();
            this.btnF6.Click += new EventHandler(this.btnF6_Click);
            this.btnF9.Click += new EventHandler(this.btnF9_Click);
            this.btnF8.Click += new EventHandler(this.btnF8_Click);
            this.btnF2.Visible = false;
            this.btnF3.Visible = false;
            this.g.Rows.DefaultSize = 20;
            this.btnF5.Visible = false;
            this.dtpDenNgay.aaSeSelectionRange = new SelectionRange(new DateTime(2015, 7, 19, 0, 0, 0, 0), new DateTime(2015, 7, 19, 0, 0, 0, 0));
            this.dtpTuNgay.aaSeSelectionRange = new SelectionRange(new DateTime(2015, 7, 19, 0, 0, 0, 0), new DateTime(2015, 7, 19, 0, 0, 0, 0));
            this.pnlFilter.Location = new Point(0, 92);

            this.txtTimKiem.CustomButton.Image = ((Image)componentResourceManager.GetObject("resource.Image"));
            this.txtTimKiem.CustomButton.Location = new Point(276, 2);
            this.txtTimKiem.CustomButton.Name = "";
            this.txtTimKiem.CustomButton.Size = new Size(21, 21);
            this.txtTimKiem.CustomButton.Style = MetroColorStyle.Blue;
            this.txtTimKiem.CustomButton.TabIndex = 1;
            this.txtTimKiem.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtTimKiem.CustomButton.UseSelectable = true;
            this.txtTimKiem.Lines = new string[0];
            this.Location = new Point(0, 0);
            base.Name = "S10F_BCTongSoGioHat";
            this.Text = "S10F_BCTongSoGioHat";
            base.aaSaveFormatGrids += new EventHandler(this.S10F_BCTongSoGioHat_aaSaveFormatGrids);
            this.Load += new EventHandler(this.S10F_BCTongSoGioHat_Load);
            this.KeyDown += new KeyEventHandler(this.MyFrom_KeyDown);
            this.pnlToolbar.ResumeLayout(false);
            ((ISupportInitialize)this.g).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        #endregion

        private IContainer components = null;
    }
}
