/*
 * Edits a per-item promotion: one header row in dtInfo (code, name, date range, note, creator) and
 * a grid of items in dtItem, each with quantity, percent discount CK and amount discount TienCK.
 * The form moves between AddNew, Edit, ReadOnly and SaveMode through NewMode, EditMode,
 * ReadOnlyMode and SaveMode, which reload data, lock or unlock controls and choose which
 * function-key buttons are enabled. Saving (F4) prunes grid rows, copies controls into the header,
 * validates, then writes both tables in one transaction, drawing numbers from ModCounter.KMMaHang
 * when adding. Deleting (F5) flags both tables with Huy = 1 instead of removing rows. Items come
 * from a FormSearch dialog over dtHangHoa or from a whole item group through the Chọn nhanh
 * button.
 */
using TalriRo;
using TalriRoData;
using PrineVo;
using PrineVo.GlobalRequest;
using PrineVo.Views;
using C1.Win.C1FlexGrid;
using MetroFramework.Forms;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace S07_KhuyenMai
{
    public partial class S07F_KhuyenMaiMaHang : AdalineFormEdit
    {
        #region Variables
        /// <summary>
        /// dtInfo holds the header and only its Rows[0] is read or written; dtItem is the grid's
        /// DataSource, so rows added to it show in the grid and grid edits land in it.
        /// </summary>
        private DataTable dtInfo, dtItem;
        /// <summary>
        /// The header row bound to the controls; in NewMode it is a new row until it is added, and
        /// afterwards it is dtInfo.Rows[0].
        /// </summary>
        private DataRow drInfo;
        /// <summary>
        /// Key passed to LoadOneItem; empty means a new record, and after a save it takes the saved
        /// txtID1.
        /// </summary>
        private string strID1;
		/// <summary>
		/// Item lookup list shown by the search dialog; sf_aaFormClose also checks a typed code
		/// against its Code column.
		/// </summary>
		private DataTable dtHangHoa;
        private DataTable dtNhomHang;
        /// <summary>
        /// One search dialog is reused for every MaHang lookup, with its two events wired once in
        /// the constructor.
        /// </summary>
        FormSearch sf;
        /// <summary>
        /// Set by NewMode when the counter gives no ID2; then txtID2 is locked and Save draws ID2
        /// from the counter as well as ID1.
        /// </summary>
        bool sdCT = false;
        #endregion Variables

        #region Designer generated code
        private Button btnChonNhanh;
        #endregion Designer generated code

        #region Init
        /// <summary>
        /// An empty ID1 opens the form for a new record and any other value opens that record
        /// read-only; the mode is only acted on later, in the Load handler.
        /// </summary>
        public S07F_KhuyenMaiMaHang(string ID1 = "")
        {
            InitializeComponent();
            strID1 = ID1;
            this.Mode = (string.IsNullOrEmpty(ID1)) ? Status_Form.AddNew : Status_Form.ReadOnly;

            dtInfo = new DataTable();
            dtItem = new DataTable();
            dtHangHoa = new DataTable();
            sf = new FormSearch();
            // Both handlers work on the grid's current row and editor, so the dialog is opened
            // only while a grid cell is being edited, as g_KeyDownEdit does.
            sf.aaItemSelected += new FormSearch.aaItemSelectedEventHandler(sf_aaItemSelected);
            sf.aaFormClose += new FormSearch.aaFormCloseEventHandler(sf_aaFormClose);
            // Same grid name that formatgrid passes to SetFormatGrid.
            g.Options.GridName = "S07F_KhuyenMaiMaHang.g";
        }

        private void S07F_KhuyenMaiMaHang_Load(object sender, EventArgs e)
        {
            // Lists are loaded and dates reset before the mode methods run, since NewMode and
            // ReadOnlyMode fill the controls from data.
            Setupform(0);
            UISetting.aaSet_Control(this);
            if (Mode == Status_Form.AddNew)
            {
                NewMode();
            }
            else if (Mode == Status_Form.ReadOnly)
            {
                ReadOnlyMode();
            }
        }

        void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
        }
        #endregion Init

        #region Events
        private void btnF2_Click(object sender, EventArgs e)
        {
            EditMode();
        }

        private void btnF3_Click(object sender, EventArgs e)
        {
            // A non-empty key, so NewMode's LoadOneItem queries with it; if no header comes back a
            // fresh record is built, and if one does the form opens it in Edit mode.
            strID1 = "Nothing";
            NewMode();
        }

        private void btnF4_Click(object sender, EventArgs e)
        {
            try
            {
                // Grid rows are pruned before validation so the detail-count check sees the same
                // rows that Save writes.
                g.aaDeleteRowNull();
                // Control values go into the header row first, because validation and Save work
                // from dtInfo.
                GetDataControl();
                string mess = CheckDataBeforeSave();
                if (!string.IsNullOrEmpty(mess))
                {
                    Msg.Warning(mess);
                    return;
                }
                // Save rethrows on failure, so SaveMode and the success message are reached only
                // after a commit.
                Save();
                SaveMode();
                // Keeps the saved key so a later F2 reloads this record.
                strID1 = txtID1.Text;
                Msg.SaveOk();
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        private void btnF5_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is flagged unless the user confirms; the prompt shows the promotion
                // code.
                if (Msg.ConfirmDelete(txtID2.Text) == DialogResult.No) return;

                Delete();
                Msg.DeleteOk();
                this.Close();
            }
            catch (Exception ex)
            {
                Msg.DeleteError(ex);
            }
        }
        private void btnChonNhanh_Click(object sender, EventArgs e)
        {
            // An empty group code stops the bulk add and returns focus to the group picker.
            if ("".Equals(cboNhomHang.aaValueCode))
            {
                Msg.Warning("Bạn chưa chọn nhóm hàng.");
                cboNhomHang.Focus();
            }
            else
            {
                // Each item of the chosen group is appended unless its MaHang is already in
                // dtItem, so pressing twice adds no duplicates; e.g. a group of 5 items with 2
                // already listed adds 3 rows, each with quantity 1 and the discounts typed in
                // txtCK and txtTienCK.
                DataTable dt = BillKhuyenMai.GetHangHoaByNhomHang(cboNhomHang.SelectedValue);
                foreach (DataRow dr in dt.Rows)
                {
                    if (dtItem.Select("MaHang = '" + dr["MaHang"].ToString() + "'").Length == 0)
                    {
                        DataRow newRow = dtItem.NewRow();
                        newRow["MaHang"] = dr["MaHang"];
                        newRow["TenHang"] = dr["TenHang"];
                        newRow["DVT"] = dr["DVT"];
                        newRow["SoLuong"] = 1;
                        newRow["CK"] = txtCK.NumValue;
                        newRow["TienCK"] = txtTienCK.NumValue;
                        // An empty or non-numeric txtTienCK counts as 0; a value of 0 marks the row
                        // as a percent discount (STCK false), anything else as an amount discount.
                        newRow["STCK"] = ((txtTienCK.NumValue == 0) ? false : true);
                        dtItem.Rows.Add(newRow);
                    }
                }
            }
        }
        #endregion Events

        #region Functions
        private void Setupform(int Type)
        {
            // Reloaded on every call, including from Refresh, so new items and groups show up;
            // only Type 0 (form load) goes on to set both dates to today.
            dtHangHoa = BillKhuyenMai.GetDataHangHoa("", lg, 1);
            dtNhomHang = S00_DanhMuc.BillDanhMuc.GetCodeName_NhomHang();
            cboNhomHang.aaDataSource = dtNhomHang;
            if (Type != 0) return;
            DataTable dtThueSuat = new DataTable();
            dtThueSuat = S00_DanhMuc.BillDanhMuc.GetCodeName_ThueSuat();
            dtpNgayBatDau.Value = DateTime.Now;
            dtpNgayKetThuc.Value = DateTime.Now;
        }

        private void LoadOneItem(string ID1, string lang)
        {
            // Fills both tables by reference, then rebinds the grid with redraw off so the format
            // is applied before it paints.
            BillKhuyenMai.GetItemKhuyenMaiMaHang(ref dtInfo, ref dtItem, ID1, lang);
            g.Redraw =false;
            g.DataSource = dtItem;
            formatgrid();
            g.Redraw = true;
        }

        private void GetDataControl()
        {
            if (dtInfo.Rows.Count > 0)
                drInfo = dtInfo.Rows[0];
            // Copies control values into drInfo; since drInfo is dtInfo.Rows[0] whenever that
            // exists, the header table itself is updated.
            DataUtil.GetDataFromControl(ref drInfo, this);
        }

        private void SetDataControl()
        {
            if (dtInfo.Rows.Count > 0)
                drInfo = dtInfo.Rows[0];
            // The reverse of GetDataControl: header values are pushed into the controls.
            DataUtil.SetDataToControl(drInfo, this, null);
        }

        private void SetEnableControl(bool IsEnable)
        {
            // Grid editing, deleting and adding follow the same flag as the other controls, so a
            // locked form also freezes the details.
            DataUtil.Enable_Control(IsEnable, this);
            g.AllowEditing = IsEnable;
            g.AllowDelete = IsEnable;
            g.AllowAddNew = IsEnable;
        }

        private void RefreshDataControl()
        {
            txtTenKM_V.Text = "";
            dtpNgayBatDau.Value = DateTime.Now;
            dtpNgayKetThuc.Value = DateTime.Now;
            txtGhiChu.Text = "";
        }

        /// <summary>
        /// Edit, addNew, Save and Del map onto F2, F3, F4 and F5, matching their click handlers.
        /// </summary>
        private void EnableButton(bool Edit, bool addNew, bool Save, bool Del, bool Print)
        {
            btnF2.Enabled = Edit;
            btnF3.Enabled = addNew;
            btnF4.Enabled = Save;
            btnF5.Enabled = Del;
            UISetting.aaSetPermission(this);
        }

        private void formatgrid()
        {
            g.Row = -1;
            g.SetFormatGrid("S07F_KhuyenMaiMaHang.g", 5);
        }

        /// <summary>
        /// Collects every failure into one message, one line each, and focuses the first failing
        /// box: colInd keeps the first of 1 (code) or 2 (name), so an empty code and empty name
        /// both report but focus goes to txtID2. A missing detail adds a line but moves no focus;
        /// an empty result means saving may go on.
        /// </summary>
        private string CheckDataBeforeSave()
        {
            string str = "";
            int colInd = 0;
            if ("".Equals(txtID2.Text))
            {
                str += "Chưa nhập mã khuyến mãi.\r\n";
                if (colInd == 0) colInd = 1;
            }
            string mNote = "";
            // IsValidNhapMa returns its reason in mNote, which is appended after the words Mã
            // khuyến mãi.
            if (!txtID2.IsValidNhapMa(ref mNote))
            {
                str += "Mã khuyến mãi " + mNote + "\r\n";
                if (colInd == 0) colInd = 1;
            }
            if ("".Equals(txtTenKM_V.Text))
            {
                str += "Chưa nhập tên khuyến mãi.\r\n";
                if (colInd == 0) colInd = 2;
            }
            if (dtItem.Rows.Count == 0)
                str += "Lưới dữ liệu không có chi tiết.\r\n";
            switch (colInd)
            {
                case 1:
                    txtID2.Focus();
                    break;
                case 2:
                    txtTenKM_V.Focus();
                    break;
            }
            return str;
        }

        /// <summary>
        /// Marks the header active with type KMMaHang and stamps every live detail row with the
        /// current ID1, ID2 and Huy 0; deleted and detached rows are skipped because writing a
        /// field of a deleted row throws.
        /// </summary>
        private void GetDataForSave()
        {
            dtInfo.Rows[0]["Huy"] = 0;
            dtInfo.Rows[0]["LoaiKMai"] = "KMMaHang";
            try
            {
                foreach (DataRow row in dtItem.Rows)
                {
                    if (!row.RowState.Equals(DataRowState.Deleted) && !row.RowState.Equals(DataRowState.Detached))
                    {
                        row["ID1"] = txtID1.Text;
                        row["ID2"] = txtID2.Text;
                        row["Huy"] = 0;
                    }
                }
            }
            finally
            {
            }
            txtGhiChu.Focus();
        }

        private void Save()
        {
            // Runs inside a transaction begun on the executor; any failure rolls back and rethrows
            // to btnF4_Click, which logs it.
            Db.ExeNoTran(db =>
            {
                try
                {
                    db.BeginTransaction();
                    //Xử lí số cuối phiếu trước khi thêm mới
                    if (this.Mode == Status_Form.AddNew && sdCT == true)
                    {
                        // Numbers are read through the same db as the writes, so they are taken
                        // inside the transaction; with sdCT both keys come from the counter,
                        // otherwise ID2 stays as typed.
                        txtID1.Text = ModCounter.KMMaHang.GetID1(db);
                        txtID2.Text = ModCounter.KMMaHang.GetID2(db);
                        dtInfo.Rows[0]["ID1"] = txtID1.Text;
                        dtInfo.Rows[0]["ID2"] = txtID2.Text;
                    }
                    else if (this.Mode == Status_Form.AddNew && sdCT == false)
                    {
                        txtID1.Text = ModCounter.KMMaHang.GetID1(db);
                        dtInfo.Rows[0]["ID1"] = txtID1.Text;
                    }

                    //Save DataBase
                    GetDataForSave();
                    // Header goes first, then details; GetDataForSave has just stamped the details
                    // with the new ID1.
                    db.UpdateTable("select * from S07T_KhuyenMai", dtInfo);
                    db.UpdateTable("Select * from S07T_KhuyenMai_MaHang", dtItem);

                    //Sau khi thêm mới sẽ tăng số cuối phiếu khuyến mại
                    if (this.Mode == Status_Form.AddNew && sdCT == true)
                    {
                        // Counters advance only after both tables were written, and the Commit
                        // below makes the increments and the rows durable together.
                        ModCounter.KMMaHang.IncreID1(db);
                        ModCounter.KMMaHang.IncreID2(db);
                    }
                    else if (this.Mode == Status_Form.AddNew && sdCT == false)
                    {
                        ModCounter.KMMaHang.IncreID1(db);
                        ModCounter.KMMaHang.IncreID2(db);
                    }
                    db.Commit();
                }
                catch (Exception)
                {
                    db.Rollback();
                    throw;
                }
            });
        }
        private void Delete()
        {
            // Soft delete: rows stay in both tables and are flagged Huy = 1 for this ID1, details
            // first, in one call to ExecTranError.
            Db.ExecTranError(delegate(DbExecutor db)
            {
                db.ExecNonQuery("Update S07T_KhuyenMai_MaHang set Huy = 1 where ID1=@ID1", "@ID1", SqlDbType.NVarChar, txtID1.Text);
                db.ExecNonQuery("Update S07T_KhuyenMai set Huy = 1 where ID1=@ID1", "@ID1", SqlDbType.NVarChar, txtID1.Text);
            });
        }

        private void g_AfterEdit(object sender, RowColEventArgs e)
        {
            try
            {
                // An edit of TienCK itself leaves STCK alone; any other cell edit recomputes STCK
                // from the row's TienCK text, e.g. 5000 gives true and 0 gives false.
                switch (g.Cols[e.Col].Name.ToLower())
                { 
                    case "tienck":
                        return;
                }
                if (!"0".Equals(g[g.Row, "TienCK"].ToString().Trim()))
                    g[g.Row, "STCK"] = true;
                else g[g.Row, "STCK"] = false;
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }
        private void g_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.Return:
                        // Enter inside a MaHang cell opens the search dialog seeded with the
                        // editor's text; the outcome arrives through sf_aaItemSelected or
                        // sf_aaFormClose.
                        switch (g.Cols[e.Col].Name.ToLower())
                        {
                            case "mahang":
                                sf.A_LoadInfo(dtHangHoa, "Mã hàng|Tên hàng|DVT|Giá bán sỉ", "150|200|40|0", "Search Hang Hoa", g.Editor.Text, "Code|Name");
                                sf.ShowDialog();
                                break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }
        private void sf_aaFormClose()
        {
            try
            {
                // When the dialog closes and the editor's text is not a Code in dtHangHoa, the
                // row's code, name and unit are cleared and editing restarts one column before
                // MaHang.
                if (dtHangHoa.Select("Code='" + g.Editor.Text + "'").Length == 0)
                {
                    g.Editor.Text = "";
                    g[g.Row, "TenHang"] = "";
                    g[g.Row, "DVT"] = "";
                    g.StartEditing(g.Row, g.Cols["MaHang"].Index - 1);
                }
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }
        private void sf_aaItemSelected(DataRow dr, bool Multi)
        {
            try
            {
                // A code already in dtItem is rejected with a warning; otherwise name and unit are
                // copied, blank CK and TienCK become 0, blank SoLuong 1 and blank STCK false while
                // filled values are kept, and editing moves to DVT.
                if (dtItem.Select("MaHang='" + dr["Code"] + "'").Length == 0)
                {
                    g.Editor.Text = dr["Code"].ToString();
                    g[g.Row, "TenHang"] = dr["Name"];
                    g[g.Row, "DVT"] = dr["DVT"];
                    g[g.Row, "CK"] = g[g.Row, "CK"].ToString().Trim().Length == 0 ? 0 : g[g.Row, "CK"];
                    g[g.Row, "SoLuong"] = g[g.Row, "SoLuong"].ToString().Trim().Length == 0 ? 1 : g[g.Row, "SoLuong"];
                    g[g.Row, "TienCK"] = g[g.Row, "TienCK"].ToString().Trim().Length == 0 ? 0 : g[g.Row, "TienCK"];
                    g[g.Row, "STCK"] = g[g.Row, "STCK"].ToString().Trim().Length == 0 ? false : g[g.Row, "STCK"];
                    g[g.Row, "ID1"] = txtID1.Text;
                    g.StartEditing(g.Row, g.Cols["DVT"].Index);
                }
                else
                {
                    Msg.Warning("Hàng hóa vừa chọn đã tồn tại trong danh sách khuyến mãi.");
                    g.Editor.Text = "";
                    g.StartEditing(g.Row, g.Cols["MaHang"].Index - 1);
                }
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }
        /// <summary>
        /// Chuyển sang Mode AddNew của Form
        /// </summary>
        void NewMode()
        {
            // Inputs and both tables are cleared before loading, so nothing from the previous
            // record survives.
            RefreshDataControl();
            this.Mode = Status_Form.AddNew;
            dtInfo.Rows.Clear();
            dtItem.Rows.Clear();
            SetEnableControl(true);
            // strID1 is empty or Nothing here; if no header comes back a new one is built from the
            // counters, otherwise the loaded record opens in Edit.
            LoadOneItem(strID1, lg);
            if (dtInfo.Rows.Count == 0)
            {
                drInfo = dtInfo.NewRow();
                txtID1.Text = ModCounter.KMMaHang.GetID1();
                txtID2.Text = ModCounter.KMMaHang.GetID2();
                // An empty ID2 from the counter means codes are assigned on save: txtID2 is locked
                // and sdCT tells Save to draw ID2 too.
                if ("".Equals(txtID2.Text))
                {
                    txtID2.Enabled = false;
                    dtpNgayBatDau.Focus();
                    sdCT = true;
                }
                else
                {
                    txtID2.Enabled = true;
                    sdCT = false;
                }
                // The new header is filled from the controls and only then added, so
                // dtInfo.Rows[0] exists for GetDataForSave and Save.
                DataUtil.GetDataFromControl(ref drInfo, this);
                dtInfo.Rows.Add(drInfo);
                EnableButton(false, true, true, false, false);                
            }
            else if (dtInfo.Rows.Count > 0)
            {
                drInfo = dtInfo.Rows[0];
                this.Mode = Status_Form.Edit;
                SetDataControl();
                SetEnableControl(true);
                EnableButton(false, true, true, false, true);
                if ("".Equals(txtID2.Text))
                {
                    txtID2.Enabled = false;
                    dtpNgayBatDau.Focus();
                }
                else
                {
                    txtID2.Enabled = true;
                    txtID2.Focus();
                }
            }
            txtTenKM_V.Focus();
            // The creator is set to the signed-in employee after any loaded values, overriding
            // them.
            this.cboMaNVLap.aaValueCode = Request.EmpID;
        }

        /// <summary>
        /// Chuyển sang Mode ReadOnly của Form
        /// </summary>
        void ReadOnlyMode()
        {
            // If the key loads no header, the controls keep their defaults and the buttons are
            // left as they were.
            LoadOneItem(strID1, this.lg);

            if (dtInfo.Rows.Count > 0)
            {
                drInfo = dtInfo.Rows[0];
                this.Mode = Status_Form.ReadOnly;
                SetDataControl();
                SetEnableControl(false);
                // Read-only allows Edit, New and Delete but not Save.
                EnableButton(true, true, false, true, false);
                txtID2.Enabled = false;
            }
        }

        /// <summary>
        ///  Chuyển sang Mode Edit của Form
        /// </summary>
        void EditMode()
        {
            // The record is re-read from strID1, so unsaved changes on screen are discarded.
            this.Mode = Status_Form.Edit;
            LoadOneItem(strID1, this.lg);
            SetDataControl();
            SetEnableControl(true);
            EnableButton(false, true, true, false, true);
            // The code can't be changed once a record exists.
            txtID2.Enabled = false;
            txtTenKM_V.Focus();
        }
        /// <summary>
        /// Locks the form like ReadOnly but with the Print flag on; as SaveMode is neither AddNew
        /// nor Edit, closing then asks nothing.
        /// </summary>
        void SaveMode()
        {
            SetEnableControl(false);
            EnableButton(true, true, false, true, true);
            txtID2.Enabled = false;
            this.Mode = Status_Form.SaveMode;            
        }
        #endregion Functions

        private void S07F_KhuyenMaiMaHang_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only AddNew and Edit ask before closing; answering No keeps the form open.
            if (this.Mode == Status_Form.AddNew | this.Mode == Status_Form.Edit)
            {
                if (Msg.QuestionClose() == System.Windows.Forms.DialogResult.No)
                    e.Cancel = true;
            }
        }

        private void txtGhiChu_aaKeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the note box jumps to the first non-fixed grid cell.
            if (e.KeyCode == Keys.Return)
                g.StartEditing(g.Rows.Fixed, g.Cols.Fixed);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Reloads the item and group lists without touching the dates or the record.
            Setupform(1);
        }
    }
}
