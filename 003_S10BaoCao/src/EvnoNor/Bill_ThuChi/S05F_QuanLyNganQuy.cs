/*
 * A form that creates, edits, views and soft-deletes one row of S05T_QuanLyNganQuy, keyed by ID1,
 * moving an amount from a source fund to a destination fund. The constructor picks Add_New or
 * View_Only, and Load fills the lookup lists before NewMode or ReadOnlyMode reads the row. The F2,
 * F3, F4 and F5 buttons move between the modes. All modes share dtInfo and drInfo: GetData fills
 * the table, SetDataControl and GetDataControl copy between the row and the controls, and Save
 * writes the table back inside a transaction. Mode sets which buttons are enabled and what closing
 * the form does.
 */
using GlobalRequest = PrineVo.GlobalRequest;
using System;
using System.Data;
using System.Windows.Forms;
using PrineVo;
using PrineVo.Views;
using TalriRo;
using TalriRoData;
using static TalriRo.ModCounter;


namespace EvnoNor.Bill_ThuChi
{
    public partial class S05F_QuanLyNganQuy : AdalineFormEdit
    {

        #region Khai báo biến
        /// <summary>
        /// Table from the last GetData call; Save writes the whole table back, so in Add_New it
        /// must hold exactly the one new row.
        /// </summary>
        private System.Data.DataTable dtInfo;
        /// <summary>
        /// Row the controls are bound to: either a new row added to dtInfo or dtInfo's first row.
        /// </summary>
        private System.Data.DataRow drInfo;
        /// <summary>
        /// ID1 that GetData looks up; NewMode takes its new-row branch only when no row matches
        /// this value.
        /// </summary>
        private string strMaPhieu;
        /// <summary>
        /// True when automatic numbering supplied ID2; Save then issues and increments both
        /// counters, otherwise only the ID1 counter.
        /// </summary>
        private bool sdCT;
        /// <summary>
        /// Set after a successful save and passed to OnReload when the form closes in Save mode.
        /// </summary>
        private bool isUpdate;
        /// <summary>
        /// Stays false until Load finishes, so the balance handlers do not query the database while
        /// the controls are being filled.
        /// </summary>
        private bool load;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Hàm Khởi Gọi Form
        public S05F_QuanLyNganQuy(string MaPhieu = "")
        {
            InitializeComponent();
            sdCT = false;
            isUpdate = false;
            load = false;
            strMaPhieu = MaPhieu;
            // An empty code opens a blank record; any other code opens that record read-only.
            Mode = (string.IsNullOrEmpty(MaPhieu)) ? Status_Form.Add_New : Status_Form.View_Only;
        }

        private void S05F_PhieuThuTien_Load(object sender, EventArgs e)
        {
            // Lookup lists are loaded before the mode method runs, so SetDataControl can select
            // values that exist in the combos.
            LoadData(0);
            if (Mode == Status_Form.Add_New) NewMode();
            else if (Mode == Status_Form.View_Only) ReadOnlyMode();
            UISetting.aaSet_Control(this);
            load = true;
        }
        #endregion

        #region Form Events

        /// <summary>
        /// Reloads the current record by its ID1 into read-only state, then switches it to Edit; if
        /// no row is found, ReadOnlyMode leaves the controls as they were and EditMode still runs.
        /// </summary>
        private void btnF2_Click(object sender, EventArgs e)
        {
            strMaPhieu = txtID1.Text;
            ReadOnlyMode();
            EditMode();
        }

        private void btnF3_Click(object sender, EventArgs e)
        {
            // Uses an ID1 that GetData then searches for, so NewMode starts a fresh row only when
            // no saved row has this ID1.
            strMaPhieu = "Nothing";
            NewMode();
        }

