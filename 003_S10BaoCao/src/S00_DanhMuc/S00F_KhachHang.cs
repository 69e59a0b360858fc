/*
 * Shows, creates, edits and deletes one partner record, held as a single row in a DataTable and
 * bound to the form's controls. The constructor picks AddNew when no code is given and ReadOnly
 * otherwise; Load sets up the lookup combos and then calls NewMode or ReadOnlyMode, which fetch
 * the row and bind it. Saving validates the inputs, copies control values back into that same
 * DataRow, packs the three type checkboxes into LoaiKH as a bit sum, and writes the table inside a
 * transaction that may draw an automatic code from a counter. Mode, dtInfo, drInfo and sdCT carry
 * state between these steps. On closing, aaReloadMaster is raised after a save, and
 * aaRefreshKhachHang is raised on every FormClosing.
 */
using DataHelper = PrineVo.DataHelper;
using TalriRo;
using TalriRoData;
using PrineVo;
using PrineVo.Views;
using MetroFramework.Controls;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace S00_DanhMuc
{
    public class S00F_KhachHang : AdalineForm
    {
        /// <summary>
        /// Code used by GetData to look up the record; an empty value makes the constructor choose
        /// AddNew.
        /// </summary>
        private string strMaKH;

        /// <summary>
        /// Table returned by GetKhachHang; Save later hands it to UpdateTable, so the bound row
        /// must belong to it.
        /// </summary>
        private DataTable dtInfo;
        /// <summary>
        /// The row bound to the controls: either the fetched first row or a new row added to
        /// dtInfo.
        /// </summary>
        private DataRow drInfo;
        /// <summary>
        /// True when the code came from the counter, so Save must read a code again inside its
        /// transaction and then advance the counter.
        /// </summary>
        private bool sdCT;
        /// <summary>
        /// Partner kind from the constructor ("KH", "NCC" or "NV" are handled); it selects the
        /// counter and the default type checkbox.
        /// </summary>
        private string sLoaiDoiTac;

        public event aaRefreshKhachHangEventHandler aaRefreshKhachHang;

        public delegate void aaRefreshKhachHangEventHandler();

        public event aaReloadMasterEventHandler aaReloadMaster;

        /// <summary>
        /// Raised with isDelete true and the deleted code after a delete, or with isDelete false,
        /// the isUpdate flag and an empty code when the form closes after a save.
        /// </summary>
        public delegate void aaReloadMasterEventHandler(bool isDelete, bool isUpdate, string Code);

        /// <summary>
        /// Set only after a successful save, so the close handler can report that data changed.
        /// </summary>
        private bool isUpdate;

        private IContainer components;
        private AdaTextBox txtMaKH;
        private AdaTextBox txtFax;
        private AdaTextBox txtDienThoai;
        private AdaTextBox txtDiaChi;
        private AdaTextBox txtTenKH_E;
        private AdaTextBox txtTenKH_V;
        private AdaTextBox txtMoTa;
        private AdaTextBox txtMST;
        private AdaTextBox txtEmail;
        private AdalineComboBox cboNhomKH;
        private AdalineComboBox cboMaBoPhan;
        private Label Label1;
        private AdaDateTimePicker dtpNgayTao;
        private AdaCheckBox chkSuDung;
        private AdaCheckBox chkKH;
        private AdaCheckBox chkNCC;
        private AdaCheckBox chkNV;
        private AdaDateTimePicker dtpSinhNhat;
        private AdaTextBox txtChiTieuDoanhSo;
        private Panel panel2;
        private AdaTextBox txtHMCN;
        protected MetroLink btnF5;
        protected MetroLink btnF2;
        protected MetroLink btnF3;

        public S00F_KhachHang(string MaKH = "", string LoaiDoiTac = "KH")
        {
            InitializeComponent();
            sdCT = false;
            isUpdate = false;
            strMaKH = MaKH;
            sLoaiDoiTac = LoaiDoiTac;
            if (string.IsNullOrEmpty(MaKH))
            {
                Mode = Status_Form.AddNew;
            }
            else
            {
                Mode = Status_Form.ReadOnly;
            }
        }

        /// <summary>
        /// LoadData runs before the mode methods so the combos have their stores before values are
        /// bound; any failure shows the error and closes the form.
        /// </summary>
        private void S00F_KhachHang_Load(object sender, EventArgs e)
        {
            try
            {
                LoadData(0);
                if (Mode == Status_Form.AddNew)
                {
                    NewMode();
                }
                else if (Mode == Status_Form.ReadOnly)
                {
                    ReadOnlyMode();
                }
                UISetting.aaSet_Control(this);
            }
            catch (Exception ex)
            {
                Msg.LoadDataError(ex, false);
                this.Close();
            }
        }

        /// <summary>
        /// A shortcut fires only while its button is enabled and visible, so EnableButton and the
        /// permission settings govern the keys as well.
        /// </summary>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2 && btnF2.Enabled && btnF2.Visible)
            {
                btnF2.PerformClick();
            }

            if (e.KeyCode == Keys.F3 && btnF3.Enabled && btnF3.Visible)
            {
                btnF3.PerformClick();
            }

            if (e.KeyCode == Keys.F5 && btnF5.Enabled && btnF5.Visible)
            {
                btnF5.PerformClick();
            }
        }

        private void btnF2_Click(object sender, EventArgs e)
        {
            EditMode();
        }

        private void btnF3_Click(object sender, EventArgs e)
        {
            // Looks up this literal code; when no row matches, NewMode takes its blank-record
            // path.
            strMaKH = "Nothing";
            NewMode();
        }

        private void btnF4_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation runs first so nothing is copied into drInfo when input is rejected.
                string error = CheckDataBeforeSave();
                if (!string.IsNullOrEmpty(error))
                {
                    Msg.Warning(error);
                    return;
                }
                GetDataControl();
                Save();
                SaveMode();
                // Read after Save because Save may have replaced the code with a fresh counter
                // value.
                strMaKH = txtMaKH.Text;
                Msg.SaveOk();
                isUpdate = true;
            }
            catch (Exception ex)
            {
                Msg.SaveError(ex);
            }
        }

        private void btnF5_Click(object sender, EventArgs e)
        {
            try
            {
                // Declining exits before anything is deleted.
                if (Msg.Question("Bạn có chắc muốn xoá: " + txtMaKH.Text + " ?") != DialogResult.Yes) return;

                Delete();
                Msg.DeleteOk();
                aaReloadMaster?.Invoke(true, false, txtMaKH.Text);
                this.Close();
            }
            catch (Exception ex)
            {
                Msg.DeleteError(ex);
            }
        }

        /// <summary>
        /// Returns an empty string when this partner kind has no counter; NewMode then leaves the
        /// code field editable.
        /// </summary>
        private string GetCongTo(DbExecutor db = null)
        {
            if (ModCounter.IsCounterKH(sLoaiDoiTac))
            {
                return ModCounter.GetCounter(sLoaiDoiTac.ToUpper(), db);
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Advances the same counter GetCongTo read; does nothing when the kind has no counter.
        /// </summary>
        private void TangCongTo(DbExecutor db = null)
        {
            if (ModCounter.IsCounterKH(sLoaiDoiTac))
            {
                ModCounter.GhiTangCounter(sLoaiDoiTac.ToUpper(), db);
            }
        }

        /// <summary>
        /// Type 0 is the first load and also stamps the creation date; any other value only
        /// reconfigures the two combos.
        /// </summary>
        private void LoadData(int Type)
        {
            try
            {
                cboNhomKH.aaInsertRowNull = true;
                cboNhomKH.AddStore("S00S_GetCodeNhame_NhomKH", true);
                cboNhomKH.AddParams("@lang", SqlDbType.NVarChar, lg);

                cboMaBoPhan.aaInsertRowNull = true;
                cboMaBoPhan.AddStore("S00S_GetCodeNhame_BoPhan", true);
                cboMaBoPhan.AddParams("@lang", SqlDbType.NVarChar, lg);

                if (Type != 0)
                    return;

                dtpNgayTao.Value = DateTime.Now;
            }
            catch (Exception ex)
            {
                Msg.LoadDataError(ex, false);
            }
        }

        private void GetData()
        {
            dtInfo = BillDanhMuc.GetKhachHang(strMaKH);
        }

        /// <summary>
        /// Encodes the types as a bit sum: NV=1, NCC=2, KH=4. For example, KH and NCC checked gives
        /// 4+2=6.
        /// </summary>
        private void GetDataControl()
        {
            DataUtil.GetDataFromControl(ref drInfo, this);
            //LoaiDoiTac
            int num = 0;
            if (chkNV.Checked)
            {
                num++;
            }
            if (chkNCC.Checked)
            {
                num+=2;
            }
            if (chkKH.Checked)
            {
                num+=4;
            }
            drInfo["LoaiKH"] = num;
        }

        /// <summary>
        /// Reverses GetDataControl by decoding LoaiKH through DataHelper.LoaiKhachHang into the
        /// three checkboxes.
        /// </summary>
        private void SetDataControl()
        {
            DataUtil.SetDataToControl(drInfo, this, null);

            //LoaiDoiTac
            int n = Convert.ToInt32(drInfo["LoaiKH"]);
            chkNV.Checked = DataHelper.LoaiKhachHang.IsNhanVien(n);
            chkNCC.Checked = DataHelper.LoaiKhachHang.IsNhaCungCap(n);
            chkKH.Checked = DataHelper.LoaiKhachHang.IsKhachHang(n);
        }

        /// <summary>
        /// The type checkboxes are always disabled afterwards, so their values come only from
        /// NewMode's defaults or from the stored row.
        /// </summary>
        private void SetEnableControl(bool IsEnable)
        {
            DataUtil.Enable_Control(IsEnable, this);
            this.chkKH.Enabled = false;
            this.chkNCC.Enabled = false;
            this.chkNV.Enabled = false;
        }

        /// <summary>
        /// The arguments map to F2 edit, F3 add, F4 save and F5 delete; aaSetPermission runs last
        /// and can change the result.
        /// </summary>
        private void EnableButton(bool Sua, bool Them, bool Luu, bool Xoa)
        {
            btnF2.Enabled = Sua;
            btnF3.Enabled = Them;
            btnF4.Enabled = Luu;
            btnF5.Enabled = Xoa;

            UISetting.aaSetPermission(this);
        }

        /// <summary>
        /// Returns every message joined together, or an empty string when the input is valid. num
        /// keeps the first failing check so focus goes there; with both code and name empty, num
        /// stays 1 and txtMaKH gets focus.
        /// </summary>
        private string CheckDataBeforeSave()
        {
            string str = "";
            int num = 0;
            if (Operators.CompareString(this.txtMaKH.Text, "", false) == 0)
            {
                str = "Chưa nhập mã khách.\r\n";
                if (num == 0)
                    num = 1;
            }

            string validationResult = "";
            if (!this.txtMaKH.IsValidNhapMa(ref validationResult))
            {
                str += "Mã khách " + validationResult + "\r\n";
                if (num == 0)
                    num = 1;
            }

            if (Operators.CompareString(this.txtTenKH_V.Text, "", false) == 0)
            {
                str = str + "Chưa nhập tên khách.\r\n";
                if (num == 0)
                    num = 2;
            }

            if ((!this.chkKH.Checked & !this.chkNCC.Checked) & !this.chkNV.Checked)
            {
                str = str + "Chưa chọn loại khách.\r\n";
                if (num == 0)
                    num = 3;
            }

            // Shifts num so that 1 through 3 select cases 0 through 2; num 0 becomes -1, and
            // nothing gets focus.
            switch ((num - 1))
            {
                case 0:
                    this.txtMaKH.Focus();
                    break;
                case 1:
                    this.txtTenKH_V.Focus();
                    break;
                case 2:
                    this.chkKH.Focus();
                    break;
            }
            return str;
        }

        /// <summary>
        /// The counter read, the table write and the counter increment share one transaction. A
        /// failure rolls back and rethrows, so btnF4 reports SaveError and the counter is not
        /// advanced.
        /// </summary>
        private void Save()
        {
            Db.ExeNoTran(db =>
            {
                //Lưu xong thì mới tăng biến đếm.
                try
                {
                    db.BeginTransaction();
                    if (Mode == Status_Form.AddNew && sdCT)
                    {
                        // Replaces the code shown by NewMode with one read inside the transaction,
                        // and stores it in the row too, since control values were already copied.
                        this.txtMaKH.Text = GetCongTo(db);
                        drInfo["MaKH"] = this.txtMaKH.Text;
                    }
                    // Sends dtInfo's pending changes against S00T_KhachHang: the added row is
                    // inserted and a fetched row that was changed is updated.
                    db.UpdateTable("select * from S00T_KhachHang", dtInfo);
                    if (Mode == Status_Form.AddNew && sdCT)
                        TangCongTo(db);
                    db.Commit();
                }
                catch
                {
                    db.Rollback();
                    throw;
                }
            });
        }

        private void Delete()
        {
            BillDanhMuc.KhachHangDelete(this.txtMaKH.Text);
        }

        /// <summary>
        /// If no record matches strMaKH, it adds a blank row in AddNew mode. Otherwise it edits the
        /// fetched row in Edit mode. Both paths then reset the creation date and type checkboxes.
        /// </summary>
        private void NewMode()
        {
            GetData();
            if ((dtInfo.Rows.Count == 0))
            {
                drInfo = dtInfo.NewRow();
                Mode = Status_Form.AddNew;
                // The row is added to dtInfo before binding, so GetDataControl later fills a row
                // that UpdateTable will insert.
                dtInfo.Rows.Add(drInfo);
                // A new record starts blank, in use.
                UISetting.RefreshDataOnControl(this);
                chkSuDung.Checked = true;
                dtpSinhNhat.Value = AdaDateTimePicker.EmptyDate;
                // A non-empty counter code locks the code field and sets sdCT; an empty one leaves
                // the code for the user to type.
                txtMaKH.Text = GetCongTo();
                SetEnableControl(true);
                EnableButton(false, false, true, false);
                if ((Operators.CompareString(this.txtMaKH.Text, "", false) != 0))
                {
                    this.txtMaKH.Enabled = false;
                    sdCT = true;
                    this.txtTenKH_V.Focus();
                }
                else
                {
                    this.txtMaKH.Enabled = true;
                    sdCT = false;
                    this.txtMaKH.Focus();
                }
            }
            else if (dtInfo.Rows.Count > 0)
            {
                drInfo = (DataRow)dtInfo.Rows[0];
                Mode = Status_Form.Edit;
                SetDataControl();
                SetEnableControl(true);
                EnableButton(false, true, true, false);
                if ((Operators.CompareString(this.txtMaKH.Text, "", false) != 0))
                {
                    this.txtMaKH.Enabled = false;
                    this.txtTenKH_V.Focus();
                }
                else
                {
                    this.txtMaKH.Enabled = true;
                    this.txtMaKH.Focus();
                }
            }
            this.dtpNgayTao.Value = DateTime.Now;
            // Overrides any type loaded from an existing row with the kind this form was opened
            // for; an unlisted kind leaves the checkboxes as bound.
            if ((Operators.CompareString(this.sLoaiDoiTac, "KH", false) == 0))
            {
                this.chkKH.Checked = true;
                this.chkNCC.Checked = false;
                this.chkNV.Checked = false;
            }
            else if ((Operators.CompareString(this.sLoaiDoiTac, "NCC", false) == 0))
            {
                this.chkKH.Checked = false;
                this.chkNCC.Checked = true;
                this.chkNV.Checked = false;
            }
            else if ((Operators.CompareString(this.sLoaiDoiTac, "NV", false) == 0))
            {
                this.chkKH.Checked = false;
                this.chkNCC.Checked = false;
                this.chkNV.Checked = true;
            }
        }

        /// <summary>
        /// When no row is found, nothing is bound and drInfo is left as it was.
        /// </summary>
        private void ReadOnlyMode()
        {
            GetData();
            if ((dtInfo.Rows.Count > 0))
            {
                drInfo = (DataRow)dtInfo.Rows[0];
                Mode = Status_Form.ReadOnly;
                SetDataControl();
                SetEnableControl(false);
                EnableButton(true, true, false, true);
                this.txtMaKH.Enabled = false;
            }
        }

        /// <summary>
        /// Reuses the row already bound by ReadOnlyMode or SaveMode; the code field stays locked.
        /// </summary>
        private void EditMode()
        {
            Mode = Status_Form.Edit;
            SetEnableControl(true);
            this.txtMaKH.Enabled = false;
            EnableButton(false, true, true, true);
            this.txtTenKH_V.Focus();
        }

        /// <summary>
        /// SaveMode makes FormClosing skip the unsaved-changes prompt and raise aaReloadMaster
        /// instead.
        /// </summary>
        private void SaveMode()
        {
            SetEnableControl(false);
            EnableButton(true, true, false, true);
            this.txtMaKH.Enabled = false;
            Mode = Status_Form.SaveMode;
        }

        /// <summary>
        /// Copies the name only when the second name field is empty; that field is hidden, so this
        /// is how it gets a value.
        /// </summary>
        private void txtTenKH_V_Leave(object sender, EventArgs e)
        {
            if ((Operators.CompareString(this.txtTenKH_E.Text, "", false) == 0))
            {
                this.txtTenKH_E.Text = this.txtTenKH_V.Text;
            }
        }

        /// <summary>
        /// Only AddNew and Edit ask for confirmation; answering No cancels the close.
        /// </summary>
        private void S00F_KhachHang_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ((Mode == Status_Form.AddNew | Mode == Status_Form.Edit))
            {
                if ((Msg.QuestionClose() == DialogResult.No))
                    e.Cancel = true;
            }
            else if ((Mode == Status_Form.SaveMode))
            {
                aaReloadMasterEventHandler _Event = this.aaReloadMaster;
                if (_Event != null)
                {
                    _Event.Invoke(false, isUpdate, string.Empty);
                }
            }
            aaRefreshKhachHangEventHandler _Event1 = this.aaRefreshKhachHang;
            if (_Event1 != null)
            {
                _Event1.Invoke();
            }
        }

        /// <summary>
        /// Like btnRefresh, it reloads only the combo stores and leaves the record untouched.
        /// </summary>
        private void LinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LoadData(1);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadData(1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out and wires the controls; btnF4, btnESC and lblLine are not declared here and
        /// come from AdalineForm.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtMaKH = new AdaTextBox();
            this.txtFax = new AdaTextBox();
            this.txtDienThoai = new AdaTextBox();
            this.txtDiaChi = new AdaTextBox();
            this.txtTenKH_E = new AdaTextBox();
            this.txtTenKH_V = new AdaTextBox();
            this.txtMoTa = new AdaTextBox();
            this.txtMST = new AdaTextBox();
            this.txtEmail = new AdaTextBox();
            this.cboNhomKH = new AdalineComboBox();
            this.cboMaBoPhan = new AdalineComboBox();
            this.Label1 = new Label();
            this.dtpNgayTao = new AdaDateTimePicker();
            this.chkSuDung = new AdaCheckBox();
            this.chkKH = new AdaCheckBox();
            this.chkNCC = new AdaCheckBox();
            this.chkNV = new AdaCheckBox();
            this.dtpSinhNhat = new AdaDateTimePicker();
            this.txtChiTieuDoanhSo = new AdaTextBox();
            this.panel2 = new Panel();
            this.txtHMCN = new AdaTextBox();
            this.btnF5 = new MetroLink();
            this.btnF2 = new MetroLink();
            this.btnF3 = new MetroLink();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new Point(606, 7);
            this.btnF4.Click += new EventHandler(this.btnF4_Click);
            // 
            // btnESC
            // 
            this.btnESC.Location = new Point(676, 7);
            // 
            // lblLine
            // 
            this.lblLine.Size = new Size(755, 1);
            // 
            // txtMaKH
            // 
            this.txtMaKH.aaAllowNull = false;
            this.txtMaKH.aaCharacterCasing = CharacterCasing.Upper;
            this.txtMaKH.aaErrorMessage = "Required input";
            this.txtMaKH.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtMaKH.aaForeColor = SystemColors.WindowText;
            this.txtMaKH.aaForeColorLabel = Color.Black;
            this.txtMaKH.aaLabel = "Mã đối tác";
            this.txtMaKH.aaLabelWidth = 120;
            this.txtMaKH.aaMaxLength = 32767;
            this.txtMaKH.aaMultiline = false;
            this.txtMaKH.aaNegative = true;
            this.txtMaKH.aaOnlyNumber = false;
            this.txtMaKH.aaReadOnly = false;
            this.txtMaKH.aaSelectAllFocus = true;
            this.txtMaKH.aaTextAlign = HorizontalAlignment.Left;
            this.txtMaKH.aaVisibleText = true;
            this.txtMaKH.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtMaKH.BackColor = Color.White;
            this.txtMaKH.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMaKH.IntValue = 0;
            this.txtMaKH.Label = "Mã đối tác";
            this.txtMaKH.Location = new Point(18, 103);
            this.txtMaKH.Name = "txtMaKH";
            this.txtMaKH.NumValue = 0D;
            this.txtMaKH.Size = new Size(367, 24);
            this.txtMaKH.TabIndex = 0;
            // 
            // txtFax
            // 
            this.txtFax.aaCharacterCasing = CharacterCasing.Normal;
            this.txtFax.aaErrorMessage = "Required input";
            this.txtFax.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtFax.aaForeColor = SystemColors.WindowText;
            this.txtFax.aaForeColorLabel = Color.Black;
            this.txtFax.aaLabel = "Fax";
            this.txtFax.aaLabelWidth = 120;
            this.txtFax.aaMaxLength = 32767;
            this.txtFax.aaMultiline = false;
            this.txtFax.aaNegative = true;
            this.txtFax.aaOnlyNumber = false;
            this.txtFax.aaReadOnly = false;
            this.txtFax.aaSelectAllFocus = true;
            this.txtFax.aaTextAlign = HorizontalAlignment.Left;
            this.txtFax.aaVisibleText = true;
            this.txtFax.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtFax.BackColor = Color.White;
            this.txtFax.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtFax.IntValue = 0;
            this.txtFax.Label = "Fax";
            this.txtFax.Location = new Point(18, 203);
            this.txtFax.Name = "txtFax";
            this.txtFax.NumValue = 0D;
            this.txtFax.Size = new Size(297, 24);
            this.txtFax.TabIndex = 7;
            // 
            // txtDienThoai
            // 
            this.txtDienThoai.aaCharacterCasing = CharacterCasing.Normal;
            this.txtDienThoai.aaErrorMessage = "Required input";
            this.txtDienThoai.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtDienThoai.aaForeColor = SystemColors.WindowText;
            this.txtDienThoai.aaForeColorLabel = Color.Black;
            this.txtDienThoai.aaLabel = "Điện thoại";
            this.txtDienThoai.aaLabelWidth = 80;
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
            this.txtDienThoai.Location = new Point(380, 178);
            this.txtDienThoai.Name = "txtDienThoai";
            this.txtDienThoai.NumValue = 0D;
            this.txtDienThoai.Size = new Size(355, 24);
            this.txtDienThoai.TabIndex = 6;
            // 
            // txtDiaChi
            // 
            this.txtDiaChi.aaCharacterCasing = CharacterCasing.Normal;
            this.txtDiaChi.aaErrorMessage = "Required input";
            this.txtDiaChi.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtDiaChi.aaForeColor = SystemColors.WindowText;
            this.txtDiaChi.aaForeColorLabel = Color.Black;
            this.txtDiaChi.aaLabel = "Địa chỉ";
            this.txtDiaChi.aaLabelWidth = 120;
            this.txtDiaChi.aaMaxLength = 32767;
            this.txtDiaChi.aaMultiline = false;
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
            this.txtDiaChi.Location = new Point(18, 153);
            this.txtDiaChi.Name = "txtDiaChi";
            this.txtDiaChi.NumValue = 0D;
            this.txtDiaChi.Size = new Size(717, 24);
            this.txtDiaChi.TabIndex = 4;
            // 
            // txtTenKH_E
            // 
            this.txtTenKH_E.aaCharacterCasing = CharacterCasing.Normal;
            this.txtTenKH_E.aaErrorMessage = "Required input";
            this.txtTenKH_E.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtTenKH_E.aaForeColor = SystemColors.WindowText;
            this.txtTenKH_E.aaForeColorLabel = Color.Black;
            this.txtTenKH_E.aaLabel = "Tên tiếng anh";
            this.txtTenKH_E.aaLabelWidth = 120;
            this.txtTenKH_E.aaMaxLength = 32767;
            this.txtTenKH_E.aaMultiline = false;
            this.txtTenKH_E.aaNegative = true;
            this.txtTenKH_E.aaOnlyNumber = false;
            this.txtTenKH_E.aaReadOnly = false;
            this.txtTenKH_E.aaSelectAllFocus = true;
            this.txtTenKH_E.aaTextAlign = HorizontalAlignment.Left;
            this.txtTenKH_E.aaVisibleText = true;
            this.txtTenKH_E.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtTenKH_E.BackColor = Color.White;
            this.txtTenKH_E.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTenKH_E.IntValue = 0;
            this.txtTenKH_E.Label = "Tên tiếng anh";
            this.txtTenKH_E.Location = new Point(393, 381);
            this.txtTenKH_E.Name = "txtTenKH_E";
            this.txtTenKH_E.NumValue = 0D;
            this.txtTenKH_E.Size = new Size(342, 24);
            this.txtTenKH_E.TabIndex = 2;
            this.txtTenKH_E.Visible = false;
            // 
            // txtTenKH_V
            // 
            this.txtTenKH_V.aaAllowNull = false;
            this.txtTenKH_V.aaCharacterCasing = CharacterCasing.Normal;
            this.txtTenKH_V.aaErrorMessage = "Required input";
            this.txtTenKH_V.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtTenKH_V.aaForeColor = SystemColors.WindowText;
            this.txtTenKH_V.aaForeColorLabel = Color.Black;
            this.txtTenKH_V.aaLabel = "Tên đối tác";
            this.txtTenKH_V.aaLabelWidth = 120;
            this.txtTenKH_V.aaMaxLength = 32767;
            this.txtTenKH_V.aaMultiline = false;
            this.txtTenKH_V.aaNegative = true;
            this.txtTenKH_V.aaOnlyNumber = false;
            this.txtTenKH_V.aaReadOnly = false;
            this.txtTenKH_V.aaSelectAllFocus = true;
            this.txtTenKH_V.aaTextAlign = HorizontalAlignment.Left;
            this.txtTenKH_V.aaVisibleText = true;
            this.txtTenKH_V.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtTenKH_V.BackColor = Color.White;
            this.txtTenKH_V.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTenKH_V.IntValue = 0;
            this.txtTenKH_V.Label = "Tên đối tác";
            this.txtTenKH_V.Location = new Point(18, 128);
            this.txtTenKH_V.Name = "txtTenKH_V";
            this.txtTenKH_V.NumValue = 0D;
            this.txtTenKH_V.Size = new Size(717, 24);
            this.txtTenKH_V.TabIndex = 1;
            this.txtTenKH_V.Leave += new EventHandler(this.txtTenKH_V_Leave);
            // 
            // txtMoTa
            // 
            this.txtMoTa.aaCharacterCasing = CharacterCasing.Normal;
            this.txtMoTa.aaErrorMessage = "Required input";
            this.txtMoTa.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtMoTa.aaForeColor = SystemColors.WindowText;
            this.txtMoTa.aaForeColorLabel = Color.Black;
            this.txtMoTa.aaLabel = "Mô tả";
            this.txtMoTa.aaLabelWidth = 120;
            this.txtMoTa.aaMaxLength = 32767;
            this.txtMoTa.aaMultiline = true;
            this.txtMoTa.aaNegative = true;
            this.txtMoTa.aaOnlyNumber = false;
            this.txtMoTa.aaReadOnly = false;
            this.txtMoTa.aaSelectAllFocus = true;
            this.txtMoTa.aaTextAlign = HorizontalAlignment.Left;
            this.txtMoTa.aaVisibleText = true;
            this.txtMoTa.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtMoTa.BackColor = Color.White;
            this.txtMoTa.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMoTa.IntValue = 0;
            this.txtMoTa.Label = "Mô tả";
            this.txtMoTa.Location = new Point(18, 302);
            this.txtMoTa.Name = "txtMoTa";
            this.txtMoTa.NumValue = 0D;
            this.txtMoTa.Size = new Size(717, 77);
            this.txtMoTa.TabIndex = 16;
            // 
            // txtMST
            // 
            this.txtMST.aaCharacterCasing = CharacterCasing.Normal;
            this.txtMST.aaErrorMessage = "Required input";
            this.txtMST.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtMST.aaForeColor = SystemColors.WindowText;
            this.txtMST.aaForeColorLabel = Color.Black;
            this.txtMST.aaLabel = "Mã số thuế";
            this.txtMST.aaLabelWidth = 120;
            this.txtMST.aaMaxLength = 32767;
            this.txtMST.aaMultiline = false;
            this.txtMST.aaNegative = true;
            this.txtMST.aaOnlyNumber = false;
            this.txtMST.aaReadOnly = false;
            this.txtMST.aaSelectAllFocus = true;
            this.txtMST.aaTextAlign = HorizontalAlignment.Left;
            this.txtMST.aaVisibleText = true;
            this.txtMST.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtMST.BackColor = Color.White;
            this.txtMST.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMST.IntValue = 0;
            this.txtMST.Label = "Mã số thuế";
            this.txtMST.Location = new Point(18, 178);
            this.txtMST.Name = "txtMST";
            this.txtMST.NumValue = 0D;
            this.txtMST.Size = new Size(297, 24);
            this.txtMST.TabIndex = 5;
            // 
            // txtEmail
            // 
            this.txtEmail.aaCharacterCasing = CharacterCasing.Normal;
            this.txtEmail.aaErrorMessage = "Required input";
            this.txtEmail.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.txtEmail.aaForeColor = SystemColors.WindowText;
            this.txtEmail.aaForeColorLabel = Color.Black;
            this.txtEmail.aaLabel = "Email";
            this.txtEmail.aaLabelWidth = 80;
            this.txtEmail.aaMaxLength = 32767;
            this.txtEmail.aaMultiline = false;
            this.txtEmail.aaNegative = true;
            this.txtEmail.aaOnlyNumber = false;
            this.txtEmail.aaReadOnly = false;
            this.txtEmail.aaSelectAllFocus = true;
            this.txtEmail.aaTextAlign = HorizontalAlignment.Left;
            this.txtEmail.aaVisibleText = true;
            this.txtEmail.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtEmail.BackColor = Color.White;
            this.txtEmail.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtEmail.IntValue = 0;
            this.txtEmail.Label = "Email";
            this.txtEmail.Location = new Point(380, 203);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.NumValue = 0D;
            this.txtEmail.Size = new Size(355, 24);
            this.txtEmail.TabIndex = 8;
            // 
            // cboNhomKH
            // 
            this.cboNhomKH.aaCodeWidth = 178;
            this.cboNhomKH.aaLabel = "Nhóm khách hàng";
            this.cboNhomKH.aaLabelWidth = 125;
            this.cboNhomKH.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cboNhomKH.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.cboNhomKH.Label = "Nhóm khách hàng";
            this.cboNhomKH.Location = new Point(12, 278);
            this.cboNhomKH.Margin = new Padding(5, 5, 7, 5);
            this.cboNhomKH.Name = "cboNhomKH";
            this.cboNhomKH.Size = new Size(723, 25);
            this.cboNhomKH.TabIndex = 9;
            // 
            // cboMaBoPhan
            // 
            this.cboMaBoPhan.aaCodeWidth = 178;
            this.cboMaBoPhan.aaLabel = "Bộ phận";
            this.cboMaBoPhan.aaLabelWidth = 120;
            this.cboMaBoPhan.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cboMaBoPhan.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.cboMaBoPhan.Label = "Bộ phận";
            this.cboMaBoPhan.Location = new Point(17, 252);
            this.cboMaBoPhan.Margin = new Padding(5, 5, 7, 5);
            this.cboMaBoPhan.Name = "cboMaBoPhan";
            this.cboMaBoPhan.Size = new Size(537, 25);
            this.cboMaBoPhan.TabIndex = 15;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new Point(571, 260);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(171, 13);
            this.Label1.TabIndex = 24;
            this.Label1.Text = "Nếu là nhân viên thì chọn bộ phận\r\n";
            // 
            // dtpNgayTao
            // 
            this.dtpNgayTao.aaErrorMessage = "Required input";
            this.dtpNgayTao.aaForeColorLabel = Color.Black;
            this.dtpNgayTao.aaLabel = "Ngày tạo";
            this.dtpNgayTao.aaLabelWidth = 80;
            this.dtpNgayTao.aaSeSelectionRange = new SelectionRange(new DateTime(2012, 5, 10, 0, 0, 0, 0), new DateTime(2012, 5, 10, 0, 0, 0, 0));
            this.dtpNgayTao.aaValue = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayTao.aaVisibleText = true;
            this.dtpNgayTao.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.dtpNgayTao.BackColor = Color.White;
            this.dtpNgayTao.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpNgayTao.Label = "Ngày tạo";
            this.dtpNgayTao.Location = new Point(18, 381);
            this.dtpNgayTao.Name = "dtpNgayTao";
            this.dtpNgayTao.Size = new Size(163, 24);
            this.dtpNgayTao.TabIndex = 22;
            this.dtpNgayTao.Value = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpNgayTao.Visible = false;
            // 
            // chkSuDung
            // 
            this.chkSuDung.aaLabel = "Có sử dụng";
            this.chkSuDung.AutoSize = true;
            this.chkSuDung.BackColor = Color.White;
            this.chkSuDung.Checked = true;
            this.chkSuDung.CheckState = CheckState.Checked;
            this.chkSuDung.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkSuDung.Location = new Point(641, 9);
            this.chkSuDung.Margin = new Padding(4);
            this.chkSuDung.Name = "chkSuDung";
            this.chkSuDung.Size = new Size(94, 20);
            this.chkSuDung.TabIndex = 3;
            this.chkSuDung.Text = "Có sử dụng";
            this.chkSuDung.UseCustomBackColor = false;
            this.chkSuDung.UseCustomForeColor = false;
            this.chkSuDung.UseSelectable = false;
            this.chkSuDung.UseStyleColors = false;
            this.chkSuDung.UseVisualStyleBackColor = false;
            // 
            // chkKH
            // 
            this.chkKH.aaLabel = "Khách hàng";
            this.chkKH.AutoSize = true;
            this.chkKH.BackColor = Color.Transparent;
            this.chkKH.Checked = true;
            this.chkKH.CheckState = CheckState.Checked;
            this.chkKH.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkKH.ForeColor = Color.FromArgb(255, 128, 0);
            this.chkKH.Location = new Point(153, 9);
            this.chkKH.Margin = new Padding(4);
            this.chkKH.Name = "chkKH";
            this.chkKH.Size = new Size(97, 20);
            this.chkKH.TabIndex = 12;
            this.chkKH.Tag = "N";
            this.chkKH.Text = "Khách hàng";
            this.chkKH.UseCustomBackColor = false;
            this.chkKH.UseCustomForeColor = false;
            this.chkKH.UseSelectable = false;
            this.chkKH.UseStyleColors = false;
            this.chkKH.UseVisualStyleBackColor = false;
            // 
            // chkNCC
            // 
            this.chkNCC.aaLabel = "Nhà cung cấp";
            this.chkNCC.AutoSize = true;
            this.chkNCC.BackColor = Color.Transparent;
            this.chkNCC.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkNCC.ForeColor = Color.FromArgb(255, 128, 0);
            this.chkNCC.Location = new Point(281, 9);
            this.chkNCC.Margin = new Padding(4);
            this.chkNCC.Name = "chkNCC";
            this.chkNCC.Size = new Size(110, 20);
            this.chkNCC.TabIndex = 13;
            this.chkNCC.Tag = "N";
            this.chkNCC.Text = "Nhà cung cấp";
            this.chkNCC.UseCustomBackColor = false;
            this.chkNCC.UseCustomForeColor = false;
            this.chkNCC.UseSelectable = false;
            this.chkNCC.UseStyleColors = false;
            this.chkNCC.UseVisualStyleBackColor = false;
            // 
            // chkNV
            // 
            this.chkNV.aaLabel = "Nhân viên nội bộ";
            this.chkNV.AutoSize = true;
            this.chkNV.BackColor = Color.Transparent;
            this.chkNV.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkNV.ForeColor = Color.FromArgb(255, 128, 0);
            this.chkNV.Location = new Point(411, 9);
            this.chkNV.Margin = new Padding(4);
            this.chkNV.Name = "chkNV";
            this.chkNV.Size = new Size(127, 20);
            this.chkNV.TabIndex = 14;
            this.chkNV.Tag = "N";
            this.chkNV.Text = "Nhân viên nội bộ";
            this.chkNV.UseCustomBackColor = false;
            this.chkNV.UseCustomForeColor = false;
            this.chkNV.UseSelectable = false;
            this.chkNV.UseStyleColors = false;
            this.chkNV.UseVisualStyleBackColor = false;
            // 
            // dtpSinhNhat
            // 
            this.dtpSinhNhat.aaErrorMessage = "Required input";
            this.dtpSinhNhat.aaForeColorLabel = Color.Black;
            this.dtpSinhNhat.aaLabel = "Sinh nhật";
            this.dtpSinhNhat.aaLabelWidth = 120;
            this.dtpSinhNhat.aaSeSelectionRange = new SelectionRange(new DateTime(2012, 5, 10, 0, 0, 0, 0), new DateTime(2012, 5, 10, 0, 0, 0, 0));
            this.dtpSinhNhat.aaValue = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpSinhNhat.aaVisibleText = true;
            this.dtpSinhNhat.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.dtpSinhNhat.BackColor = Color.White;
            this.dtpSinhNhat.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpSinhNhat.Label = "Sinh nhật";
            this.dtpSinhNhat.Location = new Point(496, 103);
            this.dtpSinhNhat.Name = "dtpSinhNhat";
            this.dtpSinhNhat.Size = new Size(239, 24);
            this.dtpSinhNhat.TabIndex = 10;
            this.dtpSinhNhat.Value = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // txtChiTieuDoanhSo
            // 
            this.txtChiTieuDoanhSo.aaCharacterCasing = CharacterCasing.Normal;
            this.txtChiTieuDoanhSo.aaErrorMessage = "Required input";
            this.txtChiTieuDoanhSo.aaFontText = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.txtChiTieuDoanhSo.aaForeColor = SystemColors.WindowText;
            this.txtChiTieuDoanhSo.aaForeColorLabel = Color.Black;
            this.txtChiTieuDoanhSo.aaLabel = "Chỉ tiêu doanh số";
            this.txtChiTieuDoanhSo.aaLabelSize = 9;
            this.txtChiTieuDoanhSo.aaLabelWidth = 120;
            this.txtChiTieuDoanhSo.aaMaxLength = 20;
            this.txtChiTieuDoanhSo.aaMultiline = false;
            this.txtChiTieuDoanhSo.aaNegative = true;
            this.txtChiTieuDoanhSo.aaOnlyNumber = true;
            this.txtChiTieuDoanhSo.aaReadOnly = false;
            this.txtChiTieuDoanhSo.aaSelectAllFocus = true;
            this.txtChiTieuDoanhSo.aaTextAlign = HorizontalAlignment.Right;
            this.txtChiTieuDoanhSo.aaVisibleText = true;
            this.txtChiTieuDoanhSo.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtChiTieuDoanhSo.BackColor = Color.White;
            this.txtChiTieuDoanhSo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtChiTieuDoanhSo.IntValue = 0;
            this.txtChiTieuDoanhSo.Label = "Chỉ tiêu doanh số";
            this.txtChiTieuDoanhSo.Location = new Point(340, 227);
            this.txtChiTieuDoanhSo.Name = "txtChiTieuDoanhSo";
            this.txtChiTieuDoanhSo.NumValue = 0D;
            this.txtChiTieuDoanhSo.Size = new Size(262, 24);
            this.txtChiTieuDoanhSo.TabIndex = 11;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.White;
            this.panel2.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel2.Controls.Add(this.chkNV);
            this.panel2.Controls.Add(this.chkKH);
            this.panel2.Controls.Add(this.chkNCC);
            this.panel2.Controls.Add(this.chkSuDung);
            this.panel2.Location = new Point(0, 53);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(754, 37);
            this.panel2.TabIndex = 121;
            // 
            // txtHMCN
            // 
            this.txtHMCN.aaCharacterCasing = CharacterCasing.Normal;
            this.txtHMCN.aaErrorMessage = "Required input";
            this.txtHMCN.aaFontText = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.txtHMCN.aaForeColor = SystemColors.WindowText;
            this.txtHMCN.aaForeColorLabel = Color.Black;
            this.txtHMCN.aaLabel = "Hạn mức công nợ";
            this.txtHMCN.aaLabelSize = 9;
            this.txtHMCN.aaLabelWidth = 120;
            this.txtHMCN.aaMaxLength = 20;
            this.txtHMCN.aaMultiline = false;
            this.txtHMCN.aaNegative = true;
            this.txtHMCN.aaOnlyNumber = true;
            this.txtHMCN.aaReadOnly = false;
            this.txtHMCN.aaSelectAllFocus = true;
            this.txtHMCN.aaTextAlign = HorizontalAlignment.Right;
            this.txtHMCN.aaVisibleText = true;
            this.txtHMCN.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.txtHMCN.BackColor = Color.White;
            this.txtHMCN.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtHMCN.IntValue = 0;
            this.txtHMCN.Label = "Hạn mức công nợ";
            this.txtHMCN.Location = new Point(18, 227);
            this.txtHMCN.Name = "txtHMCN";
            this.txtHMCN.NumValue = 0D;
            this.txtHMCN.Size = new Size(297, 24);
            this.txtHMCN.TabIndex = 122;
            // 
            // btnF5
            // 
            this.btnF5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnF5.Image = Bill_Modules.Properties.Resources.btnF5;
            this.btnF5.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnF5.ImageSize = 32;
            this.btnF5.Location = new Point(543, 7);
            this.btnF5.Name = "btnF5";
            this.btnF5.NoFocusImage = Bill_Modules.Properties.Resources.btnF5_NoFocus;
            this.btnF5.Size = new Size(59, 36);
            this.btnF5.TabIndex = 127;
            this.btnF5.Text = "Xóa";
            this.btnF5.TextAlign = ContentAlignment.MiddleRight;
            this.btnF5.UseSelectable = true;
            this.btnF5.UseStyleColors = true;
            this.btnF5.Click += new EventHandler(this.btnF5_Click);
            // 
            // btnF2
            // 
            this.btnF2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnF2.Image = Bill_Modules.Properties.Resources.btnF2;
            this.btnF2.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnF2.ImageSize = 32;
            this.btnF2.Location = new Point(479, 7);
            this.btnF2.Name = "btnF2";
            this.btnF2.NoFocusImage = Bill_Modules.Properties.Resources.btnF2_NoFocus;
            this.btnF2.Size = new Size(58, 36);
            this.btnF2.TabIndex = 126;
            this.btnF2.Text = "Sửa";
            this.btnF2.TextAlign = ContentAlignment.MiddleRight;
            this.btnF2.UseSelectable = true;
            this.btnF2.UseStyleColors = true;
            this.btnF2.Click += new EventHandler(this.btnF2_Click);
            // 
            // btnF3
            // 
            this.btnF3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnF3.Image = Bill_Modules.Properties.Resources.btnF3;
            this.btnF3.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnF3.ImageSize = 32;
            this.btnF3.Location = new Point(404, 7);
            this.btnF3.Name = "btnF3";
            this.btnF3.NoFocusImage = Bill_Modules.Properties.Resources.btnF3_NoFocus;
            this.btnF3.Size = new Size(69, 36);
            this.btnF3.TabIndex = 125;
            this.btnF3.Text = "Thêm";
            this.btnF3.TextAlign = ContentAlignment.MiddleRight;
            this.btnF3.UseSelectable = true;
            this.btnF3.UseStyleColors = true;
            this.btnF3.Click += new EventHandler(this.btnF3_Click);
            // 
            // S00F_KhachHang
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(753, 420);
            this.Controls.Add(this.btnF5);
            this.Controls.Add(this.btnF2);
            this.Controls.Add(this.btnF3);
            this.Controls.Add(this.txtHMCN);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.cboNhomKH);
            this.Controls.Add(this.txtChiTieuDoanhSo);
            this.Controls.Add(this.dtpSinhNhat);
            this.Controls.Add(this.dtpNgayTao);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.txtDiaChi);
            this.Controls.Add(this.txtFax);
            this.Controls.Add(this.cboMaBoPhan);
            this.Controls.Add(this.txtDienThoai);
            this.Controls.Add(this.txtMST);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.txtTenKH_V);
            this.Controls.Add(this.txtTenKH_E);
            this.Controls.Add(this.txtMaKH);
            this.Controls.Add(this.txtMoTa);
            this.MaximizeBox = false;
            this.Name = "S00F_KhachHang";
            this.Text = "ĐỐI TÁC";
            this.FormClosing += new FormClosingEventHandler(this.S00F_KhachHang_FormClosing);
            this.Load += new EventHandler(this.S00F_KhachHang_Load);
            this.KeyDown += new KeyEventHandler(this.MyFrom_KeyDown);
            this.Controls.SetChildIndex(this.txtMoTa, 0);
            this.Controls.SetChildIndex(this.txtMaKH, 0);
            this.Controls.SetChildIndex(this.txtTenKH_E, 0);
            this.Controls.SetChildIndex(this.txtTenKH_V, 0);
            this.Controls.SetChildIndex(this.txtEmail, 0);
            this.Controls.SetChildIndex(this.txtMST, 0);
            this.Controls.SetChildIndex(this.txtDienThoai, 0);
            this.Controls.SetChildIndex(this.cboMaBoPhan, 0);
            this.Controls.SetChildIndex(this.txtFax, 0);
            this.Controls.SetChildIndex(this.txtDiaChi, 0);
            this.Controls.SetChildIndex(this.Label1, 0);
            this.Controls.SetChildIndex(this.dtpNgayTao, 0);
            this.Controls.SetChildIndex(this.dtpSinhNhat, 0);
            this.Controls.SetChildIndex(this.txtChiTieuDoanhSo, 0);
            this.Controls.SetChildIndex(this.cboNhomKH, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.txtHMCN, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.Controls.SetChildIndex(this.btnF3, 0);
            this.Controls.SetChildIndex(this.btnF2, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
