using System;
using System.Data;
using TalriRo;

namespace PrineVo
{
    /// <summary>
    /// Tra cứu dùng chung: thông tin công ty, hình thức thanh toán.
    /// </summary>
    public static class DbFuncs
    {
        /// <summary>
        /// Thông tin công ty (một dòng) cho tiêu đề báo cáo và tệp Excel.
        /// </summary>
        public static DataTable GetCompanyInfo()
        {
            return Db.QueryReturnTable( "select TenCongTy, DiaChi, DienThoai, Fax, Email, MST, Website from sys_Company" );
        }

        /// <summary>
        /// Hình thức thanh toán là tiền mặt: mã "TM" hoặc mã có Loai = 'TM' trong S00T_HinhThucTT.
        /// </summary>
        public static bool IsTienMat( string hinhThuc )
        {
            if ( string.IsNullOrEmpty( hinhThuc ) ) return false;
            if ( StringUtils.IsEqual( hinhThuc, "TM" ) ) return true;
            var loai = Db.QueryScalar( "select Loai from S00T_HinhThucTT where Ma = @Ma", "@Ma", SqlDbType.NVarChar, hinhThuc );
            return StringUtils.IsEqual( Fields.ToText( loai, "" ), "TM" );
        }

        /// <summary>
        /// Hình thức thanh toán của phiếu thu/chi ID1: (ID1, HinhThuc); phiếu không có hình thức là "TM".
        /// </summary>
        public static Tuple<string, string> GetHinhThucTT( string id )
        {
            var hinhThuc = Db.QueryScalar( "select HinhThuc from S05T_ThuChiTien where ID1 = @ID1", "@ID1", SqlDbType.NVarChar, id );
            var value = Fields.ToText( hinhThuc, "" );
            return Tuple.Create( id, string.IsNullOrEmpty( value ) ? "TM" : value );
        }
    }
}
