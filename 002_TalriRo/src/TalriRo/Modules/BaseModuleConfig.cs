/*
 * Load runs three registration steps in a fixed order, so the report buttons come before the
 * settings and exit buttons in ToolbarManager.Items. The constructor also stores the loader in
 * App.modLoader, so building a config sets the loader for the whole program. Each action is a
 * lambda over the loader, so no form is created until its button or item is clicked.
 */
using PrineVo.Controls.Panel.Model;
using SydaraBase;
using System.Windows.Forms;
using TalriRo.Home;

namespace TalriRo.Modules
{
    /// <summary>
    /// Registers what every program has: the base toolbar items, the system screen and the support
    /// buttons, all through the program's IModuleLoader.
    /// </summary>
    public abstract class BaseModuleConfig : IModuleConfig
    {
        protected readonly IModuleLoader loader;

        protected BaseModuleConfig(IModuleLoader loader)
        {
            this.loader = loader;
            App.modLoader = loader;
        }

        /// <summary>
        /// A subclass that overrides Load must call the base method or repeat these steps, because
        /// the base toolbar buttons and system screen are registered only here.
        /// </summary>
        public virtual void Load()
        {
            RegisterTop();
            RegisterHeThong();
            RegisterToolbarSupport();
        }

        /// <summary>
        /// Only this step is virtual, so a program can replace these two report buttons while the
        /// system screen and support buttons stay fixed.
        /// </summary>
        protected virtual void RegisterTop()
        {
            ToolbarManager.AddTop("btnDoanhSo", "Doanh số", null, () => loader.S10F_BCDoanhSoBanHang());
            ToolbarManager.AddTop("btnTonKho", "Tồn kho", null, () => loader.S10F_BC_TonKho());
        }

        protected void RegisterHeThong()
        {
            ScreenManager.Register(SydaraModType.HeThong)
                .AddTopItems(
                    ActionItem.Of("Công nợ đầu kỳ", () => loader.LoadHT_CongNoDK()),
                    ActionItem.Of("Tồn quỹ đầu kỳ", () => loader.LoadHT_TonDK()),
                    ActionItem.Of("Tồn kho đầu kỳ", () => loader.LoadHT_TonKho()),
                    ActionItem.Of("Nhập dữ liệu từ Excel", () => loader.LoadImportData())
                )
                .AddBottomItems(
                    ActionItem.Of("Đặt phòng", () => loader.S04F_HoaDonBanSi()),
                    ActionItem.Of("Chi phí doanh nghiệp", () => loader.S10F_BC_THChiPhiCuaDN()),
                    ActionItem.Of("Kết quả kinh doanh", () => loader.S10F_BC_KetQuaKinhDoanh())
                )
                .AddRightItems(
                    ActionItem.Of("Cấu hình hệ thống", () => loader.ShowSystemSetting())
                )
                .WithBottomTitle("Báo cáo", false)
                .WithRightTitle("Cấu hình");
        }

        protected void RegisterToolbarSupport()
        {
            ToolbarManager.AddTop("btnCauHinh", "Cấu hình", null, () => loader.ShowSystemSetting());
            // AddTop takes a function that returns a form, so this button ends the application and
            // returns null instead of a form.
            ToolbarManager.AddTop("btnThoat", "Thoát", null, () =>
            {
                Application.Exit();
                return null;
            });
        }
    }
}
