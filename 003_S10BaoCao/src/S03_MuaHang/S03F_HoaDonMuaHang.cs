/*
 * Drives a purchase-invoice edit form: a header row bound to the form's controls plus item lines
 * bound to the grid, loaded by the invoice's ID1 through two stored procedures. The form runs as a
 * small state machine: NewMode, ReadOnlyMode, EditMode and SaveMode set Mode, which controls are
 * editable and which toolbar buttons are enabled, and Mode later decides how Save assigns IDs and
 * what happens on closing. Grid edits recalculate each line's amount and then TinhTongTien
 * refreshes the footer totals, which are copied into the header row just before saving. Save
 * writes both tables and advances the ID counters in a single transaction; Delete only flags rows
 * with Huy = 1.
 */
using GlobalRequest = PrineVo.GlobalRequest;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using EvnoNor.Bill_MuaHang;
using S00_DanhMuc;
using TalriRo;
using TalriRoData;
using PrineVo;
using PrineVo.Views;
using POSReport;
namespace S03_MuaHang
{
    public partial class S03F_HoaDonMuaHang : AdalineFormEdit
    {
        /// <summary>
        /// sf looks up goods for the MaHang column; sfKho has selection and close handlers for the
        /// warehouse columns.
        /// </summary>
        FormSearch sf, sfKho;
        /// <summary>
        /// ID1 of the invoice that GetData loads; it is updated after each save so that later
        /// reloads find the stored record.
        /// </summary>
        string strMaPhieu;
        /// <summary>
        /// dtInfo holds the header (at most one row is used); dtItem holds the lines and is the
        /// grid's data source, so grid edits change it directly.
        /// </summary>
        DataTable dtInfo, dtItem;
        /// <summary>
        /// Header row that is exchanged with the controls by SetDataControl and GetDataControl.
        /// </summary>
        DataRow drInfo;
        bool sdCT; //Dùng so sánh giữa 2 phần tự động tăng ID1 và ID2.
        DataTable dtHangHoa;
        DataTable dtKhoHang, dtKhoMacDinh;
        /// <summary>
        /// Set after a successful save and passed to OnReload when a saved form closes.
        /// </summary>
        Boolean isUpdate;
        public S03F_HoaDonMuaHang(string MaPhieu = "")
        {
            // The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();
            sdCT = false;
            isUpdate = false;
            this.strMaPhieu = MaPhieu;
            // An empty code opens a blank invoice; any other code opens that invoice read-only.
            this.Mode = string.IsNullOrEmpty(MaPhieu) ? Status_Form.New : Status_Form.Read;
            this.sf = new FormSearch();
            this.sfKho = new FormSearch();

            sf.aaItemSelected += new FormSearch.aaItemSelectedEventHandler(sf_aaItemSelected);
            sf.aaFormClose += new FormSearch.aaFormCloseEventHandler(sf_aaFormClose);

            sfKho.aaItemSelected += new FormSearch.aaItemSelectedEventHandler(sfKho_aaItemSelected);
            sfKho.aaFormClose += new FormSearch.aaFormCloseEventHandler(sfKho_aaFormClose);

            // Grid name under which FormatGrid applies the stored layout.
            g.Options.GridName = "S03F_HoaDonMuaHang.g";
        }

        private void S03F_HoaDonMuaHang_Load(object sender, EventArgs e)
        {
            // Lookups and default dates must be loaded before the mode methods bind data and fill
            // the controls.
            LoadData(0);
            if (this.Mode == Status_Form.New)
                NewMode();
            else
                if (this.Mode == Status_Form.Read)
                    ReadOnlyMode();

            // Runs last so that it acts on controls already filled and enabled by the mode method.
            UISetting.aaSet_Control(this);
        }

        private void MyFrom_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The keyboard shortcuts only fire when the matching button is enabled and visible, so
            // they follow the same mode and permission rules as the buttons.
            if ((e.KeyCode == Keys.F9) && (btnF9.Enabled && btnF9.Visible))
                btnF9_Click(null, null);

            if ((e.KeyCode == Keys.F6) && (btnTimHD.Enabled && btnTimHD.Visible))
                btnTimHD_Click(null, null);
        }

