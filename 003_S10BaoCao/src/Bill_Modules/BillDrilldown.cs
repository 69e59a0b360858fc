/*
 * Opens the detail form for a voucher, choosing the form class from its type code and passing the
 * record ID to that form's constructor.
 */
using System;
using TalriRo;
using PrineVo.Views;
using S01_Kho;
using S03_MuaHang;
using S04_BanHang;
using Bill_Modules.Properties;
namespace Bill_Modules
{
    class BillDrilldown
    {
        /// <summary>
        /// Branches are checked in order with CoreCols.Is, and a code that matches none returns
        /// without opening any form. PNK and PXK share their form with their _HH variants.
        /// </summary>
        public static void Show(String loaiCT, String ID1)
        {
            // This branch constructs the form and passes it to Forms.Show, like the
            // other branches.
            if (CoreCols.Is("HDBLe", loaiCT)) { S04F_ChiTietHoaDonBan hoaDonBan = new S04F_ChiTietHoaDonBan(ID1); Forms.Show(hoaDonBan); }
            else if (CoreCols.Is("HDMH", loaiCT)) Forms.Show(new S03F_HoaDonMuaHang(ID1));
            else if (CoreCols.Is("TraHangNCC", loaiCT)) Forms.Show(new S03F_PhieuTraHangNCC(ID1));
            else if (CoreCols.Is("PNK", loaiCT) || TalriRo.CoreCols.Is("PNK_HH", loaiCT))
                Forms.Show(new S01F_PhieuNhapKho(ID1));
            else if (CoreCols.Is("PXK", loaiCT) || TalriRo.CoreCols.Is("PXK_HH", loaiCT))
            {
                Forms.Show(new S01F_PhieuXuatKho(ID1));
            }
            else if (CoreCols.Is("PCK", loaiCT))
            {
                Forms.Show(new S01F_PhieuChuyenKho(ID1));
            }
        }
    }
}
