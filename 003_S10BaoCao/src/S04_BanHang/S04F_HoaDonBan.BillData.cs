/*
 * Loads and edits one temporary sales invoice: a header row in dtInfo, item lines in dtItem, and a
 * customer return slip in dtReturnInfo and dtReturnItem, plus a product picker grid grouped by
 * product group. GetData fills the four tables either by invoice ID or by area and table code.
 * SetDataControl copies the header row onto the form, and GetDataControl copies it back. TinhTien
 * rebuilds the subtotal, discount, service fee, tax, total and change from the item lines and the
 * text boxes. LuuHoaDon_Tmp writes all four tables in transactions on one executor and numbers new
 * invoices. LuuHoaDon_Tmp_AfterSave then switches to update mode, reloads by txtID1 and rebinds
 * the grids.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Bill_Modules.Bill_BanHang;
using System.Drawing;
using TalriRo;
using TalriRoData;
using PrineVo;
using PrineVo.Views;

namespace S04_BanHang
{
    public partial class S04F_HoaDonBan : Form
    {
        /// <summary>
        /// Binds the product list to gDish and styles it with Redraw off, so the grid repaints once
        /// at the end rather than after each change; any exception is logged and not rethrown.
        /// </summary>
        private void KhoiTaoDanhSachHangHoa()
        {
            try
            {
                dtNhomHangHangHoa = GetListHangHoaNhomHang();
                gDish.Redraw = false;
                gDish.DataSource = dtNhomHangHangHoa;
                gDish.SelectionMode = SelectionModeEnum.Cell;
                gDish.ExtendLastCol = true;
                gDish.Styles.Normal.Border.Style = BorderStyleEnum.Raised;
                gDish.Styles.Normal.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                CellStyle way = gDish.Styles[CellStyleEnum.Subtotal0];
                // Subtotal1 is the FlexGrid style for level-1 subtotal node rows, so these colours
                // and the bold font apply to the group header rows rather than to product rows.
                CellStyle cellStyle = gDish.Styles[CellStyleEnum.Subtotal1];
                cellStyle.BackColor = Color.FromArgb(228, 237, 247);
                cellStyle.ForeColor = Color.Red;
                cellStyle.Font = new Font("Arial", 10f, FontStyle.Bold, GraphicsUnit.Point);
                gDish.Options.GroupOns("TenHang", new string[1] { "TenNhom" });
                gDish.Options.HideColumns(new string[5]
                {
                    "MaNhom",
                    "MaHang",
                    "TenNhom",
                    "STTu",
                    "MayIn"
                });
                gDish.Cols.Fixed = 1;
                gDish.AfterFormat();
                // Nodes merging lets the text of a group header row spread across empty
                // neighbouring cells.
                gDish.AllowMerging = AllowMergingEnum.Nodes;
                CellStyle normalStyle = gDish.Styles.Add("cs0");
                normalStyle.BackColor = Color.White;
                CellStyle hidenStyle = gDish.Styles.Add("csb");
                hidenStyle.ForeColor = Color.Transparent;
                hidenStyle.BackColor = Color.White;
                int firstRow = gDish.Rows.Fixed;
                int lastRow = gDish.Rows.Count - 1;
                for (int i = firstRow; i <= lastRow; i++)
                {
                    int firstCol = gDish.Cols.Fixed;
                    int lastCol = gDish.Cols.Count - 1;
                    for (int j = firstCol; j <= lastCol; j++)
                    {
                        if (!gDish.Rows[i].IsNode)
                        {
                            gDish.SetCellStyle(i, j, normalStyle);
                            gDish.SetCellStyle(i, 1, hidenStyle);
                        }
                    }
                    // Every row, node or not, gets a fixed height of 24.
                    gDish.Rows[i].Height = 24;
                }
                gTable.Styles.EmptyArea.BackColor = Color.Transparent;
                gDish.Redraw = true;
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        /// <summary>
        /// Returns products joined with their groups in the language held in lg;
        /// KhoiTaoDanhSachHangHoa groups this table by TenNhom.
        /// </summary>
        private DataTable GetListHangHoaNhomHang()
        {
            return Db.ProcReturnTable("S00S_GetList_HangHoaNhomHang", new object[3]{ "@lang", SqlDbType.NVarChar, lg });
        }

        /// <summary>
        /// isTinhTienGio 0 hides all time-billing controls. 1 shows the check box and link, and
        /// shows the delete link only if it is enabled; pnlTienGio is not changed in that case. Any
        /// other value leaves visibility as it was.
        /// </summary>
        private void SetupTinhTienGio()
        {
            if (BillThamSo.isTinhTienGio == 0)
            {
                chkTinhGio.Visible = false;
                lnkTinhTienGio.Visible = false;
                pnlTienGio.Visible = false;
                LnkChoXoaTienGio.Visible = false;
            }
            else if (BillThamSo.isTinhTienGio == 1)
            {
                chkTinhGio.Visible = true;
                lnkTinhTienGio.Visible = true;
                LnkChoXoaTienGio.Visible = LnkChoXoaTienGio.Enabled;
            }
        }

        /// <summary>
        /// The shared settings call runs before isBCNhanh is tested; values other than 0 or 1 leave
        /// btnF8 unchanged.
        /// </summary>
        private void SetupFileCauHinh()
        {
            Bill_Mod_BanHang.BillSettings.SetupFileCauHinh();
            if (BillThamSo.isBCNhanh == 0)
            {
                btnF8.Visible = false;
            }
            else if (BillThamSo.isBCNhanh == 1)
            {
                btnF8.Visible = true;
            }
        }

        #region "SQL"
        /// <summary>
        /// Replaces all four table fields for one temporary invoice ID. GomNhom chooses the grouped
        /// item procedure. Grids bound to the old tables keep showing them until they are rebound,
        /// as LuuHoaDon_Tmp_AfterSave does.
        /// </summary>
        private void GetData(string ID1, bool GomNhom)
        {
            dtInfo = Db.ProcReturnTable("S04S_GetData_HoaDonBan_Info_Tmp", 
                        "@ID1", SqlDbType.NVarChar, ID1, 
                        "@lang", SqlDbType.NVarChar, lg);

            if (!GomNhom) {
                dtItem = Db.ProcReturnTable("S04S_GetData_HoaDonBan_Item_Tmp", 
                            "@ID1", SqlDbType.NVarChar, ID1, 
                            "@lang", SqlDbType.NVarChar, lg);
            } 
            else {
                dtItem = Db.ProcReturnTable("S04S_GetData_HoaDonBan_Item_Tmp_GomNhom", 
                    "@ID1", SqlDbType.NVarChar, ID1, 
                    "@lang", SqlDbType.NVarChar, lg);
            }
            dtReturnInfo = Db.ProcReturnTable("S04S_GetData_KHTraHang_Info_Tmp", 
                    "@ID1", SqlDbType.NVarChar, ID1, 
                    "@lang", SqlDbType.NVarChar, lg);

            dtReturnItem = Db.ProcReturnTable("S04S_GetData_KHTraHang_Item_Tmp",
                    "@ID1", SqlDbType.NVarChar, ID1, 
                    "@lang", SqlDbType.NVarChar, lg);
        }

        /// <summary>
        /// Same four tables, looked up by table code and area code instead of invoice ID; the two
        /// header procedures here take no language parameter.
        /// </summary>
        private void GetData(string MaKV, string MaBan)
        {
            dtInfo = Db.ProcReturnTable("S00S_GetData_HoaDonBan_Info_Temp", 
                "@TableID", SqlDbType.NVarChar, MaBan,
                "@AreaID", SqlDbType.NVarChar, MaKV);

            dtItem = Db.ProcReturnTable("CF01S_GetData_HoaDonBan_Item_Temp",
                "@TableID", SqlDbType.NVarChar, MaBan,
                "@AreaID", SqlDbType.NVarChar, MaKV,
                "@lang", SqlDbType.NVarChar, lg);

            dtReturnItem = Db.ProcReturnTable("CF01S_GetData_KHTraHang_Item_Temp",
                "@TableID", SqlDbType.NVarChar, MaBan,
                "@AreaID", SqlDbType.NVarChar, MaKV,
                "@lang", SqlDbType.NVarChar, lg);
            dtReturnInfo = Db.ProcReturnTable("S00S_GetData_KHTraHang_Info_Temp",
                "@TableID", SqlDbType.NVarChar, MaBan,
                "@AreaID", SqlDbType.NVarChar, MaKV);
        }

        #endregion


        /// <summary>
        /// Pulls control values into the first header row; it does nothing when dtInfo has no rows,
        /// but dtInfo itself must not be null.
        /// </summary>
        private void GetDataControl()
        {
            if (!(dtInfo.Rows.Count > 0))
                return;

            drInfo = dtInfo.Rows[0];

            DataUtil.GetDataFromControl(ref drInfo, this);
            // An empty MaTheVip is stored as DBNull, which matches how SetDataControl reads it
            // back.
            drInfo["MaTheVip"] = string.IsNullOrEmpty(MaTheVip) ? (object)DBNull.Value : MaTheVip; // the chosen VIP card has no control
        }

        /// <summary>
        /// Pushes the first header row onto the form; it does nothing when dtInfo is empty.
        /// </summary>
        private void SetDataControl()
        {
            if (!(dtInfo.Rows.Count > 0))
                return;

            //'//Đưa dữ liệu của table ra text và lưới
            drInfo = dtInfo.Rows[0];
            DataUtil.SetDataToControl(drInfo, this);
            // Convert.ToString turns a DBNull card code into an empty string, so a round trip
            // through GetDataControl stores DBNull again.
            MaTheVip = Convert.ToString(drInfo["MaTheVip"]);
            // MaBan and MaKV flow from the text boxes into the row, so the row takes the table
            // chosen on the form.
            drInfo["MaBan"] = txtMaBan.Text;
            drInfo["MaKV"] = txtMaKV.Text;

        }

        /// <summary>
        /// Clears every bound control, then applies new-invoice defaults: both dates from the
        /// system date, walk-in customer, one kitchen print, the logged-in staff member, payment
        /// type TM and one guest.
        /// </summary>
        private void RefreshDataControl()
        {
            UISetting.RefreshDataOnControl(this);
            MaTheVip = "";

            dtpNgayLap.Value = Convert.ToDateTime(BillBanHang.LayNgayHeThong());
            dtpNgayHT.Value = Convert.ToDateTime(BillBanHang.LayNgayHeThong());
            cboMaKH.aaValueCode = "KhachLe";
            txtSoLanInCheBien.Text = "1";
            cboMaNVLap.aaValueCode = BillBanHang.strNVDangNhap;
            cboLoaiThanhToan.aaValueCode = "TM";
            txtSoKhachHang.Text = "1";
        }

        /// <summary>
        /// Walks the control tree recursively. Adaline controls whose Tag contains "N" are skipped.
        /// Computed total boxes, cboThueSuat and the two date pickers are never toggled by the
        /// Adaline branch.
        /// </summary>
        private void SetEnableControl(bool IsEnable, Control ctrl)
        {
            bool isNoEdit = (ctrl.Tag ?? "").ToString().Contains("N");
            if ((ctrl is IAdalineControl) && !isNoEdit)
            {
                AdaTextBox textBox = ctrl as AdaTextBox;
                if (textBox != null)
                {
                    // CompareString with false is a case-sensitive compare. Names such as
                    // txtTienHang must match exactly, while txtField4, txtCK and txtTienCK are
                    // lowercased on both sides first.
                    if (Operators.CompareString(textBox.Name, "txtTienHang", false) != 0 && Operators.CompareString(textBox.Name.ToLower(), "txtField4".ToLower(), false) != 0 && (Operators.CompareString(textBox.Name.ToLower(), "txtCK".ToLower(), false) != 0 && Operators.CompareString(textBox.Name.ToLower(), "txtTienCK".ToLower(), false) != 0) && (Operators.CompareString(textBox.Name, "txtTienThue", false) != 0 && Operators.CompareString(textBox.Name, "txtTongTien", false) != 0 && (Operators.CompareString(textBox.Name, "txtDishID", false) != 0 && Operators.CompareString(textBox.Name, "txtQty", false) != 0)))
                        textBox.Enabled = IsEnable;

                }
                else
                {
                    AdalineComboBox comboBox = ctrl as AdalineComboBox;
                    if (comboBox != null)
                    {
                        if (Operators.CompareString(comboBox.Name.ToLower(), "cboThueSuat".ToLower(), false) != 0)
                            comboBox.Enabled = IsEnable;
                    }
                    else if (ctrl is AdaCheckBox)
                        ctrl.Enabled = IsEnable;
                    else  {
                        AdaDateTimePicker dateTimePicker = ctrl as AdaDateTimePicker;
                        if (dateTimePicker != null && Operators.CompareString(dateTimePicker.Name.ToLower(), "dtpNgayLap".ToLower(), false) != 0 && Operators.CompareString(dateTimePicker.Name.ToLower(), "dtpNgayHT".ToLower(), false) != 0)
                            dateTimePicker.Enabled = IsEnable;

                    }
                }
            }
            // This check is separate from the Adaline branch: any WinForms CheckBox whose Tag is
            // not exactly "N" is toggled, even if its Tag contains "N" elsewhere in a longer
            // string.
            if (Convert.ToBoolean(Operators.AndObject(ctrl is CheckBox, Operators.CompareObjectNotEqual(ctrl.Tag, (object)"N", false))))
                ctrl.Enabled = IsEnable;

            // Child controls always receive the flag, so disabling a panel reaches the fields
            // inside it without disabling the panel.
            foreach (Control control in ctrl.Controls)
                SetEnableControl(IsEnable, control);

        }
    
        /// <summary>
        /// Applies the standard item grid format and shows the Del column at width 10. Every column
        /// from index 1 is then read-only except CK, TienCK, GhiChu, GiaBan and SoLuong. Row
        /// colouring runs last, before Redraw is restored.
        /// </summary>
        private void FormatGrid_Item()
        {
            try
            {
                gItem.Cols["MaHang"].AllowEditing = false;
                gItem.Redraw = false;
                gItem.SetFormatGrid("", 0);
                gItem.Column("Del").Display(true).Width(10);
                int lastCol = gItem.Cols.Count - 1;
                for (int i = 1; i <= lastCol; i++)
                {
                    string name = gItem.Cols[i].Name;
                    if (CoreCols.Is("CK", name) || CoreCols.Is("TienCK", name) || CoreCols.Is("GhiChu", name) || CoreCols.Is("GiaBan", name) || CoreCols.Is("SoLuong", name))
                    {
                        gItem.Cols[i].AllowEditing = true;
                    }
                    else {
                        gItem.Cols[i].AllowEditing = false;
                    } 
                        
                }
                FillColorGridItem();
                gItem.Redraw = true;
            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }

        /// <summary>
        /// Formats the return grid. Every scrollable column becomes read-only except GhiChu, which
        /// is unlocked after the loop.
        /// </summary>
        private void FormatGrid_Return()
        {
            try
            {
                gReturn.AllowEditing = true;
                gReturn.Redraw = false;
                gReturn.SetFormatGrid("", 0);
                int firstCol = gReturn.Cols.Fixed;
                int lastCol = gReturn.Cols.Count - 1;
                for (int i = firstCol; i <= lastCol; i++)
                {
                    // Widths from 0 to 2 collapse to 0, so a column of width 2 disappears;
                    // negative widths are left as they are.
                    if ((gReturn.Cols[i].Width >= 0) & (gReturn.Cols[i].Width < 3))
                        gReturn.Cols[i].Width = 0;
                    gReturn.Cols[i].AllowEditing = false;
                }
                gReturn.Cols["GhiChu"].AllowEditing = true;
                gReturn.Redraw = true;
            }
            catch (Exception ex)
            {
                 Msg.LogError(ex);
            }
        }

        #region "TÍNH TIỀN"
        /// <summary>
        /// IsDiscAmount or isCostAmount true means that the discount or service amount was typed
        /// in, so it is kept rather than recomputed from its percent. For example, subtotal 200000,
        /// CK 10 and fee 5 give discount 20000 and fee 10000. A 10 tax rate gives
        /// (200000-20000+10000)*0.1 = 19000, and the total is 209000 when LamTronTongTien is not 1.
        /// </summary>
        private void TinhTien(bool IsDiscAmount, bool isCostAmount)
        {
            try
            {
                // Taken before the total changes, so an advance that equalled the old total counts
                // as following the total.
                bool tamUngKhacTong = Operators.CompareString(txtTamUng.Text, txtTongTien.Text, false) != 0;
                if (cboThueSuat.IsEmpty)
                    cboThueSuat.SelectFirstItem();

                // Subtotal is the sum of ThanhTien over the item lines, passed to LamTronSo with 2
                // or 3 depending on LamTronTongTien.
                txtTienHang.Text = BillThamSo.LamTronTongTien != 1
                    ? Convert.ToString(PrineVo.DataUtil.LamTronSo(PrineVo.DataUtil.Sum_Col(dtItem, "ThanhTien", ""), 2))
                    : Convert.ToString(PrineVo.DataUtil.LamTronSo(PrineVo.DataUtil.Sum_Col(dtItem, "ThanhTien", ""), 3));

                if (!IsDiscAmount)
                    txtTienCK.Text = Convert.ToString(TalriRo.Fields.ToDouble(txtTienHang.Text, 0.0) * TalriRo.Fields.ToDouble(txtCK.Text, 0.0) / 100.0);

                if (!isCostAmount)
                    txtTienPhiPhucVu.Text = Convert.ToString(TalriRo.Fields.ToDouble(txtPhiPhucVu.Text, 0.0) * TalriRo.Fields.ToDouble(txtTienHang.Text, 0.0) / 100.0);

                // Each check box is ticked when the stored amount differs from the amount derived
                // from its percent, marking it as typed by hand; the comparison is exact
                // floating-point equality.
                chkSTTien.Checked = !(TalriRo.Fields.ToDouble(txtTienCK.Text, 0.0) == TalriRo.Fields.ToDouble(txtTienHang.Text, 0.0) * TalriRo.Fields.ToDouble(txtCK.Text, 0.0) / 100.0);
                chkSTTienPVu.Checked = !(TalriRo.Fields.ToDouble(txtTienPhiPhucVu.Text, 0.0) == TalriRo.Fields.ToDouble(txtPhiPhucVu.Text, 0.0) * TalriRo.Fields.ToDouble(txtTienHang.Text, 0.0) / 100.0);
                // The selected tax name is parsed as a whole-number percent. A non-integer name
                // throws, and the exception is logged, leaving tax, total and change as they were.
                double thueSuat = cboThueSuat.IsEmpty ? 0.0 : Convert.ToInt32(cboThueSuat.SelectedName) / 100.0;
                txtTienThue.Text = (((txtTienHang.NumValue - txtTienCK.NumValue + txtTienPhiPhucVu.NumValue) * thueSuat)).ToString();
                txtTongTien.Text = BillThamSo.LamTronTongTien != 1
                    ? Convert.ToString(txtTienHang.NumValue - txtTienCK.NumValue + txtTienThue.NumValue + txtTienPhiPhucVu.NumValue)
                    : Convert.ToString(PrineVo.DataUtil.LamTronSo(txtTienHang.NumValue - txtTienCK.NumValue + txtTienThue.NumValue + txtTienPhiPhucVu.NumValue, 3));
                
                // Change is field4 minus the total only when field4 is non-empty, not "0" and
                // larger than the total. For example, 250000 against 209000 gives 41000; otherwise
                // change is "0".
                txtTienTraLai.Text =!(txtField4.Text.Length > 0 & Operators.CompareString(txtField4.Text, "0", false) != 0 & txtField4.NumValue > txtTongTien.NumValue) ? "0" : Convert.ToString(txtField4.NumValue - txtTongTien.NumValue);
                // With debt recording and default amount both set to 1, an advance that matched
                // the old total is moved to the new total along with field4.
                if (BillThamSo.GhiNhanCongNo == 1 && BillThamSo.GiaTriMacDinhKhachDua != 0 && BillThamSo.GiaTriMacDinhKhachDua == 1 & !tamUngKhacTong)
                {
                    txtField4.Text = txtTongTien.Text;
                    txtTamUng.Text = txtTongTien.Text;
                }

            }
            catch (Exception ex)
            {
                Msg.LogError(ex);
            }
        }
        #endregion


        //ghi nhận dữ liệu
        #region "LƯU DỮ LIỆU"
        private void LuuHoaDon_Tmp(bool InHoaDon = false)
        {
            // Saves the temporary invoice; it returns at once when dtInfo is null or has no rows.
            if ((dtInfo == null || !(dtInfo.Rows.Count > 0)))
                return;

            // One executor serves every transaction below, and the catch rolls back whichever one
            // is open.
            using (DbExecutor dbExecutor = Db.NewExecutor())
            {
                try
                {
                    if ((Mode == Status_Form.isInsert))
                    {
                        dtInfo.Rows[0]["Field3"] = System.DateTime.Now;
                        dtInfo.Rows[0]["Field5"] = System.DateTime.Now.ToString("HH:mm:ss");
                        dbExecutor.BeginTransaction();
                        // Tries up to six ID1 candidates from GetID1. A candidate already present
                        // in the temporary or the final invoice table causes TangID1 to run before
                        // the next try, and the first unused one ends the loop.
                        int i = 0;
                        do {
                            GetID1();
                            DataTable chk = dbExecutor.ExecQuery_ReturnTable("Select top 1 * from S04T_HOADONBAN_INFO_tmp where ID1 = @ID1", "@ID1", SqlDbType.NVarChar, txtID1.Text);
                            if (chk.Rows.Count > 0) 
                                TangID1(dbExecutor); 
                            else 
                                if (chk.Rows.Count == 0)
                            {
                                DataTable dt2 = dbExecutor.ExecQuery_ReturnTable("Select top 1 * from S04T_HOADONBAN_INFO where ID1 = @ID1", "@ID1", SqlDbType.NVarChar, txtID1.Text);
                                if (dt2.Rows.Count > 0)
                                {
                                    TangID1(dbExecutor);
                                } 
                                else {
                                    break;
                                } 
                            }

                            i = checked(i + 1);
                        }
                        while (i <= 5);
                        dbExecutor.Commit();
                    }
                    // Header values are taken from the controls only after a new ID1 is placed in
                    // txtID1.
                    GetDataControl();

                    // With no return lines, the return header rows are removed from the table so
                    // that no return slip is written with this invoice.
                    if (dtReturnItem.Rows.Count == 0)
                        dtReturnInfo.Rows.Clear();

                    dtInfo.Rows[0]["Huy"] = 0;
                    dtInfo.Rows[0]["SiLe"] = 1;

                    // A blank ID1 stops the save before anything is written.
                    if (!(dtInfo.Rows[0]["ID1"].ToString().Trim().Length > 0))
                        return;
                    if ((Mode == Status_Form.isInsert))
                    {
                        dbExecutor.BeginTransaction();
                        // The header is inserted alone first so that the server assigns its
                        // IDTuTang.
                        dbExecutor.UpdateTable("select * from S04T_HOADONBAN_INFO_tmp", dtInfo);
                        
                        // @@IDENTITY gives the last identity value issued on this connection. The
                        // row is then read back by that IDTuTang so that its server-assigned
                        // values are available.
                        object objScalar = dbExecutor.ExecQuery_Scalar("select @@IDENTITY");
                        // A missing identity becomes 0, and the read-back then finds no row.
                        intIDTuTang = TalriRo.Fields.ToLong(objScalar, 0);
                        dbExecutor.Commit();
                        dbExecutor.BeginTransaction();
                        dtInfo = dbExecutor.ExecQuery_ReturnTable("Select top 1 * from S04T_HOADONBAN_INFO_tmp where IDTuTang = @IDTuTang", 
                            "@IDTuTang", SqlDbType.BigInt, intIDTuTang);

                        GetID1();
                        GetID2();
                        // The final ID1 is the stored ID1, an underscore and IDTuTang; for
                        // example, ID1 HD0005 with IDTuTang 123 becomes HD0005_123.
                        txtID1.Text = Convert.ToString(Operators.AddObject(Operators.AddObject(dtInfo.Rows[0]["ID1"], "_"), dtInfo.Rows[0]["IDTuTang"].ToString()));
                        dtInfo.Rows[0]["ID1"] = txtID1.Text;
                        dtInfo.Rows[0]["ID2"] = txtID2.Text;
                        dtInfo.Rows[0]["MaBan"] = txtMaBan.Text;
                        dtInfo.Rows[0]["MaKV"] = txtMaKV.Text;

                        // Deleted and detached rows are skipped because writing fields of a
                        // deleted row throws; every remaining line gets the invoice ID1 and Huy 0.
                        foreach (DataRow row in dtItem.Rows)
                        {
                            if (!(row.RowState == DataRowState.Deleted) & !(row.RowState == DataRowState.Detached))
                            {
                                row["ID1"] = txtID1.Text;
                                row["Huy"] = 0;
                            }
                        }
                        foreach (DataRow row in dtReturnItem.Rows) {
                            if (!(row.RowState == DataRowState.Deleted) & !(row.RowState == DataRowState.Detached)) {
                                row["ID1"] = txtID1.Text;
                                row["Huy"] = 0;
                            }
                        }

                        // The return header, when present, takes the invoice ID1 and the same area
                        // and table.
                        if (dtReturnInfo.Rows.Count > 0) {
                            dtReturnInfo.Rows[0]["ID1"] = (object)txtID1.Text;
                            dtReturnInfo.Rows[0]["MaKV"] = dtInfo.Rows[0]["MaKV"];
                            dtReturnInfo.Rows[0]["MaBan"] = dtInfo.Rows[0]["MaBan"];
                        }
                        // The header read back by IDTuTang is updated with its final ID1, ID2,
                        // MaBan and MaKV, then the other three tables are written in the same
                        // transaction.
                        dbExecutor.UpdateTable("select * from S04T_HOADONBAN_INFO_tmp", dtInfo);
                        dbExecutor.UpdateTable("select * from S04T_HOADONBAN_ITEM_tmp", dtItem);
                        dbExecutor.UpdateTable("select * from S04T_PhieuTraHangKH_INFO_tmp", dtReturnInfo);
                        dbExecutor.UpdateTable("select * from S04T_PhieuTraHangKH_ITEM_tmp", dtReturnItem);

                        // The ID1 counter moves on after each new invoice, and the table cell is
                        // recoloured with state 0.
                        TangID1(dbExecutor);
                        SetColorTable(iTableRow, iTableCol, 0);
                        // The ID2 counter advances only when the invoice is being printed and
                        // TrangThai is not 2; the & evaluates both sides.
                        if (Operators.ConditionalCompareObjectNotEqual(dtInfo.Rows[0]["TrangThai"], 2, false) & InHoaDon)
                            TangID2(dbExecutor);

                        dbExecutor.Commit();

                    }
                    else
                    {
                        // Modes other than insert and update write nothing.
                        if (!(Mode == Status_Form.isUpdate))
                            return;

                        foreach (DataRow row in dtItem.Rows)
                        {
                            if (!(row.RowState == DataRowState.Deleted) & !(row.RowState == DataRowState.Detached))
                            {
                                row["ID1"] = txtID1.Text;
                                row["Huy"] = 0;
                            }
                        }
                        foreach (DataRow row in dtReturnItem.Rows)
                        {
                            if (!(row.RowState == DataRowState.Deleted) & !(row.RowState == DataRowState.Detached))
                            {
                                row["ID1"] = txtID1.Text;
                                row["Huy"] = 0;
                            }
                        }
                        if (dtReturnInfo.Rows.Count > 0)
                        {
                            dtReturnInfo.Rows[0]["ID1"] = txtID1.Text;
                            dtReturnInfo.Rows[0]["MaKV"] = dtInfo.Rows[0]["MaKV"];
                            dtReturnInfo.Rows[0]["MaBan"] = dtInfo.Rows[0]["MaBan"];
                        }
                        // In update mode, all four tables are written in one transaction, so they
                        // are committed or rolled back together.
                        dbExecutor.BeginTransaction();
                        dbExecutor.UpdateTable("select * from S04T_HOADONBAN_INFO_tmp", dtInfo);
                        dbExecutor.UpdateTable("select * from S04T_HOADONBAN_ITEM_tmp", dtItem);
                        dbExecutor.UpdateTable("select * from S04T_PhieuTraHangKH_INFO_tmp", dtReturnInfo);
                        dbExecutor.UpdateTable("select * from S04T_PhieuTraHangKH_ITEM_tmp", dtReturnItem);

                        if (Operators.ConditionalCompareObjectNotEqual(dtInfo.Rows[0]["TrangThai"], 2, false) & InHoaDon)
                            TangID2(dbExecutor);
                        dbExecutor.Commit();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure rolls back and shows a warning; nothing is rethrown.
                    dbExecutor.Rollback();
                    Msg.Warning("Không lưu hóa đơn được.", ex);
                }
            }
        }


        /// <summary>
        /// Runs after a save: switches to update mode and reloads the ungrouped tables by txtID1.
        /// Rebinding both grids is needed because GetData replaced the table objects.
        /// </summary>
        private void LuuHoaDon_Tmp_AfterSave(bool ToMauBan = false)
        {
            Mode = Status_Form.isUpdate;
            GetData(txtID1.Text, false);

            gItem.Redraw = false;
            gReturn.Redraw = false;
            gItem.DataSource = dtItem;
            gReturn.DataSource = dtReturnItem;
            FormatGrid_Item();
            FormatGrid_Return();
            // Selects the last item row so that the newest line is current.
            gItem.Row = gItem.Rows.Count - 1;
            gReturn.Redraw = true;
            gItem.Redraw = true;

            // Recolouring needs ToMauBan and a header row; it uses the saved MaKV, MaBan and
            // TrangThai.
            if (!ToMauBan || !(dtInfo.Rows.Count > 0))
                return;
            ToMau01BanTrenLuoi(Convert.ToString(dtInfo.Rows[0]["MaKV"]), Convert.ToString(dtInfo.Rows[0]["MaBan"]), Convert.ToInt32(dtInfo.Rows[0]["TrangThai"]));
        }
        //ghi nhận dữ liệu
        #endregion
    }
}
