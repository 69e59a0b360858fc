/*
 * Edits one item record of S00T_HangHoa together with its price row in S00T_BangGia, moving the
 * form among add, read-only, edit and saved states. The Load handler fills the two combo boxes,
 * then NewMode or ReadOnlyMode reads the item by strMaHang into dtInfo and its single row drInfo,
 * fills the controls from it and loads dtGia into the price grid. Saving checks the inputs and
 * copies the controls back into drInfo. It then writes, in one transaction, the item row, the
 * price row and, when the code came from the counter (sdCT), the counter increment. On closing,
 * the form asks before leaving unsaved add or edit state, and it reloads the caller's list only
 * after a save.
 */
using TalriRo;
using TalriRoData;
using PrineVo;
using PrineVo.Views;
using System;
using System.Data;
using System.Windows.Forms;

namespace S00_DanhMuc
{
    public partial class S00F_HangHoa : AdalineFormEdit
    {
        /// <summary>
        /// Code of the item being shown; NewMode and ReadOnlyMode query by it, and a successful
        /// save replaces it with the code just written.
        /// </summary>
        private string strMaHang;
        /// <summary>
        /// Kind preselected for a new item: it sets the radio buttons and, when it is not 0, ticks
        /// stock tracking.
        /// </summary>
        private int iLoaiHH;

        /// <summary>
        /// Result of GetData, holding zero or one item row; dtInfo is the table Save writes back,
        /// and drInfo is its row that the controls read from and write to.
        /// </summary>
        private DataTable dtInfo;
        private DataRow drInfo;
        /// <summary>
        /// Single price row shown in gPrice; SaveGia copies its values column by column into the
        /// database table.
        /// </summary>
        private DataTable dtGia;
        /// <summary>
        /// True when a new item's code came from the counter, so Save takes a fresh counter value
        /// and advances it; only NewMode sets it.
        /// </summary>
        private bool sdCT;
        /// <summary>
        /// Set after a successful save so that closing asks the list to reload.
        /// </summary>
        private bool isUpdate;

        /// <summary>
        /// Opens in add mode with kind 0.
        /// </summary>
        public S00F_HangHoa() : this(0, "")
        {
        }

        /// <summary>
        /// An empty maHang opens the card to add an item of kind LoaiHH (0 finished dish, 1 goods,
        /// 2 raw material); otherwise it opens that item read-only.
        /// </summary>
        public S00F_HangHoa(int LoaiHH, string maHang)
        {
            InitializeComponent();
            sdCT = false;
            isUpdate = false;
            iLoaiHH = LoaiHH;
            strMaHang = maHang;
            if (string.IsNullOrEmpty(maHang))
            {
                Mode = Status_Form.AddNew;
            }
            else
            {
                Mode = Status_Form.ReadOnly;
            }
        }

        /// <summary>
        /// LoadData(0) runs first so the combo boxes hold their lists before the record's codes are
        /// set into them; any exception here closes the form.
        /// </summary>
        private void S00F_HangHoa_Load(object sender, EventArgs e)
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
        /// Unlocks the shown record for editing; the code box stays locked.
        /// </summary>
        private void btnF2_Click(object sender, EventArgs e)
        {
            EditMode();
        }

        private void btnF3_Click(object sender, EventArgs e)
        {
            // No item has this code, so NewMode starts a blank record.
            strMaHang = "Nothing";
            NewMode();
        }

