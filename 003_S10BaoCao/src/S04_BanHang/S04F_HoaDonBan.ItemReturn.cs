/*
 * Handles returning goods from the open sale bill one unit at a time: a right-button double-click
 * on an item row moves one unit of that row into the return tables (dtReturnItem lines plus a
 * single dtReturnInfo header) and takes it off dtItem. The grid row index, item status and form
 * controls decide which path runs, and each path reprices both tables before TinhTien,
 * LuuHoaDon_Tmp and LuuHoaDon_Tmp_AfterSave run in that order. When the bill ends up with no
 * items, no returns and no hourly billing, the bill is deleted and every table and grid is reset.
 * The rest of the file fetches and advances the bill-number counters, starts hourly billing for
 * the chosen table, and shows or hides the hourly-charge panel.
 */
using C1.Win.C1FlexGrid;
using MetroFramework.Forms;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using FastReport;
using FastReport.Utils;
using TalriRo;
using TalriRoData;
using PrineVo;
using PrineVo.Views;
using Bill_Modules.Bill_BanHang;
namespace S04_BanHang
{
    public partial class S04F_HoaDonBan : Form
    {
        /// <summary>
        /// Each accepted double-click returns exactly one unit. Items with status 0, 1 or 2 go
        /// through the same steps: log the unit in dtReturnItem, refresh the dtReturnInfo totals,
        /// then reduce the source row. Only the permission gate in front of those steps differs
        /// between the statuses.
        /// </summary>
        private void gItem_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Nếu nhấn click chuột trái thì out luôn, không xử lý gì cả !
            if (e.Button != MouseButtons.Right) return;
            // Nếu row <= 0 hoặc là mã hàng Tiền giò thì out luôn, không xử lý tiếp.
            if (gItem.Row <= 0 || Convert.ToString(gItem[gItem.Row, "MaHang"]).ToLower() == "TienGio".ToLower() || Convert.ToString(gItem[gItem.Row, "MaHang"]).ToLower() == "TienGio2".ToLower()) return;

