/*
 * Lets the user move the saved items of one table and area between two grids, one unit at a time,
 * then print the right-hand items and save the result back. LoadData reads the header, item and
 * return tables through stored procedures keyed by strBan and strKhuVuc. It fills the left grid
 * with every item and leaves the right grid empty. The two move handlers shift quantity by
 * matching rows on MaHang, GiaBan and TrangThai, and they recompute the money columns each time.
 * btnF9 may assign a new ID2, prints, and in one transaction marks the right rows with status 2,
 * rebuilds dtItem from both grids, writes the tables back and reloads. Closing the form raises
 * aaReloadChungTu so the caller can refresh.
 */
using Views = PrineVo.Views;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using TalriRo;
using TalriRoData;
using PrineVo;
using C1.Win.C1FlexGrid;

namespace S04_BanHang
{
    public partial class S04F_TachBill02 : AdalineForm
    {
        #region properties
        /// <summary>
        /// strMaPhieu is shown in txtID1, and that text is what the closing event reports.
        /// strMaPhieu2 is shown in txtID2 and is replaced by the ID2 that btnF9 generates.
        /// </summary>
        private string strMaPhieu, strMaPhieu2;
        /// <summary>
        /// Area key passed to every stored procedure, to the printer lookup and to the closing
        /// event.
        /// </summary>
        private string strKhuVuc;
        /// <summary>
        /// Table key used alongside strKhuVuc in every query and in the closing event.
        /// </summary>
        private string strBan;
        /// <summary>
        /// Set by btnF9 before printing: true only when a new ID2 was generated, so the counter is
        /// incremented inside the save transaction.
        /// </summary>
        private bool sdCT;
        #endregion

        #region datasource
        /// <summary>
        /// dtInfo is the header; the code always reads Rows[0], so at least one header row must
        /// come back. dtItem holds the loaded items and is rebuilt from both grids before saving.
        /// </summary>
        private DataTable dtInfo, dtItem;
        /// <summary>
        /// Loaded together with the header and items; dtReturn_Info's first row, when present,
        /// receives the new ID2 and is written back in btnF9.
        /// </summary>
        private DataTable dtReturn_Info ,dtReturn_Item;
        /// <summary>
        /// dtItemLeft and dtItemRight are the grids' data sources. dtInfoTmp is a header copy whose
        /// amount columns are zeroed for printing.
        /// </summary>
        private DataTable dtItemLeft, dtItemRight, dtInfoTmp;
        /// <summary>
        /// Report file name, resolved through ReportUtils.GetReportFile by both PrintBC and btnF2.
        /// </summary>
        private string PhieuTachBillMacDinh = "rptPhieuTachBill02.frx";
        #endregion

        /// <summary>
        /// Becomes true only after btnF9 commits, and is reported to the caller when the form
        /// closes.
        /// </summary>
        private bool isTachBill = false;

        #region contructer
        /// <summary>
        /// Arguments are the first voucher id, the area, the table and whether a save succeeded.
        /// </summary>
        public delegate void aaReloadChungTuEventHandler(string MaPhieu, string MaKV, string MaBan, bool isTachBill);
        public event aaReloadChungTuEventHandler aaReloadChungTu;
        public S04F_TachBill02()
        {
            InitializeComponent();
            strMaPhieu = "";
            strKhuVuc = "";
            strBan = "";
            dtInfoTmp = new DataTable();
            isTachBill = false;
        }

