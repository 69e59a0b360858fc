using System;
using System.Collections.Generic;
using System.Data;
using TalriRo;

namespace PrineVo
{
    /// <summary>
    /// Tham số hệ thống: bảng S00T_HeThong (MaTS → GiaTri), đọc một lần khi dùng lần đầu
    /// (hoặc khi gọi Load). Mã tham số không phân biệt hoa thường; tham số thiếu lấy giá trị mặc định.
    /// </summary>
    public static class ThamSoHeThong
    {
        static Dictionary<string, string> values;
        static readonly object LoadLock = new object();

        /// <summary>
        /// Đọc (lại) toàn bộ tham số từ cơ sở dữ liệu.
        /// </summary>
        public static void Load()
        {
            var dt = Db.QueryReturnTable( "select MaTS, GiaTri from S00T_HeThong" );
            var map = new Dictionary<string, string>( StringComparer.OrdinalIgnoreCase );
            foreach ( DataRow r in dt.Rows )
            {
                map[Fields.ToText( r["MaTS"], "" )] = Fields.ToText( r["GiaTri"], "" );
            }
            lock ( LoadLock ) values = map;
        }

        static Dictionary<string, string> Values
        {
            get
            {
                lock ( LoadLock )
                {
                    if ( values != null ) return values;
                }
                Load();
                return values;
            }
        }

        public static string GetString( string key, string @default )
        {
            string v;
            return Values.TryGetValue( key, out v ) && !string.IsNullOrEmpty( v ) ? v : @default;
        }

        public static int GetInt( string key, int @default )
        {
            return Fields.ToInt( GetString( key, null ), @default );
        }

        static bool GetBool( string key, bool @default = false )
        {
            var v = GetString( key, null );
            return v == null ? @default : Fields.ToBool( v, @default );
        }

        /// <summary>
        /// Định dạng ngày truyền cho báo cáo.
        /// </summary>
        public static string FormatDate
        {
            get { return GetString( "FormatDate", "dd/MM/yyyy" ); }
        }

        /// <summary>
        /// Định dạng số truyền cho báo cáo.
        /// </summary>
        public static string FormatNumReport
        {
            get { return GetString( "FormatNumReport", "#,##0" ); }
        }

        /// <summary>
        /// Quản lý thẻ VIP (bật phân hệ khuyến mãi).
        /// </summary>
        public static bool BillQLTheVip
        {
            get { return GetBool( "BillQLTheVip" ); }
        }

        /// <summary>
        /// Bật phân hệ báo cáo quản trị.
        /// </summary>
        public static bool BilllblCN8QuanTri
        {
            get { return GetBool( "BilllblCN8QuanTri" ); }
        }

        /// <summary>
        /// Tính tiền giờ (karaoke, khách sạn); thiếu mã IsTinhTienGio thì đọc TinhTienGio.
        /// </summary>
        public static bool IsTinhTienGio
        {
            get { return GetBool( "IsTinhTienGio", GetBool( "TinhTienGio" ) ); }
        }

        /// <summary>
        /// Tùy chọn trả món.
        /// </summary>
        public static bool BillTraMon
        {
            get { return GetBool( "BillTraMon" ); }
        }

        /// <summary>
        /// Tính định lượng khi nhập kho.
        /// </summary>
        public static bool BillTinhDinhLuongNhapKho
        {
            get { return GetBool( "BillTinhDinhLuongNhapKho" ); }
        }
    }
}