            // All four values are read before any table changes. DonGia becomes the price of a
            // newly created return line.
            string MaHang = Convert.ToString(gItem[gItem.Row, "MaHang"]);
            double SoLuong = Fields.ToDouble(gItem[gItem.Row, "SoLuong"]);
            double DonGia = Fields.ToDouble(gItem[gItem.Row, "GiaBan"]);
            int TrangThai = Convert.ToInt32(gItem[gItem.Row, "TrangThai"]);
            // Only rows holding at least one whole unit can be returned here. A row with 0.5 goes
            // to the warning at the end instead.
            if (SoLuong >= 1)
            {

                #region TrangThai == 0
                #region co trang thai = 0
                // A status 0 row always loses a unit. The return is written to dtReturnItem only
                // when BillThamSo.GhiNhanTraMon is 1, so with any other setting the unit simply
                // disappears from the bill.
                if (TrangThai == 0)
                {
                    // Ghi nhận trả món.
                    if (BillThamSo.GhiNhanTraMon == 1)
                    {
                        // Single quotes in the code are doubled so the Select filter stays valid.
                        // Field1 = 1 is set on every return line created here, so repeated returns
                        // of the same item and status pile into one line.
                        DataRow[] dr = dtReturnItem.Select("MaHang = '" + MaHang.Replace("'", "''") + "' and TrangThai = 0 and Field1 = 1");
                        if (dr.Length == 0)
                        {
                            // Add 1 row mới.
                            this.drReturnItem = this.dtReturnItem.NewRow();
                            // The row joins the table before its columns are filled, so any
                            // non-null constraint on dtReturnItem must accept the row's initial
                            // values at Add time.
                            this.dtReturnItem.Rows.Add(this.drReturnItem);
                            this.drReturnItem["ID1"] = this.txtID1.Text;
                            this.drReturnItem["MaHang"] = MaHang;
                            this.drReturnItem["SoLuong"] = 1;
                            this.drReturnItem["GiaBan"] = DonGia;
                            this.drReturnItem["GiaVon"] = 0;
                            this.drReturnItem["GiaTruoc"] = 0;
                            this.drReturnItem["KhuyenMai"] = 0;
                            // Always 1 × DonGia at this point. For example, a price of 45000 gives
                            // TienHang and ThanhTien of 45000.
                            this.drReturnItem["TienHang"] = Fields.ToDouble(drReturnItem["SoLuong"]) * Fields.ToDouble(drReturnItem["GiaBan"]);
                            this.drReturnItem["CK"] = 0;
                            this.drReturnItem["TienCK"] = 0;
                            this.drReturnItem["CK2"] = 0;
                            this.drReturnItem["TienCK2"] = 0;
                            this.drReturnItem["ThanhTien"] = drReturnItem["TienHang"];
                            // Return lines are always booked to warehouse code "KBH", and Field2
                            // stamps the time of the first unit only.
                            this.drReturnItem["MaKho"] = "KBH";
                            this.drReturnItem["Huy"] = 0;
                            this.drReturnItem["TrangThai"] = TrangThai;
                            this.drReturnItem["Field1"] = 1;
                            this.drReturnItem["Field2"] = System.DateTime.Now;
                        }
                        else if (dr.Length != 0)
                        {
                            // The row's position is kept in the RowReturnItem field, and the next
                            // three lines address the row through it.
                            this.RowReturnItem = this.dtReturnItem.Rows.IndexOf(dr[0]);
                            dtReturnItem.Rows[RowReturnItem]["SoLuong"] = Fields.ToDouble(dtReturnItem.Rows[RowReturnItem]["SoLuong"]) + 1;
                            // The line is repriced with its own stored GiaBan, not the current
                            // DonGia. A line at 2 × 50000 becomes 3 × 50000 = 150000.
                            dtReturnItem.Rows[RowReturnItem]["TienHang"] = Fields.ToDouble(dtReturnItem.Rows[RowReturnItem]["SoLuong"]) * Fields.ToDouble(dtReturnItem.Rows[RowReturnItem]["GiaBan"]);
                            dtReturnItem.Rows[RowReturnItem]["ThanhTien"] = dtReturnItem.Rows[RowReturnItem]["TienHang"];
                        }

                        // dtReturnInfo holds at most one header per bill. It is created on the
                        // first return and copies the bill's ids, dates, staff, customer, tax code
                        // and table at that moment.
                        if (this.dtReturnInfo.Rows.Count == 0)
                        {
                            this.drReturnInfo = this.dtReturnInfo.NewRow();
                            this.dtReturnInfo.Rows.Add(this.drReturnInfo);
                            this.drReturnInfo["ID1"] = this.txtID1.Text;
                            this.drReturnInfo["ID2"] = this.txtID2.Text;
                            this.drReturnInfo["NgayLap"] = this.dtpNgayLap.Value;
                            this.drReturnInfo["NgayHT"] = this.dtpNgayHT.Value;
                            this.drReturnInfo["MaNVLap"] = this.cboMaNVLap.aaValueCode;
                            this.drReturnInfo["NVPVu"] = this.cboNVPVu.aaValueCode;
                            this.drReturnInfo["NVchonMon"] = this.cboNVChonMon.aaValueCode;
                            this.drReturnInfo["MaKH"] = this.cboMaKH.aaValueCode;
                            this.drReturnInfo["ThueSuat"] = this.cboThueSuat.aaValueCode;
                            this.drReturnInfo["ChiPhi"] = 0;
                            this.drReturnInfo["SiLe"] = 1;
                            this.drReturnInfo["TienHang"] = DataUtil.Sum_Col(this.dtReturnItem, "TienHang");
                            this.drReturnInfo["CK"] = 0;
                            this.drReturnInfo["TienCK"] = 0;
                            this.drReturnInfo["TienThue"] = 0;
                            this.drReturnInfo["PhiPhucVu"] = 0;
                            this.drReturnInfo["TienPhiPhucVu"] = 0;
                            this.drReturnInfo["TamUng"] = 0;
                            // TongTien is set equal to TienHang, with discount, tax, service fee
                            // and advance all zero. The return total is just the sum of the return
                            // lines.
                            this.drReturnInfo["TongTien"] = DataUtil.Sum_Col(this.dtReturnItem, "TienHang");
                            this.drReturnInfo["Huy"] = 0;
                            this.drReturnInfo["MaKV"] = this.txtMaKV.Text;
                            this.drReturnInfo["MaBan"] = this.txtMaBan.Text;
                        }
                        else
                        {
                            // Update Tổng tiền hàng.
                            dtReturnInfo.Rows[0]["TienHang"] = DataUtil.Sum_Col(this.dtReturnItem, "TienHang");
                            // Later returns only refresh the totals and the area/table codes. The
                            // ids, dates and staff from the first return stay as they were.
                            dtReturnInfo.Rows[0]["TongTien"] = DataUtil.Sum_Col(this.dtReturnItem, "TienHang");
                            dtReturnInfo.Rows[0]["MaKV"] = this.txtMaKV.Text;
                            dtReturnInfo.Rows[0]["MaBan"] = this.txtMaBan.Text;
                        }
                    }

                    // Thì trả hàng nó theo cách dưới.
                    this.RowItem = (gItem.Row - 1);
                    // RowItem maps the grid row to the data row: grid row 3 is dtItem.Rows[2].
                    dtItem.Rows[RowItem]["SoLuong"] = Fields.ToDouble(dtItem.Rows[RowItem]["SoLuong"]) - 1;
                    dtItem.Rows[RowItem]["TienHang"] = CoreCols.GetDouble("SoLuong", dtItem.Rows[RowItem]) * CoreCols.GetDouble("GiaBan", dtItem.Rows[RowItem]);
                    // When STCK is false the discount percent is kept and the amount follows:
                    // 90000 × 10 / 100 = 9000. When STCK is true the amount is kept and the
                    // percent follows: 9000 × 100 / 90000 = 10.
                    if (Convert.ToBoolean(dtItem.Rows[RowItem]["STCK"]) == false) dtItem.Rows[RowItem]["TienCK"] = (Fields.ToDouble(this.dtItem.Rows[RowItem]["TienHang"]) * Fields.ToDouble(this.dtItem.Rows[RowItem]["CK"])) / 100;
                    else dtItem.Rows[RowItem]["CK"] = (Fields.ToDouble(dtItem.Rows[RowItem]["TienCK"]) * 100) / Fields.ToDouble(dtItem.Rows[RowItem]["TienHang"]);
                    // ThanhTien is always the line amount minus the discount amount after the step
                    // above.
                    dtItem.Rows[RowItem]["ThanhTien"] = Fields.ToDouble(dtItem.Rows[RowItem]["TienHang"]) - Fields.ToDouble(dtItem.Rows[RowItem]["TienCK"]);
                    // Removing the last unit deletes the item line. Later steps see the changed
                    // row count.
                    if (Fields.ToDouble(dtItem.Rows[RowItem]["SoLuong"]) <= 0) dtItem.Rows[RowItem].Delete();
                }
                #endregion
                #region co trang thai 1
                // Status 1 returns need LnkTraMonInCheBien to be enabled. Without it the method
                // leaves before anything changes. This path records the return whatever
                // GhiNhanTraMon is set to.
                if (TrangThai == 1)
                {
                    // Kiểm tra button trả món chế biến có được hiển thị không + có được Enabled không ?
                    if (this.LnkTraMonInCheBien.Enabled == false)
                    {
                        Msg.Warning("User đăng nhập không đủ quyền để trả hàng.", null);
                        return;
                    }

                    // Ghi nhận trả món.
                    DataRow[] dr = dtReturnItem.Select("MaHang = '" + MaHang.Replace("'", "''") + "' and TrangThai = 1 and Field1 = 1");
                    // From here on, the steps match the status 0 path, with the return line keyed
                    // by TrangThai = 1.
                    if (dr.Length == 0)
                    {
                        // Add 1 row mới.
                        this.drReturnItem = this.dtReturnItem.NewRow();
                        this.dtReturnItem.Rows.Add(this.drReturnItem);
                        this.drReturnItem["ID1"] = this.txtID1.Text;
                        this.drReturnItem["MaHang"] = MaHang;
                        this.drReturnItem["SoLuong"] = 1;
                        this.drReturnItem["GiaBan"] = DonGia;
                        this.drReturnItem["GiaVon"] = 0;
                        this.drReturnItem["GiaTruoc"] = 0;
                        this.drReturnItem["KhuyenMai"] = 0;
                        this.drReturnItem["TienHang"] = Fields.ToDouble(drReturnItem["SoLuong"]) * Fields.ToDouble(drReturnItem["GiaBan"]);
                        this.drReturnItem["CK"] = 0;
                        this.drReturnItem["TienCK"] = 0;
                        this.drReturnItem["CK2"] = 0;
                        this.drReturnItem["TienCK2"] = 0;
                        this.drReturnItem["ThanhTien"] = drReturnItem["TienHang"];
                        this.drReturnItem["MaKho"] = "KBH";
                        this.drReturnItem["Huy"] = 0;
                        this.drReturnItem["TrangThai"] = TrangThai;
                        this.drReturnItem["Field1"] = 1;
                        this.drReturnItem["Field2"] = System.DateTime.Now;
                    }
                    else if (dr.Length != 0)
                    {
                        this.RowReturnItem = this.dtReturnItem.Rows.IndexOf(dr[0]);
                        dtReturnItem.Rows[RowReturnItem]["SoLuong"] = Fields.ToDouble(dtReturnItem.Rows[RowReturnItem]["SoLuong"]) + 1;
                        dtReturnItem.Rows[RowReturnItem]["TienHang"] = Fields.ToDouble(dtReturnItem.Rows[RowReturnItem]["SoLuong"]) * Fields.ToDouble(dtReturnItem.Rows[RowReturnItem]["GiaBan"]);
                        dtReturnItem.Rows[RowReturnItem]["ThanhTien"] = dtReturnItem.Rows[RowReturnItem]["TienHang"];
                    }

                    if (this.dtReturnInfo.Rows.Count == 0)
                    {
                        this.drReturnInfo = this.dtReturnInfo.NewRow();
                        this.dtReturnInfo.Rows.Add(this.drReturnInfo);
                        this.drReturnInfo["ID1"] = this.txtID1.Text;
                        this.drReturnInfo["ID2"] = this.txtID2.Text;
                        this.drReturnInfo["NgayLap"] = this.dtpNgayLap.Value;
                        this.drReturnInfo["NgayHT"] = this.dtpNgayHT.Value;
                        this.drReturnInfo["MaNVLap"] = this.cboMaNVLap.aaValueCode;
                        this.drReturnInfo["NVPVu"] = this.cboNVPVu.aaValueCode;
                        this.drReturnInfo["NVchonMon"] = this.cboNVChonMon.aaValueCode;
                        this.drReturnInfo["MaKH"] = this.cboMaKH.aaValueCode;
                        this.drReturnInfo["ThueSuat"] = this.cboThueSuat.aaValueCode;
                        this.drReturnInfo["ChiPhi"] = 0;
                        this.drReturnInfo["SiLe"] = 1;
                        this.drReturnInfo["TienHang"] = DataUtil.Sum_Col(this.dtReturnItem, "TienHang");
                        this.drReturnInfo["CK"] = 0;
                        this.drReturnInfo["TienCK"] = 0;
                        this.drReturnInfo["TienThue"] = 0;
                        this.drReturnInfo["PhiPhucVu"] = 0;
                        this.drReturnInfo["TienPhiPhucVu"] = 0;
                        this.drReturnInfo["TamUng"] = 0;
                        this.drReturnInfo["TongTien"] = DataUtil.Sum_Col(this.dtReturnItem, "TienHang");
                        this.drReturnInfo["Huy"] = 0;
                        this.drReturnInfo["MaKV"] = this.txtMaKV.Text;
                        this.drReturnInfo["MaBan"] = this.txtMaBan.Text;
                    }
                    else
                    {
                        // Update Tổng tiền hàng.
                        dtReturnInfo.Rows[0]["TienHang"] = DataUtil.Sum_Col(this.dtReturnItem, "TienHang");
                        dtReturnInfo.Rows[0]["TongTien"] = DataUtil.Sum_Col(this.dtReturnItem, "TienHang");
                        dtReturnInfo.Rows[0]["MaKV"] = this.txtMaKV.Text;
                        dtReturnInfo.Rows[0]["MaBan"] = this.txtMaBan.Text;
                    }
                    // Thì trả hàng nó theo cách dưới.
                    this.RowItem = (gItem.Row - 1);
                    dtItem.Rows[RowItem]["SoLuong"] = Fields.ToDouble(dtItem.Rows[RowItem]["SoLuong"]) - 1;
                    dtItem.Rows[RowItem]["TienHang"] = Fields.ToDouble(dtItem.Rows[RowItem]["SoLuong"]) * Fields.ToDouble(dtItem.Rows[RowItem]["GiaBan"]);
                    if (Convert.ToBoolean(dtItem.Rows[RowItem]["STCK"]) == false) dtItem.Rows[RowItem]["TienCK"] = (Fields.ToDouble(this.dtItem.Rows[RowItem]["TienHang"]) * Fields.ToDouble(this.dtItem.Rows[RowItem]["CK"])) / 100;
                    else dtItem.Rows[RowItem]["CK"] = (Fields.ToDouble(dtItem.Rows[RowItem]["TienCK"]) * 100) / Fields.ToDouble(dtItem.Rows[RowItem]["TienHang"]);
                    dtItem.Rows[RowItem]["ThanhTien"] = Fields.ToDouble(dtItem.Rows[RowItem]["TienHang"]) - Fields.ToDouble(dtItem.Rows[RowItem]["TienCK"]);
                    if (Fields.ToDouble(dtItem.Rows[RowItem]["SoLuong"]) <= 0) dtItem.Rows[RowItem].Delete();
                }
                #endregion
                #region co trang thai 2
                // Status 2 returns are gated on btnChoTraMon instead and otherwise follow the same
                // steps. Any other status value skips all three blocks but still runs the
                // recalculation and saves below.
                if (TrangThai == 2)
                {
                    // Kiểm tra button trả món chế biến có được hiển thị không + có được Enabled không ?
                    if (this.btnChoTraMon.Enabled == false)
                    {
                        Msg.Warning("User đăng nhập không đủ quyền để trả hàng.", null);
                        return;
                    }

                    // Ghi nhận trả món.
                    DataRow[] dr = dtReturnItem.Select("MaHang = '" + MaHang.Replace("'", "''") + "' and TrangThai = 2 and Field1 = 1");
                    if (dr.Length == 0)
                    {
                        // Add 1 row mới.
                        this.drReturnItem = this.dtReturnItem.NewRow();
                        this.dtReturnItem.Rows.Add(this.drReturnItem);
                        this.drReturnItem["ID1"] = this.txtID1.Text;
                        this.drReturnItem["MaHang"] = MaHang;
                        this.drReturnItem["SoLuong"] = 1;
                        this.drReturnItem["GiaBan"] = DonGia;
                        this.drReturnItem["GiaVon"] = 0;
                        this.drReturnItem["GiaTruoc"] = 0;
                        this.drReturnItem["KhuyenMai"] = 0;
                        this.drReturnItem["TienHang"] = Fields.ToDouble(drReturnItem["SoLuong"]) * Fields.ToDouble(drReturnItem["GiaBan"]);
                        this.drReturnItem["CK"] = 0;
                        this.drReturnItem["TienCK"] = 0;
                        this.drReturnItem["CK2"] = 0;
                        this.drReturnItem["TienCK2"] = 0;
                        this.drReturnItem["ThanhTien"] = drReturnItem["TienHang"];
                        this.drReturnItem["MaKho"] = "KBH";
                        this.drReturnItem["Huy"] = 0;
                        this.drReturnItem["TrangThai"] = TrangThai;
                        this.drReturnItem["Field1"] = 1;
                        this.drReturnItem["Field2"] = System.DateTime.Now;
                    }
                    else if (dr.Length != 0)
                    {
                        this.RowReturnItem = this.dtReturnItem.Rows.IndexOf(dr[0]);
                        dtReturnItem.Rows[RowReturnItem]["SoLuong"] = Fields.ToDouble(dtReturnItem.Rows[RowReturnItem]["SoLuong"]) + 1;
                        dtReturnItem.Rows[RowReturnItem]["TienHang"] = Fields.ToDouble(dtReturnItem.Rows[RowReturnItem]["SoLuong"]) * Fields.ToDouble(dtReturnItem.Rows[RowReturnItem]["GiaBan"]);
                        dtReturnItem.Rows[RowReturnItem]["ThanhTien"] = dtReturnItem.Rows[RowReturnItem]["TienHang"];
                    }

                    if (this.dtReturnInfo.Rows.Count == 0)
                    {
                        this.drReturnInfo = this.dtReturnInfo.NewRow();
                        this.dtReturnInfo.Rows.Add(this.drReturnInfo);
                        this.drReturnInfo["ID1"] = this.txtID1.Text;
                        this.drReturnInfo["ID2"] = this.txtID2.Text;
                        this.drReturnInfo["NgayLap"] = this.dtpNgayLap.Value;
                        this.drReturnInfo["NgayHT"] = this.dtpNgayHT.Value;
                        this.drReturnInfo["MaNVLap"] = this.cboMaNVLap.aaValueCode;
                        this.drReturnInfo["NVPVu"] = this.cboNVPVu.aaValueCode;
                        this.drReturnInfo["NVchonMon"] = this.cboNVChonMon.aaValueCode;
                        this.drReturnInfo["MaKH"] = this.cboMaKH.aaValueCode;
                        this.drReturnInfo["ThueSuat"] = this.cboThueSuat.aaValueCode;
                        this.drReturnInfo["ChiPhi"] = 0;
                        this.drReturnInfo["SiLe"] = 1;
                        this.drReturnInfo["TienHang"] = DataUtil.Sum_Col(this.dtReturnItem, "TienHang");
                        this.drReturnInfo["CK"] = 0;
                        this.drReturnInfo["TienCK"] = 0;
                        this.drReturnInfo["TienThue"] = 0;
                        this.drReturnInfo["PhiPhucVu"] = 0;
                        this.drReturnInfo["TienPhiPhucVu"] = 0;
                        this.drReturnInfo["TamUng"] = 0;
                        this.drReturnInfo["TongTien"] = DataUtil.Sum_Col(this.dtReturnItem, "TienHang");
                        this.drReturnInfo["Huy"] = 0;
                        this.drReturnInfo["MaKV"] = this.txtMaKV.Text;
                        this.drReturnInfo["MaBan"] = this.txtMaBan.Text;
                    }
                    else
                    {
                        // Update Tổng tiền hàng.
                        dtReturnInfo.Rows[0]["TienHang"] = DataUtil.Sum_Col(this.dtReturnItem, "TienHang");
                        dtReturnInfo.Rows[0]["TongTien"] = DataUtil.Sum_Col(this.dtReturnItem, "TienHang");
                        dtReturnInfo.Rows[0]["MaKV"] = this.txtMaKV.Text;
                        dtReturnInfo.Rows[0]["MaBan"] = this.txtMaBan.Text;
                    }
                    // Thì trả hàng nó theo cách dưới.
                    this.RowItem = (gItem.Row - 1);
                    dtItem.Rows[RowItem]["SoLuong"] = Fields.ToDouble(dtItem.Rows[RowItem]["SoLuong"]) - 1;
                    dtItem.Rows[RowItem]["TienHang"] = Fields.ToDouble(dtItem.Rows[RowItem]["SoLuong"]) * Fields.ToDouble(dtItem.Rows[RowItem]["GiaBan"]);
                    if (Convert.ToBoolean(dtItem.Rows[RowItem]["STCK"]) == false) dtItem.Rows[RowItem]["TienCK"] = (Fields.ToDouble(this.dtItem.Rows[RowItem]["TienHang"]) * Fields.ToDouble(this.dtItem.Rows[RowItem]["CK"])) / 100;
                    else dtItem.Rows[RowItem]["CK"] = (Fields.ToDouble(dtItem.Rows[RowItem]["TienCK"]) * 100) / Fields.ToDouble(dtItem.Rows[RowItem]["TienHang"]);
                    dtItem.Rows[RowItem]["ThanhTien"] = Fields.ToDouble(dtItem.Rows[RowItem]["TienHang"]) - Fields.ToDouble(dtItem.Rows[RowItem]["TienCK"]);
                    if (Fields.ToDouble(dtItem.Rows[RowItem]["SoLuong"]) <= 0) dtItem.Rows[RowItem].Delete();
                }
                #endregion
                #endregion

                // The totals are recomputed before the temporary save, so the saved bill carries
                // the prices already reduced above.
                TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
                LuuHoaDon_Tmp(false);
                LuuHoaDon_Tmp_AfterSave(false);
                // The bill counts as finished only when all three conditions hold: no item lines,
                // no return lines, and hourly billing not running. Non-short-circuit & evaluates
                // all of them.
                if (dtItem.Rows.Count == 0
                  & dtReturnItem.Rows.Count == 0
                  & chkTinhGio.Checked == false)
                {
                    // The stored bill is removed by its ID1 first. Then the in-memory tables are
                    // cleared and the grids are rebound and reformatted.
                    DeleteHoaDonBan(this.txtID1.Text);
                    this.dtInfo.Rows.Clear();
                    this.dtItem.Rows.Clear();
                    this.dtReturnInfo.Rows.Clear();
                    this.dtReturnItem.Rows.Clear();
                    this.gItem.DataSource = this.dtItem;
                    this.FormatGrid_Item();
                    this.gReturn.DataSource = this.dtReturnItem;
                    this.FormatGrid_Return();
                    // A fresh empty header row gives the bound controls a row to show before
                    // RefreshDataControl runs.
                    drInfo = dtInfo.NewRow();
                    dtInfo.Rows.Add(drInfo);
                    RefreshDataControl();
                    lblCurrentBanKhuVuc.Text = "BÀN - KHU VỰC";
                    // The table's cell is recoloured with -1 as the last argument, and the
                    // area/table label goes back to its placeholder text.
                    SetColorTable(iTableRow, iTableCol, -1);
                }
                // RowItem + 1 is the grid row that was clicked. If the grid has shrunk so that row
                // no longer exists, the last remaining row is selected. Otherwise the same
                // position stays selected.
                if ((RowItem + 1) >= (gItem.Rows.Count))
                {
                    gItem.Row = gItem.Rows.Count - 1;
                }
                else if ((RowItem + 1) < (gItem.Rows.Count))
                {
                    gItem.Row = RowItem + 1;
                }
            }
            else if (SoLuong < 1)
            {
                // Fractional quantities below one are refused here and must go through the
                // quick-return tool.
                Msg.Warning("Số lượng nhỏ hơn 1, bạn hãy trả hàng bằng công cụ trả hàng nhanh.", null);
            }
        }
        /// <summary>
        /// Reads the daily bill number for the accounting date in dtpNgayHT. Between midnight and
        /// the hour in BillThamSo.DoanhThuTinhDenNgayHomSau, a bill dated today counts toward the
        /// previous day. For example, with a threshold of 6, at 02:00 on the 15th the counter for
        /// the 14th is used.
        /// </summary>
        private void GetID2()
        {
            DateTime NgayChungTu = dtpNgayHT.Value;
            // Nếu ngày hạch toán trùng với ngày hệ thống có nghĩa là Hóa Đơn trong hôm nay (Giờ vẫn có thể của ngày hôm qua).
            // Và thêm 1 điều kiện, đó là nếu bây giờ hiện tại là giờ trước giờ tham số DoanhThuTinhDenNgayHomSau thì bắt buộc + thêm 1 ngày số âm.
            if (BillBanHang.LayNgayHeThong().ToString("yyyyMMdd") == dtpNgayHT.Value.ToString("yyyyMMdd")
              & System.DateTime.Now.Hour < BillThamSo.DoanhThuTinhDenNgayHomSau) NgayChungTu = NgayChungTu.AddDays(-1);
            // Only reads the number into txtID2. Advancing the counter is left to TangID2.
            this.txtID2.Text = ModCounter.GetCounterNgay("HDBanLe", NgayChungTu);
        }
        /// <summary>
        /// Takes the caller's DbExecutor, so the increment goes through the same executor as the
        /// caller's other database work.
        /// </summary>
        private void TangID2(DbExecutor dbe)
        {
            ModCounter.HDBanLe.IncreID2(dbe);
        }
        // Lấy số ID1
        private void GetID1()
        {
            // Reads the next ID1 without advancing it; TangID1 does the advancing.
            this.txtID1.Text = ModCounter.HDBanLe.GetID1();
        }
        private void TangID1(DbExecutor dbe)
        {
            ModCounter.HDBanLe.IncreID1(dbe);
        }
        /// <summary>
        /// Advances the "HangHoa" counter through the caller's executor.
        /// </summary>
        private void TangCongToHangHoa(DbExecutor dbe)
        {
            ModCounter.GhiTangCounter("HangHoa", dbe);
        }
        /// <summary>
        /// Starts hourly billing for the current table. It needs a bill id and both an area and a
        /// table code; otherwise the box is forced back to unchecked.
        /// </summary>
        private void chkTinhGio_Click(object sender, EventArgs e)
        {
            // Nếu chưa chọn bàn thì không cho check vào chkTinhGio.
            if (string.IsNullOrEmpty(this.txtID1.Text) || this.txtMaKV.Text == "" || this.txtMaBan.Text == "")
            {
                Msg.Warning("Bạn chưa chọn phòng, nhấp chuột vào phòng để chọn!", null);
                this.chkTinhGio.Checked = false;
                return;
            }
            // Only an explicit Yes keeps the box checked. Any other answer leaves hourly billing
            // off.
            if (Msg.Question("Bạn có muốn bắt đầu tính tiền giờ không?", "") == DialogResult.Yes)
            {
                this.chkTinhGio.Checked = true;
                // The checkbox is disabled once billing starts, so it cannot be switched off again
                // from here.
                this.chkTinhGio.Enabled = false;
                this.dtpNgayVao.Value = System.DateTime.Now;
                this.txtGioVao.Text = System.Convert.ToString(System.DateTime.Now.Hour);
                this.txtPhutVao.Text = System.Convert.ToString(System.DateTime.Now.Minute);
                // The start time is copied into the second set of date/hour/minute controls, so
                // both hold the same entry time.
                this.dtpNgayVao1.Value = dtpNgayVao.Value;
                this.txtGioVao1.Text = this.txtGioVao.Text;
                this.txtPhutVao1.Text = this.txtPhutVao.Text;
                this.lblNgayGioVao.Text = "Ngày giờ vào: " + dtpNgayVao.Value.ToString("dd/MM/yyyy") + "   " + this.txtGioVao.Text + ":" + this.txtPhutVao.Text;
                // Recalculate and then save the temporary bill, so the start time is stored with
                // it.
                TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
                LuuHoaDon_Tmp(false);
                LuuHoaDon_Tmp_AfterSave(false);
            }
            else this.chkTinhGio.Checked = false;
        }

        private void lnkTienGio_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Centers the panel in the form. For example, a 1000-wide form and a 400-wide panel
            // give x = 300. The position is recomputed on every click, including clicks that hide
            // it.
            this.pnlTienGio.Location = new System.Drawing.Point((int)System.Math.Round(this.Width / 2d - this.pnlTienGio.Width / 2d), (int)System.Math.Round(this.Height / 2d - this.pnlTienGio.Height / 2d));
            this.pnlTienGio.BringToFront();
            // Each click toggles the panel, so the same link both opens and closes it.
            this.pnlTienGio.Visible = !this.pnlTienGio.Visible;
        }

        /// <summary>
        /// Toggles the same panel without repositioning it, so it reopens wherever the last
        /// centering placed it.
        /// </summary>
        private void LinkLabel6_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.pnlTienGio.Visible = !this.pnlTienGio.Visible;
        }
    }
}
