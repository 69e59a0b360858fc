/*
 * Drives a purchase-order form whose header fields map to row 0 of dtInfo and whose grid is bound
 * to dtItem. The constructor picks Insert or View mode from the ID it receives, and Load then
 * calls LoadData before NewMode or ReadOnlyMode, both of which reload the two tables through
 * GetData and rebind the grid. Saving validates the input, recomputes the totals, copies the
 * controls into drInfo and writes both tables in a retried transaction. Grid edits keep each line
 * amount and the footer totals current, and Enter in the item-code column opens the shared search
 * dialog. Deleting sets Huy to 1 on the stored rows instead of removing them.
 */
#region

using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static TalriRo.ModCounter;
using TalriRoData;
using PrineVo;
using PrineVo.GlobalRequest;
using PrineVo.Views;
using C1.Win.C1FlexGrid;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

#endregion

namespace S03_MuaHang
{
    public partial class S03F_DonDatHangMua : AdalineFormEdit
    {
        #region Data Member

        /// <summary>
        /// ID passed to both stored procedures in GetData. An empty value at construction means
        /// Insert mode, and btnF3 sets it to "Nothing" before calling NewMode.
        /// </summary>
        private string strMaPhieu;

        /// <summary>
        /// Header table. Only row 0 is used, and drInfo points at it once a mode method has run.
        /// </summary>
        private DataTable dtInfo;
        /// <summary>
        /// Item table bound to the grid. Its row states decide what the retry path in Save resets.
        /// </summary>
        private DataTable dtItem;
        private DataRow drInfo;
        /// <summary>
        /// Set only by NewMode for a new order. True when GetID2 supplied a code, so Save fetches
        /// and increments both ID1 and ID2; false means the user types ID2 and only ID1 is
        /// generated.
        /// </summary>
        private bool sdCT;
        private DataTable dtHangHoa;
        /// <summary>
        /// Becomes true after a successful save and is passed to OnReload when the form closes in
        /// Save mode.
        /// </summary>
        private bool isUpdate;
        #endregion

        /// <summary>
        /// Created once in the constructor and reused for every item-code lookup, so its two
        /// handlers are attached only once.
        /// </summary>
        private FormSearch sf;

        #region Constructor

        public S03F_DonDatHangMua(string MaPhieu = "")
        {
            

            InitializeComponent();
            sdCT = false;
            isUpdate = false;
            strMaPhieu = MaPhieu;
            Mode = string.IsNullOrEmpty(MaPhieu) ? Status_Form.Insert : Status_Form.View;

            sf = new FormSearch();
            sf.aaItemSelected += sf_aaItemSelected;
            sf.aaFormClose += sf_aaFormClose;
            g.Options.GridName = "S03F_DonDatHangMua.g";
        }

        #endregion

        #region Event

        /// <summary>
        /// LoadData runs first so the combo sources and dtHangHoa exist before the mode methods
        /// fill the controls. Any exception is logged and the form is closed.
        /// </summary>
        private void S03F_DonDatHangMua_Load(object sender, EventArgs e)
        {
            try
            {
                LoadData(0);

                if (Mode == Status_Form.Insert)
                    NewMode();
                else if (Mode == Status_Form.View)
                    ReadOnlyMode();

                UISetting.aaSet_Control(this);
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
                this.Close();
            }
        }

        private void MyFrom_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// ReadOnlyMode reloads both tables from the database for the current ID1 before editing is
        /// enabled, so unsaved changes in the grid are replaced.
        /// </summary>
        private void btnF2_Click(object sender, EventArgs e)
        {
            strMaPhieu = txtID1.Text;
            ReadOnlyMode();
            EditMode();
        }

        private void btnF3_Click(object sender, EventArgs e)
        {
            strMaPhieu = "Nothing";
            NewMode();
        }

