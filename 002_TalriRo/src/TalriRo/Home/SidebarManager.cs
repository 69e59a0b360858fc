/*
 * Holds the sidebar's modules with their icons in one shared static list, and gives each module
 * type its Vietnamese caption.
 */
using PrineVo.Controls.Panel.Model;
using System.Collections.Generic;
using System.Drawing;

namespace TalriRo.Home
{
    public static class SidebarManager
    {
        /// <summary>
        /// The registered modules with their icons, in registration order.
        /// </summary>
        public static readonly List<KeyValuePair<SydaraModType, Image>> Modules = new List<KeyValuePair<SydaraModType, Image>>();

        public static void Register(SydaraModType module, Image icon)
        {
            // Dropping any earlier entry first keeps one entry per module, so registering again
            // moves it to the end: registering HeThong, Kho, then HeThong leaves Kho followed by
            // HeThong with the last icon.
            Modules.RemoveAll(m => m.Key == module);
            Modules.Add(new KeyValuePair<SydaraModType, Image>(module, icon));
        }

        public static string Caption(SydaraModType module)
        {
            switch (module)
            {
                case SydaraModType.HeThong: return "Hệ thống";
                case SydaraModType.DanhMuc: return "Danh mục";
                case SydaraModType.BanHang: return "Bán hàng";
                case SydaraModType.MuaHang: return "Mua hàng";
                case SydaraModType.CongNo: return "Công nợ";
                case SydaraModType.Kho: return "Kho";
                case SydaraModType.ThuChi: return "Thu chi";
                case SydaraModType.KhuyenMai: return "Khuyến mãi";
                // Any module type not named above gets this caption.
                default: return "Quản trị";
            }
        }
    }
}
