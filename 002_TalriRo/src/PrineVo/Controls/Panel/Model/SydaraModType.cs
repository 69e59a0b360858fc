namespace PrineVo.Controls.Panel.Model
{
    /// <summary>
    /// The modules of the sidebar, in the order they are shown.
    /// </summary>
    public enum SydaraModType
    {
        HeThong,
        DanhMuc,
        BanHang,
        MuaHang,
        CongNo,
        Kho,
        ThuChi,
        KhuyenMai,
        QuanTri
    }
}
