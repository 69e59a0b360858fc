/*
 * Builds the application's navigation at start-up: the top toolbar with quick buttons and a
 * grouped menu, the sidebar module entries, and one screen per module whose top, bottom and right
 * panels list forms to open. The constructor installs an override label table, then Load runs the
 * registrations in a fixed sequence and finally queues a background cleanup that uses Match as its
 * filter. Each entry is given a lambda that creates its form, rather than a ready form instance.
 * Flags in ThamSoHeThong decide which modules are registered at all and, through WithHideItem
 * lists, which entries are hidden.
 */
using TalriRo;
using TalriRo.Home;
using TalriRo.Modules;
using PrineVo;
using PrineVo.Controls.Panel.Model;
using PrineVo.Forms;
using PrineVo.Properties;
using PrineVo.Views;
using HeThong;
using S00_DanhMuc;
using S01_Kho;
using S03_MuaHang;
using S04_BanHang;
using S05T_ThuChiTien;
using S06_DinhLuong;
using S07_KhuyenMai;
using S10_BaoCao;
using System;
using Bill_Modules.Bill_KhuyenMai;
using EvnoNor.Bill_ThuChi;
using Bill_Modules.Bill_DanhMuc;
using System.Collections.Generic;

namespace EvnoNor.Modules
{
  public class ModuleConfig : BaseModuleConfig, IModuleConfig
  {
    /// <summary>
    /// The loader is created here and handed to the base class. The I18n override runs in the
    /// constructor, so it is already in place before Load registers any toolbar, sidebar or screen
    /// entry.
    /// </summary>
    public ModuleConfig() : base(new ModuleLoader())
    {
      I18n.Override(BillI18n.Store());
    }

    /// <summary>
    /// RegisterTop runs first, then the sidebar entries from RegisterModule, then the base HeThong
    /// screen, then one screen per module. The KhuyenMai and QuanTri screens are registered only
    /// when their flags are set.
    /// </summary>
    public override void Load()
    {
      RegisterTop();
      RegisterModule();
      base.RegisterHeThong();
      RegisterDanhMuc();
      RegisterBanHang();
      RegisterMuaHang();
      RegisterCongNo();
      RegisterKho();
      // BillQLTheVip gates this screen, its sidebar entry in RegisterModule and the VIP sales
      // report's hide rule in RegisterBanHang. Changing one of these checks without the others
      // leaves a sidebar entry with no screen, or a screen with no sidebar entry.
      if (ThamSoHeThong.BillQLTheVip) RegisterKhuyenMai();
      RegisterThuChi();
      // BilllblCN8QuanTri must match the check in RegisterModule for the same reason as the
      // KhuyenMai flag.
      if (ThamSoHeThong.BilllblCN8QuanTri) RegisterQuanTri();
      
      // The cleanup runs through TalriRo.Utils.Run after every menu is registered, so a slow
      // scan of leftover files does not hold up building the menus. Any exception it raises
      // surfaces inside that helper, not in Load.
      TalriRo.Utils.Run(delegate
      {
        // Match is passed as a method group, so it serves as the filter predicate for the cleanup.
        TalriRo.Utils.File.CleanUp(Match);
      });
    }
    /// <summary>
    /// Returns true when f begins with any of the listed prefixes, and the || chain stops at the
    /// first hit. String.StartsWith(string) with no StringComparison is case-sensitive and
    /// culture-sensitive, so "dapper.dll" does not match "Dapper.". Some prefixes are broad:
    /// "Mod_B" and "Mod_K" match any name starting with those letters, and "TalriRo.Data" also
    /// matches "TalriRo.DataX.dll". "TalriRo.Home.dll" matches no entry, so it returns false. An
    /// empty f returns false, and a null f throws NullReferenceException.
    /// </summary>
    private static bool Match(string f)
    {
      return (
        f.StartsWith("C1.Win.C1FlexGrid.dll")
        || f.StartsWith("C1.Win.C1FlexGrid.2.")
        || f.StartsWith("TalriRo.HeThong")
        || f.StartsWith("TalriRo.Insights")
        || f.StartsWith("SysPosReport")
        || f.StartsWith("SysImportData")

        || f.StartsWith("TalriRo.dll")
        || f.StartsWith("TalriRo.Import")
        || f.StartsWith("TalriRo.Utility")
        || f.StartsWith("SysPermission")
        || f.StartsWith("SysSecurity")
        || f.StartsWith("FlexGridControl")
        || f.StartsWith("SysUtility")
        || f.StartsWith("AppCore")
        || f.StartsWith("SysInsights")
        || f.StartsWith("AutoUpdater")
        || f.StartsWith("SysControl")
        || f.StartsWith("SysCounter")
        || f.StartsWith("sys_ConData")
        || f.StartsWith("Mod_HeThong")
        || f.StartsWith("Mod_B")
        || f.StartsWith("Mod_DinhLuong")
        || f.StartsWith("Mod_K")
        || f.StartsWith("Bill_Mod_")
        || f.StartsWith("Mod_ThuChiTien")
        || f.StartsWith("SydaraInsights")
        || f.StartsWith("SydaraHeThong")
        || f.StartsWith("SydaraAutoUpdate")
        || f.StartsWith("SydaraSys")
        || f.StartsWith("TalriRo.ConData")
        || f.StartsWith("AppCommon")
        || f.StartsWith("PemDcrtor")
        || f.StartsWith("Dapper.")
        || f.StartsWith("DevExpress.")
        || f.StartsWith("xmlAutoBackup")

        || f.StartsWith("TalriRo.Data")
        || f.StartsWith("xmlDangNhap")
        || f.StartsWith("xmlDatabase")
        || f.StartsWith("xmlFileHinh")
      );
    }

