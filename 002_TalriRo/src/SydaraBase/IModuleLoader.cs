using PrineVo.Controls.Panel;
using System.Windows.Forms;

namespace SydaraBase
{
    /// <summary>
    /// Factory of the forms that the toolbar and the system screen open; the program hands its own
    /// implementation to BaseModuleConfig.
    /// </summary>
    public interface IModuleLoader
    {
        AdalineSlider LoadFormConfig();
        Form ShowSystemSetting();
        Form LoadHT_CongNoDK();
        Form LoadHT_TonDK();
        Form LoadHT_TonKho();
        Form LoadImportData();
        Form S04F_HoaDonBan();
        Form S04F_HoaDonBanSi();
        Form S01F_PhieuNhapKho();
        Form S05F_PhieuChiTien();
        Form S00F_Ban();
        Form S00F_HangHoa();
        Form S00F_BangGia();
        Form S00F_KhachHang();
        Form S00F_ChiPhi();
        Form S10F_BCDoanhSoBanHang();
        Form S10F_BC_THChiPhiCuaDN();
        Form S10F_BC_TonKho();
        Form S10F_BC_KetQuaKinhDoanh();
    }
}
