/*
 * Checks the shell's menu, sidebar and toolbar set-up. ModuleConfig.Load fills ScreenManager, and
 * each screen's top, bottom and right item lists hold factories that build their forms. The tests
 * load that configuration, then open forms through the factories or check which items are listed
 * or visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvnoNor.Modules;
using PrineVo;
using PrineVo.Controls.Panel.Model;
using TalriRo;
using TalriRo.Home;
using Xunit;

namespace EvnoNor.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel. This keeps these tests off
    /// Setting.xml and the database settings while another test is changing them.
    /// </summary>
    [Collection("Setting.xml")]
    public class ShellTests
    {
        /// <summary>
        /// The module configuration is loaded again before each lookup, so a screen reflects the
        /// settings in force right then.
        /// </summary>
        static ScreenManager.Screen Loaded(SydaraModType module)
        {
            new ModuleConfig().Load();
            return ScreenManager.Get(module);
        }

        [Fact]
        public void Load_registers_every_menu_item_with_its_caption()
        {
            new ModuleConfig().Load();
            // Every sidebar module except HeThong is checked.
            foreach (var module in SidebarManager.Modules.Select(m => m.Key).Where(m => m != SydaraModType.HeThong))
            {
                var screen = ScreenManager.Get(module);
                Assert.NotNull(screen);
                foreach (var item in screen.TopItems.Concat(screen.BottomItems).Concat(screen.RightItems))
                {
                    // If a caption equals its key, the caption text was never resolved.
                    Assert.NotEqual(item.Key, item.Caption);
                }
            }
            Assert.Contains(ToolbarManager.Items, i => i.Name == "btnHDL");
        }

        [Fact]
        public void Karaoke_reports_are_hidden_while_hourly_charge_is_off()
        {
            // Both hourly-charge flags are set to '0' directly in the database. ThamSoHeThong.Load
            // then reads them back before the screen is built.
            Db.QueryNonQuery("update S00T_HeThong set GiaTri = '0' where MaTS in ('TinhTienGio', 'IsTinhTienGio')");
            ThamSoHeThong.Load();
            var screen = Loaded(SydaraModType.BanHang);
            // Visible filters the right-hand items by the current settings, so the karaoke report
            // drops out while the daily revenue report stays.
            var keys = screen.Visible(screen.RightItems).Select(i => i.Key).ToList();
            Assert.DoesNotContain("lblS226_BCTongSoGioHat", keys);
            Assert.Contains("lblS216_DoanhThuTheoNgay", keys);
        }

        [Fact]
        public void Menu_item_and_cashier_button_open_their_forms()
        {
            var screen = Loaded(SydaraModType.DanhMuc);
            using (var form = screen.TopItems.First(i => i.Key == "lblS012_KhuVuc").Factory())
            {
                Assert.Equal("S00F_KhuVuc", form.GetType().Name);
            }
            var old = XmlHelper.GetSettingValue("SoftType");
            try
            {
                XmlHelper.SaveSettingValue("SoftType", "HOTEL");
                // With SoftType set to HOTEL, the sales-invoice loader builds the hotel invoice
                // form.
                using (var form = App.modLoader.S04F_HoaDonBan())
                {
                    Assert.Equal("S04F_HoaDonBanKS", form.GetType().Name);
                }
            }
            finally
            {
                XmlHelper.SaveSettingValue("SoftType", old ?? "BILL");
            }
        }

        [Fact]
        public void Every_menu_item_opens_its_form()
        {
            new ModuleConfig().Load();
            var failures = new List<string>();
            // MsgAnswer answers any message box a form shows while loading, so Show and DoEvents
            // never block on one.
            using (new MsgAnswer())
            {
                foreach (var module in SidebarManager.Modules)
                {
                    var screen = ScreenManager.Get(module.Key);
                    // Unlike the caption test, this loop also covers the HeThong module.
                    foreach (var item in screen.TopItems.Concat(screen.BottomItems).Concat(screen.RightItems))
                    {
                        try
                        {
                            using (var form = item.Factory())
                            {
                                form.Show();
                                Application.DoEvents();
                                form.Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure is collected rather than thrown, so one broken form does
                            // not hide the ones after it. All failures are reported together at
                            // the end.
                            failures.Add(item.Key + ": " + ex.Message);
                        }
                    }
                }
            }
            Assert.Empty(failures);
        }
    }
}