        /// <summary>
        /// Validates first, then copies the controls into drInfo before Save; Save then overwrites
        /// ID1 and ID2 in the row with newly issued numbers. If Save throws, the form keeps its
        /// mode and the error is shown.
        /// </summary>
        private void btnF4_Click(object sender, EventArgs e)
        {
            try
            {
                string strErr = CheckDataBeforeSave();
                if (!string.IsNullOrEmpty(strErr))
                {
                    Msg.Warning(strErr);
                    return;
                }
                GetDataControl();
                Save();
                SaveMode();
                strMaPhieu = txtID1.Text;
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
            if (!(Msg.ConfirmDelete(txtID2.Text) == DialogResult.Yes)) return;
            try
            {
                // Sets Huy=1 on the row instead of removing it.
                Db.ExecTranError(db => db.ExecNonQuery("Update S05T_QuanLyNganQuy set Huy=1 where ID1=@ID1", "@ID1", SqlDbType.NVarChar, txtID1.Text));
                Msg.DeleteOk();
                OnReload(true, false, txtID1.Text);
                Close();
            }
            catch (Exception ex)
            {
                Msg.DeleteError(ex);
            }
        }

        #endregion

        #region Local Functions

        private void LoadData(int Type)
        {
            cboMaNV.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhanVien();
            var tbHinhThucTT = S00_DanhMuc.BillDanhMuc.GetCodeName_HinhThucTT();
            // Source and destination are offered the same list, so CheckDataBeforeSave has to
            // reject choosing the same entry for both.
            cboChiTuNganQuy.aaDataSource = tbHinhThucTT;
            cboChiDenNganQuy.aaDataSource = tbHinhThucTT;
            dtpNgayLap.Value = DateTime.Now;
            dtpNgayHT.Value = DateTime.Now;
        }

        void GetData()
        {
            // Replaces dtInfo on each call; the table has no rows when nothing matches strMaPhieu.
            dtInfo = Db.QueryReturnTable("select * from S05T_QuanLyNganQuy where ID1 = @ID1", "@ID1", SqlDbType.NVarChar, strMaPhieu);
        }

        void GetDataControl()
        {
            DataUtil.GetDataFromControl(ref drInfo, this);
        }

        void SetDataControl()
        {
            DataUtil.SetDataToControl(drInfo, this);
        }

        void SetEnableControl(bool IsEnable)
        {
            DataUtil.Enable_Control(IsEnable, this);
        }

        /// <summary>
        /// Arguments map in order to F2, F3, F4 and F5. Permissions are applied after they are set,
        /// and a locked record (chkKhoaSo checked, a value that only SetDataControl can set) then
        /// has edit and delete disabled regardless.
        /// </summary>
        void EnableButton(bool Sua, bool Them, bool Luu, bool Xoa, bool InAn)
        {
            btnF2.Enabled = Sua;
            btnF3.Enabled = Them;
            btnF4.Enabled = Luu;
            btnF5.Enabled = Xoa;
            UISetting.aaSetPermission(this);
            chkKhoaSo.Enabled = false;
            if (chkKhoaSo.Checked)
            {
                btnF5.Enabled = false;
                btnF2.Enabled = false;
            }
        }

        /// <summary>
        /// Collects every failing rule into one message, but focuses only the first failing control
        /// among ID2, source, destination and posting date. Example: with ID2 and the source both
        /// empty, both lines are returned and ID2 gets focus.
        /// </summary>
        string CheckDataBeforeSave()
        {
            string Str_Err = "";
            int iFocus = 0;
            if (txtID2.IsEmpty)
            {
                Str_Err += "Chưa nhập mã phiếu.\r\n";
                if (iFocus == 0) iFocus = 2;
            }
            string strTerm = "";
            if (!txtID2.IsValidNhapMa(ref strTerm))
            {
                Str_Err += "Mã phiếu " + strTerm + "\r\n";
                if (iFocus == 0) iFocus = 2;
            }
            if (cboChiTuNganQuy.IsEmpty)
            {
                Str_Err += "Chưa chọn ngân quỹ chi.\r\n";
                if (iFocus == 0) iFocus = 3;
            }
            if (cboChiDenNganQuy.IsEmpty)
            {
                Str_Err += "Chưa chọn ngân quỹ nhận.\r\n";
                if (iFocus == 0) iFocus = 4;
            }
            // Skipped when the destination is empty, because that case is already reported above.
            if (CoreCols.Is(cboChiTuNganQuy.SelectedValue,cboChiDenNganQuy.SelectedValue) & !(cboChiDenNganQuy.IsEmpty))
            {
                Str_Err += "Ngân quỹ chi & ngân quỹ nhận không được trùng nhau.\r\n";
            }
            // An amount of 0 adds only this message, since the next check needs an amount above 0.
            // Example: a balance of 500 with an amount of 600 fails only the next check.
            if (txtSoTienChi.GetDouble() <= 0)
            {
                Str_Err += "Số tiền chi phải lớn hơn 0 \r\n";
            }
            if ((txtSoTienChi.GetDouble() > 0) & (txtSoTienChi.GetDouble() > txtTienNganQuy.GetDouble()))
            {
                Str_Err += "Số tiền chi phải nhỏ hơn số tiền trong ngân quỹ.\r\n";
            }
            if (dtpNgayHT.IsEmpty)
            {
                Str_Err += "Ngày HT không được để trống.\r\n";
                if (iFocus == 0) iFocus = 6;
            }
            switch (iFocus)
            {
                case 2:
                    txtID2.Focus();
                    break;
                case 3:
                    cboChiTuNganQuy.Focus();
                    break;
                case 4:
                    cboChiDenNganQuy.Focus();
                    break;
                case 6:
                    dtpNgayHT.Focus();
                    break;
            }
            return Str_Err;
        }

        void GetDataForSave()
        {
            // Every saved row is marked as not cancelled.
            Fields.SetValue(drInfo, "Huy", 0);
        }

        void Save()
        {
            using (DbExecutor db = new DbExecutor())
            {
                // In Add_New the numbers shown by NewMode are fetched again here through db,
                // replacing the preview values in both the textboxes and the row.
                if ((Mode == Status_Form.Add_New) & sdCT)
                {
                    txtID1.Text = ChiNganQuy.GetID1(db);
                    txtID2.Text = ChiNganQuy.GetID2(db);
                    dtInfo.Rows[0]["ID1"] = txtID1.Text;
                    dtInfo.Rows[0]["ID2"] = txtID2.Text;
                }
                else if ((Mode == Status_Form.Add_New) & !sdCT)
                {
                    txtID1.Text = ChiNganQuy.GetID1(db);
                    dtInfo.Rows[0]["ID1"] = txtID1.Text;
                }

                GetDataForSave();
                try
                {
                    //    'Nhập giao dịch vào Transaction
                    //    'Nếu có lỗi xảy ra thì Rollback    
                    db.BeginTransaction();
                    // The counters are incremented after the row write and inside the same
                    // transaction, so a failed write also rolls back the counter increase.
                    db.UpdateTable("select * from S05T_QuanLyNganQuy", dtInfo);
                    if ((Mode == Status_Form.Add_New) & sdCT)
                    {
                        ChiNganQuy.IncreID1(db);
                        ChiNganQuy.IncreID2(db);
                    }
                    else if ((Mode == Status_Form.Add_New) & !sdCT)
                    {
                        ChiNganQuy.IncreID1(db);
                    }
                    db.Commit();
                }
                catch (Exception)
                {
                    db.Rollback();
                    // Rethrown so that btnF4_Click reports the error and skips SaveMode.
                    throw;
                }
            }
        }

        /// <summary>
        /// Opening balance for the fund on the given date, from the scalar SQL function; returns 0
        /// when no row comes back.
        /// </summary>
        double LayTienDK(DateTime Ngay, string HinhThuc)
        {
            string sSQL = "select dbo.S10F_TonTien_SoQuy(@Ngay, @HinhThuc)";
            var tb = Db.QueryReturnTable(sSQL, "@Ngay", SqlDbType.NVarChar, DateUtils.SqlValue(Ngay), "@HinhThuc", SqlDbType.NVarChar, HinhThuc);
            if (tb.Rows.Count > 0)
            {
                return Fields.ToDouble(tb.Rows[0][0], 0d);
            }
            else
                return 0;
        }

        /// <summary>
        /// The balance is the opening amount plus the PSNo total minus the PSCo total for that
        /// single day, from the cash or bank ledger procedure chosen by DbFuncs.IsTienMat. Example:
        /// an opening of 1000, PSNo of 300 and PSCo of 200 give 1100.
        /// </summary>
        double LayTienQuy(string HinhThuc, DateTime Ngay)
        {
            double Tien_DK;
            Tien_DK = LayTienDK(Ngay, HinhThuc);
            System.Data.DataTable tb = null;
            if (DbFuncs.IsTienMat(HinhThuc))
            {
                tb = Db.ProcReturnTable("S10S_SoQuyTienMat", "@TuNgay", SqlDbType.NVarChar, DateUtils.SqlValue(Ngay), "@DenNgay", SqlDbType.NVarChar, DateUtils.SqlValue(Ngay), "@HinhThuc", SqlDbType.NVarChar, HinhThuc, "@lang", SqlDbType.NVarChar, lg);
            }
            else
            {
                tb = Db.ProcReturnTable("S10S_SoQuyTienNH", "@TuNgay", SqlDbType.NVarChar, DateUtils.SqlValue(Ngay), "@DenNgay", SqlDbType.NVarChar, DateUtils.SqlValue(Ngay), "@HinhThuc", SqlDbType.NVarChar, HinhThuc, "@lang", SqlDbType.NVarChar, lg);
            }
            if ((tb.Rows.Count > 0))
            {
                Tien_DK = Tien_DK + DataUtil.Sum_Col(tb, "PSNo", "") - DataUtil.Sum_Col(tb, "PSCo", "");
            }
            return Tien_DK;
        }

        #endregion

        #region Mode

        public void RefeshDataControl()
        {
            dtpNgayLap.Value = DateTime.Now;
            dtpNgayHT.Value = DateTime.Now;
        }

        /// <summary>
        /// When no row matches strMaPhieu, a new row is added and number previews are shown. An
        /// empty ID2 preview means the user types ID2 (sdCT false); otherwise ID2 is locked (sdCT
        /// true). When a row matches, it is loaded in Edit mode instead. In both cases the current
        /// user is set as the employee and that combo is locked.
        /// </summary>
        void NewMode()
        {
            RefeshDataControl();
            GetData();
            if (dtInfo.Rows.Count == 0)
            {
                drInfo = dtInfo.NewRow();
                Mode = Status_Form.Add_New;
                dtInfo.Rows.Add(drInfo);
                SetEnableControl(true);
                EnableButton(false, false, true, false, false);
                txtID1.Text = ChiNganQuy.GetID1();
                txtID2.Text = ChiNganQuy.GetID2();
                if (txtID2.IsEmpty)
                {
                    txtID2.Enabled = true;
                    sdCT = false;
                }
                else
                {
                    txtID2.Enabled = false;
                    sdCT = true;
                }
            }
            else if (dtInfo.Rows.Count > 0)
            {
                drInfo = dtInfo.Rows[0];
                Mode = Status_Form.Edit;
                SetDataControl();
                SetEnableControl(true);
                EnableButton(false, true, true, false, false);
                if (!txtID2.IsEmpty)
                {
                    txtID2.Enabled = false;
                    dtpNgayLap.Focus();
                }
                else
                {
                    txtID2.Enabled = true;
                    txtID2.Focus();
                }
            }
            cboMaNV.aaValueCode = GlobalRequest.Request.EmpID;
            cboMaNV.Enabled = false;
        }
        void ReadOnlyMode()
        {
            GetData();
            // With no matching row, the mode and controls are left unchanged.
            if (!(dtInfo.Rows.Count > 0)) return;
            drInfo = dtInfo.Rows[0];
            Mode = Status_Form.View_Only;
            SetDataControl();
            SetEnableControl(false);
            EnableButton(true, true, false, true, true);
            txtID2.Enabled = false;
        }

        void EditMode()
        {
            Mode = Status_Form.Edit;
            SetEnableControl(true);
            txtID2.Enabled = false;
            EnableButton(false, true, true, true, false);
            dtpNgayLap.Focus();
            // The source, destination and employee cannot be changed once the record exists.
            cboChiTuNganQuy.Enabled = false;
            cboChiDenNganQuy.Enabled = false;
            cboMaNV.Enabled = false;
        }

        void SaveMode()
        {
            SetEnableControl(false);
            EnableButton(true, true, false, true, true);
            txtID2.Enabled = false;
            // Save mode makes closing reload the caller instead of asking for confirmation.
            Mode = Status_Form.Save;
        }
        #endregion

        private void S05F_PhieuThuTien_FormClosing(object sender, FormClosingEventArgs e)
        {
            // In Add_New or Edit, only a No answer cancels the close. Save mode reloads the
            // caller, and View_Only closes silently.
            if ((Mode == Status_Form.Add_New | Mode == Status_Form.Edit))
            {
                if (!(Msg.QuestionClose() == System.Windows.Forms.DialogResult.No))
                {
                    return;
                }
                e.Cancel = true;
            }
            else if (Mode == Status_Form.Save)
            {
                OnReload(false, isUpdate, string.Empty);
            }
        }

        private void cboChiTuNganQuy_aaItemChanged(object sender, EventArgs e)
        {
            if (!load) return;
            // Recomputes the source fund's balance on the posting date; CheckDataBeforeSave
            // compares the amount against this value.
            txtTienNganQuy.Text = LayTienQuy(cboChiTuNganQuy.SelectedValue, dtpNgayHT.Value).ToString();
        }

        private void dtpNgayHT_aaDateSelected(object sender, EventArgs e)
        {
            if (!load) return;
            // Same calculation as for a source change, so the balance always matches the current
            // source and date pair.
            txtTienNganQuy.Text = LayTienQuy(cboChiTuNganQuy.SelectedValue, dtpNgayHT.Value).ToString();
        }

        private void chkKhoaSo_CheckedChanged(object sender, EventArgs e)
        {

        }

    }
}