        /// <summary>
        /// Only stores the keys; data is loaded in the Load event.
        /// </summary>
        public S04F_TachBill02(string MaPhieu, string MaPhieu2, string KhuVuc, string Ban)
        {
            InitializeComponent();
            strMaPhieu = MaPhieu;
            strMaPhieu2= MaPhieu2;
            strKhuVuc = KhuVuc;
            strBan = Ban;
            dtInfoTmp = new DataTable();
            isTachBill = false;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Runs the four queries in one non-transactional call and rebinds both grids. A reload
        /// after a save therefore discards the current split: every saved item returns to the left
        /// grid and the right grid is emptied.
        /// </summary>
        private void LoadData(DbExecutor dbe=null)
        {
            txtID2.Text = strMaPhieu2;
            txtID1.Text = strMaPhieu;
            Db.ExeNoTran((exec) =>
            {
                dtInfo = exec.ExecProc_ReturnTable("S00S_GetData_HoaDonBan_Info_Temp",
                    "@TableID", SqlDbType.NVarChar, strBan,
                    "@AreaID", SqlDbType.NVarChar, strKhuVuc);
                
                dtItem = exec.ExecProc_ReturnTable("CF01S_GetData_HoaDonBan_Item_Temp",
                    "@TableID", SqlDbType.NVarChar, strBan,
                    "@AreaID", SqlDbType.NVarChar, strKhuVuc,
                    "@lang", SqlDbType.NVarChar, lg);

                dtReturn_Item = exec.ExecProc_ReturnTable("CF01S_GetData_KHTraHang_Item_Temp",
                    "@TableID", SqlDbType.NVarChar, strBan,
                    "@AreaID", SqlDbType.NVarChar, strKhuVuc,
                    "@lang", SqlDbType.NVarChar, lg);
                
                dtReturn_Info = exec.ExecProc_ReturnTable("S00S_GetData_KHTraHang_Info_Temp",
                    "@TableID", SqlDbType.NVarChar, strBan,
                    "@AreaID", SqlDbType.NVarChar, strKhuVuc);
            });
            // Copy gives the left side all rows. Clone gives the right side the same columns but
            // no rows, so ItemArray can be copied between them when rows are moved.
            dtItemLeft = dtItem.Copy();
            dtItemRight = dtItem.Clone();
            // Redraw is switched off while the sources, layouts and colours change, so the grids
            // repaint once at the end.
            gLeft.Redraw = false;
            gRight.Redraw = false;            
            gLeft.DataSource = dtItemLeft;     
            gRight.DataSource = dtItemRight;
            
            // Layout is applied before colouring because colouring sets a per-row style.
            formatgrid();
            ToMauLuoiLeft();

            gLeft.Redraw = true;
            gRight.Redraw = true;
        }

        /// <summary>
        /// Colours each data row of the left grid, starting after the fixed header rows: TrangThai
        /// 2 is blue, TrangThai 1 is red, and any other value keeps its current style.
        /// </summary>
        private void ToMauLuoiLeft()
        {
            int k;
            for (k = gLeft.Rows.Fixed; k <= (gLeft.Rows.Count - 1); k++)
            {
                if (Fields.ToDouble(gLeft[k, "TrangThai"]) == 2)
                    gLeft.Rows[k].StyleNew.ForeColor = Color.Blue;
                else if (Fields.ToDouble(gLeft[k, "TrangThai"]) == 1) gLeft.Rows[k].StyleNew.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Same colouring rule as ToMauLuoiLeft, applied to the right grid.
        /// </summary>
        private void ToMauLuoiRight()
        {
            int i;
            for (i = gRight.Rows.Fixed; i <= (gRight.Rows.Count - 1); i++)
            {
                if (Fields.ToDouble(gRight[i, "TrangThai"]) == 2)
                    gRight.Rows[i].StyleNew.ForeColor = Color.Blue;
                else if (Fields.ToDouble(gRight[i, "TrangThai"]) == 1) gRight.Rows[i].StyleNew.ForeColor = Color.Red;
            }
        }

        private void formatgrid()
        {
            // Each grid's layout is stored under the form name plus the grid name; the same keys
            // are used when saving layouts.
            gLeft.SetFormatGrid(this.Name + ".gLeft", 5);
            gRight.SetFormatGrid(this.Name + ".gRight", 5);
        }

        /// <summary>
        /// Shows the sum of ThanhTien over the right-hand items only.
        /// </summary>
        private void TongTien()
        {
            txtTongTien.Text = System.Convert.ToString(DataUtil.Sum_Col(dtItemRight, "ThanhTien", ""));
        }

        /// <summary>
        /// Saves the layouts under the keys that formatgrid reads back.
        /// </summary>
        private void S04F_TachBill02_aaSaveFormatGrids(object sender, EventArgs e)
        {
            gLeft.SaveFormatGrid(this.Name + ".gLeft");
            gRight.SaveFormatGrid(this.Name + ".gRight");
        }
        #endregion

        #region event handler

        /// <summary>
        /// Reports txtID1 rather than strMaPhieu, along with isTachBill, so the caller learns
        /// whether a save took place.
        /// </summary>
        private void S04F_TachBill02_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            aaReloadChungTu?.Invoke(txtID1.Text, strKhuVuc, strBan, isTachBill);
            this.Cursor = Cursors.Default;
        }

        private void S04F_TachBill02_Load(object sender, EventArgs e)
        {
            LoadData();
            UISetting.SetControl(this);
        }

        /// <summary>
        /// Moves one unit of the selected left item to the right. Nothing happens when no data row
        /// is selected, or when the item has status 2 and LnkChoPhepIn is disabled.
        /// </summary>
        private void btlLeft_Click(object sender, EventArgs e)
        {
            try
            {
                if (gLeft.Row <= 0 || (Fields.ToDouble(gLeft[gLeft.Row, "TrangThai"]) == 2 && LnkChoPhepIn.Enabled == false)) return;
                // Looks for a right row with the same MaHang, GiaBan and TrangThai. Single quotes
                // in MaHang are doubled for the filter syntax, and GiaBan is written with the
                // invariant culture so the decimal separator is a dot.
                DataRow[] a = dtItemRight.Select(System.Convert.ToString("MaHang = '" + System.Convert.ToString(gLeft[gLeft.Row, "MaHang"]).Replace("'", "''") + "' and GiaBan = " + System.Convert.ToString(gLeft[gLeft.Row, "GiaBan"], CultureInfo.InvariantCulture) + " and TrangThai = " + gLeft[gLeft.Row, "TrangThai"]) + "");

                // No matching row: a new right row is created as a full copy of the selected left
                // row.
                if (a.Length == 0)
                {
                    DataRow dr_new = dtItemRight.NewRow();
                    DataRow dr_old = ((DataRowView)gLeft.Rows[gLeft.Row].DataSource).Row;
                    dr_new.ItemArray = dr_old.ItemArray;
                    // Only one unit moves at a time. SoLuong 3 leaves 2 on the left and puts 1 on
                    // the right; a SoLuong of 1 or less, such as 0.5, moves entirely and leaves 0.
                    if (Fields.ToDouble(dr_old["SoLuong"]) > 1)
                    {
                        dr_new["SoLuong"] = 1;
                        dr_old["SoLuong"] = Fields.ToDouble(dr_old["SoLuong"]) - 1;
                    }
                    else
                    {
                        dr_new["SoLuong"] = dr_old["SoLuong"];
                        dr_old["SoLuong"] = 0;
                    }


                    // Money columns follow quantity: TienHang = SoLuong*GiaBan, TienCK =
                    // TienHang*CK/100, ThanhTien = TienHang-TienCK. For example, 2 × 50000 with CK
                    // 10 gives 100000, 10000 and 90000.
                    dr_old["TienHang"] = Fields.ToDouble(dr_old["SoLuong"]) * Fields.ToDouble(dr_old["GiaBan"]);
                    dr_old["TienCK"] = (Fields.ToDouble(dr_old["SoLuong"]) * Fields.ToDouble(dr_old["GiaBan"]) * Fields.ToDouble(dr_old["CK"])) / 100;
                    dr_old["ThanhTien"] = Fields.ToDouble(dr_old["TienHang"]) - Fields.ToDouble(dr_old["TienCK"]);

                    // A row left with zero quantity is removed, so it also disappears from the
                    // bound grid.
                    if (Fields.ToDouble(dr_old["SoLuong"]) == 0)
                        dtItemLeft.Rows.Remove(dr_old);

                    double tienHang = Fields.ToDouble(dr_new["SoLuong"]) * Fields.ToDouble(dr_new["GiaBan"]);
                    dr_new["TienHang"] = tienHang;
                    double tienCK = tienHang * Fields.ToDouble(dr_new["CK"]) / 100;
                    dr_new["TienCK"] = tienCK;
                    dr_new["ThanhTien"] = tienHang - tienCK;

                    dtItemRight.Rows.Add(dr_new);
                }

                else
                {
                    int i, j; double tienHang, tienCK;
                    // A matching row already exists on the right. The left row is found again by
                    // the same key, using the first match, and quantity is added to the existing
                    // right row instead of creating a duplicate.
                    i = dtItemLeft.Rows.IndexOf(dtItemLeft.Select("MaHang = '" + System.Convert.ToString(gLeft[gLeft.Row, "MaHang"]).Replace("'", "''") + "' and GiaBan = " + System.Convert.ToString(gLeft[gLeft.Row, "GiaBan"], CultureInfo.InvariantCulture) + " and TrangThai = " + gLeft[gLeft.Row, "TrangThai"] + "")[0]);
                    j = dtItemRight.Rows.IndexOf(a[0]);

                    // Same one-unit rule: add 1 to the right row while the left row has more than
                    // 1; otherwise move the whole remaining quantity.
                    if (Fields.ToDouble(dtItemLeft.Rows[i]["SoLuong"]) > 1) { dtItemRight.Rows[j]["SoLuong"] = Fields.ToDouble(dtItemRight.Rows[j]["SoLuong"]) + 1; dtItemLeft.Rows[i]["SoLuong"] = Fields.ToDouble(dtItemLeft.Rows[i]["SoLuong"]) - 1; }

                    else { dtItemRight.Rows[j]["SoLuong"] = Fields.ToDouble(dtItemRight.Rows[j]["SoLuong"]) + Fields.ToDouble(dtItemLeft.Rows[i]["SoLuong"]); dtItemLeft.Rows[i]["SoLuong"] = 0; }

                    dtItemLeft.Rows[i]["TienHang"] = Fields.ToDouble(dtItemLeft.Rows[i]["SoLuong"]) * Fields.ToDouble(dtItemLeft.Rows[i]["GiaBan"]);
                    dtItemLeft.Rows[i]["TienCK"] = Fields.ToDouble(dtItemLeft.Rows[i]["SoLuong"]) * Fields.ToDouble(dtItemLeft.Rows[i]["GiaBan"]) * Fields.ToDouble(dtItemLeft.Rows[i]["CK"]) / 100;
                    dtItemLeft.Rows[i]["ThanhTien"] = Fields.ToDouble(dtItemLeft.Rows[i]["TienHang"]) - Fields.ToDouble(dtItemLeft.Rows[i]["TienCK"]);

                    if (Fields.ToDouble(dtItemLeft.Rows[i]["SoLuong"]) == 0)
                        dtItemLeft.Rows.Remove(dtItemLeft.Rows[i]);

                    // The right row's money columns are recomputed from its merged quantity with
                    // the same formulas.
                    tienHang = Fields.ToDouble(dtItemRight.Rows[j]["SoLuong"]) * Fields.ToDouble(dtItemRight.Rows[j]["GiaBan"]);//recal TienHang
                    dtItemRight.Rows[j]["TienHang"] = tienHang;
                    tienCK = tienHang * Fields.ToDouble(dtItemRight.Rows[j]["CK"]) / 100;
                    dtItemRight.Rows[j]["TienCK"] = tienCK;
                    dtItemRight.Rows[j]["ThanhTien"] = tienHang - tienCK;

                }
                // Refreshes the right-hand total, then recolours only the right grid, which gained
                // the row.
                TongTien();
                ToMauLuoiRight();
            }
            catch (Exception ex)
            {
                Views.Msg.CommonError(ex);
            }
        }

        /// <summary>
        /// Mirror of btlLeft_Click, moving one unit from right to left. There is no status check
        /// here, so rows with status 2 can also be moved back.
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            try
            {
                if (gRight.Row <= 0) return;

                // Matches on the same MaHang, GiaBan and TrangThai key, with the same quoting and
                // invariant formatting.
                DataRow[] a = dtItemLeft.Select(System.Convert.ToString("MaHang = '" + System.Convert.ToString(gRight[gRight.Row, "MaHang"]).Replace("'", "''") + "' and GiaBan = " + System.Convert.ToString(gRight[gRight.Row, "GiaBan"], CultureInfo.InvariantCulture) + " and TrangThai = " + gRight[gRight.Row, "TrangThai"] + ""));
                if (a.Length == 0)
                {
                    DataRow dr_new = dtItemLeft.NewRow();
                    DataRow dr_old = ((DataRowView)gRight.Rows[gRight.Row].DataSource).Row;
                    dr_new.ItemArray = dr_old.ItemArray;
                    if (Fields.ToDouble(dr_old["SoLuong"]) > 1)
                    {
                        dr_new["SoLuong"] = 1;
                        dr_old["SoLuong"] = Fields.ToDouble(dr_old["SoLuong"]) - 1;
                    }
                    else
                    {
                        dr_new["SoLuong"] = dr_old["SoLuong"];
                        dr_old["SoLuong"] = 0;
                    }


                    dr_old["TienHang"] = Fields.ToDouble(dr_old["SoLuong"]) * Fields.ToDouble(dr_old["GiaBan"]);
                    dr_old["TienCK"] = Fields.ToDouble(dr_old["SoLuong"]) * Fields.ToDouble(dr_old["GiaBan"]) * Fields.ToDouble(dr_old["CK"]) / 100;
                    dr_old["ThanhTien"] = Fields.ToDouble(dr_old["TienHang"]) - Fields.ToDouble(dr_old["TienCK"]);

                    if (Fields.ToDouble(dr_old["SoLuong"]) == 0)
                        dtItemRight.Rows.Remove(dr_old);

                    double tienHang = Fields.ToDouble(dr_new["SoLuong"]) * Fields.ToDouble(dr_new["GiaBan"]);
                    dr_new["TienHang"] = tienHang;
                    double tienCK = tienHang * Fields.ToDouble(dr_new["CK"]) / 100;
                    dr_new["TienCK"] = tienCK;
                    dr_new["ThanhTien"] = tienHang - tienCK;

                    // The new left row is added only after its money columns are computed.
                    dtItemLeft.Rows.Add(dr_new);
                }

                else
                {
                    int i, j;
                    // Takes the first right row matching the key, then merges quantity into the
                    // existing left row.
                    i = dtItemRight.Rows.IndexOf(dtItemRight.Select("MaHang = '" + System.Convert.ToString(gRight[gRight.Row, "MaHang"]).Replace("'", "''") + "' and GiaBan = " + System.Convert.ToString(gRight[gRight.Row, "GiaBan"], CultureInfo.InvariantCulture) + " and TrangThai = " + gRight[gRight.Row, "TrangThai"] + "")[0]);
                    j = dtItemLeft.Rows.IndexOf(a[0]);

                    if (Fields.ToDouble(dtItemRight.Rows[i]["SoLuong"]) > 1) { dtItemLeft.Rows[j]["SoLuong"] = Fields.ToDouble(dtItemLeft.Rows[j]["SoLuong"]) + 1; dtItemRight.Rows[i]["SoLuong"] = Fields.ToDouble(dtItemRight.Rows[i]["SoLuong"]) - 1; }

                    else { dtItemLeft.Rows[j]["SoLuong"] = Fields.ToDouble(dtItemLeft.Rows[j]["SoLuong"]) + Fields.ToDouble(dtItemRight.Rows[i]["SoLuong"]); dtItemRight.Rows[i]["SoLuong"] = 0; }

                    dtItemRight.Rows[i]["TienHang"] = Fields.ToDouble(dtItemRight.Rows[i]["SoLuong"]) * Fields.ToDouble(dtItemRight.Rows[i]["GiaBan"]);
                    dtItemRight.Rows[i]["TienCK"] = Fields.ToDouble(dtItemRight.Rows[i]["SoLuong"]) * Fields.ToDouble(dtItemRight.Rows[i]["GiaBan"]) * Fields.ToDouble(dtItemRight.Rows[i]["CK"]) / 100;
                    dtItemRight.Rows[i]["ThanhTien"] = Fields.ToDouble(dtItemRight.Rows[i]["TienHang"]) - Fields.ToDouble(dtItemRight.Rows[i]["TienCK"]);

                    if (Fields.ToDouble(dtItemRight.Rows[i]["SoLuong"]) == 0)
                        dtItemRight.Rows.Remove(dtItemRight.Rows[i]);

                    double tienHang = Fields.ToDouble(dtItemLeft.Rows[j]["SoLuong"]) * Fields.ToDouble(dtItemLeft.Rows[j]["GiaBan"]);//recal TienHang
                    dtItemLeft.Rows[j]["TienHang"] = tienHang;//recal TienHang
                    double tienCK = tienHang * Fields.ToDouble(dtItemLeft.Rows[j]["CK"]) / 100;
                    dtItemLeft.Rows[j]["TienCK"] = tienCK;
                    dtItemLeft.Rows[j]["ThanhTien"] = tienHang - tienCK;
                }
                // The total still reflects the right side, which just lost quantity. Only the left
                // grid is recoloured.
                TongTien();
                ToMauLuoiLeft();
            }
            catch (Exception ex)
            {
                Views.Msg.CommonError(ex);
            }
        }

        /// <summary>
        /// Does nothing when the right side is empty. A new ID2 is assigned only when the header
        /// status is not 2; otherwise the existing ID2 is kept and no counter increment follows.
        /// </summary>
        private void btnF9_Click(object sender, EventArgs e)
        {
            if (dtItemRight.Rows.Count == 0) return;
            if (Fields.ToDouble(dtInfo.Rows[0]["TrangThai"]) != 2)
            { //+++** sinh ma ID2 o day ++++//
                // The new ID2 goes to the header, to strMaPhieu2 and to the return header before
                // printing, so the printed slip carries it.
                txtID2.Text = ModCounter.HDBanLe.GetID2();
                sdCT = true;
                dtInfo.Rows[0]["ID2"] = txtID2.Text;
                strMaPhieu2 = txtID2.Text;
                if(dtReturn_Info.Rows.Count > 0 )
                {
                    dtReturn_Info.Rows[0]["ID2"] = txtID2.Text;
                }
            }
            else
            {
                sdCT = false;
            }
            // PrintBC either returns true or lets an exception through, so the save runs only
            // after the print call has finished.
            if (!PrintBC()) return;
            // Kept so the header status can be put back if the transaction fails.
            object oldTrangThai = dtInfo.Rows[0]["TrangThai"];
            Db.ExeNoTran(db =>
            {
                try
                {
                    db.BeginTransaction();
                    if (sdCT)
                    {
                        // The counter increment runs inside the same transaction as the table
                        // writes, so both commit or roll back together.
                        ModCounter.HDBanLe.IncreID2(db);
                    }
                    //update TrangThai
                    dtInfo.Rows[0]["TrangThai"] = 2;
                    foreach (DataRow dr in dtItemRight.Rows)
                    {
                        dr["TrangThai"] = 2;
                    }

                    //to mau luoi
                    ToMauLuoiRight();

                    //remove
                    int i;
                    // Walks backwards and marks every live row of dtItem deleted, skipping rows
                    // already deleted or detached. The left and right rows are then re-added as
                    // new rows, so dtItem ends up describing the current contents of both grids.
                    for (i = dtItem.Rows.Count - 1; i >= 0; i--)
                    {
                        if (dtItem.Rows[i].RowState != DataRowState.Deleted && dtItem.Rows[i].RowState != DataRowState.Detached)
                        {
                            dtItem.Rows[i].Delete();
                        }
                    }

                    foreach (DataRow dr in dtItemLeft.Rows)
                    {
                        DataRow dr_new = dtItem.NewRow();
                        dr_new.ItemArray = dr.ItemArray;
                        dtItem.Rows.Add(dr_new);
                    }

                    foreach (DataRow dr in dtItemRight.Rows)
                    {
                        DataRow dr_new = dtItem.NewRow();
                        dr_new.ItemArray = dr.ItemArray;
                        dtItem.Rows.Add(dr_new);
                    }
                    // Writes back the header, the rebuilt items and the return header; the return
                    // items are not written here.
                    db.UpdateTable("Select * from S04T_HOADONBAN_INFO_tmp", dtInfo);
                    db.UpdateTable("Select * from S04T_HOADONBAN_ITEM_tmp", dtItem);
                    db.UpdateTable("Select * from S04T_PhieuTraHangKH_INFO_tmp", dtReturn_Info);
                    db.Commit();

                    // The reload runs only after the commit, so the grids show what was saved. The
                    // right rows now return on the left with status 2.
                    LoadData(db);
                    isTachBill = true;
                }
                catch (Exception ex)
                {
                    // On failure the transaction is rolled back, the header status is restored and
                    // the error is shown.
                    db.Rollback();
                    dtInfo.Rows[0]["TrangThai"] = oldTrangThai;
                    Views.Msg.CommonError(ex);
                }
            });
        }

        /// <summary>
        /// Builds a DataSet with the tables dtDC (company info), Info (a header copy with its
        /// amount columns set to 0) and Item (a copy of the right-hand rows), then prints it
        /// silently. Nothing is printed when the right side is empty, but true is still returned.
        /// </summary>
        private bool PrintBC()
        {
            try
            {
                DataTable dtTinhchat = new DataTable();
                DataTable dtItemTmp = new DataTable();
                Cursor = Cursors.WaitCursor;
                string Printer_KV = BillBanHang.GetPrinter_Area(strKhuVuc);
                dtInfoTmp = dtInfo.Copy();
                
                dtInfoTmp.Rows[0]["TienThue"] = 0;
                dtInfoTmp.Rows[0]["TienCK"] = 0;
                dtInfoTmp.Rows[0]["TienHang"] = 0;
                dtInfoTmp.Rows[0]["TienPhiPhucVu"] = 0;
                dtInfoTmp.Rows[0]["TamUng"] = 0;
                dtInfoTmp.Rows[0]["ChiPhi"] = 0;
                dtInfoTmp.Rows[0]["TongTien"] = 0;
                DataTable dtInfotmp2 = dtInfoTmp.Copy();
                dtInfotmp2.TableName = "Info";
                var dtDC = DbFuncs.GetCompanyInfo();
                dtDC.TableName = "dtDC";
                var dsReport = new DataSet();
                dsReport.Tables.Add(dtDC);
                dsReport.Tables.Add(dtInfotmp2);
                if (dtItemRight.Rows.Count > 0)
                {
                    dtItemTmp.Clear();
                    DataTable dtItemtmp2 = dtItemRight.Copy();
                    dtItemtmp2.TableName = "Item";
                    dsReport.Tables.Add(dtItemtmp2);
                    FastReport.Report rpt = new FastReport.Report();   
                    string source = ReportUtils.GetReportFile(PhieuTachBillMacDinh);
                    rpt.Load(source);
                    rpt.RegisterData(dsReport);
                    // Every registered table is enabled as a report data source so the report file
                    // can bind to it.
                    var i_loopTo = dsReport.Tables.Count - 1;
                    for (var i = 0; i <= i_loopTo; i++)
                        rpt.GetDataSource(dsReport.Tables[i].TableName).Enabled = true;
                    // Uses the area's printer when one is configured; otherwise the report's
                    // default printer setting stays in place.
                    if (!string.IsNullOrEmpty(Printer_KV)) rpt.PrintSettings.Printer = Printer_KV;
                    rpt.PrintSettings.ShowDialog = false;
                    rpt.Print();
                }
                Cursor = Cursors.Default;
                return true;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds the same dataset as PrintBC but opens the report designer instead of printing.
        /// Nothing opens when the right side is empty.
        /// </summary>
        private void btnF2_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtTinhchat = new DataTable();
                DataTable dtItemTmp = new DataTable();
                Cursor = Cursors.WaitCursor;
                string Printer_KV = BillBanHang.GetPrinter_Area(strKhuVuc);
                dtInfoTmp = dtInfo.Copy();
                
                ////**set tien to 0**//
                dtInfoTmp.Rows[0]["TienThue"] = 0;
                dtInfoTmp.Rows[0]["TienCK"] = 0;
                dtInfoTmp.Rows[0]["TienHang"] = 0;
                dtInfoTmp.Rows[0]["TienPhiPhucVu"] = 0;
                dtInfoTmp.Rows[0]["TamUng"] = 0;
                dtInfoTmp.Rows[0]["ChiPhi"] = 0;
                dtInfoTmp.Rows[0]["TongTien"] = 0;

                //'** them table thong tin dia chi cty vao**'
                DataTable dtInfotmp2 = dtInfoTmp.Copy();
                dtInfotmp2.TableName = "Info";
                var dtDC = DbFuncs.GetCompanyInfo();
                dtDC.TableName = "dtDC";
                var dsReport = new DataSet();
                dsReport.Tables.Add(dtDC);
                dsReport.Tables.Add(dtInfotmp2);
                if (dtItemRight.Rows.Count > 0)
                {
                    dtItemTmp.Clear();
                    DataTable dtItemtmp2 = dtItemRight.Copy();
                    dtItemtmp2.TableName = "Item";
                    dsReport.Tables.Add(dtItemtmp2);

                    FastReport.Report rpt = new FastReport.Report();
                    string source = ReportUtils.GetReportFile(PhieuTachBillMacDinh);
                    rpt.Load(source);
                    rpt.RegisterData(dsReport);
                    var i_loopTo = dsReport.Tables.Count - 1;
                    for (var i = 0; i <= i_loopTo; i++)
                        rpt.GetDataSource(dsReport.Tables[i].TableName).Enabled = true;           
                    rpt.Design();
                }

                Cursor = Cursors.Default;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Double-clicking the left grid moves one unit to the right, exactly like the button.
        /// </summary>
        private void gLeft_DoubleClick(object sender, EventArgs e)
        {
            btlLeft_Click(null, null);
        }

        /// <summary>
        /// Double-clicking the right grid moves one unit back to the left.
        /// </summary>
        private void gRight_DoubleClick(object sender, EventArgs e)
        {
            btnRight_Click(null, null);
        }
        #endregion

        private void btnF4_Click_1(object sender, EventArgs e)
        {
        }
    }
}
