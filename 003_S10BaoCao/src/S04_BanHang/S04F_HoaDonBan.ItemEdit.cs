/*
 * Recomputes a sale-invoice item row after a grid cell edit and moves the current row on
 * right-click. When quantity, price, discount amount (TienCK) or discount percent (CK) changes,
 * the handler rebuilds TienHang as SoLuong × GiaBan, derives the other discount field and sets
 * ThanhTien, then calls TinhTien. The STCK flag records which discount field was entered last:
 * true for the amount, false for the percent.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Data.SqlClient;

using TalriRo;
using PrineVo;
using FastReport;
using C1.Win.C1FlexGrid;
using Microsoft.VisualBasic.CompilerServices;

namespace S04_BanHang
{
    public partial class S04F_HoaDonBan : Form
    {
        private void gItem_AfterEdit(object sender, RowColEventArgs e)
        {
            // Skips the edit when no data row is current, i.e. at row 0 or below.
            if (gItem.Row <= 0) return;
            if (gItem.Cols[gItem.Col].Name.ToLower() == "SoLuong".ToLower() | gItem.Cols[gItem.Col].Name.ToLower() == "GiaBan".ToLower())
            {
                double TienHang = Fields.ToDouble(Operators.MultiplyObject(gItem[gItem.Row, "SoLuong"], gItem[gItem.Row, "GiaBan"]), 0d);
                gItem[gItem.Row, "TienHang"] = TienHang;
                double TienCK = double.MinValue;
                // When STCK is false the percent is kept and the amount derived: TienHang 200000
                // with CK 5 gives TienCK 10000 and ThanhTien 190000. Otherwise the amount is kept
                // and CK is recomputed from the new TienHang.
                if (Operators.ConditionalCompareObjectEqual(gItem[gItem.Row, "STCK"], false, false))
                {
                    TienCK = Fields.ToDouble(Operators.DivideObject(Operators.MultiplyObject(TienHang, gItem[gItem.Row, "CK"]), 100), 0d);
                    gItem[gItem.Row, "TienCK"] = TienCK;
                }
                else
                {
                    gItem[gItem.Row, "CK"] = Operators.DivideObject(Operators.MultiplyObject(gItem[gItem.Row, "TienCK"], 100), TienHang);
                    TienCK = Fields.ToDouble(gItem[gItem.Row, "TienCK"], 0d);
                }
                gItem[gItem.Row, "ThanhTien"] = TienHang - TienCK;

                TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
            }
            else if (gItem.Cols[gItem.Col].Name.ToLower() == "TienCK".ToLower())
            {
                double TienHang = Fields.ToDouble(Operators.MultiplyObject(gItem[gItem.Row, "SoLuong"], gItem[gItem.Row, "GiaBan"]), 0d);
                gItem[gItem.Row, "TienHang"] = TienHang;

                gItem[gItem.Row, "CK"] = Operators.DivideObject(Operators.MultiplyObject(gItem[gItem.Row, "TienCK"], 100), TienHang);
                gItem[gItem.Row, "ThanhTien"] = Operators.SubtractObject(TienHang, gItem[gItem.Row, "TienCK"]);

                // Marks the discount as entered by amount, so later quantity or price edits keep
                // TienCK and adjust CK.
                gItem[gItem.Row, "STCK"] = true;

                TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
            }
            else if (gItem.Cols[gItem.Col].Name.ToLower() == "CK".ToLower())
            {
                double TienHang = Fields.ToDouble(Operators.MultiplyObject(gItem[gItem.Row, "SoLuong"], gItem[gItem.Row, "GiaBan"]), 0d);
                gItem[gItem.Row, "TienHang"] = TienHang;

                gItem[gItem.Row, "TienCK"] = Operators.DivideObject(Operators.MultiplyObject(TienHang, gItem[gItem.Row, "CK"]), 100);
                gItem[gItem.Row, "ThanhTien"] = Operators.SubtractObject(TienHang, gItem[gItem.Row, "TienCK"]);

                // Marks the discount as entered by percent, so later quantity or price edits keep
                // CK and recompute TienCK.
                gItem[gItem.Row, "STCK"] = false;

                TinhTien(chkSTTien.Checked, chkSTTienPVu.Checked);
            }
        }

        private void gItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            HitTestInfo hit = gItem.HitTest(e.X, e.Y);
            if (hit.Type != HitTestTypeEnum.Cell ||
                gItem.Rows[hit.Row].Selected) return;
            gItem.Row = hit.Row;
        }
    }
}