        private void btnF2_Click(object sender, EventArgs e)
        {
            // Reloads from the database with the current ID1 before unlocking, so editing starts
            // from the stored data and not from unsaved screen values.
            strMaPhieu = txtID1.Text;
            ReadOnlyMode();
            EditMode();
        }

        private void btnF3_Click(object sender, EventArgs e)
        {
            // The literal text "Nothing" is passed as ID1 to GetData; when it matches no stored
            // invoice, dtInfo comes back empty and NewMode creates a fresh header row.
            strMaPhieu = "Nothing";
            NewMode();
        }

        private void btnF4_Click(object sender, EventArgs e)
        {
            try
            {
                // Blank grid lines are removed first so that they are neither validated nor saved.
                g.aaDeleteRowNull();
                string strError = CheckDataBeforeSave();
                if (!strError.Equals(""))
                    Msg.Warning(strError);
                else
                {
                    txtGhiChu.Focus();

                    // Totals are recalculated before GetDataControl so that the footer values
                    // copied into drInfo match the current lines.
                    TinhTongTien();

                    GetDataControl();
                    // Any exception thrown here, including one rethrown after rollback, skips
                    // SaveMode and the success message and goes to SaveError.
                    Save();

                    SaveMode();

                    strMaPhieu = txtID1.Text;
                    Msg.SaveOk();

                    isUpdate = true;
                }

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
                // Nothing is deleted unless the user answers Yes to a prompt that shows the
                // visible code ID2.
                if (Msg.ConfirmDelete(txtID2.Text) != DialogResult.Yes)
                    return;
                Delete();
                Msg.DeleteOk();

                // Signals the list that owns this form to reload, passing the ID1 of the removed
                // invoice.
                OnReload(true, false, txtID1.Text);
                this.Close();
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

        /// <summary>
        /// Type 0 is the first load and also sets both dates to now; Refresh passes 1, which
        /// reloads the combo sources and cached lookup tables without touching dates the user has
        /// entered.
        /// </summary>
        private void LoadData(int Type = 0)
        {
            cboMaKH.AddStore("S00S_GetCodeNhame_NhaCungCap");
            cboMaKH.AddParams("@lang", SqlDbType.NVarChar, this.lg);

            cboMaKho.AddStore("S00S_GetCodeNhame_KhoHang");
            cboMaKho.AddParams("@lang", SqlDbType.NVarChar, this.lg);

            cboMaNVLap.aaDataSource = BillDanhMuc.GetCodeName_NhanVien();
            cboThueSuat.aaDataSource = BillDanhMuc.GetCodeName_ThueSuat();

            if (Type == 0)
            {
                dtpNgayLap.Value = DateTime.Now;
                dtpNgayHT.Value = DateTime.Now;
            }

            // Cached goods list; the MaHang search dialog and the code check on close use it.
            dtHangHoa = BillDanhMuc.GetDataHangHoa("", lg, 2);
            dtKhoHang = BillDanhMuc.GetCodeName_KhoHang();
            // Default warehouse; g_AfterAddRow copies its first row into each new line.
            dtKhoMacDinh = BillDanhMuc.GetCodeName_KhoMacDinh();
        }

        private void GetData()
        {
            // Loads the header and lines by strMaPhieu; NewMode, ReadOnlyMode and btnF2 all reload
            // through here.
            Db.ExeNoTran(delegate(DbExecutor db)
            {
                dtInfo = db.ExecProc_ReturnTable("S03S_GetDataInfo_HoaDonMuaHang", new object[] { "@ID1", SqlDbType.NVarChar, strMaPhieu, "@lang", SqlDbType.NVarChar, this.lg });
                dtItem = db.ExecProc_ReturnTable("S03S_GetDataItem_HoaDonMuaHang", new object[] { "@ID1", SqlDbType.NVarChar, strMaPhieu, "@lang", SqlDbType.NVarChar, this.lg });
            });
        }

        private void GetDataControl()
        {
            DataUtil.GetDataFromControl(ref this.drInfo, this);
        }

        private void SetDataControl()
        {
            DataUtil.SetDataToControl(drInfo, this, null);
        }

        private void SetEnableControl(bool IsEnable)
        {
            // Switches every control on the form, after which the grid flags and the fields that
            // follow are set individually.
            DataUtil.Enable_Control(IsEnable, this);

            g.AllowEditing = IsEnable;
            g.AllowDelete = IsEnable;
            g.AllowAddNew = IsEnable;
            btnTimHD.Enabled = IsEnable;
            // The creator combo stays disabled in every mode; NewMode fills it from the logged-in
            // employee.
            cboMaNVLap.Enabled = false;
        }

        private void EnableButton(bool Sua, bool Them, bool Luu, bool Xoa, bool InAn)
        {
            btnF2.Enabled = Sua;
            btnF3.Enabled = Them;
            btnF4.Enabled = Luu;
            btnF5.Enabled = Xoa;
            btnF9.Enabled = InAn;

            // Permission settings are applied after the mode-based flags and may change them
            // further.
            UISetting.aaSetPermission(this);

            chkKhoaSo.Enabled = false;
            // A locked invoice can never be edited or deleted, whatever the mode and permissions
            // allow.
            if (chkKhoaSo.Checked)
            {
                btnF5.Enabled = false;
                btnF2.Enabled = false;
            }
        }

        private string CheckDataBeforeSave()
        {
            string strErr = "";
            // Records the first field that failed, in check order, so focus goes to that field;
            // the missing-goods check sets no focus.
            int type = 0;

            if (txtID2.Text == "")
            {
                strErr = "Chưa nhập mã phiếu.\r\n";
                if (type == 0) type = 1;
            }

            string errMsg = "";
            // ID2 is also checked by the control's own code rule, and that error is appended after
            // any "missing" message.
            if (!txtID2.IsValidNhapMa(ref errMsg))
            {
                strErr += "Mã phiếu " + errMsg + "\r\n";
                if (type == 0) type = 1;
            }

            if (Convert.ToString(cboMaKH.aaValueCode) == "")
            {
                strErr += "Chưa chọn khách hàng.\r\n";
                if (type == 0) type = 2;
            }

            if (dtpNgayHT.IsEmpty)
            {
                strErr += "Ngày HT không được để trống.\r\n";
                if (type == 0) type = 3;
            }

            if (Convert.ToString(cboMaKho.aaValueCode) == string.Empty)
            {
                strErr += "Chưa chọn Kho hàng.\r\n";
                if (type == 0) type = 4;
            }

            // CurrentRows leaves out lines marked deleted, so an order import that only deleted
            // lines still counts as having no goods.
            if (dtItem.Select("", "", DataViewRowState.CurrentRows).Length == 0)
                strErr += "Chưa nhập hàng hoá.\r\n";

            switch (type)
            {
                case 1: txtID2.Focus(); break;
                case 2: cboMaKH.Focus(); break;
                case 3: dtpNgayHT.Focus(); break;
                case 4: cboMaKho.Focus(); break;
            }

            return strErr;
        }

        private void GetDataForSave()
        {
            // A saved invoice is always stored as active; only Delete sets Huy to 1.
            dtInfo.Rows[0]["Huy"] = 0;

            // Each line that CanAccess accepts is stamped with the header ID1 and the header's
            // warehouse, replacing any warehouse placed on the row in the grid.
            foreach (DataRow r in dtItem.Rows)
                if (DataUtil.CanAccess(r))
                {
                    r["ID1"] = txtID1.Text;
                    r["Huy"] = 0;
                    r["MaKho"] = cboMaKho.SelectedValue;
                }
        }

        private void Save()
        {
            Db.ExeNoTran(delegate(DbExecutor db)
            {
                try
                {
                    db.BeginTransaction();
                    // In New mode the real IDs are read again inside the transaction, replacing
                    // the preview shown by NewMode; ID2 is taken from the counter only when
                    // NewMode found it generated automatically (sdCT), otherwise the ID2 the user
                    // typed is kept.
                    if ((Mode == Status_Form.New) & (sdCT == true))
                    {
                        txtID1.Text = TalriRo.ModCounter.HoaDonMuaHang.GetID1(db);
                        txtID2.Text = TalriRo.ModCounter.HoaDonMuaHang.GetID2(db);
                        dtInfo.Rows[0]["ID1"] = txtID1.Text;
                        dtInfo.Rows[0]["ID2"] = txtID2.Text;
                    }
                    else
                        if ((Mode == Status_Form.New) & (sdCT == false))
                        {
                            txtID1.Text = TalriRo.ModCounter.HoaDonMuaHang.GetID1(db);
                            dtInfo.Rows[0]["ID1"] = txtID1.Text;
                        }

                    // Must come after the IDs are set, because it copies txtID1 into every line.
                    GetDataForSave();

                    // Header before lines, both on the same transaction.
                    db.UpdateTable("select * from S03T_HoaDonMua_INFO", dtInfo);
                    db.UpdateTable("select * from S03T_HoaDonMua_ITEM", dtItem);

                    //IncreID()
                    if ((Mode == Status_Form.New) & (sdCT == true))
                    {
                        TalriRo.ModCounter.HoaDonMuaHang.IncreID1(db);
                        TalriRo.ModCounter.HoaDonMuaHang.IncreID2(db);
                    }
                    else
                        if ((Mode == Status_Form.New) & (sdCT == false))
                        {
                            TalriRo.ModCounter.HoaDonMuaHang.IncreID1(db);
                        }

                    db.Commit();
                }
                catch (Exception)
                {
                    db.Rollback();
                    // Rethrown so that btnF4 reports the failure and keeps the form in its current
                    // mode.
                    throw;
                }
            });
        }

        private void Delete()
        {
            Db.ExecTranError(delegate(DbExecutor db)
            {
                // A soft delete: the header and its lines stay in the tables, flagged Huy = 1, and
                // both updates run in one transaction.
                db.ExecNonQuery("Update S03T_HoaDonMua_INFO set Huy = 1 where ID1=@ID1", new object[] { "@ID1", SqlDbType.NVarChar, txtID1.Text });

                db.ExecNonQuery("Update S03T_HoaDonMua_ITEM set Huy = 1 where ID1=@ID1", new object[] { "@ID1", SqlDbType.NVarChar, txtID1.Text });
            });
        }

        private void FormatGrid()
        {
            // Clears the current row before the stored column layout is applied.
            g.Row = -1;
            g.SetFormatGrid("S03F_HoaDonMuaHang.g", 5);
        }

        /// <summary>
        /// Recomputes the footer totals from dtItem. Goods value is the sum of ThanhTien, tax is
        /// that value times the rate name divided by 100, costs are the sum of ChiPhi, and the
        /// total adds all three. Example: goods 1,000,000 at rate 10 gives tax 100,000; with costs
        /// 50,000 the total is 1,150,000. When no rate is chosen the tax is 0.
        /// </summary>
        private void TinhTongTien()
        {
            this.txtTienHang.Text = Convert.ToString(DataUtil.Sum_Col(this.dtItem, "ThanhTien", ""));
            // An empty rate code gives zero tax; otherwise the rate is read from the combo's
            // display name, for example a name of 5 on goods of 200,000 gives tax of 10,000.
            if (this.cboThueSuat.aaValueCode.ToString().Trim().Length > 0)
                this.txtTienThue.Text = Convert.ToString(Operators.DivideObject(Operators.MultiplyObject(Convert.ToDecimal(this.txtTienHang.Text), Interaction.IIf(Information.IsDBNull(Convert.ToDecimal(this.cboThueSuat.aaValueName)), 0, Convert.ToDecimal(this.cboThueSuat.aaValueName))), 100));
            else
                this.txtTienThue.Text = "0";
            this.txtChiPhi.Text = Convert.ToString(DataUtil.Sum_Col(this.dtItem, "ChiPhi", ""));
            // The footer texts are parsed back into decimals here, so each must hold a plain
            // number at this point.
            this.txtTongTien.Text = Convert.ToString(Convert.ToDecimal(this.txtTienHang.Text) + Convert.ToDecimal(this.txtTienThue.Text) + Convert.ToDecimal(this.txtChiPhi.Text));
        }

        public void GetData_DonDatHangMua(string MaDDH)
        {
            int i;
            // Walks backwards so that marking rows deleted does not disturb the indexes still to
            // be visited.
            int iLast = dtItem.Rows.Count - 1;
            //xoa flexgrid
            for (i = iLast; i >= 0; i--)
            {
                if (!(dtItem.Rows[i].RowState == DataRowState.Deleted) && !(dtItem.Rows[i].RowState == DataRowState.Detached))
                {
                    // Delete only marks rows that came from the database, so saving later removes
                    // them from the table, while rows added since the last load are dropped at
                    // once.
                    this.dtItem.Rows[i].Delete();
                }
            }

            DataTable dtInfoDDH = Db.QueryReturnTable("Select * from S03T_DonDatHangMua_INFO where ID1 = @ID1", new object[] { "@ID1", SqlDbType.NVarChar, MaDDH });
            // When no order header exists the current tax rate is left unchanged.
            if (dtInfoDDH.Rows.Count > 0)
            {
                this.cboThueSuat.aaValueCode = TalriRo.Fields.ToText(dtInfoDDH.Rows[0]["ThueSuat"],"");
            }

            DataTable dtItemDDH = Db.ProcReturnTable("S03S_GetData_DonDatHangMua", new object[] { "@ID1", SqlDbType.NVarChar, MaDDH, "@lang", SqlDbType.NVarChar, this.lg });
            foreach (DataRow r in dtItemDDH.Rows)
            {
                DataRow row = this.dtItem.NewRow();
                // Imported lines start with no warehouse; GetDataForSave fills in the header
                // warehouse on save.
                row["MaKho"] = "";
                row["TenKho"] = "";
                row["MaHang"] = r["MaHang"];
                row["TenHang"] = r["TenHang"];
                row["DVT"] = r["DVT"];
                row["SoLuong"] = r["SoLuong"];
                row["DonGia"] = r["DonGia"];
                row["ThanhTien"] = r["ThanhTien"];
                // STTien 0 lets g_AfterEdit recalculate ThanhTien when quantity or price is edited
                // later.
                row["STTien"] = 0;
                this.dtItem.Rows.Add(row);
            }
        }
        #region RefreshAccess
        /// <summary>
        /// Clears the footer totals and resets both dates to now before a new invoice is loaded.
        /// </summary>
        public void RefeshDataControl()
        {
            txtTienHang.Text = "0";
            txtTienThue.Text = "0";
            txtChiPhi.Text = "0";
            txtTongTien.Text = "0";
            dtpNgayLap.Value = DateTime.Now;
            dtpNgayHT.Value = DateTime.Now;
            
        }

        #endregion
        #region PrintFunctions
        private void PrintBC()
        {
            DataTable dtParaReport = new DataTable();
            DataSet dsReport = new DataSet();

            // Works on copies so that the report-only columns TenKH and TenNVLap are never added
            // to the tables bound to the grid and controls.
            DataTable dtInfoPrint = dtInfo.Copy();
            dtInfoPrint.TableName = "dtInfo";

            DataTable dtItemPrint = dtItem.Copy();
            dtItemPrint.TableName = "dtItem";

            DataUtil.AddColumn(dtInfoPrint, "TenKH");
            DataUtil.AddColumn(dtInfoPrint, "TenNVLap");
            // Uses the first header row, so printing needs a loaded or saved header.
            DataRow drInfoPrint = dtInfoPrint.Rows[0];
            drInfoPrint["TenKH"] = cboMaKH.aaValueName;
            drInfoPrint["TenNVLap"] = cboMaNVLap.aaValueName;

            DataUtil.AddColumn(dtParaReport, "FormatNum");
            DataUtil.AddColumn(dtParaReport, "FormatDate");
            DataRow r = dtParaReport.NewRow();
            r["FormatNum"] = ThamSoHeThong.FormatNumReport;
            r["FormatDate"] = ThamSoHeThong.FormatDate;
            dtParaReport.Rows.Add(r);
            // The report reads its data by the table names dtInfo, dtItem and ThamSo.
            dtParaReport.TableName = "ThamSo";

            dsReport.Tables.Add(dtInfoPrint);
            dsReport.Tables.Add(dtItemPrint);
            dsReport.Tables.Add(dtParaReport);
            // Show report
            frmReport f = new frmReport(dsReport, "S03F_HoaDonMuaHang", "", "");            
            f.Show();
        }
        #endregion
        #region AccessFunctions
        private void NewMode()
        {
            RefeshDataControl();
            GetData();
            g.Redraw = false;
            g.DataSource = dtItem;

            FormatGrid();
            g.Redraw = true;

            // No stored header for strMaPhieu means a brand-new invoice; otherwise the stored one
            // is shown in Edit mode.
            if (dtInfo.Rows.Count == 0)
            {
                drInfo = dtInfo.NewRow();
                Mode = Status_Form.New;

                dtInfo.Rows.Add(drInfo);
                // Preview IDs read outside any transaction; Save reads them again when it writes.
                this.txtID1.Text = TalriRo.ModCounter.HoaDonMuaHang.GetID1();
                this.txtID2.Text = TalriRo.ModCounter.HoaDonMuaHang.GetID2();
                SetEnableControl(true);
                EnableButton(false, true, true, false, false);

                // A non-empty ID2 from the counter means codes are generated automatically, so the
                // field is locked and sdCT tells Save to take ID2 from the counter; an empty one
                // lets the user type the code.
                if (this.txtID2.Text != "")
                {
                    txtID2.Enabled = false;
                    sdCT = true;
                    this.dtpNgayLap.Focus();
                }
                else
                {
                    txtID2.Enabled = true;
                    txtID2.Focus();
                    sdCT = false;
                }
            }
            else
            if (dtInfo.Rows.Count > 0)
            {
                drInfo = dtInfo.Rows[0];
                Mode = Status_Form.Edit;
                SetDataControl();
                SetEnableControl(true);
                EnableButton(false, true, true, false, false);

                if (this.txtID2.Text != "")
                {
                    txtID2.Enabled = false;
                    this.dtpNgayLap.Focus();

                }
                else
                {
                    txtID2.Enabled = true;
                    txtID2.Focus();
                }
            }
            // Runs in both branches, so the creator is always the logged-in employee, even on a
            // stored invoice that NewMode opens.
            this.cboMaNVLap.aaValueCode = GlobalRequest.Request.EmpID;
        }

        private void ReadOnlyMode()
        {
            GetData();
            g.Redraw = false;

            g.DataSource = dtItem;

            FormatGrid();
            g.Redraw = true;
            // If the invoice is not found, the controls, buttons and Mode are left as they were.
            if (dtInfo.Rows.Count > 0)
            {
                drInfo = dtInfo.Rows[0];
                Mode = Status_Form.Read;
                SetDataControl();
                SetEnableControl(false);


                // Read mode allows edit, new, delete and print but not save.
                EnableButton(true, true, false, true, true);
                txtID2.Enabled = false;
            }
        }

        private void EditMode()
        {
            Mode = Status_Form.Edit;
            SetEnableControl(true);
            txtID2.Enabled = false;
            EnableButton(false, true, true, false, false);
            dtpNgayLap.Focus();
        }

        private void SaveMode()
        {
            SetEnableControl(false);
            EnableButton(true, true, false, true, true);
            txtID2.Enabled = false;
            // Saved mode leaves FormClosing free of the unsaved-changes prompt and triggers the
            // parent reload instead.
            Mode = Status_Form.Saved;
        }

        #endregion

        private void g_AfterAddRow(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // New lines take the default warehouse only when one exists; otherwise the warehouse
            // columns stay empty.
            if (dtKhoMacDinh.Rows.Count > 0)
            {
                g[e.Row, "MaKho"] = dtKhoMacDinh.Rows[0]["Code"];
                g[e.Row, "TenKho"] = dtKhoMacDinh.Rows[0]["Name"];
            }

            g[e.Row, "SoLuong"] = 0;
            g[e.Row, "ChiPhi"] = 0;
            g[e.Row, "DonGia"] = 0;
            g[e.Row, "ThanhTien"] = 0;
            // Starts with no amount override; g_AfterEdit compares this flag to 0 before
            // recalculating ThanhTien.
            g[e.Row, "STTien"] = false;
            g[e.Row, "ID1"] = txtID1.Text;
        }

        private void g_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (g.Cols[e.Col].Name.ToLower().Equals("SoLuong".ToLower()) | g.Cols[e.Col].Name.ToLower().Equals("DonGia".ToLower()) | g.Cols[e.Col].Name.ToLower().Equals("ChiPhi".ToLower()))
            {
                // A line flagged as having a manual amount keeps its ThanhTien; quantity, price
                // and cost edits then only refresh the totals through other handlers.
                if (!Operators.ConditionalCompareObjectEqual(g[g.Row, "STTien"], 0, false)) return;

                // Empty quantity or price counts as 0; for example SoLuong 3 and DonGia 20,000
                // give ThanhTien 60,000.
                g[g.Row, "ThanhTien"] = Fields.ToDouble(Operators.MultiplyObject(Interaction.IIf(Information.IsDBNull(g[g.Row, "SoLuong"]), 0, g[g.Row, "SoLuong"]), Interaction.IIf(Information.IsDBNull(g[g.Row, "DonGia"]), 0, g[g.Row, "DonGia"])), 0);

                // The flag becomes 0 when the amount equals quantity times price and 1 otherwise.
                if (Operators.ConditionalCompareObjectEqual(g[g.Row, "ThanhTien"], Operators.MultiplyObject(g[g.Row, "SoLuong"], g[g.Row, "DonGia"]), false))
                    g[g.Row, "STTien"] = 0;
                else
                    g[g.Row, "STTien"] = 1;
                TinhTongTien();
                return;
            }

            if (g.Cols[e.Col].Name.ToLower().Equals("ThanhTien".ToLower()))
            {
                // The unit price is derived only when the quantity is non-zero; for example
                // ThanhTien 90,000 over SoLuong 3 gives DonGia 30,000. With quantity 0 the price
                // stays as it was.
                if (Fields.ToDouble(g[g.Row, "SoLuong"], 0) != 0)
                    g[g.Row, "DonGia"] = Operators.DivideObject(g[g.Row, "ThanhTien"], g[g.Row, "SoLuong"]);
                // With quantity 0 and a non-zero amount the product differs from ThanhTien, so the
                // line is flagged 1 and later quantity or price edits no longer recalculate it.
                if (Operators.ConditionalCompareObjectEqual(g[g.Row, "ThanhTien"], Operators.MultiplyObject(g[g.Row, "SoLuong"], g[g.Row, "DonGia"]), false))
                    g[g.Row, "STTien"] = 0;
                else
                    g[g.Row, "STTien"] = 1;

                TinhTongTien();
                return;
            }
        }

        private void g_KeyDownEdit(object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            // Enter in the MaHang column opens the goods search, filtered by the text typed so
            // far; other columns fall through unhandled.
            if (g.Cols[e.Col].Name.ToLower().Equals("MaHang".ToLower()))
            {
                // An empty goods cache shows a warning instead of the dialog.
                if (dtHangHoa.Rows.Count == 0)
                    Msg.Warning("Không có hàng hoá.");
                else
                {
                    sf.A_LoadInfo(dtHangHoa, "Mã hàng|Tên hàng|DVT", "150|250|100", "Search Hang Hoa", g.Editor.Text, "Code|Name");
                    sf.AddStore("S00S_GetDataHangHoa");
                    sf.AddParam("@KhoHang", SqlDbType.NVarChar, string.Empty);

                    sf.AddParam("@lang", SqlDbType.NVarChar, this.lg);
                    sf.AddParam("@strFilter", SqlDbType.NVarChar, g.Editor.Text);
                    sf.AddParam("@Type", SqlDbType.Int, 2);

                    // aaParaNameFilter names @strFilter as the parameter to use for filtering in
                    // the dialog.
                    sf.aaFilterSync = true;
                    sf.aaParaNameFilter = "@strFilter";
                    sf.ShowDialog();
                }
            }
        }

        private void txtGhiChu_aaKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            // Enter in the notes field jumps to the first editable cell of the grid.
            g.StartEditing(g.Rows.Fixed, g.Cols.Fixed);
        }

