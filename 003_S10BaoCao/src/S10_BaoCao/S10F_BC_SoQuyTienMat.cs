/*
 * Shows a cash book for one payment method over a date range. F6 loads the rows returned by the
 * stored procedure S10S_SoQuyTienMat into the grid. It also fetches the opening balance with a
 * scalar SQL function and shows the closing balance as opening plus total PSNo minus total PSCo.
 * F8 exports the same rows to an xlsx file, and F9 builds a three-table DataSet for a report
 * window. Each action queries the database again with the current filter values, so nothing is
 * cached between actions.
 */
using System;
using System.ComponentModel;
using System.Data;
using PrineVo;
using System.Windows.Forms;
using TalriRo;
using Microsoft.VisualBasic.CompilerServices;
using System.Drawing;
using S00_DanhMuc;

namespace S10_BaoCao
{
    public class S10F_BC_SoQuyTienMat : PrineVo.AdalineFormBangKe
    {
        /// <summary>
        /// Closing balance from the last F6 load, and it is written only there. PrintBC works out
        /// its own value instead of reading this field.
        /// </summary>
        private double duCuoiKy;

        public S10F_BC_SoQuyTienMat()
        {
            this.InitializeComponent();
            // tlstxt1, labelled by tlslbl3, is the toolbar slot where DoDLVaoLuoi shows the
            // closing balance.
            this.tlstxt1.Visible = true;
            this.tlslbl3.Visible = true;
            this.tlslbl3.Text = "Tổng tiền";
            this.tlslbl4.Visible = false;
        }

        private void S10F_BC_SoQuyTienMat_aaSaveFormatGrids(object sender, System.EventArgs e)
        {
            g.SaveFormatGrid("S10F_BC_SoQuyTienMat.g");
        }

        private void S10F_BC_SoQuyTienMat_Load(object sender, System.EventArgs e)
        {
            this.LoadData();
            PrineVo.UISetting.SetControl(this, null);
            // The grid totals are set up once on load, before any data is bound; F6 later replaces
            // the data source beneath them.
            this.g.GrandTotal("SoCT");
            this.g.GrantTotalSumOn(new string[]
                                   {
                                       "PSNo",
                                       "PSCo"
                                   });
        }

        private void MyFrom_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // A shortcut fires only when its button is both enabled and visible. The handlers
            // ignore their arguments, so passing null is harmless here.
            if (e.KeyCode == System.Windows.Forms.Keys.F6 & this.btnF6.Enabled & this.btnF6.Visible)
            {
                this.btnF6_Click(null, null);
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F8 & this.btnF8.Enabled & this.btnF8.Visible)
            {
                this.btnF8_Click(null, null);
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F9 & this.btnF9.Enabled & this.btnF9.Visible)
            {
                this.btnF9_Click(null, null);
            }
        }

        private void btnF8_Click(object sender, System.EventArgs e)
        {
            var list = this.GetList();
            // An empty result exports nothing and shows no message.
            if (list.Rows.Count == 0)
            {
            }
            else
            {
                // The callback adds a TienDK column and puts the opening balance in the first row
                // only. A first row is sure to exist because of the count check above.
                SydaraExport.XlsxExporter.DoExportBaoCao("S10F_BC_SoQuyTienMat.xlsx", list, this.dtpTuNgay.Value, this.dtpDenNgay.Value, delegate(SydaraExport.XlsxExporter exporter, DataTable dt)
                {
                    PrineVo.DataUtil.AddColumn(dt, "TienDK", typeof(double));
                    CoreCols.SetValue("TienDK", dt.Rows[0], this.LayTienDK());
                });
            }
        }

        private void btnF9_Click(object sender, System.EventArgs e)
        {
            PrintBC();
        }

        private void btnF6_Click(object sender, System.EventArgs e)
        {

            // An empty method code stops the load with a warning, so the procedure never runs
            // without a method.
            if (Operators.ConditionalCompareObjectEqual(this.cboHinhThuc.aaValueCode, "", false))
            {
                PrineVo.Views.Msg.Warning("Chưa chọn hình thức thanh toán.", null);
            }
            else
            {
                this.DoDLVaoLuoi();
            }
        }

        private void LoadData()
        {
            cboHinhThuc.aaDataSource = BillDanhMuc.GetCodeName_HinhThucTT_TM();
            // The combo box starts on the code TM, so F6 works without the user choosing first.
            cboHinhThuc.aaValueCode = "TM";
        }

