/*
 * Edits one payment voucher ("Chi"). Its detail lines go into one of three grids, picked by the
 * voucher type code: gCN holds invoice lines for TCN/CCN, gTM holds expense lines with a tax rate
 * for TTK/CTK, and gKH holds lines for every other type. The constructor picks Add or ReadOnly
 * mode from the passed key. Load fills the lookups through LoadData, then calls NewMode or
 * ReadOnlyMode; both fetch the header and the three detail tables with GetData and bind them to
 * the grids. F2, F3, F4 and F5 switch to editing, start a new voucher, save in one transaction, or
 * mark the voucher cancelled. Totals are recomputed from whichever grid is visible.
 */
using GlobalRequest = PrineVo.GlobalRequest;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.Win32.SafeHandles;
using TalriRo;
using TalriRoData;
using PrineVo;
using System.Drawing.Printing;
using C1.Win.C1FlexGrid;
using PrineVo.Views;
using POSReport;
namespace S05T_ThuChiTien
{
    public partial class S05F_PhieuChiTien : AdalineFormEdit
    {
        string strMaPhieu;
        /// <summary>
        /// Header table. Its row 0 is drInfo, it is written to S05T_ThuChiTien on save, and PrintBC
        /// copies it for the report.
        /// </summary>
        DataTable dtInfo;
        /// <summary>
        /// The three detail tables. GetData replaces these objects each time it runs, so every
        /// caller reassigns the grids' DataSource afterwards.
        /// </summary>
        DataTable dtTM = new DataTable();
        DataTable dtCN = new DataTable();
        DataTable dtKH = new DataTable();
        /// <summary>
        /// Either a new row added to dtInfo (Add) or dtInfo.Rows[0]. It must be set before
        /// SetDataControl or GetDataControl runs.
        /// </summary>
        DataRow drInfo;
        /// <summary>
        /// Set by NewMode. True when the counter returned a non-empty ID2: txtID2 is then locked
        /// and Save draws and increments both counters. False leaves txtID2 for the user to type,
        /// and only ID1 is drawn.
        /// </summary>
        bool sdCT = false;

        /// <summary>
        /// Lookup tables for the search popups. The Enter handlers reload them just before a popup
        /// opens, and the close handlers check the editor text against them.
        /// </summary>
        DataTable dtPhi = new DataTable();
        DataTable dtHoaDon = new DataTable();
        DataTable dtSearchKH = new DataTable();
        DataTable dtBoPhan = new DataTable();
        /// <summary>
        /// Payment channel passed in ("TM" by default). It picks the counter through
        /// DbFuncs.IsTienMat, the payment method list in LoadData, and the report layout in
        /// PrintBC.
        /// </summary>
        string strHinhThuc;
        /// <summary>
        /// Becomes true after a successful save. It is passed to OnReload when the form closes in
        /// SaveOk mode.
        /// </summary>
        bool isUpdate = false;
        /// <summary>
        /// Voucher type code to preselect on first load. When it is null or empty, the first row of
        /// the type list is used instead.
        /// </summary>
        private string strMaPC;

        /// <summary>
        /// The four popups are created once and reused. Their aaItemSelected and aaFormClose events
        /// write results into the current row of the matching grid.
        /// </summary>
        private FormSearch sfKH;
        private FormSearch sfPhi;
        private FormSearch sfBoPhan;
        private FormSearch sfHoaDon;

        /// <summary>
        /// An empty MaPhieu opens the form in Add mode; any other key opens it ReadOnly on that
        /// voucher. The popup events are hooked here, once, so reopening a popup does not attach
        /// its handlers again.
        /// </summary>
        public S05F_PhieuChiTien(string MaPhieu = "", string HinhThuc = "TM", string strMaPC = null)
            : base()
        {
            InitializeComponent();
            strMaPhieu = MaPhieu;
            strHinhThuc = HinhThuc;
            this.strMaPC = strMaPC;
            Mode = string.IsNullOrEmpty(MaPhieu) ? Status_Form.Add : Status_Form.ReadOnly;

            // khởi tạo formsearch
            sfPhi = new FormSearch();
            sfBoPhan = new FormSearch();
            sfHoaDon = new FormSearch();
            sfKH = new FormSearch();

            // bắt sự kiện của phi
            sfPhi.aaItemSelected += sfPhi_aaItemSelected;
            sfPhi.aaFormClose += sfPhi_aaFormClose;

            // bắt sự kiện của boPhan
            sfBoPhan.aaItemSelected += sfBoPhan_aaItemSelected;
            sfBoPhan.aaFormClose += sfBoPhan_aaFormClose;

            //bắt sự kiện của hóa đơn
            sfHoaDon.aaItemSelected += sfHoaDon_aaItemSelected;
            sfHoaDon.aaFormClose += sfHoaDon_aaFormClose;

            // bắt sự kiện của KH
            sfKH.aaItemSelected += sfKH_aaItemSelected;
            sfKH.aaFormClose += sfKH_aaFormClose;

            {
                //SetFormatGrid trước khi load form
                gTM.Options.GridName = this.Name + ".gTM";
                gCN.Options.GridName = this.Name + ".gCN";
                gKH.Options.GridName = this.Name + ".gKH";
            }
        }

