// Stands in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid): cell styles.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// A named set of cell attributes. Only the attributes set on a style apply where it is used;
    /// the getters of an unset attribute return the value inherited from Styles.Normal.
    /// </summary>
    public class CellStyle
    {
        internal readonly C1FlexGridBase Grid;
        internal readonly CellStyle BaseStyle;
        internal Color? backColor;
        internal Color? foreColor;
        internal Font font;
        internal TextAlignEnum? textAlign;
        internal StringTrimming? trimming;

        internal CellStyle(C1FlexGridBase grid, string name, CellStyle baseStyle)
        {
            Grid = grid;
            Name = name;
            BaseStyle = baseStyle;
            Border = new CellBorder(this);
        }

        public string Name { get; }

        public Color BackColor
        {
            get { return backColor ?? (BaseStyle != null ? BaseStyle.BackColor : Grid.BackColor); }
            set { backColor = value; Changed(); }
        }

        public Color ForeColor
        {
            get { return foreColor ?? (BaseStyle != null ? BaseStyle.ForeColor : Grid.ForeColor); }
            set { foreColor = value; Changed(); }
        }

        public Font Font
        {
            get { return font ?? (BaseStyle != null ? BaseStyle.Font : Grid.Font); }
            set { font = value; Changed(); }
        }

        public TextAlignEnum TextAlign
        {
            get { return textAlign ?? (BaseStyle != null ? BaseStyle.TextAlign : TextAlignEnum.GeneralCenter); }
            set { textAlign = value; Changed(); }
        }

        public StringTrimming Trimming
        {
            get { return trimming ?? (BaseStyle != null ? BaseStyle.Trimming : StringTrimming.None); }
            set { trimming = value; Changed(); }
        }

        public CellBorder Border { get; }

        internal void Changed()
        {
            Grid?.InvalidateGrid(false);
        }
    }

    /// <summary>
    /// Only the border Style is kept here; the C1FlexGrid CellBorder also has Color, Width and
    /// Direction.
    /// </summary>
    public class CellBorder
    {
        private readonly CellStyle owner;
        internal BorderStyleEnum? style;

        internal CellBorder(CellStyle owner)
        {
            this.owner = owner;
        }

        public BorderStyleEnum Style
        {
            get { return style ?? (owner.BaseStyle != null ? owner.BaseStyle.Border.Style : BorderStyleEnum.Flat); }
            set { style = value; owner.Changed(); }
        }
    }

    /// <summary>The grid's built-in and named styles.</summary>
    public class CellStyleCollection
    {
        private readonly C1FlexGridBase grid;
        private readonly Dictionary<string, CellStyle> named = new Dictionary<string, CellStyle>(StringComparer.OrdinalIgnoreCase);

        internal CellStyleCollection(C1FlexGridBase grid)
        {
            this.grid = grid;
            Normal = new CellStyle(grid, "Normal", null);
            Fixed = new CellStyle(grid, "Fixed", Normal) { backColor = SystemColors.Control, foreColor = SystemColors.ControlText };
            Highlight = new CellStyle(grid, "Highlight", Normal) { backColor = SystemColors.Highlight, foreColor = SystemColors.HighlightText };
            EmptyArea = new CellStyle(grid, "EmptyArea", Normal) { backColor = SystemColors.AppWorkspace };
            Subtotal0 = new CellStyle(grid, "Subtotal0", Normal) { backColor = Color.FromArgb(96, 96, 96), foreColor = Color.White };
            Subtotal1 = new CellStyle(grid, "Subtotal1", Normal) { backColor = Color.FromArgb(160, 160, 160), foreColor = Color.White };
            foreach (CellStyle s in new[] { Normal, Fixed, Highlight, EmptyArea, Subtotal0, Subtotal1 })
            {
                named[s.Name] = s;
            }
        }

        public CellStyle Normal { get; }

        public CellStyle Highlight { get; }

        public CellStyle EmptyArea { get; }

        /// <summary>
        /// Internal in this stub, while C1FlexGrid makes the Fixed style public.
        /// </summary>
        internal CellStyle Fixed { get; }

        internal CellStyle Subtotal0 { get; }

        internal CellStyle Subtotal1 { get; }

        /// <summary>
        /// Any value other than Subtotal0 returns Subtotal1 here, whereas C1FlexGrid returns the
        /// matching built-in style for each CellStyleEnum value.
        /// </summary>
        public CellStyle this[CellStyleEnum style]
        {
            get { return style == CellStyleEnum.Subtotal0 ? Subtotal0 : Subtotal1; }
        }

        /// <summary>The style of that name, or null.</summary>
        public CellStyle this[string name]
        {
            get
            {
                CellStyle s;
                return name != null && named.TryGetValue(name, out s) ? s : null;
            }
        }

        /// <summary>Adds a style based on Normal; a name already present returns that style.</summary>
        public CellStyle Add(string name)
        {
            CellStyle s;
            if (name != null && named.TryGetValue(name, out s))
            {
                return s;
            }
            s = new CellStyle(grid, name, Normal);
            if (name != null)
            {
                named[name] = s;
            }
            return s;
        }

        internal CellStyle ForNodeLevel(int level)
        {
            return level <= 0 ? Subtotal0 : Subtotal1;
        }
    }
}