        private DataTable GetList()
        {
            // Parameters are passed as name, type and value triples. Dates go in as NVarChar from
            // SqlValue, and the method comes from SelectedValue.
            return PrineVo.Db.ProcReturnTable("S10S_SoQuyTienMat", new object[]
                                                    {
                                                        "@TuNgay",
                                                        System.Data.SqlDbType.NVarChar,
                                                        dtpTuNgay.SqlValue,
                                                        "@DenNgay",
                                                        System.Data.SqlDbType.NVarChar,
                                                        dtpDenNgay.SqlValue,
                                                        "@HinhThuc",
                                                        System.Data.SqlDbType.NVarChar,
                                                        cboHinhThuc.SelectedValue,
                                                        "@lang",
                                                        System.Data.SqlDbType.NVarChar,
                                                        this.lg
                                                    });
        }

        private double LayTienDK()
        {
            // The query is built as text, with single quotes doubled. A value such as O'K becomes
            // 'O''K' and stays one SQL literal. Only the start date and method go in, so the
            // function returns the balance carried into the period.
            var chuoi = "select dbo.S10F_TonTien_SoQuy('" + Convert.ToString(dtpTuNgay.SqlValue).Replace("'", "''") + "','" + Convert.ToString(cboHinhThuc.SelectedValue).Replace("'", "''") + "')";
            var dt = Db.QueryReturnTable(chuoi, new object[0]);
            // With no row the result is 0; a non-numeric cell also maps to 0 through the fallback
            // argument.
            if (dt.Rows.Count > 0)
                return Fields.ToDouble(dt.Rows[0][0], 0);
            return 0;
        }

        private void FormatGrid()
        {
            // The file name matches the one written by the save-format handler, so saved column
            // layouts are applied again here.
            this.g.SetFormatGrid("S10F_BC_SoQuyTienMat.g", 3);
        }

        private void DoDLVaoLuoi()
        {
            try
            {
                this.txtTienDK.Text = Convert.ToString(LayTienDK());
                var tPSNo = 0.0;
                var tPSCo = 0.0;
                var dt = GetList();
                if (dt.Rows.Count > 0)
                {
                    tPSNo = DataUtil.Sum_Col(dt, "PSNo", "");
                    tPSCo = DataUtil.Sum_Col(dt, "PSCo", "");
                }
                // Example: opening 1000, PSNo total 500, PSCo total 200 gives 1000 + 500 − 200 =
                // 1300. With no rows, both totals stay 0 and the closing balance equals the
                // opening balance.
                duCuoiKy = Fields.ToDouble(Convert.ToDecimal(this.txtTienDK.Text), 0) +    tPSNo - tPSCo;
                this.tlstxt1.Text = this.duCuoiKy.ToString();
                PrineVo.Views.Forms.FormatNumber(this.tlstxt1);
                this.g.Redraw = false;
                this.g.DataSource = dt;
                this.FormatGrid();
                this.g.Redraw = true;
                this.g.StartEdittingGrid(1, 1, '\0');
            }
            catch (System.Exception ex)
            {
                // A failure is logged. The text boxes may already hold new values while the grid
                // still shows the old data.
                PrineVo.Views.Msg.LogError(ex);
            }
        }

