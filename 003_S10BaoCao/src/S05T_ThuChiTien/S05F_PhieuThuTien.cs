/*
 * Edits one money-receipt voucher: a header row (dtInfo/drInfo) plus three detail tables, dtCN for
 * invoice debts, dtTM for fees with tax and dtKH for per-customer amounts, each bound to its own
 * grid. The voucher type code decides which single grid is visible, and the footer totals are
 * summed from that grid's table. The constructor sets Mode from whether a voucher code was passed,
 * and Load then calls LoadData(0) followed by NewMode or ReadOnlyMode. F2, F3 and F4 move the form
 * between ReadOnly, Edit, New and Save, and F5 cancels the voucher by setting Huy=1. Pressing
 * Enter in a grid's code column opens a reused FormSearch: its ItemSelected handler fills the row,
 * and its FormClose handler clears the cell when the typed code is not in the lookup list.
 */
using GlobalRequest = PrineVo.GlobalRequest;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using TalriRoData;
using TalriRo;
using PrineVo;
using PrineVo.Views;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;

using C1.Win.C1FlexGrid;

namespace S05T_ThuChiTien
{
    public partial class S05F_PhieuThuTien : AdalineFormEdit
    {
        #region "INIT"
        string strMaPhieu;
        /// <summary>
        /// Header table, replaced by GetData; Save writes its first row and PrintBC prints a copy
        /// of it.
        /// </summary>
        DataTable dtInfo;
        DataTable dtTM;
        DataTable dtCN;
        DataTable dtKH;
        /// <summary>
        /// Current header row, copied to and from the form's controls by SetDataControl and
        /// GetDataControl.
        /// </summary>
        DataRow drInfo;
        /// <summary>
        /// True when the counter produced a second voucher code, so Save fetches and increments
        /// both codes; false means the user typed ID2 and only ID1 comes from a counter.
        /// </summary>
        bool sdCT;
        /// <summary>
        /// Lookup lists, reloaded each time a search dialog opens. The FormClose handlers check the
        /// typed code against them with Select.
        /// </summary>
        DataTable dtPhi;
        DataTable dtHoaDon;
        DataTable dtSearchKH;
        DataTable dtBoPhan;
        /// <summary>
        /// "TM" or another payment-form code. It picks the counter family (through
        /// DbFuncs.IsTienMat), the payment-method list in LoadData and the report name in PrintBC.
        /// </summary>
        string strHinhThuc;
        /// <summary>
        /// Optional voucher type code. On first load it replaces the first row of the voucher type
        /// list as the preselected value.
        /// </summary>
        string strMaPT;
        /// <summary>
        /// Set after a successful save and passed to OnReload when the form closes in Save mode.
        /// </summary>
        bool isUpdate;
        /// <summary>
        /// The four search dialogs are created once in Init and reused for every lookup, so their
        /// handlers are attached only once.
        /// </summary>
        FormSearch sfPhi;
        FormSearch sfHoaDon;
        FormSearch sfBoPhan;
        FormSearch sfKH;

        /// <summary>
        /// With the defaults (empty code, "TM"), the form opens as a new cash receipt. strMaPT is
        /// stored before InitializeComponent because LoadData reads it during Load.
        /// </summary>
        public S05F_PhieuThuTien(string MaPhieu = "", string HinhThuc = "TM", string strMaPT = null)
        {
            this.strMaPT = strMaPT;
            InitializeComponent();
            Init(MaPhieu, HinhThuc);
        }

        /// <summary>
        /// Creates empty tables so that code which clears rows or sums columns has a table to work
        /// on before GetData replaces them.
        /// </summary>
        void Init(string MaPhieu, string HinhThuc)
        {
            dtTM = new DataTable();
            dtCN = new DataTable();
            dtKH = new DataTable();
            dtPhi = new DataTable();
            dtHoaDon = new DataTable();
            dtSearchKH = new DataTable();
            dtBoPhan = new DataTable();
            sdCT = false;
            isUpdate = false;
            strMaPhieu = MaPhieu;
            strHinhThuc = HinhThuc;
            // An empty code gives New; any other code gives ReadOnly, and Load branches on this.
            Mode = string.IsNullOrEmpty(MaPhieu) ? Status_Form.New : Status_Form.ReadOnly;

            sfPhi = new FormSearch();
            sfHoaDon = new FormSearch();
            sfBoPhan = new FormSearch();
            sfKH = new FormSearch();

            sfPhi.aaItemSelected += new FormSearch.aaItemSelectedEventHandler(sfPhi_aaItemSelected);
            sfPhi.aaFormClose += new FormSearch.aaFormCloseEventHandler(sfPhi_aaFormClose);
            sfHoaDon.aaItemSelected += new FormSearch.aaItemSelectedEventHandler(sfHoaDon_aaItemSelected);
            sfHoaDon.aaFormClose += new FormSearch.aaFormCloseEventHandler(sfHoaDon_aaFormClose);
            sfBoPhan.aaItemSelected += new FormSearch.aaItemSelectedEventHandler(sfBoPhan_aaItemSelected);
            sfBoPhan.aaFormClose += new FormSearch.aaFormCloseEventHandler(sfBoPhan_aaFormClose);
            sfKH.aaItemSelected += new FormSearch.aaItemSelectedEventHandler(sfKH_aaItemSelected);
            sfKH.aaFormClose += new FormSearch.aaFormCloseEventHandler(sfKH_aaFormClose);
            // Per-grid names, also used as the layout key in FormatGrid.
            gTM.Options.GridName = "S05F_PhieuThuTien.gTM";
            gCN.Options.GridName = "S05F_PhieuThuTien.gCN";
            gKH.Options.GridName = "S05F_PhieuThuTien.gKH";
        }


