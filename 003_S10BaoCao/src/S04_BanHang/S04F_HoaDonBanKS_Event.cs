/*
 * Recalculates an invoice line in the item grid after a quantity, price, discount percent or
 * discount amount is edited, then refreshes the invoice totals through TinhTien. The STCK cell on
 * each row records which discount field drives the other, and edits to quantity or price read it
 * to decide what to recompute. A right-click on a data cell also moves the current row there
 * before any other handling uses it.
 */
using System;
using PrineVo;
using System.Windows.Forms;
using MetroFramework.Forms;
using C1.Win.C1FlexGrid;
using FastReport;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace S04_BanHang
{
    public partial class S04F_HoaDonBanKS
    : MetroForm
    {
        private void gItem_AfterEdit(object sender, RowColEventArgs e)
        {
            // Current-row indices of 0 or below are ignored, so only rows after the first are
            // recalculated.
            if (gItem.Row <= 0)
                return;
            else
                switch (gItem.Cols[gItem.Col].Name.ToLower())
                {
                    case "soluong":
                    case "giaban":
                        // Line amount is quantity times price, e.g. 3 × 50000 = 150000.
                        double dblTienHang = TalriRo.Fields.ToDouble(Operators.MultiplyObject(gItem[gItem.Row, "SoLuong"], gItem[gItem.Row, "GiaBan"]), 0);
                        gItem[gItem.Row, "TienHang"] = dblTienHang;
                        //Tính tiền CK
                        double dblTienCK = double.MinValue;
                        // With STCK false the percent drives the amount: CK 10 on 150000 gives
                        // TienCK 15000 and ThanhTien 135000; otherwise the stored amount is kept
                        // and CK is back-computed.
                        if (Operators.ConditionalCompareObjectEqual(gItem[gItem.Row, "STCK"], false, false))
                        {
                            dblTienCK = TalriRo.Fields.ToDouble(Operators.DivideObject(Operators.MultiplyObject(dblTienHang, gItem[gItem.Row, "CK"]), 100), 0);
                            gItem[gItem.Row, "TienCK"] = dblTienCK;
                        }
                        else
                        {
                            dblTienCK = TalriRo.Fields.ToDouble(gItem[gItem.Row, "TienCK"], 0);
                            gItem[gItem.Row, "CK"] = Operators.DivideObject(Operators.MultiplyObject(gItem[gItem.Row, "TienCK"], 100), dblTienHang);
                        }
                        //Thanh tien object 
                        gItem[gItem.Row, "ThanhTien"] = dblTienHang - dblTienCK;
                        TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
                        break;
                    // Editing the discount amount directly makes it the driver: CK is derived from
                    // it and STCK is set true, so later quantity or price edits take the else
                    // branch above.
                    case "tienck":
                        double dblTienHang2 = TalriRo.Fields.ToDouble(Operators.MultiplyObject(gItem[gItem.Row, "SoLuong"], gItem[gItem.Row, "GiaBan"]), 0);
                        gItem[gItem.Row, "TienHang"] = dblTienHang2;
                        gItem[gItem.Row, "CK"] = Operators.DivideObject(Operators.MultiplyObject(gItem[gItem.Row, "TienCK"], 100), dblTienHang2);
                        gItem[gItem.Row, "ThanhTien"] = Operators.SubtractObject(dblTienHang2, gItem[gItem.Row, "TienCK"]);
                        gItem[gItem.Row, "STCK"] = true;
                        TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
                        break;
                    // Editing the percent recomputes the amount, e.g. CK 5 on 200000 gives TienCK
                    // 10000.
                    case "ck":
                        double dblTienHang3 = TalriRo.Fields.ToDouble(Operators.MultiplyObject(gItem[gItem.Row, "SoLuong"], gItem[gItem.Row, "GiaBan"]), 0);
                        gItem[gItem.Row, "TienHang"] = dblTienHang3;
                        gItem[gItem.Row, "TienCK"] = Operators.DivideObject(Operators.MultiplyObject(dblTienHang3, gItem[gItem.Row, "CK"]), 100);
                        gItem[gItem.Row, "ThanhTien"] = Operators.SubtractObject(dblTienHang3, gItem[gItem.Row, "TienCK"]);
                        // Flag the line as percent-driven and refresh the invoice totals.
                        gItem[gItem.Row, "STCK"] = false;
                        TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
                        break;
                }
        }

        private void gItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //Right-click for row selection
            if (e.Button != System.Windows.Forms.MouseButtons.Right)
                return;
            HitTestInfo hit = gItem.HitTest(e.X, e.Y);
            // Clicks outside cells, or on an already selected row, leave the current selection
            // untouched so multi-row selections survive.
            if (hit.Type != HitTestTypeEnum.Cell || gItem.Rows[hit.Row].Selected)
                return;
            gItem.Row = hit.Row;
        }
    }
}
