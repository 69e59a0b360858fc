/*
 * Shows one saved sales invoice and lets the user cancel or print it. An empty ID opens the form
 * in New mode with nothing loaded; any other ID makes Load fill the lookup combos and then call
 * ReadOnlyMode. ReadOnlyMode fills dtInfo (header) and dtItem (lines) for that ID, binds the lines
 * to the grid, copies the first header row into the controls and locks them. F5 sets Huy = 1 on
 * four tables in one transactional call and closes the form. F9 builds a DataSet with a totals
 * summary and opens a report window.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using TalriRo;
using static TalriRo.Utils;
using TalriRoData;
using PrineVo;
using PrineVo.Views;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util.BaseControls;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace S04_BanHang
{
    public class S04F_ChiTietHoaDonBan : AdalineForm
    {
        /// <summary>
        /// Header rows for the invoice; only row 0 is ever read.
        /// </summary>
        private DataTable dtInfo;
        /// <summary>
        /// Invoice line rows, bound as the grid's data source.
        /// </summary>
        private DataTable dtItem;
        /// <summary>
        /// First header row; stays null until a load returns at least one row.
        /// </summary>
        private DataRow drInfo;
        /// <summary>
        /// Invoice ID from the constructor; an empty value means New mode and no load happens.
        /// </summary>
        private string strID1;
        private IContainer components;
        private AdalineComboBox cboNVChonMon;
        private AdalineComboBox cboLoaiThanhToan;
        private AdaTextBox txtID2;
        private AdalineComboBox cboMaKH;
        private AdaDateTimePicker dtpNgayLap;
        private AdaTextBox txtID1;
        private AdaTextBox txtGhiChu;
        private AdaTextBox txtTamUng;
        private AdaTextBox txtPhiPhucVu;
        private AdalineComboBox cboMaNVLap;
        private AdalineComboBox cboNVPVu;
        private AdaTextBox txtTienPhiPhucVu;
        private AdaTextBox txtTongTien;
        private AdaTextBox txtTienHang;
        private AdalineComboBox cboThueSuat;
        private AdaTextBox txtCK;
        private AdaTextBox txtTienCK;
        private AdaTextBox txtTienThue;
        private AdaGrid g;
        private AdaTextBox txtSoKhachHang;
        private AdaDateTimePicker dtpNgayHT;
        private AdaTextBox txtMaKV;
        private AdaTextBox txtMaBan;
        private Label lblGioVao;
        private Label lblGioInBill;
        private Label lblGioLuuPhieu;
        public MetroFramework.Controls.MetroLink btnF9;
        public MetroFramework.Controls.MetroLink btnF5;

        /// <summary>
        /// Both tables start empty so they are non-null before any load, and the grid name matches
        /// the key that formatgrid passes to SetFormatGrid.
        /// </summary>
        public S04F_ChiTietHoaDonBan(string ID1 = "")
        {
            this.InitializeComponent();
            this.strID1 = ID1;
            this.Mode = string.IsNullOrEmpty(ID1) ? Status_Form.New : Status_Form.ReadOnly;
            this.dtInfo = new DataTable();
            this.dtItem = new DataTable();
            this.g.Options.GridName = "S04F_ChiTietHoaDonBan.g";
        }

        /// <summary>
        /// Redraw is off while the source is swapped and formatted, so the grid repaints once at
        /// the end instead of on each change.
        /// </summary>
        private void LoadOneItem(string ID1, string lang)
        {
            BillBanHang.GetItemHoaDonBanSi(ref this.dtInfo, ref this.dtItem, ID1, lang);
            this.g.Redraw = false;
            this.g.DataSource = this.dtItem;
            this.formatgrid();
            this.g.Redraw = true;
        }

        private void formatgrid()
        {
            this.g.AllowEditing = false;
            // Row = -1 leaves no current row selected after binding.
            this.g.Row = -1;
            this.g.SetFormatGrid("S04F_ChiTietHoaDonBan.g", 5);
        }

        /// <summary>
        /// When dtInfo has no rows, drInfo keeps its previous value, which may be null, and is
        /// still passed to SetDataToControl.
        /// </summary>
        private void SetDataControl()
        {
            bool flag = this.dtInfo.Rows.Count > 0;
            if (flag)
            {
                this.drInfo = this.dtInfo.Rows[0];
            }
            DataUtil.SetDataToControl(this.drInfo, this, null);
        }

        private void SetEnableControl(bool IsEnable)
        {
            DataUtil.Enable_Control(IsEnable, this);
            this.g.AllowEditing = IsEnable;
            this.g.AllowDelete = IsEnable;
            // This is set after Enable_Control, so the creator combo stays disabled even when
            // IsEnable is true.
            this.cboMaNVLap.Enabled = false;
        }

        private void EnableButton(bool Del, bool Print)
        {
            this.btnF5.Enabled = Del;
            this.btnF9.Enabled = Print;
            // The permission call runs after both assignments, so any enabled state it sets is the
            // one that remains.
            UISetting.aaSetPermission(this, null);
        }

        /// <summary>
        /// Pulls two report tables for txtID1 (flag 0 and 1) and builds a TongCong text in row 0 of
        /// the first. Example: TotalAmount 100000, DiscAmount 5000, TotalPayment 95000, PaidAmount
        /// 20000, others 0 gives lines for 100,000, discount 5,000, payable 95,000, deposit 20,000
        /// and remaining 75,000.
        /// </summary>
        public void WriteXML_PhieuThanhToan()
        {
            DataSet set = new DataSet();
            DataTable table = BillBanHang.Getdata_Report_Reprint(this.txtID1.Text, this.lg, 0);
            DataTable table2 = BillBanHang.Getdata_Report_Reprint(this.txtID1.Text, this.lg, 1);
            // Adds a blank row when nothing is found, so every Rows[0] access below has a row to
            // read.
            if (table.Rows.Count == 0)
            {
                DataRow row = table.NewRow();
                table.Rows.Add(row);
            }
            DataUtil.AddColumn(table, "TongCong", null);
            // The amount line is always first; the lines that follow appear only when their amount
            // is non-zero, with DBNull counted as 0.
            string strExport = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Bill_Modules.Bill_BanHang.BillThamSo.strThanhTien + " ", Interaction.IIf(Information.IsDBNull(Strings.Format(table.Rows[0]["TotalAmount"], "#,##0")), 0, Strings.Format(table.Rows[0]["TotalAmount"], "#,##0"))), " "), "\r\n"));
            if (Operators.ConditionalCompareObjectNotEqual(Interaction.IIf(Information.IsDBNull(table.Rows[0]["CostAmount"]), 0, table.Rows[0]["CostAmount"]), 0, false))
            {
                strExport = strExport + Bill_Modules.Bill_BanHang.BillThamSo.strPhiPhucVu + " " + Strings.Format(table.Rows[0]["CostAmount"], "#,##0") + " \r\n";
            }
            if (Operators.ConditionalCompareObjectNotEqual(Interaction.IIf(Information.IsDBNull(table.Rows[0]["DiscAmount"]), 0, table.Rows[0]["DiscAmount"]), 0, false))
            {
                strExport = strExport + Bill_Modules.Bill_BanHang.BillThamSo.strGiamGia + " " + Strings.Format(table.Rows[0]["DiscAmount"], "#,##0") + " \r\n";
            }
            if (Operators.ConditionalCompareObjectNotEqual(Interaction.IIf(Information.IsDBNull(table.Rows[0]["VATAmount"]), 0, table.Rows[0]["VATAmount"]), 0, false))
            {
                strExport = strExport + Bill_Modules.Bill_BanHang.BillThamSo.strThue + " " + Strings.Format(table.Rows[0]["VATAmount"], "#,##0") + " \r\n";
            }
            // The payable line appears only if at least one of the service fee, discount or VAT is
            // non-zero.
            if (Conversions.ToBoolean(Operators.OrObject(Operators.OrObject(Operators.CompareObjectNotEqual(Interaction.IIf(Information.IsDBNull(table.Rows[0]["CostAmount"]), 0, table.Rows[0]["CostAmount"]), 0, false), Operators.CompareObjectNotEqual(Interaction.IIf(Information.IsDBNull(table.Rows[0]["DiscAmount"]), 0, table.Rows[0]["DiscAmount"]), 0, false)), Operators.CompareObjectNotEqual(Interaction.IIf(Information.IsDBNull(table.Rows[0]["VATAmount"]), 0, table.Rows[0]["VATAmount"]), 0, false))))
            {
                strExport = strExport + Bill_Modules.Bill_BanHang.BillThamSo.strTongTienPhaiTra + " " + Strings.Format(table.Rows[0]["TotalPayment"], "#,##0") + " \r\n";
            }
            if (Operators.ConditionalCompareObjectNotEqual(Interaction.IIf(Information.IsDBNull(table.Rows[0]["PaidAmount"]), 0, table.Rows[0]["PaidAmount"]), 0, false))
            {
                strExport = strExport + Bill_Modules.Bill_BanHang.BillThamSo.strDatCoc + " " + Strings.Format(table.Rows[0]["PaidAmount"], "#,##0") + " \r\n";
                // Remaining = TotalPayment − PaidAmount, falling back to 0.0 when the difference
                // cannot be converted.
                double num = Fields.ToDouble(Operators.SubtractObject(table.Rows[0]["TotalPayment"], table.Rows[0]["PaidAmount"]), 0.0);
                strExport = strExport + Bill_Modules.Bill_BanHang.BillThamSo.strConLai + " " + Strings.Format(num, "#,##0") + " \r\n";
            }
            table.Rows[0]["TongCong"] = strExport;
            // A one-row parameter table named ThamSo carries the system date and number formats to
            // the report.
            DataTable table3 = new DataTable();
            DataUtil.AddColumn(table3, "FormatDate", null);
            DataUtil.AddColumn(table3, "FormatNumReport", null);
            DataRow row2 = table3.NewRow();
            row2["FormatDate"] = ThamSoHeThong.FormatDate;
            row2["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
            table3.Rows.Add(row2);
            table3.TableName = "ThamSo";
            set.Tables.Add(table);
            set.Tables.Add(table2);
            set.Tables.Add(table3);
            POSReport.frmReport report = new POSReport.frmReport(set, "S04F_ChiTietHoaDonBan", "", "");
            report.Meta.TableCompany = "Table3";
            report.Meta.HasCompany = true;
            report.Show();
            Interaction.Beep();
        }

        /// <summary>
        /// Cancels the invoice after a confirmation that shows txtID2. The four updates share one
        /// transactional call, and the form closes only after it succeeds. On an exception, an
        /// error is shown and the form stays open.
        /// </summary>
        private void btnF5_Click(object sender, EventArgs e)
        {
            bool flag = Msg.ConfirmDelete(this.txtID2.Text) == DialogResult.No;
            if (!flag)
            {
                try
                {
                    // The ID is copied into a local before the delegate captures it.
                    string ID1 = this.txtID1.Text;
                    Db.ExecTranError(delegate(DbExecutor db)
                    {
                        db.ExecNonQuery("Update S04T_HOADONBAN_INFO set Huy = 1 where ID1=@ID1", new object[] { "@ID1", SqlDbType.NVarChar, ID1 });
                        db.ExecNonQuery("Update S04T_HOADONBAN_ITEM set Huy = 1 where ID1=@ID1", new object[] { "@ID1", SqlDbType.NVarChar, ID1 });
                        db.ExecNonQuery("Update S04T_PhieuTraHangKH_INFO set Huy = 1 where ID1=@ID1", new object[] { "@ID1", SqlDbType.NVarChar, ID1 });
                        db.ExecNonQuery("Update S04T_PhieuTraHangKH_ITEM set Huy = 1 where ID1=@ID1", new object[] { "@ID1", SqlDbType.NVarChar, ID1 });
                    }, null);
                    PrineVo.Views.Msg.DeleteOk(null);
                    base.Close();
                }
                catch (Exception ex)
                {
                    PrineVo.Views.Msg.DeleteError(ex);
                }
            }
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            this.WriteXML_PhieuThanhToan();
        }

        private void S04F_ChiTietHoaDonBan_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 acts only while the button is enabled and visible. Focus moves to the button
            // before the click handler runs.
            bool flag = e.KeyCode == Keys.F5 && this.btnF5.Enabled && this.btnF5.Visible;
            if (flag)
            {
                this.btnF5.Focus();
                this.btnF5_Click(null, null);
            }
            // flag2 is the negation, so F9 prints only when the key is F9 and the button is
            // enabled and visible. This check is separate from the F5 check above.
            bool flag2 = e.KeyCode != Keys.F9 || (!this.btnF9.Enabled || !this.btnF9.Visible);
            if (!flag2)
            {
                this.btnF9_Click(null, null);
            }
        }

        private void S04F_ChiTietHoaDonBan_Load(object sender, EventArgs e)
        {
            Bill_Mod_BanHang.BillSettings.SetupFilePhieuThanhToan();
            // The combos receive their lists before ReadOnlyMode pushes header values into them.
            this.cboLoaiThanhToan.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_HinhThucTT_TM();
            this.cboMaNVLap.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhanVien();
            this.cboMaKH.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_KhachHang();
            this.cboNVPVu.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhanVien();
            this.cboNVChonMon.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhanVien();
            UISetting.aaSet_Control(this, null);
            // In New mode nothing more happens here, so the controls stay blank.
            bool flag = base.Mode != Status_Form.ReadOnly;
            if (!flag)
            {
                this.ReadOnlyMode();
            }
        }

        /// <summary>
        /// If the ID matches no header row, the controls, buttons and labels keep their designer
        /// state. Otherwise the record is shown locked, with both buttons enabled subject to
        /// permissions.
        /// </summary>
        private void ReadOnlyMode()
        {
            this.LoadOneItem(this.strID1, this.lg);
            bool flag = this.dtInfo.Rows.Count > 0;
            if (flag)
            {
                this.drInfo = this.dtInfo.Rows[0];
                this.Mode = Status_Form.ReadOnly;
                this.SetDataControl();
                this.SetEnableControl(false);
                this.EnableButton(true, true);
                this.txtID2.Enabled = false;
                // Each time label is rewritten only when its column is non-null, for example "Giờ
                // vào: 05/03/2021  14:30:00" with two spaces before the time. Otherwise the
                // designer caption stays.
                bool flag2 = !Information.IsDBNull(this.dtInfo.Rows[0]["Field3"]);
                if (flag2)
                {
                    this.lblGioVao.Text = "Giờ vào: " + Strings.Format(this.dtInfo.Rows[0]["Field3"], "dd/MM/yyyy  HH:mm:ss");
                }
                bool flag3 = !Information.IsDBNull(this.dtInfo.Rows[0]["GioInBill"]);
                if (flag3)
                {
                    this.lblGioInBill.Text = "Giờ in hóa đơn: " + Strings.Format(this.dtInfo.Rows[0]["GioInBill"], "dd/MM/yyyy  HH:mm:ss");
                }
                bool flag4 = Information.IsDBNull(this.dtInfo.Rows[0]["GioLuuPhieu"]);
                if (!flag4)
                {
                    this.lblGioLuuPhieu.Text = "Giờ lưu hóa đơn: " + Strings.Format(this.dtInfo.Rows[0]["GioLuuPhieu"], "dd/MM/yyyy  HH:mm:ss");
                }
            }
        }

        /// <summary>
        /// components is disposed only on an explicit dispose, then the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            bool flag = disposing && this.components != null;
            if (flag)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: it hides the inherited btnF4 and wires Click, Load and KeyDown.
        /// BeginInit/EndInit bracket the grid setup. Each SetChildIndex(…, 0) moves a control to
        /// the front, so btnF9, set last, ends up topmost.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(S04F_ChiTietHoaDonBan));
            this.cboNVChonMon = new AdalineComboBox();
            this.cboLoaiThanhToan = new AdalineComboBox();
            this.txtID2 = new AdaTextBox();
            this.cboMaKH = new AdalineComboBox();
            this.dtpNgayLap = new AdaDateTimePicker();
            this.txtID1 = new AdaTextBox();
            this.txtGhiChu = new AdaTextBox();
            this.txtTamUng = new AdaTextBox();
            this.txtPhiPhucVu = new AdaTextBox();
            this.cboMaNVLap = new AdalineComboBox();
            this.cboNVPVu = new AdalineComboBox();
            this.txtTienPhiPhucVu = new AdaTextBox();
            this.txtTongTien = new AdaTextBox();
            this.txtTienHang = new AdaTextBox();
            this.cboThueSuat = new AdalineComboBox();
            this.txtCK = new AdaTextBox();
            this.txtTienCK = new AdaTextBox();
            this.txtTienThue = new AdaTextBox();
            this.g = new AdaGrid();
            this.txtSoKhachHang = new AdaTextBox();
            this.dtpNgayHT = new AdaDateTimePicker();
            this.txtMaKV = new AdaTextBox();
            this.txtMaBan = new AdaTextBox();
            this.lblGioVao = new Label();
            this.lblGioInBill = new Label();
            this.lblGioLuuPhieu = new Label();
            this.btnF9 = new MetroFramework.Controls.MetroLink();
            this.btnF5 = new MetroFramework.Controls.MetroLink();
            ((ISupportInitialize)this.g).BeginInit();
            base.SuspendLayout();
            this.btnF4.Location = new Point(646, 7);
            this.btnF4.Visible = false;
            this.btnESC.Location = new Point(716, 7);
            this.lblLine.Size = new Size(795, 1);
            this.cboNVChonMon.aaCodeWidth = 100;
            this.cboNVChonMon.aaLabel = "NV chọn món";
            this.cboNVChonMon.aaLabelWidth = 100;
            this.cboNVChonMon.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cboNVChonMon.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.cboNVChonMon.Label = "NV chọn món";
            this.cboNVChonMon.Location = new Point(7, 0xbd);
            this.cboNVChonMon.Margin = new Padding(5, 5, 7, 5);
            this.cboNVChonMon.Name = "cboNVChonMon";
            this.cboNVChonMon.Size = new Size(0x1a2, 0x19);
            this.cboNVChonMon.TabIndex = 0x71;
            this.cboNVChonMon.Tag = "";
            this.cboLoaiThanhToan.aaCodeWidth = 100;
            this.cboLoaiThanhToan.aaLabel = "Loại thanh toán";
            this.cboLoaiThanhToan.aaLabelWidth = 0x69;
            this.cboLoaiThanhToan.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cboLoaiThanhToan.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.cboLoaiThanhToan.Label = "Loại thanh toán";
            this.cboLoaiThanhToan.Location = new Point(0x1a7, 0x61);
            this.cboLoaiThanhToan.Margin = new Padding(5, 5, 7, 5);
            this.cboLoaiThanhToan.Name = "cboLoaiThanhToan";
            this.cboLoaiThanhToan.Size = new Size(0x165, 0x1a);
            this.cboLoaiThanhToan.TabIndex = 0x70;
            this.cboLoaiThanhToan.Tag = "";
            this.txtID2.aaCharacterCasing = CharacterCasing.Normal;
            this.txtID2.aaErrorMessage = "Required input";
            this.txtID2.aaFontText = new Font("Arial", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtID2.aaForeColor = SystemColors.WindowText;
            this.txtID2.aaForeColorLabel = Color.Black;
            this.txtID2.aaLabel = "Mã hóa đơn";
            this.txtID2.aaMaxLength = 0x7fff;
            this.txtID2.aaMultiline = false;
            this.txtID2.aaNegative = true;
            this.txtID2.aaOnlyNumber = false;
            this.txtID2.aaReadOnly = true;
            this.txtID2.aaSelectAllFocus = true;
            this.txtID2.aaTextAlign = HorizontalAlignment.Right;
            this.txtID2.aaVisibleText = true;
            this.txtID2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtID2.BackColor = Color.White;
            this.txtID2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtID2.IntValue = 0;
            this.txtID2.Label = "Mã hóa đơn";
            this.txtID2.Location = new Point(8, 0x4a);
            this.txtID2.Name = "txtID2";
            this.txtID2.NumValue = 0.0;
            this.txtID2.Size = new Size(0xe9, 0x18);
            this.txtID2.TabIndex = 0x6f;
            this.cboMaKH.aaCodeWidth = 100;
            this.cboMaKH.aaLabel = "Khách hàng";
            this.cboMaKH.aaLabelWidth = 100;
            this.cboMaKH.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cboMaKH.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.cboMaKH.Label = "Khách hàng";
            this.cboMaKH.Location = new Point(7, 120);
            this.cboMaKH.Margin = new Padding(5, 5, 7, 5);
            this.cboMaKH.Name = "cboMaKH";
            this.cboMaKH.Size = new Size(0x1a2, 0x19);
            this.cboMaKH.TabIndex = 0x67;
            this.dtpNgayLap.aaErrorMessage = "Required input";
            this.dtpNgayLap.aaForeColorLabel = Color.Black;
            this.dtpNgayLap.aaLabel = "Ngày lập";
            this.dtpNgayLap.aaLabelWidth = 0x46;
            this.dtpNgayLap.aaSeSelectionRange = new SelectionRange(new DateTime(0x7dc, 4, 4, 0, 0, 0, 0), new DateTime(0x7dc, 4, 4, 0, 0, 0, 0));
            this.dtpNgayLap.aaValue = new DateTime(0x76c, 1, 1, 0, 0, 0, 0);
            this.dtpNgayLap.aaVisibleText = true;
            this.dtpNgayLap.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.dtpNgayLap.BackColor = Color.White;
            this.dtpNgayLap.Enabled = false;
            this.dtpNgayLap.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtpNgayLap.Label = "Ngày lập";
            this.dtpNgayLap.Location = new Point(0xf7, 0x4a);
            this.dtpNgayLap.Name = "dtpNgayLap";
            this.dtpNgayLap.Size = new Size(0xb2, 0x18);
            this.dtpNgayLap.TabIndex = 110;
            this.dtpNgayLap.Value = new DateTime(0x76c, 1, 1, 0, 0, 0, 0);
            this.txtID1.aaCharacterCasing = CharacterCasing.Normal;
            this.txtID1.aaErrorMessage = "Required input";
            this.txtID1.aaFontText = new Font("Arial", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtID1.aaForeColor = SystemColors.WindowText;
            this.txtID1.aaForeColorLabel = Color.Black;
            this.txtID1.aaLabel = "Mã phiếu";
            this.txtID1.aaMaxLength = 0x7fff;
            this.txtID1.aaMultiline = false;
            this.txtID1.aaNegative = true;
            this.txtID1.aaOnlyNumber = false;
            this.txtID1.aaReadOnly = true;
            this.txtID1.aaSelectAllFocus = true;
            this.txtID1.aaTextAlign = HorizontalAlignment.Right;
            this.txtID1.aaVisibleText = true;
            this.txtID1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtID1.BackColor = Color.White;
            this.txtID1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtID1.IntValue = 0;
            this.txtID1.Label = "Mã phiếu";
            this.txtID1.Location = new Point(8, 0x33);
            this.txtID1.Name = "txtID1";
            this.txtID1.NumValue = 0.0;
            this.txtID1.Size = new Size(0x1a1, 0x18);
            this.txtID1.TabIndex = 0x66;
            this.txtGhiChu.aaCharacterCasing = CharacterCasing.Normal;
            this.txtGhiChu.aaErrorMessage = "Required input";
            this.txtGhiChu.aaFontText = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtGhiChu.aaForeColor = SystemColors.WindowText;
            this.txtGhiChu.aaForeColorLabel = Color.Black;
            this.txtGhiChu.aaLabel = "Ghi chú";
            this.txtGhiChu.aaMaxLength = 0x7fff;
            this.txtGhiChu.aaMultiline = false;
            this.txtGhiChu.aaNegative = true;
            this.txtGhiChu.aaOnlyNumber = false;
            this.txtGhiChu.aaReadOnly = false;
            this.txtGhiChu.aaSelectAllFocus = true;
            this.txtGhiChu.aaTextAlign = HorizontalAlignment.Left;
            this.txtGhiChu.aaVisibleText = true;
            this.txtGhiChu.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtGhiChu.BackColor = Color.White;
            this.txtGhiChu.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtGhiChu.IntValue = 0;
            this.txtGhiChu.Label = "Ghi chú";
            this.txtGhiChu.Location = new Point(8, 0xd4);
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.NumValue = 0.0;
            this.txtGhiChu.Size = new Size(0x1a1, 0x18);
            this.txtGhiChu.TabIndex = 0x6d;
            this.txtTamUng.aaCharacterCasing = CharacterCasing.Normal;
            this.txtTamUng.aaCustomFormat = "##,##0";
            this.txtTamUng.aaErrorMessage = "Required input";
            this.txtTamUng.aaFontText = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtTamUng.aaForeColor = SystemColors.WindowText;
            this.txtTamUng.aaForeColorLabel = Color.Black;
            this.txtTamUng.aaLabel = "Tạm ứng";
            this.txtTamUng.aaMaxLength = 20;
            this.txtTamUng.aaMultiline = false;
            this.txtTamUng.aaNegative = true;
            this.txtTamUng.aaOnlyNumber = true;
            this.txtTamUng.aaReadOnly = false;
            this.txtTamUng.aaSelectAllFocus = true;
            this.txtTamUng.aaTextAlign = HorizontalAlignment.Right;
            this.txtTamUng.aaVisibleText = true;
            this.txtTamUng.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtTamUng.BackColor = Color.White;
            this.txtTamUng.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtTamUng.IntValue = 0;
            this.txtTamUng.Label = "Tạm ứng";
            this.txtTamUng.Location = new Point(0x1ad, 0x4a);
            this.txtTamUng.Name = "txtTamUng";
            this.txtTamUng.NumValue = 0.0;
            this.txtTamUng.Size = new Size(0x15f, 0x18);
            this.txtTamUng.TabIndex = 0x6c;
            this.txtPhiPhucVu.aaCharacterCasing = CharacterCasing.Normal;
            this.txtPhiPhucVu.aaErrorMessage = "Required input";
            this.txtPhiPhucVu.aaFontText = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtPhiPhucVu.aaForeColor = SystemColors.WindowText;
            this.txtPhiPhucVu.aaForeColorLabel = Color.Black;
            this.txtPhiPhucVu.aaLabel = "Phí phục vụ";
            this.txtPhiPhucVu.aaMaxLength = 20;
            this.txtPhiPhucVu.aaMultiline = false;
            this.txtPhiPhucVu.aaNegative = true;
            this.txtPhiPhucVu.aaOnlyNumber = true;
            this.txtPhiPhucVu.aaReadOnly = false;
            this.txtPhiPhucVu.aaSelectAllFocus = true;
            this.txtPhiPhucVu.aaTextAlign = HorizontalAlignment.Right;
            this.txtPhiPhucVu.aaVisibleText = true;
            this.txtPhiPhucVu.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtPhiPhucVu.BackColor = Color.White;
            this.txtPhiPhucVu.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtPhiPhucVu.IntValue = 0;
            this.txtPhiPhucVu.Label = "Phí phục vụ";
            this.txtPhiPhucVu.Location = new Point(0x1ad, 0x33);
            this.txtPhiPhucVu.Name = "txtPhiPhucVu";
            this.txtPhiPhucVu.NumValue = 0.0;
            this.txtPhiPhucVu.Size = new Size(0xa1, 0x18);
            this.txtPhiPhucVu.TabIndex = 0x6a;
            this.cboMaNVLap.aaCodeWidth = 100;
            this.cboMaNVLap.aaLabel = "NV lập phiếu";
            this.cboMaNVLap.aaLabelWidth = 100;
            this.cboMaNVLap.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cboMaNVLap.Enabled = false;
            this.cboMaNVLap.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.cboMaNVLap.Label = "NV lập phiếu";
            this.cboMaNVLap.Location = new Point(7, 0xa6);
            this.cboMaNVLap.Margin = new Padding(5, 5, 7, 5);
            this.cboMaNVLap.Name = "cboMaNVLap";
            this.cboMaNVLap.Size = new Size(0x1a2, 0x19);
            this.cboMaNVLap.TabIndex = 0x69;
            this.cboMaNVLap.Tag = "";
            this.cboNVPVu.aaCodeWidth = 100;
            this.cboNVPVu.aaLabel = "NV phục vụ";
            this.cboNVPVu.aaLabelWidth = 100;
            this.cboNVPVu.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cboNVPVu.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.cboNVPVu.Label = "NV phục vụ";
            this.cboNVPVu.Location = new Point(7, 0x8f);
            this.cboNVPVu.Margin = new Padding(5, 5, 7, 5);
            this.cboNVPVu.Name = "cboNVPVu";
            this.cboNVPVu.Size = new Size(0x1a2, 0x19);
            this.cboNVPVu.TabIndex = 0x68;
            this.txtTienPhiPhucVu.aaCharacterCasing = CharacterCasing.Normal;
            this.txtTienPhiPhucVu.aaCustomFormat = "##,##0";
            this.txtTienPhiPhucVu.aaErrorMessage = "Required input";
            this.txtTienPhiPhucVu.aaFontText = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtTienPhiPhucVu.aaForeColor = SystemColors.WindowText;
            this.txtTienPhiPhucVu.aaForeColorLabel = Color.Black;
            this.txtTienPhiPhucVu.aaLabel = "%";
            this.txtTienPhiPhucVu.aaLabelWidth = 30;
            this.txtTienPhiPhucVu.aaMaxLength = 20;
            this.txtTienPhiPhucVu.aaMultiline = false;
            this.txtTienPhiPhucVu.aaNegative = true;
            this.txtTienPhiPhucVu.aaOnlyNumber = true;
            this.txtTienPhiPhucVu.aaReadOnly = false;
            this.txtTienPhiPhucVu.aaSelectAllFocus = true;
            this.txtTienPhiPhucVu.aaTextAlign = HorizontalAlignment.Right;
            this.txtTienPhiPhucVu.aaVisibleText = true;
            this.txtTienPhiPhucVu.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtTienPhiPhucVu.BackColor = Color.FromArgb(0xe4, 0xed, 0xf7);
            this.txtTienPhiPhucVu.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtTienPhiPhucVu.IntValue = 0;
            this.txtTienPhiPhucVu.Label = "%";
            this.txtTienPhiPhucVu.Location = new Point(0x24e, 0x33);
            this.txtTienPhiPhucVu.Name = "txtTienPhiPhucVu";
            this.txtTienPhiPhucVu.NumValue = 0.0;
            this.txtTienPhiPhucVu.Size = new Size(190, 0x18);
            this.txtTienPhiPhucVu.TabIndex = 0x6b;
            this.txtTongTien.aaCharacterCasing = CharacterCasing.Normal;
            this.txtTongTien.aaCustomFormat = "##,##0";
            this.txtTongTien.aaErrorMessage = "Required input";
            this.txtTongTien.aaFontText = new Font("Arial", 18f, FontStyle.Bold, GraphicsUnit.Point, 0xa3);
            this.txtTongTien.aaForeColor = Color.Red;
            this.txtTongTien.aaForeColorLabel = Color.Black;
            this.txtTongTien.aaLabel = "Tổng cộng";
            this.txtTongTien.aaMaxLength = 20;
            this.txtTongTien.aaMultiline = false;
            this.txtTongTien.aaNegative = true;
            this.txtTongTien.aaOnlyNumber = true;
            this.txtTongTien.aaReadOnly = true;
            this.txtTongTien.aaSelectAllFocus = true;
            this.txtTongTien.aaTextAlign = HorizontalAlignment.Right;
            this.txtTongTien.aaVisibleText = true;
            this.txtTongTien.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtTongTien.BackColor = Color.Transparent;
            this.txtTongTien.Font = new Font("Arial", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtTongTien.ForeColor = Color.Black;
            this.txtTongTien.IntValue = 0;
            this.txtTongTien.Label = "Tổng cộng";
            this.txtTongTien.Location = new Point(0x1ad, 0xc6);
            this.txtTongTien.Name = "txtTongTien";
            this.txtTongTien.NumValue = 0.0;
            this.txtTongTien.Size = new Size(0x15f, 0x20);
            this.txtTongTien.TabIndex = 120;
            this.txtTienHang.aaCharacterCasing = CharacterCasing.Normal;
            this.txtTienHang.aaCustomFormat = "##,##0";
            this.txtTienHang.aaErrorMessage = "Required input";
            this.txtTienHang.aaFontText = new Font("Arial", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0xa3);
            this.txtTienHang.aaForeColor = Color.FromArgb(0, 0, 0xc0);
            this.txtTienHang.aaForeColorLabel = Color.Black;
            this.txtTienHang.aaLabel = "Tổng tiền";
            this.txtTienHang.aaMaxLength = 20;
            this.txtTienHang.aaMultiline = false;
            this.txtTienHang.aaNegative = true;
            this.txtTienHang.aaOnlyNumber = true;
            this.txtTienHang.aaReadOnly = true;
            this.txtTienHang.aaSelectAllFocus = true;
            this.txtTienHang.aaTextAlign = HorizontalAlignment.Right;
            this.txtTienHang.aaVisibleText = true;
            this.txtTienHang.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtTienHang.BackColor = Color.Transparent;
            this.txtTienHang.Font = new Font("Arial", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtTienHang.ForeColor = Color.Black;
            this.txtTienHang.IntValue = 0;
            this.txtTienHang.Label = "Tổng tiền";
            this.txtTienHang.Location = new Point(0x1ad, 0x77);
            this.txtTienHang.Name = "txtTienHang";
            this.txtTienHang.NumValue = 0.0;
            this.txtTienHang.Size = new Size(0x15f, 0x1a);
            this.txtTienHang.TabIndex = 0x73;
            this.cboThueSuat.aaCodeWidth = 70;
            this.cboThueSuat.aaLabel = "VAT";
            this.cboThueSuat.aaLabelWidth = 100;
            this.cboThueSuat.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cboThueSuat.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.cboThueSuat.ForeColor = Color.Black;
            this.cboThueSuat.Label = "VAT";
            this.cboThueSuat.Location = new Point(0x1ac, 0xad);
            this.cboThueSuat.Margin = new Padding(5, 5, 7, 5);
            this.cboThueSuat.Name = "cboThueSuat";
            this.cboThueSuat.Size = new Size(0xb9, 0x19);
            this.cboThueSuat.TabIndex = 0x76;
            this.cboThueSuat.Tag = "";
            this.txtCK.aaCharacterCasing = CharacterCasing.Normal;
            this.txtCK.aaErrorMessage = "Required input";
            this.txtCK.aaFontText = new Font("Arial", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0xa3);
            this.txtCK.aaForeColor = Color.FromArgb(0, 0, 0xc0);
            this.txtCK.aaForeColorLabel = Color.Black;
            this.txtCK.aaLabel = "Chiết khấu";
            this.txtCK.aaMaxLength = 20;
            this.txtCK.aaMultiline = false;
            this.txtCK.aaNegative = true;
            this.txtCK.aaOnlyNumber = true;
            this.txtCK.aaReadOnly = false;
            this.txtCK.aaSelectAllFocus = true;
            this.txtCK.aaTextAlign = HorizontalAlignment.Right;
            this.txtCK.aaVisibleText = true;
            this.txtCK.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtCK.BackColor = Color.Transparent;
            this.txtCK.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtCK.ForeColor = Color.Black;
            this.txtCK.IntValue = 0;
            this.txtCK.Label = "Chiết khấu";
            this.txtCK.Location = new Point(0x1ad, 0x90);
            this.txtCK.Name = "txtCK";
            this.txtCK.NumValue = 0.0;
            this.txtCK.Size = new Size(0xb8, 0x1f);
            this.txtCK.TabIndex = 0x74;
            this.txtTienCK.aaCharacterCasing = CharacterCasing.Normal;
            this.txtTienCK.aaCustomFormat = "##,##0";
            this.txtTienCK.aaErrorMessage = "Required input";
            this.txtTienCK.aaFontText = new Font("Arial", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0xa3);
            this.txtTienCK.aaForeColor = Color.FromArgb(0, 0, 0xc0);
            this.txtTienCK.aaForeColorLabel = Color.Black;
            this.txtTienCK.aaLabel = "%";
            this.txtTienCK.aaLabelWidth = 30;
            this.txtTienCK.aaMaxLength = 20;
            this.txtTienCK.aaMultiline = false;
            this.txtTienCK.aaNegative = true;
            this.txtTienCK.aaOnlyNumber = true;
            this.txtTienCK.aaReadOnly = false;
            this.txtTienCK.aaSelectAllFocus = true;
            this.txtTienCK.aaTextAlign = HorizontalAlignment.Right;
            this.txtTienCK.aaVisibleText = true;
            this.txtTienCK.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtTienCK.BackColor = Color.Transparent;
            this.txtTienCK.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtTienCK.ForeColor = Color.Black;
            this.txtTienCK.IntValue = 0;
            this.txtTienCK.Label = "%";
            this.txtTienCK.Location = new Point(0x264, 0x90);
            this.txtTienCK.Name = "txtTienCK";
            this.txtTienCK.NumValue = 0.0;
            this.txtTienCK.Size = new Size(0xa8, 0x1d);
            this.txtTienCK.TabIndex = 0x75;
            this.txtTienThue.aaCharacterCasing = CharacterCasing.Normal;
            this.txtTienThue.aaCustomFormat = "##,##0";
            this.txtTienThue.aaErrorMessage = "Required input";
            this.txtTienThue.aaFontText = new Font("Arial", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0xa3);
            this.txtTienThue.aaForeColor = Color.FromArgb(0, 0, 0xc0);
            this.txtTienThue.aaForeColorLabel = Color.Black;
            this.txtTienThue.aaLabel = "%";
            this.txtTienThue.aaLabelWidth = 30;
            this.txtTienThue.aaMaxLength = 20;
            this.txtTienThue.aaMultiline = false;
            this.txtTienThue.aaNegative = true;
            this.txtTienThue.aaOnlyNumber = true;
            this.txtTienThue.aaReadOnly = true;
            this.txtTienThue.aaSelectAllFocus = true;
            this.txtTienThue.aaTextAlign = HorizontalAlignment.Right;
            this.txtTienThue.aaVisibleText = true;
            this.txtTienThue.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtTienThue.BackColor = Color.Transparent;
            this.txtTienThue.Font = new Font("Arial", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtTienThue.ForeColor = Color.Black;
            this.txtTienThue.IntValue = 0;
            this.txtTienThue.Label = "%";
            this.txtTienThue.Location = new Point(0x264, 0xac);
            this.txtTienThue.Name = "txtTienThue";
            this.txtTienThue.NumValue = 0.0;
            this.txtTienThue.Size = new Size(0xa8, 0x1d);
            this.txtTienThue.TabIndex = 0x77;
            this.g.aaColNotNull = "";
            this.g.AutoClipboard = true;
            this.g.BackColor = Color.White;
            this.g.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.g.DragMode = DragModeEnum.AutomaticMove;
            this.g.EditorText = "";
            this.g.ExtendLastCol = true;
            this.g.Font = new Font("Arial", 10f);
            this.g.KeyActionEnter = KeyActionEnum.MoveAcross;
            this.g.KeyActionTab = KeyActionEnum.MoveAcross;
            this.g.Location = new Point(5, 0x122);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = ScrollFlags.ShowScrollTips | ScrollFlags.AlwaysVisible;
            this.g.SelectionMode = SelectionModeEnum.Cell;
            this.g.ShowCellLabels = true;
            this.g.Size = new Size(0x30b, 0xb7);
            this.g.TabIndex = 0x79;
            this.txtSoKhachHang.aaCharacterCasing = CharacterCasing.Normal;
            this.txtSoKhachHang.aaErrorMessage = "Required input";
            this.txtSoKhachHang.aaFontText = new Font("Arial", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtSoKhachHang.aaForeColor = SystemColors.WindowText;
            this.txtSoKhachHang.aaForeColorLabel = Color.Black;
            this.txtSoKhachHang.aaLabel = "Số KH";
            this.txtSoKhachHang.aaMaxLength = 20;
            this.txtSoKhachHang.aaMultiline = false;
            this.txtSoKhachHang.aaNegative = true;
            this.txtSoKhachHang.aaOnlyNumber = true;
            this.txtSoKhachHang.aaReadOnly = true;
            this.txtSoKhachHang.aaSelectAllFocus = true;
            this.txtSoKhachHang.aaTextAlign = HorizontalAlignment.Right;
            this.txtSoKhachHang.aaVisibleText = true;
            this.txtSoKhachHang.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtSoKhachHang.BackColor = Color.White;
            this.txtSoKhachHang.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtSoKhachHang.IntValue = 0;
            this.txtSoKhachHang.Label = "Số KH";
            this.txtSoKhachHang.Location = new Point(8, 0x61);
            this.txtSoKhachHang.Name = "txtSoKhachHang";
            this.txtSoKhachHang.NumValue = 0.0;
            this.txtSoKhachHang.Size = new Size(0xe9, 0x18);
            this.txtSoKhachHang.TabIndex = 0xe0;
            this.dtpNgayHT.aaErrorMessage = "Required input";
            this.dtpNgayHT.aaForeColorLabel = Color.Black;
            this.dtpNgayHT.aaLabel = "Ngày HT";
            this.dtpNgayHT.aaLabelWidth = 0x46;
            this.dtpNgayHT.aaSeSelectionRange = new SelectionRange(new DateTime(0x7dc, 4, 4, 0, 0, 0, 0), new DateTime(0x7dc, 4, 4, 0, 0, 0, 0));
            this.dtpNgayHT.aaValue = new DateTime(0x76c, 1, 1, 0, 0, 0, 0);
            this.dtpNgayHT.aaVisibleText = true;
            this.dtpNgayHT.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.dtpNgayHT.BackColor = Color.White;
            this.dtpNgayHT.Enabled = false;
            this.dtpNgayHT.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtpNgayHT.Label = "Ngày HT";
            this.dtpNgayHT.Location = new Point(0xf7, 0x61);
            this.dtpNgayHT.Name = "dtpNgayHT";
            this.dtpNgayHT.Size = new Size(0xb2, 0x18);
            this.dtpNgayHT.TabIndex = 0xe7;
            this.dtpNgayHT.Value = new DateTime(0x76c, 1, 1, 0, 0, 0, 0);
            this.txtMaKV.aaCharacterCasing = CharacterCasing.Normal;
            this.txtMaKV.aaErrorMessage = "Required input";
            this.txtMaKV.aaFontText = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtMaKV.aaForeColor = SystemColors.WindowText;
            this.txtMaKV.aaForeColorLabel = Color.Black;
            this.txtMaKV.aaLabel = "Khu vực";
            this.txtMaKV.aaMaxLength = 0x7fff;
            this.txtMaKV.aaMultiline = false;
            this.txtMaKV.aaNegative = true;
            this.txtMaKV.aaOnlyNumber = false;
            this.txtMaKV.aaReadOnly = false;
            this.txtMaKV.aaSelectAllFocus = true;
            this.txtMaKV.aaTextAlign = HorizontalAlignment.Left;
            this.txtMaKV.aaVisibleText = true;
            this.txtMaKV.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtMaKV.BackColor = Color.White;
            this.txtMaKV.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtMaKV.IntValue = 0;
            this.txtMaKV.Label = "Khu vực";
            this.txtMaKV.Location = new Point(8, 0xeb);
            this.txtMaKV.Name = "txtMaKV";
            this.txtMaKV.NumValue = 0.0;
            this.txtMaKV.Size = new Size(0xcf, 0x18);
            this.txtMaKV.TabIndex = 0xef;
            this.txtMaBan.aaCharacterCasing = CharacterCasing.Normal;
            this.txtMaBan.aaErrorMessage = "Required input";
            this.txtMaBan.aaFontText = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtMaBan.aaForeColor = SystemColors.WindowText;
            this.txtMaBan.aaForeColorLabel = Color.Black;
            this.txtMaBan.aaLabel = "Bàn";
            this.txtMaBan.aaMaxLength = 0x7fff;
            this.txtMaBan.aaMultiline = false;
            this.txtMaBan.aaNegative = true;
            this.txtMaBan.aaOnlyNumber = false;
            this.txtMaBan.aaReadOnly = false;
            this.txtMaBan.aaSelectAllFocus = true;
            this.txtMaBan.aaTextAlign = HorizontalAlignment.Left;
            this.txtMaBan.aaVisibleText = true;
            this.txtMaBan.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtMaBan.BackColor = Color.White;
            this.txtMaBan.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtMaBan.IntValue = 0;
            this.txtMaBan.Label = "Bàn";
            this.txtMaBan.Location = new Point(0xdb, 0xeb);
            this.txtMaBan.Name = "txtMaBan";
            this.txtMaBan.NumValue = 0.0;
            this.txtMaBan.Size = new Size(0xce, 0x18);
            this.txtMaBan.TabIndex = 240;
            this.lblGioVao.Font = new Font("Arial", 9.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0xa3);
            this.lblGioVao.ForeColor = Color.Blue;
            this.lblGioVao.Location = new Point(0x55, 0x109);
            this.lblGioVao.Name = "lblGioVao";
            this.lblGioVao.Size = new Size(0x155, 0x13);
            this.lblGioVao.TabIndex = 0xf1;
            this.lblGioVao.Text = "Giờ vào:";
            this.lblGioVao.TextAlign = ContentAlignment.MiddleRight;
            this.lblGioInBill.Font = new Font("Arial", 9.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0xa3);
            this.lblGioInBill.ForeColor = Color.Blue;
            this.lblGioInBill.Location = new Point(0x1b7, 240);
            this.lblGioInBill.Name = "lblGioInBill";
            this.lblGioInBill.Size = new Size(0x155, 0x13);
            this.lblGioInBill.TabIndex = 250;
            this.lblGioInBill.Text = "Giờ in bill:";
            this.lblGioInBill.TextAlign = ContentAlignment.MiddleRight;
            this.lblGioLuuPhieu.Font = new Font("Arial", 9.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0xa3);
            this.lblGioLuuPhieu.ForeColor = Color.Blue;
            this.lblGioLuuPhieu.Location = new Point(0x1b7, 0x109);
            this.lblGioLuuPhieu.Name = "lblGioLuuPhieu";
            this.lblGioLuuPhieu.Size = new Size(0x155, 0x13);
            this.lblGioLuuPhieu.TabIndex = 0xfb;
            this.lblGioLuuPhieu.Text = "Giờ lưu hóa đơn:";
            this.lblGioLuuPhieu.TextAlign = ContentAlignment.MiddleRight;
            this.btnF9.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnF9.Image = Bill_Modules.Properties.Resources.btnF9;
            this.btnF9.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnF9.ImageSize = 0x20;
            this.btnF9.Location = new Point(0x1ed, 7);
            this.btnF9.Name = "btnF9";
            this.btnF9.NoFocusImage = Bill_Modules.Properties.Resources.btnF9_NoFocus;
            this.btnF9.Size = new Size(0x4c, 0x24);
            this.btnF9.TabIndex = 0x5e0;
            this.btnF9.Tag = "L,S";
            this.btnF9.Text = "In ấn";
            this.btnF9.TextAlign = ContentAlignment.MiddleRight;
            this.btnF9.UseSelectable = true;
            this.btnF9.UseStyleColors = true;
            this.btnF9.Click += new EventHandler(this.btnF9_Click);
            this.btnF5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnF5.Image = Bill_Modules.Properties.Resources.btnF5;
            this.btnF5.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnF5.ImageSize = 0x20;
            this.btnF5.Location = new Point(0x23f, 7);
            this.btnF5.Name = "btnF5";
            this.btnF5.NoFocusImage = Bill_Modules.Properties.Resources.btnF5_NoFocus;
            this.btnF5.Size = new Size(0x41, 0x24);
            this.btnF5.TabIndex = 0x5df;
            this.btnF5.Tag = "L,S";
            this.btnF5.Text = "Xóa";
            this.btnF5.TextAlign = ContentAlignment.MiddleRight;
            this.btnF5.UseSelectable = true;
            this.btnF5.UseStyleColors = true;
            this.btnF5.Click += new EventHandler(this.btnF5_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.ClientSize = new Size(0x319, 0x205);
            base.Controls.Add(this.btnF9);
            base.Controls.Add(this.btnF5);
            base.Controls.Add(this.lblGioLuuPhieu);
            base.Controls.Add(this.lblGioInBill);
            base.Controls.Add(this.lblGioVao);
            base.Controls.Add(this.txtGhiChu);
            base.Controls.Add(this.txtMaBan);
            base.Controls.Add(this.txtMaKV);
            base.Controls.Add(this.cboMaKH);
            base.Controls.Add(this.dtpNgayHT);
            base.Controls.Add(this.txtID1);
            base.Controls.Add(this.dtpNgayLap);
            base.Controls.Add(this.txtSoKhachHang);
            base.Controls.Add(this.g);
            base.Controls.Add(this.txtTongTien);
            base.Controls.Add(this.txtTienHang);
            base.Controls.Add(this.cboThueSuat);
            base.Controls.Add(this.txtCK);
            base.Controls.Add(this.txtTienCK);
            base.Controls.Add(this.txtTienThue);
            base.Controls.Add(this.cboNVChonMon);
            base.Controls.Add(this.cboLoaiThanhToan);
            base.Controls.Add(this.txtID2);
            base.Controls.Add(this.txtTamUng);
            base.Controls.Add(this.txtPhiPhucVu);
            base.Controls.Add(this.cboMaNVLap);
            base.Controls.Add(this.cboNVPVu);
            base.Controls.Add(this.txtTienPhiPhucVu);
            base.MaximizeBox = false;
            base.Name = "S04F_ChiTietHoaDonBan";
            this.Text = "CHI TIẾT HÓA ĐƠN BÁN";
            base.Load += new EventHandler(this.S04F_ChiTietHoaDonBan_Load);
            base.KeyDown += new KeyEventHandler(this.S04F_ChiTietHoaDonBan_KeyDown);
            base.Controls.SetChildIndex(this.txtTienPhiPhucVu, 0);
            base.Controls.SetChildIndex(this.cboNVPVu, 0);
            base.Controls.SetChildIndex(this.cboMaNVLap, 0);
            base.Controls.SetChildIndex(this.txtPhiPhucVu, 0);
            base.Controls.SetChildIndex(this.txtTamUng, 0);
            base.Controls.SetChildIndex(this.txtID2, 0);
            base.Controls.SetChildIndex(this.cboLoaiThanhToan, 0);
            base.Controls.SetChildIndex(this.cboNVChonMon, 0);
            base.Controls.SetChildIndex(this.txtTienThue, 0);
            base.Controls.SetChildIndex(this.txtTienCK, 0);
            base.Controls.SetChildIndex(this.txtCK, 0);
            base.Controls.SetChildIndex(this.cboThueSuat, 0);
            base.Controls.SetChildIndex(this.txtTienHang, 0);
            base.Controls.SetChildIndex(this.txtTongTien, 0);
            base.Controls.SetChildIndex(this.g, 0);
            base.Controls.SetChildIndex(this.txtSoKhachHang, 0);
            base.Controls.SetChildIndex(this.dtpNgayLap, 0);
            base.Controls.SetChildIndex(this.txtID1, 0);
            base.Controls.SetChildIndex(this.dtpNgayHT, 0);
            base.Controls.SetChildIndex(this.cboMaKH, 0);
            base.Controls.SetChildIndex(this.txtMaKV, 0);
            base.Controls.SetChildIndex(this.txtMaBan, 0);
            base.Controls.SetChildIndex(this.txtGhiChu, 0);
            base.Controls.SetChildIndex(this.lblGioVao, 0);
            base.Controls.SetChildIndex(this.lblGioInBill, 0);
            base.Controls.SetChildIndex(this.lblGioLuuPhieu, 0);
            base.Controls.SetChildIndex(this.btnF4, 0);
            base.Controls.SetChildIndex(this.btnESC, 0);
            base.Controls.SetChildIndex(this.lblLine, 0);
            base.Controls.SetChildIndex(this.btnF5, 0);
            base.Controls.SetChildIndex(this.btnF9, 0);
            ((ISupportInitialize)this.g).EndInit();
            base.ResumeLayout(false);
        }
    }
}
