/*
 * Edits one VIP card row of table S07T_TheVip in a form built on AdalineFormEdit. The constructor
 * picks new or edit mode from the card code passed in. Load fills date defaults and the discount
 * tier table, then NewMode or ReadOnlyMode loads the row into dtInfo/drInfo and binds it to the
 * controls. The F2, F3, F4 and F5 buttons move the form between edit, new, save and delete, and
 * Mode decides which buttons are enabled and whether closing asks first. Saving copies the control
 * values into drInfo and writes dtInfo back inside a transaction.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TalriRo;
using PrineVo;
using S07_KhuyenMai;
using TalriRoData;
using PrineVo.Views;

namespace Bill_Modules.Bill_KhuyenMai
{
	public class S07F_TheVip : AdalineFormEdit
	{
		/// <summary>
		/// Card code used by GetData's query: set by the constructor, replaced by the saved code
		/// after F4, and set to "Nothing" by F3.
		/// </summary>
		private string strMaThe;
		
		/// <summary>
		/// dtInfo holds the query result and drInfo is its row bound to the controls; Save writes
		/// dtInfo, so drInfo must belong to it.
		/// </summary>
		private DataTable dtInfo;
		private DataRow drInfo = null;
		
        /// <summary>
        /// True when the counter proposed no code for a new card: the code field is then locked and
        /// Save draws the code inside the transaction.
        /// </summary>
        private bool sdCT = false;
        /// <summary>
        /// Discount tiers with TuGiaTri, DenGiaTri and ChietKhau columns, matched in
        /// txtSoDiemMacDinh_Validated.
        /// </summary>
        private DataTable dtMucChietKhau;
        /// <summary>
        /// Set after a successful save and passed to OnReload when the saved form closes.
        /// </summary>
        private bool isUpdate = false;

        private System.ComponentModel.IContainer components;
        private AdaCheckBox chkSuDung;
        private AdaTextBox txtGhiChu;
        private AdaTextBox txtHeSoQuyDoiDiem;
        private AdaTextBox txtMucChietKhau;
        private AdaDateTimePicker dtpNgayHetHan;
        private AdaDateTimePicker dtpNgayPhatHanh;
        private AdaTextBox txtDienThoai;
        private AdaTextBox txtDiaChi;
        private AdaTextBox txtTenKH;
        private AdaTextBox txtTenThe_E;
        private AdaTextBox txtTenThe_V;
        private AdaTextBox txtMaThe2;
        private AdaTextBox txtMaThe;
        private AdaDateTimePicker dtpSinhNhat;
        private GroupBox GroupBox1;
        private GroupBox GroupBox2;
        private AdaDateTimePicker dtpNgayTao;
        private Label Label1;
        private Label Label2;
        private Label Label4;
        private Label Label5;
        private AdaTextBox txtHeSoQuyDoiDiem_SoDiem;
        private Label Label8;
        private AdaTextBox txtSoDiemMacDinh;
        private Label Label6;
        private AdaTextBox txtDiemTichLuy;
        private Label Label3;

		/// <summary>
		/// An empty code opens a blank new card (IsNew); any other code opens that card read-only
		/// (isEdit).
		/// </summary>
		public S07F_TheVip(string MaKH = "")
		{
			InitializeComponent();
			this.strMaThe = MaKH;
            this.Mode = (string.IsNullOrEmpty(MaKH)) ? Status_Form.IsNew : Status_Form.isEdit;
		}

		
		private void S07F_TheVip_Load(System.Object sender, System.EventArgs e)
		{
			try
			{
                // LoadData runs first so the tier table exists before ReadOnlyMode recomputes the
                // discount from it.
                LoadData(0);
                if (this.Mode == Status_Form.IsNew) NewMode();
                else if (this.Mode == Status_Form.isEdit) ReadOnlyMode();
				
                UISetting.aaSet_Control(this, null);
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
		}
		
		private void btnF2_Click(object sender, System.EventArgs e)
		{
			EditMode();
		}
		
		private void btnF3_Click(object sender, System.EventArgs e)
		{
			// Unless a card really has this code, NewMode's lookup finds no row and starts a blank
			// record.
			strMaThe = "Nothing";
			NewMode();
		}
		
		private void btnF4_Click(object sender, System.EventArgs e)
		{
			try
            {
                string strMess = CheckDataBeforeSave();
                if (!string.Equals(strMess, ""))
                {
                    Msg.Warning(strMess);
                    return;
                }

                // Controls are copied into drInfo before Save writes dtInfo. The form is then
                // locked, and strMaThe takes the saved code so later lookups use it.
                GetDataControl();
                Save();
                SaveMode();
                strMaThe = txtMaThe.Text;
                Msg.SaveOk();
                isUpdate = true;
            }
            catch (Exception ex)
            {
                Msg.SaveError(ex);
            }
		}
		
		private void btnF5_Click(object sender, System.EventArgs e)
		{
            try
            {
                // Only an explicit Yes deletes; any other answer leaves the card untouched.
                if (Msg.Question("Bạn có chắc muốn xoá: " + txtMaThe.Text + " ?", "") != DialogResult.Yes) return;

                Delete();
                Msg.DeleteOk();

                // Passes the deleted code to OnReload before the form closes.
                OnReload(true, false, txtMaThe.Text);
                this.Close();
            }
            catch (Exception ex)
            {
                Msg.DeleteError(ex);
            }
		}
		
		private void TangCongTo()
		{
            ModCounter.GhiTangCounter("TheVip", null);
		}
		
        /// <summary>
        /// Type 0 resets the dates: issue and creation become now, and expiry becomes 31 December
        /// five years ahead (in 2024 that is 2029-12-31). Both types reload the tiers. On error the
        /// message is shown and dtMucChietKhau keeps its old value.
        /// </summary>
        private void LoadData(int Type = 0)
        {
            try
            {
                if (Type == 0)
                {
                    dtpNgayPhatHanh.Value = DateTime.Now;
                    dtpNgayTao.Value = DateTime.Now;

                    dtpNgayHetHan.Value = new DateTime(DateTime.Now.Year + 5, 12, 31);
                    dtMucChietKhau = BillKhuyenMai.GetDataMucChietKhau();
                }
                else
                    dtMucChietKhau = BillKhuyenMai.GetDataMucChietKhau();
            }
            catch (Exception ex)
            {
                Msg.LoadDataError(ex);
            }
        }
		
        private void GetData()
        {
            dtInfo = Db.QueryReturnTable("select * from dbo.S07T_TheVip where MaThe=@MaThe", "@MaThe", SqlDbType.NVarChar, this.strMaThe);
        }
		
        private void GetDataControl()
        {
            DataUtil.GetDataFromControl(ref drInfo, this);
        }
		
        private void SetDataControl()
        {
            DataUtil.SetDataToControl(drInfo, this, null);
        }

		private void SetEnableControl(bool IsEnable)
		{
			DataUtil.Enable_Control(IsEnable, this);
		}
		
		private void EnableButton(bool Sua, bool Them, bool Luu, bool Xoa)
		{
			btnF2.Enabled = Sua;
			btnF3.Enabled = Them;
			btnF4.Enabled = Luu;
			btnF5.Enabled = Xoa;

            UISetting.aaSetPermission(this, null);
        }
		
		/// <summary>
		/// Collects every failure message; an empty result means valid. iTabFalse remembers only
		/// the first failing field, so focus goes to the code (1), the Vietnamese name (2) or the
		/// issue date (4).
		/// </summary>
		private string CheckDataBeforeSave()
		{
			string strMess = "";
            int iTabFalse = 0;

            if (string.Equals(txtMaThe.Text, ""))
            {
                strMess += "Chưa nhập mã thẻ.\r\n";

                if (iTabFalse == 0) iTabFalse = 1;
            }

            string MessageError = "";

            // The message from IsValidNhapMa is appended after the "Mã thẻ" prefix.
            if (!txtMaThe.IsValidNhapMa(ref MessageError))
            {
                strMess += "Mã thẻ " + MessageError + "\r\n";

                if (iTabFalse == 0) iTabFalse = 1;
            }

            if (string.Equals(txtTenThe_V.Text, ""))
			{
				strMess += "Tên thẻ không được bỏ trống.\r\n";

                if (iTabFalse == 0) iTabFalse = 2;
            }

            // An issue date counts as empty only when it equals 1970-01-01 exactly.
            if (DateTime.Compare(dtpNgayPhatHanh.Value, new DateTime(1970, 1, 1)) == 0)
            {
                strMess += "Ngày phát hành không được bỏ trống.";

                if (iTabFalse == 0) iTabFalse = 4;
            }

            switch (iTabFalse)
            {
                case 1:
                    txtMaThe.Focus();
                    break;
                case 2:
                    txtTenThe_V.Focus();
                    break;
                case 4:
                    dtpNgayPhatHanh.Focus();
                    break;
            }

            return strMess;
		}
		
        /// <summary>
        /// For a new card with an auto code, the code is taken with the transaction's db and
        /// written into drInfo before UpdateTable. The counter is increased only for new rows,
        /// after the update.
        /// </summary>
        private void Save()
        {
            Db.ExecTranError(db =>
            {
                if (Mode == Status_Form.IsNew & sdCT)
                {
                    txtMaThe.Text = ModCounter.TheVip.GetID2(db);
                    drInfo["MaThe"] = txtMaThe.Text;
                }
                db.UpdateTable("select * from S07T_TheVip", dtInfo);

                if (Mode == Status_Form.IsNew)
                {
                    ModCounter.TheVip.IncreID2(db);
                }
            }, ex =>
            {
                // On failure a new row is reset to Added, after AcceptChanges, because
                // DataRow.SetAdded works only on Unchanged rows. A retried save then inserts it
                // again.
                if (Mode == Status_Form.IsNew)
                {
                    dtInfo.AcceptChanges();
                    dtInfo.Rows[0].SetAdded();
                }
            });
        }

        private void Delete()
        {
            Db.ExecTranError(db =>
            {
                // Deletes by the code shown in the field, which stays locked while a card is
                // loaded.
                db.ExecNonQuery("delete S07T_TheVip where MaThe=@MaThe", "@MaThe", SqlDbType.NVarChar, txtMaThe.Text);
            }, null);
        }
		
		/// <summary>
		/// If no row matches strMaThe, a new row is added to dtInfo so UpdateTable inserts it. If
		/// one matches, it is bound instead and Mode becomes isAppend.
		/// </summary>
		private void NewMode()
		{
            GetData();
            if (dtInfo.Rows.Count == 0)
            {
                drInfo = dtInfo.NewRow();
                Mode = Status_Form.IsNew;
                dtInfo.Rows.Add(drInfo);
                // A new card starts blank, in use.
                UISetting.RefreshDataOnControl(this);
                chkSuDung.Checked = true;
                dtpSinhNhat.Value = AdaDateTimePicker.EmptyDate;
                // Asks the counter for the next code without a transaction; an empty answer
                // switches to drawing the code at save time.
                txtMaThe.Text = ModCounter.TheVip.GetID2();

                SetEnableControl(true);
                EnableButton(false, false, true, false);
                // With an empty code the field is locked, sdCT is set and typing starts at the
                // card name.
                if (txtMaThe.IsEmpty == true)
                {
                    txtMaThe.Enabled = false;
                    sdCT = true;
                    txtTenThe_V.Focus();
                }
                else
                {
                    txtMaThe.Enabled = true;
                    sdCT = false;
                    txtMaThe.Focus();
                }
            }
            else if (dtInfo.Rows.Count > 0)
            {
                drInfo = dtInfo.Rows[0];
                Mode = Status_Form.isAppend;
                SetDataControl();
                
                SetEnableControl(true);
                EnableButton(false, true, true, false);
                if (txtMaThe.IsEmpty == true)
                {
                    txtMaThe.Enabled = false;
                    txtTenThe_V.Focus();
                }
                else
                {
                    txtMaThe.Enabled = true;
                    txtMaThe.Focus();
                }
            }
            // Runs for both branches: the dates are reset, and the names and point fields are
            // overwritten with new-card defaults even when an existing row was bound.
            dtpNgayTao.Value = DateTime.Now;
            LoadData(0);

            txtMaThe2.Text = "";
            txtTenThe_V.Text = "";
            txtTenThe_E.Text = "";
            txtDiemTichLuy.Text = "0";
            txtHeSoQuyDoiDiem.Text = "1";
            txtHeSoQuyDoiDiem_SoDiem.Text = "1";
            txtSoDiemMacDinh.Text = "0";
            txtMucChietKhau.Text = "0";
        }
		
		/// <summary>
		/// Binds the card disabled with Edit, New and Delete available. If no row is found, nothing
		/// changes and Mode stays isEdit.
		/// </summary>
		private void ReadOnlyMode()
		{
			
            GetData();
            if (dtInfo.Rows.Count > 0)
            {
                drInfo = dtInfo.Rows[0];
                Mode = Status_Form.isEdit;
                SetDataControl();
                
                SetEnableControl(false);
                EnableButton(true, true, false, true);
				txtMaThe.Enabled = false;
                // Recomputes the discount shown from the loaded points.
                txtSoDiemMacDinh_Validated(null, null);
            }
		}
		
		/// <summary>
		/// The code stays locked, since the query and delete use it as the key.
		/// </summary>
		private void EditMode()
		{
            Mode = Status_Form.isAppend;
            SetEnableControl(true);
			txtMaThe.Enabled = false;
            EnableButton(false, true, true, true);
            txtTenThe_V.Focus();
		}
		
		/// <summary>
		/// isSaved makes closing skip the prompt and call OnReload.
		/// </summary>
		private void SaveMode()
		{
            SetEnableControl(false);
            EnableButton(true, true, false, true);
			txtMaThe.Enabled = false;
            Mode = Status_Form.isSaved;
		}
		
		private void S07F_TheVip_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{

			// While a card is unsaved, any answer other than Yes cancels the close.
			if (Mode == Status_Form.IsNew || Mode == Status_Form.isAppend)
            {
                if (Msg.QuestionClose() == DialogResult.Yes) return;

                // Bỏ qua sự kiện form closing (Form không đóng)
                e.Cancel = true;
            }
            else if (Mode == Status_Form.isSaved)
            {
                OnReload(false, isUpdate, string.Empty);
            }
		}
		
        /// <summary>
        /// Copies the Vietnamese name into the English name only while the English name is empty.
        /// </summary>
        private void txtTenThe_V_Validated(System.Object sender, System.EventArgs e)
        {
            if (!string.Equals(txtTenThe_E.Text, "")) return;

            txtTenThe_E.Text = txtTenThe_V.Text;
        }
		
		private void LinkLabel1_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
            LoadData(1);
		}
		
        /// <summary>
        /// Adds the default points and the accumulated points, then picks the tier where TuGiaTri
        /// &lt;= sum &lt; DenGiaTri. For example, 50 + 150 = 200 in a 100–500 tier gives that
        /// tier's ChietKhau. No match or several matches give 0. Text that will not parse reports
        /// an error and leaves the discount as it was.
        /// </summary>
        private void txtSoDiemMacDinh_Validated(System.Object sender, System.EventArgs e)
        {
            try
            {
                // With no tiers loaded, the current discount is kept.
                if (dtMucChietKhau.Rows.Count == 0) return;

                DataRow[] dr = dtMucChietKhau.Select(
                    (double.Parse(txtSoDiemMacDinh.Text) + double.Parse(txtDiemTichLuy.Text)).ToString()
                    + " >= TuGiaTri and "
                    + (double.Parse(txtSoDiemMacDinh.Text) + double.Parse(txtDiemTichLuy.Text)).ToString()
                    + " < DenGiaTri"
                    );

                if (dr.Length == 1)
                    txtMucChietKhau.Text = dr[0]["ChietKhau"].ToString();
                else
                    txtMucChietKhau.Text = "0";
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadData(1);
        }

        private void GroupBox2_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Releases the designer container before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls, and connects the handlers: button clicks, Load,
        /// FormClosing and the Validated events of the Vietnamese name and default points fields.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkSuDung = new AdaCheckBox();
            this.txtGhiChu = new AdaTextBox();
            this.txtHeSoQuyDoiDiem = new AdaTextBox();
            this.txtMucChietKhau = new AdaTextBox();
            this.dtpNgayHetHan = new AdaDateTimePicker();
            this.dtpNgayPhatHanh = new AdaDateTimePicker();
            this.txtDienThoai = new AdaTextBox();
            this.txtDiaChi = new AdaTextBox();
            this.txtTenKH = new AdaTextBox();
            this.txtTenThe_E = new AdaTextBox();
            this.txtTenThe_V = new AdaTextBox();
            this.txtMaThe2 = new AdaTextBox();
            this.txtMaThe = new AdaTextBox();
            this.dtpSinhNhat = new AdaDateTimePicker();
            this.GroupBox1 = new GroupBox();
            this.Label3 = new Label();
            this.txtSoDiemMacDinh = new AdaTextBox();
            this.txtDiemTichLuy = new AdaTextBox();
            this.Label6 = new Label();
            this.Label8 = new Label();
            this.txtHeSoQuyDoiDiem_SoDiem = new AdaTextBox();
            this.Label5 = new Label();
            this.Label4 = new Label();
            this.Label2 = new Label();
            this.Label1 = new Label();
            this.GroupBox2 = new GroupBox();
            this.dtpNgayTao = new AdaDateTimePicker();
            this.GroupBox1.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new Point(845, 6);
            this.btnF4.Click += new EventHandler(this.btnF4_Click);
            // 
            // btnESC
            // 
            this.btnESC.Location = new Point(910, 6);
            // 
            // btnF3
            // 
            this.btnF3.Location = new Point(594, 6);
            this.btnF3.Click += new EventHandler(this.btnF3_Click);
            // 
            // btnF2
            // 
            this.btnF2.Location = new Point(686, 6);
            this.btnF2.Click += new EventHandler(this.btnF2_Click);
            // 
            // btnF5
            // 
            this.btnF5.Location = new Point(767, 6);
            this.btnF5.Click += new EventHandler(this.btnF5_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new Point(489, 6);
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // lblLineHeader
            // 
            this.lblLineHeader.Size = new Size(984, 1);
            // 
            // chkSuDung
            // 
            this.chkSuDung.aaLabel = "Sử dụng";
            this.chkSuDung.AutoSize = true;
            this.chkSuDung.BackColor = Color.White;
            this.chkSuDung.Checked = true;
            this.chkSuDung.CheckState = CheckState.Checked;
            this.chkSuDung.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkSuDung.Location = new Point(296, 44);
            this.chkSuDung.Margin = new Padding(4);
            this.chkSuDung.Name = "chkSuDung";
            this.chkSuDung.Size = new Size(76, 20);
            this.chkSuDung.TabIndex = 2;
            this.chkSuDung.Text = "Sử dụng";
            this.chkSuDung.UseCustomBackColor = false;
            this.chkSuDung.UseCustomForeColor = false;
            this.chkSuDung.UseSelectable = false;
            this.chkSuDung.UseStyleColors = false;
            this.chkSuDung.UseVisualStyleBackColor = false;
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.aaCharacterCasing = CharacterCasing.Normal;
            this.txtGhiChu.aaCustomFormat = "##,##0.########";
            this.txtGhiChu.aaErrorMessage = "Required input";
            this.txtGhiChu.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtGhiChu.aaForeColor = SystemColors.WindowText;
            this.txtGhiChu.aaForeColorLabel = Color.Black;
            this.txtGhiChu.aaLabel = "Ghi chú";
            this.txtGhiChu.aaLabelSize = 9;
            this.txtGhiChu.aaMaxLength = 32767;
            this.txtGhiChu.aaMultiline = true;
            this.txtGhiChu.aaNegative = true;
            this.txtGhiChu.aaOnlyNumber = false;
            this.txtGhiChu.aaReadOnly = false;
            this.txtGhiChu.aaSelectAllFocus = true;
            this.txtGhiChu.aaTextAlign = HorizontalAlignment.Left;
            this.txtGhiChu.aaVisibleText = true;
            this.txtGhiChu.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtGhiChu.BackColor = Color.White;
            this.txtGhiChu.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtGhiChu.IntValue = 0;
            this.txtGhiChu.Label = "Ghi chú";
            this.txtGhiChu.Location = new Point(6, 127);
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.NumValue = 0D;
            this.txtGhiChu.Size = new Size(442, 69);
            this.txtGhiChu.TabIndex = 4;
            // 
            // txtHeSoQuyDoiDiem
            // 
            this.txtHeSoQuyDoiDiem.aaCharacterCasing = CharacterCasing.Normal;
            this.txtHeSoQuyDoiDiem.aaCustomFormat = "##,##0.########";
            this.txtHeSoQuyDoiDiem.aaErrorMessage = "Required input";
            this.txtHeSoQuyDoiDiem.aaFontText = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.txtHeSoQuyDoiDiem.aaForeColor = SystemColors.WindowText;
            this.txtHeSoQuyDoiDiem.aaForeColorLabel = Color.Black;
            this.txtHeSoQuyDoiDiem.aaLabel = "Hệ số quy đổi điểm";
            this.txtHeSoQuyDoiDiem.aaLabelSize = 9;
            this.txtHeSoQuyDoiDiem.aaLabelWidth = 120;
            this.txtHeSoQuyDoiDiem.aaMaxLength = 20;
            this.txtHeSoQuyDoiDiem.aaMultiline = false;
            this.txtHeSoQuyDoiDiem.aaNegative = true;
            this.txtHeSoQuyDoiDiem.aaOnlyNumber = true;
            this.txtHeSoQuyDoiDiem.aaReadOnly = false;
            this.txtHeSoQuyDoiDiem.aaSelectAllFocus = true;
            this.txtHeSoQuyDoiDiem.aaTextAlign = HorizontalAlignment.Right;
            this.txtHeSoQuyDoiDiem.aaVisibleText = true;
            this.txtHeSoQuyDoiDiem.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtHeSoQuyDoiDiem.BackColor = Color.White;
            this.txtHeSoQuyDoiDiem.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtHeSoQuyDoiDiem.IntValue = 0;
            this.txtHeSoQuyDoiDiem.Label = "Hệ số quy đổi điểm";
            this.txtHeSoQuyDoiDiem.Location = new Point(6, 159);
            this.txtHeSoQuyDoiDiem.Name = "txtHeSoQuyDoiDiem";
            this.txtHeSoQuyDoiDiem.NumValue = 0D;
            this.txtHeSoQuyDoiDiem.Size = new Size(273, 24);
            this.txtHeSoQuyDoiDiem.TabIndex = 7;
            // 
            // txtMucChietKhau
            // 
            this.txtMucChietKhau.aaCharacterCasing = CharacterCasing.Normal;
            this.txtMucChietKhau.aaCustomFormat = "##,##0.########";
            this.txtMucChietKhau.aaErrorMessage = "Required input";
            this.txtMucChietKhau.aaFontText = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.txtMucChietKhau.aaForeColor = SystemColors.WindowText;
            this.txtMucChietKhau.aaForeColorLabel = Color.Black;
            this.txtMucChietKhau.aaLabel = "Mức chiết khấu";
            this.txtMucChietKhau.aaLabelSize = 9;
            this.txtMucChietKhau.aaMaxLength = 20;
            this.txtMucChietKhau.aaMultiline = false;
            this.txtMucChietKhau.aaNegative = true;
            this.txtMucChietKhau.aaOnlyNumber = true;
            this.txtMucChietKhau.aaReadOnly = true;
            this.txtMucChietKhau.aaSelectAllFocus = true;
            this.txtMucChietKhau.aaTextAlign = HorizontalAlignment.Right;
            this.txtMucChietKhau.aaVisibleText = true;
            this.txtMucChietKhau.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtMucChietKhau.BackColor = Color.White;
            this.txtMucChietKhau.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMucChietKhau.IntValue = 0;
            this.txtMucChietKhau.Label = "Mức chiết khấu";
            this.txtMucChietKhau.Location = new Point(282, 205);
            this.txtMucChietKhau.Name = "txtMucChietKhau";
            this.txtMucChietKhau.NumValue = 0D;
            this.txtMucChietKhau.Size = new Size(201, 24);
            this.txtMucChietKhau.TabIndex = 10;
            // 
            // dtpNgayHetHan
            // 
            this.dtpNgayHetHan.aaErrorMessage = "Required input";
            this.dtpNgayHetHan.aaForeColorLabel = Color.Black;
            this.dtpNgayHetHan.aaLabel = "Ngày hết hạn";
            this.dtpNgayHetHan.aaLabelWidth = 120;
            this.dtpNgayHetHan.aaSeSelectionRange = new SelectionRange(new DateTime(2012, 5, 14, 0, 0, 0, 0), new DateTime(2012, 5, 14, 0, 0, 0, 0));
            this.dtpNgayHetHan.aaValue = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayHetHan.aaVisibleText = true;
            this.dtpNgayHetHan.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.dtpNgayHetHan.BackColor = Color.White;
            this.dtpNgayHetHan.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayHetHan.Label = "Ngày hết hạn";
            this.dtpNgayHetHan.Location = new Point(6, 136);
            this.dtpNgayHetHan.Name = "dtpNgayHetHan";
            this.dtpNgayHetHan.Size = new Size(273, 24);
            this.dtpNgayHetHan.TabIndex = 6;
            this.dtpNgayHetHan.Value = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // dtpNgayPhatHanh
            // 
            this.dtpNgayPhatHanh.aaErrorMessage = "Required input";
            this.dtpNgayPhatHanh.aaForeColorLabel = Color.Black;
            this.dtpNgayPhatHanh.aaLabel = "Ngày phát hành";
            this.dtpNgayPhatHanh.aaLabelWidth = 120;
            this.dtpNgayPhatHanh.aaSeSelectionRange = new SelectionRange(new DateTime(2012, 5, 14, 0, 0, 0, 0), new DateTime(2012, 5, 14, 0, 0, 0, 0));
            this.dtpNgayPhatHanh.aaValue = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayPhatHanh.aaVisibleText = true;
            this.dtpNgayPhatHanh.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.dtpNgayPhatHanh.BackColor = Color.White;
            this.dtpNgayPhatHanh.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayPhatHanh.Label = "Ngày phát hành";
            this.dtpNgayPhatHanh.Location = new Point(6, 113);
            this.dtpNgayPhatHanh.Name = "dtpNgayPhatHanh";
            this.dtpNgayPhatHanh.Size = new Size(273, 24);
            this.dtpNgayPhatHanh.TabIndex = 5;
            this.dtpNgayPhatHanh.Value = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // txtDienThoai
            // 
            this.txtDienThoai.aaCharacterCasing = CharacterCasing.Normal;
            this.txtDienThoai.aaCustomFormat = "##,##0.########";
            this.txtDienThoai.aaErrorMessage = "Required input";
            this.txtDienThoai.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtDienThoai.aaForeColor = SystemColors.WindowText;
            this.txtDienThoai.aaForeColorLabel = Color.Black;
            this.txtDienThoai.aaLabel = "Điện thoại";
            this.txtDienThoai.aaLabelSize = 9;
            this.txtDienThoai.aaMaxLength = 32767;
            this.txtDienThoai.aaMultiline = false;
            this.txtDienThoai.aaNegative = true;
            this.txtDienThoai.aaOnlyNumber = false;
            this.txtDienThoai.aaReadOnly = false;
            this.txtDienThoai.aaSelectAllFocus = true;
            this.txtDienThoai.aaTextAlign = HorizontalAlignment.Left;
            this.txtDienThoai.aaVisibleText = true;
            this.txtDienThoai.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtDienThoai.BackColor = Color.White;
            this.txtDienThoai.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDienThoai.IntValue = 0;
            this.txtDienThoai.Label = "Điện thoại";
            this.txtDienThoai.Location = new Point(6, 104);
            this.txtDienThoai.Name = "txtDienThoai";
            this.txtDienThoai.NumValue = 0D;
            this.txtDienThoai.Size = new Size(273, 24);
            this.txtDienThoai.TabIndex = 2;
            // 
            // txtDiaChi
            // 
            this.txtDiaChi.aaCharacterCasing = CharacterCasing.Normal;
            this.txtDiaChi.aaCustomFormat = "##,##0.########";
            this.txtDiaChi.aaErrorMessage = "Required input";
            this.txtDiaChi.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtDiaChi.aaForeColor = SystemColors.WindowText;
            this.txtDiaChi.aaForeColorLabel = Color.Black;
            this.txtDiaChi.aaLabel = "Địa chỉ";
            this.txtDiaChi.aaLabelSize = 9;
            this.txtDiaChi.aaMaxLength = 32767;
            this.txtDiaChi.aaMultiline = true;
            this.txtDiaChi.aaNegative = true;
            this.txtDiaChi.aaOnlyNumber = false;
            this.txtDiaChi.aaReadOnly = false;
            this.txtDiaChi.aaSelectAllFocus = true;
            this.txtDiaChi.aaTextAlign = HorizontalAlignment.Left;
            this.txtDiaChi.aaVisibleText = true;
            this.txtDiaChi.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtDiaChi.BackColor = Color.White;
            this.txtDiaChi.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDiaChi.IntValue = 0;
            this.txtDiaChi.Label = "Địa chỉ";
            this.txtDiaChi.Location = new Point(6, 43);
            this.txtDiaChi.Name = "txtDiaChi";
            this.txtDiaChi.NumValue = 0D;
            this.txtDiaChi.Size = new Size(442, 60);
            this.txtDiaChi.TabIndex = 1;
            // 
            // txtTenKH
            // 
            this.txtTenKH.aaCharacterCasing = CharacterCasing.Normal;
            this.txtTenKH.aaCustomFormat = "##,##0.########";
            this.txtTenKH.aaErrorMessage = "Required input";
            this.txtTenKH.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtTenKH.aaForeColor = SystemColors.WindowText;
            this.txtTenKH.aaForeColorLabel = Color.Black;
            this.txtTenKH.aaLabel = "Tên KH";
            this.txtTenKH.aaLabelSize = 9;
            this.txtTenKH.aaMaxLength = 32767;
            this.txtTenKH.aaMultiline = false;
            this.txtTenKH.aaNegative = true;
            this.txtTenKH.aaOnlyNumber = false;
            this.txtTenKH.aaReadOnly = false;
            this.txtTenKH.aaSelectAllFocus = true;
            this.txtTenKH.aaTextAlign = HorizontalAlignment.Left;
            this.txtTenKH.aaVisibleText = true;
            this.txtTenKH.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtTenKH.BackColor = Color.White;
            this.txtTenKH.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTenKH.IntValue = 0;
            this.txtTenKH.Label = "Tên KH";
            this.txtTenKH.Location = new Point(6, 20);
            this.txtTenKH.Name = "txtTenKH";
            this.txtTenKH.NumValue = 0D;
            this.txtTenKH.Size = new Size(442, 24);
            this.txtTenKH.TabIndex = 0;
            // 
            // txtTenThe_E
            // 
            this.txtTenThe_E.aaCharacterCasing = CharacterCasing.Normal;
            this.txtTenThe_E.aaCustomFormat = "##,##0.########";
            this.txtTenThe_E.aaErrorMessage = "Required input";
            this.txtTenThe_E.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtTenThe_E.aaForeColor = SystemColors.WindowText;
            this.txtTenThe_E.aaForeColorLabel = Color.Black;
            this.txtTenThe_E.aaLabel = "Tên thẻ(Anh)";
            this.txtTenThe_E.aaLabelSize = 9;
            this.txtTenThe_E.aaLabelWidth = 120;
            this.txtTenThe_E.aaMaxLength = 32767;
            this.txtTenThe_E.aaMultiline = false;
            this.txtTenThe_E.aaNegative = true;
            this.txtTenThe_E.aaOnlyNumber = false;
            this.txtTenThe_E.aaReadOnly = false;
            this.txtTenThe_E.aaSelectAllFocus = true;
            this.txtTenThe_E.aaTextAlign = HorizontalAlignment.Left;
            this.txtTenThe_E.aaVisibleText = true;
            this.txtTenThe_E.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtTenThe_E.BackColor = Color.White;
            this.txtTenThe_E.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTenThe_E.IntValue = 0;
            this.txtTenThe_E.Label = "Tên thẻ(Anh)";
            this.txtTenThe_E.Location = new Point(6, 90);
            this.txtTenThe_E.Name = "txtTenThe_E";
            this.txtTenThe_E.NumValue = 0D;
            this.txtTenThe_E.Size = new Size(477, 24);
            this.txtTenThe_E.TabIndex = 4;
            // 
            // txtTenThe_V
            // 
            this.txtTenThe_V.aaCharacterCasing = CharacterCasing.Normal;
            this.txtTenThe_V.aaCustomFormat = "##,##0.########";
            this.txtTenThe_V.aaErrorMessage = "Required input";
            this.txtTenThe_V.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtTenThe_V.aaForeColor = SystemColors.WindowText;
            this.txtTenThe_V.aaForeColorLabel = Color.Black;
            this.txtTenThe_V.aaLabel = "Tên thẻ(Việt)";
            this.txtTenThe_V.aaLabelSize = 9;
            this.txtTenThe_V.aaLabelWidth = 120;
            this.txtTenThe_V.aaMaxLength = 32767;
            this.txtTenThe_V.aaMultiline = false;
            this.txtTenThe_V.aaNegative = true;
            this.txtTenThe_V.aaOnlyNumber = false;
            this.txtTenThe_V.aaReadOnly = false;
            this.txtTenThe_V.aaSelectAllFocus = true;
            this.txtTenThe_V.aaTextAlign = HorizontalAlignment.Left;
            this.txtTenThe_V.aaVisibleText = true;
            this.txtTenThe_V.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtTenThe_V.BackColor = Color.White;
            this.txtTenThe_V.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTenThe_V.IntValue = 0;
            this.txtTenThe_V.Label = "Tên thẻ(Việt)";
            this.txtTenThe_V.Location = new Point(6, 67);
            this.txtTenThe_V.Name = "txtTenThe_V";
            this.txtTenThe_V.NumValue = 0D;
            this.txtTenThe_V.Size = new Size(477, 24);
            this.txtTenThe_V.TabIndex = 3;
            this.txtTenThe_V.Validated += new EventHandler(this.txtTenThe_V_Validated);
            // 
            // txtMaThe2
            // 
            this.txtMaThe2.aaCharacterCasing = CharacterCasing.Normal;
            this.txtMaThe2.aaCustomFormat = "##,##0.########";
            this.txtMaThe2.aaErrorMessage = "Required input";
            this.txtMaThe2.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtMaThe2.aaForeColor = SystemColors.WindowText;
            this.txtMaThe2.aaForeColorLabel = Color.Black;
            this.txtMaThe2.aaLabel = "Mã phụ";
            this.txtMaThe2.aaLabelSize = 9;
            this.txtMaThe2.aaLabelWidth = 120;
            this.txtMaThe2.aaMaxLength = 32767;
            this.txtMaThe2.aaMultiline = false;
            this.txtMaThe2.aaNegative = true;
            this.txtMaThe2.aaOnlyNumber = false;
            this.txtMaThe2.aaReadOnly = false;
            this.txtMaThe2.aaSelectAllFocus = true;
            this.txtMaThe2.aaTextAlign = HorizontalAlignment.Left;
            this.txtMaThe2.aaVisibleText = true;
            this.txtMaThe2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtMaThe2.BackColor = Color.White;
            this.txtMaThe2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMaThe2.IntValue = 0;
            this.txtMaThe2.Label = "Mã phụ";
            this.txtMaThe2.Location = new Point(6, 44);
            this.txtMaThe2.Name = "txtMaThe2";
            this.txtMaThe2.NumValue = 0D;
            this.txtMaThe2.Size = new Size(273, 24);
            this.txtMaThe2.TabIndex = 1;
            // 
            // txtMaThe
            // 
            this.txtMaThe.aaCharacterCasing = CharacterCasing.Normal;
            this.txtMaThe.aaCustomFormat = "##,##0.########";
            this.txtMaThe.aaErrorMessage = "Required input";
            this.txtMaThe.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtMaThe.aaForeColor = SystemColors.WindowText;
            this.txtMaThe.aaForeColorLabel = Color.Black;
            this.txtMaThe.aaLabel = "Mã thẻ";
            this.txtMaThe.aaLabelSize = 9;
            this.txtMaThe.aaLabelWidth = 120;
            this.txtMaThe.aaMaxLength = 32767;
            this.txtMaThe.aaMultiline = false;
            this.txtMaThe.aaNegative = true;
            this.txtMaThe.aaOnlyNumber = false;
            this.txtMaThe.aaReadOnly = false;
            this.txtMaThe.aaSelectAllFocus = true;
            this.txtMaThe.aaTextAlign = HorizontalAlignment.Left;
            this.txtMaThe.aaVisibleText = true;
            this.txtMaThe.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtMaThe.BackColor = Color.White;
            this.txtMaThe.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMaThe.IntValue = 0;
            this.txtMaThe.Label = "Mã thẻ";
            this.txtMaThe.Location = new Point(6, 21);
            this.txtMaThe.Name = "txtMaThe";
            this.txtMaThe.NumValue = 0D;
            this.txtMaThe.Size = new Size(273, 24);
            this.txtMaThe.TabIndex = 0;
            // 
            // dtpSinhNhat
            // 
            this.dtpSinhNhat.aaErrorMessage = "Required input";
            this.dtpSinhNhat.aaForeColorLabel = Color.Black;
            this.dtpSinhNhat.aaLabel = "Sinh nhật";
            this.dtpSinhNhat.aaLabelWidth = 80;
            this.dtpSinhNhat.aaSeSelectionRange = new SelectionRange(new DateTime(2012, 5, 14, 0, 0, 0, 0), new DateTime(2012, 5, 14, 0, 0, 0, 0));
            this.dtpSinhNhat.aaValue = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpSinhNhat.aaVisibleText = true;
            this.dtpSinhNhat.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.dtpSinhNhat.BackColor = Color.White;
            this.dtpSinhNhat.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpSinhNhat.Label = "Sinh nhật";
            this.dtpSinhNhat.Location = new Point(281, 103);
            this.dtpSinhNhat.Name = "dtpSinhNhat";
            this.dtpSinhNhat.Size = new Size(167, 24);
            this.dtpSinhNhat.TabIndex = 3;
            this.dtpSinhNhat.Value = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.Label3);
            this.GroupBox1.Controls.Add(this.dtpNgayHetHan);
            this.GroupBox1.Controls.Add(this.txtSoDiemMacDinh);
            this.GroupBox1.Controls.Add(this.txtHeSoQuyDoiDiem);
            this.GroupBox1.Controls.Add(this.txtDiemTichLuy);
            this.GroupBox1.Controls.Add(this.Label6);
            this.GroupBox1.Controls.Add(this.Label8);
            this.GroupBox1.Controls.Add(this.txtHeSoQuyDoiDiem_SoDiem);
            this.GroupBox1.Controls.Add(this.Label5);
            this.GroupBox1.Controls.Add(this.Label4);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.txtMucChietKhau);
            this.GroupBox1.Controls.Add(this.txtMaThe);
            this.GroupBox1.Controls.Add(this.txtMaThe2);
            this.GroupBox1.Controls.Add(this.chkSuDung);
            this.GroupBox1.Controls.Add(this.txtTenThe_V);
            this.GroupBox1.Controls.Add(this.txtTenThe_E);
            this.GroupBox1.Controls.Add(this.dtpNgayPhatHanh);
            this.GroupBox1.Controls.Add(this.Label1);
            this.GroupBox1.Location = new Point(7, 56);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new Size(509, 247);
            this.GroupBox1.TabIndex = 0;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Thông tin phát hành thẻ";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new Point(285, 163);
            this.Label3.Name = "Label3";
            this.Label3.Size = new Size(149, 16);
            this.Label3.TabIndex = 37;
            this.Label3.Tag = "S";
            this.Label3.Text = "(VND -> quy ra số điểm)";
            // 
            // txtSoDiemMacDinh
            // 
            this.txtSoDiemMacDinh.aaCharacterCasing = CharacterCasing.Normal;
            this.txtSoDiemMacDinh.aaCustomFormat = "##,##0.########";
            this.txtSoDiemMacDinh.aaErrorMessage = "Required input";
            this.txtSoDiemMacDinh.aaFontText = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.txtSoDiemMacDinh.aaForeColor = SystemColors.WindowText;
            this.txtSoDiemMacDinh.aaForeColorLabel = Color.Black;
            this.txtSoDiemMacDinh.aaLabel = "Điểm mặc định";
            this.txtSoDiemMacDinh.aaLabelSize = 9;
            this.txtSoDiemMacDinh.aaLabelWidth = 120;
            this.txtSoDiemMacDinh.aaMaxLength = 20;
            this.txtSoDiemMacDinh.aaMultiline = false;
            this.txtSoDiemMacDinh.aaNegative = true;
            this.txtSoDiemMacDinh.aaOnlyNumber = true;
            this.txtSoDiemMacDinh.aaReadOnly = false;
            this.txtSoDiemMacDinh.aaSelectAllFocus = true;
            this.txtSoDiemMacDinh.aaTextAlign = HorizontalAlignment.Right;
            this.txtSoDiemMacDinh.aaVisibleText = true;
            this.txtSoDiemMacDinh.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtSoDiemMacDinh.BackColor = Color.White;
            this.txtSoDiemMacDinh.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSoDiemMacDinh.IntValue = 0;
            this.txtSoDiemMacDinh.Label = "Điểm mặc định";
            this.txtSoDiemMacDinh.Location = new Point(6, 182);
            this.txtSoDiemMacDinh.Name = "txtSoDiemMacDinh";
            this.txtSoDiemMacDinh.NumValue = 0D;
            this.txtSoDiemMacDinh.Size = new Size(273, 24);
            this.txtSoDiemMacDinh.TabIndex = 8;
            this.txtSoDiemMacDinh.Validated += new EventHandler(this.txtSoDiemMacDinh_Validated);
            // 
            // txtDiemTichLuy
            // 
            this.txtDiemTichLuy.aaCharacterCasing = CharacterCasing.Normal;
            this.txtDiemTichLuy.aaCustomFormat = "##,##0.########";
            this.txtDiemTichLuy.aaErrorMessage = "Required input";
            this.txtDiemTichLuy.aaFontText = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.txtDiemTichLuy.aaForeColor = SystemColors.WindowText;
            this.txtDiemTichLuy.aaForeColorLabel = Color.Black;
            this.txtDiemTichLuy.aaLabel = "Điểm đã tích lũy";
            this.txtDiemTichLuy.aaLabelSize = 9;
            this.txtDiemTichLuy.aaLabelWidth = 120;
            this.txtDiemTichLuy.aaMaxLength = 20;
            this.txtDiemTichLuy.aaMultiline = false;
            this.txtDiemTichLuy.aaNegative = true;
            this.txtDiemTichLuy.aaOnlyNumber = true;
            this.txtDiemTichLuy.aaReadOnly = true;
            this.txtDiemTichLuy.aaSelectAllFocus = true;
            this.txtDiemTichLuy.aaTextAlign = HorizontalAlignment.Right;
            this.txtDiemTichLuy.aaVisibleText = true;
            this.txtDiemTichLuy.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtDiemTichLuy.BackColor = Color.White;
            this.txtDiemTichLuy.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDiemTichLuy.IntValue = 0;
            this.txtDiemTichLuy.Label = "Điểm đã tích lũy";
            this.txtDiemTichLuy.Location = new Point(6, 205);
            this.txtDiemTichLuy.Name = "txtDiemTichLuy";
            this.txtDiemTichLuy.NumValue = 0D;
            this.txtDiemTichLuy.Size = new Size(273, 24);
            this.txtDiemTichLuy.TabIndex = 9;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.ForeColor = Color.Red;
            this.Label6.Location = new Point(282, 140);
            this.Label6.Name = "Label6";
            this.Label6.Size = new Size(13, 16);
            this.Label6.TabIndex = 36;
            this.Label6.Tag = "s,l";
            this.Label6.Text = "*";
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Location = new Point(467, 24);
            this.Label8.Name = "Label8";
            this.Label8.Size = new Size(38, 16);
            this.Label8.TabIndex = 34;
            this.Label8.Tag = "S";
            this.Label8.Text = "Điểm";
            this.Label8.Visible = false;
            // 
            // txtHeSoQuyDoiDiem_SoDiem
            // 
            this.txtHeSoQuyDoiDiem_SoDiem.aaCharacterCasing = CharacterCasing.Normal;
            this.txtHeSoQuyDoiDiem_SoDiem.aaCustomFormat = "##,##0.########";
            this.txtHeSoQuyDoiDiem_SoDiem.aaErrorMessage = "Required input";
            this.txtHeSoQuyDoiDiem_SoDiem.aaFontText = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.txtHeSoQuyDoiDiem_SoDiem.aaForeColor = SystemColors.WindowText;
            this.txtHeSoQuyDoiDiem_SoDiem.aaForeColorLabel = Color.Black;
            this.txtHeSoQuyDoiDiem_SoDiem.aaLabel = "Mức chiết khấu";
            this.txtHeSoQuyDoiDiem_SoDiem.aaLabelSize = 9;
            this.txtHeSoQuyDoiDiem_SoDiem.aaLabelWidth = 0;
            this.txtHeSoQuyDoiDiem_SoDiem.aaMaxLength = 20;
            this.txtHeSoQuyDoiDiem_SoDiem.aaMultiline = false;
            this.txtHeSoQuyDoiDiem_SoDiem.aaNegative = true;
            this.txtHeSoQuyDoiDiem_SoDiem.aaOnlyNumber = true;
            this.txtHeSoQuyDoiDiem_SoDiem.aaReadOnly = false;
            this.txtHeSoQuyDoiDiem_SoDiem.aaSelectAllFocus = true;
            this.txtHeSoQuyDoiDiem_SoDiem.aaTextAlign = HorizontalAlignment.Right;
            this.txtHeSoQuyDoiDiem_SoDiem.aaVisibleText = true;
            this.txtHeSoQuyDoiDiem_SoDiem.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtHeSoQuyDoiDiem_SoDiem.BackColor = Color.White;
            this.txtHeSoQuyDoiDiem_SoDiem.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtHeSoQuyDoiDiem_SoDiem.IntValue = 1;
            this.txtHeSoQuyDoiDiem_SoDiem.Label = "Mức chiết khấu";
            this.txtHeSoQuyDoiDiem_SoDiem.Location = new Point(394, 19);
            this.txtHeSoQuyDoiDiem_SoDiem.Name = "txtHeSoQuyDoiDiem_SoDiem";
            this.txtHeSoQuyDoiDiem_SoDiem.NumValue = 1D;
            this.txtHeSoQuyDoiDiem_SoDiem.Size = new Size(67, 24);
            this.txtHeSoQuyDoiDiem_SoDiem.TabIndex = 9;
            this.txtHeSoQuyDoiDiem_SoDiem.Visible = false;
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new Point(377, 24);
            this.Label5.Name = "Label5";
            this.Label5.Size = new Size(16, 16);
            this.Label5.TabIndex = 30;
            this.Label5.Tag = "S";
            this.Label5.Text = "~";
            this.Label5.Visible = false;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.ForeColor = Color.Red;
            this.Label4.Location = new Point(282, 118);
            this.Label4.Name = "Label4";
            this.Label4.Size = new Size(13, 16);
            this.Label4.TabIndex = 29;
            this.Label4.Tag = "s,l";
            this.Label4.Text = "*";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.ForeColor = Color.Red;
            this.Label2.Location = new Point(281, 28);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(13, 16);
            this.Label2.TabIndex = 26;
            this.Label2.Tag = "s,l";
            this.Label2.Text = "*";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.ForeColor = Color.Red;
            this.Label1.Location = new Point(489, 67);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(13, 16);
            this.Label1.TabIndex = 27;
            this.Label1.Tag = "s,l";
            this.Label1.Text = "*";
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.txtGhiChu);
            this.GroupBox2.Controls.Add(this.txtTenKH);
            this.GroupBox2.Controls.Add(this.dtpNgayTao);
            this.GroupBox2.Controls.Add(this.txtDiaChi);
            this.GroupBox2.Controls.Add(this.dtpSinhNhat);
            this.GroupBox2.Controls.Add(this.txtDienThoai);
            this.GroupBox2.Location = new Point(523, 57);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new Size(454, 246);
            this.GroupBox2.TabIndex = 1;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Thông tin Khách hàng";
            this.GroupBox2.Enter += new EventHandler(this.GroupBox2_Enter);
            // 
            // dtpNgayTao
            // 
            this.dtpNgayTao.aaErrorMessage = "Required input";
            this.dtpNgayTao.aaForeColorLabel = Color.Black;
            this.dtpNgayTao.aaLabel = "Ngày tạo";
            this.dtpNgayTao.aaSeSelectionRange = new SelectionRange(new DateTime(2012, 5, 14, 0, 0, 0, 0), new DateTime(2012, 5, 14, 0, 0, 0, 0));
            this.dtpNgayTao.aaValue = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayTao.aaVisibleText = true;
            this.dtpNgayTao.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.dtpNgayTao.BackColor = Color.White;
            this.dtpNgayTao.Enabled = false;
            this.dtpNgayTao.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayTao.Label = "Ngày tạo";
            this.dtpNgayTao.Location = new Point(6, 196);
            this.dtpNgayTao.Name = "dtpNgayTao";
            this.dtpNgayTao.Size = new Size(220, 24);
            this.dtpNgayTao.TabIndex = 30;
            this.dtpNgayTao.Value = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // S07F_TheVip
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.ClientSize = new Size(981, 313);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.GroupBox1);
            this.MaximizeBox = false;
            this.Name = "S07F_TheVip";
            this.Text = "THÔNG TIN THẺ VIP";
            this.FormClosing += new FormClosingEventHandler(this.S07F_TheVip_FormClosing);
            this.Load += new EventHandler(this.S07F_TheVip_Load);
            this.Controls.SetChildIndex(this.GroupBox1, 0);
            this.Controls.SetChildIndex(this.GroupBox2, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.btnF3, 0);
            this.Controls.SetChildIndex(this.btnF2, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            this.Controls.SetChildIndex(this.btnRefresh, 0);
            this.Controls.SetChildIndex(this.lblLineHeader, 0);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }  
}
