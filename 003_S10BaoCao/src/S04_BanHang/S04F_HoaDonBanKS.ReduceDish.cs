/*
 * Lowers the quantity of one dish on the open bill held in dtItem and, where required, logs the
 * removed amount as a return in dtReturnItem, with one header row kept in dtReturnInfo. GiamSLMon
 * reads the quantity from txtQty and picks the first row for the dish whose TrangThai is 0, else
 * 1, else 2, rejecting entries larger than that row's quantity. It then adds to or creates the
 * matching return line, recomputes the return header totals, and recalculates the bill row's
 * amounts, deleting the row once its quantity reaches zero. It leaves the form fields RowItem,
 * RowReturnItem, drReturnItem and drReturnInfo pointing at the rows it last touched.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using TalriRo;
using PrineVo;
using PrineVo.Views;
using MetroFramework.Forms;
using MetroFramework;
using Bill_Modules.Bill_BanHang;

namespace S04_BanHang
{
    public partial class S04F_HoaDonBanKS : MetroFramework.Forms.MetroForm
    {

        /// <summary>
        /// Returns false only when an entry is rejected, after showing a warning and focusing
        /// txtQty. It returns true in every other case, including when no row for the dish exists
        /// at all, in which case nothing changes.
        /// </summary>
        private bool GiamSLMon(string mon)
        {
            // Doubling single quotes keeps a code such as O'X from ending the quoted literal in
            // the DataTable.Select filters below; a null code becomes an empty literal.
            string monFilter = (mon ?? "").Replace("'", "''");
            // The three states are tested in a fixed order: 0, then 1, then 2. So a dish with rows
            // in several states is reduced only on its lowest-state row, and only the first match
            // of that state is used.
            var drMon = dtItem.Select("MaHang = '" + monFilter + "' and TrangThai = 0");
            var drMonDaInCheBien = dtItem.Select("MaHang = '" + monFilter + "' and TrangThai = 1");
            var drMonDaInHoaDon = dtItem.Select("MaHang = '" + monFilter + "' and TrangThai = 2");

            // The entry is added to SoLuong further down, so a negative value lowers the quantity.
            // The size checks and the return lines use its absolute value, so both signs pass the
            // check. A blank or unparsable entry becomes 0.
            double nNhanhNhapSL = Fields.ToDouble(txtQty.Text, 0);

            if (drMon.Length != 0)
            {
                this.RowItem = dtItem.Rows.IndexOf(drMon[0]);
                // The 0.001 slack absorbs floating-point error. Example: with SoLuong 2, an entry
                // of -2.0005 passes, but -2.01 is rejected because 2.01 > 2.001.
                if (Math.Abs(nNhanhNhapSL) > Fields.ToDouble(dtItem.Rows[RowItem]["SoLuong"], 0) + 0.001)
                {
                    Msg.Warning("Số lượng nhập trả không được lớn hơn số lượng hiện có (Chưa in chế biến & hóa đơn).", null);
                    this.txtQty.Focus();
                    return false;
                }
                else
                {
                    // Only rows not yet printed make recording the return depend on this setting.
                    // The kitchen-printed and invoice-printed branches below always record it.
                    if (BillThamSo.GhiNhanTraMon == 1)
                    {
                        // A return line is reused only if it is still in the workspace (Field1 =
                        // 1) and has the same dish and state. Otherwise a new line is started, so
                        // each dish and state pair keeps at most one open return line.
                        var drMonTra = dtReturnItem.Select("MaHang = '" + monFilter + "' and TrangThai = 0 and Field1 = 1");
                        if (drMonTra.Length == 0)
                        {
                            // The row is added to the table before its fields are filled. Once
                            // added, every assignment below edits the live row, and drReturnItem
                            // keeps pointing at it after the method ends.
                            drReturnItem = dtReturnItem.NewRow();
                            dtReturnItem.Rows.Add(drReturnItem);
                            drReturnItem["ID1"] = this.ID1;
                            drReturnItem["MaHang"] = mon;
                            drReturnItem["SoLuong"] = Math.Abs(nNhanhNhapSL);
                            // The return is priced at the bill row's GiaBan with every discount
                            // set to zero. So TienHang = |entry| × GiaBan, and ThanhTien copies
                            // it. Example: -2 at 30000 gives 60000.
                            drReturnItem["GiaBan"] = dtItem.Rows[RowItem]["GiaBan"];
                            drReturnItem["GiaVon"] = 0;
                            drReturnItem["GiaTruoc"] = 0;
                            drReturnItem["KhuyenMai"] = 0;
                            drReturnItem["TienHang"] = Operators.MultiplyObject(drReturnItem["SoLuong"], drReturnItem["GiaBan"]);
                            drReturnItem["CK"] = 0;
                            drReturnItem["TienCK"] = 0;
                            drReturnItem["CK2"] = 0;
                            drReturnItem["TienCK2"] = 0;
                            drReturnItem["ThanhTien"] = drReturnItem["TienHang"];
                            drReturnItem["MaKho"] = "KBH";
                            drReturnItem["Huy"] = 0;
                            drReturnItem["TrangThai"] = 0;
                            drReturnItem["Field1"] = 1; // Neu Field1 = 1 --> DataRow nay trong WorkSpace
                            drReturnItem["Field2"] = DateTime.Now; // DatePrint
                        }
                        else if (drMonTra.Length != 0)
                        {
                            RowReturnItem = dtReturnItem.Rows.IndexOf(drMonTra[0]);
                            // Repeated reductions accumulate on the same line. Example: an
                            // existing 1 at 30000 plus an entry of -2 gives SoLuong 3, and
                            // TienHang and ThanhTien become 90000.
                            dtReturnItem.Rows[RowReturnItem]["SoLuong"] = Operators.AddObject(dtReturnItem.Rows[RowReturnItem]["SoLuong"], Math.Abs(nNhanhNhapSL));
                            dtReturnItem.Rows[RowReturnItem]["TienHang"] = Operators.MultiplyObject(dtReturnItem.Rows[RowReturnItem]["SoLuong"], dtReturnItem.Rows[RowReturnItem]["GiaBan"]);
                            dtReturnItem.Rows[RowReturnItem]["ThanhTien"] = dtReturnItem.Rows[RowReturnItem]["TienHang"];
                        }

                        // dtReturnInfo holds a single header row. It is filled from the form only
                        // the first time; later calls just refresh its totals and the area and
                        // table codes in row 0.
                        if (this.dtReturnInfo.Rows.Count == 0)
                        {
                            drReturnInfo = dtReturnInfo.NewRow();
                            dtReturnInfo.Rows.Add(drReturnInfo);
                            drReturnInfo["ID1"] = this.ID1;
                            drReturnInfo["ID2"] = this.ID2;
                            drReturnInfo["NgayLap"] = this.dtpNgayLap.Value;
                            drReturnInfo["NgayHT"] = this.dtpNgayHT.Value;
                            drReturnInfo["MaNVLap"] = BillBanHang.strNVDangNhap;
                            drReturnInfo["NVPVu"] = this.cboNVPVu.aaValueCode;
                            drReturnInfo["NVchonMon"] = this.cboNVChonMon.aaValueCode;
                            drReturnInfo["MaKH"] = this.cboMaKH.aaValueCode;
                            drReturnInfo["ThueSuat"] = GetThueSuat();
                            drReturnInfo["ChiPhi"] = 0;
                            drReturnInfo["SiLe"] = 1;
                            // TienHang and TongTien are both recomputed from the TienHang column
                            // of dtReturnItem rather than adjusted by the new amount. Tax, service
                            // fee and discount stay zero, so the two totals are equal.
                            drReturnInfo["TienHang"] = DataUtil.Sum_Col(dtReturnItem, "TienHang", "");
                            drReturnInfo["CK"] = 0;
                            drReturnInfo["TienCK"] = 0;
                            drReturnInfo["TienThue"] = 0;
                            drReturnInfo["PhiPhucVu"] = 0;
                            drReturnInfo["TienPhiPhucVu"] = 0;
                            drReturnInfo["TamUng"] = 0;
                            drReturnInfo["TongTien"] = DataUtil.Sum_Col(dtReturnItem, "TienHang", "");
                            drReturnInfo["Huy"] = 0;
                            drReturnInfo["MaKV"] = this.txtMaKV.Text;
                            drReturnInfo["MaBan"] = this.txtMaBan.Text;
                        }
                        else
                        {
                            // Only the totals and the area and table codes are refreshed here.
                            // Dates, staff, customer and tax rate keep the values captured when
                            // the header row was created.
                            dtReturnInfo.Rows[0]["TienHang"] = DataUtil.Sum_Col(dtReturnItem, "TienHang", "");
                            dtReturnInfo.Rows[0]["TongTien"] = DataUtil.Sum_Col(dtReturnItem, "TienHang", "");
                            dtReturnInfo.Rows[0]["MaKV"] = this.txtMaKV.Text;
                            dtReturnInfo.Rows[0]["MaBan"] = this.txtMaBan.Text;
                        }
                    }

                    // The bill row is changed only after the return has been logged, so a rejected
                    // entry leaves both tables untouched.
                    dtItem.Rows[RowItem]["SoLuong"] = Fields.ToDouble(dtItem.Rows[RowItem]["SoLuong"], 0) + nNhanhNhapSL;
                    // TienHang is recomputed as SoLuong × GiaBan from the new quantity. Example: 3
                    // at 30000 reduced by -1 gives 2 and 60000.
                    dtItem.Rows[RowItem]["TienHang"] = Operators.MultiplyObject(dtItem.Rows[RowItem]["SoLuong"], dtItem.Rows[RowItem]["GiaBan"]);
                    // When STCK is false, the discount percent CK is kept and TienCK is
                    // re-derived. Example: TienHang 60000 and CK 10 give TienCK 6000. Otherwise
                    // the amount TienCK is kept and CK is re-derived as TienCK × 100 / TienHang.
                    // Example: 6000 on 60000 gives 10.
                    if (Operators.ConditionalCompareObjectEqual(dtItem.Rows[RowItem]["STCK"], false, false))
                        dtItem.Rows[RowItem]["TienCK"] = Operators.DivideObject(Operators.MultiplyObject(dtItem.Rows[RowItem]["TienHang"], dtItem.Rows[RowItem]["CK"]), 100);
                    else
                        dtItem.Rows[RowItem]["CK"] = Operators.DivideObject(Operators.MultiplyObject(dtItem.Rows[RowItem]["TienCK"], 100), dtItem.Rows[RowItem]["TienHang"]);
                    // ThanhTien is the net line value, TienHang minus TienCK. It is recomputed
                    // after whichever discount field was adjusted above.
                    dtItem.Rows[RowItem]["ThanhTien"] = Operators.SubtractObject(dtItem.Rows[RowItem]["TienHang"], dtItem.Rows[RowItem]["TienCK"]);
                    // A quantity of zero or less removes the row with DataRow.Delete. A row added
                    // since the last AcceptChanges is dropped outright; any other row is only
                    // marked Deleted until changes are accepted.
                    if (Operators.ConditionalCompareObjectLessEqual(dtItem.Rows[RowItem]["SoLuong"], 0, false))
                        dtItem.Rows[RowItem].Delete();
                }
            }
            else if (drMonDaInCheBien.Length != 0)
            {
                // This is reached only when the dish has no state-0 row. The same size check then
                // runs against the first state-1 row, the one whose message says it has already
                // been printed for preparation.
                this.RowItem = dtItem.Rows.IndexOf(drMonDaInCheBien[0]);
                if (Math.Abs(nNhanhNhapSL) > Fields.ToDouble(dtItem.Rows[RowItem]["SoLuong"], 0) + 0.001)
                {
                    Msg.Warning("Số lượng nhập trả không được lớn hơn số lượng đã in Chế biến.", null);
                    this.txtQty.Focus();
                    return false;
                }
                else
                {
                    // Unlike the state-0 branch, this return line is kept regardless of
                    // BillThamSo.GhiNhanTraMon. It is matched on state 1 and Field1 = 1 in the
                    // same way.
                    var dsMonTra = dtReturnItem.Select("MaHang = '" + monFilter + "' and TrangThai = 1 and Field1 = 1");
                    if (dsMonTra.Length == 0)
                    {
                        drReturnItem = dtReturnItem.NewRow();
                        dtReturnItem.Rows.Add(drReturnItem);
                        drReturnItem["ID1"] = this.ID1;
                        drReturnItem["MaHang"] = mon;
                        drReturnItem["SoLuong"] = Math.Abs(nNhanhNhapSL);
                        drReturnItem["GiaBan"] = drMonDaInCheBien[0]["GiaBan"];
                        drReturnItem["GiaVon"] = 0;
                        drReturnItem["GiaTruoc"] = 0;
                        drReturnItem["KhuyenMai"] = 0;
                        drReturnItem["TienHang"] = Operators.MultiplyObject(drReturnItem["SoLuong"], drReturnItem["GiaBan"]);
                        drReturnItem["CK"] = 0;
                        drReturnItem["TienCK"] = 0;
                        drReturnItem["CK2"] = 0;
                        drReturnItem["TienCK2"] = 0;
                        drReturnItem["ThanhTien"] = drReturnItem["TienHang"];
                        drReturnItem["MaKho"] = "KBH";
                        drReturnItem["Huy"] = 0;
                        drReturnItem["TrangThai"] = drMonDaInCheBien[0]["TrangThai"];
                        drReturnItem["Field1"] = 1; // Neu Field1 = 1 --> DataRow nay trong WorkSpace
                        drReturnItem["Field2"] = DateTime.Now; // DatePrint
                    }
                    else if (dsMonTra.Length != 0)
                    {
                        RowReturnItem = dtReturnItem.Rows.IndexOf(dsMonTra[0]);
                        dtReturnItem.Rows[RowReturnItem]["SoLuong"] = Operators.AddObject(dtReturnItem.Rows[RowReturnItem]["SoLuong"], Math.Abs(nNhanhNhapSL));
                        dtReturnItem.Rows[RowReturnItem]["TienHang"] = Operators.MultiplyObject(dtReturnItem.Rows[RowReturnItem]["SoLuong"], dtReturnItem.Rows[RowReturnItem]["GiaBan"]);
                        dtReturnItem.Rows[RowReturnItem]["ThanhTien"] = dtReturnItem.Rows[RowReturnItem]["TienHang"];
                    }

                    // The header row is handled exactly as in the state-0 branch: created once
                    // from the form, and otherwise refreshed from the summed TienHang of
                    // dtReturnItem.
                    if (this.dtReturnInfo.Rows.Count == 0)
                    {
                        drReturnInfo = dtReturnInfo.NewRow();
                        dtReturnInfo.Rows.Add(drReturnInfo);
                        drReturnInfo["ID1"] = this.ID1;
                        drReturnInfo["ID2"] = this.ID2;
                        drReturnInfo["NgayLap"] = this.dtpNgayLap.Value;
                        drReturnInfo["NgayHT"] = this.dtpNgayHT.Value;
                        drReturnInfo["MaNVLap"] = BillBanHang.strNVDangNhap;
                        drReturnInfo["NVPVu"] = this.cboNVPVu.aaValueCode;
                        drReturnInfo["NVchonMon"] = this.cboNVChonMon.aaValueCode;
                        drReturnInfo["MaKH"] = this.cboMaKH.aaValueCode;
                        drReturnInfo["ThueSuat"] = GetThueSuat();
                        drReturnInfo["ChiPhi"] = 0;
                        drReturnInfo["SiLe"] = 1;
                        drReturnInfo["TienHang"] = DataUtil.Sum_Col(dtReturnItem, "TienHang", "");
                        drReturnInfo["CK"] = 0;
                        drReturnInfo["TienCK"] = 0;
                        drReturnInfo["TienThue"] = 0;
                        drReturnInfo["PhiPhucVu"] = 0;
                        drReturnInfo["TienPhiPhucVu"] = 0;
                        drReturnInfo["TamUng"] = 0;
                        drReturnInfo["TongTien"] = DataUtil.Sum_Col(dtReturnItem, "TienHang", "");
                        drReturnInfo["Huy"] = 0;
                        drReturnInfo["MaKV"] = this.txtMaKV.Text;
                        drReturnInfo["MaBan"] = this.txtMaBan.Text;
                    }
                    else
                    {
                        dtReturnInfo.Rows[0]["TienHang"] = DataUtil.Sum_Col(dtReturnItem, "TienHang", "");
                        dtReturnInfo.Rows[0]["TongTien"] = DataUtil.Sum_Col(dtReturnItem, "TienHang", "");
                        dtReturnInfo.Rows[0]["MaKV"] = this.txtMaKV.Text;
                        dtReturnInfo.Rows[0]["MaBan"] = this.txtMaBan.Text;
                    }

                    // Dieu chinh lai SL, Tien hang, thanh tien mon in CBien
                    dtItem.Rows[RowItem]["SoLuong"] = Fields.ToDouble(dtItem.Rows[RowItem]["SoLuong"], 0) + nNhanhNhapSL;
                    dtItem.Rows[RowItem]["TienHang"] = Operators.MultiplyObject(dtItem.Rows[RowItem]["SoLuong"], dtItem.Rows[RowItem]["GiaBan"]);
                    // Here TienCK is always re-derived from the percent as SoLuong × GiaBan × CK /
                    // 100, without checking STCK. A fixed discount amount on a kitchen-printed row
                    // is therefore rescaled to the new quantity. Example: 2 × 30000 at CK 10 gives
                    // 6000.
                    dtItem.Rows[RowItem]["TienCK"] = Operators.DivideObject(Operators.MultiplyObject(Operators.MultiplyObject(dtItem.Rows[RowItem]["SoLuong"], dtItem.Rows[RowItem]["GiaBan"]), dtItem.Rows[RowItem]["CK"]), 100);
                    dtItem.Rows[RowItem]["ThanhTien"] = Operators.SubtractObject(dtItem.Rows[RowItem]["TienHang"], dtItem.Rows[RowItem]["TienCK"]);
                    if (Operators.ConditionalCompareObjectLessEqual(dtItem.Rows[RowItem]["SoLuong"], 0, false))
                        dtItem.Rows[RowItem].Delete();
                }
            }
            else if (drMonDaInHoaDon.Length != 0)
            {
                // A state-2 row, already printed on an invoice, can be reduced only while
                // btnChoTraMon is enabled. The method uses that button's state as the permission
                // check, and it runs before any row or quantity is looked at.
                if (!this.btnChoTraMon.Enabled)
                {
                    Msg.Warning("User đăng nhập không đủ quyền để trả hàng.", null);
                    this.txtQty.Focus();
                    return false;
                }
                // This is reached only when the dish has no state-0 or state-1 row. The size check
                // runs against the first state-2 row.
                this.RowItem = dtItem.Rows.IndexOf(drMonDaInHoaDon[0]);
                if (Math.Abs(nNhanhNhapSL) > Fields.ToDouble(dtItem.Rows[RowItem]["SoLuong"], 0) + 0.001)
                {
                    Msg.Warning("Số lượng nhập trả không được lớn hơn số lượng đã in Hóa đơn.", null);
                    this.txtQty.Focus();
                    return false;
                }
                else
                {
                    // Invoice-printed returns are always recorded and matched on state 2 and
                    // Field1 = 1. So they never merge with returns of the same dish taken from
                    // states 0 or 1.
                    var dsMonTra = dtReturnItem.Select("MaHang = '" + monFilter + "' and TrangThai = 2 and Field1 = 1");
                    if (dsMonTra.Length == 0)
                    {
                        drReturnItem = dtReturnItem.NewRow();
                        dtReturnItem.Rows.Add(drReturnItem);
                        drReturnItem["ID1"] = this.ID1;
                        drReturnItem["MaHang"] = mon;
                        drReturnItem["SoLuong"] = Math.Abs(nNhanhNhapSL);
                        drReturnItem["GiaBan"] = drMonDaInHoaDon[0]["GiaBan"];
                        drReturnItem["GiaVon"] = 0;
                        drReturnItem["GiaTruoc"] = 0;
                        drReturnItem["KhuyenMai"] = 0;
                        drReturnItem["TienHang"] = Operators.MultiplyObject(drReturnItem["SoLuong"], drReturnItem["GiaBan"]);
                        drReturnItem["CK"] = 0;
                        drReturnItem["TienCK"] = 0;
                        drReturnItem["CK2"] = 0;
                        drReturnItem["TienCK2"] = 0;
                        drReturnItem["ThanhTien"] = drReturnItem["TienHang"];
                        drReturnItem["MaKho"] = "KBH";
                        drReturnItem["Huy"] = 0;
                        // The new line takes state 2 from the source row, keeping it separate from
                        // that dish's lower-state return lines.
                        drReturnItem["TrangThai"] = drMonDaInHoaDon[0]["TrangThai"];
                        drReturnItem["Field1"] = 1; // Neu Field1 = 1 --> DataRow nay trong WorkSpace
                        drReturnItem["Field2"] = DateTime.Now; // DatePrint
                    }
                    else if (dsMonTra.Length != 0)
                    {
                        RowReturnItem = dtReturnItem.Rows.IndexOf(dsMonTra[0]);
                        dtReturnItem.Rows[RowReturnItem]["SoLuong"] = Operators.AddObject(dtReturnItem.Rows[RowReturnItem]["SoLuong"], Math.Abs(nNhanhNhapSL));
                        dtReturnItem.Rows[RowReturnItem]["TienHang"] = Operators.MultiplyObject(dtReturnItem.Rows[RowReturnItem]["SoLuong"], dtReturnItem.Rows[RowReturnItem]["GiaBan"]);
                        dtReturnItem.Rows[RowReturnItem]["ThanhTien"] = dtReturnItem.Rows[RowReturnItem]["TienHang"];
                    }


                    // Same one-row header logic as the other two branches.
                    if (this.dtReturnInfo.Rows.Count == 0)
                    {
                        drReturnInfo = dtReturnInfo.NewRow();
                        dtReturnInfo.Rows.Add(drReturnInfo);
                        drReturnInfo["ID1"] = this.ID1;
                        drReturnInfo["ID2"] = this.ID2;
                        drReturnInfo["NgayLap"] = this.dtpNgayLap.Value;
                        drReturnInfo["NgayHT"] = this.dtpNgayHT.Value;
                        drReturnInfo["MaNVLap"] = BillBanHang.strNVDangNhap;
                        drReturnInfo["NVPVu"] = this.cboNVPVu.aaValueCode;
                        drReturnInfo["NVchonMon"] = this.cboNVChonMon.aaValueCode;
                        drReturnInfo["MaKH"] = this.cboMaKH.aaValueCode;
                        drReturnInfo["ThueSuat"] = GetThueSuat();
                        drReturnInfo["ChiPhi"] = 0;
                        drReturnInfo["SiLe"] = 1;
                        drReturnInfo["TienHang"] = DataUtil.Sum_Col(dtReturnItem, "TienHang", "");
                        drReturnInfo["CK"] = 0;
                        drReturnInfo["TienCK"] = 0;
                        drReturnInfo["TienThue"] = 0;
                        drReturnInfo["PhiPhucVu"] = 0;
                        drReturnInfo["TienPhiPhucVu"] = 0;
                        drReturnInfo["TamUng"] = 0;
                        drReturnInfo["TongTien"] = DataUtil.Sum_Col(dtReturnItem, "TienHang", "");
                        drReturnInfo["Huy"] = 0;
                        drReturnInfo["MaKV"] = this.txtMaKV.Text;
                        drReturnInfo["MaBan"] = this.txtMaBan.Text;
                    }
                    else
                    {
                        dtReturnInfo.Rows[0]["TienHang"] = DataUtil.Sum_Col(dtReturnItem, "TienHang", "");
                        dtReturnInfo.Rows[0]["TongTien"] = DataUtil.Sum_Col(dtReturnItem, "TienHang", "");
                        dtReturnInfo.Rows[0]["MaKV"] = this.txtMaKV.Text;
                        dtReturnInfo.Rows[0]["MaBan"] = this.txtMaBan.Text;
                    }

                    dtItem.Rows[RowItem]["SoLuong"] = Fields.ToDouble(dtItem.Rows[RowItem]["SoLuong"], 0) + nNhanhNhapSL;
                    dtItem.Rows[RowItem]["TienHang"] = Operators.MultiplyObject(dtItem.Rows[RowItem]["SoLuong"], dtItem.Rows[RowItem]["GiaBan"]);
                    // Discount recalculation follows the STCK rule of the state-0 branch, not the
                    // fixed-percent rule used for kitchen-printed rows.
                    if (Operators.ConditionalCompareObjectEqual(dtItem.Rows[RowItem]["STCK"], false, false))
                        dtItem.Rows[RowItem]["TienCK"] = Operators.DivideObject(Operators.MultiplyObject(dtItem.Rows[RowItem]["TienHang"], dtItem.Rows[RowItem]["CK"]), 100);
                    else
                        dtItem.Rows[RowItem]["CK"] = Operators.DivideObject(Operators.MultiplyObject(dtItem.Rows[RowItem]["TienCK"], 100), dtItem.Rows[RowItem]["TienHang"]);
                    dtItem.Rows[RowItem]["ThanhTien"] = Operators.SubtractObject(dtItem.Rows[RowItem]["TienHang"], dtItem.Rows[RowItem]["TienCK"]);
                    // Deletion at zero or less follows the same rule as the other branches.
                    if (Operators.ConditionalCompareObjectLessEqual(dtItem.Rows[RowItem]["SoLuong"], 0, false))
                        dtItem.Rows[RowItem].Delete();
                }

            }
            // Also reached when none of the three lookups matched, so an unknown dish code returns
            // true with no change to any table.
            return true;
        }
    }
}
