/*
 * A Windows Forms screen that lists and records deposit receipts for one customer, area, table and
 * bill, whose values the caller sets through the public properties before the form loads. On load,
 * LoadData fills the grid from BillThuChi.GetList_PhieuDatCoc and puts the form in read mode. Add
 * or Edit sets ID1 and unlocks the amount box, and the base save path calls AdalineSaveData, which
 * passes ID1, the header values and the amount to BillThuChi.TaoPhieuThuDatCoc and then reloads.
 * Delete flags rows in two tables, and closing reports the grid's TongTien total through
 * TongTienCoc.
 */
namespace Bill_Modules.Bill_BanHang.ThuNgan
{
using GlobalRequest = PrineVo.GlobalRequest;
    using TalriRo;
    using TalriRoData;
    using PrineVo;
    using PrineVo.Views;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class S04F_DatCoc : AdalineFormEdit
    {
        private AdaTextBox txtMaKV;
        private AdaTextBox txtMaBan;
        private AdaTextBox txtTienCoc;
        private AdaGrid g;
        private PrineVo.AdaTextBox txtID1;
        private PrineVo.AdaDateTimePicker dtpNgayLap;
        private Label lblChiTiet;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// The Load handler reads these properties once, and each LoadData and save call reads them
        /// again, so they must be set before the form is shown.
        /// </summary>
        public string SoHD { get; set; }

        public string MaKH { get; set; }

        public string MaKV { get; set; }

        public string MaBan { get; set; }

        public string DiaChi { get; set; }

        public string DienThoai { get; set; }

        /// <summary>
        /// Emptied by Add. Edit, a grid click and Delete set it to the grid's current ID. It is the
        /// key sent to TaoPhieuThuDatCoc and used by the delete updates.
        /// </summary>
        public string ID1 { get; set; }

        /// <summary>
        /// Raised only from AdalineFormCancelClose, with the sum of the loaded TongTien column.
        /// </summary>
        public event TongTienCocEventHandler TongTienCoc;

        private IContainer components = null;

        public S04F_DatCoc()
        {
            this.InitializeComponent();
        }

        private void S04F_DatCoc_Load(object sender, System.EventArgs e)
        {
            this.txtMaKV.Text = this.MaKV;
            this.txtMaBan.Text = this.MaBan;
            this.LoadData(false);
        }

        public override void AdalineSaveData()
        {
            // A zero or negative amount returns early with a warning, so the buttons stay in
            // editing state and the user can correct the amount and save again.
            double tienCoc = this.txtTienCoc.GetDouble();
            if (tienCoc <= 0)
            {
                Msg.Warning("Tiền cọc phải lớn hơn 0", null);
                return;
            }

            S05T_ThuChiTien.BillThuChi.TaoPhieuThuDatCoc(this.ID1,
                                                            this.SoHD,
                                                            this.MaKH,
                                                            this.MaKV,
                                                            this.MaBan,
                                                            tienCoc,
                                                            this.DiaChi,
                                                            this.DienThoai);
            Msg.Info("Đặt cọc thành công", "");
            // LoadData sets these same button states again and sets Mode to ReadRecord.
            this.EnableButton(sua: true, them: true, xoa: true, luu: false, InAn: true);
            this.LoadData();
        }

        public override bool AdalineFormCancelClose(object sender, FormClosingEventArgs e)
        {
            if (this.TongTienCoc != null)
            {
                // The total covers only the rows the last LoadData fetched. Handlers get it each
                // time the close check runs, before the base class makes its decision.
                this.TongTienCoc(DataUtil.Sum_Col(this.g.DataSource as DataTable, "TongTien", ""));
            }

            return base.AdalineFormCancelClose(sender, e);
        }


        private void LoadData(bool export = false)
        {
            // These literal codes, the "v" argument and the empty string are passed on unchanged.
            // The export flag becomes 1 or 0 in the last argument.
            string hienthi = "TTK";
            string loaithu = "TM";
            var data = S05T_ThuChiTien.BillThuChi.GetList_PhieuDatCoc(hienthi, loaithu, GlobalRequest.Request.EmpID,
                                                    this.MaKH,
                                                    this.strUser,
                                                    "",
                                                    this.MaKV,
                                                    this.MaBan,
                                                    this.SoHD,
                                                    "v",
                                                    export ? 1 : 0);
            // Redraw is turned off while the data is bound and the saved layout is applied, so the
            // grid repaints once.
            this.g.Redraw = false;
            this.g.DataSource = data;
            this.g.SetFormatGrid("S05F_PhieuDatCoc.g", 3);
            this.g.Redraw = true;

            // Every reload puts the form back into browse state, so any add or edit in progress is
            // dropped.
            this.EnableButton(true, true, true, false, true);
            this.Mode = Status_Form.ReadRecord;
        }

        /// <summary>
        /// The parameter order is sua, them, xoa, luu, which differs from the F2, F3, F4, F5 button
        /// order. In the positional calls, the fourth argument enables Save.
        /// </summary>
        private void EnableButton(bool sua, bool them, bool xoa, bool luu, bool InAn)
        {
            this.btnF2.Enabled = sua;
            this.btnF3.Enabled = them;
            this.btnF4.Enabled = luu;
            this.btnF5.Enabled = xoa;
            // The amount box is editable exactly when Save is enabled, so txtTienCoc is open
            // while adding or editing and locked otherwise.
            this.txtTienCoc.aaReadOnly = !luu;
            // These two boxes are only ever filled by g_Click, so they stay disabled in every
            // mode.
            this.txtID1.Enabled = false;
            this.dtpNgayLap.Enabled = false;
        }


        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            this.LoadData(export: false);
            this.Mode = Status_Form.ReadRecord;
        }

