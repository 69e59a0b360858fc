/*
 * Reads deposit-receipt lists through a stored procedure, and creates or updates one cash deposit
 * receipt together with its single cash detail line. TaoPhieuThuDatCoc loads the header table and
 * the cash detail table for a voucher ID. It fills a new row in each table when none exists,
 * overwrites the amounts and references on the first row, and saves both tables in one delegate.
 * The voucher counters advance only when the header row was new.
 */
using System;
using System.Data;
namespace S05T_ThuChiTien
{
    public sealed class BillThuChi
    {
        static string lg
        {
            get
            {
                return PrineVo.GlobalRequest.Request.Language;
            }
        }
        #region S05 S05T_ThuChiTien 
        public static DataTable GetList_PhieuDatCoc(string @LoaiPhieu, string @HinhThuc, string @MaNV, string @MaKH,
           string @User, string @CaLV, string MaKV, string MaPhong, string SoHD, string Lang, int Type)
        {
            using (TalriRoData.DbExecutor e = new TalriRoData.DbExecutor())
            {
                return e.ExecProc_ReturnTable("S05S_GetList_PhieuDatCoc",
                  "@LoaiPhieu", SqlDbType.NVarChar, @LoaiPhieu,
                  "@LoaiHT", SqlDbType.NVarChar, @HinhThuc,
                  "@MaNV", SqlDbType.NVarChar, @MaNV, "@MaKH", SqlDbType.NVarChar, @MaKH,
                  "@User", SqlDbType.NVarChar, @User, "@CaLV", SqlDbType.NVarChar, @CaLV,
                  "@MaKV", SqlDbType.NVarChar, @MaKV, "@SoHD", SqlDbType.NVarChar, @SoHD,
                  "@MaPhong", SqlDbType.NVarChar, @MaPhong, "@lang", SqlDbType.NVarChar, Lang,
                  "@Loai", SqlDbType.Int, Type);
            }
        }

		public static void TaoPhieuThuDatCoc(string ID1, string soHD, string maKH, string maKV, string maBan, double soTien, string diaChi, string dienThoai)
        {
            DataTable dtInfo = PrineVo.Db.ProcReturnTable("S05S_GetDataInfo_ThuTien", "@ID1", SqlDbType.NVarChar, ID1, "@lang", SqlDbType.NVarChar, lg);
            DataTable dtTM = PrineVo.Db.ProcReturnTable("S05S_GetData_ThuTien_TM", "@ID1", SqlDbType.NVarChar, ID1, "@lang", SqlDbType.NVarChar, lg);
            DataRow RowInfo = null;
            // This is taken before any row is added, so it still records whether the header
            // existed when the counters are advanced at save time.
            bool taoMoi = dtInfo.Rows.Count <= 0;
            if (dtInfo.Rows.Count <= 0)
            {
                RowInfo = dtInfo.NewRow();
                dtInfo.Rows.Add(RowInfo);
                // The new numbers are read here, but the counters advance only inside the save
                // delegate, after both tables are written.
                RowInfo["ID1"] = TalriRo.ModCounter.PhieuThuTien.GetID1(null);
                RowInfo["ID2"] = TalriRo.ModCounter.PhieuThuTien.GetID2(null);
                RowInfo["NgayHT"] = DateTime.Now;
                RowInfo["NgayLap"] = DateTime.Now;
                RowInfo["LoaiPhieu"] = "TTK";
                RowInfo["HinhThuc"] = "TM";
                RowInfo["MaNV"] = PrineVo.GlobalRequest.Request.EmpID;
            }
            else
            {
                RowInfo = dtInfo.Rows[0];
            }

            // These fields are written on new and existing rows alike. An existing receipt keeps
            // its ID and creation data but has its customer, amount and references replaced. Tax
            // is fixed at 0, so TongThanhToan equals TongTien.
            RowInfo["MaKH"] = maKH;
            RowInfo["DiaChi"] = diaChi;
            RowInfo["DienThoai"] = dienThoai;
            RowInfo["ThueSuat"] = 0;
            RowInfo["TongTien"] = soTien;
            RowInfo["TienThue"] = 0;
            RowInfo["TongThanhToan"] = soTien;
            RowInfo["ThuChi"] = "Thu";
            RowInfo["Huy"] = false;
            RowInfo["KhoaSo"] = false;
            RowInfo["TienPhanBo"] = 0;
            RowInfo["Field2"] = soHD;
            RowInfo["Field4"] = maKV;
            RowInfo["Field5"] = maBan;

            // ThuTien_TM
            DataRow RowTM = null;
            if (dtTM.Rows.Count <= 0)
            {
                RowTM = dtTM.NewRow();
                dtTM.Rows.Add(RowTM);
                // Copies the header's ID1, which for a new receipt is the freshly read counter
                // value, not the ID1 argument.
                RowTM["ID1"] = RowInfo["ID1"];
                RowTM["ThuChi"] = "Thu";
                RowTM["MaPhi"] = "TDCP";
                RowTM["BoPhan"] = "ThuNgan";
            }
            else
            {
                RowTM = dtTM.Rows[0];
            }

            RowTM["Huy"] = false;
            RowTM["TongTien"] = soTien;
            RowTM["Field2"] = soHD;
            RowTM["Field4"] = maKV;
            RowTM["Field5"] = maBan;

            PrineVo.Db.ExecTran(delegate(TalriRoData.DbExecutor db)
            {
                db.UpdateTable("select * from S05T_ThuChiTien", dtInfo);
                db.UpdateTable("select * from S05T_ThuChiTien_TM", dtTM);
                
                if(taoMoi)
                {
                    TalriRo.ModCounter.PhieuThuTien.IncreID1(db);
                    TalriRo.ModCounter.PhieuThuTien.IncreID2(db);
                }

            });
        }

      
        
       
        #endregion
    }
}