        /// <summary>
        /// TinhTongTien runs before GetDataControl so that the recomputed totals are the ones
        /// copied into drInfo.
        /// </summary>
        private void btnF4_Click(object sender, EventArgs e)
        {
            try
            {
                //Kiểm tra dòng trống thì xóa
                g.aaDeleteRowNull();
                string str = CheckDataBeforeSave();

                if (str != "")
                { 
                    Msg.Warning(str);
                }
                else
                {
                    txtGhiChu.Focus();
                    TinhTongTien();
                    GetDataControl();
                    Save();
                    SaveMode();
                    // Read after Save because in Insert mode Save writes a newly fetched ID into
                    // txtID1.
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

        /// <summary>
        /// This button is enabled only in View or Save mode. In Save mode, closing the form also
        /// calls OnReload from FormClosing.
        /// </summary>
        private void btnF5_Click(object sender, EventArgs e)
        {
            try
            {
                if (Msg.ConfirmDelete(txtID2.Text) == DialogResult.Yes)
                {
                    Delete();
                    Msg.DeleteOk();
                    OnReload(true, false, txtID1.Text);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Msg.DeleteError(ex);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Type 0 also resets both dates to now, while the refresh button passes 1 to keep them.
        /// Errors are reported through Msg.LoadDataError and not rethrown.
        /// </summary>
        private void LoadData(int Type)
        {
            try
            {
                cboMaKH.AddStore("S00S_GetCodeNhame_NhaCungCap", true);
                cboMaKH.AddParams("@lang", SqlDbType.NVarChar, lg);
                cboMaKH.SelectFirstItem();

                cboMaNVLap.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhanVien();
                cboThueSuat.aaDataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_ThueSuat();

                if (Type == 0)
                {
                    dtpNgayLap.Value = DateTime.Now;
                    dtpNgayGiao.Value = DateTime.Now;
                }
                // The same 2 is passed as @Type when the search dialog queries
                // S00S_GetDataHangHoa.
                dtHangHoa = S00_DanhMuc.BillDanhMuc.GetDataHangHoa("", lg, 2, string.Empty);
            }
            catch (Exception ex)
            {
                Msg.LoadDataError(ex, false);
            }
        }


        /// <summary>
        /// Replaces dtInfo and dtItem with new tables, so drInfo and the grid binding stay on the
        /// old ones until a mode method resets them.
        /// </summary>
        private void GetData()
        {
            Db.ExeNoTran(db =>
            {
                dtInfo = db.ExecProc_ReturnTable("S03S_GetDataInfo_DonDatHangMua", "@ID1", SqlDbType.NVarChar, strMaPhieu, "@lang", SqlDbType.NVarChar, lg);
                dtItem = db.ExecProc_ReturnTable("S03S_GetDataItem_DonDatHangMua", "@ID1", SqlDbType.NVarChar, strMaPhieu, "@lang", SqlDbType.NVarChar, lg);
            });
        }

        /// <summary>
        /// Needs drInfo to already point at dtInfo's row, which only NewMode and ReadOnlyMode set.
        /// </summary>
        private void GetDataControl()
        {
            DataUtil.GetDataFromControl(ref drInfo, this);
        }

        private void SetDataControl()
        {
            DataUtil.SetDataToControl(drInfo, this, null);
        }

        /// <summary>
        /// cboMaNVLap stays disabled whatever the argument is, because NewMode fills it with the
        /// current user's ID.
        /// </summary>
        private void SetEnableControl(bool IsEnable)
        {
            DataUtil.Enable_Control(IsEnable, this);
            g.AllowEditing = IsEnable;
            g.AllowAddNew = IsEnable;
            g.AllowDelete = IsEnable;
            cboMaNVLap.Enabled = false;
        }

        /// <summary>
        /// Permissions are applied after the button flags, and the lock check runs last. A checked
        /// chkKhoaSo therefore disables edit and delete even when the flags or permissions allowed
        /// them.
        /// </summary>
        private void EnableButton(bool Sua, bool Them, bool Luu, bool Xoa, bool InAn)
        {
            btnF2.Enabled = Sua;
            btnF3.Enabled = Them;
            btnF4.Enabled = Luu;
            btnF5.Enabled = Xoa;

            UISetting.aaSetPermission(this);

            if (!chkKhoaSo.Checked)
                return;
            if (btnF5.Enabled) btnF5.Enabled = false;
            if (btnF2.Enabled) btnF2.Enabled = false;
        }

        /// <summary>
        /// Collects every failure into one message but gives focus only to the first failing field
        /// in check order. For example, an empty ID2 and no supplier produce both lines, and focus
        /// goes to txtID2. An empty string means the input passed.
        /// </summary>
        private string CheckDataBeforeSave()
        {
            string MsgBack = "";
            int intFocus = 0;
            if (txtID2.Text == "")
            {
                MsgBack = "Chưa nhập mã phiếu.\r\n";
                if (intFocus == 0)
                    intFocus = 1;
            }
            string strError = "";
            if (!txtID2.IsValidNhapMa(ref strError))
            {
                MsgBack += "Mã phiếu " + strError + "\r\n";
                if (intFocus == 0)
                    intFocus = 1;
            }

            if (Operators.ConditionalCompareObjectEqual(cboMaKH.aaValueCode, "", false))
            {
                MsgBack += "Chưa chọn khách hàng.\r\n";
                if (intFocus == 0)
                    intFocus = 3;
            }

            // CurrentRows excludes rows deleted in the grid, so an order whose lines were all
            // removed fails this check.
            if (dtItem.Select("", "", DataViewRowState.CurrentRows).Length == 0)
                MsgBack += "Chưa nhập hàng hoá.\r\n";

            switch (intFocus)
            {
                case 1:
                    txtID2.Focus();
                    break;
                case 2:
                    cboMaNVLap.Focus();
                    break;
                case 3:
                    cboMaKH.Focus();
                    break;
            }
            return MsgBack;
        }

        /// <summary>
        /// Stamps the current txtID1 onto every live item row, so rows added before Save fetched a
        /// new ID1 carry the final one. Deleted and detached rows are skipped.
        /// </summary>
        private void GetDataForSave()
        {
            dtInfo.Rows[0]["Huy"] = 0;
            foreach (DataRow dr in dtItem.Rows)
            {
                if (dr.RowState != DataRowState.Deleted & dr.RowState != DataRowState.Detached)
                {
                    dr["ID1"] = txtID1.Text;
                    dr["Huy"] = 0;
                }
            }
        }

        /// <summary>
        /// Each attempt is one transaction in this order: fetch IDs, write the header, write the
        /// items, increment the counters, commit. The loop allows four attempts in total. tries
        /// goes 0→1→2→3 on the first three failures, and a fourth failure rethrows to btnF4's
        /// catch.
        /// </summary>
        private void Save()
        {
            Db.ExeNoTran(db =>
            {
                const int maxTries = 3;
                var tries = 0;
                while (true)
                {
                    try
                    {
                        db.BeginTransaction();
                        if (Mode == Status_Form.Insert & sdCT) // Them moi tung vitri chi tiet
                        {
                            // IDs are fetched again inside the transaction, even though NewMode
                            // already showed preview values.
                            txtID1.Text = DonDatHangMua.GetID1(db);
                            txtID2.Text = DonDatHangMua.GetID2(db);
                            dtInfo.Rows[0]["ID1"] = txtID1.Text;
                            dtInfo.Rows[0]["ID2"] = txtID2.Text;
                        }
                        else if (Mode == Status_Form.Insert & (!sdCT)) // Them moi tung hang hoa thap nhat
                        {
                            txtID1.Text = DonDatHangMua.GetID1(db);
                            dtInfo.Rows[0]["ID1"] = txtID1.Text;
                        }
                        GetDataForSave();
                        db.UpdateTable("select * from S03T_DonDatHangMua_INFO", dtInfo);
                        db.UpdateTable("select * from S03T_DonDatHangMua_ITEM", dtItem);

                        if (Mode == Status_Form.Insert & sdCT) // Them moi tung vitri chi tiet
                        {
                            DonDatHangMua.IncreID1(db);
                            DonDatHangMua.IncreID2(db);
                        }
                        else if (Mode == Status_Form.Insert & (!sdCT)) // Them moi tung hang hoa thap nhat
                        {
                            DonDatHangMua.IncreID1(db);
                        }
                        db.Commit();
                    }
                    catch (Exception)
                    {
                        db.Rollback();
                        if (Mode == Status_Form.Insert)
                        {
                            // Retry false key
                            dtInfo.AcceptChanges();
                            dtInfo.Rows[0].SetAdded();
                            dtItem.AcceptChanges();
                            foreach (DataRow dr in dtItem.Rows)
                            {
                                if (dr.RowState != DataRowState.Deleted & dr.RowState != DataRowState.Detached)
                                    dr.SetAdded();
                            }
                            // Waits 1.5 seconds before the next attempt. In Edit mode the rows are
                            // not reset and the attempt is simply repeated.
                            System.Threading.Thread.Sleep(1500);
                        }

                        if (tries != maxTries) { tries++; continue; }
                        throw;
                    }
                    break;
                }
            });
        }

        /// <summary>
        /// Both updates go through one Db.ExecTranError call and are keyed by txtID1, so header and
        /// items get the same Huy value and nothing is removed.
        /// </summary>
        private void Delete()
        {
            Db.ExecTranError(db =>
            {
                db.ExecNonQuery("Update S03T_DonDatHangMua_INFO set Huy = 1 where ID1=@ID1", "@ID1", SqlDbType.NVarChar, txtID1.Text);
                db.ExecNonQuery("Update S03T_DonDatHangMua_ITEM set Huy = 1 where ID1=@ID1", "@ID1", SqlDbType.NVarChar, txtID1.Text);
            }, null);
        }

        private void FormatGrid()
        {
            // Clears the current row before the stored layout is applied.
            g.Row = -1;
            g.SetFormatGrid("S03F_DonDatHangMua.g", 5);
        }

        /// <summary>
        /// Computes total = goods + tax − deposit. For example, goods 1,000,000, tax 100,000 and
        /// deposit 200,000 give 900,000. Convert.ToDecimal needs numeric text in each box, which
        /// RefeshDataControl ensures by setting them to "0".
        /// </summary>
        private void TinhTongTien()
        {
            txtTienHang.Text = Convert.ToString(DataUtil.Sum_Col(dtItem, "ThanhTien", ""));
            if (cboThueSuat.aaValueCode.ToString().Trim().Length > 0)
            {
                // Tax = goods total × rate ÷ 100. The rate is the combo box's display name, not
                // its code, and a DBNull rate counts as 0. For example, 1,000,000 at a rate of 10
                // gives 100,000. With no rate selected, the tax is 0.
                txtTienThue.Text = Convert.ToString(Operators.DivideObject(Operators.MultiplyObject(Convert.ToDecimal(txtTienHang.Text), Interaction.IIf(Information.IsDBNull(cboThueSuat.aaValueName), 0, cboThueSuat.aaValueName)), 100));
            }
            else
            {
                txtTienThue.Text = "0";
            }
            txtTongTien.Text = Convert.ToString((Convert.ToDecimal(txtTienHang.Text) + Convert.ToDecimal(txtTienThue.Text)) - Convert.ToDecimal(txtTienCoc.Text));
        }

        public void RefeshDataControl()
        {
            txtTienHang.Text = "0";
            txtTienThue.Text = "0";
            txtTienCoc.Text = "0";
            txtTongTien.Text = "0";
            dtpNgayLap.Value = DateTime.Now;
            dtpNgayGiao.Value = DateTime.Now;
        }

        /// <summary>
        /// Runs in this order: reset the footer, reload both tables, then bind and format the grid
        /// with redraw off. If no header row exists, a new one is added and the ID boxes show
        /// preview codes from GetID1 and GetID2 with no database handle. If a header row does
        /// exist, it is edited instead.
        /// </summary>
        private void NewMode()
        {
            RefeshDataControl();
            GetData();
            g.Redraw = false;
            g.DataSource = dtItem;
            FormatGrid();
            g.Redraw = true;

            if (dtInfo.Rows.Count == 0)
            {
                drInfo = dtInfo.NewRow();
                Mode = Status_Form.Insert;
                dtInfo.Rows.Add(drInfo);
                txtID1.Text = DonDatHangMua.GetID1(null);
                txtID2.Text = DonDatHangMua.GetID2(null);
                SetEnableControl(true);
                EnableButton(false, true, true, false, false);
                // A generated ID2 locks the box. An empty one leaves the code to the user, and
                // sdCT then tells Save not to overwrite it.
                if (txtID2.Text != "")
                {
                    txtID2.Enabled = false;
                    sdCT = true;
                    txtTenHD.Focus();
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
                Mode = Status_Form.Edit;
                SetDataControl();
                SetEnableControl(true);
                EnableButton(false, true, true, false, false);

                if (txtID2.Text != "")
                {
                    txtID2.Enabled = false;
                    txtTenHD.Focus();
                }
                else
                {
                    txtID2.Enabled = true;
                    txtID2.Focus();
                }
            }

            // Set last, after SetDataControl may have filled it from an existing row.
            cboMaNVLap.aaValueCode = Request.EmpID;
        }

        /// <summary>
        /// If no header row is found, the controls, buttons and Mode are left as they were.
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
                Mode = Status_Form.View;
                SetDataControl();
                SetEnableControl(false);
                EnableButton(true, true, false, true, true);
                txtID2.Enabled = false;
            }
        }

        /// <summary>
        /// Does not reload data. btnF2 calls ReadOnlyMode first for that.
        /// </summary>
        private void EditMode()
        {
            Mode = Status_Form.Edit;
            SetEnableControl(true);
            txtID2.Enabled = false;
            EnableButton(false, true, true, false, false);

            txtTenHD.Focus();
        }

        private void SaveMode()
        {
            SetEnableControl(false);
            EnableButton(true, true, false, true, true);
            txtID2.Enabled = false;
            // With Save mode, closing the form skips the confirmation and calls OnReload.
            Mode = Status_Form.Save;
        }

        #endregion

        #region Grid

        /// <summary>
        /// Numeric defaults let the multiplication in g_AfterEdit and Sum_Col read numbers. STTien
        /// false means ThanhTien is computed automatically.
        /// </summary>
        private void g_AfterAddRow(object sender, RowColEventArgs e)
        {
            g[e.Row, "SoLuong"] = 0;
            g[e.Row, "DonGia"] = 0;
            g[e.Row, "ThanhTien"] = 0;
            g[e.Row, "STTien"] = false;
            g[e.Row, "ID1"] = txtID1.Text;
        }

        /// <summary>
        /// Uses g.Row, not e.Row, to find the edited line.
        /// </summary>
        private void g_AfterEdit(object sender, RowColEventArgs e)
        {
           
            if (g.Cols[e.Col].Name.ToLower() == "SoLuong".ToLower() | g.Cols[e.Col].Name.ToLower() == "DonGia".ToLower())
            {
                // The false set in g_AfterAddRow compares equal to 0 under these VB operators. For
                // example, SoLuong 3 and DonGia 50,000 give ThanhTien 150,000, and DBNull counts
                // as 0.
                if (Operators.ConditionalCompareObjectEqual(g[g.Row, "STTien"], 0, false))
                {
                    g[g.Row, "ThanhTien"] = TalriRo.Fields.ToDouble(Operators.MultiplyObject(Interaction.IIf(Information.IsDBNull(g[g.Row, "SoLuong"]), 0, g[g.Row, "SoLuong"]), Interaction.IIf(Information.IsDBNull(g[g.Row, "DonGia"]), 0, g[g.Row, "DonGia"])), 0d);
                    TinhTongTien();

                }
                    
            }
            else if (g.Cols[e.Col].Name.ToLower() == "ThanhTien".ToLower())
            {
                // Typing an amount that differs from quantity × price sets STTien to 1. Later
                // quantity or price edits then leave the typed amount untouched.
                if (Operators.ConditionalCompareObjectNotEqual(g[g.Row, "ThanhTien"], Operators.MultiplyObject(g[g.Row, "SoLuong"], g[g.Row, "DonGia"]), false))
                {
                    g[g.Row, "STTien"] = 1;
                    TinhTongTien();
                }
            }
          
        }

        private void g_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (g.Cols[e.Col].Name.ToLower() == "MaHang".ToLower())
                {
                    if (dtHangHoa.Rows.Count == 0)
                    {
                        Msg.Warning("Không có hàng hoá.");
                        return;
                    }
                    sf.A_LoadInfo(dtHangHoa, "Mã hàng|Tên hàng|DVT", "150|250|100", "Search Hang Hoa", g.Editor.Text, "Code|Name");
                    sf.AddStore("S00S_GetDataHangHoa");
                    sf.AddParam("@KhoHang", SqlDbType.NVarChar, "");
                    sf.AddParam("@lang", SqlDbType.NVarChar, lg);
                    sf.AddParam("@strFilter", SqlDbType.NVarChar, g.Editor.Text);
                    sf.AddParam("@Type", SqlDbType.Int, 2);
                    sf.aaFilterSync = true;
                    sf.aaParaNameFilter = "@strFilter";
                    sf.ShowDialog();
                }
            }
        }

        

        #endregion

        /// <summary>
        /// Enter in the notes box starts editing the first non-fixed grid cell, so item entry can
        /// continue from the keyboard.
        /// </summary>
        private void txtGhiChu_aaKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                g.StartEditing(g.Rows.Fixed, g.Cols.Fixed);
            }
        }

        private void cboThueSuat_aaItemSelected(object sender, EventArgs e)
        {
            TinhTongTien();
        }
        /// <summary>
        /// Recomputes only the final total from the current goods and tax boxes, without summing
        /// the grid again.
        /// </summary>
        private void txtTienCoc_Validated(object sender, EventArgs e)
        {
            txtTongTien.Text = Convert.ToString((Convert.ToDecimal(txtTienHang.Text) + Convert.ToDecimal(txtTienThue.Text)) - Convert.ToDecimal(txtTienCoc.Text));
        }

        /// <summary>
        /// A supplier with no info row clears both boxes, and DBNull values become empty text.
        /// </summary>
        private void cboMaKH_aaItemChanged(object sender, EventArgs e)
        {
            DataTable dt = S00_DanhMuc.BillDanhMuc.GetDataInfo_KhachHang(Convert.ToString(cboMaKH.aaValueCode));

            if (dt.Rows.Count == 0)
            {
                txtDiaChi.Text = "";
                txtDienThoai.Text = "";
            }
            else
            {
                txtDiaChi.Text = Convert.ToString(Interaction.IIf(Information.IsDBNull(dt.Rows[0]["DiaChi"]), string.Empty, dt.Rows[0]["DiaChi"]));
                txtDienThoai.Text = Convert.ToString(Interaction.IIf(Information.IsDBNull(dt.Rows[0]["DienThoai"]), string.Empty, dt.Rows[0]["DienThoai"]));
            }
        }

        #region Search form
        /// <summary>
        /// After the dialog closes, any code that is not an exact Code in dtHangHoa is cleared
        /// together with its name and unit. Single quotes are doubled so the code can sit inside
        /// the Select filter string.
        /// </summary>
        private void sf_aaFormClose()
        {
            if (dtHangHoa.Select("Code = '" + g.Editor.Text.Replace("'", "''") + "'").Length <= 0)
            {
                g.Editor.Text = "";
                g[g.Row, "TenHang"] = "";
                g[g.Row, "DVT"] = "";
                g.StartEditing(g.Row, g.Cols["MaHang"].Index - 1);
            }
        }

        private void sf_aaItemSelected(DataRow dr, bool Multi)
        {
            // Multi-row selections are ignored. Only a single pick fills the current line.
            if (Multi)
                return;
            dtItem.NewRow();
            g.Editor.Text = Convert.ToString(dr["Code"]);
            g[g.Row, "TenHang"] = dr["Name"];
            g[g.Row, "DVT"] = dr["DVT"];
            g.StartEditing(g.Row, g.Cols["SoLuong"].Index - 1);

            TinhTongTien();
        }
        #endregion

        /// <summary>
        /// Insert and Edit modes ask before closing and cancel on No. View mode closes with neither
        /// the prompt nor the reload.
        /// </summary>
        private void S03F_DonDatHangMua_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Mode == Status_Form.Insert | Mode == Status_Form.Edit)
            {
                if (Msg.QuestionClose() == DialogResult.No)
                    e.Cancel = true;
            }
            else if (Mode == Status_Form.Save)
                OnReload(false, isUpdate, string.Empty);
        }

        /// <summary>
        /// Reloads the combo sources and the item list while keeping the dates.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadData(1);
        }

        private void btnF9_Click(object sender, EventArgs e)
        {

        }

        
    }
}
