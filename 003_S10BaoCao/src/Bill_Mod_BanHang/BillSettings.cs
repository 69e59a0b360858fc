/*
 * Loads bill label text and option values from two XML files in the current directory into static
 * fields on BillThamSo, and uses fixed defaults when a file is absent. Each method reads its file
 * into a DataTable and copies values by row position, so the row order in the file decides which
 * field gets which value.
 */
using System;

using System.Data;
using System.IO;
namespace Bill_Mod_BanHang
{
    public static class BillSettings
    {
        /// <summary>
        /// Both paths are fixed at first use of the class, so later changes of the current
        /// directory don't affect them.
        /// </summary>
        private static string fileThanhToan = Path.Combine(Directory.GetCurrentDirectory(), "xmlThanhToan.xml");
        private static string fileCauHinh = Path.Combine(Directory.GetCurrentDirectory(), "xmlFileCauHinh.xml");

        // Read from xmlThanhToan
        public static void SetupFilePhieuThanhToan()
        {
            DataTable dtfileThanhToan = new DataTable();
            // A missing file leaves the table empty, which sends control to the default labels
            // below.
            if (File.Exists(fileThanhToan)) dtfileThanhToan.ReadXml(fileThanhToan);


            // Any row at all selects the file branch, which then reads rows 0 through 6 by index,
            // so the file must hold at least seven rows in label order.
            if (dtfileThanhToan.Rows.Count > 0)
            {
                Bill_Modules.Bill_BanHang.BillThamSo.strThanhTien = Convert.ToString(dtfileThanhToan.Rows[0]["Ten"]);
                Bill_Modules.Bill_BanHang.BillThamSo.strPhiPhucVu = Convert.ToString(dtfileThanhToan.Rows[1]["Ten"]);
                Bill_Modules.Bill_BanHang.BillThamSo.strGiamGia = Convert.ToString(dtfileThanhToan.Rows[2]["Ten"]);
                Bill_Modules.Bill_BanHang.BillThamSo.strThue = Convert.ToString(dtfileThanhToan.Rows[3]["Ten"]);
                Bill_Modules.Bill_BanHang.BillThamSo.strTongTienPhaiTra = Convert.ToString(dtfileThanhToan.Rows[4]["Ten"]);
                Bill_Modules.Bill_BanHang.BillThamSo.strDatCoc = Convert.ToString(dtfileThanhToan.Rows[5]["Ten"]);
                Bill_Modules.Bill_BanHang.BillThamSo.strConLai = Convert.ToString(dtfileThanhToan.Rows[6]["Ten"]);
            }
            else
            {
                Bill_Modules.Bill_BanHang.BillThamSo.strThanhTien = "Thành tiền:";
                Bill_Modules.Bill_BanHang.BillThamSo.strPhiPhucVu = "Phụ thu:";
                Bill_Modules.Bill_BanHang.BillThamSo.strGiamGia = "Giảm giá:";
                Bill_Modules.Bill_BanHang.BillThamSo.strThue = "Thuế:";
                Bill_Modules.Bill_BanHang.BillThamSo.strTongTienPhaiTra = "Tổng cộng:";
                Bill_Modules.Bill_BanHang.BillThamSo.strDatCoc = "Đặt cọc:";
                Bill_Modules.Bill_BanHang.BillThamSo.strConLai = "Còn lại:";
            }
        }

        // Read from xmlFileCauHinh
        public static void SetupFileCauHinh()
        {
            try
            {
                System.Data.DataTable dtfileCauHinh = new System.Data.DataTable();
                if (File.Exists(fileCauHinh))
                {
                    dtfileCauHinh.ReadXml(fileCauHinh);
                    // Rows 0 and 4 are never read; only the Value column of rows 1, 2, 3 and 5 is
                    // used.
                    Bill_Modules.Bill_BanHang.BillThamSo.isRefreshTable = Convert.ToInt32(dtfileCauHinh.Rows[1]["Value"]);
                    Bill_Modules.Bill_BanHang.BillThamSo.isAutoRefresh = Convert.ToInt32(dtfileCauHinh.Rows[2]["Value"]);
                    Bill_Modules.Bill_BanHang.BillThamSo.isThoiGanRefresh = Convert.ToInt64(dtfileCauHinh.Rows[3]["Value"]);
                    Bill_Modules.Bill_BanHang.BillThamSo.isBCNhanh = Convert.ToInt32(dtfileCauHinh.Rows[5]["Value"]);
                }
                else
                {
                    Bill_Modules.Bill_BanHang.BillThamSo.isRefreshTable = 0;
                    Bill_Modules.Bill_BanHang.BillThamSo.isAutoRefresh = 0;
                    Bill_Modules.Bill_BanHang.BillThamSo.isThoiGanRefresh = 30000;
                    Bill_Modules.Bill_BanHang.BillThamSo.isBCNhanh = 0;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so fields assigned before the failing row
                // keep their new values and the rest keep whatever they held before.
                PrineVo.Views.Msg.LogError(ex);
            }

        }
    }
}
