/*
 * A settings dialog for choosing the default payment-slip print template. On load it lists the
 * distinct templates from sys_CauHinhPhieuThanhToan and preselects the one flagged DefaultFlg = 1.
 * Saving with F4 moves the default flag and copies the chosen template's files into sys_Report,
 * all in one transaction. Closing the form raises aaReloadPhieuThanhToan so a subscriber can
 * reload its template.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TalriRo;
using TalriRoData;
using PrineVo;
using PrineVo.Views;


namespace S04_BanHang
{
    public class S04F_CauHinhPhieuThanhToan : AdalineForm
    {
        private AdalineComboBox cboPhieuThanhToan;
        private Label Label1;

        public S04F_CauHinhPhieuThanhToan()
        {
            InitializeComponent();
        }
        #region Event
        public delegate void aaReloadPhieuThanhToanEventHandler();
        /// <summary>
        /// Raised on every close, whether or not the user saved.
        /// </summary>
        public event aaReloadPhieuThanhToanEventHandler aaReloadPhieuThanhToan;
        #endregion
        private void S04F_CauHinhPhieuThanhToan_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With no subscriber the event field is null, so invoking it unguarded would throw.
            if (aaReloadPhieuThanhToan == null) return;
            aaReloadPhieuThanhToan();
        }

        private void S04F_CauHinhPhieuThanhToan_Load(object sender, EventArgs e)
        {
            // Grouping by ReportID and NameDisplay collapses a template's several rows, such as
            // its copy and non-copy rows, into one entry.
            cboPhieuThanhToan.aaDataSource = Db.QueryReturnTable("select Code = ReportID,Name = NameDisplay from dbo.sys_CauHinhPhieuThanhToan group by ReportID,NameDisplay order by NameDisplay");
            cboPhieuThanhToan.aaValueCode = Fields.ToText(Db.QueryScalar("select top 1 Code = ReportID from dbo.sys_CauHinhPhieuThanhToan where isnull(DefaultFlg,0) = 1"), "");
        }

        private void btnF4_Click(object sender, EventArgs e)
        {
            // Without a selection nothing is written, so the current default stays.
            if (string.IsNullOrEmpty(Convert.ToString(cboPhieuThanhToan.aaValueCode))) return;
            Db.ExecTran(db =>
                {
                    // This marks every row of the chosen ReportID, and the next statement clears
                    // all other ReportIDs, so only one template ends up flagged.
                    db.ExecNonQuery("Update dbo.sys_CauHinhPhieuThanhToan set DefaultFlg = 1 where ReportID = @ReportID",
                                    new object[]
                                        {
                                            "@ReportID", SqlDbType.NVarChar, cboPhieuThanhToan.aaValueCode
                                        });
                    db.ExecNonQuery("Update dbo.sys_CauHinhPhieuThanhToan set DefaultFlg = 0 where ReportID <> @ReportID",
                                    new object[]
                                        {
                                            "@ReportID", SqlDbType.NVarChar, cboPhieuThanhToan.aaValueCode
                                        });
                    // Runs after the flag updates so the subquery sees the new default; the exists
                    // guard stops FileReport being set to NULL.
                    db.ExecNonQuery("Update dbo.sys_Report set FileReport = (Select top 1 FileReport from sys_CauHinhPhieuThanhToan where isnull(DefaultFlg,0) = 1 and isnull(BanSao,0) = 0) where LoaiBaoCao = 'S04F_HoaDonBan' and exists (Select 1 from sys_CauHinhPhieuThanhToan where isnull(DefaultFlg,0) = 1 and isnull(BanSao,0) = 0)");
                    // Detail reports take the copy row (BanSao = 1) and invoices above take the
                    // non-copy row. If the default template lacks that row, the update is skipped
                    // and FileReport keeps its current value.
                    db.ExecNonQuery("Update dbo.sys_Report set FileReport = (Select top 1 FileReport from sys_CauHinhPhieuThanhToan where isnull(DefaultFlg,0) = 1 and isnull(BanSao,0) = 1) where LoaiBaoCao = 'S04F_ChiTietHoaDonBan' and exists (Select 1 from sys_CauHinhPhieuThanhToan where isnull(DefaultFlg,0) = 1 and isnull(BanSao,0) = 1)");
                },
               ex => Msg.SaveError(ex),
               () => Msg.SaveOk());
        }

        /// <summary>
        /// Besides the layout, this wires the Click, Load and FormClosing handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboPhieuThanhToan = new AdalineComboBox();
            this.Label1 = new Label();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new Point(404, 7);
            this.btnF4.Click += new EventHandler(this.btnF4_Click);
            // 
            // btnESC
            // 
            this.btnESC.Location = new Point(474, 7);
            // 
            // lblLine
            // 
            this.lblLine.Size = new Size(553, 1);
            // 
            // cboPhieuThanhToan
            // 
            this.cboPhieuThanhToan.aaCodeWidth = 120;
            this.cboPhieuThanhToan.aaLabel = "Phiếu thanh toán";
            this.cboPhieuThanhToan.aaLabelWidth = 120;
            this.cboPhieuThanhToan.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cboPhieuThanhToan.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.cboPhieuThanhToan.Label = "Phiếu thanh toán";
            this.cboPhieuThanhToan.Location = new Point(30, 130);
            this.cboPhieuThanhToan.Margin = new Padding(5, 5, 7, 5);
            this.cboPhieuThanhToan.Name = "cboPhieuThanhToan";
            this.cboPhieuThanhToan.Size = new Size(454, 24);
            this.cboPhieuThanhToan.TabIndex = 71;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new Point(150, 82);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(208, 26);
            this.Label1.TabIndex = 72;
            this.Label1.Text = "1. Chọn mẫu in phiếu thanh toán mặc định\r\n2. Nhấn nút Lưu để lưu mẫu in mặc định";
            // 
            // S04F_CauHinhPhieuThanhToan
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(551, 179);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.cboPhieuThanhToan);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "S04F_CauHinhPhieuThanhToan";
            this.Text = "CẤU HÌNH PHIẾU THANH TOÁN";
            this.FormClosing += new FormClosingEventHandler(this.S04F_CauHinhPhieuThanhToan_FormClosing);
            this.Load += new EventHandler(this.S04F_CauHinhPhieuThanhToan_Load);
            this.Controls.SetChildIndex(this.cboPhieuThanhToan, 0);
            this.Controls.SetChildIndex(this.Label1, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
