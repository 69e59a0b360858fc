/*
 * Moves, merges or splits the lines of an open sale bill between tables. On load, the source
 * bill's header, lines and return slip are read into dtInfo1, dtItem1 and the return tables, and
 * the lines are shown in the left grid. Choosing a target area and table reads that table's bill,
 * if the procedure returns one, into dtInfo2 and dtItem2 for the right grid. btlLeft_Click moves
 * one unit of the selected line, and btnAllLeft_Click repeats it until no source row is selected,
 * then adds time-charge lines when the bill is billed by time and the area changes. Until F4 only
 * these in-memory tables change; btnF4_Click then chooses a move, a merge or a split from their
 * state and writes them in one transaction, and closing the form afterwards raises
 * aaReloadChungTu.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using TalriRo;
using PrineVo;
using PrineVo.Views;

namespace S04_BanHang
{
    public partial class S04F_TachBan : AdalineForm
    {
        /// <summary>
        /// Source bill header; LoadData, TinhTongSoGioVaTienGio and btnF4_Click read and write only
        /// its first row, so the source header query must return at least one row.
        /// </summary>
        private DataTable dtInfo1;
        /// <summary>
        /// Target table's bill header; an empty table means the target has no bill yet, which
        /// btnF4_Click uses to choose between move, merge and split.
        /// </summary>
        private DataTable dtInfo2;
        /// <summary>
        /// Source bill lines bound to gLeft; grid row n maps to table row n - 1, which holds
        /// because sorting is turned off in the grid.
        /// </summary>
        private DataTable dtItem1;
        /// <summary>
        /// Target lines bound to gRight: the target's existing lines plus any lines moved in, which
        /// arrive as Added rows.
        /// </summary>
        private DataTable dtItem2;
        /// <summary>
        /// Working rows shared by the move code; drItem1 is the selected source line and drItem2
        /// the row being built for dtItem2.
        /// </summary>
        private DataRow drItem1;
        private DataRow drItem2;

        /// <summary>
        /// Return-slip header and lines for the source and the target, fetched together with the
        /// bills; only the merge branch of btnF4_Click writes them back.
        /// </summary>
        private DataTable dtReturnInfo1;
        private DataTable dtReturnInfo2;
        private DataTable dtReturnItem1;
        private DataTable dtReturnItem2;
        private DataRow drReturnItem2;
        
        /// <summary>
        /// Area list shared by both area combo boxes, and the table list for the chosen target
        /// area.
        /// </summary>
        private DataTable dtKhuVuc;
        private DataTable dtBan;

        /// <summary>
        /// Source bill ID, area and table passed to the constructor; strMaPhieu is also sent when
        /// the target tables are listed.
        /// </summary>
        string strMaPhieu, strMaKV, strMaBan;
        /// <summary>
        /// Set only after btnF4_Click commits; while it is false, closing the form raises no event.
        /// </summary>
        bool isTachBan;

        /// <summary>
        /// Values handed to aaReloadChungTu on close; aaMaPhieu2 holds the second bill ID only
        /// after a split and is empty after a move or a merge.
        /// </summary>
        string aaMaPhieu, aaMaPhieu2, aaMaKV, aaTenKV, aaMaBan;
        /// <summary>
        /// True when the source bill is charged by time, read from its TinhGio flag in LoadData.
        /// </summary>
        bool bTinhGio;
        /// <summary>
        /// Repricing answer for the whole form: 0 means not yet asked, 1 keeps the source prices,
        /// and 2 reprices for the target area. Once set it is not reset, even when another target
        /// table is chosen.
        /// </summary>
        int intTinhGiaMoi;
        /// <summary>
        /// Target price from the latest move, used both as a key in the search for a matching
        /// target line and as the GiaBan of a new line.
        /// </summary>
        double Price;

        /// <summary>
        /// Per-item discount rules applied to the time-charge lines added by btnAllLeft_Click; this
        /// stays null when the parameterless constructor is used.
        /// </summary>
        DataTable dtChietKhauHangHoa;
        /// <summary>
        /// Raised from FormClosing after a save, carrying the bill ID, second bill ID, area code,
        /// area name and table set by the save branch that ran.
        /// </summary>
        public delegate void aaReloadChungTuEventHandler(string MaPhieu, string MaPhieu2, string MaKV, string TenKV, string MaBan);
        public event aaReloadChungTuEventHandler aaReloadChungTu;

        /// <summary>
        /// Starts with empty source bill values and empty tables; the fields are set both before
        /// and after InitializeComponent.
        /// </summary>
        public S04F_TachBan()
        {
            strMaPhieu = "";
            isTachBan = false;
            bTinhGio = false;
            intTinhGiaMoi = 0;
            Price = 0;

            InitializeComponent();

            strMaPhieu = "";
            strMaKV = "";
            strMaBan = "";
            dtInfo1 = new DataTable();
            dtInfo2 = new DataTable();
            dtItem1 = new DataTable();
            dtItem2 = new DataTable();
        }

        /// <summary>
        /// dtCKHH must not be null because Copy is called on it; the copy keeps later changes to
        /// the caller's table out of this form.
        /// </summary>
        public S04F_TachBan(DataTable dtCKHH, string MaKV, string MaBan, string MaPhieu)
        {
            this.FormClosing += new FormClosingEventHandler(S04F_TachBan_FormClosing);
            this.Load += new EventHandler(S04F_TachBan_Load);
            strMaPhieu = "";
            isTachBan = false;
            bTinhGio = false;
            intTinhGiaMoi = 0;
            Price = 0;

            InitializeComponent();

            strMaPhieu = MaPhieu;
            strMaKV = MaKV;
            strMaBan = MaBan;
            dtInfo1 = new DataTable();
            dtInfo2 = new DataTable();
            dtItem1 = new DataTable();
            dtItem2 = new DataTable();
            dtChietKhauHangHoa = dtCKHH.Copy();
        }

        /// <summary>
        /// Raises aaReloadChungTu only after a successful save, passing the aa values set by the
        /// branch of btnF4_Click that ran.
        /// </summary>
        private void S04F_TachBan_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isTachBan == false) return;

            if (aaReloadChungTu != null)
            {
                aaReloadChungTu(aaMaPhieu, aaMaPhieu2, aaMaKV, aaTenKV, aaMaBan);
            }
        }

        private void S04F_TachBan_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Shows the source area and table without letting them be changed, because cboMaKV01 is
        /// disabled and txtMaBan is read-only. Loads the source bill into gLeft and, for a
        /// time-billed bill, hides the single-move button, so lines can only be moved through
        /// btnAllLeft_Click, which adds the time charge.
        /// </summary>
        private void LoadData()
        {
            dtKhuVuc = S00_DanhMuc.BillDanhMuc.GetCodeName_KhuVuc();
            cboMaKV01.aaDataSource = dtKhuVuc;
            cboMaKV02.aaDataSource = dtKhuVuc;
            cboMaKV01.aaValueCode = strMaKV;
            txtMaBan.Text = strMaBan;

            GetData(strMaPhieu);
            gLeft.Redraw = false;
            gLeft.DataSource = dtItem1;
            formatgridLeft();
            gLeft.Redraw = true;

            // Rows[0] throws when the source header query returns no row.
            if (Convert.ToBoolean(dtInfo1.Rows[0]["TinhGio"]) == true)
            {
                bTinhGio = true;
                btnLeft.Visible = false;
            }
        }

        /// <summary>
        /// Reads the source bill's header, lines, return header and return lines by bill ID.
        /// </summary>
        private void GetData(string ID1)
        {
            // Clearing the old tables empties any grid still bound to them; the fields are then
            // pointed at the newly returned tables.
            dtInfo1.Rows.Clear();
            dtItem1.Rows.Clear();

            Db.ExeNoTran(delegate(TalriRoData.DbExecutor db)
            {
                dtInfo1 = db.ExecProc_ReturnTable("S04S_GetData_HoaDonBan_Info_Tmp", "@ID1", SqlDbType.NVarChar, ID1, "@lang", SqlDbType.NVarChar, lg);
                dtItem1 = db.ExecProc_ReturnTable("S04S_GetData_HoaDonBan_Item_Tmp", "@ID1", SqlDbType.NVarChar, ID1, "@lang", SqlDbType.NVarChar, lg);

                dtReturnInfo1 = db.ExecProc_ReturnTable("S04S_GetData_KHTraHang_Info_Tmp", "@ID1", SqlDbType.NVarChar, ID1, "@lang", SqlDbType.NVarChar, lg);
                dtReturnItem1 = db.ExecProc_ReturnTable("S04S_GetData_KHTraHang_Item_Tmp", "@ID1", SqlDbType.NVarChar, ID1, "@lang", SqlDbType.NVarChar, lg);
            });
        }

        /// <summary>
        /// Reads the bill header, lines and return slip open at the given table and area; an empty
        /// dtInfo2 means the table has no bill.
        /// </summary>
        private void GetData(string MaKV, string MaBan)
        {
            dtInfo2.Rows.Clear();
            dtItem2.Rows.Clear();

            Db.ExeNoTran(delegate(TalriRoData.DbExecutor db)
            {
                dtInfo2 = db.ExecProc_ReturnTable("S00S_GetData_HoaDonBan_Info_Temp", "@TableID", SqlDbType.NVarChar, MaBan, "@AreaID", SqlDbType.NVarChar, MaKV);
                dtItem2 = db.ExecProc_ReturnTable("CF01S_GetData_HoaDonBan_Item_Temp", "@TableID", SqlDbType.NVarChar, MaBan, "@AreaID", SqlDbType.NVarChar, MaKV, "@lang", SqlDbType.NVarChar, lg);

                dtReturnItem2 = db.ExecProc_ReturnTable("CF01S_GetData_KHTraHang_Item_Temp", "@TableID", SqlDbType.NVarChar, MaBan, "@AreaID", SqlDbType.NVarChar, MaKV, "@lang", SqlDbType.NVarChar, lg);                
                dtReturnInfo2 = db.ExecProc_ReturnTable("S00S_GetData_KHTraHang_Info_Temp", "@TableID", SqlDbType.NVarChar, MaBan, "@AreaID", SqlDbType.NVarChar, MaKV);                
            });
        }

        /// <summary>
        /// Lists the target tables for an area, passing the current bill ID along with the area
        /// code.
        /// </summary>
        private DataTable GetDataBanChuaInHoaDon(string KhuVuc, string MaPhieu)
        {
            return Db.ProcReturnTable("S00S_GetListBan_ChuaInHoaDon",
                        "@MaKV", SqlDbType.NVarChar, KhuVuc,
                        "@MaPhieu", SqlDbType.NVarChar, MaPhieu);
        }

        /// <summary>
        /// Applies the saved layout named for the sale-bill grid with the argument 3; the right
        /// grid uses the same layout name with 0.
        /// </summary>
        private void formatgridLeft()
        {
            gLeft.SetFormatGrid("S04F_HoaDonBan.gItem", 3);
        }

        /// <summary>
        /// After the layout is applied, hides each column from 1 onward whose width is 0, 1 or 2,
        /// so a negative width stays visible. Errors are shown in a message and are not thrown.
        /// </summary>
        private void formatgridRight()
        {
            try
            {
                gRight.SetFormatGrid("S04F_HoaDonBan.gItem", 0);

                for (int i = 1; i <= gRight.Cols.Count - 1; i++)
                {
                    if((gRight.Cols[i].Width >= 0) & (gRight.Cols[i].Width < 3))
                        gRight.Cols[i].Visible = false;
                }
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        /// <summary>
        /// Rebuilds a header from its lines. For example, lines with ThanhTien 100000 and 50000
        /// give TienHang 150000; with CK 10 and STTien false, TienCK is 15000; with PhiPhucVu 5 and
        /// STTienPVu false, the fee is 7500; TongTien is 150000 - 15000 + 0 + 7500 = 142500.
        /// </summary>
        private void TinhTongTien(ref DataTable Info, ref DataTable Item, ref DataTable ReturnInfo, ref DataTable ReturnItem)
        {
            Info.Rows[0]["TienHang"] = DataUtil.LamTronSo(DataUtil.Sum_Col(Item, "ThanhTien"), 2);
            // A false STTien or STTienPVu flag means the amount follows its percentage; a true
            // flag keeps the stored amount as a fixed sum.
            if (Convert.ToBoolean(Info.Rows[0]["STTien"]) == false) Info.Rows[0]["TienCK"] = Fields.ToDouble(Info.Rows[0]["TienHang"], 0) * Fields.ToDouble(Info.Rows[0]["CK"], 0) / 100.0;
            if (Convert.ToBoolean(Info.Rows[0]["STTienPVu"]) == false) Info.Rows[0]["TienPhiPhucVu"] = Fields.ToDouble(Info.Rows[0]["PhiPhucVu"], 0) * Fields.ToDouble(Info.Rows[0]["TienHang"], 0) / 100.0;

            // The flags are then rederived: a fixed discount of 20000 against a 15000 percentage
            // amount stays true, but a fixed amount that happens to equal the percentage amount
            // turns the flag false.
            Info.Rows[0]["STTien"] = Fields.ToDouble(Info.Rows[0]["TienCK"], 0) != (Fields.ToDouble(Info.Rows[0]["TienHang"], 0) * Fields.ToDouble(Info.Rows[0]["CK"], 0) / 100.0);
            Info.Rows[0]["STTienPVu"] = Fields.ToDouble(Info.Rows[0]["TienPhiPhucVu"], 0) != (Fields.ToDouble(Info.Rows[0]["PhiPhucVu"], 0) * Fields.ToDouble(Info.Rows[0]["TienHang"], 0) / 100.0);
            // Tax is set to zero, so the total is goods minus discount plus service fee.
            Info.Rows[0]["TienThue"] = 0;

            Info.Rows[0]["TongTien"] = Fields.ToDouble(Info.Rows[0]["TienHang"], 0) - Fields.ToDouble(Info.Rows[0]["TienCK"], 0) + Fields.ToDouble(Info.Rows[0]["TienThue"], 0) + Fields.ToDouble(Info.Rows[0]["TienPhiPhucVu"], 0);

            // Return totals are refreshed only when there are return lines, and then ReturnInfo
            // must already have a row.
            if (ReturnItem.Rows.Count > 0)
            {
                ReturnInfo.Rows[0]["TienHang"] = DataUtil.Sum_Col(ReturnItem, "ThanhTien");
                ReturnInfo.Rows[0]["TongTien"] = DataUtil.Sum_Col(ReturnItem, "ThanhTien");
            }
        }

        /// <summary>
        /// Sums the quantity and amount of the TienGio and TienGio2 lines in dtItem2, matched
        /// case-insensitively, and stores them as SoGio and TienGio in the first row of dtInfo1.
        /// </summary>
        private void TinhTongSoGioVaTienGio()
        {
            double SoGio = 0, TienGio = 0;
            foreach (DataRow dr in dtItem2.Rows)
            {
                // Deleted rows are skipped because reading their current values throws; detached
                // rows are skipped as well.
                if ((dr.RowState != DataRowState.Deleted) & (dr.RowState != DataRowState.Detached))
                {
                    if ((Convert.ToString(dr["MaHang"].ToString().ToLower()).CompareTo("TienGio".ToLower()) == 0) 
                        | (Convert.ToString(dr["MaHang"].ToString().ToLower()).CompareTo("TienGio2".ToLower()) == 0))
                    {
                        SoGio = SoGio + Fields.ToDouble(dr["SoLuong"], 0);
                        TienGio = TienGio + Fields.ToDouble(dr["ThanhTien"], 0);
                    }                    
                }
            }
            dtInfo1.Rows[0]["SoGio"] = SoGio;
            dtInfo1.Rows[0]["TienGio"] = TienGio;
        }

        #region Control Event

        /// <summary>
        /// Changing the target area clears the chosen table and reloads the table list for that
        /// area.
        /// </summary>
        private void cboMaKV02_aaItemSelected(object sender, EventArgs e)
        {
            try
            {
                cboMaBan02.aaValueCode = "";
                dtBan = GetDataBanChuaInHoaDon(Convert.ToString(cboMaKV02.aaValueCode), strMaPhieu);
                cboMaBan02.aaDataSource = dtBan;
            }
            catch (Exception ex)
            { Msg.CommonError(ex); }
        }

        /// <summary>
        /// Picking a target table reloads the source bill from the database as well as the target,
        /// so any lines moved earlier in the form are dropped.
        /// </summary>
        private void cboMaBan02_aaItemSelected(object sender, EventArgs e)
        {
            try
            {
                GetData(strMaPhieu);
                gLeft.Redraw = false;
                gLeft.DataSource = dtItem1;
                formatgridLeft();
                gLeft.Redraw = true;

                GetData(Convert.ToString(cboMaKV02.aaValueCode), Convert.ToString(cboMaBan02.aaValueCode));
                gRight.Redraw = false;
                gRight.DataSource = dtItem2;
                formatgridRight();
                gRight.Redraw = true;
            }
            catch (Exception ex)
            { Msg.CommonError(ex); }
        }

        private void btlLeft_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs a selected source row, where row 0 is the fixed header row, plus both a
                // target area and a target table; otherwise nothing happens.
                if ((gLeft.Row > 0) & Convert.ToString(cboMaKV02.aaValueCode) != "" & Convert.ToString(cboMaBan02.aaValueCode) != "")
                {
                    // The question is asked once, on the first move to a different area; Cancel
                    // returns before anything changes.
                    if ((intTinhGiaMoi == 0) && (Convert.ToString(cboMaKV01.aaValueCode) != Convert.ToString(cboMaKV02.aaValueCode)))
                    {
                        switch (Msg.Question("Bạn có muốn tính giá theo khu vực mới không?", ""))
                        {
                            case DialogResult.Cancel:
                                return;
                            case DialogResult.No:
                                intTinhGiaMoi = 1; // không tính giá mới
                                break;
                            case DialogResult.Yes:
                                intTinhGiaMoi = 2; // tính giá mới
                                break;
                        }
                    }

                    // Time-charge lines keep their own price; other lines are repriced only after
                    // a Yes.
                    if ((intTinhGiaMoi == 2) & ((gLeft[gLeft.Row, "MaHang"].ToString().ToLower().CompareTo("TienGio".ToLower()) != 0) & (gLeft[gLeft.Row, "MaHang"].ToString().ToLower().CompareTo("TienGio2".ToLower()) != 0)))
                    {
                        // The target price uses the hour and minute of the target bill's Field3
                        // when it holds a date, and the current time when there is no target bill
                        // or Field3 is not a date.
                        Price = (dtInfo2.Rows.Count <= 0) ? Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(gLeft[gLeft.Row, "MaHang"]), Convert.ToString(cboMaKV02.aaValueCode), DateTime.Now.Hour, DateTime.Now.Minute), 0)
                                                          : (!Information.IsDate(dtInfo2.Rows[0]["Field3"])) ? Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(gLeft[gLeft.Row, "MaHang"]), Convert.ToString(cboMaKV02.aaValueCode), DateTime.Now.Hour, DateTime.Now.Minute), 0)
                                                          : Fields.ToDouble(BillBanHang.GetPrice(Convert.ToString(gLeft[gLeft.Row, "MaHang"]), Convert.ToString(cboMaKV02.aaValueCode), Convert.ToDateTime(dtInfo2.Rows[0]["Field3"]).Hour, Convert.ToDateTime(dtInfo2.Rows[0]["Field3"]).Minute), 0);
                    }
                    else
                    {
                        // Without repricing a line keeps its source price, so a matching target
                        // line must have that same price.
                        Price = Fields.ToDouble(gLeft[gLeft.Row, "GiaBan"], 0);
                    }

                    // The filter looks for a target line with the same item, final price, status
                    // and discount, so a repeat move adds to that line's quantity rather than
                    // making a new line. Price here is the new-area price when repricing, otherwise
                    // the row's own price, and is written with the current culture's ToString into
                    // the filter expression.
                    DataRow[] drr = dtItem2.Select("MaHang = '" + gLeft[gLeft.Row, "MaHang"]
                                                        + "' and GiaBan = " + Price.ToString()
                                                        + " and TrangThai = " + gLeft[gLeft.Row, "TrangThai"]
                                                        + " and CK = " + gLeft[gLeft.Row, "CK"].ToString());


                    // A new target line is made when no matching line exists or when the item is
                    // TienGio2, whose lines are never merged into an existing line.
                    if ((drr.Length == 0) || (gLeft[gLeft.Row, "MaHang"].ToString().ToLower().CompareTo("TienGio2".ToLower()) == 0))
                    {
                        drItem2 = dtItem2.NewRow();

                        // Grid row n is table row n - 1; the whole row, including its ID1 and ID,
                        // is copied before the quantities are split.
                        drItem1 = dtItem1.Rows[gLeft.Row - 1];
                        drItem2.ItemArray = drItem1.ItemArray;

                        // Ordinary items move one unit at a time, or their whole quantity when it
                        // is 1 or less, so 0.5 moves at once. TienGio and TienGio2 lines move
                        // completely, because the copy keeps their full quantity and the source is
                        // set to 0.
                        if (Convert.ToDouble(drItem1["SoLuong"]) > 1)
                        {
                            if ((drItem1["MaHang"].ToString().ToLower().CompareTo("TienGio".ToLower()) != 0) & (drItem1["MaHang"].ToString().ToLower().CompareTo("TienGio2".ToLower()) != 0))
                            {
                                drItem2["SoLuong"] = 1;
                                drItem1["SoLuong"] = Fields.ToDouble(drItem1["SoLuong"], 0) - 1;
                            }
                            else
                            {
                                drItem1["SoLuong"] = 0;
                            }
                        }
                        else if ((drItem1["MaHang"].ToString().ToLower().CompareTo("TienGio".ToLower()) != 0) & (drItem1["MaHang"].ToString().ToLower().CompareTo("TienGio2".ToLower()) != 0))
                        {
                            drItem2["SoLuong"] = drItem1["SoLuong"];
                            drItem1["SoLuong"] = 0;
                        }
                        else
                        {
                            drItem1["SoLuong"] = 0;
                        }

                        // Recomputes the source line. For 3 units at 20000 with CK 10, moving one
                        // leaves 2 units with TienHang 40000, TienCK 4000 and ThanhTien 36000.
                        drItem1["TienHang"] = Fields.ToDouble(drItem1["SoLuong"], 0) * Fields.ToDouble(drItem1["GiaBan"], 0);
                        drItem1["TienCK"] = (Fields.ToDouble(drItem1["SoLuong"], 0) * Fields.ToDouble(drItem1["GiaBan"], 0) * Fields.ToDouble(drItem1["CK"], 0)) / 100;
                        drItem1["ThanhTien"] = Fields.ToDouble(drItem1["TienHang"], 0) - Fields.ToDouble(drItem1["TienCK"], 0);

                        // A source line that reaches zero is removed from the table rather than
                        // marked deleted; every save branch deletes and rewrites the source lines,
                        // so no delete mark is needed.
                        if (Fields.ToDouble(drItem1["SoLuong"], 0) == 0)
                        {
                            dtItem1.Rows.Remove(drItem1);
                        }

                        // The new price is set after the copy so that the source price is not kept
                        // on a repriced target line.
                        if ((intTinhGiaMoi == 2) & ((drItem2["MaHang"].ToString().ToLower().CompareTo("TienGio".ToLower()) != 0) & (drItem2["MaHang"].ToString().ToLower().CompareTo("TienGio2".ToLower()) != 0)))
                        {
                            drItem2["GiaBan"] = Price;
                        }

                        // The target line follows the same rule: the unit moved in the example
                        // gives 20000, 2000 and 18000, or the same figures at the new price when
                        // repriced.
                        double dbTienHang = Fields.ToDouble(drItem2["SoLuong"], 0) * Fields.ToDouble(drItem2["GiaBan"], 0);
                        drItem2["TienHang"] = dbTienHang;

                        double dbTienCK = Fields.ToDouble(dbTienHang * Fields.ToDouble(drItem2["CK"], 0) / 100.0, 0);
                        drItem2["TienCK"] = dbTienCK;
                        drItem2["ThanhTien"] = dbTienHang - dbTienCK;
                        dtItem2.Rows.Add(drItem2);
                    }
                    else if (gLeft[gLeft.Row, "MaHang"].ToString().ToLower().CompareTo("TienGio2".ToLower()) != 0)
                    {
                        // The source line to decrease is the first dtItem1 row matching item,
                        // price, status and discount; with duplicate lines it can differ from the
                        // selected row, which drItem1 still refers to.
                        int index1 = dtItem1.Rows.IndexOf(dtItem1.Select("MaHang = '" + gLeft[gLeft.Row, "MaHang"]
                                                    + "' and GiaBan = " + gLeft[gLeft.Row, "GiaBan"]
                                                    + " and TrangThai = " + gLeft[gLeft.Row, "TrangThai"]
                                                    + " and CK = " + gLeft[gLeft.Row, "CK"].ToString())[0]);

                        // drr[0] is the target line to increase; its price already equals Price,
                        // so no repricing is needed here.
                        int index2 = dtItem2.Rows.IndexOf(drr[0]);

                        drItem1 = dtItem1.Rows[gLeft.Row - 1];

                        // Above 1 unit, one unit moves; otherwise the selected row's quantity is
                        // added to the target and the matched source line is set to zero.
                        if (Fields.ToDouble(dtItem1.Rows[index1]["SoLuong"], 0) > 1)
                        {
                            dtItem2.Rows[index2]["SoLuong"] = Fields.ToDouble(dtItem2.Rows[index2]["SoLuong"], 0) + 1;
                            dtItem1.Rows[index1]["SoLuong"] = Fields.ToDouble(dtItem1.Rows[index1]["SoLuong"], 0) - 1;
                        }
                        else
                        {
                            dtItem2.Rows[index2]["SoLuong"] = Fields.ToDouble(dtItem2.Rows[index2]["SoLuong"], 0) + Fields.ToDouble(drItem1["SoLuong"], 0);
                            dtItem1.Rows[index1]["SoLuong"] = 0;
                        }
                        dtItem1.Rows[index1]["TienHang"] = Fields.ToDouble(dtItem1.Rows[index1]["SoLuong"], 0) * Fields.ToDouble(dtItem1.Rows[index1]["GiaBan"], 0);
                        dtItem1.Rows[index1]["TienCK"] = (Fields.ToDouble(dtItem1.Rows[index1]["SoLuong"], 0) * Fields.ToDouble(dtItem1.Rows[index1]["GiaBan"], 0) * Fields.ToDouble(dtItem1.Rows[index1]["CK"], 0)) / 100;
                        dtItem1.Rows[index1]["ThanhTien"] = Fields.ToDouble(dtItem1.Rows[index1]["TienHang"], 0) - Fields.ToDouble(dtItem1.Rows[index1]["TienCK"], 0);

                        // Removed once its quantity is zero, for the same reason as in the
                        // new-line branch.
                        if (Fields.ToDouble(dtItem1.Rows[index1]["SoLuong"], 0) == 0)
                        {
                            dtItem1.Rows.Remove(dtItem1.Rows[index1]);
                        }

                        // Target totals are rebuilt from the increased quantity at the line's
                        // existing price and discount.
                        double dbTienHang = Fields.ToDouble(dtItem2.Rows[index2]["SoLuong"], 0) * Fields.ToDouble(dtItem2.Rows[index2]["GiaBan"], 0);
                        dtItem2.Rows[index2]["TienHang"] = dbTienHang;

                        double dbTienCK = Fields.ToDouble(dbTienHang * Fields.ToDouble(dtItem2.Rows[index2]["CK"], 0) / 100.0, 0);
                        dtItem2.Rows[index2]["TienCK"] = dbTienCK;
                        dtItem2.Rows[index2]["ThanhTien"] = dbTienHang - dbTienCK;
                    }
                }
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
            }
        }

        /// <summary>
        /// Moves every source line to the target. For a time-billed bill moved to another area, it
        /// then bills the time spent so far at the source area's rates as TienGio2 lines on the
        /// target.
        /// </summary>
        private void btnAllLeft_Click(object sender, EventArgs e)
        {
            // Does nothing until both a target area and a target table are chosen.
            if (Convert.ToString(cboMaKV02.aaValueCode) == "" || Convert.ToString(cboMaBan02.aaValueCode) == "") return;

            // Each call moves one unit of the selected row, so the loop keeps calling it until the
            // left grid has no selected row. If btlLeft_Click makes no progress, for example when
            // the repricing question is cancelled, the move-all stops here.
            while (gLeft.Row > 0)
            {
                // Row count and total quantity are taken before the call; if neither changes, the
                // method returns and the time charge below is skipped.
                int intSoDong = dtItem1.Rows.Count;
                double dbSoLuong = Fields.ToDouble(DataUtil.Sum_Col(dtItem1, "SoLuong"), 0);
                btlLeft_Click(null, null);
                if ((dtItem1.Rows.Count == intSoDong) && (Fields.ToDouble(DataUtil.Sum_Col(dtItem1, "SoLuong"), 0) == dbSoLuong)) return;
            }

            // Runs once the loop finds no selected source row, and only when the bill is
            // time-billed and the target area differs from the source area.
            if (bTinhGio & (Convert.ToString(cboMaKV01.aaValueCode) != Convert.ToString(cboMaKV02.aaValueCode)))
            {
                DataTable dtInfoTinhGio = new DataTable();
                // Time is charged from the source bill's entry date, hour and minute (NgayVao1,
                // GioVao1, PhutVao1) up to now, at the source area with the code from
                // LayMaTinhGio; each returned row becomes one target line.
                dtInfoTinhGio = BillBanHang.TinhTienGio(Convert.ToString(cboMaKV01.aaValueCode), BillBanHang.LayMaTinhGio(), Convert.ToDateTime(dtInfo1.Rows[0]["NgayVao1"]), Convert.ToInt32(dtInfo1.Rows[0]["GioVao1"]), Convert.ToInt32(dtInfo1.Rows[0]["PhutVao1"]), DateTime.Now, DateTime.Now.Hour, DateTime.Now.Minute, 0);

                if (dtInfoTinhGio.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtInfoTinhGio.Rows)
                    {
                        drItem2 = dtItem2.NewRow();

                        // Using TienGio2 keeps these lines separate in btlLeft_Click and counts
                        // them in TinhTongSoGioVaTienGio; each line records the source area and
                        // table and the entry and exit times.
                        drItem2["MaHang"] = "TienGio2";
                        drItem2["TenHang"] = dr["TenGio"];
                        drItem2["SoLuong"] = dr["SoGio"];
                        drItem2["GiaBan"] = dr["DonGia"];
                        drItem2["CK"] = 0;
                        drItem2["TienCK"] = 0;
                        drItem2["TienHang"] = dr["SoTien"];
                        // ThanhTien starts as the returned SoTien with no discount.
                        drItem2["ThanhTien"] = Fields.ToDouble(drItem2["TienHang"], 0) - Fields.ToDouble(drItem2["TienCK"], 0);
                        drItem2["GhiChu"] = dr["GhiChu"];
                        drItem2["TrangThai"] = 0;
                        drItem2["ID"] = 0;
                        drItem2["ID1"] = strMaPhieu;
                        drItem2["Huy"] = 0;
                        drItem2["GiaTruoc"] = 0;
                        drItem2["GiaVon"] = 0;
                        drItem2["KhuyenMai"] = 0;
                        drItem2["CK2"] = 0;
                        drItem2["TienCK2"] = 0;
                        drItem2["MaKho"] = "KBH";
                        drItem2["STTien"] = 0;
                        drItem2["STCK"] = 0;
                        drItem2["KhuVuc"] = cboMaKV01.aaValueCode;
                        drItem2["Ban"] = txtMaBan.Text;
                        drItem2["NgayVao"] = dtInfo1.Rows[0]["NgayVao1"];
                        drItem2["GioVao"] = dtInfo1.Rows[0]["GioVao1"];
                        drItem2["PhutVao"] = dtInfo1.Rows[0]["PhutVao1"];
                        drItem2["NgayRa"] = DateTime.Now;
                        drItem2["GioRa"] = DateTime.Now.Hour;
                        drItem2["PhutRa"] = DateTime.Now.Minute;

                        if (dtChietKhauHangHoa != null)
                        {
                            // A discount rule applies only when exactly one rule exists for
                            // TienGio2.
                            if (dtChietKhauHangHoa.Select("MaHang = '" + drItem2["MaHang"] + "'").Length == 1)
                            {
                                DataRow[] drCK;

                                drCK = dtChietKhauHangHoa.Select("MaHang = '" + drItem2["MaHang"] + "'");

                                // STCK is compared as text. False means a percentage: for 2 hours
                                // at 30000 with CK 10, TienCK is 6000 and ThanhTien 54000. A value
                                // that is neither False nor True leaves TienCK at 0.
                                if (Convert.ToString(drCK[0]["STCK"]) == "False")
                                {
                                    drItem2["CK"] = drCK[0]["CK"];
                                    drItem2["STCK"] = false;
                                    drItem2["TienCK"] = Fields.ToDouble(Information.IsDBNull(drItem2["SoLuong"]) ? 0 : drItem2["SoLuong"], 0) * Fields.ToDouble(Information.IsDBNull(drItem2["GiaBan"]) ? 0 : drItem2["GiaBan"], 0) * Fields.ToDouble(Information.IsDBNull(drItem2["CK"]) ? 0 : drItem2["CK"], 0) / 100;
                                }
                                else if (Convert.ToString(drCK[0]["STCK"]) == "True")
                                {
                                    // True means a fixed amount, and CK is derived back from it:
                                    // TienCK 5000 on 2 × 30000 gives CK 8.33. CK stays unchanged
                                    // when either the amount or the line value is zero.
                                    drItem2["TienCK"] = drCK[0]["TienCK"];
                                    drItem2["STCK"] = true;
                                    if ((Fields.ToDouble(Information.IsDBNull(drItem2["TienCK"]) ? 0 : drItem2["TienCK"], 0) != 0) & (Fields.ToDouble(Fields.ToDouble(Information.IsDBNull(drItem2["SoLuong"]) ? 0 : drItem2["SoLuong"], 0) * Fields.ToDouble(Information.IsDBNull(drItem2["GiaBan"]) ? 0 : drItem2["GiaBan"], 0), 0) != 0))
                                    {
                                        drItem2["CK"] = Fields.ToDouble(Fields.ToDouble(Information.IsDBNull(drItem2["TienCK"]) ? 0 : drItem2["TienCK"], 0) * 100 / (Fields.ToDouble(Information.IsDBNull(drItem2["SoLuong"]) ? 0 : drItem2["SoLuong"], 0) * Fields.ToDouble(Information.IsDBNull(drItem2["GiaBan"]) ? 0 : drItem2["GiaBan"], 0)), 0);
                                    }
                                }
                                // ThanhTien is rebuilt from quantity times price minus TienCK,
                                // replacing the SoTien-based value set above.
                                drItem2["ThanhTien"] = Fields.ToDouble(Information.IsDBNull(drItem2["SoLuong"]) ? 0 : drItem2["SoLuong"], 0) * Fields.ToDouble(Information.IsDBNull(drItem2["GiaBan"]) ? 0 : drItem2["GiaBan"], 0) - Fields.ToDouble(Information.IsDBNull(drItem2["TienCK"]) ? 0 : drItem2["TienCK"], 0);
                            }
                        }
                        dtItem2.Rows.Add(drItem2);
                    }

                    // Totals the time lines into the source header and restarts its entry time at
                    // now, so a later time charge computed from these fields starts at the move.
                    TinhTongSoGioVaTienGio();
                    dtInfo1.Rows[0]["NgayVao1"] = DateTime.Now;
                    dtInfo1.Rows[0]["GioVao1"] = DateTime.Now.Hour;
                    dtInfo1.Rows[0]["PhutVao1"] = DateTime.Now.Minute;
                }
            }
        }

        /// <summary>
        /// Saves the in-memory result. Each branch writes inside one transaction; any exception
        /// rolls back, shows the error and leaves the form open.
        /// </summary>
        private void btnF4_Click(object sender, EventArgs e)
        {
            Db.ExeNoTran(delegate(TalriRoData.DbExecutor db)
            {
                try
                {
                    // The branch is chosen from what is left on the left grid and whether the
                    // target table already has a bill: nothing left and no bill at the target
                    // means the whole bill moves, nothing left with a bill there means a merge,
                    // and items left on both sides means a split. Any other state saves nothing
                    // and leaves the form open.
                    if ((dtItem1.Rows.Count == 0) & (dtInfo2.Rows.Count == 0)) // chuyển bàn
                    {
                        // Move: the source header is reused with the new area and table and keeps
                        // its ID1.
                        dtInfo1.Rows[0]["MaKV"] = cboMaKV02.aaValueCode;
                        dtInfo1.Rows[0]["MaBan"] = cboMaBan02.aaValueCode;

                        db.BeginTransaction();

                        db.UpdateTable("Select * from S04T_HOADONBAN_INFO_tmp", dtInfo1);

                        // Here dtItem2 holds every line, because the target had no bill and the
                        // source is empty; all lines take the source bill ID.
                        foreach (DataRow dr in dtItem2.Rows)
                        {
                            dr["ID1"] = dtInfo1.Rows[0]["ID1"];
                        }

                        // SetAdded works only on Unchanged rows, so AcceptChanges runs first;
                        // after that every line is inserted.
                        dtItem2.AcceptChanges();
                        foreach (DataRow dr in dtItem2.Rows)
                        {
                            dr.SetAdded();
                        }

                        // The bill's old lines are deleted before the full set is inserted, so the
                        // new set replaces them.
                        db.ExecNonQuery("Delete S04T_HOADONBAN_ITEM_tmp where ID1 = @ID1",
                            "@ID1", SqlDbType.NVarChar, dtInfo1.Rows[0]["ID1"]);
                        db.UpdateTable("Select * from S04T_HOADONBAN_ITEM_tmp", dtItem2);

                        db.Commit();

                        // These values are passed to aaReloadChungTu when the form closes.
                        aaMaPhieu = Convert.ToString(dtInfo1.Rows[0]["ID1"]);
                        aaMaPhieu2 = "";
                        aaMaKV = Convert.ToString(dtInfo1.Rows[0]["MaKV"]);
                        aaTenKV = Convert.ToString(cboMaKV02.aaValueName);
                        aaMaBan = Convert.ToString(dtInfo1.Rows[0]["MaBan"]);

                        // Records the move with the source bill IDs, the source table and both
                        // area and table selections.
                        BillBanHang.GhiLogChuyenGopBan(Convert.ToString(dtInfo1.Rows[0]["ID1"]), Convert.ToString(dtInfo1.Rows[0]["ID2"]), txtMaBan.Text, cboMaKV01.SelectedValue, cboMaBan02.SelectedValue, cboMaKV02.SelectedValue, "ChuyenBan", db);
                    }
                    else if ((dtItem1.Rows.Count == 0) & (dtInfo2.Rows.Count > 0)) // gộp bàn
                    {
                        // Merge: moved lines take the target bill ID; the target's own lines
                        // already carry it and are updated only if they changed.
                        foreach (DataRow dr in dtItem2.Rows)
                        {
                            dr["ID1"] = dtInfo2.Rows[0]["ID1"];
                        }

                        // A target whose status is 0 takes the source bill's status.
                        if (Fields.ToDouble(dtInfo2.Rows[0]["TrangThai"], 0) == 0)
                        {
                            dtInfo2.Rows[0]["TrangThai"] = dtInfo1.Rows[0]["TrangThai"];
                        }

                        // When only the source has a return slip, the slip is copied, re-keyed to
                        // the target bill, area and table, and marked for insert.
                        if (dtReturnInfo1.Rows.Count > 0 & dtReturnInfo2.Rows.Count == 0)
                        {
                            dtReturnInfo2 = dtReturnInfo1.Copy();
                            dtReturnItem2 = dtReturnItem1.Copy();

                            dtReturnInfo2.Rows[0].SetAdded();
                            dtReturnInfo2.Rows[0]["ID1"] = dtInfo2.Rows[0]["ID1"];
                            dtReturnInfo2.Rows[0]["MaKV"] = dtInfo2.Rows[0]["MaKV"];
                            dtReturnInfo2.Rows[0]["MaBan"] = dtInfo2.Rows[0]["MaBan"];
                            foreach (DataRow dr in dtReturnItem2.Rows)
                            {
                                dr.SetAdded();
                                dr["ID1"] = dtInfo2.Rows[0]["ID1"];
                            }
                        }
                        else if (dtReturnInfo1.Rows.Count > 0 & dtReturnInfo2.Rows.Count > 0)
                        {
                            // When both have a return slip, the source return lines are appended
                            // to the target slip under the target bill ID.
                            foreach (DataRow dr in dtReturnItem1.Rows)
                            {
                                drReturnItem2 = dtReturnItem2.NewRow();
                                drReturnItem2.ItemArray = dr.ItemArray;
                                drReturnItem2["ID1"] = dtInfo2.Rows[0]["ID1"];
                                dtReturnItem2.Rows.Add(drReturnItem2);
                            }
                        }

                        // The target header is recalculated from the merged lines before anything
                        // is written.
                        TinhTongTien(ref dtInfo2, ref dtItem2, ref dtReturnInfo2, ref dtReturnItem2);

                        db.BeginTransaction();

                        // The target is written first; then the source bill's return lines, return
                        // header, lines and header are deleted by strMaPhieu in the same
                        // transaction.
                        db.UpdateTable("Select * from S04T_HOADONBAN_INFO_tmp", dtInfo2);
                        db.UpdateTable("Select * from S04T_HOADONBAN_ITEM_tmp", dtItem2);

                        db.UpdateTable("Select * from S04T_PhieuTraHangKH_INFO_tmp", dtReturnInfo2);
                        db.UpdateTable("Select * from S04T_PhieuTraHangKH_ITEM_tmp", dtReturnItem2);

                        db.ExecNonQuery("Delete S04T_PhieuTraHangKH_ITEM_tmp where ID1 = @ID1",
                                        "@ID1", SqlDbType.NVarChar, strMaPhieu);

                        db.ExecNonQuery("Delete S04T_PhieuTraHangKH_INFO_tmp where ID1 = @ID1",
                                        "@ID1", SqlDbType.NVarChar, strMaPhieu);

                        db.ExecNonQuery("Delete S04T_HOADONBAN_ITEM_tmp where ID1 = @ID1",
                                    "@ID1", SqlDbType.NVarChar, strMaPhieu);
                        db.ExecNonQuery("Delete S04T_HOADONBAN_INFO_tmp where ID1 = @ID1",
                                        "@ID1", SqlDbType.NVarChar, strMaPhieu);

                        db.Commit();

                        // The merged bill is reported as the target bill, with its area and table.
                        aaMaPhieu = Convert.ToString(dtInfo2.Rows[0]["ID1"]);
                        aaMaPhieu2 = "";
                        aaMaKV = Convert.ToString(dtInfo2.Rows[0]["MaKV"]);
                        aaTenKV = Convert.ToString(cboMaKV02.aaValueName);
                        aaMaBan = Convert.ToString(dtInfo2.Rows[0]["MaBan"]);

                        BillBanHang.GhiLogChuyenGopBan(Convert.ToString(dtInfo1.Rows[0]["ID1"]), Convert.ToString(dtInfo1.Rows[0]["ID2"]), txtMaBan.Text, cboMaKV01.SelectedValue, cboMaBan02.SelectedValue, cboMaKV02.SelectedValue, "GopBan", db);
                    }
                    else if (dtItem1.Rows.Count > 0 & dtItem2.Rows.Count > 0) // tách bàn
                    {
                        // True when the target table had no bill and a new one is built from a
                        // copy of the source header.
                        bool ThemHoaDonBan = false;

                        if (dtInfo2.Rows.Count == 0)
                        {
                            // The copied header becomes a new row with a fresh ID1 from the
                            // counter, customer KhachLe, the target area and table, and Field3 set
                            // to now, which btlLeft_Click reads as the target's pricing time.
                            dtInfo2 = dtInfo1.Copy();
                            dtInfo2.Rows[0].SetAdded();
                            dtInfo2.Rows[0]["ID1"] = TalriRo.ModCounter.HDBanLe.GetID1();
                            dtInfo2.Rows[0]["MaKH"] = "KhachLe";
                            dtInfo2.Rows[0]["MaKV"] = cboMaKV02.aaValueCode;
                            dtInfo2.Rows[0]["MaBan"] = cboMaBan02.aaValueCode;
                            dtInfo2.Rows[0]["Field3"] = DateTime.Now;
                            dtInfo2.Rows[0]["Field5"] = DateTime.Now.ToString("HH:mm:ss");
                            ThemHoaDonBan = true;
                            foreach (DataRow dr in dtItem2.Rows)
                            {
                                dr["ID1"] = dtInfo2.Rows[0]["ID1"];
                            }
                        }
                        else if(dtInfo2.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dtItem2.Rows)
                            {
                                dr["ID1"] = dtInfo2.Rows[0]["ID1"];
                            }
                        }

                        // All remaining source lines are re-inserted after the delete below, so
                        // they must be Added, which SetAdded allows only after AcceptChanges.
                        dtItem1.AcceptChanges();
                        foreach (DataRow dr in dtItem1.Rows)
                        {
                            dr.SetAdded();
                        }

                        // Each header is recalculated from its own lines and return slip before
                        // saving.
                        TinhTongTien(ref dtInfo1, ref dtItem1, ref dtReturnInfo1, ref dtReturnItem1);
                        TinhTongTien(ref dtInfo2, ref dtItem2, ref dtReturnInfo2, ref dtReturnItem2);

                        db.BeginTransaction();

                        // The source header is updated, then its lines are deleted and inserted
                        // again.
                        db.UpdateTable("Select * from S04T_HOADONBAN_INFO_tmp", dtInfo1);

                        db.ExecNonQuery("Delete S04T_HOADONBAN_ITEM_tmp where ID1 = @ID1",
                                "@ID1", SqlDbType.NVarChar, strMaPhieu);
                        db.UpdateTable("Select * from S04T_HOADONBAN_ITEM_tmp", dtItem1);

                        if (ThemHoaDonBan)
                        {
                            db.UpdateTable("Select * from S04T_HOADONBAN_INFO_tmp", dtInfo2);

                            // A new target bill is written first so the database can give it its
                            // identity value; the row is then read back by @@IDENTITY, and ID1
                            // is extended with "_" and that IDTuTang, so the target items get the
                            // final key before they are saved. @@IDENTITY is per session, so it
                            // returns the row inserted on this connection.
                            long IDTuTang = Fields.ToLong(
                                db.ExecQuery_Scalar("select @@IDENTITY"), 0);
                            dtInfo2 = db.ExecQuery_ReturnTable("Select top 1 * from S04T_HOADONBAN_INFO_tmp where IDTuTang = @IDTuTang",
                                                        "@IDTuTang", SqlDbType.BigInt, IDTuTang);
                            TalriRo.ModCounter.HDBanLe.IncreID1(db);
                            // ID1 gets "_" and the identity value appended, so an IDTuTang of 57
                            // adds "_57".
                            dtInfo2.Rows[0]["ID1"] = dtInfo2.Rows[0]["ID1"] + "_" + dtInfo2.Rows[0]["IDTuTang"];

                            // Target lines take the final ID1 and Huy 0; deleted or detached rows
                            // are skipped because their values cannot be set.
                            foreach (DataRow dr in dtItem2.Rows)
                            {
                                if ((dr.RowState != DataRowState.Deleted) & (dr.RowState != DataRowState.Detached))
                                {
                                    dr["ID1"] = dtInfo2.Rows[0]["ID1"];
                                    dr["Huy"] = 0;
                                }
                            }
                            TalriRo.ModCounter.HDBanLe.IncreID1(db);
                        }

                        // Saves the target header, which for a new bill carries the extended ID1,
                        // and then the target lines.
                        db.UpdateTable("Select * from S04T_HOADONBAN_INFO_tmp", dtInfo2);
                        db.UpdateTable("Select * from S04T_HOADONBAN_ITEM_tmp", dtItem2);

                        db.Commit();

                        // aaMaPhieu stays the source bill and aaMaPhieu2 is the target bill; the
                        // area code, area name and table come from the source.
                        aaMaPhieu = Convert.ToString(dtInfo1.Rows[0]["ID1"]);
                        aaMaPhieu2 = Convert.ToString(dtInfo2.Rows[0]["ID1"]);
                        aaMaKV = Convert.ToString(dtInfo1.Rows[0]["MaKV"]);
                        aaTenKV = Convert.ToString(cboMaKV01.aaValueName);
                        aaMaBan = Convert.ToString(dtInfo1.Rows[0]["MaBan"]);

                        BillBanHang.GhiLogChuyenGopBan(Convert.ToString(dtInfo1.Rows[0]["ID1"]), Convert.ToString(dtInfo1.Rows[0]["ID2"]), txtMaBan.Text, cboMaKV01.SelectedValue, cboMaBan02.SelectedValue, cboMaKV02.SelectedValue, "TachBan", db);
                    }
                    else return;
                    // Reached only when a branch has committed; the else above returns without
                    // setting the flag, so the form stays open.
                    isTachBan = true;
                    Close();
                }
                catch (Exception ex)
                {
                    // Undoes every write of the branch; the in-memory tables keep their edits.
                    db.Rollback();
                    Msg.CommonError(ex);
                }
            });
        }

        #endregion
    }
}