        private void btnF3_Click(object sender, System.EventArgs e)
        {
            // Only Save stays enabled. The empty ID1 is what AdalineSaveData sends for a new
            // receipt.
            this.EnableButton(false, false, false, true, false);
            this.ID1 = "";
            this.Mode = Status_Form.Add;
        }

        private void btnF2_Click(object sender, System.EventArgs e)
        {
            this.EnableButton(false, false, false, true, false);
            this.ID1 = this.g.ID;
            this.Mode = Status_Form.Edit;
        }

        private void btnF5_Click(object sender, System.EventArgs e)
        {
            // Xóa cái mà show ra Msg
            string value = this.g.GetValueString("ID2", "");
            // The prompt shows the row's ID2 value, but the rows are matched by ID1, which comes
            // from g.ID.
            if (Msg.ConfirmDelete(value) != DialogResult.Yes)
            {
                return;
            }

            this.ID1 = this.g.ID;
            Db.ExecTran((DbExecutor db) =>
            {
                // Doubling single quotes keeps the ID inside the N'...' literal. A null ID becomes
                // an empty string.
                string id = (this.ID1 ?? "").Replace("'", "''");
                // Rows are flagged with Huy=1, not deleted, and only rows where ThuChi is 'Thu'
                // are affected. Both updates run in one ExecTran callback. The second lambda shows
                // any exception, and the third shows success and reloads the grid.
                db.ExecNonQuery("Update S05T_ThuChiTien set Huy=1 where ID1=N'" + id + "' and ThuChi='Thu'");
                db.ExecNonQuery("Update S05T_ThuChiTien_TM set Huy=1 where ID1=N'" + id + "' and ThuChi='Thu'");
            }, ex =>
            {
                Msg.DeleteError(ex);
            }, () =>
            {
                Msg.DeleteOk(null);
                this.LoadData();
            });
        }

        private void btnF4_Click(object sender, System.EventArgs e)
        {
        }