        private void cboThueSuat_aaItemSelected(object sender, EventArgs e)
        {
            TinhTongTien();
        }

        /// <summary>
        /// Fills address and phone from the selected supplier, or clears both when no record is
        /// found.
        /// </summary>
        private void cboMaKH_aaItemChanged(object sender, EventArgs e)
        {
            // The local dtInfo here is a different table from the form's header field, so the
            // header row is untouched.
            DataTable dtInfo = BillDanhMuc.GetDataInfo_KhachHang(Convert.ToString(cboMaKH.aaValueCode));
            if (dtInfo.Rows.Count == 0)
            {
                txtDiaChi.Text = "";
                txtDienThoai.Text = "";
            }
            else
            {
                txtDiaChi.Text = Convert.ToString(Interaction.IIf(Information.IsDBNull(dtInfo.Rows[0]["DiaChi"]), string.Empty, dtInfo.Rows[0]["DiaChi"]));
                txtDienThoai.Text = Convert.ToString(Interaction.IIf(Information.IsDBNull(dtInfo.Rows[0]["DienThoai"]), string.Empty, dtInfo.Rows[0]["DienThoai"]));
            }
        }

        private void aaChooseDDH_aaChooseItem(string ID1, string ID2)
        {
            // ID1 is kept in a hidden field and ID2 is shown to the user.
            txtDonDatHang.Text = ID1;
            txtDonDatHang2.Text = ID2;
            // Replaces every existing line with the order's lines and may change the tax rate, so
            // the grid is rebound and the totals recalculated right afterwards.
            GetData_DonDatHangMua(ID1);
            g.DataSource = dtItem;
            FormatGrid();
            TinhTongTien();
        }