        private void PrintBC()
        {
            try
            {
                var dt = new DataTable();
                var myDataSet = new DataSet();
                var mydt = GetList();
                // The report receives three tables by name: dtInfo for the rows, dtFind for dates
                // and balances, and ThamSo for display formats.
                mydt.TableName = "dtInfo";
                PrineVo.DataUtil.AddColumn(dt, "TuNgay", System.Type.GetType("System.DateTime"));
                PrineVo.DataUtil.AddColumn(dt, "DenNgay", System.Type.GetType("System.DateTime"));
                PrineVo.DataUtil.AddColumn(dt, "TienDK", System.Type.GetType("System.Double"));
                PrineVo.DataUtil.AddColumn(dt, "TienCK", System.Type.GetType("System.Double"));
                var myRow = dt.NewRow();
                myRow["TuNgay"] = this.dtpTuNgay.Value;
                myRow["DenNgay"] = this.dtpDenNgay.Value;
                // Both balances are worked out from the current dates, the same way DoDLVaoLuoi
                // works them out.
                double tienDK = LayTienDK();
                myRow["TienDK"] = tienDK;
                // This is the same formula as DoDLVaoLuoi, worked out from a fresh query, so it
                // does not depend on F6 having run first.
                myRow["TienCK"] = mydt.Rows.Count > 0 ? tienDK + DataUtil.Sum_Col(mydt, "PSNo", "") - DataUtil.Sum_Col(mydt, "PSCo", "") : tienDK;
                dt.Rows.Add(myRow);
                dt.TableName = "dtFind";
                var dtThamSo = new DataTable();
                // These columns are added with a null type argument and hold the system date and
                // number formats for the report.
                PrineVo.DataUtil.AddColumn(dtThamSo, "FormatDate", null);
                PrineVo.DataUtil.AddColumn(dtThamSo, "FormatNumReport", null);
                var dr = dtThamSo.NewRow();
                dr["FormatDate"] = ThamSoHeThong.FormatDate;
                dr["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
                dtThamSo.Rows.Add(dr);
                dtThamSo.TableName = "ThamSo";
                myDataSet.Tables.Add(mydt);
                myDataSet.Tables.Add(dt);
                myDataSet.Tables.Add(dtThamSo);
                // The report window opens without a modal wait, so the form stays usable.
                var frm = new POSReport.frmReport(myDataSet, "S10F_BC_SoQuyTienMat", "", "");
                frm.Show();
            }
            catch (System.Exception ex)
            {
                PrineVo.Views.Msg.CommonError(ex);
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(S10F_BC_SoQuyTienMat));
            this.cboHinhThuc = new PrineVo.AdalineComboBox();
            this.txtTienDK = new PrineVo.AdaTextBox();
            this.pnlToolbar.SuspendLayout();
            ((ISupportInitialize)(this.g)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Controls.Add(this.txtTienDK);
            this.pnlToolbar.Controls.SetChildIndex(this.txtTimKiem, 0);
            this.pnlToolbar.Controls.SetChildIndex(this.cbcTime, 0);
            this.pnlToolbar.Controls.SetChildIndex(this.dtpTuNgay, 0);
            this.pnlToolbar.Controls.SetChildIndex(this.dtpDenNgay, 0);
            this.pnlToolbar.Controls.SetChildIndex(this.btnF6, 0);
            this.pnlToolbar.Controls.SetChildIndex(this.txtTienDK, 0);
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
            this.pnlFilter.Controls.Add(this.cboHinhThuc);
            this.pnlFilter.Location = new System.Drawing.Point(0, 93);
            // 
            // txtTimKiem
            // 
            this.txtTimKiem.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.txtTimKiem.CustomButton.Location = new System.Drawing.Point(236, 2);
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
            this.cboHinhThuc.aaLabelWidth = 100;
            this.cboHinhThuc.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cboHinhThuc.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.cboHinhThuc.Location = new Point(182, 18);
            this.cboHinhThuc.Margin = new Padding(5, 5, 7, 5);
            this.cboHinhThuc.Name = "cboHinhThuc";
            this.cboHinhThuc.Size = new System.Drawing.Size(451, 25);
            this.cboHinhThuc.TabIndex = 126;
            // 
            // txtTienDK
            // 
            this.txtTienDK.aaAcceptNextControl = true;
            this.txtTienDK.aaAllowNull = true;
            this.txtTienDK.aaBorderLine = false;
            this.txtTienDK.aaCharacterCasing = CharacterCasing.Normal;
            this.txtTienDK.aaCharNotNull = "*";
            this.txtTienDK.aaErrorMessage = "Required input";
            this.txtTienDK.aaFontText = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtTienDK.aaForeColor = SystemColors.WindowText;
            this.txtTienDK.aaForeColorLabel = Color.Black;
            this.txtTienDK.aaLabel = "Tiền tồn đầu kỳ";
            this.txtTienDK.aaLabelSize = 10;
            this.txtTienDK.aaLabelWidth = 100;
            this.txtTienDK.aaMaxLength = 20;
            this.txtTienDK.aaMultiline = false;
            this.txtTienDK.aaNegative = true;
            this.txtTienDK.aaOnlyNumber = true;
            this.txtTienDK.aaReadOnly = false;
            this.txtTienDK.aaSelectAllFocus = false;
            this.txtTienDK.Text = "0";
            this.txtTienDK.aaTextAlign = HorizontalAlignment.Left;
            this.txtTienDK.aaVisibleText = true;
            this.txtTienDK.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                | AnchorStyles.Right)));
            this.txtTienDK.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtTienDK.BackColor = Color.White;
            this.txtTienDK.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtTienDK.Location = new System.Drawing.Point(1051, 8);
            this.txtTienDK.Name = "txtTienDK";
            this.txtTienDK.NumValue = 0;
            this.txtTienDK.Size = new System.Drawing.Size(157, 24);
            this.txtTienDK.TabIndex = 103;
            // 
            // S10F_BC_SoQuyTienMat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1216, 486);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "S10F_BC_SoQuyTienMat";
            this.Text = "S10F_BC_SoQuyTienMat";
            this.aaSaveFormatGrids += new System.EventHandler(this.S10F_BC_SoQuyTienMat_aaSaveFormatGrids);
            this.Load += new System.EventHandler(this.S10F_BC_SoQuyTienMat_Load);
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
            ((ISupportInitialize)(this.g)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true and the container
            // exists.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Both controls are created in InitializeComponent. cboHinhThuc sits in the filter panel
        /// and txtTienDK in the toolbar.
        /// </summary>
        private PrineVo.AdalineComboBox cboHinhThuc;
        private PrineVo.AdaTextBox txtTienDK;
        private System.ComponentModel.IContainer components = null;
    }
}
