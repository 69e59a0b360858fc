/*
 * Keeps one Screen per sidebar module, built by chaining its Add and With calls after Register.
 * FrmMain.ShowModule fetches it with Get and lays out each list filtered through Visible.
 */
using PrineVo.Controls.Panel.Model;
using System;
using System.Collections.Generic;

namespace TalriRo.Home
{
    /// <summary>
    /// The screen of each sidebar module: three lists of menu items with their titles.
    /// </summary>
    public static class ScreenManager
    {
        private static readonly Dictionary<SydaraModType, Screen> screens = new Dictionary<SydaraModType, Screen>();

        public static Screen Register(SydaraModType module)
        {
            var screen = new Screen();
            // Registering a module again replaces its earlier screen, and the items already added
            // to that screen are dropped.
            screens[module] = screen;
            return screen;
        }

        public static Screen Get(SydaraModType module)
        {
            Screen screen;
            // Null when the module was never registered; ShowModule then leaves the home tab
            // empty.
            return screens.TryGetValue(module, out screen) ? screen : null;
        }

        public class Screen
        {
            public readonly List<ActionItem> TopItems = new List<ActionItem>();
            public readonly List<ActionItem> BottomItems = new List<ActionItem>();
            public readonly List<ActionItem> RightItems = new List<ActionItem>();
            public string BottomTitle = "";
            public bool BottomTitleBold;
            public string RightTitle = "";
            /// <summary>
            /// Null means no item is hidden.
            /// </summary>
            private Func<List<string>> hideItems;

            /// <summary>
            /// Each Add method returns the same screen so that calls chain. Duplicate items are
            /// kept.
            /// </summary>
            public Screen AddTopItems(params ActionItem[] items) { TopItems.AddRange(items); return this; }
            public Screen AddBottomItems(params ActionItem[] items) { BottomItems.AddRange(items); return this; }
            public Screen AddRightItems(params ActionItem[] items) { RightItems.AddRange(items); return this; }

            public Screen WithBottomTitle(string title, bool bold)
            {
                BottomTitle = title;
                BottomTitleBold = bold;
                return this;
            }

            public Screen WithRightTitle(string title)
            {
                RightTitle = title;
                return this;
            }

            public Screen WithHideItem(Func<List<string>> hide)
            {
                hideItems = hide;
                return this;
            }

            /// <summary>
            /// The hide list is asked for anew each time the screen is shown.
            /// </summary>
            public List<ActionItem> Visible(List<ActionItem> items)
            {
                var hidden = hideItems != null ? hideItems() : new List<string>();
                // Matching is by exact Key and keeps the original order. For example, with a hide
                // list of ["a"] and items keyed "a" and "b", only "b" is returned.
                return items.FindAll(i => !hidden.Contains(i.Key));
            }
        }
    }
}
