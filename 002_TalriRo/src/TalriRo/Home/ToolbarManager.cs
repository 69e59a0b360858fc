using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TalriRo.Home
{
    /// <summary>
    /// The buttons of the main window's toolbar, in the order they were added.
    /// </summary>
    public static class ToolbarManager
    {
        public static readonly List<ToolStripItem> Items = new List<ToolStripItem>();

        /// <summary>
        /// Where a clicked item's form is shown; the main window sets it.
        /// </summary>
        public static Action<Form> Opener = f => f.Show();

        public static void AddTop(string name, string text, Image image, Func<Form> open)
        {
            var button = new ToolStripButton(text, image, (s, e) => Opener(open()), name);
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            Items.Add(button);
        }

        public static Group AddTopGroup(string name, string text, Image image, Dictionary<string, Func<Form>> items)
        {
            var button = new ToolStripDropDownButton(text, image) { Name = name, TextImageRelation = TextImageRelation.ImageAboveText };
            foreach (var item in items)
            {
                var open = item.Value;
                button.DropDownItems.Add(item.Key, null, (s, e) => Opener(open()));
            }
            Items.Add(button);
            return new Group(button);
        }

        public class Group
        {
            private readonly ToolStripDropDownButton button;
            private ToolStripItem last;

            public Group(ToolStripDropDownButton button)
            {
                this.button = button;
            }

            public Group AddSubAction(string text, Action<object> action)
            {
                last = button.DropDownItems.Add(text, null, (s, e) => action(s));
                return this;
            }

            /// <summary>
            /// Sets the image of the sub-action added last.
            /// </summary>
            public Group SubImage(Image image)
            {
                if (last != null) last.Image = image;
                return this;
            }
        }
    }
}
