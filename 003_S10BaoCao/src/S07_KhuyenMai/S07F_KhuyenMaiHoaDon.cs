/*
 * Edits one invoice-level discount record: a header row held in dtInfo and its detail rows in
 * dtItem, which grid g displays. The constructor picks Add or read-only mode from whether an ID
 * was passed, and Load then runs NewMode or ReadOnlyMode, both of which fill the tables through
 * LoadOneItem. F2 reloads the record for editing and F3 starts a new one. F4 validates, writes
 * both tables in one transaction and switches to saved mode; F5 sets Huy = 1 on both tables' rows
 * for the ID and closes. The Mode value decides which buttons are enabled, whether Save draws IDs
 * from the counter, and whether closing asks first.
 */
using GlobalRequest = PrineVo.GlobalRequest;
using System;
using System.Windows.Forms;
using System.Data;
using TalriRo;
using PrineVo.Views;
using PrineVo;
using C1.Win.C1FlexGrid;
using TalriRoData;

namespace S07_KhuyenMai {
    public partial class S07F_KhuyenMaiHoaDon : AdalineFormEdit {



        /// <summary>
        /// Both tables are created empty in the constructor, so the Rows.Count checks below never
        /// meet a null table.
        /// </summary>
        DataTable dtInfo, dtItem;
        /// <summary>
        /// The header row in use. NewMode builds it with NewRow and adds it to dtInfo when nothing
        /// loads; otherwise it is row 0 of dtInfo.
        /// </summary>
        DataRow drInfo;

        /// <summary>
        /// The ID passed to LoadOneItem. F3 replaces it before starting a new record, and F4 sets
        /// it to the saved ID1 so a later F2 reloads that record.
        /// </summary>
        string strID1;
        /// <summary>
        /// Set only when NewMode builds a fresh header. It is true when the counter gave an empty
        /// ID2, so Save must draw both IDs; it is false when the user may type ID2, so only ID1 is
        /// drawn.
        /// </summary>
        private bool sdCT;

        /// <summary>
        /// An empty or omitted ID opens in Add mode; any other value opens read-only.
        /// </summary>
        public S07F_KhuyenMaiHoaDon(string ID1 = "") {
            InitializeComponent();
            strID1 = ID1;
            Mode = string.IsNullOrEmpty(ID1) ? Status_Form.Add : Status_Form.Load_ReadOnly;
            dtInfo = new DataTable();
            dtItem = new DataTable();
            g.Options.GridName = "S07F_KhuyenMaiHoaDon.g";
        }


        #region[ ============ Load ,Key Control riêng của Form =============]

        #region[=============== Load =============== ]

        /// <summary>
        /// Setupform(0) sets both dates to today before the mode methods load or clear the
        /// controls.
        /// </summary>
        private void S07F_KhuyenMaiHoaDon_Load(object sender, EventArgs e) {
            Setupform(0);
            UISetting.aaSet_Control(this);
            if (Mode == Status_Form.Add) {
                NewMode();
            } else if (Mode == Status_Form.Load_ReadOnly) {
                ReadOnlyMode();
            }
        }
        #endregion

        #region[ ================ Function Key =============   ]

        private void btnF2_Click(object sender, System.EventArgs e) {
            EditMode();
        }

        private void btnF3_Click(object sender, System.EventArgs e) {
            // NewMode then loads with this value instead of the current record's ID; if no header
            // row comes back, a fresh one is built.
            strID1 = "Nothing";
            NewMode();
        }

        /// <summary>
        /// IDs assigned by Save go into txtID1 before strID1 copies it. Validation failure returns
        /// before anything is written. An exception from Save skips SaveMode, so the form keeps its
        /// mode and its buttons.
        /// </summary>
        private void btnF4_Click(object sender, System.EventArgs e) {
            try {
                g.aaDeleteRowNull();
                GetDataControl();
                string errorMessage = CheckDataBeforeSave();
                if (!string.IsNullOrEmpty(errorMessage)) {
                    Msg.Warning(errorMessage);
                    return;
                }
                Save();
                SaveMode();
                strID1 = txtID1.Text;
                Msg.SaveOk();
            } catch (Exception ex) {
                Msg.SaveError(ex);
            }
        }

