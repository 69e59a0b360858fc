/*
 * Implements IModuleLoader by mapping each loader method to a new instance of a form from the
 * referenced module namespaces, so every call yields a separate object. The class keeps no fields
 * or shared state. The only runtime choice is in S04F_HoaDonBan, which checks AppTypes.IsHotel.
 */
using SydaraBase;
using TalriRo;
using PrineVo.Controls.Panel;
using Bill_Modules.Bill_DanhMuc;
using S00_DanhMuc;
using S01_Kho;
using S04_BanHang;
using S05T_ThuChiTien;
using S10_BaoCao;
using System.Windows.Forms;

namespace EvnoNor.Modules
{
    class ModuleLoader : IModuleLoader
    {

        public AdalineSlider LoadFormConfig()
        {
            // Returns null instead of an AdalineSlider, so callers must handle a null result.
            return null;
        }

        public Form ShowSystemSetting()
        {
            // Returns a plain Form with no module-specific content.
            return new Form();
        }


        public Form LoadHT_CongNoDK()
        {
            return new S00F_DKCongNoCT();
        }

        public Form LoadHT_TonDK()
        {
            return new S00F_DKTien();
        }

        public Form LoadHT_TonKho()
        {
            return new S00F_DKTonKho();
        }

        public Form LoadImportData()
        {
            return new S02F_ImportData();
        }


        public Form S04F_HoaDonBan()
        {
            // The flag is read on each call, so a change to AppTypes.IsHotel affects the next form
            // created. When the flag is true, the method returns S04F_HoaDonBanKS instead of the
            // S04_BanHang form.
            if (AppTypes.IsHotel)
                return new S04F_HoaDonBanKS();
            else
                return new S04_BanHang.S04F_HoaDonBan();
        }

        public Form S04F_HoaDonBanSi()
        {
            // Callers of S04F_HoaDonBanSi receive an S04F_BK_DatPhongTH instance.
            return new S04F_BK_DatPhongTH();
        }

        public Form S01F_PhieuNhapKho()
        {
            return new S01_Kho.S01F_PhieuNhapKho("");
        }


        public Form S05F_PhieuChiTien()
        {
            // The three constructor arguments are fixed here, so every caller gets the same
            // starting values.
            return new S05T_ThuChiTien.S05F_PhieuChiTien("", "TM", "CTK");
        }


        public Form S00F_Ban()
        {
            return new S00_DanhMuc.S00F_Ban();
        }

        public Form S00F_HangHoa()
        {
            return new S00_DanhMuc.S00F_HangHoa();
        } 

        public Form S00F_BangGia()
        {
            return new S00_DanhMuc.S00F_BangGia();
        } 

        public Form S00F_KhachHang()
        {
            return new S00_DanhMuc.S00F_KhachHang("", "KH");
        }

        public Form S00F_ChiPhi()
        {
            return new S00_DanhMuc.S00F_ChiPhi();
        }

        public Form S10F_BCDoanhSoBanHang()
        {
            // Callers of S10F_BCDoanhSoBanHang receive an S10F_BCDoanhSoNhaHang instance.
            return new S10F_BCDoanhSoNhaHang();
        }

        public Form S10F_BC_THChiPhiCuaDN()
        {
            return new S10_BaoCao.S10F_BC_THChiPhiCuaDN();
        }

        public Form S10F_BC_TonKho()
        {
            return new S10_BaoCao.S10F_BC_TonKho();
        }

        public Form S10F_BC_KetQuaKinhDoanh()
        {
            return new S10_BaoCao.S10F_BC_KetQuaKinhDoanh();
        }
    }
}