    /// <summary>
    /// The base toolbar entries are added before this class's own buttons, and the toolbar support
    /// entries are added after them.
    /// </summary>
    protected override void RegisterTop()
    {
      base.RegisterTop();
      var tenThuNgan = "Thu ngân";
      if (AppTypes.IsHotel) tenThuNgan = "Thu ngân";
      // The lambda only holds the call to App.modLoader.S04F_HoaDonBan. The call itself happens
      // when the toolbar invokes the lambda, not while RegisterTop runs.
      ToolbarManager.AddTop(
        "btnHDL", tenThuNgan, PrineVo.Properties.Resources.blue_cart,
        () => App.modLoader.S04F_HoaDonBan()
      );

      ToolbarManager.AddTop(
        "btnPNK", "Phiếu nhập kho", PrineVo.Properties.Resources.blue_factory,
        () => App.modLoader.S01F_PhieuNhapKho()
      );

      ToolbarManager.AddTop(
        "btnPCT", "Phiếu chi tiền", PrineVo.Properties.Resources.blue_money,
        () => App.modLoader.S05F_PhieuChiTien()
      );

      // AddTopGroup returns a builder, so AddSubAction and SubImage apply to this same group. The
      // dictionary keys are the captions of the sub-entries. A duplicate caption in this
      // initializer makes Dictionary.Add throw ArgumentException, which would abort RegisterTop
      // and therefore Load.
      ToolbarManager
      .AddTopGroup(
        "btnChucNangKhac", "Chức năng khác", PrineVo.Properties.Resources.blue_bar_hart,
        new Dictionary<string, Func<System.Windows.Forms.Form>>
        {
          { "Bàn/phòng", () => App.modLoader.S00F_Ban() },
          { "Món/Dịch vụ", () => App.modLoader.S00F_HangHoa() },
          { "Bảng giá", () => App.modLoader.S00F_BangGia() },
          { "Khách hàng/NCC", () => App.modLoader.S00F_KhachHang() },
          { "Chi phí", () => App.modLoader.S00F_ChiPhi() }
        }
      )
      .AddSubAction("Nhắc nhở công việc", delegate (object s)
      {
        // A new FrmCalendar is created on each click. Its Text becomes the title passed to ShowUC
        // together with the instance itself.
        var frmCalendar = new FrmCalendar();
        PrineVo.Views.Forms.ShowUC(frmCalendar.Text, frmCalendar);
      })
      .SubImage(PrineVo.Properties.Resources.btnF7_NoFocus);

      base.RegisterToolbarSupport();
    }
    private void RegisterModule()
    {
      // Each call pairs a module type with its sidebar icon. The two conditional entries use the
      // same flags as Load, so a module only appears in the sidebar when its screen is also
      // registered.
      SidebarManager.Register(SydaraModType.HeThong, PrineVo.Properties.Resources.metro_settings);
      SidebarManager.Register(SydaraModType.DanhMuc, PrineVo.Properties.Resources.metro_text_file);
      SidebarManager.Register(SydaraModType.BanHang, PrineVo.Properties.Resources.metro_cart_right);
      SidebarManager.Register(SydaraModType.MuaHang, PrineVo.Properties.Resources.metro_cart_back);
      
      SidebarManager.Register(SydaraModType.CongNo, PrineVo.Properties.Resources.metro_aperture);
      SidebarManager.Register(SydaraModType.Kho, PrineVo.Properties.Resources.metro_bank);
      SidebarManager.Register(SydaraModType.ThuChi, PrineVo.Properties.Resources.metro_british_pound);
      if (ThamSoHeThong.BillQLTheVip) SidebarManager.Register(SydaraModType.KhuyenMai, PrineVo.Properties.Resources.metro_free_badge);
      if (ThamSoHeThong.BilllblCN8QuanTri) SidebarManager.Register(SydaraModType.QuanTri, PrineVo.Properties.Resources.metro_bar_chart);
    }

