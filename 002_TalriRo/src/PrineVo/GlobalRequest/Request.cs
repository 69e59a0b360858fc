namespace PrineVo.GlobalRequest
{
    /// <summary>
    /// Phiên làm việc hiện tại. Chương trình không có đăng nhập: mọi màn hình chạy dưới một người
    /// dùng quản trị (dòng "admin" của sys_User, cũng là mã nhân viên trong S00T_KhachHang) với toàn quyền.
    /// </summary>
    public static class Request
    {
        public static string User { get; set; } = "admin";

        public static string EmpID { get; set; } = "admin";

        public static string DisplayUser { get; set; } = "Quản trị";

        /// <summary>
        /// Mã ngôn ngữ truyền vào các thủ tục (@lang): "v" tiếng Việt, khác là tiếng Anh.
        /// </summary>
        public static string Language { get; set; } = "v";

        /// <summary>
        /// Cho phép xem báo cáo theo nhân viên lập phiếu (đổi bộ lọc nhân viên).
        /// </summary>
        public static bool xemBCTheoNVLapPhieu { get; set; } = true;

        /// <summary>
        /// Kỳ mặc định của các bảng kê: tháng này (true) hoặc hôm nay (false).
        /// </summary>
        public static bool FromToBKByMonth { get; set; } = true;
    }
}