        /// <summary>
        /// LoadData(0) runs first so the combos have their lists before NewMode or ReadOnlyMode
        /// writes values into them.
        /// </summary>
        private void S05F_PhieuThuTien_Load(object sender, EventArgs e)
        {
            LoadData(0);
            if (Mode == Status_Form.New)
            {
                NewMode();
                gTM.Visible = false;
                gCN.Visible = false;
                gKH.Visible = false;
                cboThueSuat.Visible = false;
                txtTienThue.Visible = false;
                // Shows the grid that matches the preselected voucher type and clears the three
                // tables that NewMode just loaded.
                Changed_LoaiPhieu();
            }
            else if (Mode == Status_Form.ReadOnly)
                ReadOnlyMode();
            // Applied last, after the mode methods have set enabled and visible states.
            UISetting.aaSet_Control(this);
        }

        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // The F9 key prints only when the button itself is enabled and visible. EnableButton
            // switches printing off in New and Edit modes.
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible)
            {
                btnF9_Click(null, null);
            }
        }

        #endregion

        private void btnF2_Click(object sender, EventArgs e)
        {
            // Reloads the voucher by its current ID1 before switching to edit, so editing starts
            // from the stored data.
            strMaPhieu = txtID1.Text;
            ReadOnlyMode();
            EditMode();
        }


        private void btnF3_Click(object sender, EventArgs e)
        {
            // NewMode creates a fresh header row only when GetData finds no header for this key;
            // otherwise it loads the found row in Edit mode.
            strMaPhieu = "Nothing";
            NewMode();
        }

        private void btnF4_Click(object sender, EventArgs e)
        {
            try
            {
                // Moving focus away from the grid is meant to end any cell edit that is still
                // open, so that its value reaches the table before empty rows are removed.
                txtNguoiNop.Focus();
                // Rows left empty by the grids are dropped first. DeleteRowNull then marks debt
                // rows whose paid amount is null or 0 for deletion.
                gTM.aaDeleteRowNull();
                gCN.aaDeleteRowNull();
                gKH.aaDeleteRowNull();
                DeleteRowNull();
                // Clears any row filter on the default views so every row shows in the grids.
                dtTM.DefaultView.RowFilter = "1=1";
                dtCN.DefaultView.RowFilter = "1=1";
                dtKH.DefaultView.RowFilter = "1=1";
                // An empty string means every check passed. Otherwise the messages are shown, and
                // CheckDataBeforeSave has already put focus on the first field that failed.
                string strCheck = CheckDataBeforeSave();
                if (strCheck!="")
                {
                    Msg.Warning(strCheck);
                    return;
                }

                // Totals are recalculated before GetDataControl copies the footer boxes into
                // drInfo, so the stored header totals match the details. GetDataControl must come
                // before Save, which writes dtInfo.
                TinhTongTien();
                GetDataControl();
                Save();
                SaveMode();
                // After Save, txtID1 holds the code actually assigned, so a later F2 reloads the
                // saved voucher.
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
            try
            {
                // Asks for confirmation showing the visible code; any answer other than Yes leaves
                // everything unchanged.
                if (Msg.ConfirmDelete(txtID2.Text) != DialogResult.Yes)
                    return;

                Delete();
                Msg.DeleteOk();
                // OnReload receives the cancelled ID1. Close then raises FormClosing, which still
                // asks for confirmation if Mode is Edit.
                OnReload(true, false, txtID1.Text);
                Close();
            }
            catch (Exception ex)
            {
                Msg.DeleteError(ex);
            }

        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            PrintBC();
        }

        #region Metholds
        /// <summary>
        /// Cash receipts (DbFuncs.IsTienMat true) use the PhieuThuTien counter, all others the
        /// PhieuThuNganHang counter. db is optional so NewMode can preview a code with no
        /// transaction while Save fetches it inside one.
        /// </summary>
        string GetID2(DbExecutor db = null)
        {
            if (DbFuncs.IsTienMat(strHinhThuc))
            {
                return TalriRo.ModCounter.PhieuThuTien.GetID2(db);
            }
            else
                return TalriRo.ModCounter.PhieuThuNganHang.GetID2(db);
        }
        /// <summary>
        /// Must use the same counter family as GetID2, otherwise the counter that advances is not
        /// the one read.
        /// </summary>
        void IncrID2(DbExecutor db = null)
        {
            if (DbFuncs.IsTienMat(strHinhThuc))
            {
                TalriRo.ModCounter.PhieuThuTien.IncreID2(db);
            }
            else
            {
                TalriRo.ModCounter.PhieuThuNganHang.IncreID2(db);
            }

        }
        /// <summary>
        /// Same family choice as GetID2, for the hidden first code.
        /// </summary>
        string GetID1(DbExecutor db = null)
        {
            if (DbFuncs.IsTienMat(strHinhThuc))
            {
                return TalriRo.ModCounter.PhieuThuTien.GetID1(db);
            }
            else
                return TalriRo.ModCounter.PhieuThuNganHang.GetID1(db);
        }
        /// <summary>
        /// Advances the counter that GetID1 read; Save calls it only after every table update has
        /// succeeded.
        /// </summary>
        void IncrID1(DbExecutor db = null)
        {
            if (DbFuncs.IsTienMat(strHinhThuc))
            {
                TalriRo.ModCounter.PhieuThuTien.IncreID1(db);
            }
            else
            {
                TalriRo.ModCounter.PhieuThuNganHang.IncreID1(db);
            }
        }

        /// <summary>
        /// Type 0 is the first load and sets both dates to today. A refresh (Type 1) reloads the
        /// lookup lists but keeps the dates, the voucher type and the tax rate.
        /// </summary>
        void LoadData(int Type)
        {
            // The customer combo loads through a stored procedure, with the form language as
            // @lang.
            cboMaKH.AddStore("S00S_GetCodeNhame_DoiTuong", true);
            cboMaKH.AddParams("@lang", SqlDbType.NVarChar, lg);
            cboMaNV.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhanVien();

            DataTable dtLoaiPhieu = S00_DanhMuc.BillDanhMuc.GetCodeName_LoaiPhieuThu();
            cboLoaiPhieu.aaDataSource = dtLoaiPhieu;
            // Preselects only on first load and only when the list has rows. strMaPT, when given,
            // wins over the first row's code.
            if (dtLoaiPhieu.Rows.Count > 0 && Type == 0)
                cboLoaiPhieu.aaValueCode = string.IsNullOrEmpty(strMaPT) ? Fields.ToText(dtLoaiPhieu.Rows[0][0], "") : strMaPT;

            DataTable dtThueSuat = S00_DanhMuc.BillDanhMuc.GetCodeName_ThueSuat();
            cboThueSuat.aaDataSource = dtThueSuat;
            if (Type == 0)
                cboThueSuat.SelectFirstItem();

            // "NH" loads the bank list, "TM" the cash list, and any other value the full list.
            cboHinhThuc.aaDataSource = "NH".Equals(strHinhThuc) ? S00_DanhMuc.BillDanhMuc.GetCodeName_HinhThucTT_NH()
                    : "TM".Equals(strHinhThuc) ? S00_DanhMuc.BillDanhMuc.GetCodeName_HinhThucTT_TM()
                    : S00_DanhMuc.BillDanhMuc.GetCodeName_HinhThucTT();
            // Only cash receipts get a preselected method, with "TM" itself used as the code.
            if ("TM".Equals(strHinhThuc))
                cboHinhThuc.aaValueCode = strHinhThuc;
            if (Type == 0)
            {
                dtpNgayLap.Value = DateTime.Now;
                dtpNgayHT.Value = DateTime.Now;
            }
            // These lists are read again in the grid key handlers, so entries added while the form
            // is open still appear in the dialogs.
            dtPhi = S00_DanhMuc.BillDanhMuc.GetCodeName_ChiPhi();
            dtSearchKH = S00_DanhMuc.BillDanhMuc.GetCodeName_DoiTuong();
            dtBoPhan = S00_DanhMuc.BillDanhMuc.GetCodeName_BoPhan();
        }

        void GetData()
        {
            // All four result sets are read with the same key and language. Each table is replaced
            // rather than filled, so the grids must be rebound afterwards, as NewMode and
            // ReadOnlyMode do.
            Db.ExeNoTran(db =>
            {
                dtInfo = db.ExecProc_ReturnTable("S05S_GetDataInfo_ThuTien", "@ID1", SqlDbType.NVarChar, strMaPhieu, "@lang", SqlDbType.NVarChar, lg);
                dtTM = db.ExecProc_ReturnTable("S05S_GetData_ThuTien_TM", "@ID1", SqlDbType.NVarChar, strMaPhieu, "@lang", SqlDbType.NVarChar, lg);
                dtCN = db.ExecProc_ReturnTable("S05S_GetData_ThuTien_CN", "@ID1", SqlDbType.NVarChar, strMaPhieu, "@lang", SqlDbType.NVarChar, lg);
                dtKH = db.ExecProc_ReturnTable("S05S_GetData_ThuTien_KH", "@ID1", SqlDbType.NVarChar, strMaPhieu, "@lang", SqlDbType.NVarChar, lg);
            });
        }

        void GetDataControl()
        {
            // drInfo is passed by ref, so the helper may replace the row the field points to.
            DataUtil.GetDataFromControl(ref drInfo, this);
        }

        void SetDataControl()
        {
            DataUtil.SetDataToControl(drInfo, this);
        }

        void SetEnableControl(bool IsEnable)
        {
            // The grids are set by hand after the general helper so that editing, adding and
            // deleting rows follow the same flag.
            DataUtil.Enable_Control(IsEnable, this);
            gTM.AllowEditing = IsEnable;
            gTM.AllowDelete = IsEnable;
            gTM.AllowAddNew = IsEnable;
            gCN.AllowEditing = IsEnable;
            gCN.AllowDelete = IsEnable;
            gCN.AllowAddNew = IsEnable;
            gKH.AllowEditing = IsEnable;
            gKH.AllowDelete = IsEnable;
            gKH.AllowAddNew = IsEnable;
            // The employee combo stays disabled in every mode; NewMode fills it with the signed-in
            // employee.
            cboMaNV.Enabled = false;
        }

        /// <summary>
        /// The flags map to F2 edit, F3 new, F4 save, F5 delete and F9 print. Permissions are
        /// applied after them and may switch buttons off.
        /// </summary>
        void EnableButton(bool Sua, bool Them, bool Luu, bool Xoa, bool InAn)
        {
            btnF2.Enabled = Sua;
            btnF3.Enabled = Them;
            btnF4.Enabled = Luu;
            btnF5.Enabled = Xoa;
            btnF9.Enabled = InAn;
            UISetting.aaSetPermission(this);
            // The lock box is display only. A locked voucher always loses edit and delete,
            // whatever was passed in or granted.
            chkKhoaSo.Enabled = false;
            if (chkKhoaSo.Checked)
            {
                btnF5.Enabled = false;
                btnF2.Enabled = false;
            }
        }

        string CheckDataBeforeSave()
        {
            // flag collects every message, while IsError keeps only the first failing check so
            // focus goes to it. Example: customer and date both missing gives two lines and
            // IsError 5, so focus goes to cboMaKH.
            string flag = "";
            int IsError = 0;
            if (Convert.ToString(cboLoaiPhieu.aaValueCode) == "")
            {
                flag = "Chưa chọn loại phiếu.\r\n";
                if (IsError == 0)
                    IsError = 1;
            }
            if (txtID2.Text == "")
            {
                flag += "Chưa nhập mã phiếu.\r\n";
                if (IsError == 0)
                    IsError = 2;
            }
            if (Convert.ToString(cboHinhThuc.aaValueCode) == "")
            {
                flag += "Chưa chọn hình thức thanh toán.\r\n";
                if (IsError == 0)
                    IsError = 3;
            }
            if (Convert.ToString(cboMaKH.aaValueCode) == "")
            {
                flag += "Chưa chọn khách hàng.\r\n";
                if (IsError == 0)
                    IsError = 5;
            }

            if (dtpNgayHT.IsEmpty)
            {
                flag += "Ngày HT không được để trống.\r\n";
                if (IsError == 0)
                    IsError = 6;
            }
            // This check adds a message but sets no IsError, so no field receives focus for it.
            if (dtTM.Rows.Count == 0 & dtCN.Rows.Count == 0 & dtKH.Rows.Count == 0) flag += "Chưa nhập chi tiết thu.\r\n";
            // Applies only to TCN vouchers with a positive amount to allocate. Example: 1,000,000
            // allocated against a 900,000 total adds the mismatch message and focuses
            // txtTienPhanBo.
            if (Fields.ToDouble(txtTienPhanBo.Text) > 0 & Fields.ToDouble(txtTienPhanBo.Text) != Fields.ToDouble(txtTongTien.Text) & cboLoaiPhieu.aaValueCode.ToString().ToUpper() == "TCN")
            {
                flag += "Tiền phân bổ và tổng tiền không khớp nhau.\r\n";
                if (IsError == 0)
                    IsError = 7;
            }
            switch (IsError)
            {
                case 1:
                    cboLoaiPhieu.Focus();
                    break;
                case 2:
                    txtID2.Focus();
                    break;
                case 3:
                    cboHinhThuc.Focus();
                    break;
                case 4:
                    cboMaNV.Focus();
                    break;
                case 5:
                    cboMaKH.Focus();
                    break;
                case 6:
                    dtpNgayHT.Focus();
                    break;
                case 7:
                    txtTienPhanBo.Focus();
                    break;
            }
            return flag;
        }

        void GetDataForSave()
        {
            // Stamps each live detail row with the header's ID1, the receipt marker "Thu" and
            // Huy=0. Rows marked Deleted are skipped because their values can no longer be
            // written.
            foreach (DataRow dr in dtTM.Rows)
            {
                if (dr.RowState != DataRowState.Deleted & dr.RowState != DataRowState.Detached)
                {
                    dr["ID1"] = txtID1.Text;
                    dr["ThuChi"] = "Thu";
                    dr["Huy"] = 0;
                }
            }
            foreach (DataRow dr in dtCN.Rows)
            {
                if (dr.RowState != DataRowState.Deleted & dr.RowState != DataRowState.Detached)
                {
                    dr["ID1"] = txtID1.Text;
                    dr["ThuChi"] = "Thu";
                    dr["Huy"] = 0;
                }
            }
            foreach (DataRow dr in dtKH.Rows)
            {
                if (dr.RowState != DataRowState.Deleted & dr.RowState != DataRowState.Detached)
                {
                    dr["ID1"] = txtID1.Text;
                    dr["ThuChi"] = "Thu";
                    dr["Huy"] = 0;
                }
            }
            // The header gets the same receipt marker and not-cancelled flag.
            drInfo["ThuChi"] = "Thu";
            drInfo["Huy"] = 0;
        }

        void Save()
        {
            Db.ExeNoTran(db =>
            {
                try
                {
                    // Code fetching, the four table updates and the counter increments all run in
                    // one transaction. Any failure rolls everything back and rethrows, so F4 shows
                    // the save error and stays in its current mode.
                    db.BeginTransaction();
                    // A new voucher with counter-driven codes fetches both codes again inside the
                    // transaction, so the preview NewMode showed can change. In Edit mode neither
                    // code is touched.
                    if (Mode == Status_Form.New & sdCT == true)
                    {
                        txtID1.Text = GetID1(db);
                        txtID2.Text = GetID2(db);
                        dtInfo.Rows[0]["ID1"] = txtID1.Text;
                        dtInfo.Rows[0]["ID2"] = txtID2.Text;
                    }
                    else if (Mode == Status_Form.New & sdCT == false)
                    {
                        txtID1.Text = GetID1(db);
                        dtInfo.Rows[0]["ID1"] = txtID1.Text;
                    }
                    // Runs after ID1 is known so every detail row gets the final code.
                    GetDataForSave();
                    // The header is written before the detail tables.
                    db.UpdateTable("select * from S05T_ThuChiTien", dtInfo);
                    db.UpdateTable("select * from S05T_ThuChiTien_CN", dtCN);
                    db.UpdateTable("select * from S05T_ThuChiTien_TM", dtTM);
                    db.UpdateTable("select * from S05T_ThuChiTien_KH", dtKH);
                    // Counters advance only after all four updates succeed, and they match exactly
                    // the codes fetched above.
                    if (Mode == Status_Form.New & sdCT == true)
                    {
                        IncrID1(db);
                        IncrID2(db);
                    }
                    else if (Mode == Status_Form.New & sdCT == false)
                        IncrID1(db);
                    db.Commit();
                }
                catch (Exception)
                {
                    db.Rollback();
                    throw;
                }
            });

        }
        /// <summary>
        /// Huy flag=1
        /// </summary>
        void Delete()
        {
            // Marks the header and all three detail tables with Huy=1 for this ID1, limited to
            // receipt rows. No row is removed.
            Db.ExecTranError(db =>
            {
                db.ExecNonQuery("Update S05T_ThuChiTien set Huy=1 where ID1=@ID1 and ThuChi='Thu'", "@ID1", SqlDbType.NVarChar, txtID1.Text);
                db.ExecNonQuery("Update S05T_ThuChiTien_CN set Huy=1 where ID1=@ID1 and ThuChi='Thu'", "@ID1", SqlDbType.NVarChar, txtID1.Text);
                db.ExecNonQuery("Update S05T_ThuChiTien_KH set Huy=1 where ID1=@ID1 and ThuChi='Thu'", "@ID1", SqlDbType.NVarChar, txtID1.Text);
                db.ExecNonQuery("Update S05T_ThuChiTien_TM set Huy=1 where ID1=@ID1 and ThuChi='Thu'", "@ID1", SqlDbType.NVarChar, txtID1.Text);
            });
        }
        /// <summary>
        /// Hàm định dạng Grid
        /// </summary>
        void FormatGrid()
        {
            // Clears the current row of the two grids. Only the visible grid is formatted, checked
            // in the order gTM, gCN, gKH; if none is visible, none is formatted.
            gTM.Row = -1;
            gCN.Row = -1;
            if (gTM.Visible)
            {
                gTM.SetFormatGrid("S05F_PhieuThuTien.gTM", 5);
            }
            else if (gCN.Visible)
            {
                gCN.SetFormatGrid("S05F_PhieuThuTien.gCN", 5);
            }
            else if (gKH.Visible)
            {
                gKH.SetFormatGrid("S05F_PhieuThuTien.gKH", 5);
            }
        }

        void TinhTongTien()
        {
            // Uses the same visibility test as FormatGrid, so the total always comes from the grid
            // the user sees.
            if (gCN.Visible) TinhTienCN();
            else
                if (gKH.Visible) TinhtienKH();
            else
                TinhTienMat();
        }

        public void RefeshDataControl()
        {
            // The zero defaults matter because TinhTienMat keeps the old txtTienThue when no tax
            // rate is chosen and still adds it to the total.
            txtTongTien.Text = "0";
            txtTienThue.Text = "0";
            txtTongThanhToan.Text = "0";
            dtpNgayLap.Value = DateTime.Now;
            dtpNgayHT.Value = DateTime.Now;
        }

        public void Changed_LoaiPhieu()
        {
            // Changing the voucher type throws away every entered detail line in all three tables.
            dtCN.Rows.Clear();
            dtTM.Rows.Clear();
            dtKH.Rows.Clear();
            // TCN and CCN use the debt grid, TTK and CTK the fee grid, and every other code the
            // customer grid.
            if (cboLoaiPhieu.aaValueCode.ToString().ToUpper() == "TCN" | cboLoaiPhieu.aaValueCode.ToString().ToUpper() == "CCN")
            {
                gCN.Visible = true;
                gTM.Visible = false;
                gKH.Visible = false;
            }
            else if (cboLoaiPhieu.aaValueCode.ToString().ToUpper() == "TTK" | cboLoaiPhieu.aaValueCode.ToString().ToUpper() == "CTK")
            {
                gTM.Visible = true;
                gCN.Visible = false;
                gKH.Visible = false;
            }
            else
            {
                gTM.Visible = false;
                gCN.Visible = false;
                gKH.Visible = true;
            }
            // The tax controls show only with the fee grid, the one total that uses a tax rate.
            cboThueSuat.Visible = gTM.Visible;
            txtTienThue.Visible = gTM.Visible;
            // Drawing is suspended while the visible grid is reformatted.
            gTM.Redraw = false;
            gCN.Redraw = false;
            gKH.Redraw = false;
            FormatGrid();
            gTM.Redraw = true;
            gCN.Redraw = true;
            gKH.Redraw = true;
            // Selecting all invoices and allocating an amount are offered only for TCN vouchers.
            if (cboLoaiPhieu.aaValueCode.ToString().ToUpper() == "TCN")
            {
                btnChonTatCaHoaDon.Visible = true;
                txtTienPhanBo.Visible = true;
                btnPhanBoTien.Visible = true;
            }
            else
            {
                btnChonTatCaHoaDon.Visible = false;
                txtTienPhanBo.Visible = false;
                btnPhanBoTien.Visible = false;
            }
        }

        public void TinhTienMat()
        {
            // The rate's display name is parsed as a percentage. Example: TongTien rows summing to
            // 1,000,000 with rate name "10" give tax 100,000 and total 1,100,000.
            txtTongTien.Text = Convert.ToString(DataUtil.Sum_Col(dtTM, "TongTien", ""));
            // With no rate selected, txtTienThue keeps whatever value it had.
            if (cboThueSuat.aaValueCode.ToString().Trim().Length > 0)
                txtTienThue.Text = Convert.ToString(Convert.ToDecimal(txtTongTien.Text) * Convert.ToDecimal(cboThueSuat.aaValueName) / 100);
            txtTongThanhToan.Text = Convert.ToString(Convert.ToDecimal(txtTongTien.Text) + Convert.ToDecimal(txtTienThue.Text));
        }

        public void TinhTienCN()
        {
            // Debt receipts sum the paid column TienTT and never carry tax.
            txtTongTien.Text = Convert.ToString(DataUtil.Sum_Col(dtCN, "TienTT", ""));
            txtTienThue.Text = "0";
            txtTongThanhToan.Text = Convert.ToString(Convert.ToDecimal(txtTongTien.Text) + Convert.ToDecimal(txtTienThue.Text));
        }

        public void TinhtienKH()
        {
            // Customer receipts sum TongTien, also with zero tax.
            txtTongTien.Text = Convert.ToString(DataUtil.Sum_Col(dtKH, "TongTien", ""));
            txtTienThue.Text = "0";
            txtTongThanhToan.Text = Convert.ToString(Convert.ToDecimal(txtTongTien.Text) + Convert.ToDecimal(txtTienThue.Text));
        }

        public DataTable LayDSHoaDon(string MaKH)
        {
            // Returns open invoices for the customer. Later code reads MaPhieu, MaPhieu2, LoaiCT,
            // SoHoaDon, NgayHoaDon, TienHD and TienCL from each row.
            return Db.ProcReturnTable("S05S_GetData_HoaDonChoPhieuThu", "@MaKH", SqlDbType.NVarChar, MaKH, "@lang", SqlDbType.NVarChar, lg);
        }

        private void PrintBC()
        {
            DataSet dsData = new DataSet();
            // Works on copies so the added print columns never reach the bound tables. Only the
            // customer detail table is included, under the name dtTienKH.
            DataTable dtInfo1 = this.dtInfo.Copy();
            dtInfo1.TableName = "dtInfo";
            DataTable dtTienKHPrint1 = this.dtKH.Copy();
            dtTienKHPrint1.TableName = "dtTienKH";

            DataUtil.AddColumn(dtInfo1, "TenKH");
            DataUtil.AddColumn(dtInfo1, "TenNVLap");
            DataUtil.AddColumn(dtInfo1, "TienChu");

            // Needs a header row. F9 is enabled only in ReadOnly and Save modes, after a header
            // has been loaded or saved.
            DataRow dr1 = dtInfo1.Rows[0];
            dr1["TenKH"] = cboMaKH.aaValueName;
            dr1["TenNVLap"] = cboMaNV.aaValueName;
            // The amount in words comes from the header's TongThanhToan, which F4 copied from the
            // footer before saving.
            dr1["TienChu"] = DataUtil.TranslateToText(dr1["TongThanhToan"]);

            DataTable dtParam = new DataTable();
            DataUtil.AddColumn(dtParam, "FormatDate");
            DataUtil.AddColumn(dtParam, "FormatNumReport");
            DataRow dr = dtParam.NewRow();
            dr["FormatDate"] = ThamSoHeThong.FormatDate;
            dr["FormatNumReport"] = ThamSoHeThong.FormatNumReport;
            dtParam.Rows.Add(dr);
            dtParam.TableName = "ThamSo";

            dsData.Tables.Add(dtInfo1);
            dsData.Tables.Add(dtTienKHPrint1);
            dsData.Tables.Add(dtParam);
            // Cash receipts use the cash layout; every other payment form uses the bank layout.
            if (this.strHinhThuc == "TM")
            {
                new POSReport.frmReport(dsData, "S05F_PhieuThuTien_Mat").Show();
            }
            else
            {
                new POSReport.frmReport(dsData, "S05F_PhieuThuTien_NH").Show();
            }
        }
        #endregion

        private void DeleteRowNull()
        {
            // Walks backwards because deleting a newly added row removes it from the collection.
            // Example: with rows 0 to 2, removing row 2 leaves rows 0 and 1 at the same indexes.
            for (int i = dtCN.Rows.Count - 1; i >= 0; i--)
            {
                if (dtCN.Rows[i].RowState != DataRowState.Deleted && (Convert.IsDBNull(dtCN.Rows[i]["TienTT"]) || Convert.ToDouble(dtCN.Rows[i]["TienTT"]) == 0))
                    dtCN.Rows[i].Delete();
            }
        }

        private void NewMode()
        {
            // Resets the totals and dates, then reloads all tables for strMaPhieu and rebinds the
            // grids to the new table objects.
            RefeshDataControl();
            GetData();
            gTM.Redraw = false;
            gCN.Redraw = false;
            gKH.Redraw = false;
            gTM.DataSource = dtTM;
            gCN.DataSource = dtCN;
            gKH.DataSource = dtKH;
            FormatGrid();
            gTM.Redraw = true;
            gCN.Redraw = true;
            gKH.Redraw = true;
            // No stored header means a genuinely new voucher: a fresh row is added and only Save
            // is enabled.
            if (dtInfo.Rows.Count == 0)
            {
                drInfo = dtInfo.NewRow();
                Mode = Status_Form.New;
                dtInfo.Rows.Add(drInfo);
                SetEnableControl(true);
                EnableButton(false, false, true, false, false);

                // Codes are previewed without a transaction; Save reads them again when sdCT is
                // true.
                txtID1.Text = GetID1();
                txtID2.Text = GetID2();
                // An empty ID2 from the counter means the user must type it, so sdCT is false and
                // Save leaves ID2 alone.
                if (txtID2.Text == "")
                {
                    txtID2.Enabled = true;
                    sdCT = false;
                }
                else if (txtID2.Text != "")
                {
                    txtID2.Enabled = false;
                    sdCT = true;
                }
                cboLoaiPhieu.Focus();
            }
            else if (dtInfo.Rows.Count > 0)
            {
                drInfo = dtInfo.Rows[0];
                Mode = Status_Form.Edit;
                SetDataControl();
                SetEnableControl(true);
                EnableButton(false, true, true, false, false);
                if (txtID2.Text != "")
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
            // Runs in both branches, so every new or edited voucher shows the signed-in employee
            // in the disabled combo.
            cboMaNV.aaValueCode = GlobalRequest.Request.EmpID;
        }

        private void ReadOnlyMode()
        {
            // Applies the same type-to-grid mapping as Changed_LoaiPhieu but keeps the loaded
            // rows. When no header is found, the controls keep their values and the grids are
            // still rebound.
            GetData();
            if (dtInfo.Rows.Count > 0)
            {
                drInfo = dtInfo.Rows[0];
                Mode = Status_Form.ReadOnly;
                SetDataControl();
                SetEnableControl(false);
                EnableButton(true, true, false, true, true);
                txtID2.Enabled = false;
                if (cboLoaiPhieu.aaValueCode.ToString().ToUpper() == "TCN" | cboLoaiPhieu.aaValueCode.ToString().ToUpper() == "CCN")
                {
                    gCN.Visible = true;
                    gTM.Visible = false;
                    gKH.Visible = false;
                }
                else if (cboLoaiPhieu.aaValueCode.ToString().ToUpper() == "TTK" | cboLoaiPhieu.aaValueCode.ToString().ToUpper() == "CTK")
                {
                    gTM.Visible = true;
                    gCN.Visible = false;
                    gKH.Visible = false;
                }
                else
                {
                    gTM.Visible = false;
                    gCN.Visible = false;
                    gKH.Visible = true;
                }
                cboThueSuat.Visible = gTM.Visible;
                txtTienThue.Visible = gTM.Visible;
            }
            gTM.Redraw = false;
            gCN.Redraw = false;
            gKH.Redraw = false;
            gTM.DataSource = dtTM;
            gCN.DataSource = dtCN;
            gKH.DataSource = dtKH;
            FormatGrid();
            gTM.Redraw = true;
            gCN.Redraw = true;
            gKH.Redraw = true;
        }

        private void EditMode()
        {
            // Edit keeps the loaded tables and only unlocks them.
            Mode = Status_Form.Edit;
            SetEnableControl(true);
            txtID2.Enabled = false;
            EnableButton(false, true, true, true, false);
            dtpNgayLap.Focus();
            // The voucher type is locked because changing it runs Changed_LoaiPhieu, which clears
            // every detail table.
            cboLoaiPhieu.Enabled = false;
        }

        private void SaveMode()
        {
            SetEnableControl(false);
            EnableButton(true, true, false, true, true);
            txtID2.Enabled = false;
            // Save mode makes FormClosing skip the unsaved-changes prompt and call OnReload
            // instead.
            Mode = Status_Form.Save;
        }
        #region "Grid event"
        private void cboLoaiPhieu_aaItemChanged(object sender, EventArgs e)
        {
            Changed_LoaiPhieu();
        }
        private void gTM_AfterEdit(object sender, RowColEventArgs e)
        {
            // Any edited cell in the fee grid recomputes the cash and tax totals.
            TinhTienMat();
        }
        private void gTM_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            // Enter in MaPhi opens the fee list and Enter in BoPhan opens the department list. The
            // editor's text becomes the dialog's starting search.
            if (e.KeyCode == Keys.Return)
            {
                if (gTM.Cols[e.Col].Name.ToLower() == "MaPhi".ToLower())
                {
                    dtPhi = S00_DanhMuc.BillDanhMuc.GetCodeName_ChiPhi();
                    if (dtPhi.Rows.Count != 0)
                    {
                        sfPhi.A_LoadInfo(dtPhi, "Mã phí|Tên phí", "100|250", "Search Chi phí", gTM.Editor.Text, "Code|Name");
                        sfPhi.ShowDialog();
                    }
                    else
                        PrineVo.Views.Msg.Warning("Không có chi phí.");
                }
                else if (gTM.Cols[e.Col].Name.ToLower() == "BoPhan".ToLower())
                {
                    dtBoPhan = S00_DanhMuc.BillDanhMuc.GetCodeName_BoPhan();
                    if (dtBoPhan.Rows.Count != 0)
                    {
                        sfBoPhan.A_LoadInfo(dtBoPhan, "Mã bộ phận|Tên bộ phận", "100|250", "Search Bộ phận", gTM.Editor.Text, "Code|Name");
                        sfBoPhan.ShowDialog();
                    }
                    else
                        PrineVo.Views.Msg.Warning("Không có danh sách bộ phận.");
                }
            }
        }
        private void sfPhi_aaFormClose()
        {
            // When the dialog closes with a code that is not in the fee list, the code and name
            // are cleared and editing returns to the fee column.
            if (dtPhi.Select("Code = '" + gTM.Editor.Text + "'").Length == 0)
            {
                gTM.Editor.Text = "";
                gTM[gTM.Row, "TenPhi"] = "";
                gTM.StartEditing(gTM.Row, gTM.Cols["MaPhi"].Index - 1);
            }
        }

        private void sfPhi_aaItemSelected(DataRow dr, bool Multi)
        {
            // Fills code and name, moves editing to the department column, and turns a blank
            // TongTien into 0 so the sum sees a number.
            gTM.Editor.Text = Convert.ToString(dr["Code"]);
            gTM[gTM.Row, "TenPhi"] = dr["Name"];
            gTM.StartEditing(gTM.Row, gTM.Cols["BoPhan"].Index - 1);
            gTM[gTM.Row, "TongTien"] = Interaction.IIf(gTM[gTM.Row, "TongTien"].ToString().Trim().Length == 0, 0, gTM[gTM.Row, "TongTien"]);
        }

        private void gCN_AfterEdit(object sender, RowColEventArgs e)
        {
            // Only edits to the paid column TienTT recompute the debt total; the column is taken
            // from gCN.Col.
            if (gCN.Cols[gCN.Col].Name.ToLower() == "TienTT".ToLower()) TinhTienCN();
        }

        private void gCN_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            if (e.KeyCode == Keys.Return & gCN.Cols[e.Col].Name.ToLower() == "MaHD2".ToLower())
            {
                // The invoice list is always for the header's customer, so the customer must be
                // chosen before invoices can be looked up.
                dtHoaDon = LayDSHoaDon(Convert.ToString(cboMaKH.aaValueCode));
                if (dtHoaDon.Rows.Count != 0)
                {
                    sfHoaDon.A_LoadInfo(dtHoaDon, "Mã phiếu|Loại CT|Số seri|Số hoá đơn|Ngày hoá đơn|Tiền hoá đơn|Tiền nợ|Mã phiếu", "100|90|90|100|100|100|100|0", "Search Hoá đơn", gCN.Editor.Text, "MaPhieu2|SoSeri|SoHoaDon|MaPhieu|LoaiCT");
                    sfHoaDon.ShowDialog();
                }
                else
                    PrineVo.Views.Msg.Warning("Không có công nợ.");
            }
        }

        private void sfHoaDon_aaFormClose()
        {
            // A typed invoice code missing from the list clears every invoice field of the row,
            // sets the amounts to 0, and returns editing to MaHD2.
            if (dtHoaDon.Select("MaPhieu2 = '" + gCN.Editor.Text + "'").Length == 0)
            {
                gCN[gCN.Row, "LoaiCT"] = "";
                gCN.Editor.Text = "";
                gCN[gCN.Row, "MaHD"] = "";
                gCN[gCN.Row, "SoHoaDon"] = "";
                gCN[gCN.Row, "NgayHoaDon"] = DBNull.Value;
                gCN[gCN.Row, "TienHD"] = 0;
                gCN[gCN.Row, "TienCL"] = 0;
                gCN.StartEditing(gCN.Row, gCN.Cols["MaHD2"].Index - 1);
            }
        }

        private void sfHoaDon_aaItemSelected(DataRow dr, bool Multi)
        {
            // An invoice already present in the table by MaHD2 is not filled a second time.
            if (dtCN.Select("MaHD2='" + dr["MaPhieu2"] + "'").Length == 0)
            {
                gCN[gCN.Row, "LoaiCT"] = dr["LoaiCT"];
                gCN.Editor.Text = Convert.ToString(dr["MaPhieu2"]);
                gCN[gCN.Row, "ID1"] = txtID1.Text;
                gCN.StartEditing(gCN.Row, gCN.Cols["TienTT"].Index - 1);
                gCN[gCN.Row, "ThuChi"] = "Thu";
                gCN[gCN.Row, "MaHD"] = dr["MaPhieu"];
                gCN[gCN.Row, "SoHoaDon"] = dr["SoHoaDon"];
                gCN[gCN.Row, "NgayHoaDon"] = dr["NgayHoaDon"];
                gCN[gCN.Row, "TienHD"] = dr["TienHD"];
                gCN[gCN.Row, "TienCL"] = dr["TienCL"];
                // Editing moves to TienTT, and a blank paid amount becomes 0 so the totals can
                // parse it.
                gCN[gCN.Row, "TienTT"] = Interaction.IIf(gCN[gCN.Row, "TienTT"].ToString().Trim().Length == 0, 0, gCN[gCN.Row, "TienTT"]);
            }
        }


        private void sfBoPhan_aaFormClose()
        {
            // Same check as the fee dialog, against the department list.
            if (dtBoPhan.Select("Code = '" + gTM.Editor.Text + "'").Length == 0)
            {
                gTM.Editor.Text = "";
                gTM[gTM.Row, "TenBoPhan"] = "";
                gTM.StartEditing(gTM.Row, gTM.Cols["BoPhan"].Index - 1);
            }
        }

        private void sfBoPhan_aaItemSelected(DataRow dr, bool Multi)
        {
            // After a department is picked, editing moves on to the amount column.
            gTM.Editor.Text = Convert.ToString(dr["Code"]);
            gTM[gTM.Row, "TenBoPhan"] = dr["Name"];
            gTM.StartEditing(gTM.Row, gTM.Cols["TongTien"].Index - 1);
        }

        private void gKH_AfterEdit(object sender, RowColEventArgs e)
        {
            // Only TongTien edits recompute the customer total.
            if (gKH.Cols[gKH.Col].Name.ToLower() == "TongTien".ToLower()) TinhtienKH();
        }

        private void gKH_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            // Enter in MaKH reloads the customer list before showing it.
            if (e.KeyCode == Keys.Return & gKH.Cols[e.Col].Name.ToLower() == "MaKH".ToLower())
            {
                dtSearchKH = S00_DanhMuc.BillDanhMuc.GetCodeName_DoiTuong();
                if (dtSearchKH.Rows.Count != 0)
                {
                    sfKH.A_LoadInfo(dtSearchKH, "Mã KH|Tên KH", "100|250", "Search Khách hàng", gKH.Editor.Text, "Code|Name");
                    sfKH.ShowDialog();
                }
                else
                    PrineVo.Views.Msg.Warning("Không có khách hàng.");
            }
        }

        /// <summary>
        /// The typed code is looked up in dtSearchKH, the customer list.
        /// </summary>
        private void sfKH_aaFormClose()
        {
            if (dtSearchKH.Select("Code = '" + gKH.Editor.Text + "'").Length == 0)
            {
                gKH.Editor.Text = "";
                gKH[gKH.Row, "TenKH"] = "";
                gKH.StartEditing(gKH.Row, gKH.Cols["MaKH"].Index - 1);
            }
        }

        private void sfKH_aaItemSelected(DataRow dr, bool Multi)
        {
            // Fills code and name, moves to TongTien, and turns a blank amount into 0.
            gKH.Editor.Text = Convert.ToString(dr["Code"]);
            gKH[gKH.Row, "TenKH"] = dr["Name"];
            gKH.StartEditing(gKH.Row, gKH.Cols["TongTien"].Index - 1);
            gKH[gKH.Row, "TongTien"] = Interaction.IIf(gKH[gKH.Row, "TongTien"].ToString().Trim().Length == 0, 0, gKH[gKH.Row, "TongTien"]);
        }

        #endregion

        private void txtNguoiNop_aaKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the payer field jumps to the first data cell of the visible grid. '\0'
                // starts the editor without typing a character.
                if (gTM.Visible) gTM.StartEditing(gTM.Rows.Fixed, gTM.Cols.Fixed, '\0');
                else if (gCN.Visible)
                {
                    gCN.StartEditing(gCN.Rows.Fixed, gCN.Cols.Fixed, '\0');
                }
                else if (gKH.Visible)
                {
                    gKH.StartEditing(gKH.Rows.Fixed, gKH.Cols.Fixed, '\0');
                }
            }

        }

        private void cboMaKH_aaItemChanged(object sender, EventArgs e)
        {
            // A local dtInfo holds the customer's address and phone; the field of the same name is
            // untouched. An unknown customer blanks both boxes.
            DataTable dtInfo = S00_DanhMuc.BillDanhMuc.GetDataInfo_KhachHang(Convert.ToString(cboMaKH.aaValueCode));
            if (dtInfo.Rows.Count > 0)
            {
                txtDiaChi.Text = Convert.ToString(dtInfo.Rows[0]["DiaChi"]);
                txtDienThoai.Text = Convert.ToString(dtInfo.Rows[0]["DienThoai"]);
            }
            else
            {
                txtDiaChi.Text = "";
                txtDienThoai.Text = "";
            }
            // The debt lines belong to the previous customer, so live rows are deleted. After each
            // delete, i is moved to the last row already marked Deleted, and the loop stops when
            // that is the final row. Example with three loaded rows: they become D,U,U then D,D,U
            // then D,D,D, then the loop breaks.
            if (gCN.Visible)
            {
                int i = 0;
                int last = dtCN.Rows.Count - 1;
                for (i = 0; i <= last; i += 1)
                {
                    if (dtCN.Rows[i].RowState != DataRowState.Deleted & dtCN.Rows[i].RowState != DataRowState.Detached)
                    {
                        dtCN.Rows[i].Delete();
                        i -= 1;
                        if (dtCN.Rows.Count != 0)
                        {
                            for (int t = i + 1; t <= dtCN.Rows.Count - 1; t++)
                            {
                                if (dtCN.Rows[t].RowState == DataRowState.Deleted |
                                   dtCN.Rows[t].RowState == DataRowState.Detached)
                                {
                                    i = t;
                                }
                            }
                            if (i == dtCN.Rows.Count - 1)
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                // The debt grid is rebound and reformatted so it shows the changed table.
                gCN.Redraw = false;
                gCN.DataSource = dtCN;
                FormatGrid();
                gCN.Redraw = true;
            }

        }

        private void cboThueSuat_aaItemChanged(object sender, EventArgs e)
        {
            try
            {
                // A rate name that is not a number makes the decimal conversion throw; the error
                // is shown instead of propagating.
                TinhTienMat();
            }
            catch (Exception ex)
            {
                PrineVo.Views.Msg.CommonError(ex);
            }

        }

        private void S05F_PhieuThuTien_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unsaved New or Edit work asks before closing, and answering No cancels the close.
            // ReadOnly mode closes silently.
            if (Mode == Status_Form.New | Mode == Status_Form.Edit)
            {
                if (Msg.QuestionClose() == System.Windows.Forms.DialogResult.No)
                    e.Cancel = true;
            }
            else if (Mode == Status_Form.Save)
            {
                OnReload(false, isUpdate);

            }
        }

        private void btnChonTatCaHoaDon_Click(object sender, EventArgs e)
        {
            try
            {
                // Adds every invoice of the customer whose MaPhieu is not yet in the table, with
                // TienTT 0. Lines still at 0 when F4 runs are removed by DeleteRowNull.
                dtHoaDon = LayDSHoaDon(Convert.ToString(cboMaKH.aaValueCode));
                if (dtHoaDon.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtHoaDon.Rows)
                    {
                        if (dtCN.Select("MaHD = '" + dr["MaPhieu"] + "'").Length == 0)
                        {
                            DataRow drCN = dtCN.NewRow();
                            drCN["LoaiCT"] = dr["LoaiCT"];
                            drCN["MaHD2"] = dr["MaPhieu2"];
                            drCN["ID1"] = txtID1.Text;
                            drCN["ThuChi"] = "Thu";
                            drCN["MaHD"] = dr["MaPhieu"];
                            drCN["SoHoaDon"] = dr["SoHoaDon"];
                            drCN["NgayHoaDon"] = dr["NgayHoaDon"];
                            drCN["TienHD"] = dr["TienHD"];
                            drCN["TienCL"] = dr["TienCL"];
                            drCN["TienTT"] = 0;
                            dtCN.Rows.Add(drCN);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                PrineVo.Views.Msg.CommonError(ex);
            }
        }

        private void btnPhanBoTien_Click(object sender, EventArgs e)
        {
            try
            {
                // An allocation of zero changes nothing.
                if (Fields.ToDouble(txtTienPhanBo.Text) == 0) return;
                double dblThanhToan = Fields.ToDouble(txtTienPhanBo.Text);
                // Pays rows in table order: each gets its full TienCL while the amount lasts, and
                // the first larger debt gets the remainder. Example: 500 over debts 200, 400 and
                // 100 gives 200, then 300, and the third row keeps its old TienTT.
                foreach (DataRow dr in dtCN.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted) continue;
                    if (Convert.ToBoolean((dblThanhToan >= Convert.ToDouble(dr["TienCL"])) & (dblThanhToan > 0)))
                    {
                        dr["TienTT"] = dr["TienCL"];
                        dblThanhToan = Fields.ToDouble(dblThanhToan - Convert.ToDouble(dr["TienCL"]));
                    }
                    else if (Convert.ToBoolean((dblThanhToan < Convert.ToDouble(dr["TienCL"])) & (dblThanhToan > 0)))
                    {
                        dr["TienTT"] = dblThanhToan;
                        dblThanhToan = 0;
                    }
                }
                // The footer is recomputed from the new TienTT values.
                TinhTienCN();
            }
            catch (Exception ex)
            {
                PrineVo.Views.Msg.CommonError(ex);
            }
        }


        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Type 1 reloads the lists but keeps the dates and the current selections.
            LoadData(1);
        }


    }
}