    private void RegisterDanhMuc()
    {
      // S00F_KhachHang is reused for three entries that differ only in the second argument ("NCC",
      // "KH", "NV"). The bottom-panel list form S00F_BK_KhachHang takes the same codes, so a new
      // partner type needs both an edit entry and a list entry. Each constructor lambda runs only
      // when its item is invoked.
      ScreenManager.Register(SydaraModType.DanhMuc)
        .AddTopItems(
          ActionItem.Of("lblS001_HangHoa", () => new S00F_HangHoa()),
          ActionItem.Of("lblS007_DMKho", () => new S00F_DMKho()),
          ActionItem.Of("lblS012_KhuVuc", () => new S00F_KhuVuc()),
          ActionItem.Of("lblS011_ThoiDiem", () => new S00F_ThoiDiem()),
          ActionItem.Of("lblS013_ThietLapBan", () => new S00F_Ban()),
          ActionItem.Of("lblS002_2NhaCungCap", () => new S00F_KhachHang("", "NCC")),
          ActionItem.Of("lblS002_DoiTac", () => new S00F_KhachHang("", "KH")),
          ActionItem.Of("lblS002_1NhanVien", () => new S00F_KhachHang("", "NV")) 
        )
        .AddBottomItems(
          ActionItem.Of("lblS009_DSHangHoa", () => new S00F_BK_HangHoa()),
          ActionItem.Of("lblS010_DSDoiTac", () => new S00F_BK_KhachHang("KH")),
          ActionItem.Of("lblS010_2DSNhaCungCap", () => new S00F_BK_KhachHang("NCC")),
          ActionItem.Of("lblS010_1DSNhanVien", () => new S00F_BK_KhachHang("NV"))
        )
        .AddRightItems(
          ActionItem.Of("lblS003_NhomHH", () => new S00F_NhomHang()),
          ActionItem.Of("lblS003_1NhomHangCha", () => new S00F_NhomHangCha()),
          ActionItem.Of("lblS004_NhomKH", () => new S00F_NhomKH()),
          ActionItem.Of("lblS005_BoPhan", () => new S00F_BoPhan()),
          ActionItem.Of("lblS006_DMPhi", () => new S00F_ChiPhi()),
          ActionItem.Of("lblS008_DMThueSuat", () => new S00F_ThueSuat()),
          ActionItem.Of("lblS008_1TyGia", () => new S00F_TyGia()),
          ActionItem.Of("lblS009_HinhThucTT", () => new S00F_HinhThucTT()),
          ActionItem.Of("lblS010_DoiMa", () => new S02F_DoiMaDanhMuc())
        )
        .WithBottomTitle("Bảng kê", false)
        .WithRightTitle("Danh mục khác");

    }
    private void RegisterBanHang()
    {
      ScreenManager.Register(SydaraModType.BanHang)
        .AddBottomItems(
          ActionItem.Of("lblS203_HoaDonBanLe", () => {
            // The branch is inside the lambda, so AppTypes.IsHotel is read each time the item is
            // invoked, not once at registration. Hotel setups get S04F_HoaDonBanKS and all others
            // get S04F_HoaDonBan under the same label.
            if (AppTypes.IsHotel) return new S04F_HoaDonBanKS();
            else return new S04F_HoaDonBan();
          }),
          ActionItem.Of("lblS205_1BangGia", () => new S00F_BangGia()),
          ActionItem.Of("lblS204_LienKet", () => new S00F_LienKetBG()),
          ActionItem.Of("lblS208_BKHoaDonLe", () => new S04F_BK_HoaDonBanLe()),
          ActionItem.Of("lblS205_2ThietLapTienGio", () => new S00F_ThietLapTienGio())
        )
        .AddRightItems(
          ActionItem.Of("lblS210_BCChiTietHangBan", () => new S10F_BC_ChiTietHangBanCoGiaVon()),
          ActionItem.Of("lblS211_BCChiTietHangPTLaiLo", () => new S10F_BC_ChiTietBanHangPTLaiLo()),
          ActionItem.Of("lblS224_BCChiTietHangBanTheoNhomHang", () => new S10F_BCChiTietHangBanTheoNhomHang()),
          ActionItem.Of("lblS222_BCBanHangNhomTheoKhuVuc", () => new S10F_BCChiTietHangBanTheoKhuVuc()),
          ActionItem.Of("lblS212_BCBanHangNhomKH", () => new S10F_BC_BanHangNhomTheoKH()),
          ActionItem.Of("lblS213_SoChiTietHangBan", () => new S10F_BC_NhatKyBanHang()),
          ActionItem.Of("lblS214_DoanhSoBH", () => new S10F_BCDoanhSoNhaHang()),
          ActionItem.Of("lblS215_TongHopBH", () => new S10F_BCTongHopNhaHang()),
          ActionItem.Of("lblS216_DoanhThuTheoNgay", () => new S10F_BCDoanhThuNgay()),
          ActionItem.Of("lblS217_BCTraMon", () => new S10F_BC_TraMon()),
          ActionItem.Of("lblS219_BCDoanhSoTheVip", () => new S07F_BCDoanhSoTheVip()),
          ActionItem.Of("lblS224_BCDoanhThuNhomTheoNgay", () => new S10F_BCDoanhThuNhomTheoNgay()),
          ActionItem.Of("lblS225_BCDoanhThuNhomTheoThang", () => new S10F_BCDoanhThuNhomTheoThang()),
          ActionItem.Of("lblS226_BCDoanhThuNhomTheoNam", () => new S10F_BCDoanhThuNhomTheoNam()),
          ActionItem.Of("lblS226_BCDoanhThuPhong", () => new S10F_BCDoanhThuPhong()),
          ActionItem.Of("lblS228_ExportChiTietBanHang", () => new S10F_ExportChiTietBanHang()),
          ActionItem.Of("lblS226_BCTongHopNhaHang", () => new S10F_BCTongHopNhaHang()),
          ActionItem.Of("lblS226_BCTongSoGioHat", () => new S10F_BCTongSoGioHat()),
          ActionItem.Of("lblS229_TongHopDoanhSoKH", () => new S10F_BC_TongHopDoanhSoKH())
        )
        .WithBottomTitle("", false)
        .WithHideItem(() =>
        {
          // A fresh list is built each time the lambda runs, so flag values are read at that
          // moment. Worked example: with IsTinhTienGio false, BillQLTheVip true, IsBill false and
          // BillTraMon false, the list holds exactly "lblS226_BCTongSoGioHat" and
          // "lblS226_BCDoanhThuPhong".
          var hideList = Lists.New<string>();
          // These must be the full keys registered above. Several keys share the "lblS226_"
          // prefix, and "lblS226_BCTongHopNhaHang" is not in this list.
          if (!ThamSoHeThong.IsTinhTienGio) Lists.Adds(hideList, "lblS226_BCTongSoGioHat", "lblS226_BCDoanhThuPhong");
          if (!ThamSoHeThong.BillQLTheVip) Lists.Adds(hideList, "lblS219_BCDoanhSoTheVip");

          if (AppTypes.IsBill) Lists.Adds(hideList, "lblS205_2ThietLapTienGio");
          // Unlike the checks above, this one hides its report when the flag is true rather than
          // false.
          if (ThamSoHeThong.BillTraMon) Lists.Adds(hideList, "lblS217_BCTraMon");
          return hideList;
        });
    }
    private void RegisterMuaHang()
    {
      // The three voucher forms take an empty string as their first argument, while their list
      // forms in the bottom panel take none. The order of the chained calls sets which items go in
      // which panel.
      ScreenManager.Register(SydaraModType.MuaHang)
        .AddTopItems(
          ActionItem.Of("lblS301_DonDatHangMua", () => new S03F_DonDatHangMua("")),
          ActionItem.Of("lblS302_HoaDonMua", () => new S03F_HoaDonMuaHang("")),
          ActionItem.Of("lblS303_PhieuTraHang", () => new S03F_PhieuTraHangNCC(""))
        )
        .AddBottomItems(
          ActionItem.Of("lblS304_BKDonDathang", () => new S03F_BK_DonDatHang()),
          ActionItem.Of("lblS305_BKHoaDonMua", () => new S03F_BK_HoaDonMuaHang()),
          ActionItem.Of("lblS306_BKTraHangNCC", () => new S03F_BK_PhieuTraHangNCC())
        )

        .AddRightItems(
          ActionItem.Of("lblS310_BCTHHangNhapMua", () => new S10F_BC_TongHopHangNhapMua()),
          ActionItem.Of("lblS311_BCMuaHangNhomNCC", () => new S10F_BC_NhapMuaNhomTheoNCC()),
          ActionItem.Of("lblS312_BCSoChiTietMuaHang", () => new S10F_BC_NhatKyMuaHang()),
          ActionItem.Of("lblS313_THHangXuatTra", () => new S10F_BC_TongHopHangXuatTraNCC()),
          ActionItem.Of("lblS314_BCTinhHinhTHDDH", () => new S10F_BC_TinhHinhTH_DonHangMua())
        )
        .WithRightTitle("Báo cáo")
        .WithBottomTitle("Bảng kê", false);
    }
    private void RegisterCongNo()
    {
      // This is the only screen here whose WithBottomTitle passes true. Receivable reports go in
      // the bottom panel under one title, and payable reports go in the right panel under another.
      ScreenManager.Register(SydaraModType.CongNo)
        .AddBottomItems(
          ActionItem.Of("lblS220_BCCongNoPhaiThuKH", () => new S10F_BC_CongNoPhaiThuChoKH()),
          ActionItem.Of("lblS222_CongNoPhaiThuNhomKH", () => new S10F_BC_CongNoPhaiThuTheoNhomKH()),
          ActionItem.Of("lblS223_CongNoPThuTheoChungTu", () => new S10F_BC_CongNoPhaiThuTheoChungTu()),
          ActionItem.Of("lblS221_BCCongNoPhaiThuCTiet", () => new S10F_BC_CongNoPhaiThuChiTiet())
        )

        .AddRightItems(
          ActionItem.Of("lblS320_BCCongNoPhaiTraChoNCC", () => new S10F_BC_CongNoPhaiTraChoNCC()),
          ActionItem.Of("lblS321_BCCongNoPhaiTraCTiet", () => new S10F_BC_CongNoPhaiTraChiTiet()),
          ActionItem.Of("lblS322_BCCongNoPhaiTraCTu",   () => new S10F_BC_CongNoPhaiTraTheoChungTu()),
          ActionItem.Of("lblS323_CongNoPhaiTraNhomNCC", () => new S10F_BC_CongNoPhaiTraTheoNhomNCC())
        )

        .WithBottomTitle("Công nợ phải thu", true)
        .WithRightTitle("Công nợ phải trả");
    }
    private void RegisterKho()
    {
      // The three quantity-definition entries are split across panels: S06F_KBDinhLuong and
      // S06F_TinhDinhLuong sit in the top panel and S06F_BK_KBDinhLuong in the bottom panel. The
      // hide rule below names all three.
      ScreenManager.Register(SydaraModType.Kho)
        .AddTopItems(
          ActionItem.Of("lblS401_PhieuNhapKho", () => new S01F_PhieuNhapKho("")),
          ActionItem.Of("lblS402_PhieuXuatKho", () => new S01F_PhieuXuatKho("")),
          ActionItem.Of("lblS403_PhieuChuyenKho", () => new S01F_PhieuChuyenKho("")),
          ActionItem.Of("lblS404_2KBDinhLuong", () => new S06F_KBDinhLuong("")),
          ActionItem.Of("lblS404_3TinhDinhLuong", () => new S06F_TinhDinhLuong())
        )
        .AddBottomItems(
          ActionItem.Of("lblS404_BKPhieuNhapKho", () => new S01F_BK_PhieuNhapKho()),
          ActionItem.Of("lblS405_BKPhieuXuatKho", () => new S01F_BK_PhieuXuatKho()),
          ActionItem.Of("lblS406_BKPhieuChuyenKho", () => new S01F_BK_PhieuChuyenKho()),
          ActionItem.Of("lblS407_1BKKhaiBaoDL", () => new S06F_BK_KBDinhLuong()),
          ActionItem.Of("lblS404_1TinhGiaVon", () => new TinhGiaVon()),
          ActionItem.Of("lblS412_BCKiemKe", () => new S01F_BK_KiemKe())
        )
        .AddRightItems(
          ActionItem.Of("lblS407_BCNhapXuatTon", () => new S10F_BC_NhapXuatTon()),
          ActionItem.Of("lblS408_BCTonKho", () => new S10F_BC_TonKho()),
          ActionItem.Of("lblS409_TheKho", () => new S10F_BC_TheKho()),
          ActionItem.Of("lblS410_SoChiTietHH", () => new S10F_BC_SoChiTietHangHoa())
        )
        .WithHideItem(() => {
          var hideList = Lists.New<string>();
          // When BillTinhDinhLuongNhapKho is false, all three quantity-definition entries are
          // hidden together. When it is true, the returned list is empty and every entry on this
          // screen stays visible.
          if (!ThamSoHeThong.BillTinhDinhLuongNhapKho) Lists.Adds(hideList, "lblS407_1BKKhaiBaoDL", "lblS404_3TinhDinhLuong", "lblS404_2KBDinhLuong");
          return hideList;
        });
    }
    private void RegisterThuChi()
    {
      // S05F_PhieuThuTien and S05F_PhieuChiTien are each reused for two entries, selected by "TM"
      // or "NH" as the second argument. The bottom-panel list forms take the same codes as their
      // only argument, so each voucher entry has a matching list entry.
      ScreenManager.Register(SydaraModType.ThuChi)
        .AddTopItems(
          ActionItem.Of("lblS101_PhieuThuTien", () => new S05F_PhieuThuTien("", "TM")),
          ActionItem.Of("lblS103_GiayBaoCo", () => new S05F_PhieuThuTien("", "NH")),
          ActionItem.Of("lblS102_PhieuChiTien", () => new S05F_PhieuChiTien("", "TM")), 
          ActionItem.Of("lblS104_GiayBaoNo", () => new S05F_PhieuChiTien("", "NH")),
          ActionItem.Of("lblS109_NganQuy", () => new S05F_QuanLyNganQuy(""))
        )
        .AddBottomItems(
          ActionItem.Of("lblS105_BKPhieuThuTien", () => new S05F_BK_PhieuThuTien("TM")),
          ActionItem.Of("lblS107_BKGiayBaoCo", () => new S05F_BK_PhieuThuTien("NH")),
          ActionItem.Of("lblS106_BKPhieuChiTien", () => new S05F_BK_PhieuChiTien("TM")),
          ActionItem.Of("lblS108_BKGiayBaoNo", () => new S05F_BK_PhieuChiTien("NH")),
          ActionItem.Of("lblS110_BK_NganQuy", () => new S05F_BK_NganQuy())
        )

        .AddRightItems(
          ActionItem.Of("lblS110_SoQuyTienMat", () => new S10F_BC_SoQuyTienMat()),
          ActionItem.Of("lblS111_SoQuyNganHang", () => new S10F_BC_SoQuyTienNH()),
          ActionItem.Of("lblS703_THChiPhiDoanhNghiep", () => new S10F_BC_THChiPhiCuaDN()),
          ActionItem.Of("lblS120_KhauHaoTSCD", () => new S05F_KhauHaoTaiSan()),
          ActionItem.Of("lblS05F_BK_CTTien", () => new S05F_BK_CTTien())
        )
        .WithRightTitle("Danh mục khác")
        .WithBottomTitle("Bảng kê", false);
    }
    private void RegisterKhuyenMai()
    {
      // This screen is registered only from Load when BillQLTheVip is set. Its items have no hide
      // rule of their own.
      ScreenManager.Register(SydaraModType.KhuyenMai)
        .AddTopItems(
          ActionItem.Of("lblS601_TheVIP", () => new S07F_TheVip("")),
          ActionItem.Of("lblS601_1LoaiTheVip", () => new S07F_LoaiTheVip()),
          ActionItem.Of("lblS602_KMChietKhau", () => new S07F_KhaiBaoMucChietKhau()),
          ActionItem.Of("lblS604_KMTheoHD", () => new S07F_KhuyenMaiHoaDon("")),
          ActionItem.Of("lblS605_KMTheoHangHoa", () => new S07F_KhuyenMaiMaHang("")),
          ActionItem.Of("lblS603_KMTangHang", () => new S07F_KhuyenMaiHangTangHang(""))
        )
        .AddBottomItems(
          ActionItem.Of("lblS606_DSTheVip", () => new S07F_BK_TheVip()),
          ActionItem.Of("lblS607_DSKhuyenMai", () => new S07F_BK_KhuyenMai()),
          ActionItem.Of("lblS608_DoiDiem", () => new S07F_DoiDiem())
        )

        .AddRightItems(
          ActionItem.Of("lblS07F_BCDoanhSoTheVip", () => new S07F_BCDoanhSoTheVip()),
          ActionItem.Of("lblS07F_BCDoanhSoTheVipChiTiet", () => new S07F_BCDoanhSoTheVipChiTiet())
        )
        .WithRightTitle("Danh mục khác")
        .WithBottomTitle("Bảng kê", false);
    }

    private void RegisterQuanTri()
    {
      // Registered only when BilllblCN8QuanTri is set, and only the bottom panel is filled. The
      // right and top panels get no items here.
      ScreenManager.Register(SydaraModType.QuanTri)
        .AddBottomItems(
          ActionItem.Of("lblS701_BCChiPhiTheoBP", () => new S07F_BCDoanhSoTheVipChiTiet()),
          ActionItem.Of("lblS702_BCKetQuaKD", () => new S10F_BC_KetQuaKinhDoanh()),
          ActionItem.Of("lblS704_BKChungTuTheoMaPhi", () => new S07F_BCDoanhSoTheVipChiTiet()),
          ActionItem.Of("lblS705_NhacNhoSinhNhat", () => new S10F_NhacNhoSinhNhat())
        )
        .WithBottomTitle("Báo cáo quản trị", false);
    }
  }
}
