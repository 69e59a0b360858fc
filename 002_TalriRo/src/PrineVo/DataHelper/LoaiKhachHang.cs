namespace PrineVo.DataHelper
{
    /// <summary>
    /// Loại đối tác gộp trong một số (LoaiKH): bit 1 nhân viên, bit 2 nhà cung cấp, bit 4 khách hàng.
    /// </summary>
    public static class LoaiKhachHang
    {
        const int NhanVien = 1;
        const int NhaCungCap = 2;
        const int KhachHang = 4;

        public static int ToNumber( bool isNhanVien, bool isNhaCungCap, bool isKhachHang )
        {
            return ( isNhanVien ? NhanVien : 0 ) | ( isNhaCungCap ? NhaCungCap : 0 ) | ( isKhachHang ? KhachHang : 0 );
        }

        public static bool IsNhanVien( int loai )
        {
            return ( loai & NhanVien ) != 0;
        }

        public static bool IsNhaCungCap( int loai )
        {
            return ( loai & NhaCungCap ) != 0;
        }

        public static bool IsKhachHang( int loai )
        {
            return ( loai & KhachHang ) != 0;
        }
    }
}
