/*
 * Handles one entry from the dish box on the sales bill form. A positive quantity adds the chosen
 * item, or the component items a quick-order setup expands it into, to the bill's item table. A
 * negative quantity takes quantity back from an existing bill line and usually logs it in a
 * separate return table that has a single header row. The work runs on DataTables and row or index
 * fields shared with the rest of the partial class (dtItem, dtReturnItem, dtReturnInfo, dtInfo,
 * RowItem, drItem), and the table ID, area and table code text boxes must be filled before
 * anything changes. Prices come from BillBanHang.GetPrice, keyed by item, area and an hour and
 * minute taken from the bill's Field3 value or from the clock. After a change it calls TinhTien
 * and then the two temporary-save methods, and if both item tables end up empty it deletes the
 * bill and resets the form.
 */
using PrineVo;
using TalriRo;
using PrineVo;
using PrineVo.Views;
using Bill_Modules.Bill_BanHang;
using FastReport;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using MetroFramework;
using System.Drawing.Drawing2D;

namespace S04_BanHang
{
    public partial class S04F_HoaDonBan : Form
    {
		
        /// <summary>
        /// Runs the whole add-or-return step for the current txtDishID and txtQty. An empty dish
        /// text, a code not found in dtNhomHangHangHoa, or a quantity that reads as zero changes
        /// nothing, though the table check before that may still pick a default table.
        /// </summary>
        private void ChooseMenu()
        {
            bool autoSelectFlag = false;

            // Both sides are lowered before comparing, so TienGio and TienGio2 match in any letter
            // case. Either code ends the method before any table check or change.
            if (((txtDishID.aaValueCode.ToLower() == "TienGio".ToLower() | txtDishID.aaValueCode.ToLower() == "TienGio2".ToLower())))
            {
                return;
            }
            else if (((txtID1.Text == "") | (txtMaKV.Text == "") | (txtMaBan.Text == "")))
            {
                // Any missing value among txtID1, txtMaKV and txtMaBan lands here. With
                // ChonBanMacDinh = 1 the system picks a table through ChonBanMacDinhTheoHeThong
                // and processing continues; any other setting stops with a warning.
                if (BillThamSo.ChonBanMacDinh == 1)
                {
                    ChonBanMacDinhTheoHeThong();
                    autoSelectFlag = true;
                }
                else
                {
                    // Returning here means no item is added or returned until the user clicks a
                    // table.
                    Msg.Warning("Bạn chưa chọn bàn, nhấp chuột vào bàn để chọn!");
                    return;
                }
            }
            //Kiểm tra số lượng hoặc mã hàng <> rỗng thì xử lí tiếp
            if (((txtDishID.aaText.Trim().Length != 0 && dtNhomHangHangHoa.Select("MaHang='" + txtDishID.aaValueCode + "'").Length != 0) && (Fields.ToDouble(txtQty.Text, 0d) != 0d)))
            {
                // txtID1 is checked again because the default-table call above may still leave it
                // empty. In that case only a warning is shown, and since the rest of the work sits
                // in the else branch, nothing is added, returned or saved.
                if ((txtID1.Text == ""))
                {
                    Msg.Warning("Bạn chưa chọn bàn, nhấp chuột vào bàn để chọn.");
                }
                else
                {
                    // A negative quantity means a return. The three lookups below collect this
                    // item's lines by TrangThai, and the branches are tried in the order 0, 1, 2.
                    // An item that has lines in several states therefore always gives up quantity
                    // from its TrangThai 0 line first, and only the first matching row of the
                    // chosen state is used.
                    if (Fields.ToDouble(txtQty.Text, 0d) < 0d)
                    {
                        // Mã hàng và trả món (Theo thiết lập người dùng (GhiNhanTraMon), trả món theo Món (TrangThai = 0: Hóa đơn - TrangThai <> 0 Bếp)
                        DataRow[] drs0 = dtItem.Select("MaHang = '" + txtDishID.aaValueCode + "' and TrangThai = 0");
                        // Mã hàng và TrangThai = 1 (Liên quan chế biến, đồng thời in lên HĐ - Trường hợp cập nhật lại TrangThai 2 khi In HĐ)
                        DataRow[] drs1 = dtItem.Select("MaHang = '" + txtDishID.aaValueCode + "' and TrangThai = 1");
                        // Each return is limited to a single line. For example, with 2 units at
                        // TrangThai 0 and 3 at TrangThai 1, a return of -4 hits the TrangThai 0
                        // line and is refused because 4 exceeds 2, even though 5 units exist in
                        // total. If none of the three states matches, nothing is changed, but the
                        // saving steps further down still run.
                        DataRow[] drs2 = dtItem.Select("MaHang = '" + txtDishID.aaValueCode + "' and TrangThai = 2");

                        // Trả món và không đủ số lượng thì thông báo (Chưa in BẾP & Hóa đơn)
                        if (drs0.Length != 0)
                        {
                            // RowItem is a field, not a local. It is set to the matched row's
                            // index so that every update further down addresses that same row
                            // through dtItem.Rows.
                            RowItem = dtItem.Rows.IndexOf(drs0[0]);
                            // The 0.001 margin absorbs floating-point noise in SoLuong. Returning
                            // 2 from a stored 1.9999999 passes, while returning 2.5 from 2 is
                            // refused and focus goes back to the quantity box with nothing
                            // changed.
                            if (Math.Abs(Fields.ToDouble(txtQty.Text, 0d)) > (Fields.ToDouble(dtItem.Rows[RowItem]["SoLuong"], 0d) + 0.001))
                            {
                                Msg.Warning("Số lượng nhập trả không được lớn hơn số lượng hiện có (Chưa in chế biến & hóa đơn).");
                                txtQty.Focus();
                                return;
                            }
                            // Thiết lập trả món: Theo Món (Ở đây: TrangThai = 0)
                            if (BillThamSo.GhiNhanTraMon == 1)
                            {
                                // Check Exist in dtReturnItem
                                DataRow[] drs4 = dtReturnItem.Select("MaHang = '" + txtDishID.aaValueCode + "' and TrangThai = 0 and Field1 = 1");
                                // ReturnItem
                                if (drs4.Length == 0)
                                {
                                    // A new return line is created only when no line with the same
                                    // MaHang, TrangThai 0 and Field1 = 1 exists. The row joins the
                                    // table before its columns are filled, so it is already
                                    // counted when the header total is summed below.
                                    drReturnItem = dtReturnItem.NewRow();
                                    dtReturnItem.Rows.Add(drReturnItem);
                                    //info returnItem
                                    drReturnItem["ID1"] = txtID1.Text;
                                    drReturnItem["MaHang"] = txtDishID.aaValueCode;
                                    // The return line stores the absolute quantity, so an entry of
                                    // -2 is recorded as 2.
                                    drReturnItem["SoLuong"] = Math.Abs(Fields.ToDouble(txtQty.Text, 0d));
                                    // The price is copied from the bill line being reduced, while
                                    // the return line's own discount fields are zero. TienHang and
                                    // ThanhTien are therefore just quantity times that price, with
                                    // no discount carried over.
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
                                    // Field1 = 1 is part of the lookup key used above, so later
                                    // returns of the same item and state merge into this row.
                                    // Field2 keeps the time the row was created and is not touched
                                    // when quantities are added later.
                                    drReturnItem["Field1"] = 1;
                                    drReturnItem["Field2"] = DateTime.Now;
                                }
                                else if (drs4.Length != 0)
                                {
                                    // Merging adds the new absolute quantity and recomputes
                                    // TienHang and ThanhTien from the stored price. For example,
                                    // an existing 1 at 40000 plus a return of 2 gives 3 and
                                    // 120000.
                                    RowReturnItem = dtReturnItem.Rows.IndexOf(drs4[0]);
                                    dtReturnItem.Rows[RowReturnItem]["SoLuong"] = Operators.AddObject(dtReturnItem.Rows[RowReturnItem]["SoLuong"], Math.Abs(Fields.ToDouble(txtQty.Text, 0d)));
                                    dtReturnItem.Rows[RowReturnItem]["TienHang"] = Operators.MultiplyObject(dtReturnItem.Rows[RowReturnItem]["SoLuong"], dtReturnItem.Rows[RowReturnItem]["GiaBan"]);
                                    dtReturnItem.Rows[RowReturnItem]["ThanhTien"] = dtReturnItem.Rows[RowReturnItem]["TienHang"];
                                }
                                //ReturnInfo
                                if (dtReturnInfo.Rows.Count == 0)
                                {
                                    // dtReturnInfo holds one header row. It is created on the
                                    // first logged return, with the bill IDs, dates, staff,
                                    // customer and tax code copied from the form controls; later
                                    // returns only refresh row 0.
                                    drReturnInfo = dtReturnInfo.NewRow();
                                    dtReturnInfo.Rows.Add(drReturnInfo);
                                    drReturnInfo["ID1"] = txtID1.Text;                         //ID1
                                    drReturnInfo["ID2"] = txtID2.Text;                         //ID2
                                    drReturnInfo["NgayLap"] = dtpNgayLap.Value;                 //NgayLap
                                    drReturnInfo["NgayHT"] = dtpNgayHT.Value;                   //NgayHT
                                    drReturnInfo["MaNVLap"] = cboMaNVLap.aaValueCode;           //MaNVLap
                                    drReturnInfo["NVPVu"] = cboNVPVu.aaValueCode;               //NVPVu
                                    drReturnInfo["NVchonMon"] = cboNVChonMon.aaValueCode;       //NVChonMon
                                    drReturnInfo["MaKH"] = cboMaKH.aaValueCode;                 //MaKH
                                    drReturnInfo["ThueSuat"] = cboThueSuat.aaValueCode;         //ThueSuat
                                    drReturnInfo["ChiPhi"] = 0;                         //ChiPhi
                                    drReturnInfo["SiLe"] = 1;                           //SiLe
                                    // Both TienHang and TongTien are the sum of TienHang over
                                    // every dtReturnItem row, since the empty filter selects all
                                    // rows. They are equal because the header's discount, tax, fee
                                    // and advance fields are all set to zero.
                                    drReturnInfo["TienHang"] = DataUtil.Sum_Col(dtReturnItem, "TienHang", "");
                                    drReturnInfo["CK"] = 0;                             //CK
                                    drReturnInfo["TienCK"] = 0;                         //TienCK
                                    drReturnInfo["TienThue"] = 0;                       //Tien Thue
                                    drReturnInfo["PhiPhucVu"] = 0;                      //Phi Phuc Vu
                                    drReturnInfo["TienPhiPhucVu"] = 0;                  //Tien Phi Phuc Vu
                                    drReturnInfo["TamUng"] = 0;                         //Tam Ung
                                    drReturnInfo["TongTien"] = DataUtil.Sum_Col(dtReturnItem, "TienHang", "");    //TongTien
                                    drReturnInfo["Huy"] = 0;                            //Huy
                                    drReturnInfo["MaKV"] = txtMaKV.Text;
                                    drReturnInfo["MaBan"] = txtMaBan.Text;
                                }
                                else
                                {
                                    // On later returns only the totals and the area and table
                                    // codes are refreshed. The IDs, dates and staff copied the
                                    // first time stay unchanged even if the form now shows other
                                    // values.
                                    dtReturnInfo.Rows[0]["TienHang"] = DataUtil.Sum_Col(dtReturnItem, "TienHang", "");
                                    dtReturnInfo.Rows[0]["TongTien"] = DataUtil.Sum_Col(dtReturnItem, "TienHang", "");
                                    dtReturnInfo.Rows[0]["MaKV"] = txtMaKV.Text;
                                    dtReturnInfo.Rows[0]["MaBan"] = txtMaBan.Text;
                                }

                            }

                            // Adding the negative quantity shrinks the line; for example, SoLuong
                            // 3 plus -1 leaves 2.
                            dtItem.Rows[RowItem]["SoLuong"] = Fields.ToDouble(dtItem.Rows[RowItem]["SoLuong"],0d) + Fields.ToDouble(txtQty.Text,0d);
                            dtItem.Rows[RowItem]["TienHang"] = Operators.MultiplyObject(dtItem.Rows[RowItem]["SoLuong"], dtItem.Rows[RowItem]["GiaBan"]);
                            // STCK decides which discount value stays fixed. When it is false, the
                            // percentage CK is kept and TienCK is recomputed: TienHang 100000 at
                            // CK 10 gives 10000. Otherwise the amount TienCK is kept and CK is
                            // derived from it: 15000 over 100000 gives 15.
                            if (Operators.ConditionalCompareObjectEqual(dtItem.Rows[RowItem]["STCK"], false, false)) dtItem.Rows[RowItem]["TienCK"] = Operators.DivideObject(Operators.MultiplyObject(dtItem.Rows[RowItem]["TienHang"], dtItem.Rows[RowItem]["CK"]), 100);
                            else dtItem.Rows[RowItem]["CK"] = Operators.DivideObject(Operators.MultiplyObject(dtItem.Rows[RowItem]["TienCK"], 100), dtItem.Rows[RowItem]["TienHang"]);
                            // ThanhTien is gross minus the discount amount, for example 100000 -
                            // 10000 = 90000.
                            dtItem.Rows[RowItem]["ThanhTien"] = Operators.SubtractObject(dtItem.Rows[RowItem]["TienHang"], dtItem.Rows[RowItem]["TienCK"]);

                            // Once SoLuong reaches zero or less, Delete is called on the row
                            // instead of keeping a zero line. Because the check above allows up to
                            // the stored quantity plus 0.001, returning the full amount always
                            // ends here.
                            if (Operators.ConditionalCompareObjectLessEqual(dtItem.Rows[RowItem]["SoLuong"], 0, false)) dtItem.Rows[RowItem].Delete();
                        }
                        // Những TrangThai = 1 (Những món trả đã in chế biến: Xử lí được)

                        else if (drs1.Length != 0)
                        {
                            // TrangThai 1 lines can be returned only while LnkTraMonInCheBien is
                            // enabled; its Enabled state serves as the permission test. When it is
                            // disabled, the method stops with a warning and changes nothing.
                            if (LnkTraMonInCheBien.Enabled == false)
                            {
                                Msg.Warning("User đăng nhập không đủ quyền để trả hàng.");
                                txtQty.Focus();
                                return;
                            }

                            //Kiểm tra số lượng in (Nếu hớn số lượng in: thông báo)
                            RowItem = dtItem.Rows.IndexOf(drs1[0]);
                            // Same limit and margin as the TrangThai 0 branch, measured against
                            // this single TrangThai 1 line.
                            if (Math.Abs(Fields.ToDouble(txtQty.Text, 0d)) > (Fields.ToDouble(dtItem.Rows[RowItem]["SoLuong"], 0d) + 0.001))
                            {
                                Msg.Warning("Số lượng nhập trả không được lớn hơn số lượng đã in Chế biến.");
                                txtQty.Focus();
                                return;
                            }
                            //Mã hàng đã tồn tại trong dtReturnItem hay chưa trả tiếp vào giỏ hàng khác
                            DataRow[] drs3 = dtReturnItem.Select("MaHang = '" + txtDishID.aaValueCode + "' and TrangThai = 1 and Field1 = 1");
                            // Unlike the TrangThai 0 branch, the return is always logged here,
                            // whatever GhiNhanTraMon holds. Because TrangThai is in the merge key,
                            // returns of the same item taken from different states stay on
                            // separate return lines.
                            if (drs3.Length == 0)
                            {
                                drReturnItem = dtReturnItem.NewRow();
                                dtReturnItem.Rows.Add(drReturnItem);
                                //info returnItem
                                drReturnItem["ID1"] = txtID1.Text;
                                drReturnItem["MaHang"] = txtDishID.aaValueCode;
                                drReturnItem["SoLuong"] = Math.Abs(Fields.ToDouble(txtQty.Text, 0d));
                                // The price is read from drs1[0], the same row RowItem now points
                                // to.
                                drReturnItem["GiaBan"] = drs1[0]["GiaBan"];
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
                                // The copied TrangThai is 1 by the filter above, which is the
                                // value the merge lookup searches for on the next return.
                                drReturnItem["TrangThai"] = drs1[0]["TrangThai"];
                                drReturnItem["Field1"] = 1;
                                drReturnItem["Field2"] = DateTime.Now;

                            }
                            else if (drs3.Length != 0)
                            {
                                // Merging adds the absolute quantity and recomputes the line from
                                // its stored price, as in the TrangThai 0 branch.
                                RowReturnItem = dtReturnItem.Rows.IndexOf(drs3[0]);
                                dtReturnItem.Rows[RowReturnItem]["SoLuong"] = Operators.AddObject(dtReturnItem.Rows[RowReturnItem]["SoLuong"], Math.Abs(Fields.ToDouble(txtQty.Text, 0d)));
                                dtReturnItem.Rows[RowReturnItem]["TienHang"] = Operators.MultiplyObject(dtReturnItem.Rows[RowReturnItem]["SoLuong"], dtReturnItem.Rows[RowReturnItem]["GiaBan"]);
                                dtReturnItem.Rows[RowReturnItem]["ThanhTien"] = dtReturnItem.Rows[RowReturnItem]["TienHang"];
                            }
                            // Same single-header rule: the header is created on the first logged
                            // return and only totals, area and table are refreshed afterwards.
                            if (dtReturnInfo.Rows.Count == 0)
                            {
                                drReturnInfo = dtReturnInfo.NewRow();
                                dtReturnInfo.Rows.Add(drReturnInfo);
                                drReturnInfo["ID1"] = txtID1.Text;                         //ID1
                                drReturnInfo["ID2"] = txtID2.Text;                         //ID2
                                drReturnInfo["NgayLap"] = dtpNgayLap.Value;                //NgayLap
                                drReturnInfo["NgayHT"] = dtpNgayHT.Value;                  //NgayHT
                                drReturnInfo["MaNVLap"] = cboMaNVLap.aaValueCode;          //MaNVLap
                                drReturnInfo["NVPVu"] = cboNVPVu.aaValueCode;              //NVPVu
                                drReturnInfo["NVchonMon"] = cboNVChonMon.aaValueCode;      //NVChonMon
                                drReturnInfo["MaKH"] = cboMaKH.aaValueCode;                //MaKH
                                drReturnInfo["ThueSuat"] = cboThueSuat.aaValueCode;        //ThueSuat
                                drReturnInfo["ChiPhi"] = 0;                     //ChiPhi
                                drReturnInfo["SiLe"] = 1;                       //SiLe
                                drReturnInfo["TienHang"] = DataUtil.Sum_Col(dtReturnItem, "TienHang", "");
                                drReturnInfo["CK"] = 0;                         //CK
                                drReturnInfo["TienCK"] = 0;                     //TienCK
                                drReturnInfo["TienThue"] = 0;                   //Tien Thue
                                drReturnInfo["PhiPhucVu"] = 0;                  //Phi Phuc Vu
                                drReturnInfo["TienPhiPhucVu"] = 0;              //Tien Phi Phuc Vu
                                drReturnInfo["TamUng"] = 0;                     //Tam Ung
                                drReturnInfo["TongTien"] = DataUtil.Sum_Col(dtReturnItem, "TienHang", "");    //TongTien
                                drReturnInfo["Huy"] = 0;                        //Huy
                                drReturnInfo["MaKV"] = txtMaKV.Text;
                                drReturnInfo["MaBan"] = txtMaBan.Text;
                            }
                            else
                            {
                                dtReturnInfo.Rows[0]["TienHang"] = DataUtil.Sum_Col(dtReturnItem, "TienHang", "");
                                dtReturnInfo.Rows[0]["TongTien"] = DataUtil.Sum_Col(dtReturnItem, "TienHang", "");
                                dtReturnInfo.Rows[0]["MaKV"] = txtMaKV.Text;
                                dtReturnInfo.Rows[0]["MaBan"] = txtMaBan.Text;
                            }

                            // The negative entry is added to the line's SoLuong, reducing it by
                            // the returned amount.
                            dtItem.Rows[RowItem]["SoLuong"] = Fields.ToDouble(dtItem.Rows[RowItem]["SoLuong"], 0d) + Fields.ToDouble(txtQty.Text, 0d);
                            dtItem.Rows[RowItem]["TienHang"] = Operators.MultiplyObject(dtItem.Rows[RowItem]["SoLuong"], dtItem.Rows[RowItem]["GiaBan"]);
                            // Here TienCK is always recomputed from CK and the new quantity,
                            // whatever STCK holds. For example, 2 × 50000 at CK 10 gives 10000.
                            dtItem.Rows[RowItem]["TienCK"] = Operators.DivideObject(Operators.MultiplyObject(Operators.MultiplyObject(dtItem.Rows[RowItem]["SoLuong"], dtItem.Rows[RowItem]["GiaBan"]), dtItem.Rows[RowItem]["CK"]), 100);
                            dtItem.Rows[RowItem]["ThanhTien"] = Operators.SubtractObject(dtItem.Rows[RowItem]["TienHang"], dtItem.Rows[RowItem]["TienCK"]);

                            // A line emptied by the return has Delete called on it.
                            if (Operators.ConditionalCompareObjectLessEqual(dtItem.Rows[RowItem]["SoLuong"], 0, false)) dtItem.Rows[RowItem].Delete();
                        }
                        else if (drs2.Length != 0)
                        {
                            // TrangThai 2 lines are gated by btnChoTraMon rather than the link
                            // above. The two permission controls are separate, so a user may be
                            // allowed to return items in one state but not the other.
                            if (btnChoTraMon.Enabled == false)
                            {
                                Msg.Warning("User đăng nhập không đủ quyền để trả hàng.");
                                txtQty.Focus();
                                return;
                            }
                            //Kiểm tra số lượng đã in (Nếu hớn số lượng đã in: thông báo)
                            RowItem = dtItem.Rows.IndexOf(drs2[0]);
                            // Same limit and margin, measured against this TrangThai 2 line alone.
                            if (Math.Abs(Fields.ToDouble(txtQty.Text,0d)) > (Fields.ToDouble(dtItem.Rows[RowItem]["SoLuong"],0d) + 0.001))
                            {
                                Msg.Warning("Số lượng nhập trả không được lớn hơn số lượng đã in Hóa đơn.");
                                txtQty.Focus();
                                return;
                            }
                            //Mã hàng đã tồn tại trong dtReturnItem hay chưa trả tiếp vào giỏ hàng khác
                            DataRow[] drs5 = dtReturnItem.Select("MaHang = '" + txtDishID.aaValueCode + "' and TrangThai = 2 and Field1 = 1");
                            // The merge key uses TrangThai 2, so these returns never merge with
                            // returns taken from the other two states.
                            if (drs5.Length == 0)
                            {
                                drReturnItem = dtReturnItem.NewRow();
                                dtReturnItem.Rows.Add(drReturnItem);
                                //info returnItem
                                drReturnItem["ID1"] = txtID1.Text;
                                drReturnItem["MaHang"] = txtDishID.aaValueCode;
                                drReturnItem["SoLuong"] = Math.Abs(Fields.ToDouble(txtQty.Text, 0d));
                                // The price is copied from the matched TrangThai 2 line.
                                drReturnItem["GiaBan"] = drs2[0]["GiaBan"];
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
                                // The copied TrangThai is 2 by the filter above, matching the
                                // merge lookup.
                                drReturnItem["TrangThai"] = drs2[0]["TrangThai"];
                                drReturnItem["Field1"] = 1;
                                drReturnItem["Field2"] = DateTime.Now;

                            }
                            else if (drs5.Length != 0)
                            {
                                // Merging adds the absolute quantity and recomputes the line from
                                // its stored price.
                                RowReturnItem = dtReturnItem.Rows.IndexOf(drs5[0]);
                                dtReturnItem.Rows[RowReturnItem]["SoLuong"] = Operators.AddObject(dtReturnItem.Rows[RowReturnItem]["SoLuong"], Math.Abs(Fields.ToDouble(txtQty.Text, 0d)));
                                dtReturnItem.Rows[RowReturnItem]["TienHang"] = Operators.MultiplyObject(dtReturnItem.Rows[RowReturnItem]["SoLuong"], dtReturnItem.Rows[RowReturnItem]["GiaBan"]);
                                dtReturnItem.Rows[RowReturnItem]["ThanhTien"] = dtReturnItem.Rows[RowReturnItem]["TienHang"];
                            }
                            // Same single-header rule as the other two return branches.
                            if (dtReturnInfo.Rows.Count == 0)
                            {
                                drReturnInfo = dtReturnInfo.NewRow();
                                dtReturnInfo.Rows.Add(drReturnInfo);
                                drReturnInfo["ID1"] = txtID1.Text;                         //ID1
                                drReturnInfo["ID2"] = txtID2.Text;                         //ID2
                                drReturnInfo["NgayLap"] = dtpNgayLap.Value;                //NgayLap
                                drReturnInfo["NgayHT"] = dtpNgayHT.Value;                  //NgayHT
                                drReturnInfo["MaNVLap"] = cboMaNVLap.aaValueCode;          //MaNVLap
                                drReturnInfo["NVPVu"] = cboNVPVu.aaValueCode;              //NVPVu
                                drReturnInfo["NVchonMon"] = cboNVChonMon.aaValueCode;      //NVChonMon
                                drReturnInfo["MaKH"] = cboMaKH.aaValueCode;                //MaKH
                                drReturnInfo["ThueSuat"] = cboThueSuat.aaValueCode;        //ThueSuat
                                drReturnInfo["ChiPhi"] = 0;                     //ChiPhi
                                drReturnInfo["SiLe"] = 1;                       //SiLe
                                drReturnInfo["TienHang"] = DataUtil.Sum_Col(dtReturnItem, "TienHang", "");
                                drReturnInfo["CK"] = 0;                         //CK
                                drReturnInfo["TienCK"] = 0;                     //TienCK
                                drReturnInfo["TienThue"] = 0;                   //Tien Thue
                                drReturnInfo["PhiPhucVu"] = 0;                  //Phi Phuc Vu
                                drReturnInfo["TienPhiPhucVu"] = 0;              //Tien Phi Phuc Vu
                                drReturnInfo["TamUng"] = 0;                     //Tam Ung
                                drReturnInfo["TongTien"] = DataUtil.Sum_Col(dtReturnItem, "TienHang", "");    //TongTien
                                drReturnInfo["Huy"] = 0;                        //Huy
                                drReturnInfo["MaKV"] = txtMaKV.Text;
                                drReturnInfo["MaBan"] = txtMaBan.Text;
                            }
                            else
                            {
                                dtReturnInfo.Rows[0]["TienHang"] = DataUtil.Sum_Col(dtReturnItem, "TienHang", "");
                                dtReturnInfo.Rows[0]["TongTien"] = DataUtil.Sum_Col(dtReturnItem, "TienHang", "");
                                dtReturnInfo.Rows[0]["MaKV"] = txtMaKV.Text;
                                dtReturnInfo.Rows[0]["MaBan"] = txtMaBan.Text;
                            }

                            // The negative entry reduces the line's SoLuong.
                            dtItem.Rows[RowItem]["SoLuong"] = Fields.ToDouble(dtItem.Rows[RowItem]["SoLuong"], 0d) + Fields.ToDouble(txtQty.Text, 0d);
                            dtItem.Rows[RowItem]["TienHang"] = Operators.MultiplyObject(dtItem.Rows[RowItem]["SoLuong"], dtItem.Rows[RowItem]["GiaBan"]);
                            // This branch follows the STCK rule again, keeping either the
                            // percentage or the fixed amount, as in the TrangThai 0 branch.
                            if (Operators.ConditionalCompareObjectEqual(dtItem.Rows[RowItem]["STCK"], false, false)) dtItem.Rows[RowItem]["TienCK"] = Operators.DivideObject(Operators.MultiplyObject(dtItem.Rows[RowItem]["TienHang"], dtItem.Rows[RowItem]["CK"]), 100);
                            else dtItem.Rows[RowItem]["CK"] = Operators.DivideObject(Operators.MultiplyObject(dtItem.Rows[RowItem]["TienCK"], 100), dtItem.Rows[RowItem]["TienHang"]);
                            dtItem.Rows[RowItem]["ThanhTien"] = Operators.SubtractObject(dtItem.Rows[RowItem]["TienHang"], dtItem.Rows[RowItem]["TienCK"]);

                            // A line emptied by the return has Delete called on it.
                            if (Operators.ConditionalCompareObjectLessEqual(dtItem.Rows[RowItem]["SoLuong"], 0, false)) dtItem.Rows[RowItem].Delete();
                        }
                    }
                    else if (Fields.ToDouble(txtQty.Text, 0d) > 0d)
                    {
                        // A positive quantity adds to the bill. maHang is the code picked in the
                        // dish box. Any dtGoiMonNhanh rows with this MaHang expand it into
                        // component items, each with its own MaMon and a fixed SoLuong.
                        string maHang = txtDishID.aaValueCode;
                        drGoiMonNhanh = dtGoiMonNhanh.Select("MaHang = '" + maHang + "'");

                        double giaBan_GoiMon = 0d;

                        // When quick-order rows exist, the value in txtQty only has to be
                        // positive. Each component is added with the SoLuong from its quick-order
                        // row, so entering 3 adds the same amounts as entering 1.
                        if (drGoiMonNhanh.Length != 0) //Nếu món đó thuộc thiết lập món nhanh
                        {
                            // Each component is priced, matched and added on its own, so one entry
                            // can create or grow several bill lines.
                            for (int i = 0; i <= drGoiMonNhanh.Length - 1; i++)
                            {
                                string maMon = Convert.ToString(drGoiMonNhanh[i]["MaMon"]);

                                //Tìm kiếm giá bán theo KV và thời gian
                                if (BillThamSo.ThoiDiemLayGiaBan == 0)
                                {
                                    // With ThoiDiemLayGiaBan = 0, the price time comes from the
                                    // bill: if dtInfo has a row whose Field3 reads as a date, that
                                    // value's hour and minute are used. For example, a Field3 of
                                    // 18:45 prices the item as of 18:45 even when it is entered
                                    // later. Every other case uses the current clock.
                                    if (dtInfo.Rows.Count > 0)
                                    {
                                        if (Information.IsDate(dtInfo.Rows[0]["Field3"]))
                                        {
                                            giaBan_GoiMon = Fields.ToDouble(BillBanHang.GetPrice(maMon, txtMaKV.Text, Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Hour, Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Minute), 0d);
                                        }
                                        else // Nếu Field3 Null (không có giá trị)
                                        {
                                            // A bill row whose Field3 is not a date is priced at
                                            // the current time.
                                            giaBan_GoiMon = Fields.ToDouble(BillBanHang.GetPrice(maMon, txtMaKV.Text, DateTime.Now.Hour, DateTime.Now.Minute), 0d);
                                        }
                                    }
                                    else //Không có BILL
                                    {
                                        // With no bill row at all, the current time is used.
                                        giaBan_GoiMon = Fields.ToDouble(BillBanHang.GetPrice(maMon, txtMaKV.Text, DateTime.Now.Hour, DateTime.Now.Minute), 0d);
                                    }
                                }
                                else
                                {
                                    // Any ThoiDiemLayGiaBan other than 0 always prices at the
                                    // current time.
                                    giaBan_GoiMon = Fields.ToDouble(BillBanHang.GetPrice(maMon, txtMaKV.Text, DateTime.Now.Hour, DateTime.Now.Minute), 0d);
                                }
                                // The merge key includes GiaBan. The same item priced differently,
                                // for example 45000 at one time and 50000 at another, gets
                                // separate lines. Only TrangThai 0 lines, the state new lines
                                // start in, are merged into.
                                DataRow[] drs = dtItem.Select("MaHang = '" + maMon + "' and TrangThai = 0 and GiaBan = " + giaBan_GoiMon + " ");
                                //Nếu mã hàng và loại món không tồn tại thì thêm vào lưới
                                if (drs.Length == 0)
                                {
                                    // The new row joins dtItem before its columns are filled.
                                    drItem = dtItem.NewRow();
                                    dtItem.Rows.Add(drItem);
                                    //Các thông tin cơ bản của Item
                                    drItem["ID1"] = txtID1.Text;                    //ID1
                                    drItem["MaHang"] = maMon;                       //MaHang
                                    DataRow[] drTenMon = dtNhomHangHangHoa.Select("MaHang = '" + maMon + "'");
                                    // The name comes from the catalog row for the component. If
                                    // the component code is not in the catalog, the name shown in
                                    // the dish box is used instead.
                                    drItem["TenHang"] = drTenMon.Length != 0 ? Convert.ToString(drTenMon[0]["TenHang"]) : Convert.ToString(txtDishID.aaValueName);                     //TenHang
                                    // The quantity comes from the quick-order row, not from the
                                    // entered value.
                                    drItem["SoLuong"] = drGoiMonNhanh[i]["SoLuong"];               //Số lượng
                                    drItem["GiaBan"] = giaBan_GoiMon;                     //GiaBan
                                    drItem["GiaTruoc"] = 0;                         //GiaTruoc
                                    drItem["GiaVon"] = 0;                           //GiaVon
                                    drItem["KhuyenMai"] = 0;                        //KhuyenMai
                                    drItem["TienHang"] = Operators.MultiplyObject(drItem["SoLuong"], drItem["GiaBan"]);    //TienHang
                                    drItem["CK"] = 0;                               //CK
                                    drItem["TienCK"] = 0;                           //TienCK
                                    drItem["CK2"] = 0;                              //CK2
                                    drItem["TienCK2"] = 0;                          //TienCK2
                                    drItem["ThanhTien"] = drItem["TienHang"];                       //ThanhTien
                                    drItem["MaKho"] = "KBH";                        //MaKho
                                    // New lines start at TrangThai 0, the state the return
                                    // branches treat first.
                                    drItem["TrangThai"] = 0;                        //TrangThai(Chưa in chế biến)
                                    drItem["STTien"] = 0;
                                    // STCK starts at 0, meaning percentage mode, and is changed
                                    // only if the discount table below says otherwise.
                                    drItem["STCK"] = 0;
                                    drItem["Huy"] = 0;
                                    //Chiết khấu theo số lượng (Bảng nội bộ, dùng giống bảng hàng hóa)
                                    if (dtChietKhauHangHoa != null && dtChietKhauHangHoa.Select($"MaHang = '{drItem["MaHang"]}'").Length == 1)
                                    {

                                        var conditions = dtChietKhauHangHoa.Select(string.Format("MaHang = '{0}'", drItem["MaHang"]));
                                        // STCK false copies the percentage and derives the amount;
                                        // for example, 2 × 50000 at CK 5 gives TienCK 5000.
                                        if (Operators.ConditionalCompareObjectEqual(conditions[0]["STCK"], false, false))
                                        {
                                            drItem["CK"] = conditions[0]["CK"];
                                            drItem["STCK"] = false;
                                            drItem["TienCK"] = TalriRo.CoreCols.GetDouble("SoLuong", drItem) * TalriRo.CoreCols.GetDouble("GiaBan", drItem) * TalriRo.CoreCols.GetDouble("CK", drItem) / 100;


                                        }
                                        else if (Operators.ConditionalCompareObjectEqual(conditions[0]["STCK"], true, false))
                                        {
                                            // STCK true copies a fixed amount. CK is derived only
                                            // when both the amount and SoLuong × GiaBan are
                                            // non-zero, which avoids a division by zero; for
                                            // example, 6000 on 2 × 30000 gives CK 10.
                                            drItem["TienCK"] = conditions[0]["TienCK"];
                                            drItem["STCK"] = true;
                                            if (Operators.ConditionalCompareObjectNotEqual(drItem["TienCK"], 0, false) && TalriRo.CoreCols.GetDouble("SoLuong", drItem) * TalriRo.CoreCols.GetDouble("GiaBan", drItem) != 0) drItem["CK"] = TalriRo.CoreCols.GetDouble("TienCK", drItem) * 100 / (TalriRo.CoreCols.GetDouble("SoLuong", drItem) * TalriRo.CoreCols.GetDouble("GiaBan", drItem));
                                        }

                                        // ThanhTien is overwritten with gross minus the discount
                                        // amount, while TienHang keeps the gross.
                                        drItem["ThanhTien"] = TalriRo.CoreCols.GetDouble("SoLuong", drItem) * TalriRo.CoreCols.GetDouble("GiaBan", drItem) - TalriRo.CoreCols.GetDouble("TienCK", drItem);
                                    }
                                }
                                //Nếu mã hàng và loại món tồn tại thì cộng dồn số lượng và tính toán lại tiền
                                else if (drs.Length != 0)
                                {
                                    // An existing matching line is reused. drItem is pointed at it
                                    // so the updates below change the row inside dtItem.
                                    RowItem = dtItem.Rows.IndexOf(drs[0]);
                                    drItem = dtItem.Rows[RowItem];
                                    //Các thông tin cơ bản của Item
                                    drItem["SoLuong"] = Operators.AddObject(drItem["SoLuong"], drGoiMonNhanh[i]["SoLuong"]);
                                    drItem["TienHang"] = Operators.MultiplyObject(drItem["SoLuong"], drItem["GiaBan"]);       //Tiền hàng
                                    // Money is recomputed with the same STCK rule used by the
                                    // return branches: a fixed percentage rescales TienCK, and a
                                    // fixed amount rescales CK.
                                    if (Operators.ConditionalCompareObjectEqual(drItem["STCK"], false, false)) drItem["TienCK"] = Operators.DivideObject(Operators.MultiplyObject(drItem["TienHang"], drItem["CK"]), 100);
                                    else drItem["CK"] = Operators.DivideObject(Operators.MultiplyObject(drItem["TienCK"], 100), drItem["TienHang"]);
                                    // The line total is gross minus the discount amount.
                                    drItem["ThanhTien"] = Operators.SubtractObject(drItem["TienHang"], drItem["TienCK"]);
                                }
                            }
                        }
                        else
                        {
                            //Tìm kiếm giá bán theo KV và thời gian
                            giaBan_GoiMon = BillThamSo.ThoiDiemLayGiaBan !=0 ? Fields.ToDouble(BillBanHang.GetPrice(maHang, txtMaKV.Text, DateTime.Now.Hour, DateTime.Now.Minute),0d):
                            dtInfo.Rows.Count <= 0 ? Fields.ToDouble(BillBanHang.GetPrice(maHang, txtMaKV.Text, DateTime.Now.Hour, DateTime.Now.Minute),0d) :
                            !Microsoft.VisualBasic.Information.IsDate(dtInfo.Rows[0]["Field3"]) ? Fields.ToDouble(BillBanHang.GetPrice(maHang, txtMaKV.Text, DateTime.Now.Hour, DateTime.Now.Minute),0d) :
                            Fields.ToDouble(BillBanHang.GetPrice(maHang, txtMaKV.Text, Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Hour, Convert.ToDateTime(dtInfo.Rows[0]["Field3"]).Minute),0d);

                            // Tìm MaHang, GiaBan trong Item theo cấu trúc dữ liệu vào
                            DataRow[] drs0 = dtItem.Select("MaHang = '" + txtDishID.aaValueCode + "' and TrangThai = 0 and GiaBan = " + giaBan_GoiMon + " ");

                            //Nếu mã hàng và loại món không tồn tại thì thêm vào lưới
                            if (drs0.Length == 0)
                            {
                                // For a plain item, the chained conditional above picks the price
                                // with the same time rules as the quick-order path. The line is
                                // matched on MaHang, TrangThai 0 and that price, and when none
                                // matches, a new line is created here.
                                drItem = dtItem.NewRow();
                                dtItem.Rows.Add(drItem);
                                //Các thông tin cơ bản của Item
                                drItem["ID1"] = txtID1.Text;                        //ID1
                                drItem["MaHang"] = txtDishID.aaValueCode;                          //MaHang
                                drItem["TenHang"] = txtDishID.aaValueName;                         //TenHang
                                // A plain item uses the entered quantity as is.
                                drItem["SoLuong"] = Fields.ToDouble(txtQty.Text, 0d);              //Số lượng
                                drItem["GiaBan"] = giaBan_GoiMon;                          //GiaBan
                                drItem["GiaTruoc"] = 0;                         //GiaTruoc
                                drItem["GiaVon"] = 0;                           //GiaVon
                                drItem["KhuyenMai"] = 0;                        //KhuyenMai
                                drItem["TienHang"] = Operators.MultiplyObject(drItem["SoLuong"], drItem["GiaBan"]);   //TienHang
                                drItem["CK"] = 0;                               //CK
                                drItem["TienCK"] = 0;                           //TienCK
                                drItem["CK2"] = 0;                              //CK2
                                drItem["TienCK2"] = 0;                          //TienCK2
                                drItem["ThanhTien"] = drItem["TienHang"];                       //ThanhTien
                                drItem["MaKho"] = "KBH";                        //MaKho
                                // New lines start at TrangThai 0 and, through STCK 0, in
                                // percentage discount mode.
                                drItem["TrangThai"] = 0;                        //TrangThai(Chưa in chế biến)
                                drItem["STTien"] = 0;
                                drItem["STCK"] = 0;
                                drItem["Huy"] = 0;
                                //Chiết khấu theo số lượng (Bảng nội bộ, dùng giống bảng hàng hóa)
                                if (dtChietKhauHangHoa != null && dtChietKhauHangHoa.Select("MaHang = '" + drItem["MaHang"] + "'").Length == 1)
                                {
                                    DataRow[] temp = dtChietKhauHangHoa.Select("MaHang = '" + drItem["MaHang"] + "'");
                                    if (Operators.ConditionalCompareObjectEqual(temp[0]["STCK"], false, false))
                                    {
                                        drItem["CK"] = temp[0]["CK"];
                                        drItem["STCK"] = false;
                                        // Same percentage rule, but written with IIf so that a
                                        // DBNull quantity, price or percentage counts as 0. IIf
                                        // evaluates both of its value arguments on every call.
                                        drItem["TienCK"] = Operators.DivideObject(Operators.MultiplyObject(Operators.MultiplyObject(Interaction.IIf(Information.IsDBNull(drItem["SoLuong"]), 0, drItem["SoLuong"]), Interaction.IIf(Information.IsDBNull(drItem["GiaBan"]), 0, drItem["GiaBan"])), Interaction.IIf(Information.IsDBNull(drItem["CK"]), 0, drItem["CK"])), 100);
                                    }
                                    else if (Operators.ConditionalCompareObjectEqual(temp[0]["STCK"], true, false))
                                    {
                                        drItem["TienCK"] = temp[0]["TienCK"];
                                        drItem["STCK"] = true;
                                        // Same fixed-amount rule: CK is derived only when the
                                        // amount and the gross are both non-zero.
                                        if (Operators.ConditionalCompareObjectNotEqual(drItem["TienCK"], 0, false) && Operators.ConditionalCompareObjectNotEqual(Operators.MultiplyObject(Interaction.IIf(Information.IsDBNull(drItem["SoLuong"]), 0, drItem["SoLuong"]), Interaction.IIf(Information.IsDBNull(drItem["GiaBan"]), 0, drItem["GiaBan"])), 0, false)) drItem["CK"] = Operators.DivideObject(Operators.MultiplyObject(Interaction.IIf(Information.IsDBNull(drItem["TienCK"]), 0, drItem["TienCK"]), 100), Operators.MultiplyObject(Interaction.IIf(Information.IsDBNull(drItem["SoLuong"]), 0, drItem["SoLuong"]), Interaction.IIf(Information.IsDBNull(drItem["GiaBan"]), 0, drItem["GiaBan"])));
                                    }
                                    // ThanhTien is gross minus TienCK, with DBNull values treated
                                    // as 0.
                                    drItem["ThanhTien"] = Operators.SubtractObject(Operators.MultiplyObject(Interaction.IIf(Information.IsDBNull(drItem["SoLuong"]), 0, drItem["SoLuong"]), Interaction.IIf(Information.IsDBNull(drItem["GiaBan"]), 0, drItem["GiaBan"])), Interaction.IIf(Information.IsDBNull(drItem["TienCK"]), 0, drItem["TienCK"]));
                                }
                            }
                            //Nếu mã hàng và loại món tồn tại thì cộng dồn số lượng và tính toán lại tiền
                            else if (drs0.Length != 0)
                            {
                                // An existing line with the same code, state and price is reused
                                // and grown.
                                RowItem = dtItem.Rows.IndexOf(drs0[0]);
                                drItem = dtItem.Rows[RowItem];
                                //Các thông tin cơ bản của Item
                                drItem["SoLuong"] = Operators.AddObject(drItem["SoLuong"], Fields.ToDouble(txtQty.Text, 0d));
                                drItem["TienHang"] = Operators.MultiplyObject(drItem["SoLuong"], drItem["GiaBan"]);       //Tiền hàng
                                // The STCK rule keeps either the percentage or the fixed amount
                                // while the gross changes.
                                if (Operators.ConditionalCompareObjectEqual(drItem["STCK"], false, false)) drItem["TienCK"] = Operators.DivideObject(Operators.MultiplyObject(drItem["TienHang"], drItem["CK"]), 100);
                                else drItem["CK"] = Operators.DivideObject(Operators.MultiplyObject(drItem["TienCK"], 100), drItem["TienHang"]);

                                drItem["ThanhTien"] = Operators.SubtractObject(drItem["TienHang"], drItem["TienCK"]);
                            }
                        }
                    }

                    //Thiết lập tiền và lưu bill tạm
                    TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
                    // TinhTien runs first with the two checkbox states, then these two save calls
                    // run in this order. They run after every entry that got past the checks,
                    // including a return that found no matching line and changed nothing.
                    LuuHoaDon_Tmp(false);
                    LuuHoaDon_Tmp_AfterSave(true);

                    //Kiem tra neu item ko co hang va ReturnItem ko co hang thi xoa Bill Info
                    if ((dtItem.Rows.Count == 0 & dtReturnItem.Rows.Count == 0 & !chkTinhGio.Checked))
                    {
                        // This runs only when both item tables are empty and chkTinhGio is
                        // unchecked. The bill is deleted using txtID1.Text, which is read here
                        // before the form reset below.
                        DeleteHoaDonBan(txtID1.Text);
                        // All four tables are cleared so that no item, return line or header
                        // carries over to the next table.
                        dtInfo.Rows.Clear();
                        dtItem.Rows.Clear();
                        dtReturnInfo.Rows.Clear();
                        dtReturnItem.Rows.Clear();
                        // The grids are rebound to the emptied tables and reformatted.
                        gItem.DataSource = dtItem;
                        FormatGrid_Item();
                        gReturn.DataSource = dtReturnItem;
                        FormatGrid_Return();
                        // A blank row is put back into dtInfo so that code reading dtInfo.Rows[0]
                        // still finds a row.
                        drInfo = dtInfo.NewRow();
                        dtInfo.Rows.Add(drInfo);
                        // The controls are refreshed and the table-and-area label is reset to its
                        // default text.
                        RefreshDataControl();
                        lblCurrentBanKhuVuc.Text = "BÀN - KHU VỰC";
                        // SetColorTable receives the stored grid position iTableRow, iTableCol and
                        // -1 for the table just emptied.
                        SetColorTable(iTableRow, iTableCol, -1);
                    }

                    //Thêm vào để tự động làm mới giao diện khi vào menu chọn bàn nhanh
                    if (flagChonBanNhanh)
                    {
                        // The refresh is triggered with null sender and arguments, and the flag is
                        // cleared right after. It therefore fires once, until other code sets
                        // flagChonBanNhanh again.
                        LnkRefresh_LinkClicked(null, null);
                        flagChonBanNhanh = false;
                    }
                }
            }
        }

        
    }
}