        /// <summary>
        /// On success Mode becomes SaveMode and strMaHang the written code; if Save throws, the
        /// form keeps its mode and entered values so the user can try again.
        /// </summary>
        public override void AdalineSaveData()
        {
            try
            {
                string error = CheckDataBeforeSave();
                if (!string.IsNullOrEmpty(error))
                {
                    Msg.Warning(error);
                    return;
                }
                // Copied only after validation and just before Save, since Save writes dtInfo as
                // it stands.
                GetDataControl();
                Save();
                SaveMode();
                strMaHang = txtMaHang.Text;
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
                if (Msg.Question("Bạn có chắc muốn xoá: " + txtMaHang.Text + " ?") != DialogResult.Yes) return;

                Delete();
                Msg.DeleteOk();
                // The reload is called here with the deleted code, because AdalineFormCancelClose
                // reloads only in SaveMode.
                OnReload(true, false, txtMaHang.Text);
                // Nothing is left to save, so closing does not ask.
                Mode = Status_Form.ReadOnly;
                this.Close();
            }
            catch (Exception ex)
            {
                Msg.DeleteError(ex);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Type 1 refills the combo lists and keeps their current selections.
            LoadData(1);
        }

        /// <summary>
        /// Empty when there is no "HangHoa" counter; NewMode then unlocks the code box.
        /// </summary>
        private string GetCongTo(DbExecutor db = null)
        {
            return ModCounter.GetCounter("HangHoa", db);
        }

        private void TangCongTo(DbExecutor db = null)
        {
            ModCounter.GhiTangCounter("HangHoa", db);
        }

        /// <summary>
        /// The selected codes are read before the lists are replaced and set back afterwards for
        /// any Type but 0; Type 0 is the first load, where NewMode or ReadOnlyMode set them. Errors
        /// are shown, not thrown.
        /// </summary>
        private void LoadData(int Type)
        {
            try
            {
                string maNhom = cboNhomHang.aaValueCode;
                string cachTinh = cboCachTinhGiaVon.aaValueCode;
                cboNhomHang.aaInsertRowNull = true;
                cboNhomHang.aaDataSource = BillDanhMuc.GetCodeName_NhomHang();
                cboCachTinhGiaVon.aaDataSource = BillDanhMuc.GetCodeName_PPTinhGiaVon();
                if (Type == 0)
                    return;
                cboNhomHang.aaValueCode = maNhom;
                cboCachTinhGiaVon.aaValueCode = cachTinh;
            }
            catch (Exception ex)
            {
                Msg.LoadDataError(ex, false);
            }
        }

        private void GetData()
        {
            // Parameterised query on strMaHang; a null code is sent as an empty string.
            dtInfo = Db.QueryReturnTable("select * from S00T_HangHoa where MaHang=@MaHang", "@MaHang", SqlDbType.NVarChar, strMaHang ?? "");
        }

        /// <summary>
        /// The item's row of S00T_BangGia (one price column per price list), or a row of zeros.
        /// </summary>
        private void GetDataGia()
        {
            dtGia = Db.QueryReturnTable("select * from S00T_BangGia where MaHang=@MaHang", "@MaHang", SqlDbType.NVarChar, strMaHang ?? "");
            // When the item has no price row, a row with 0 in every column but the first is added,
            // so the grid always shows one editable row.
            if (dtGia.Rows.Count == 0)
            {
                DataRow dr = dtGia.NewRow();
                for (int i = 1; i <= dtGia.Columns.Count - 1; i++)
                    dr[i] = 0;
                dtGia.Rows.Add(dr);
            }
            // Marks that row unchanged so dtGia itself is never written; SaveGia copies its values
            // into a freshly read table instead.
            dtGia.AcceptChanges();

            gPrice.DataSource = dtGia;
            gPrice.Cols["MaHang"].Visible = false;
            DataTable dtBangGia = BillDanhMuc.GetCodeName_BangGia();
            // Only price lists whose code matches a grid column get a caption, number format and
            // width; other columns keep their raw names.
            foreach (DataRow dr in dtBangGia.Rows)
            {
                string maBG = Convert.ToString(dr["Code"]);
                if (gPrice.Cols.Contains(maBG))
                {
                    gPrice.Cols[maBG].Caption = Convert.ToString(dr["Name"]);
                    gPrice.Cols[maBG].Format = "#,##0.##";
                    gPrice.Cols[maBG].Width = 110;
                }
            }
        }

        private void GetDataControl()
        {
            DataUtil.GetDataFromControl(ref drInfo, this);
            // LoaiHH comes from the radio buttons: 0, 1, or 2 when neither of the first two is
            // checked.
            drInfo["LoaiHH"] = radThanhPham.Checked ? 0 : radHangHoa.Checked ? 1 : 2;
        }

        private void SetDataControl()
        {
            DataUtil.SetDataToControl(drInfo, this, null);
            SetLoaiHH(Fields.ToInt(drInfo["LoaiHH"], 0));
        }

        /// <summary>
        /// A value other than 0, 1 or 2 leaves all three unchecked.
        /// </summary>
        private void SetLoaiHH(int LoaiHH)
        {
            radThanhPham.Checked = LoaiHH == 0;
            radHangHoa.Checked = LoaiHH == 1;
            radNVL.Checked = LoaiHH == 2;
        }

        /// <summary>
        /// The radio buttons and grid editing follow the same flag as the controls Enable_Control
        /// handles; callers lock txtMaHang separately afterwards.
        /// </summary>
        private void SetEnableControl(bool IsEnable)
        {
            DataUtil.Enable_Control(IsEnable, this);
            radThanhPham.Enabled = IsEnable;
            radHangHoa.Enabled = IsEnable;
            radNVL.Enabled = IsEnable;
            gPrice.AllowEditing = IsEnable;
        }

        /// <summary>
        /// Flags in button order: F2 edit, F3 add, F4 save, F5 delete; aaSetPermission runs after
        /// they are set, so these flags do not overwrite its settings.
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
        /// Collects every failed check into one message, one line each; an empty result means the
        /// data can be saved. Example: an empty name and an empty group give two lines, num becomes
        /// 2, and the focus goes to the name box.
        /// </summary>
        private string CheckDataBeforeSave()
        {
            string str = "";
            // The first failed check (1 code, 2 name, 3 group) gets the focus.
            int num = 0;
            if (txtMaHang.IsEmpty)
            {
                str = "Chưa nhập mã hàng.\r\n";
                if (num == 0)
                    num = 1;
            }

            string validationResult = "";
            if (!txtMaHang.IsValidNhapMa(ref validationResult))
            {
                str += "Mã hàng " + validationResult + "\r\n";
                if (num == 0)
                    num = 1;
            }

            if (txtTenHang_V.IsEmpty)
            {
                str += "Chưa nhập tên hàng.\r\n";
                if (num == 0)
                    num = 2;
            }

            if (cboNhomHang.IsEmpty)
            {
                str += "Chưa chọn nhóm hàng.\r\n";
                if (num == 0)
                    num = 3;
            }

            switch (num)
            {
                case 1:
                    txtMaHang.Focus();
                    break;
                case 2:
                    txtTenHang_V.Focus();
                    break;
                case 3:
                    cboNhomHang.Focus();
                    break;
            }
            return str;
        }

        private void Save()
        {
            // FinishEditing(false) commits a cell still being edited, so its value reaches dtGia
            // before it is copied.
            if (gPrice.Editor != null)
                gPrice.FinishEditing(false);
            try
            {
                Db.ExecTran(db =>
                {
                    if (Mode == Status_Form.AddNew)
                    {
                        if (sdCT)
                        {
                            txtMaHang.Text = GetCongTo(db);
                            // drInfo needs the new code too, because GetDataControl already copied
                            // the previewed value into it.
                            drInfo["MaHang"] = txtMaHang.Text;
                        }
                        // The next sort number is the largest STTu plus one, read inside the
                        // transaction; an empty table gives 1.
                        drInfo["STTu"] = Fields.ToInt(db.ExecQuery_Scalar("select max(isnull(STTu,0)) from S00T_HangHoa"), 0) + 1;
                        drInfo["NgayTao"] = DateTime.Now;
                        drInfo["HienThi"] = true;
                    }
                    // The adapter inserts or updates according to the row state: Added in add
                    // mode, Modified after editing.
                    db.UpdateTable("select * from S00T_HangHoa", dtInfo);
                    SaveGia(db);
                    // The counter moves only inside the same transaction, after the item is written.
                    if (Mode == Status_Form.AddNew && sdCT)
                        TangCongTo(db);
                });
            }
            catch
            {
                // The transaction is rolled back: a row the adapter already marked as written is
                // written again on the next save.
                DataRow dr = dtInfo.Rows[0];
                if (dr.RowState == DataRowState.Unchanged)
                {
                    if (Mode == Status_Form.AddNew)
                        dr.SetAdded();
                    else
                        dr.SetModified();
                }
                throw;
            }
            // dtGia is marked unchanged only once the transaction has succeeded.
            dtGia.AcceptChanges();
        }

        /// <summary>
        /// Writes the prices of the grid into the item's S00T_BangGia row (a new item gets its row
        /// from the trigger on S00T_HangHoa).
        /// </summary>
        private void SaveGia(DbExecutor db)
        {
            // Read inside the transaction by the final code; if no row exists yet, one is created
            // for that code.
            DataTable dt = db.ExecQuery_ReturnTable("select * from S00T_BangGia where MaHang=@MaHang", "@MaHang", SqlDbType.NVarChar, txtMaHang.Text);
            if (dt.Rows.Count == 0)
            {
                DataRow drNew = dt.NewRow();
                drNew["MaHang"] = txtMaHang.Text;
                dt.Rows.Add(drNew);
            }
            DataRow drGia = dtGia.Rows[0];
            foreach (DataColumn c in dtGia.Columns)
            {
                // Each grid column other than MaHang that also exists in the database table is
                // copied, and an empty or unreadable cell becomes 0.
                if (!CoreCols.Is(c.ColumnName, "MaHang") && dt.Columns.Contains(c.ColumnName))
                    dt.Rows[0][c.ColumnName] = Convert.ToDecimal(Fields.ToDouble(drGia[c], 0));
            }
            db.UpdateTable("select * from S00T_BangGia", dt);
        }

        /// <summary>
        /// As the item list deletes: the item's detail, unit, set and price-list rows go; the item
        /// row stays for the vouchers that hold its code, out of use.
        /// </summary>
        private void Delete()
        {
            BillDanhMuc.HangHoaDelete(txtMaHang.Text);
        }

        /// <summary>
        /// Runs both on the first load in add mode and from btnF3; if strMaHang names an existing
        /// item, it opens that item for editing instead.
        /// </summary>
        private void NewMode()
        {
            GetData();
            if (dtInfo.Rows.Count == 0)
            {
                drInfo = dtInfo.NewRow();
                Mode = Status_Form.AddNew;
                dtInfo.Rows.Add(drInfo);
                GetDataGia();
                txtTenHang_V.Text = "";
                txtTenHang_E.Text = "";
                txtDVT.Text = "";
                cboCachTinhGiaVon.aaValueCode = "TB";
                chkSuDung.Checked = true;
                // Stock tracking starts ticked for any kind other than 0.
                chkTinhTonKho.Checked = iLoaiHH != 0;
                SetLoaiHH(iLoaiHH);
                // Only a preview: Save takes the code from the counter again inside its transaction.
                txtMaHang.Text = GetCongTo();
                SetEnableControl(true);
                EnableButton(false, false, true, false);
                // With a counter value the code box is locked and Save numbers the item; without
                // one the user must type the code.
                if (!txtMaHang.IsEmpty)
                {
                    txtMaHang.Enabled = false;
                    sdCT = true;
                    txtTenHang_V.Focus();
                }
                else
                {
                    txtMaHang.Enabled = true;
                    sdCT = false;
                    txtMaHang.Focus();
                }
            }
            else
            {
                // The code already exists, so the form edits that item, with add still available.
                drInfo = dtInfo.Rows[0];
                Mode = Status_Form.Edit;
                SetDataControl();
                GetDataGia();
                SetEnableControl(true);
                EnableButton(false, true, true, false);
                txtMaHang.Enabled = false;
                txtTenHang_V.Focus();
            }
        }

        /// <summary>
        /// If no row is found the controls are left as they are and Mode stays ReadOnly.
        /// </summary>
        private void ReadOnlyMode()
        {
            GetData();
            if (dtInfo.Rows.Count > 0)
            {
                drInfo = dtInfo.Rows[0];
                Mode = Status_Form.ReadOnly;
                SetDataControl();
                GetDataGia();
                SetEnableControl(false);
                EnableButton(true, true, false, true);
                txtMaHang.Enabled = false;
            }
        }

        private void EditMode()
        {
            Mode = Status_Form.Edit;
            SetEnableControl(true);
            txtMaHang.Enabled = false;
            EnableButton(false, true, true, true);
            txtTenHang_V.Focus();
        }

        /// <summary>
        /// SaveMode is read-only like ReadOnlyMode, but it also tells AdalineFormCancelClose to
        /// reload the list.
        /// </summary>
        private void SaveMode()
        {
            SetEnableControl(false);
            EnableButton(true, true, false, true);
            txtMaHang.Enabled = false;
            Mode = Status_Form.SaveMode;
        }

        /// <summary>
        /// The dishes ordered together with this item; only a saved item has them.
        /// </summary>
        private void lnkGoiMonNhanh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A new item has no stored code yet, so the link does nothing until the item is saved.
            if (Mode == Status_Form.AddNew || string.IsNullOrEmpty(txtMaHang.Text)) return;
            Forms.Show(new S00F_GoiMonNhanh(txtMaHang.Text, txtTenHang_V.Text));
        }

        private void txtTenHang_V_Leave(object sender, EventArgs e)
        {
            // Copies txtTenHang_V into txtTenHang_E only while txtTenHang_E is empty, so a typed
            // value there is kept.
            if (txtTenHang_E.IsEmpty)
            {
                txtTenHang_E.Text = txtTenHang_V.Text;
            }
        }

        /// <summary>
        /// Returning true cancels the close: in add or edit mode the user is asked, and answering
        /// No keeps the form open; other modes close without asking.
        /// </summary>
        public override bool AdalineFormCancelClose(object sender, FormClosingEventArgs e)
        {
            if (Mode == Status_Form.AddNew || Mode == Status_Form.Edit)
            {
                return Msg.QuestionClose() == DialogResult.No;
            }
            if (Mode == Status_Form.SaveMode)
            {
                // The list reloads only after a save.
                OnReload(false, isUpdate, string.Empty);
            }
            return false;
        }
    }
}