        private void btnTimHD_Click(object sender, EventArgs e)
        {
            S03F_Search_DonDatHang frmTimDDH = new S03F_Search_DonDatHang();
            // Selecting an order in the dialog calls aaChooseDDH_aaChooseItem with its ID1 and
            // ID2.
            frmTimDDH.SelectedItem += new SelectedItemEventHandler(aaChooseDDH_aaChooseItem);
            frmTimDDH.ShowDialog();
        }

        #region SelectedItem
        private void sf_aaFormClose()
        {
            // Single quotes are doubled so the typed code is a valid literal for DataTable.Select.
            if (dtHangHoa.Select("Code= '" + g.Editor.Text.Replace("'", "''") + "'").Length == 0)
            {
                g.Editor.Text = "";
                g[g.Row, "TenHang"] = "";
                g[g.Row, "DVT"] = "";
                // An unknown code is cleared along with its name and unit, and editing restarts
                // one column left of MaHang.
                g.StartEditing(g.Row, g.Cols["MaHang"].Index - 1);
            }
        }

        private void sf_aaItemSelected(DataRow dr, bool Multi)
        {
            g.Editor.Text = Convert.ToString(dr["Code"]);
            g[g.Row, "TenHang"] = dr["Name"];
            g[g.Row, "DVT"] = dr["DVT"];
            // After a pick, editing moves on to the DVT column.
            g.StartEditing(g.Row, g.Cols["DVT"].Index);
            TinhTongTien();
        }