        private void g_Click(object sender, System.EventArgs e)
        {
            // In Add mode a grid click must not change ID1 nor overwrite the amount being
            // typed with a row's TongTien.
            if (this.Mode == Status_Form.Add)
                return;

            // In Edit mode, clicking another row changes ID1 and replaces the amount with that
            // row's TongTien. An empty ID leaves the detail boxes unchanged.
            this.ID1 = this.g.ID;
            if (string.IsNullOrEmpty(this.ID1))
            {
                return;
            }

            this.txtID1.Text = this.g.GetValueString("ID2");
            this.dtpNgayLap.Value = Fields.ToDateTime(this.g.GetValue("NgayLap"));
            this.txtTienCoc.Text = this.g.GetValueString("TongTien");
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer wires the Load, grid Click, F2, F3, F5 and Refresh handlers here. btnF4 is
        /// given a location but no Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S04F_DatCoc));
            this.txtMaKV = new PrineVo.AdaTextBox();
            this.txtMaBan = new PrineVo.AdaTextBox();
            this.txtTienCoc = new PrineVo.AdaTextBox();
            this.g = new PrineVo.AdaGrid();
            this.txtID1 = new PrineVo.AdaTextBox();
            this.dtpNgayLap = new PrineVo.AdaDateTimePicker();
            this.lblChiTiet = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(959, 7);
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(1028, 7);
            // 
            // btnF3
            // 
            this.btnF3.Location = new System.Drawing.Point(728, 7);
            this.btnF3.Click += new System.EventHandler(this.btnF3_Click);
            // 
            // btnF2
            // 
            this.btnF2.Location = new System.Drawing.Point(814, 7);
            this.btnF2.Click += new System.EventHandler(this.btnF2_Click);
            // 
            // btnF5
            // 
            this.btnF5.Location = new System.Drawing.Point(887, 7);
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(626, 7);
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblLineHeader
            // 
            this.lblLineHeader.Size = new System.Drawing.Size(1786, 1);
            // 
            // txtMaKV
            // 
            this.txtMaKV.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMaKV.aaErrorMessage = "Required input";
            this.txtMaKV.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMaKV.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMaKV.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtMaKV.aaLabel = "Khu vực";
            this.txtMaKV.aaMaxLength = 32767;
            this.txtMaKV.aaMultiline = false;
            this.txtMaKV.aaNegative = true;
            this.txtMaKV.aaOnlyNumber = false;
            this.txtMaKV.aaReadOnly = true;
            this.txtMaKV.aaSelectAllFocus = false;
            this.txtMaKV.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMaKV.aaVisibleText = true;
            this.txtMaKV.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtMaKV.BackColor = System.Drawing.Color.Transparent;
            this.txtMaKV.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMaKV.IntValue = 0;
            this.txtMaKV.Label = "Khu vực";
            this.txtMaKV.Location = new System.Drawing.Point(13, 52);
            this.txtMaKV.Name = "txtMaKV";
            this.txtMaKV.NumValue = 0D;
            this.txtMaKV.Size = new System.Drawing.Size(410, 24);
            this.txtMaKV.TabIndex = 2;
            // 
            // txtMaBan
            // 
            this.txtMaBan.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMaBan.aaErrorMessage = "Required input";
            this.txtMaBan.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMaBan.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMaBan.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtMaBan.aaLabel = "Bàn";
            this.txtMaBan.aaMaxLength = 32767;
            this.txtMaBan.aaMultiline = false;
            this.txtMaBan.aaNegative = true;
            this.txtMaBan.aaOnlyNumber = false;
            this.txtMaBan.aaReadOnly = true;
            this.txtMaBan.aaSelectAllFocus = false;
            this.txtMaBan.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMaBan.aaVisibleText = true;
            this.txtMaBan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtMaBan.BackColor = System.Drawing.Color.Transparent;
            this.txtMaBan.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtMaBan.IntValue = 0;
            this.txtMaBan.Label = "Bàn";
            this.txtMaBan.Location = new System.Drawing.Point(13, 75);
            this.txtMaBan.Name = "txtMaBan";
            this.txtMaBan.NumValue = 0D;
            this.txtMaBan.Size = new System.Drawing.Size(410, 24);
            this.txtMaBan.TabIndex = 3;
            // 
            // txtTienCoc
            // 
            this.txtTienCoc.aaAllowNull = false;
            this.txtTienCoc.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTienCoc.aaErrorMessage = "Required input";
            this.txtTienCoc.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTienCoc.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTienCoc.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTienCoc.aaLabel = "Tiền cọc";
            this.txtTienCoc.aaMaxLength = 20;
            this.txtTienCoc.aaMultiline = false;
            this.txtTienCoc.aaNegative = true;
            this.txtTienCoc.aaOnlyNumber = true;
            this.txtTienCoc.aaReadOnly = false;
            this.txtTienCoc.aaSelectAllFocus = false;
            this.txtTienCoc.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTienCoc.aaVisibleText = true;
            this.txtTienCoc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTienCoc.BackColor = System.Drawing.Color.Transparent;
            this.txtTienCoc.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtTienCoc.IntValue = 0;
            this.txtTienCoc.Label = "Tiền cọc";
            this.txtTienCoc.Location = new System.Drawing.Point(13, 98);
            this.txtTienCoc.Name = "txtTienCoc";
            this.txtTienCoc.NumValue = 0D;
            this.txtTienCoc.Size = new System.Drawing.Size(410, 24);
            this.txtTienCoc.TabIndex = 4;
            // 
            // g
            // 
            this.g.aaColNotNull = "";
            this.g.AllowEditing = false;
            this.g.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.g.AutoClipboard = true;
            this.g.BackColor = System.Drawing.Color.White;
            this.g.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.g.DragMode = C1.Win.C1FlexGrid.DragModeEnum.Manual;
            this.g.EditorText = "";
            this.g.ExtendLastCol = true;
            this.g.Font = new System.Drawing.Font("Arial", 10F);
            this.g.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.Location = new System.Drawing.Point(0, 157);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)((C1.Win.C1FlexGrid.ScrollFlags.ShowScrollLeft | C1.Win.C1FlexGrid.ScrollFlags.ShowScrollRight)));
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ColumnRange;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(1099, 272);
            this.g.TabIndex = 12;
            this.g.TabStop = false;
            this.g.Click += new System.EventHandler(this.g_Click);
            // 
            // txtID1
            // 
            this.txtID1.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtID1.aaErrorMessage = "Required input";
            this.txtID1.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtID1.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtID1.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtID1.aaLabel = "Số phiếu";
            this.txtID1.aaMaxLength = 32767;
            this.txtID1.aaMultiline = false;
            this.txtID1.aaNegative = true;
            this.txtID1.aaOnlyNumber = false;
            this.txtID1.aaReadOnly = true;
            this.txtID1.aaSelectAllFocus = false;
            this.txtID1.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtID1.aaVisibleText = true;
            this.txtID1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtID1.BackColor = System.Drawing.Color.Transparent;
            this.txtID1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.txtID1.IntValue = 0;
            this.txtID1.Label = "Số phiếu";
            this.txtID1.Location = new System.Drawing.Point(469, 52);
            this.txtID1.Name = "txtID1";
            this.txtID1.NumValue = 0D;
            this.txtID1.Size = new System.Drawing.Size(286, 24);
            this.txtID1.TabIndex = 13;
            // 
            // dtpNgayLap
            // 
            this.dtpNgayLap.aaErrorMessage = "Required input";
            this.dtpNgayLap.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpNgayLap.aaLabel = "Ngày";
            this.dtpNgayLap.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2018, 8, 29, 0, 0, 0, 0), new System.DateTime(2018, 8, 29, 0, 0, 0, 0));
            this.dtpNgayLap.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayLap.aaVisibleText = true;
            this.dtpNgayLap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpNgayLap.BackColor = System.Drawing.Color.Transparent;
            this.dtpNgayLap.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.dtpNgayLap.Label = "Ngày";
            this.dtpNgayLap.Location = new System.Drawing.Point(469, 75);
            this.dtpNgayLap.Name = "dtpNgayLap";
            this.dtpNgayLap.Size = new System.Drawing.Size(286, 24);
            this.dtpNgayLap.TabIndex = 15;
            this.dtpNgayLap.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // lblChiTiet
            // 
            this.lblChiTiet.AutoSize = true;
            this.lblChiTiet.BackColor = System.Drawing.Color.Transparent;
            this.lblChiTiet.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChiTiet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblChiTiet.Location = new System.Drawing.Point(13, 133);
            this.lblChiTiet.Name = "lblChiTiet";
            this.lblChiTiet.Size = new System.Drawing.Size(142, 21);
            this.lblChiTiet.TabIndex = 17;
            this.lblChiTiet.Text = "Danh sách đã thu";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.label1.Location = new System.Drawing.Point(152, 147);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(947, 1);
            this.label1.TabIndex = 18;
            // 
            // S04F_DatCoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1099, 432);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblChiTiet);
            this.Controls.Add(this.dtpNgayLap);
            this.Controls.Add(this.txtID1);
            this.Controls.Add(this.g);
            this.Controls.Add(this.txtTienCoc);
            this.Controls.Add(this.txtMaBan);
            this.Controls.Add(this.txtMaKV);
            this.Name = "S04F_DatCoc";
            this.Text = "Đặt cọc";
            this.Load += new System.EventHandler(this.S04F_DatCoc_Load);
            this.Controls.SetChildIndex(this.lblLineHeader, 0);
            this.Controls.SetChildIndex(this.btnF3, 0);
            this.Controls.SetChildIndex(this.btnF2, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            this.Controls.SetChildIndex(this.btnRefresh, 0);
            this.Controls.SetChildIndex(this.txtMaKV, 0);
            this.Controls.SetChildIndex(this.txtMaBan, 0);
            this.Controls.SetChildIndex(this.txtTienCoc, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.txtID1, 0);
            this.Controls.SetChildIndex(this.dtpNgayLap, 0);
            this.Controls.SetChildIndex(this.lblChiTiet, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Receives the summed TongTien of the grid as a double.
        /// </summary>
        public delegate void TongTienCocEventHandler(double tongTien);
    }
}
