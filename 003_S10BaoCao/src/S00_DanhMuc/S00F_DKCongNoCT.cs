/*
 * A data-entry form for opening debt balances recorded per voucher. Choosing a debt type loads
 * either customers or suppliers into the second combo, then reloads the grid from a stored
 * procedure filtered by that type. The grid's DataTable `dtInfo` is the shared state. Editing
 * copies the chosen grid row into `drInfo` and onto the controls. Saving copies the controls back
 * into `drInfo`, adding a new row when in New mode, then writes the table inside `ExecTranError`.
 * After a save or delete the grid is reloaded, the form returns to New mode, and the voucher code
 * may be prefilled from a counter.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using TalriRo;
using PrineVo;
using TalriRoData;
using PrineVo.Views;
using Message = PrineVo.Views.Msg;
using DataRow = System.Data.DataRow;
using DataTable = System.Data.DataTable;
using System.ComponentModel;

namespace S00_DanhMuc
{
    public class S00F_DKCongNoCT : PrineVo.AdalineForm
    {
        /// <summary>
        /// Bound to the grid and replaced on every reload, so any unsaved change and any earlier
        /// `drInfo` reference is dropped at that point.
        /// </summary>
        DataTable dtInfo;
        /// <summary>
        /// Row being edited or just appended. `GetDataControl` writes the control values into it.
        /// </summary>
        DataRow drInfo;
        /// <summary>
        /// True when the counter supplied the voucher code. `SaveData` then increments that
        /// counter.
        /// </summary>
        bool sdCT = false;
        /// <summary>
        /// Grid row to reselect after a reload. It stays -1 until a row is edited or a delete is
        /// started.
        /// </summary>
        int rowIndex = -1;
		private IContainer components;
		private AdaTextBox txtMota;
		private AdaTextBox txtSoTien;
		private AdaTextBox txtMaCT;
		private AdaDateTimePicker dtpNgayNhap;
		private AdalineComboBox cboMaKH;
		private AdaGrid g;
		private Label Label2;
		private AdaTextBox txtID;
		private AdalineComboBox cboLoaiCN;
		private Label Label4;
		private AdaTextBox txtNam;
		private AdalineSearch txtTImKiem;
		private Label label1;
		protected global::MetroFramework.Controls.MetroLink btnF5;
		protected global::MetroFramework.Controls.MetroLink btnF2;
		protected global::MetroFramework.Controls.MetroLink btnF3;
		public S00F_DKCongNoCT()
        {
            InitializeComponent();
            // Same key that `FormatGrid` passes to `SetFormatGrid`.
            g.Options.GridName = "S00F_DKCongNoCT.g";
        }

        private void S00F_DKCongNoCT_Load(object sender, System.EventArgs e)
        {
            LoadData();
            cboLoaiCN.Focus();
            UISetting.SetControl(this);
        }

        private void MyFrom_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // A shortcut only fires when its button is both enabled and visible, so hiding or
            // disabling a button also blocks its key.
            if (e.KeyCode == System.Windows.Forms.Keys.F2 && btnF2.Enabled && btnF2.Visible) btnF2.PerformClick();
            if (e.KeyCode == System.Windows.Forms.Keys.F5 && btnF5.Enabled && btnF5.Visible) btnF5.PerformClick();
            if (e.KeyCode == System.Windows.Forms.Keys.F3 && btnF3.Enabled && btnF3.Visible)
            {
                btnF3.PerformClick();
            }
        }

        private void btnF2_Click(object sender, System.EventArgs e)
        {

            LoadSelectedRow();
        }

        private void btnF4_Click(object sender, System.EventArgs e)
        {
        }

        private void btnF3_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Check before save
                var strErr = CheckDataBeforeSave();
                if (!string.IsNullOrEmpty(strErr))
                {
                    Message.Warning(strErr);
                    return;
                }

                // An always-true filter clears any filter left on the view so every row is visible
                // before a row is added and saved.
                dtInfo.DefaultView.RowFilter = "1=1";
                // In Edit mode no row is added. `drInfo` is the row found by `LoadSelectedRow` and
                // is overwritten in place.
                if (Mode == Status_Form.New)
                {
                    drInfo = dtInfo.NewRow();
                    dtInfo.Rows.Add(drInfo);
                }
                GetDataControl();
                SaveData();
                // The form is reset only after a successful save. A failure jumps to the catch,
                // leaving the inputs untouched.
                Mode = Status_Form.New;
                ClearData();
                GetData_CongNoCT();
            }
            catch (Exception ex)
            {
                Message.CommonError(ex);
            }
        }

        private void btnF5_Click(object sender, System.EventArgs e)
        {
            // Delete
            if (g.Row <= 0) return;
            try
            {
                // `rowIndex` is stored before the answer is checked, so the next reload reselects
                // this row even if the user declined.
                var msgResult = Message.Question("Bạn có chắc muốn xoá chứng từ: " + g[g.Row, "MaCT"] + " ?");
                rowIndex = g.Row;
                if (msgResult != DialogResult.Yes) return;
                // The row is removed in the database by ID and the whole grid is reloaded, rather
                // than removing it from `dtInfo` locally.
                Delete(System.Convert.ToInt32(g[g.Row, "ID"]));

                GetData_CongNoCT();
                Message.DeleteOk();
            }
            catch
            {
                Message.Error("Xoá thất bại!");
            }
        }


        private void LoadData()
        {
            Mode = Status_Form.New;
            dtpNgayNhap.Value = System.DateTime.Now;
            // The year stays read-only and is part of the duplicate check.
            txtNam.Text = System.Convert.ToString(DateTime.Now.Year);

            // Loại công nợ
            cboLoaiCN.aaDataSource = BillDanhMuc.GetCodeName_LoaiCN();
            cboLoaiCN.SelectFirstItem();
        }

        #region SQL
        private void GetData_CongNoCT()
        {

            // Loads the rows for the language and the selected debt type.
            var i = Db.ProcReturnTable("S00S_GetData_CongNoCT",
                                        "@lang", SqlDbType.NVarChar, this.lg, "@LoaiCN", SqlDbType.NVarChar, cboLoaiCN.SelectedValue);
            dtInfo = i;
            Mode = Status_Form.New;
            // Drawing is suspended while the grid is rebound and formatted, then turned back on.
            g.Redraw = false;
            g.DataSource = dtInfo;

            // Format grid
            FormatGrid();

            g.Redraw = true;

            // A non-empty counter code locks the field and arms the counter increment. An empty
            // one leaves the code for the user to type.
            txtMaCT.Text = ModCounter.CongNoDK.GetID2();

            if (!txtMaCT.IsEmpty)
            {
                txtMaCT.Enabled = false;
                sdCT = true;
            }
            else
            {
                txtMaCT.Enabled = true;
                sdCT = false;
            }
        }

        private void FormatGrid()
        {
            try
            {
                // Clamps the reselected row to the last grid row. For example, `rowIndex` 8 with
                // `Rows.Count` 5 selects row 4. Any error is swallowed so formatting never blocks
                // loading.
                if (rowIndex <= g.Rows.Count - 1)
                    g.Row = rowIndex;
                else
                    g.Row = g.Rows.Count - 1;
                g.SetFormatGrid("S00F_DKCongNoCT.g");

            }
            catch
            {

            }
        }

        private void GetDataControl()
        {
            // `TenKH` is filled from the combo's display name, separately from the generic
            // control-to-row copy.
            DataUtil.GetDataFromControl(ref drInfo, this);
            drInfo["TenKH"] = cboMaKH.aaValueName;
        }

        private void SaveData()
        {
            // The table update and the counter increment run on the same `db` passed to
            // `ExecTranError`. The counter advances only for new rows whose code came from it.
            Db.ExecTranError(db =>
            {
                db.UpdateTable("SELECT * FROM S00T_DKCongNoCT", dtInfo);
                if (Mode == Status_Form.New && sdCT)
                {
                    ModCounter.CongNoDK.IncreID2(db);
                }
            });
        }

        private void SetControlText()
        {
            DataUtil.SetDataToControl(drInfo, this, null);
        }

        /// <summary>
        /// The debt type, year and voucher code are kept. `txtID` = 0 marks the next entry as new.
        /// </summary>
        private void ClearData()
        {
            txtSoTien.Text = "0";
            txtMota.Text = "";
            cboMaKH.aaValueCode = "";
            dtpNgayNhap.Value = DateTime.Now;
            txtID.IntValue = 0;
        }

        private void Delete(int ID)
        {
            Db.ExecTran(db =>
           {
               // `ID` is an int, so only digits are concatenated into the statement.
               db.ExecNonQuery("delete S00T_DKCongNoCT where id=" + System.Convert.ToString(ID));
           });
        }

        /// <summary>
        /// Collects every error message, while `intControl` remembers the first failing field for
        /// focus. For example, an empty code plus an amount of 0 gives two lines and focuses
        /// `txtMaCT`.
        /// </summary>
        private string CheckDataBeforeSave()
        {
            var strErr = "";
            int intControl = 0;

            //Loại công nợ
            if (cboLoaiCN.IsEmpty)
            {
                strErr = "Chưa chọn loại công nợ.\r\n";
                if (intControl == 0) intControl = 1;
            }

            // Mã chứng từ
            if (txtMaCT.IsEmpty)
            {
                strErr += "Chưa nhập mã chứng từ.\r\n";
                if (intControl == 0) intControl = 2;
            }
            var strMessage = "";
            if (!txtMaCT.IsValidNhapMa(ref strMessage))
            {
                strErr = strErr + "Mã chứng từ " + strMessage + "\r\n";
                if (intControl == 0) intControl = 2;
            }

            //Mã khách hàng
            if (cboMaKH.IsEmpty)
            {
                strErr += "Chưa chọn khách hàng\r\n";
                if (intControl == 0) intControl = 3;
            }

            //Số tiền
            if (txtSoTien.NumValue <= 0)
            {
                strErr += "Số tiền phải lớn hơn 0.\r\n";
                if (intControl == 0) intControl = 4;
            }

            // Duplicates are rows in `dtInfo` with the same code, party and year but a different
            // ID. Excluding the own ID lets an edited row match itself without being flagged. This
            // test overrides focus to the debt type combo.
            if (dtInfo.Select("MaCT='" + this.txtMaCT.Text + "' and MaKH='" + cboMaKH.aaValueCode + "' and ID<>'" + txtID.Text + "' and Nam=" + txtNam.Text + "").Length > 0)
            {
                strErr += "Đã tồn tại chứng từ này trên lưới.\r\n";
                intControl = 1;
            }
            

            switch (intControl)
            {
                case 1:
                    cboLoaiCN.Focus();
                    break;
                case 2:
                    txtMaCT.Focus();
                    break;
                case 3:
                    cboMaKH.Focus();
                    break;
                case 4:
                    txtSoTien.Focus();
                    break;
            }

            return strErr;

        }

		#endregion END

		private void g_DoubleClick(object sender, System.EventArgs e)
        {
            LoadSelectedRow();
        }

        private void LoadSelectedRow()
        {
            try
            {
                // Rows are matched by ID compared as strings, skipping deleted and detached rows.
                // If none matches, `drInfo` keeps its previous row. Errors are swallowed.
                if (g.Row <= 0) return;
                this.rowIndex = g.Row;
                Mode = Status_Form.Edit;
                var intID = CoreCols.GetString("ID", g);
                foreach (DataRow dr in dtInfo.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted & dr.RowState != DataRowState.Detached)
                        if (intID.Equals(CoreCols.GetString("ID", dr)))
                        {
                            drInfo = dr;
                            break;
                        }
                }
                SetControlText();
                txtMaCT.Focus();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Enter in the description saves through the same handler as the save button, then moves
        /// focus back to the code field.
        /// </summary>
        private void txtMota_aaKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            btnF3_Click(null, null);
            txtMaCT.Focus();
        }

        private void cboLoaiCN_aaItemChanged(object sender, System.EventArgs e)
        {
            // A `PhaiThu` debt type lists customers, any other lists suppliers. The grid is then
            // reloaded for the new type.
            cboMaKH.aaDataSource = CoreCols.Is("PhaiThu", cboLoaiCN.SelectedValue) ? BillDanhMuc.GetCodeName_KhachHang() : BillDanhMuc.GetCodeName_NhaCungCap();
            GetData_CongNoCT();
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// `components` is only disposed when disposing managed resources.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the layout. `btnF4`, `btnESC` and `lblLine` are configured here but not declared
		/// in this class. `txtID` is hidden, `txtNam` is read-only, and the search box is linked to
		/// grid `g`.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S00F_DKCongNoCT));
			txtMota = new AdaTextBox();
			txtSoTien = new AdaTextBox();
			txtMaCT = new AdaTextBox();
			dtpNgayNhap = new AdaDateTimePicker();
			cboMaKH = new AdalineComboBox();
			g = new AdaGrid();
			Label2 = new Label();
			txtID = new AdaTextBox();
			cboLoaiCN = new AdalineComboBox();
			Label4 = new Label();
			txtNam = new AdaTextBox();
			txtTImKiem = new AdalineSearch();
			label1 = new Label();
			btnF5 = new global::MetroFramework.Controls.MetroLink();
			btnF2 = new global::MetroFramework.Controls.MetroLink();
			btnF3 = new global::MetroFramework.Controls.MetroLink();
			((System.ComponentModel.ISupportInitialize)g).BeginInit();
			SuspendLayout();
			// 
			// btnF4
			// 
			btnF4.Location = new System.Drawing.Point(803, 7);
			btnF4.Visible = false;
			btnF4.Click += btnF4_Click;
			// 
			// btnESC
			// 
			btnESC.Location = new System.Drawing.Point(873, 7);
			btnESC.TabStop = false;
			// 
			// lblLine
			// 
			lblLine.Size = new System.Drawing.Size(952, 1);
			// 
			// txtMota
			// 
			txtMota.aaCharacterCasing = CharacterCasing.Normal;
			txtMota.aaErrorMessage = "Required input";
			txtMota.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
			txtMota.aaForeColor = System.Drawing.SystemColors.WindowText;
			txtMota.aaForeColorLabel = System.Drawing.Color.Black;
			txtMota.aaLabel = "Mô tả";
			txtMota.aaMaxLength = 32767;
			txtMota.aaMultiline = false;
			txtMota.aaNegative = true;
			txtMota.aaOnlyNumber = false;
			txtMota.aaReadOnly = false;
			txtMota.aaSelectAllFocus = true;
			txtMota.aaTextAlign = HorizontalAlignment.Left;
			txtMota.aaVisibleText = true;
			txtMota.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			txtMota.BackColor = System.Drawing.Color.White;
			txtMota.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
			txtMota.IntValue = 0;
			txtMota.Label = "Mô tả";
			txtMota.Location = new System.Drawing.Point(14, 154);
			txtMota.Name = "txtMota";
			txtMota.NumValue = 0D;
			txtMota.Size = new System.Drawing.Size(440, 25);
			txtMota.TabIndex = 5;
			txtMota.aaKeyDown += txtMota_aaKeyDown;
			// 
			// txtSoTien
			// 
			txtSoTien.aaAllowNull = false;
			txtSoTien.aaCharacterCasing = CharacterCasing.Normal;
			txtSoTien.aaErrorMessage = "Required input";
			txtSoTien.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
			txtSoTien.aaForeColor = System.Drawing.SystemColors.WindowText;
			txtSoTien.aaForeColorLabel = System.Drawing.Color.Black;
			txtSoTien.aaLabel = "Số tiền";
			txtSoTien.aaMaxLength = 20;
			txtSoTien.aaMultiline = false;
			txtSoTien.aaNegative = true;
			txtSoTien.aaOnlyNumber = true;
			txtSoTien.aaReadOnly = false;
			txtSoTien.aaSelectAllFocus = true;
			txtSoTien.aaTextAlign = HorizontalAlignment.Right;
			txtSoTien.aaVisibleText = true;
			txtSoTien.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			txtSoTien.BackColor = System.Drawing.Color.White;
			txtSoTien.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
			txtSoTien.IntValue = 0;
			txtSoTien.Label = "Số tiền";
			txtSoTien.Location = new System.Drawing.Point(14, 131);
			txtSoTien.Name = "txtSoTien";
			txtSoTien.NumValue = 0D;
			txtSoTien.Size = new System.Drawing.Size(218, 24);
			txtSoTien.TabIndex = 3;
			// 
			// txtMaCT
			// 
			txtMaCT.aaAllowNull = false;
			txtMaCT.aaCharacterCasing = CharacterCasing.Normal;
			txtMaCT.aaErrorMessage = "Required input";
			txtMaCT.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
			txtMaCT.aaForeColor = System.Drawing.SystemColors.WindowText;
			txtMaCT.aaForeColorLabel = System.Drawing.Color.Black;
			txtMaCT.aaLabel = "Mã chứng từ";
			txtMaCT.aaMaxLength = 32767;
			txtMaCT.aaMultiline = false;
			txtMaCT.aaNegative = true;
			txtMaCT.aaOnlyNumber = false;
			txtMaCT.aaReadOnly = false;
			txtMaCT.aaSelectAllFocus = true;
			txtMaCT.aaTextAlign = HorizontalAlignment.Left;
			txtMaCT.aaVisibleText = true;
			txtMaCT.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			txtMaCT.BackColor = System.Drawing.Color.White;
			txtMaCT.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
			txtMaCT.IntValue = 0;
			txtMaCT.Label = "Mã chứng từ";
			txtMaCT.Location = new System.Drawing.Point(197, 56);
			txtMaCT.Name = "txtMaCT";
			txtMaCT.NumValue = 0D;
			txtMaCT.Size = new System.Drawing.Size(257, 24);
			txtMaCT.TabIndex = 1;
			// 
			// dtpNgayNhap
			// 
			dtpNgayNhap.aaErrorMessage = "Required input";
			dtpNgayNhap.aaForeColorLabel = System.Drawing.Color.Black;
			dtpNgayNhap.aaLabel = "Ngày nhập";
			dtpNgayNhap.aaLabelWidth = 80;
			dtpNgayNhap.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2018, 4, 8, 0, 0, 0, 0), new System.DateTime(2018, 4, 8, 0, 0, 0, 0));
			dtpNgayNhap.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			dtpNgayNhap.aaVisibleText = true;
			dtpNgayNhap.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			dtpNgayNhap.BackColor = System.Drawing.Color.White;
			dtpNgayNhap.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
			dtpNgayNhap.Label = "Ngày nhập";
			dtpNgayNhap.Location = new System.Drawing.Point(270, 131);
			dtpNgayNhap.Name = "dtpNgayNhap";
			dtpNgayNhap.Size = new System.Drawing.Size(184, 24);
			dtpNgayNhap.TabIndex = 4;
			dtpNgayNhap.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			// 
			// cboMaKH
			// 
			cboMaKH.aaCodeWidth = 150;
			cboMaKH.aaLabel = "Khách hàng";
			cboMaKH.aaLabelWidth = 100;
			cboMaKH.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			cboMaKH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			cboMaKH.Label = "Khách hàng";
			cboMaKH.Location = new System.Drawing.Point(13, 105);
			cboMaKH.Margin = new Padding(5, 5, 7, 5);
			cboMaKH.Name = "cboMaKH";
			cboMaKH.Size = new System.Drawing.Size(441, 25);
			cboMaKH.TabIndex = 2;
			// 
			// g
			// 
			g.aaColNotNull = "";
			g.AllowEditing = false;
			g.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			g.AutoClipboard = true;
			g.BackColor = System.Drawing.Color.White;
			g.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			g.DragMode = DragModeEnum.AutomaticMove;
			g.EditorText = "";
			g.ExtendLastCol = true;
			g.Font = new System.Drawing.Font("Arial", 10F);
			g.KeyActionEnter = KeyActionEnum.MoveAcross;
			g.KeyActionTab = KeyActionEnum.MoveAcross;
			g.Location = new System.Drawing.Point(4, 187);
			g.Name = "g";
			g.Rows.DefaultSize = 20;
			g.ScrollOptions = ScrollFlags.DelayedScroll | ScrollFlags.ShowScrollTips;
			g.SelectionMode = SelectionModeEnum.RowRange;
			g.ShowCellLabels = true;
			g.Size = new System.Drawing.Size(940, 284);
			g.TabIndex = 9;
			g.TabStop = false;
			g.DoubleClick += g_DoubleClick;
			// 
			// Label2
			// 
			Label2.AutoSize = true;
			Label2.ForeColor = System.Drawing.Color.Red;
			Label2.Location = new System.Drawing.Point(457, 110);
			Label2.Name = "Label2";
			Label2.Size = new System.Drawing.Size(23, 13);
			Label2.TabIndex = 2;
			Label2.Tag = "s,l";
			Label2.Text = "( * )";
			// 
			// txtID
			// 
			txtID.aaCharacterCasing = CharacterCasing.Normal;
			txtID.aaErrorMessage = "Required input";
			txtID.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
			txtID.aaForeColor = System.Drawing.SystemColors.WindowText;
			txtID.aaForeColorLabel = System.Drawing.Color.Black;
			txtID.aaLabel = @"ID";
			txtID.aaMaxLength = 20;
			txtID.aaMultiline = false;
			txtID.aaNegative = true;
			txtID.aaOnlyNumber = true;
			txtID.aaReadOnly = false;
			txtID.aaSelectAllFocus = true;
			txtID.aaTextAlign = HorizontalAlignment.Left;
			txtID.aaVisibleText = true;
			txtID.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			txtID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
			txtID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			txtID.IntValue = 0;
			txtID.Label = @"ID";
			txtID.Location = new System.Drawing.Point(454, 210);
			txtID.Name = "txtID";
			txtID.NumValue = 0D;
			txtID.Size = new System.Drawing.Size(126, 24);
			txtID.TabIndex = 55;
			txtID.Tag = "";
			txtID.Visible = false;
			// 
			// cboLoaiCN
			// 
			cboLoaiCN.aaCodeWidth = 150;
			cboLoaiCN.aaLabel = "Loại công nợ";
			cboLoaiCN.aaLabelWidth = 100;
			cboLoaiCN.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			cboLoaiCN.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			cboLoaiCN.Label = "Loại công nợ";
			cboLoaiCN.Location = new System.Drawing.Point(13, 79);
			cboLoaiCN.Margin = new Padding(5, 5, 7, 5);
			cboLoaiCN.Name = "cboLoaiCN";
			cboLoaiCN.Size = new System.Drawing.Size(441, 25);
			cboLoaiCN.TabIndex = 0;
			cboLoaiCN.aaItemChanged += cboLoaiCN_aaItemChanged;
			// 
			// Label4
			// 
			Label4.AutoSize = true;
			Label4.ForeColor = System.Drawing.Color.Red;
			Label4.Location = new System.Drawing.Point(456, 86);
			Label4.Name = "Label4";
			Label4.Size = new System.Drawing.Size(23, 13);
			Label4.TabIndex = 58;
			Label4.Tag = "s,l";
			Label4.Text = "( * )";
			// 
			// txtNam
			// 
			txtNam.aaCharacterCasing = CharacterCasing.Normal;
			txtNam.aaCustomFormat = "";
			txtNam.aaErrorMessage = "Required input";
			txtNam.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
			txtNam.aaForeColor = System.Drawing.SystemColors.WindowText;
			txtNam.aaForeColorLabel = System.Drawing.Color.Black;
			txtNam.aaLabel = "Năm";
			txtNam.aaMaxLength = 20;
			txtNam.aaMultiline = false;
			txtNam.aaNegative = true;
			txtNam.aaOnlyNumber = true;
			txtNam.aaReadOnly = true;
			txtNam.aaSelectAllFocus = true;
			txtNam.aaTextAlign = HorizontalAlignment.Right;
			txtNam.aaVisibleText = true;
			txtNam.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			txtNam.BackColor = System.Drawing.Color.White;
			txtNam.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
			txtNam.IntValue = 0;
			txtNam.Label = "Năm";
			txtNam.Location = new System.Drawing.Point(14, 56);
			txtNam.Name = "txtNam";
			txtNam.NumValue = 0D;
			txtNam.Size = new System.Drawing.Size(177, 24);
			txtNam.TabIndex = 62;
			// 
			// txtTImKiem
			// 
			txtTImKiem.CustomButton.Image = (System.Drawing.Image)resources.GetObject("resource.Image");
			txtTImKiem.CustomButton.Location = new System.Drawing.Point(324, 1);
			txtTImKiem.CustomButton.Name = "";
			txtTImKiem.CustomButton.Size = new System.Drawing.Size(21, 21);
			txtTImKiem.CustomButton.Style = global::MetroFramework.MetroColorStyle.Blue;
			txtTImKiem.CustomButton.TabIndex = 1;
			txtTImKiem.CustomButton.Theme = global::MetroFramework.MetroThemeStyle.Light;
			txtTImKiem.CustomButton.UseSelectable = true;
			txtTImKiem.g = g;
			txtTImKiem.Label = "Tìm kiếm";
			txtTImKiem.Lines = new string[0];
			txtTImKiem.Location = new System.Drawing.Point(591, 156);
			txtTImKiem.MaxLength = 32767;
			txtTImKiem.Name = "txtTImKiem";
			txtTImKiem.PasswordChar = '\0';
			txtTImKiem.PromptText = "Tìm kiếm";
			txtTImKiem.ScrollBars = System.Windows.Forms.ScrollBars.None;
			txtTImKiem.SelectedText = "";
			txtTImKiem.SelectionLength = 0;
			txtTImKiem.SelectionStart = 0;
			txtTImKiem.ShortcutsEnabled = true;
			txtTImKiem.ShowButton = true;
			txtTImKiem.Size = new System.Drawing.Size(346, 23);
			txtTImKiem.TabIndex = 114;
			txtTImKiem.Tag = "N";
			txtTImKiem.UseSelectable = true;
			txtTImKiem.WaterMark = "Tìm kiếm";
			txtTImKiem.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			txtTImKiem.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(537, 162);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(49, 13);
			label1.TabIndex = 113;
			label1.Text = "Tìm kiếm";
			// 
			// btnF5
			// 
			btnF5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnF5.Image = global::Bill_Modules.Properties.Resources.btnF5;
			btnF5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnF5.ImageSize = 32;
			btnF5.Location = new System.Drawing.Point(736, 7);
			btnF5.Name = "btnF5";
			btnF5.NoFocusImage = global::Bill_Modules.Properties.Resources.btnF5_NoFocus;
			btnF5.Size = new System.Drawing.Size(59, 36);
			btnF5.TabIndex = 117;
			btnF5.Text = "Xóa";
			btnF5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnF5.UseSelectable = true;
			btnF5.UseStyleColors = true;
			btnF5.Click += btnF5_Click;
			// 
			// btnF2
			// 
			btnF2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnF2.Image = global::Bill_Modules.Properties.Resources.btnF2;
			btnF2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnF2.ImageSize = 32;
			btnF2.Location = new System.Drawing.Point(672, 7);
			btnF2.Name = "btnF2";
			btnF2.NoFocusImage = global::Bill_Modules.Properties.Resources.btnF2_NoFocus;
			btnF2.Size = new System.Drawing.Size(58, 36);
			btnF2.TabIndex = 116;
			btnF2.Text = "Sửa";
			btnF2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnF2.UseSelectable = true;
			btnF2.UseStyleColors = true;
			btnF2.Click += btnF2_Click;
			// 
			// btnF3
			// 
			btnF3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnF3.Image = global::Bill_Modules.Properties.Resources.btnF3;
			btnF3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnF3.ImageSize = 32;
			btnF3.Location = new System.Drawing.Point(597, 7);
			btnF3.Name = "btnF3";
			btnF3.NoFocusImage = global::Bill_Modules.Properties.Resources.btnF3_NoFocus;
			btnF3.Size = new System.Drawing.Size(69, 36);
			btnF3.TabIndex = 115;
			btnF3.Text = "Thêm";
			btnF3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnF3.UseSelectable = true;
			btnF3.UseStyleColors = true;
			btnF3.Click += btnF3_Click;
			// 
			// S00F_DKCongNoCT
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			ClientSize = new System.Drawing.Size(950, 476);
			Controls.Add(g);
			Controls.Add(btnF5);
			Controls.Add(btnF2);
			Controls.Add(btnF3);
			Controls.Add(txtTImKiem);
			Controls.Add(label1);
			Controls.Add(txtNam);
			Controls.Add(Label4);
			Controls.Add(cboLoaiCN);
			Controls.Add(txtID);
			Controls.Add(Label2);
			Controls.Add(cboMaKH);
			Controls.Add(txtMota);
			Controls.Add(txtSoTien);
			Controls.Add(txtMaCT);
			Controls.Add(dtpNgayNhap);
			Name = "S00F_DKCongNoCT";
			Text = "ĐẦU KỲ CÔNG NỢ THEO CHỨNG TỪ";
			Load += S00F_DKCongNoCT_Load;
			KeyDown += MyFrom_KeyDown;
			Controls.SetChildIndex(dtpNgayNhap, 0);
			Controls.SetChildIndex(txtMaCT, 0);
			Controls.SetChildIndex(txtSoTien, 0);
			Controls.SetChildIndex(txtMota, 0);
			Controls.SetChildIndex(cboMaKH, 0);
			Controls.SetChildIndex(Label2, 0);
			Controls.SetChildIndex(txtID, 0);
			Controls.SetChildIndex(cboLoaiCN, 0);
			Controls.SetChildIndex(Label4, 0);
			Controls.SetChildIndex(txtNam, 0);
			Controls.SetChildIndex(btnF4, 0);
			Controls.SetChildIndex(btnESC, 0);
			Controls.SetChildIndex(lblLine, 0);
			Controls.SetChildIndex(label1, 0);
			Controls.SetChildIndex(txtTImKiem, 0);
			Controls.SetChildIndex(btnF3, 0);
			Controls.SetChildIndex(btnF2, 0);
			Controls.SetChildIndex(btnF5, 0);
			Controls.SetChildIndex(g, 0);
			((System.ComponentModel.ISupportInitialize)g).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}

}
