/*
 * Edits, saves, voids and prints a warehouse export slip, which is one header row in dtInfo plus
 * item rows in dtItem shown in grid g. A constructor picks the starting mode, Load fills the
 * lookup lists, and NewMode, ReadOnlyMode, EditMode and SaveMode reload data and switch which
 * controls and buttons are enabled. Saving copies control values into drInfo, stamps the item
 * rows, then writes both tables and recalculates stock quantities for the slip date in one
 * transaction. Grid events keep quantity, cost and amount consistent and open the shared goods
 * search form sf.
 */
using GlobalRequest = PrineVo.GlobalRequest;
using System;
using System.Windows.Forms;
using PrineVo;
using PrineVo.Views;
using TalriRoData;
using TalriRo;
using System.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace S01_Kho
{
    public partial class S01F_PhieuXuatKho : PrineVo.AdalineFormEdit
    {
        /// <summary>
        /// An empty MaPhieu opens a blank new slip; any other value opens that slip read-only. One
        /// FormSearch instance is created here and reused for every goods lookup, so its selection
        /// and close handlers are attached only once.
        /// </summary>
        public S01F_PhieuXuatKho(string MaPhieu = "")
        {
            InitializeComponent();
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(S01F_PhieuXuatKho_FormClosing);
            this.Load += new System.EventHandler(this.S01F_PhieuXuatKho_Load);
            this.KeyDown += new KeyEventHandler(MyFrom_KeyDown);
            dtData = new DataTable();
            LoaiCT = "XK";
            strMaPhieu = MaPhieu;
            // The mode is only stored here; Load acts on it by calling NewMode or ReadOnlyMode.
            Mode = (Status_Form)(string.IsNullOrEmpty(MaPhieu) ? Status_Form.Mode_New : Status_Form.Mode_ReadOnly);
            sf = new FormSearch();
            sf.aaItemSelected += sf_aaItemSelected;
            sf.aaFormClose += sf_aaFormClose;
            this.g.Options.GridName = "S01F_PhieuXuatKho.g";
        }
        /// <summary>
        /// Opens a new slip whose item rows come from the given table. The table is copied, so
        /// later grid edits do not touch the caller's rows. The last assignment to LoaiCT, "XHH",
        /// is the voucher type that takes effect, and SetEnableControl blocks adding grid rows for
        /// that type.
        /// </summary>
        public S01F_PhieuXuatKho(DataTable dt)
        {
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S01F_PhieuXuatKho_FormClosing);
            this.Load += new System.EventHandler(this.S01F_PhieuXuatKho_Load);
            this.KeyDown += new KeyEventHandler(MyFrom_KeyDown);

            LoaiCT = "XK";
            isUpdate = false;
            InitializeComponent();

            Mode = Status_Form.Mode_New;
            strMaPhieu = "";
            LoaiCT = "XHH";
            dtData = dt.Copy();

            sf = new FormSearch();
            sf.aaItemSelected += sf_aaItemSelected;
            sf.aaFormClose += sf_aaFormClose;
            this.g.Options.GridName = "S01F_PhieuXuatKho.g";
        }

        /// <summary>
        /// LoadData runs before the mode methods, so the combo sources, goods list and default
        /// warehouse exist before SetDataControl pushes saved values into the controls.
        /// </summary>
        private void S01F_PhieuXuatKho_Load(object sender, EventArgs e)
        {
            LoadData(0);
            if (Mode == Status_Form.Mode_New) NewMode();
            else if (Mode == Status_Form.Mode_ReadOnly) ReadOnlyMode();
            // UI settings are applied last, after the mode has set each control's enabled state.
            UISetting.aaSet_Control(this, null);
        }

        /// <summary>
        /// F9 prints only when the print button is both enabled and visible, so the key obeys the
        /// same rules as the button.
        /// </summary>
        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F9 && btnF9.Enabled && btnF9.Visible)
            {
                this.btnF9_Click(null, null);
            }
        }

        /// <summary>
        /// Reloads the slip from the database by its ID1 in read-only form, then unlocks it for
        /// editing, so the edit starts from the stored data.
        /// </summary>
        private void btnF2_Click(object sender, EventArgs e)
        {
            strMaPhieu = txtID1.Text;
            ReadOnlyMode();
            EditMode();
        }

        /// <summary>
        /// NewMode looks up this code. When no header row comes back, a fresh slip is created with
        /// new counter numbers; when one is found, the form switches to Edit on that slip instead.
        /// </summary>
        private void btnF3_Click(object sender, EventArgs e)
        {
            strMaPhieu = "Nothing";
            NewMode();
        }

        private void btnF4_Click(object sender, EventArgs e)
        {
            try
            {
                // Blank grid rows are dropped first so they do not count in the item check or the
                // totals.
                g.aaDeleteRowNull();
                // Each failed check adds one line to the returned text and focuses the first
                // failing field; an empty string means all checks passed.
                string err = CheckDataBeforeSave();
                if (!string.IsNullOrEmpty(err))
                {
                    Msg.Warning(err);
                    return;
                }
                txtGhiChu.Focus();
                TinhTongTien();
                GetDataControl();
                // Save rethrows on failure, so SaveMode and the following lines are skipped and
                // the form stays in New or Edit mode with the error shown.
                Save();
                SaveMode();
                // Keeps the saved ID1 so a later F2 reloads this same slip.
                strMaPhieu = txtID1.Text;
                Msg.SaveOk();
                // Tells FormClosing to pass an update flag to OnReload when the form closes.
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
                // Only an explicit Yes proceeds; any other answer returns without changes.
                if (Msg.ConfirmDelete(txtID2.Text) != DialogResult.Yes) return;
                Delete();
                Msg.DeleteOk();
                // The caller is asked to reload with this slip's ID1 before the form closes.
                base.OnReload(true, false, txtID1.Text);
                base.Close();
            }
            catch (Exception ex)
            {
                Msg.DeleteError(ex);
            }
        }

        private void btnF9_Click(object sender, EventArgs e)
        {
            try
            {
                // Header data comes from the database, but item rows are copied from the in-memory
                // dtItem, so the print shows what the grid currently holds.
                DataTable tbInfo = BillKho.GetReport_PhieuXuatKho(txtID1.Text,0);
                DataTable tbItem = dtItem.Copy();

                // A one-row table carries the system date and number formats to the report
                // alongside the slip data.
                var tbFormat = new DataTable();
                DataUtil.AddColumn(tbFormat, "FormatDate", null);
                DataUtil.AddColumn(tbFormat, "FormatNumReport", null);

                var dr = tbFormat.NewRow();
                dr["FormatDate"] = ThamSoHeThong.FormatDate;
                dr["FormatNumReport"] = ThamSoHeThong.FormatNumReport;

                tbFormat.Rows.Add(dr);


                // Each table is named before being added, so the DataSet holds them as Info, Item
                // and ThamSo.
                tbFormat.TableName = "ThamSo";
                tbInfo.TableName = "Info";
                tbItem.TableName = "Item";

                DataSet ds = new DataSet();
                ds.Tables.AddRange(new DataTable[] { tbInfo, tbItem, tbFormat });

                POSReport.frmReport f = new POSReport.frmReport(ds, Name);

                f.Meta.TableCompany = "Company";
                f.Show();
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        /// <summary>
        /// Type 0 is the first load and also resets both dates to now; the refresh links pass 1,
        /// which reloads the lists but keeps the dates the user entered.
        /// </summary>
        private void LoadData(int Type)
        {
            // The customer and issuing-warehouse combos get stored procedures with a language
            // parameter instead of a fixed table.
            cboMaKH.AddStore("S00S_GetCodeNhame_DoiTuong", true);
            cboMaKH.AddParams("@lang", SqlDbType.NVarChar, lg);
            cboKhoXuat.AddStore("S00S_GetCodeNhame_KhoHang", true);
            cboKhoXuat.AddParams("@lang", SqlDbType.NVarChar, lg);
            cboMaNV.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhanVien();
            cboLoaiCT.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_LoaiChungTu("PXK");
            // Preselects the voucher type set by the constructor, "XK" or "XHH".
            cboLoaiCT.aaValueCode = LoaiCT;
            if (Type == 0)
            {
                dtpNgayLap.Value = DateTime.Now;
                dtpNgayHT.Value = DateTime.Now;
            }
            // dtHangHoa feeds the goods search and the code check in sf_aaFormClose; dtKhoMacDinh
            // supplies the warehouse for new grid rows.
            dtHangHoa = S00_DanhMuc.BillDanhMuc.GetDataHangHoa("", lg, 2, string.Empty);
            dtKhoMacDinh = S00_DanhMuc.BillDanhMuc.GetCodeName_KhoMacDinh();
        }
        private void GetData()
        {
            // Both header and item queries use strMaPhieu, so a code with no matching slip gives
            // an empty dtInfo, which NewMode treats as a new slip.
            Db.ExeNoTran(db =>
            {
                dtInfo = db.ExecProc_ReturnTable("S01S_GetDataInfo_PhieuXuatKho", "@ID1", SqlDbType.NVarChar, strMaPhieu, "@lang", SqlDbType.NVarChar, lg);
                dtItem = db.ExecProc_ReturnTable("S01S_GetDataItem_PhieuXuatKho", "@ID1", SqlDbType.NVarChar, strMaPhieu, "@lang", SqlDbType.NVarChar, lg);
            });
            // When rows were passed in, they replace whatever the item query returned for a new slip.
            // AcceptChanges followed by SetAdded marks every row as Added, so UpdateTable inserts
            // them instead of treating them as existing rows.
            if (dtData.Rows.Count > 0 && Mode == Status_Form.Mode_New)
            {
                //TAO THEM MOI
                dtItem = dtData.Copy();
                dtItem.AcceptChanges();
                foreach (DataRow dr in dtItem.Rows)
                    dr.SetAdded();
            }
        }
        private void GetDataControl()
        {
            // Copies control values into drInfo by the DataUtil mapping; drInfo must already point
            // at the dtInfo row.
            DataUtil.GetDataFromControl(ref drInfo, this);
            
        }
        private void SetDataControl()
        {
            DataUtil.SetDataToControl(drInfo, this);
            // Remembers the loaded posting date so Save can also recalculate the old date if the
            // user changes it.
            NgayHTBefore = dtpNgayHT.Value;
         
        }

     

        /// <summary>
        /// Grid editing follows IsEnable, while the employee combo stays disabled in every mode
        /// because NewMode fills it with the signed-in employee.
        /// </summary>
        private void SetEnableControl(bool IsEnable)
        {
            DataUtil.Enable_Control(IsEnable, this);
            g.AllowEditing = IsEnable;
            g.AllowDelete = IsEnable;
            g.AllowAddNew = IsEnable;
            cboMaNV.Enabled = false;
            cboLoaiCT.Enabled = IsEnable;
            // For "XHH" slips the rows come from the passed-in table, so no rows can be added even
            // when editing is allowed.
            if (Convert.ToString(cboLoaiCT.aaValueCode) == "XHH")
                g.AllowAddNew = false;
        }

        /// <summary>
        /// The flags are applied first and the permission settings after them. A locked slip
        /// (chkKhoaSo) then loses edit and delete whatever the flags or permissions gave.
        /// </summary>
        private void EnableButton(bool Sua, bool Them, bool Luu, bool Xoa, bool InAn)
        {
            btnF2.Enabled = Sua;
            btnF3.Enabled = Them;
            btnF4.Enabled = Luu;
            btnF5.Enabled = Xoa;
            btnF9.Enabled = InAn;
            UISetting.aaSetPermission(this, null);
            chkKhoaSo.Enabled = false;
            if (chkKhoaSo.Checked)
            {
                btnF5.Enabled = false;
                btnF2.Enabled = false;
            }
        }

        /// <summary>
        /// Every check runs and adds its message, but FocusF keeps the first failing field.
        /// Example: with the customer and warehouse both empty, FocusF becomes 2 and stays 2, so
        /// the customer combo gets focus while both messages are returned.
        /// </summary>
        private string CheckDataBeforeSave()
        {
            string strError = "";
            int FocusF = 0;

            if (txtID2.Text == "")
            {
                strError = "Chưa nhập mã phiếu.\r\n";
                FocusF = 1;
            }
            string strrErr = "";
            if (!txtID2.IsValidNhapMa(ref strrErr))
            {
                strError += "Mã phiếu " + strrErr + "\r\n";
                if (FocusF == 0) FocusF = 1;
            }
            if (Convert.ToString(cboMaKH.aaValueCode) == "")
            {
                strError = strError + "Chưa nhập đối tác.\r\n";
                if (FocusF == 0)
                    FocusF = 2;
            }
            if (Convert.ToString(cboKhoXuat.aaValueCode) == string.Empty)
            {
                strError += "Chưa nhập kho xuất.\r\n";
                if (FocusF == 0)
                    FocusF = 4;
            }
            // CurrentRows leaves out rows deleted in the grid, so a slip whose every row was
            // deleted fails this check.
            if (dtItem.Select("", "", DataViewRowState.CurrentRows).Length == 0)
                strError += "Chưa nhập hàng hoá và giá.\r\n";
            if (dtpNgayHT.IsEmpty)
            {
                strError += "Ngày HT không được để trống.\r\n";
                if (FocusF == 0)
                    FocusF = 3;
            }
            switch (FocusF)
            {
                case 1:
                    txtID2.Focus();
                    break;
                case 2:
                    cboMaKH.Focus();
                    break;
                case 3:
                    dtpNgayHT.Focus();
                    break;
                case 4:
                    cboKhoXuat.Focus();
                    break;
                default:
                    break;
            }

            return strError;
        }

        /// <summary>
        /// Stamps header and items just before writing: LoaiNX 1 is the value the delete statements
        /// filter on, and Huy 0 marks the rows as not voided.
        /// </summary>
        private void GetDataForSave()
        {
            drInfo["LoaiNX"] = 1;
            drInfo["Huy"] = 0;  //Hủy chứng từ hay chưa

            foreach (DataRow dr in dtItem.Rows)
            {
                // Deleted rows are skipped because writing to their fields would throw;
                // UpdateTable still removes them.
                if (dr.RowState != DataRowState.Deleted && dr.RowState != DataRowState.Detached)
                {
                    dr["ID1"] = txtID1.Text;
                    dr["LoaiNX"] = 1;
                    dr["Huy"] = 0;
                    // The header warehouse overwrites any per-row MaKho, including the default set
                    // when the row was added.
                    dr["MaKho"] = cboKhoXuat.aaValueCode;
                    // Each row gets the save time to the second as text, so rows from later saves
                    // sort after earlier ones.
                    dr["Field5"] = DateTime.Now.ToString("yyyyMMddHHmmss");//TAO THEO THU TU CHEN
                }
            }
        }
        private void Save()
        {
            // Everything runs in one transaction. On any exception it rolls back and rethrows to
            // btnF4_Click, so neither the slip data nor the counters are left half-written.
            Db.ExeNoTran(db =>
            {
                try
                {
                    db.BeginTransaction();
                    //THEM MOI
                    if (Mode == Status_Form.Mode_New && sdCT)
                    {
                        txtID1.Text = ModCounter.PhieuXuatKho.GetID1(db);
                        txtID2.Text = ModCounter.PhieuXuatKho.GetID2(db);
                        dtInfo.Rows[0]["ID1"] = txtID1.Text;
                        dtInfo.Rows[0]["ID2"] = txtID2.Text;
                    }
                    else if (Mode == Status_Form.Mode_New && !sdCT)
                    {
                        txtID1.Text = ModCounter.PhieuXuatKho.GetID1(db);
                        dtInfo.Rows[0]["ID1"] = txtID1.Text;
                    }
                    
                    GetDataForSave();
                    // The header is written before the items, and both before the quantity
                    // recalculation, so the calculation reads the saved rows.
                    db.UpdateTable("select * from S01T_PhieuNXCKho_INFO", dtInfo);
                    db.UpdateTable("select * from S01T_PhieuNXCKho_ITEM", dtItem);
                    BillKho.TinhDinhLuong(dtpNgayHT.Value,db);
                    // If an edit moved the posting date, the old date is recalculated too so it no
                    // longer counts this slip.
                    if (Mode == Status_Form.Mode_Edit && dtpNgayHT.Value.CompareTo(NgayHTBefore) != 0) //Thêm dòng này để cập nhật lại định lượng cho ngày nếu có sửa lại ngày
                        BillKho.TinhDinhLuong(NgayHTBefore,db);

                    //THEM MOI
                    if (Mode == Status_Form.Mode_New && sdCT)
                    {
                        ModCounter.PhieuXuatKho.IncreID1(db); 
                        ModCounter.PhieuXuatKho.IncreID2(db); 
                    }
                    //THEM MOI
                    else if (Mode == Status_Form.Mode_New && !sdCT)
                    {
                        ModCounter.PhieuXuatKho.IncreID1(db);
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

        /// <summary>
        /// Voids instead of deleting: header and items with this ID1 and LoaiNX 1 get Huy set to 1,
        /// then quantities for the slip's posting date are recalculated in the same call.
        /// </summary>
        private void Delete()
        {

            Db.ExecTranError(db =>
            {
                db.ExecNonQuery("update S01T_PhieuNXCKho_INFO set Huy=1 where ID1=@ID1 and LoaiNX=1", "@ID1", SqlDbType.NVarChar, txtID1.Text);
                db.ExecNonQuery("Update S01T_PhieuNXCKho_ITEM set Huy = 1 where ID1=@ID1 and LoaiNX=1", "@ID1", SqlDbType.NVarChar, txtID1.Text);

                db.ExecProc_NoReturn("S06S_TinhDinhLuong", "@Ngay", dtpNgayHT.SqlValue);
            });

        }

        private void FormatGrid()
        {
            //nếu ko có dòng sẽ gây ra lỗi khi format grid
            g.Row = -1;
            g.SetFormatGrid("S01F_PhieuXuatKho.g", 5);
        }

        /// <summary>
        /// Both totals are summed over dtItem with an empty filter and shown as text.
        /// </summary>
        private void TinhTongTien()
        {
            txtTongTien.Text = Convert.ToString(DataUtil.Sum_Col(dtItem, "ThanhTien", ""));
            txtTongSL.Text = Convert.ToString(DataUtil.Sum_Col(dtItem, "SoLuong", ""));
        }

        /// <summary>
        /// Clears the total and resets both dates before a new slip is loaded.
        /// </summary>
        public void RefeshControlData()
        {
            txtTongTien.Text = "0";
            dtpNgayLap.Value = DateTime.Now;
            dtpNgayHT.Value = DateTime.Now;
        }

        /// <summary>
        /// Loads by strMaPhieu. With no header row it adds a blank row, takes preview numbers from
        /// the counters and stamps them on any passed-in items. With a row it opens that slip in
        /// Edit mode. The employee combo is set to the signed-in user in both cases.
        /// </summary>
        private void NewMode()
        {
            RefeshControlData();
            GetData();
            g.Redraw = false;
            g.DataSource = dtItem;
            FormatGrid();
            g.Redraw = true;
            if (dtInfo.Rows.Count == 0)
            {
                drInfo = dtInfo.NewRow();
                Mode = Status_Form.Mode_New;
                dtInfo.Rows.Add(drInfo);

                txtID1.Text = ModCounter.PhieuXuatKho.GetID1();
                txtID2.Text = ModCounter.PhieuXuatKho.GetID2();

                if (dtItem.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtItem.Rows)
                        dr["ID1"] = txtID1.Text;
                }

                SetEnableControl(true);
                EnableButton(false, false, true, false, false);
                // A non-empty counter ID2 means the slip number is automatic, so the field is
                // locked. An empty one means the user must type it, and sdCT false tells Save to
                // number only ID1.
                if (txtID2.Text != "")
                {
                    txtID2.Enabled = false;
                    sdCT = true;
                    dtpNgayLap.Focus();
                }
                else
                {
                    txtID2.Enabled = true;
                    txtID2.Focus();
                    sdCT = false;
                }
            }
            else if (dtInfo.Rows.Count > 0)
            {
                drInfo = dtInfo.Rows[0];
                Mode = Status_Form.Mode_Edit;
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
            cboMaNV.aaValueCode = GlobalRequest.Request.EmpID;
        }

        /// <summary>
        /// If the code matches no slip, the grid is bound to the empty result but mode, controls
        /// and buttons stay as they were.
        /// </summary>
        private void ReadOnlyMode()
        {
            GetData();
            g.Redraw = false;
            g.DataSource = dtItem;
            FormatGrid();
            g.Redraw = true;
            if (dtInfo.Rows.Count > 0)
            {
                drInfo = dtInfo.Rows[0];
                Mode = Status_Form.Mode_ReadOnly;
                SetDataControl();
                SetEnableControl(false);
                EnableButton(true, true, false, true, true);
                txtID2.Enabled = false;
            }
        }


        /// <summary>
        /// The slip number is locked because it identifies an existing slip; delete stays available
        /// while editing.
        /// </summary>
        private void EditMode()
        {
            Mode = Status_Form.Mode_Edit;
            SetEnableControl(true);
            txtID2.Enabled = false;
            EnableButton(false, true, true, true, false);
            cboMaKH.Focus();
        }

        /// <summary>
        /// Mode_Save is the state FormClosing checks to skip the close prompt and tell the caller
        /// to reload.
        /// </summary>
        private void SaveMode()
        {
            SetEnableControl(false);
            EnableButton(true, true, false, true, true);
            txtID2.Enabled = false;
            Mode = Status_Form.Mode_Save;

        }

        /// <summary>
        /// New rows start with the first default warehouse, if any, zero quantity, cost and amount,
        /// STTien false so the amount is calculated, and the current slip ID1.
        /// </summary>
        private void g_AfterAddRow(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                if (dtKhoMacDinh.Rows.Count > 0)
                {
                    g[e.Row, "MaKho"] = dtKhoMacDinh.Rows[0]["Code"];
                    g[e.Row, "TenKho"] = dtKhoMacDinh.Rows[0]["Name"];
                }

                g[e.Row, "SoLuong"] = 0;
                g[e.Row, "GiaVon"] = 0;
                g[e.Row, "ThanhTien"] = 0;
                g[e.Row, "STTien"] = false;
                g[e.Row, "LoaiNX"] = 1;
                g[e.Row, "ID1"] = txtID1.Text;
            }
            catch
            {
            }
        }

        /// <summary>
        /// STTien marks a row whose amount was typed by hand. While it is false, editing quantity
        /// or cost sets amount to their product with empty cells as 0; for example 3 × 2000 gives
        /// 6000.
        /// </summary>
        private void g_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                if (g.Cols[e.Col].Name.ToLower() == "SoLuong".ToLower() | g.Cols[e.Col].Name.ToLower() == "GiaVon".ToLower())
                {
                    if (Operators.ConditionalCompareObjectEqual(g[g.Row, "STTien"], false, false))
                    {
                        g[g.Row, "ThanhTien"] = Operators.MultiplyObject(Interaction.IIf(Information.IsDBNull(g[g.Row, "SoLuong"]), 0, g[g.Row, "SoLuong"]), Interaction.IIf(Information.IsDBNull(g[g.Row, "GiaVon"]), 0, g[g.Row, "GiaVon"]));
                        TinhTongTien();
                    }
                }
                else if (g.Cols[e.Col].Name.ToLower() == "ThanhTien".ToLower())
                {
                    // A typed amount that differs from quantity × cost derives the cost from it
                    // when quantity is not zero, for example 7000 / 2 = 3500, and sets STTien so
                    // later quantity or cost edits leave the amount alone.
                    if (Operators.ConditionalCompareObjectNotEqual(g[g.Row, "ThanhTien"], Operators.MultiplyObject(g[g.Row, "SoLuong"], g[g.Row, "GiaVon"]), false))
                    {
                        if (Operators.ConditionalCompareObjectNotEqual(g[g.Row, "SoLuong"], 0, false))
                        {
                            g[g.Row, "GiaVon"] = Operators.DivideObject(g[g.Row, "ThanhTien"], g[g.Row, "SoLuong"]);
                        }
                        g[g.Row, "STTien"] = true;
                        TinhTongTien();
                    }
                    else
                    {
                        // A typed amount that matches the product clears STTien, so quantity and
                        // cost edits recalculate it again.
                        g[g.Row, "STTien"] = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        /// <summary>
        /// Enter in the goods-code column opens the shared search form, filtered by the text being
        /// typed.
        /// </summary>
        private void g_KeyDownEdit(object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (g.Cols[e.Col].Name.ToLower() == "MaHang".ToLower())
                    {
                        if (dtHangHoa.Rows.Count == 0)
                        {
                            Msg.Warning("Không có hàng hoá.");
                        }
                        else
                        {
                            sf.A_LoadInfo(dtHangHoa, "Mã hàng|Tên hàng|DVT", "150|250|100", "Search Hang Hoa", g.Editor.Text, "Code|Name");
                            sf.AddStore("S00S_GetDataHangHoa");
                            sf.AddParam("@KhoHang", SqlDbType.NVarChar, string.Empty);
                            sf.AddParam("@lang", SqlDbType.NVarChar, lg);
                            sf.AddParam("@strFilter", SqlDbType.NVarChar, g.Editor.Text);
                            sf.AddParam("@Type", SqlDbType.Int, 2);

                            // The typed text goes to the @strFilter parameter, so the search
                            // re-queries the stored procedure as the filter changes.
                            sf.aaFilterSync = true;
                            sf.aaParaNameFilter = "@strFilter";
                            sf.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }
        /// <summary>
        /// Enter in the note box starts editing the grid's first non-fixed cell, so typing flows
        /// from the header into the items.
        /// </summary>
        private void txtGhiChu_aaKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                g.StartEditing(g.Rows.Fixed, g.Cols.Fixed, '\0');
            }
        }

        /// <summary>
        /// When the search closes, a code found in dtHangHoa is kept. Otherwise the code, name and
        /// unit are cleared and editing moves to the column before MaHang.
        /// </summary>
        void sf_aaFormClose()
        {
            try
            {
                // Single quotes are doubled so the code is read as one literal in the Select
                // filter.
                if (dtHangHoa.Select("Code='" + g.Editor.Text.Replace("'", "''") + "'").Length != 0)
                {
                    return;
                }
                g.Editor.Text = "";
                g[g.Row, "TenHang"] = "";
                g[g.Row, "DVT"] = "";
                g.StartEditing(g.Row, g.Cols["MaHang"].Index - 1);
            }
            catch { }
        }
        /// <summary>
        /// The code goes into the active editor and is committed when editing ends. Name and unit
        /// are filled in and editing jumps to the unit column.
        /// </summary>
        private void sf_aaItemSelected(DataRow dr, bool Multi)
        {
            try
            {
                g.Editor.Text = Convert.ToString(dr["Code"]);
                g[g.Row, "TenHang"] = dr["Name"];
                g[g.Row, "DVT"] = dr["DVT"];
                g.StartEditing(g.Row, g.Cols["DVT"].Index);
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        /// <summary>
        /// Unsaved New or Edit work needs confirmation; answering No cancels the close. After a
        /// save the caller is told to reload, with isUpdate saying whether a save happened.
        /// </summary>
        private void S01F_PhieuXuatKho_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Mode == Status_Form.Mode_New | Mode == Status_Form.Mode_Edit)
            {
                if (Msg.QuestionClose() == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
            else if (Mode == Status_Form.Mode_Save)
            {
                OnReload(false, isUpdate, string.Empty);
            }
        }

        /// <summary>
        /// Both refresh controls reload the lookup lists with Type 1, so the dates on screen are
        /// kept.
        /// </summary>
        private void lblRefesh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LoadData(1);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadData(1);
        }
    }
}
