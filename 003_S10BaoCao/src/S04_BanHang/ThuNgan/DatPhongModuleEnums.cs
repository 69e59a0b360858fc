/*
 * Declares two enums with explicit integer values starting at zero, so each member's number stays
 * fixed even if members are reordered.
 */
namespace S04_BanHang.ThuNgan
{
    public enum FrmDatPhongMode
    {
        EDIT = 0,
        CHECK_IN = 1
    }

    public enum TrangThaiDatPhong
    {
        NEW = 0,
        DA_HUY = 1,
        DA_NHAN = 2
    }
}