        /// <summary>
        /// LoadData runs first so the combo boxes have their sources before NewMode or ReadOnlyMode
        /// puts values into them. In Add mode all three grids and the tax controls are hidden
        /// first, then Changed_LoaiPhieu shows only the set that matches the preselected type.
        /// </summary>
        private void S05F_PhieuChiTien_Load(object sender, EventArgs e)
        {
            LoadData(0);
            if (Mode == Status_Form.Add)
            {
                NewMode();
                gTM.Visible = false;
                gCN.Visible = false;
                gKH.Visible = false;
                cboThueSuat.Visible = false;
                txtTienThue.Visible = false;
                Changed_LoaiPhieu();
            }
            else if (Mode == Status_Form.ReadOnly)
            {
                ReadOnlyMode();
            }

            UISetting.aaSet_Control(this);
        }

        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // The F9 key prints only when the button itself could be clicked. EnableButton turns
            // printing off in Add and edit states.
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible)
            {
                btnF9_Click(null, null);
            }
        }


        private void btnF2_Click(object sender, EventArgs e)
        {
            // ReadOnlyMode reloads the voucher under txtID1 first, so editing starts from the
            // stored data rather than from unsaved screen values. EditMode then unlocks the
            // controls.
            strMaPhieu = txtID1.Text;
            ReadOnlyMode();
            EditMode();
        }

        private void btnF3_Click(object sender, EventArgs e)
        {
            // NewMode looks this key up. When no header comes back, it creates a fresh row and
            // previews new IDs.
            strMaPhieu = "Nothing";
            NewMode();
        }

        private void btnF4_Click(object sender, EventArgs e)
        {
            try
            {
                // Moving focus away from the grid ends any cell edit that is still open, so that
                // its value reaches the table before empty rows are removed.
                txtNguoiNop.Focus();
                gTM.aaDeleteRowNull();
                gCN.aaDeleteRowNull();
                gKH.aaDeleteRowNull();

                //xóa những dòng đc tạo khi dblclick vào grid nhưng để trống dòng đó
                DeleteRowNull();
                //show hết các dòng trong grid hiện hành
                dtTM.DefaultView.RowFilter = "1=1";
                dtCN.DefaultView.RowFilter = "1=1";
                dtKH.DefaultView.RowFilter = "1=1";

                // An empty result means every check passed. Otherwise the collected messages are
                // shown and nothing is written.
                string Check = CheckDataBeforeSave();
                if (Check != "") { Msg.Warning(Check, null); }
                else
                {
                    // Totals are recomputed before GetDataControl so the total boxes are current
                    // when control values are copied into drInfo. strMaPhieu is read back only
                    // after Save, because Save may have just drawn a new ID1 into txtID1.
                    TinhTongTien();
                    GetDataControl();
                    Save();
                    SaveMode();
                    strMaPhieu = txtID1.Text;
                    Msg.SaveOk();
                    isUpdate = true;
                }
            }
            catch (Exception ex)
            {
                // On failure SaveMode is not reached, so the form keeps its Add or Update state
                // and the user can correct and save again.
                Msg.SaveError(ex);
            }
        }

        private void btnF5_Click(object sender, EventArgs e)
        {
            try
            {
                // The confirmation shows the visible code ID2, while the update itself is keyed on
                // ID1.
                if (Msg.ConfirmDelete(txtID2.Text) != System.Windows.Forms.DialogResult.Yes) return;
                Delete();
                Msg.DeleteOk();
                // After notifying through OnReload, Close raises FormClosing. That handler still
                // asks for confirmation if the form is in Add or Update mode.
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

        #region message ID

        private string GetID2(DbExecutor db = null)
        {
            // All four counter helpers pick the cash counter when IsTienMat accepts strHinhThuc,
            // and the bank counter otherwise. db is optional: NewMode calls them without a
            // connection only to preview IDs, while Save passes its transaction's db.
            if (DbFuncs.IsTienMat(strHinhThuc))
            {
                return ModCounter.PhieuChiTien.GetID2(db);
            }
            else
                return ModCounter.PhieuChiNganHang.GetID2(db);
        }

        private void IncrID2(DbExecutor db = null)
        {
            // Advances the ID2 counter. Save calls it only after all tables are written, on the
            // same db inside the transaction.
            if (DbFuncs.IsTienMat(strHinhThuc))
            {
                ModCounter.PhieuChiTien.IncreID2(db);
            }
            else
            {
                ModCounter.PhieuChiNganHang.IncreID2(db);
            }
        }

        private string GetID1(DbExecutor db = null)
        {
            // Returns the next ID1 from the counter chosen by strHinhThuc, without advancing it.
            if (DbFuncs.IsTienMat(strHinhThuc))
            {
                return ModCounter.PhieuChiTien.GetID1(db);
            }
            else
                return ModCounter.PhieuChiNganHang.GetID1(db);
        }

        private void IncrID1(DbExecutor db = null)
        {
            // Advances the ID1 counter. Save calls it in Add mode only, after the writes.
            if (DbFuncs.IsTienMat(strHinhThuc))
            {
                ModCounter.PhieuChiTien.IncreID1(db);
            }
            else
            {
                ModCounter.PhieuChiNganHang.IncreID1(db);
            }
        }
        #endregion

        /// <summary>
        /// Type 0 is the first load: it also sets the default voucher type, the first tax rate and
        /// today's dates. Type 1 is a refresh: it only reloads the lists and leaves the current
        /// choices alone.
        /// </summary>
        private void LoadData(int Type)
        {
            // mã khách hàng search được
            cboMaKH.AddStore("S00S_GetCodeNhame_DoiTuong", true);
            cboMaKH.AddParams("@lang", SqlDbType.NVarChar, base.lg);

            cboMaNV.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhanVien();

            // Nếu là mới thêm thì lấy loại phiếu từ layout vào
            DataTable dt = S00_DanhMuc.BillDanhMuc.GetCodeName_LoaiPhieuChi();
            cboLoaiPhieu.aaDataSource = dt;
            // A refresh (Type 1) keeps the voucher type and tax rate already chosen.
            if (dt.Rows.Count > 0 && Type == 0)
                cboLoaiPhieu.aaValueCode = string.IsNullOrEmpty(strMaPC) ? Fields.ToText(dt.Rows[0][0], "") : strMaPC;

            DataTable dt2 = S00_DanhMuc.BillDanhMuc.GetCodeName_ThueSuat();
            cboThueSuat.aaDataSource = dt2;
            if (Type == 0)
                cboThueSuat.SelectFirstItem();
            
            // "NH" loads the bank payment methods, "TM" the cash ones, and any other value the
            // full list. Only "TM" also preselects its method, using the code "TM" itself.
            cboHinhThuc.aaDataSource = "NH".Equals(strHinhThuc) ? S00_DanhMuc.BillDanhMuc.GetCodeName_HinhThucTT_NH() :
                "TM".Equals(strHinhThuc) ? S00_DanhMuc.BillDanhMuc.GetCodeName_HinhThucTT_TM() : S00_DanhMuc.BillDanhMuc.GetCodeName_HinhThucTT();
              
            if ("TM".Equals(strHinhThuc))
                cboHinhThuc.aaValueCode = strHinhThuc;

            if (Type == 0)
            {
                dtpNgayLap.Value = System.DateTime.Now;
                dtpNgayHT.Value = System.DateTime.Now;
            }

            // tìm kiếm danh mục chi phí
            dtPhi = S00_DanhMuc.BillDanhMuc.GetCodeName_ChiPhi();

            //tìm kiếm danh mục khách hàng
            dtSearchKH = S00_DanhMuc.BillDanhMuc.GetCodeName_DoiTuong();

            // tìm kiếm danh mục Bộ phận
            dtBoPhan = S00_DanhMuc.BillDanhMuc.GetCodeName_BoPhan();

        }

        #region Data
        private void GetData()
        {
            // All four procedures take the same @ID1 and @lang in one call. Each assignment
            // replaces the table object, which unbinds the old one from its grid until the caller
            // sets DataSource again.
            Db.ExeNoTran((db) =>
            {
                dtInfo = db.ExecProc_ReturnTable("S05S_GetDataInfo_ChiTien", "@ID1", SqlDbType.NVarChar, strMaPhieu, "@lang", SqlDbType.NVarChar, base.lg);
                dtTM = db.ExecProc_ReturnTable("S05S_GetData_ChiTien_TM", "@ID1", SqlDbType.NVarChar, strMaPhieu, "@lang", SqlDbType.NVarChar, base.lg);
                dtCN = db.ExecProc_ReturnTable("S05S_GetData_ChiTien_CN", "@ID1", SqlDbType.NVarChar, strMaPhieu, "@lang", SqlDbType.NVarChar, base.lg);
                dtKH = db.ExecProc_ReturnTable("S05S_GetData_ChiTien_KH", "@ID1", SqlDbType.NVarChar, strMaPhieu, "@lang", SqlDbType.NVarChar,base.lg);
            });
        }
        private void GetDataControl()
        {
            // DataUtil maps control values into drInfo, so drInfo must already point at the row
            // being saved.
            DataUtil.GetDataFromControl(ref drInfo, this);
        }
        private void SetDataControl()
        {
            DataUtil.SetDataToControl(drInfo, this);
        }
        /// <summary>
        /// Toggles all controls and the three grids' edit, add and delete rights together. cboMaNV
        /// stays disabled in every state, because NewMode fills it from the signed-in employee.
        /// </summary>
        private void SetEnableControl(bool IsEnable)
        {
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
            cboMaNV.Enabled = false;
        }
        /// <summary>
        /// The arguments map in order to F2 edit, F3 new, F4 save, F5 delete and F9 print.
        /// UISetting.aaSetPermission applies after them. A checked chkKhoaSo then turns F2 and F5
        /// off, whatever was passed in.
        /// </summary>
        private void EnableButton(bool Sua, bool Them, bool Luu, bool Xoa, bool InAn)
        {
            btnF2.Enabled = Sua;
            btnF3.Enabled = Them;
            btnF4.Enabled = Luu;
            btnF5.Enabled = Xoa;
            btnF9.Enabled = InAn;
            UISetting.aaSetPermission(this);
            chkKhoaSo.Enabled = false;
            if (chkKhoaSo.Checked == true)
            {
                btnF5.Enabled = false;
                btnF2.Enabled = false;
            }
        }
        #endregion

        #region Save

        /// <summary>
        /// Collects one message line per failed rule, and pos records the first failing field so it
        /// gets focus. Example: type chosen, ID2 empty and no customer gives two lines, and pos 2
        /// focuses txtID2.
        /// </summary>
        private string CheckDataBeforeSave()
        {
            string Check = "";
            int pos = 0; // no focus
            // Check loại phiếu
            if (cboLoaiPhieu.aaValueCode.Equals(""))
            {
                Check = "Chưa chọn loại phiếu.\r\n";
                if (pos == 0) pos = 1; //  focus cboLoaiPhieu
            }

            // Check mã phiếu
            if (txtID2.Text == "")
            {
                Check += "Chưa nhập mã phiếu.\r\n";
                if (pos == 0) pos = 2; // focus txtMaPhieu
            }

            // check hình thức thanh toán
            if (cboHinhThuc.aaValueCode.Equals(""))
            {
                Check += "Chưa chọn hình thức thanh toán.\r\n";
                if (pos == 0) pos = 3; // focus cboMaHTTT
            }

            if (cboMaKH.aaValueCode.Equals(""))
            {
                Check += "Chưa chọn khách hàng.\r\n";
                if (pos == 0) pos = 5; // focus cboMaKH
            }

            //Check ngàu hạch toán
            if (dtpNgayHT.IsEmpty)
            {
                Check += "Ngày HT không được để trống.\r\n";
                if (pos == 0) pos = 6; // focus dtpNgayHT
            }

            // Check lưới phiếu chi bằng tiền mặt
            if (dtTM.Rows.Count == 0 && dtCN.Rows.Count == 0 && dtKH.Rows.Count == 0) Check += "Chưa nhập chi tiết thu.\r\n";

            //tiền phân bổ và tiền chi ngân hàng đã bằng nhau
            if (txtTienPhanBo.Text.ToDouble(0) > 0 && txtTienPhanBo.Text.ToDouble(0) != txtTongTien.Text.ToDouble(0) && cboLoaiPhieu.aaValueCode.ToString().ToUpper().CompareTo("CCN") == 0)
            {
                Check += "Tiền phân bổ và tổng tiền không khớp nhau.\r\n";
                if (pos == 0) pos = 7;
            }
            switch (pos)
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
            return Check;
        }

        /// <summary>
        /// Stamps every live detail row with the current ID1, ThuChi "Chi" and Huy 0. This must run
        /// after Save has drawn ID1. Rows that are Deleted or Detached are skipped, because their
        /// fields cannot be written.
        /// </summary>
        private void GetDataForSave()
        {


            // Gán dữ liẹu cho dtTM và gCN
            foreach (DataRow dr in dtTM.Rows)
            {
                if (!(dr.RowState == DataRowState.Deleted | dr.RowState == DataRowState.Detached))
                {
                    dr["ID1"] = txtID1.Text;
                    dr["ThuChi"] = "Chi";
                    dr["Huy"] = 0;
                }
            }

            foreach (DataRow dr in dtCN.Rows)
            {
                if (!(dr.RowState == DataRowState.Deleted | dr.RowState == DataRowState.Detached))
                {
                    dr["ID1"] = txtID1.Text;
                    dr["ThuChi"] = "Chi";
                    dr["Huy"] = 0;
                }
            }

            foreach (DataRow dr in dtKH.Rows)
            {
                if (!(dr.RowState == DataRowState.Deleted | dr.RowState == DataRowState.Detached))
                {
                    dr["ID1"] = txtID1.Text;
                    dr["ThuChi"] = "Chi";
                    dr["Huy"] = 0;
                }
            }

            drInfo["ThuChi"] = "Chi";
            drInfo["Huy"] = 0;
        }

        /// <summary>
        /// Everything runs in one explicit transaction. First, in Add mode only, IDs are drawn
        /// (both when sdCT is true, only ID1 when false). Then the rows are stamped, and the
        /// header, CN, TM and KH tables are written in that order. The counters advance last, and
        /// Commit follows. Update mode keeps the existing IDs. Any exception rolls back and is
        /// rethrown to btnF4_Click.
        /// </summary>
        private void Save()
        {
            Db.ExeNoTran((db) =>
            {
                try
                {
                    db.BeginTransaction();

                    if (Mode == Status_Form.Add && sdCT == true)
                    {
                        txtID1.Text = GetID1(db);
                        txtID2.Text = GetID2(db);
                        // The header row gets the same drawn IDs so the header and detail rows
                        // share one key.
                        dtInfo.Rows[0]["ID1"] = txtID1.Text;
                        dtInfo.Rows[0]["ID2"] = txtID2.Text;
                    }
                    else if (Mode == Status_Form.Add && sdCT == false)
                    {
                        txtID1.Text = GetID1(db);
                        dtInfo.Rows[0]["ID1"] = txtID1.Text;
                    }

                    GetDataForSave();
                    db.UpdateTable("select * from S05T_ThuChiTien", dtInfo);
                    db.UpdateTable("select * from S05T_ThuChiTien_CN", dtCN);
                    db.UpdateTable("select * from S05T_ThuChiTien_TM", dtTM);
                    db.UpdateTable("select * from S05T_ThuChiTien_KH", dtKH);

                    if (Mode == Status_Form.Add && sdCT == true)
                    {
                        IncrID1(db);
                        IncrID2(db);
                    }
                    else if (Mode == Status_Form.Add && sdCT == false)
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
        #endregion

        #region Delete
        private void Delete()
        {
            // A soft delete: Huy is set to 1 on the header and the three detail tables. Each
            // update is limited to the ID1 in txtID1 and to ThuChi 'Chi'.
            Db.ExecTranError((db) =>
            {
                db.ExecNonQuery("Update S05T_ThuChiTien set Huy=1 where ID1=@ID1 and ThuChi='Chi'", "@ID1", SqlDbType.NVarChar, txtID1.Text);
                db.ExecNonQuery("Update S05T_ThuChiTien_CN set Huy=1 where ID1=@ID1 and ThuChi='Chi'", "@ID1", SqlDbType.NVarChar, txtID1.Text);
                db.ExecNonQuery("Update S05T_ThuChiTien_KH set Huy=1 where ID1=@ID1 and ThuChi='Chi'", "@ID1", SqlDbType.NVarChar, txtID1.Text);
                db.ExecNonQuery("Update S05T_ThuChiTien_TM set Huy=1 where ID1=@ID1 and ThuChi='Chi'", "@ID1", SqlDbType.NVarChar, txtID1.Text);
            });
        }
        #endregion

        #region Function

        /// <summary>
        /// Formats only the first visible grid, checked in the order gTM, gCN, gKH, using the same
        /// form-qualified name the constructor gave it.
        /// </summary>
        private void FormatGrid()
        {
            gTM.Row = -1;
            gCN.Row = -1;
            if (gTM.Visible == true)
            {
                gTM.SetFormatGrid(this.Name + ".gTM", 5);
            }
            else if (gCN.Visible == true)
            {
                gCN.SetFormatGrid(this.Name + ".gCN", 5);
            }
            else if (gKH.Visible == true)
            {
                gKH.SetFormatGrid(this.Name + ".gKH", 5);
            }
        }

        private void TinhTongTien()
        {
            // Picks the total calculation from whichever grid is shown. The cash calculation is
            // the fallback when neither gCN nor gKH is visible.
            if (gCN.Visible) TinhTienCN();
            else if (gKH.Visible) TinhtienKH();
            else  TinhTienMat();
        }

        /// <summary>
        /// Zeroes the three total boxes and resets both dates to now, before NewMode loads data.
        /// </summary>
        public void RefeshDataControl()
        {
            txtTongTien.Text = "0";
            txtTienThue.Text = "0";
            txtTongThanhToan.Text = "0";
            dtpNgayLap.Value = DateTime.Now;
            dtpNgayHT.Value = DateTime.Now;
        }

        #endregion

        #region Loại phiếu Changed
        
        /// <summary>
        /// Clearing all three detail tables first means that changing the type throws away every
        /// line already entered. The type code is compared in upper case, so "ccn" also matches
        /// CCN.
        /// </summary>
        public void Changed_LoaiPhieu()
        {
            dtCN.Rows.Clear();
            dtTM.Rows.Clear();
            dtKH.Rows.Clear();

            if (cboLoaiPhieu.aaValueCode.ToString().ToUpper().CompareTo("TCN") == 0 | cboLoaiPhieu.aaValueCode.ToString().ToUpper().CompareTo("CCN") == 0)
            {
                gCN.Visible = true;
                gTM.Visible = false;
                gKH.Visible = false;
                
            }
            else if (cboLoaiPhieu.aaValueCode.ToString().ToUpper().CompareTo("TTK") == 0 | cboLoaiPhieu.aaValueCode.ToString().ToUpper().CompareTo("CTK") == 0)
            {
                gTM.Visible = true;
                gCN.Visible = false;
                gKH.Visible = false;
            }
                // loại thu khác
            else
            {
                gTM.Visible = false;
                gCN.Visible = false;
                gKH.Visible = true;
            }
            // The tax rate and tax amount only make sense for expense lines, so they follow gTM's
            // visibility.
            cboThueSuat.Visible = gTM.Visible;
            txtTienThue.Visible = gTM.Visible;

            // Set format grid Tm or CN
            {
                //disaple gird cho đỡ nháy
                gTM.Redraw = false;
                gCN.Redraw = false;
                gKH.Redraw = false;

                FormatGrid();

                {
                    //Sau khi xử lý xong format gird enable lại grid
                    gTM.Redraw = true;
                    gCN.Redraw = true;
                    gKH.Redraw  =true;
                }
            }
            // The invoice-picking and allocation tools appear only for CCN. CheckDataBeforeSave
            // applies the allocation-total rule only to this type.
            if (cboLoaiPhieu.aaValueCode.ToString().ToUpper().CompareTo("CCN") == 0)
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

        #endregion

        #region Tính tiền

         /// <summary>
         /// The sum of dtTM's TongTien becomes the goods total. Tax is that total times the numeric
         /// display name of the rate, divided by 100. Example: total 1,000,000 with rate name "10"
         /// gives tax 100,000 and a payable 1,100,000. With no rows, every box keeps its old value.
         /// With no rate code, txtTienThue keeps its old value.
         /// </summary>
         public void TinhTienMat()
        {
            if (dtTM.Rows.Count > 0)
            {
                txtTongTien.Text = Convert.ToString(DataUtil.Sum_Col(dtTM, "TongTien", ""));
                if (cboThueSuat.aaValueCode.ToString().Trim().Length > 0)
                    txtTienThue.Text = Convert.ToString(Convert.ToDecimal(txtTongTien.Text) * Convert.ToDecimal(cboThueSuat.aaValueName) / 100);
                txtTongThanhToan.Text = Convert.ToString(Convert.ToDecimal(txtTongTien.Text) + Convert.ToDecimal(txtTienThue.Text));
            }
        }

        public void TinhTienCN()
        {
            // Debt lines carry no tax: the total is the sum of TienTT, and the payable equals it.
            if (dtCN.Rows.Count > 0)
            {
                txtTongTien.Text = Convert.ToString(DataUtil.Sum_Col(dtCN, "TienTT", ""));
                txtTienThue.Text = "0";
                txtTongThanhToan.Text = Convert.ToString(Convert.ToDecimal(txtTongTien.Text) + Convert.ToDecimal(txtTienThue.Text));
            }
        }

        public void TinhtienKH()
        {
            // Sums TongTien over dtKH, with no tax. As in the other two, an empty table leaves the
            // boxes untouched.
            if (dtKH.Rows.Count > 0)
            {
                txtTongTien.Text = Convert.ToString(DataUtil.Sum_Col(dtKH, "TongTien", ""));
                txtTienThue.Text = "0";
                txtTongThanhToan.Text = Convert.ToString(Convert.ToDecimal(txtTongTien.Text) + Convert.ToDecimal(txtTienThue.Text));
            }
        }

        #endregion

        #region Get Data from Store

        public DataTable LayDSHoaDon(String MaKH)
        {
            // Fetches the invoices for one customer that can be paid by this voucher. Both the
            // popup and the "all invoices" button read from it.
            return Db.ProcReturnTable("S05S_GetData_HoaDonChoPhieuChi", "@MaKH", SqlDbType.NVarChar, MaKH, "@lang", SqlDbType.NVarChar, base.lg);
        }

        #endregion

        #region Reports
        private void PrintBC()
        {
            try
            {
                // Builds a two-table DataSet for the report: "dtInfo", a copy of the header with
                // names added, and "ThamSo", holding the system date and number formats.
                DataSet ds = new System.Data.DataSet();
                DataTable dt = dtInfo.Copy();
                dt.TableName = "dtInfo";
                DataUtil.AddColumn(dt, "TenKH");
                DataUtil.AddColumn(dt, "TenNVLap");
                DataUtil.AddColumn(dt, "TienChu");
                // Reads row 0 of the copy. An empty header throws here, and the catch below
                // reports it.
                DataRow dr = dt.Rows[0];
                dr["TenKH"] = cboMaKH.aaValueName;
                dr["TenNVLap"] = cboMaNV.aaValueName;
                // The amount in words comes from the TongThanhToan column of the copied header
                // row, not from the text box.
                dr["TienChu"] = DataUtil.TranslateToText(dr["TongThanhToan"]);

                // bảng tham số
                DataTable dtThamSo = new DataTable();
                DataUtil.AddColumn(dtThamSo, "FormatDate");
                DataUtil.AddColumn(dtThamSo, "FormatNumReport");

                DataRow drThamSo = dtThamSo.NewRow();
                drThamSo["FormatDate"] = ThamSoHeThong.FormatDate;
                drThamSo["FormatNumReport"] = ThamSoHeThong.FormatNumReport;

                dtThamSo.Rows.Add(drThamSo);
                dtThamSo.TableName = "ThamSo";

                ds.Tables.Add(dt);
                ds.Tables.Add(dtThamSo);

                // "TM" and "NH" each pick their own layout. Any other payment channel builds the
                // data but shows no report.
                if (strHinhThuc.CompareTo("TM") == 0)
                {
                    frmReport frm = new frmReport(ds, "S05F_PhieuChiTien_Mat");
                    frm.Show();
                }
                else if (strHinhThuc.CompareTo("NH") == 0)
                {
                    frmReport frm = new frmReport(ds, "S05F_PhieuChiTien_NH");
                    frm.Show();
                }
            }
            catch (Exception ex)
            {

                Msg.CommonError(ex);
            }
        }
        #endregion

        #region Give the form some help
        private void DeleteRowNull()
        {
            // The loop runs backwards because Delete removes an Added row from Rows outright,
            // which would shift later indexes. It removes dtCN lines whose TienTT is null or 0.
            // Example: lines paying 200, 0 and null keep only the first.
            for (int i = dtCN.Rows.Count - 1; i >= 0; i--)
            {
                if (dtCN.Rows[i].RowState != DataRowState.Deleted && (Information.IsDBNull(dtCN.Rows[i]["TienTT"]) || Convert.ToDouble(dtCN.Rows[i]["TienTT"]) == 0))
                    dtCN.Rows[i].Delete();
            }

        }
        private void NewMode()
        {
            // The totals are reset before GetData. The grids are bound with redraw off, then
            // formatted.
            RefeshDataControl();
            GetData();
            //disaple gird cho đỡ nháy
            gTM.Redraw = false;
            gCN.Redraw = false;
            gKH.Redraw = false;
            //Gán nguồn
            gTM.DataSource = dtTM;
            gCN.DataSource = dtCN;
            gKH.DataSource = dtKH;

            FormatGrid();
            {
                //Sau khi xử lý xong format gird enable lại grid
                gTM.Redraw = true;
                gCN.Redraw = true;
                gKH.Redraw = true;
            }


            // No header row means a new voucher: a blank row is added and the IDs are only
            // previewed here. Save draws them again inside its transaction. A header row found
            // means that voucher is opened for editing in Update mode.
            if (dtInfo.Rows.Count == 0)
            {
                drInfo = dtInfo.NewRow();
                Mode = Status_Form.Add;
                dtInfo.Rows.Add(drInfo);
                SetEnableControl(true);
                EnableButton(false, false, true, false, false);

                txtID1.Text = GetID1();
                txtID2.Text = GetID2();

                // An empty ID2 from the counter means the code must be typed by hand. sdCT records
                // this choice for Save.
                if (txtID2.Text.CompareTo("") == 0)
                {
                    txtID2.Enabled = true;
                    sdCT = false;
                }
                else if (txtID2.Text.CompareTo("") != 0)
                {
                    txtID2.Enabled = false;
                    sdCT = true;
                }

                cboLoaiPhieu.Focus();
            }
            else if (dtInfo.Rows.Count > 0)
            {
                drInfo = dtInfo.Rows[0];
                Mode = Status_Form.Update;
                SetDataControl();
                SetEnableControl(true);
                EnableButton(false, true, true, false, false);
                if (txtID2.Text.CompareTo("") != 0)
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
            // load nguoi lap phieu
            cboMaNV.aaValueCode = GlobalRequest.Request.EmpID;

        }
        private void ReadOnlyMode()
        {
            // Reloads the voucher, fills and locks the controls, and offers edit, new, delete and
            // print. With no header row the controls are left as they were, but the grids are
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
                // Uses the same type-to-grid mapping as Changed_LoaiPhieu but does not call it,
                // since that method would empty the detail rows just loaded.
                if (cboLoaiPhieu.aaValueCode.ToString().ToUpper().CompareTo("TCN") == 0 | cboLoaiPhieu.aaValueCode.ToString().ToUpper().CompareTo("CCN") == 0)
                {
                    gCN.Visible = true;
                    gTM.Visible = false;
                    gKH.Visible = false;                    
                }
                else if (cboLoaiPhieu.aaValueCode.ToString().ToUpper().CompareTo("TTK") == 0 | cboLoaiPhieu.aaValueCode.ToString().ToUpper().CompareTo("CTK") == 0)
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

            //Format gird
            {

                gTM.Redraw = false;
                gCN.Redraw = false;
                gKH.Redraw = false;
                //Gán nguồn
                gTM.DataSource = dtTM;
                gCN.DataSource = dtCN;
                gKH.DataSource = dtKH;

                FormatGrid();
                {
                    gTM.Redraw = true;
                    gCN.Redraw = true;
                    gKH.Redraw = true;
                }
            }
        }
        private void EditMode()
        {
            // Unlocks editing of a loaded voucher. The type combo stays disabled, because a type
            // change runs Changed_LoaiPhieu and would clear the detail lines.
            Mode = Status_Form.Update;
            SetEnableControl(true);
            txtID2.Enabled = false;
            EnableButton(false, true, true, true, false);
            dtpNgayLap.Focus();

            cboLoaiPhieu.Enabled = false;

        }
        private void SaveMode()
        {
            // SaveOk mode lets FormClosing skip the confirmation and call OnReload instead.
            SetEnableControl(false);
            EnableButton(true, true, false, true, true);
            txtID2.Enabled = false;
            Mode = Status_Form.SaveOk;
        }

        #endregion

        #region write code about event for component

        // cboLoai phiếu thu thay đổi kéo theo thay đổi grid

        private void cboLoaiPhieu_aaItemChanged(object sender, EventArgs e)
        {
            // Re-lays out the grids and clears the detail tables each time the type changes.
            Changed_LoaiPhieu();
        }

        #region event ten gird tm
        private void gTM_AfterEdit(object sender, RowColEventArgs e)
        {
            // Only a change in the TongTien column recomputes the totals.
            if (gTM.Cols[gTM.Col].Name.ToLower().CompareTo("TongTien".ToLower()) == 0) TinhTienMat();
        }
        private void gTM_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            // Enter in the MaPhi or BoPhan cell opens the matching popup. The list is fetched
            // fresh and filtered by the text typed so far; an empty list shows a warning instead.
            if (e.KeyCode == Keys.Return)
            {
                if (gTM.Cols[e.Col].Name.ToLower().CompareTo("MaPhi".ToLower()) == 0)
                {
                    dtPhi = S00_DanhMuc.BillDanhMuc.GetCodeName_ChiPhi();
                    if (dtPhi.Rows.Count == 0)
                    {
                        Msg.Warning("Không có chi phí.");
                    }
                    else
                    {
                        sfPhi.A_LoadInfo(dtPhi, "Mã phí|Tên phí", "100|250", "Search Chi phí", gTM.Editor.Text, "Code|Name");
                        sfPhi.ShowDialog();
                    }
                }
                else if (gTM.Cols[e.Col].Name.ToLower().CompareTo("BoPhan".ToLower()) == 0)
                {
                    dtBoPhan = S00_DanhMuc.BillDanhMuc.GetCodeName_BoPhan();
                    if (dtBoPhan.Rows.Count == 0)
                    {
                        Msg.Warning("Không có bộ phận.");
                    }
                    else
                    {
                        sfBoPhan.A_LoadInfo(dtBoPhan, "Mã bộ phận|Tên bộ phận", "100|250", "Search Chi phí", gTM.Editor.Text, "Code|Name");
                        sfBoPhan.ShowDialog();
                    }
                }
            }
        }
        private void sfPhi_aaFormClose()
        {
            // If the typed text is not a known Code when the popup closes, the code and name are
            // cleared and editing starts again.
            if (dtPhi.Select("Code = '" + gTM.Editor.Text + "'").Length == 0)
            {
                gTM.Editor.Text = "";
                gTM[gTM.Row, "TenPhi"] = "";
                gTM.StartEditing(gTM.Row, gTM.Cols["MaPhi"].Index - 1);
            }
        }

        private void sfPhi_aaItemSelected(DataRow dr, bool Multi)
        {
            // Writes the chosen code and name and moves editing toward BoPhan. A blank TongTien
            // becomes 0 so later sums have a number.
            gTM.Editor.Text = Convert.ToString(dr["Code"]);
            gTM[gTM.Row, "TenPhi"] = dr["Name"];
            gTM.StartEditing(gTM.Row, gTM.Cols["BoPhan"].Index - 1);
            gTM[gTM.Row, "TongTien"] = Interaction.IIf(gTM[gTM.Row, "TongTien"].ToString().Trim().Length == 0, 0, gTM[gTM.Row, "TongTien"]);
        }

        private void sfBoPhan_aaFormClose()
        {
            // An unknown department code is cleared with its name and editing restarts. This
            // mirrors the expense check above.
            if (dtBoPhan.Select("Code = '" + gTM.Editor.Text + "'").Length == 0)
            {
                gTM.Editor.Text = "";
                gTM[gTM.Row, "TenBoPhan"] = "";
                gTM.StartEditing(gTM.Row, gTM.Cols["BoPhan"].Index - 1);
            }
        }
        private void sfBoPhan_aaItemSelected(DataRow dr, bool Multi)
        {
            // Writes the chosen department, fills a blank TongTien with 0, and moves editing
            // toward the amount column.
            gTM.Editor.Text = Convert.ToString(dr["Code"]);
            gTM[gTM.Row, "TenBoPhan"] = dr["Name"];
            gTM[gTM.Row, "TongTien"] = Interaction.IIf(gTM[gTM.Row, "TongTien"].ToString().Trim().Length == 0, 0, gTM[gTM.Row, "TongTien"]);
            gTM.Focus();
            gTM.StartEditing(gTM.Row, gTM.Cols["TongTien"].Index - 1);
        }
        #endregion

        #region event tên gird cn
        private void gCN_AfterEdit(object sender, RowColEventArgs e)
        {
            // Only edits to TienTT recompute the debt total.
            if (gCN.Cols[gCN.Col].Name.ToLower().CompareTo("TienTT".ToLower()) == 0) TinhTienCN();
        }
        private void gCN_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The invoice list is fetched for the customer in the header, so lines can only be
                // picked after a customer is chosen.
                if (gCN.Cols[e.Col].Name.ToLower().CompareTo("MaHD2".ToLower()) == 0)
                {
                    dtHoaDon = LayDSHoaDon(Convert.ToString(cboMaKH.aaValueCode));
                    if (dtHoaDon.Rows.Count == 0)
                    {
                        Msg.Warning("Không có công nợ.");
                    }
                    else
                    {

                        sfHoaDon.A_LoadInfo(dtHoaDon, "Mã phiếu|Loại CT|Số seri|Số hoá đơn|Ngày hoá đơn|Tiền hoá đơn|Tiền nợ|Mã phiếu", "100|90|90|100|100|100|100|0", "Search Hoá đơn",
                            gCN.Editor.Text, "MaPhieu2|SoSeri|SoHoaDon|MaPhieu|LoaiCT");
                        sfHoaDon.ShowDialog();
                    }
                }
            }

        }

        private void sfHoaDon_aaFormClose()
        {
            // A MaHD2 that matches no listed invoice resets the invoice fields to blanks and zeros
            // but keeps ID1, then reopens editing.
            if (dtHoaDon.Select("MaPhieu2 = '" + gCN.Editor.Text + "'").Length == 0)
            {
                gCN[gCN.Row, "LoaiCT"] = "";
                gCN.Editor.Text = "";
                gCN[gCN.Row, "ID1"] = txtID1.Text;
                gCN[gCN.Row, "MaHD"] = "";
                gCN[gCN.Row, "SoHoaDon"] = "";
                gCN[gCN.Row, "NgayHoaDon"] = System.DBNull.Value;
                gCN[gCN.Row, "TienHD"] = 0;
                gCN[gCN.Row, "TienCL"] = 0;
                gCN.StartEditing(gCN.Row, gCN.Cols["MaHD2"].Index - 1);
            }
        }

        private void sfHoaDon_aaItemSelected(DataRow dr, bool Multi)
        {
            // An invoice already on a current line is ignored. Select looks only at current rows,
            // so a line deleted earlier does not block adding that invoice again.
            if (dtCN.Select("MaHD='" + dr["MaPhieu"] + "'").Length == 0)
            {
                gCN[gCN.Row, "LoaiCT"] = dr["LoaiCT"];
                gCN.Editor.Text = Convert.ToString(dr["MaPhieu2"]);
                gCN[gCN.Row, "ID1"] = txtID1.Text;
                gCN.StartEditing(gCN.Row, gCN.Cols["TienTT"].Index - 1);
                gCN[gCN.Row, "ThuChi"] = "Chi";
                gCN[gCN.Row, "MaHD"] = dr["MaPhieu"];
                gCN[gCN.Row, "SoHoaDon"] = dr["SoHoaDon"];
                gCN[gCN.Row, "NgayHoaDon"] = dr["NgayHoaDon"];
                gCN[gCN.Row, "TienHD"] = dr["TienHD"];
                gCN[gCN.Row, "TienCL"] = dr["TienCL"];
                // The payment starts at 0 and TienCL shows the remaining debt, so the user types
                // the amount or uses btnPhanBoTien.
                gCN[gCN.Row, "TienTT"] = 0;

            }
        }
        #endregion

        #region event tên gird KH
        private void gKH_AfterEdit(object sender, RowColEventArgs e)
        {
            // Only a change in the TongTien column recomputes the gKH totals.
            if (gKH.Cols[gKH.Col].Name.ToLower().CompareTo("TongTien".ToLower()) == 0) TinhtienKH();
        }
        private void gKH_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the MaKH cell opens the customer popup, filtered by the text typed so
                // far, after reloading the list.
                if (gKH.Cols[e.Col].Name.ToLower().CompareTo("MaKH".ToLower()) == 0)
                {
                    dtSearchKH = S00_DanhMuc.BillDanhMuc.GetCodeName_DoiTuong();
                    if (dtSearchKH.Rows.Count == 0)
                    {
                        Msg.Warning("Không có khách hàng.");
                    }
                    else
                    {
                        sfKH.A_LoadInfo(dtSearchKH, "Mã KH|Tên KH", "100|250", "Search Khách hàng",
                            gKH.Editor.Text, "Code|Name");
                        sfKH.ShowDialog();
                    }
                }
            }

        }

        private void sfKH_aaFormClose()
        {
            // A typed code that is not in the list is cleared with its name, and editing restarts.
            if (dtSearchKH.Select("Code = '" + gKH.Editor.Text + "'").Length == 0)
            {
                gKH.Editor.Text = "";
                gKH[gKH.Row, "TenKH"] = "";
                gKH.StartEditing(gKH.Row, gKH.Cols["MaKH"].Index - 1);
            }
        }

        private void sfKH_aaItemSelected(DataRow dr, bool Multi)
        {
            // Writes the chosen customer, moves editing toward TongTien, and fills a blank amount
            // with 0.
            gKH.Editor.Text = Convert.ToString(dr["Code"]);
            gKH[gKH.Row, "TenKH"] = dr["Name"];
            gKH.StartEditing(gKH.Row, gKH.Cols["TongTien"].Index - 1);
            gKH[gKH.Row, "TongTien"] = Interaction.IIf(gKH[gKH.Row, "TongTien"].ToString().Trim().Length == 0, 0, gKH[gKH.Row, "TongTien"]);
        }
        #endregion

        // chuyển textBox NguoiNop thành Groid
        private void txtNguoiNop_aaKeyDown(object sender, KeyEventArgs e)
        {
            // Enter in this last header box jumps into the first editable cell of whichever grid
            // is visible.
            if (e.KeyCode == Keys.Return)
            {
                if (gTM.Visible == true ) gTM.StartEditing(gTM.Rows.Fixed, gTM.Cols.Fixed, '\0');
                else if (gCN.Visible == true) {
                    gCN.StartEditing(gCN.Rows.Fixed, gCN.Cols.Fixed, '\0');
                }
                else if (gKH.Visible == true)
                {
                    gKH.StartEditing(gKH.Rows.Fixed, gKH.Cols.Fixed, '\0');
                }
            }
        }

        // Cập nhật thông tin khi thay đổi khách hàng
        private void cboMaKH_aaItemChanged(object sender, EventArgs e)
        {
            // Copies the address and phone of the newly chosen customer; both are blanked when no
            // record is found.
            DataTable Info = S00_DanhMuc.BillDanhMuc.GetDataInfo_KhachHang(Convert.ToString(cboMaKH.aaValueCode));
            if (Info.Rows.Count == 0)
            {
                txtDiaChi.Text = "";
                txtDienThoai.Text = "";
            }
            else
            {
                txtDiaChi.Text = Convert.ToString(Info.Rows[0]["DiaChi"]);
                txtDienThoai.Text = Convert.ToString(Info.Rows[0]["DienThoai"]);
            }

            // đổi khách hàng thì phải xóa công nợ kách hàng trước đó đã chọn
            if (gCN.Visible == false) return;
            else
            {
                // Deletes the live dtCN lines. After each Delete the index is rewound and moved
                // past rows already marked Deleted, because an Added row leaves Rows while an
                // Unchanged one stays in place marked Deleted.
                int i = 0;
                int last = dtCN.Rows.Count - 1;
                for (int j = i; j <= last; j++)
                {
                    if (!(dtCN.Rows[j].RowState == DataRowState.Deleted | dtCN.Rows[j].RowState == DataRowState.Detached))
                    {
                        dtCN.Rows[j].Delete();
                        j -= 1;
                        if (dtCN.Rows.Count != 0)
                        {
                            int row = j + 1;
                            for (int k = row; k <= dtCN.Rows.Count - 1; k++)
                            {
                                if (dtCN.Rows[k].RowState == DataRowState.Deleted | dtCN.Rows[k].RowState == DataRowState.Detached)
                                    j = k;
                            }
                            if (j == dtCN.Rows.Count - 1)
                            {
                                break;
                            }
                        }
                        else break;
                    }
                }
                // The grid is rebound and reformatted with redraw off after the rows are removed.
                gCN.Redraw = false;
                gCN.DataSource = dtCN;
                FormatGrid();
                gCN.Redraw = true;
            }

        }

        // thay đổi thuế suất thì tự động tính
        private void cboThueSuat_aaItemChanged(object sender, EventArgs e)
        {
            // A new tax rate recomputes the cash-voucher tax and payable amounts.
            TinhTienMat();
        }
        #endregion

        private void S05F_PhieuChiTien_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Leaving an unsaved Add or Update asks first, and No cancels the close. After a save,
            // OnReload is told whether something was saved. ReadOnly closes without either.
            if (Mode == Status_Form.Add || Mode == Status_Form.Update)
            {
                if (Msg.QuestionClose() == DialogResult.No) e.Cancel = true;
            }
            else if (Mode == Status_Form.SaveOk)
            {
                OnReload(false, isUpdate, string.Empty);
            }

        }

        #region Chọn tất cả hóa đơn

        private void LinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            LoadData(1);
        }

        private void btnChonTatCaHoaDon_Click(object sender, EventArgs e)
        {
            // Adds one line for each invoice of the chosen customer that is not already on a
            // current line. Example: three open invoices with one already listed adds two lines,
            // each with TienTT 0.
            dtHoaDon = LayDSHoaDon(Convert.ToString(cboMaKH.aaValueCode));
            if (dtHoaDon.Rows.Count > 0)
            {
                foreach (DataRow drHD in dtHoaDon.Rows)
                {
                    if (dtCN.Select("MaHD = '" + drHD["MaPhieu"] + "'").Length == 0)
                    {

                        DataRow drCN = dtCN.NewRow();

                        drCN["LoaiCT"] = drHD["LoaiCT"];
                        drCN["MaHD2"] = drHD["MaPhieu2"];
                        drCN["ID1"] = txtID1.Text;
                        drCN["ThuChi"] = "Chi";
                        drCN["MaHD"] = drHD["MaPhieu"];
                        drCN["SoHoaDon"] = drHD["SoHoaDon"];
                        drCN["NgayHoaDon"] = drHD["NgayHoaDon"];
                        drCN["TienHD"] = drHD["TienHD"];
                        drCN["TienCL"] = drHD["TienCL"];
                        drCN["TienTT"] = 0;

                        dtCN.Rows.Add(drCN);
                    }
                }
            }

        }
        #endregion

        private void btnPhanBoTien_Click(object sender, EventArgs e)
        {
            if (txtTienPhanBo.Text.ToDouble(0) == 0) return;
            double tienPhanBo = txtTienPhanBo.Text.ToDouble(0);
            // Fills lines in row order: each takes its full TienCL while enough money remains, and
            // the next takes whatever is left. Example: 700 over remaining debts 300, 500 and 200
            // gives 300 and 400. The third line, reached after the money runs out, keeps its
            // previous TienTT.
            foreach (DataRow drCN in dtCN.Rows)
            {
                if (drCN.RowState == DataRowState.Deleted) continue;
                if (tienPhanBo >= Fields.ToDouble(drCN["TienCL"], 0) && tienPhanBo > 0)
                {
                    drCN["TienTT"] = drCN["TienCL"];
                    tienPhanBo = tienPhanBo - Fields.ToDouble(drCN["TienCL"], 0);
                }
                else if (tienPhanBo < Fields.ToDouble(drCN["TienCL"], 0) && tienPhanBo > 0)
                {
                    drCN["TienTT"] = tienPhanBo;
                    tienPhanBo = 0;
                }
            }
            TinhTienCN();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Reloads the lookup lists without resetting the chosen type, tax rate or dates.
            LoadData(1);
        }
    }
}