        /// <summary>
        /// F5 is enabled only by ReadOnlyMode and SaveMode, so the Close after deletion does not
        /// trigger the unsaved-changes question in FormClosing.
        /// </summary>
        private void btnF5_Click(object sender, System.EventArgs e) {
            try {
                if (Msg.ConfirmDelete(txtID2.Text) == System.Windows.Forms.DialogResult.No) return;
                Delete();
                Msg.DeleteOk();
                this.Close();
            } catch (Exception exp) {
                Msg.DeleteError(exp);
            }
        }
        #endregion

        #region[ ================ KeyDown =============   ]

        /// <summary>
        /// Enter in the notes box moves the user into the first non-fixed cell of the grid.
        /// </summary>
        private void txtGhiChu_aaKeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return)
                g.StartEditing(g.Rows.Fixed, g.Cols.Fixed);
        }
        #endregion
        #endregion

        #region[==================== Sự kiện - Phương thức lấy phương trình====]
        /// <summary>
        /// Only Type 0 changes anything; any other value returns at once.
        /// </summary>
        private void Setupform(int Type) {
            if (Type != 0) return;
            dtpNgayBatDau.Value = DateTime.Now;
            dtpNgayKetThuc.Value = DateTime.Now;
        }

        /// <summary>
        /// Both tables are refilled by ref. Redraw stays off while the grid is rebound and
        /// formatted, so it repaints once at the end.
        /// </summary>
        private void LoadOneItem(string ID1, string lang) {
            BillKhuyenMai.GetItemKhuyenMaiHoaDon(ref dtInfo, ref dtItem, ID1, lang);
            g.Redraw = false;
            g.DataSource = dtItem;
            formatgrid();
            g.Redraw = true;
        }

        /// <summary>
        /// When dtInfo is empty, drInfo keeps whatever row it referenced before.
        /// </summary>
        private void GetDataControl() {
            if (dtInfo.Rows.Count > 0)
                drInfo = dtInfo.Rows[0];
            DataUtil.GetDataFromControl(ref drInfo, this);
        }
        private void SetDataControl() {
            if (dtInfo.Rows.Count > 0)
                drInfo = dtInfo.Rows[0];
            DataUtil.SetDataToControl(drInfo, this);
        }

        /// <summary>
        /// Grid editing, deleting and adding new rows follow the same flag as the other controls.
        /// </summary>
        private void SetEnableControl(bool IsEnable) {
            DataUtil.Enable_Control(IsEnable, this);
            g.AllowEditing = IsEnable;
            g.AllowDelete = IsEnable;
            g.AllowAddNew = IsEnable;
        }

        private void RefreshDataControl() {
            txtTenKM_V.Text = "";
            dtpNgayBatDau.Value = System.DateTime.Now;
            dtpNgayKetThuc.Value = System.DateTime.Now;
            txtGhiChu.Text = "";
        }

        private void EnableButton(bool Edit, bool addNew, bool Save, bool Del, bool Print) {
            btnF2.Enabled = Edit;
            btnF3.Enabled = addNew;
            btnF4.Enabled = Save;
            btnF5.Enabled = Del;
            UISetting.aaSetPermission(this);
        }

        /// <summary>
        /// Setting Row to -1 leaves no current cell selected before the saved layout is applied.
        /// </summary>
        private void formatgrid() {
            g.Row = -1;
            g.SetFormatGrid("S07F_KhuyenMaiHoaDon.g", 5);
        }

        /// <summary>
        /// Messages accumulate, and errorFocus keeps only the first field at fault. For example, an
        /// empty code and an empty name give both messages, but focus goes to txtID2. An empty grid
        /// adds a message without moving focus. An empty return means the data passed.
        /// </summary>
        private string CheckDataBeforeSave() {
            string errorMessage = "";
            int errorFocus = 0;
            if ("".Equals(txtID2.Text)) {
                errorMessage = errorMessage + "Chưa nhập mã khuyến mãi.\r\n";
                if (errorFocus == 0) errorFocus = 1;
            }
            string strExistCode = "";
            if (!txtID2.IsValidNhapMa(ref strExistCode)) {
                errorMessage = errorMessage + "Mã khuyến mãi " + strExistCode + "\r\n";
                if (errorFocus == 0) errorFocus = 1;
            }

            if ("".Equals(txtTenKM_V.Text)) {
                errorMessage = errorMessage + "Chưa nhập tên khuyến mãi.\r\n";
                if (errorFocus == 0) errorFocus = 2;
            }

            if (dtItem.Rows.Count == 0) errorMessage = errorMessage + "Lưới dữ liệu không có chi tiết.\r\n";

            switch (errorFocus) {
                case 1:
                    txtID2.Focus();
                    break;
                case 2:
                    txtTenKM_V.Focus();
                    break;
            }
            return errorMessage;
        }

        /// <summary>
        /// Must run after Save has assigned IDs. It stamps every live detail row with the header's
        /// ID1 and ID2 so new grid rows link to the header. Deleted and detached rows are skipped
        /// because writing to a deleted DataRow throws.
        /// </summary>
        private void GetDataForSave() {
            dtInfo.Rows[0]["Huy"] = 0;
            dtInfo.Rows[0]["LoaiKMai"] = "KMHoaDon";
            foreach (DataRow dr in dtItem.Rows) {
                if ((dr.RowState != DataRowState.Deleted) & (dr.RowState != DataRowState.Detached)) {
                    dr["ID1"] = txtID1.Text;
                    dr["ID2"] = txtID2.Text;
                    dr["Huy"] = 0;
                }
            }
            txtGhiChu.Focus();
        }

        /// <summary>
        /// Everything runs in one transaction, header first and then details. Only Add mode draws
        /// new IDs, and counters are incremented only after both tables are written. Any exception
        /// rolls back and is rethrown to the catch in btnF4_Click.
        /// </summary>
        private void Save() {
            Db.ExeNoTran(delegate(DbExecutor db) {
                try {
                    db.BeginTransaction();
                    if (Mode == Status_Form.Add & sdCT) {
                        txtID1.Text = ModCounter.KMHoaDon.GetID1(db);
                        txtID2.Text = ModCounter.KMHoaDon.GetID2(db);
                        dtInfo.Rows[0]["ID1"] = txtID1.Text;
                        dtInfo.Rows[0]["ID2"] = txtID2.Text;
                    } else if (Mode == Status_Form.Add & !sdCT) {
                        txtID1.Text = ModCounter.KMHoaDon.GetID1(db);
                        dtInfo.Rows[0]["ID1"] = txtID1.Text;
                    }

                    GetDataForSave();
                    db.UpdateTable("select * from S07T_KhuyenMai", dtInfo);
                    db.UpdateTable("Select * from S07T_KhuyenMai_HoaDon", dtItem);
                    if (Mode == Status_Form.Add & sdCT) {
                        ModCounter.KMHoaDon.IncreID1(db);
                        ModCounter.KMHoaDon.IncreID2(db);
                    } else if (Mode == Status_Form.Add & !sdCT) {
                        ModCounter.KMHoaDon.IncreID1(db);
                        ModCounter.KMHoaDon.IncreID2(db);
                    }
                    db.Commit();
                }catch (Exception) {
                    db.Rollback();
                    throw;
                }
            });
        }

        /// <summary>
        /// Rows are not removed; both tables get Huy = 1 for the current ID1 inside one
        /// transaction.
        /// </summary>
        private void Delete() {
            Db.ExecTranError(delegate(DbExecutor db) {
                db.ExecNonQuery("Update S07T_KhuyenMai_HoaDon set Huy = 1 where ID1=@ID1", "@ID1", SqlDbType.NVarChar, txtID1.Text);
                db.ExecNonQuery("Update S07T_KhuyenMai set Huy = 1 where ID1=@ID1", "@ID1", SqlDbType.NVarChar, txtID1.Text);
            });
        }

        private void g_AfterEdit(object sender, RowColEventArgs e) {
            try {
                if ("tienck".Equals(g.Cols[e.Col].Name.ToLower())) {
                    // An amount other than 0 sets STCK (the discount is that amount); 0 clears it (percent CK).
                    if (!"0".Equals(g[g.Row, "TienCK"].ToString().Trim()))
                        g[g.Row, "STCK"] = true;
                    else
                        g[g.Row, "STCK"] = false;
                } else if ("tugiatri".Equals(g.Cols[e.Col].Name.ToLower()) | "dengiatri".Equals(g.Cols[e.Col].Name.ToLower())) {
                    // DBNull becomes 0, so a row whose range is typed before its amounts still
                    // gets numeric CK and TienCK. Non-null values are written back unchanged. The
                    // current grid row is used, not e.Row.
                    g[g.Row, "CK"] = DBNull.Value.Equals(g[g.Row, "CK"]) ? 0 : g[g.Row, "CK"];
                    g[g.Row, "TienCK"] = DBNull.Value.Equals(g[g.Row, "TienCK"]) ? 0 : g[g.Row, "TienCK"];
                }
            } catch (Exception ex) {
                Msg.CommonError(ex);
            }
        }
        #endregion

        #region[==================== Form mode ====================]

        /// <summary>
        /// Clears both tables, then loads strID1. When no header comes back, a new row is built,
        /// with ID1 and ID2 read from the counter without a database transaction; they are taken
        /// again inside Save. When a header does come back, the form switches to Load_Edit instead
        /// of staying in Add.
        /// </summary>
        private void NewMode() {
            RefreshDataControl();
            Mode = Status_Form.Add;
            dtInfo.Rows.Clear();
            dtItem.Rows.Clear();
            SetEnableControl(true);

            LoadOneItem(strID1, lg);
            if (dtInfo.Rows.Count == 0) {
                drInfo = dtInfo.NewRow();
                txtID1.Text = ModCounter.KMHoaDon.GetID1();
                txtID2.Text = ModCounter.KMHoaDon.GetID2();
                // An empty ID2 from the counter means the code is generated at save time, so the
                // field is locked.
                if ("".Equals(txtID2.Text)) {
                    txtID2.Enabled = false;
                    dtpNgayBatDau.Focus();
                    sdCT = true;
                }else {
                    txtID2.Enabled = true;
                    sdCT = false;
                }
                DataUtil.GetDataFromControl(ref drInfo, this);
                dtInfo.Rows.Add(drInfo);
                EnableButton(false, true, true, false, false);
            } else if (dtInfo.Rows.Count > 0) {
                drInfo = dtInfo.Rows[0];
                Mode = Status_Form.Load_Edit;
                SetDataControl();
                SetEnableControl(true);
                EnableButton(false, true, true, false, true);

                if ("".Equals(txtID2.Text)) {
                    txtID2.Enabled = false;
                    dtpNgayBatDau.Focus();
                } else {
                    txtID2.Enabled = true;
                    txtID2.Focus();
                } 
            }

            // This focus call comes last, so it overrides the focus choices made in both branches
            // above.
            txtTenKM_V.Focus();
            cboMaNVLap.aaValueCode = GlobalRequest.Request.EmpID;
        }

        /// <summary>
        /// When no header row is found, controls and buttons keep their current state.
        /// </summary>
        private void ReadOnlyMode() {
            LoadOneItem(strID1, lg);

            if (dtInfo.Rows.Count > 0) {
                drInfo = dtInfo.Rows[0];
                Mode = Status_Form.Load_ReadOnly;
                SetDataControl();
                SetEnableControl(false);
                EnableButton(true, true, false, true, false);
                txtID2.Enabled = false;
            }
        }

        /// <summary>
        /// Reloading discards unsaved grid edits. ID2 stays locked because it identifies the saved
        /// record.
        /// </summary>
        private void EditMode() {
            Mode = Status_Form.Load_Edit;
            LoadOneItem(strID1, lg);
            SetDataControl();
            SetEnableControl(true);
            EnableButton(false, true, true, false, true);
            txtID2.Enabled = false;
            txtTenKM_V.Focus();
        }

        /// <summary>
        /// Load_Save is outside the two modes that FormClosing questions, so the form can close
        /// without a prompt after saving.
        /// </summary>
        private void SaveMode() {
            SetEnableControl(false);
            EnableButton(true, true, false, true, true);
            txtID2.Enabled = false;
            Mode = Status_Form.Load_Save;
        }
        #endregion

        /// <summary>
        /// Only Add and Load_Edit ask before closing; answering No cancels the close.
        /// </summary>
        private void S07F_KhuyenMaiHoaDon_FormClosing(object sender, FormClosingEventArgs e) {
            if (Mode == Status_Form.Add | Mode == Status_Form.Load_Edit) {
                if (Msg.QuestionClose() == System.Windows.Forms.DialogResult.No)
                    e.Cancel = true;
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e) {
            Setupform(1);
        }

    }
}