        //----kho hang
        private void sfKho_aaFormClose()
        {
            // Same check as for goods, but against the warehouse cache and the MaKho column.
            if (dtKhoHang.Select("Code = '" + g.Editor.Text.Replace("'", "''") + "'").Length == 0)
            {
                g.Editor.Text = "";
                g[g.Row, "TenKho"] = "";

                g.StartEditing(g.Row, g.Cols["MaKho"].Index - 1);
            }
        }

        private void sfKho_aaItemSelected(DataRow dr, bool Multi)
        {
            g.Editor.Text = Convert.ToString(dr["Code"]);
            g[g.Row, "TenKho"] = dr["Name"];
            // The line also gets the current ID1 when a warehouse is picked.
            g[g.Row, "ID1"] = txtID1.Text;
            g.StartEditing(g.Row, g.Cols["TenKho"].Index);
        }
        #endregion

        private void S03F_HoaDonMuaHang_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Leaving New or Edit mode asks for confirmation; answering No cancels the close.
            if ((Mode == Status_Form.New) | (Mode == Status_Form.Edit))
            {
                if (Msg.QuestionClose() == DialogResult.No)
                    e.Cancel = true;
            }
            else
                if (Mode == Status_Form.Saved)
                {
                    // Only a form that has been saved tells its parent to reload, and isUpdate
                    // marks that a save took place.
                    OnReload(false, isUpdate, string.Empty);
                }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Type 1 reloads the lookups while keeping the entered dates.
            this.LoadData(1);
        }
    }
}
