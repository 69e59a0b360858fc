// Stands in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid): rows, columns, their collections,
// outline nodes, the outline tree and hit-test results.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace C1.Win.C1FlexGrid
{
    /// <summary>What rows and columns share.</summary>
    public abstract class RowCol
    {
        internal readonly C1FlexGridBase Grid;
        internal int index = -1;
        private bool visible = true;
        private bool allowEditing = true;
        private bool allowMerging;
        internal TextAlignEnum? textAlign;
        internal CellStyle style;

        internal RowCol(C1FlexGridBase grid)
        {
            Grid = grid;
        }

        /// <summary>Absolute index (fixed rows/columns included); -1 once removed.</summary>
        public int Index
        {
            get { return index; }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Grid.InvalidateGrid(true); }
        }

        public bool AllowEditing
        {
            get { return allowEditing; }
            set { allowEditing = value; }
        }

        public bool AllowMerging
        {
            get { return allowMerging; }
            set { allowMerging = value; Grid.InvalidateGrid(false); }
        }

        public TextAlignEnum TextAlign
        {
            get { return textAlign ?? TextAlignEnum.GeneralCenter; }
            set { textAlign = value; Grid.InvalidateGrid(false); }
        }

        /// <summary>The row's/column's own style, or null when none was created.</summary>
        public CellStyle Style
        {
            get { return style; }
        }

        /// <summary>The row's/column's own style, created on first use.</summary>
        public CellStyle StyleNew
        {
            get { return style ?? (style = new CellStyle(Grid, null, Grid.Styles.Normal)); }
        }

        /// <summary>True when the row/column lies in the current selection.</summary>
        public abstract bool Selected { get; }
    }

    public class Row : RowCol
    {
        internal DataRow DataRow;
        internal Dictionary<Column, object> Values;
        internal Dictionary<Column, CellStyle> CellStyles;
        internal Node node;
        internal bool HiddenByTree;
        private int height = -1;

        internal Row(C1FlexGridBase grid) : base(grid)
        {
        }

        /// <summary>Height in pixels; -1 means Rows.DefaultSize.</summary>
        public int Height
        {
            get { return height; }
            set { height = value; Grid.InvalidateGrid(true); }
        }

        /// <summary>True for outline (subtotal/group) rows.</summary>
        public bool IsNode
        {
            get { return node != null; }
            set
            {
                if (value && node == null)
                {
                    node = new Node(this, 0);
                }
                else if (!value)
                {
                    node = null;
                }
                Grid.InvalidateGrid(true);
            }
        }

        /// <summary>The DataRowView a bound row shows, null for unbound and node rows.</summary>
        public object DataSource
        {
            get { return node == null && DataRow != null ? Grid.ViewOf(DataRow) : null; }
        }

        /// <summary>The outline node of a node row, null otherwise.</summary>
        public Node Node
        {
            get { return node; }
        }

        public object this[string colName]
        {
            get { return Grid[index, colName]; }
            set { Grid[index, colName] = value; }
        }

        public object this[int col]
        {
            get { return Grid[index, col]; }
            set { Grid[index, col] = value; }
        }

        public override bool Selected
        {
            get { return Grid.IsRowSelected(index); }
        }
    }

    public class Column : RowCol
    {
        internal DataColumn DataColumn;
        private string name;
        private string caption;
        private int width = -1;
        private Type dataType;
        private string format;

        internal Column(C1FlexGridBase grid) : base(grid)
        {
        }

        /// <summary>Key of the column (the DataColumn name when bound).</summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>Text of the column in fixed row 0.</summary>
        public string Caption
        {
            get { return caption; }
            set { caption = value; Grid.InvalidateGrid(false); }
        }

        /// <summary>Width in pixels; -1 means Cols.DefaultSize, 0 hides the column.</summary>
        public int Width
        {
            get { return width; }
            set { width = value; Grid.InvalidateGrid(true); }
        }

        /// <summary>Type values are converted to (the DataColumn type when bound).</summary>
        public Type DataType
        {
            get { return DataColumn != null ? DataColumn.DataType : dataType; }
            set { dataType = value; }
        }

        /// <summary>Display format (e.g. "#,##0"), applied to formattable values.</summary>
        public string Format
        {
            get { return format; }
            set { format = value; Grid.InvalidateGrid(false); }
        }

        /// <summary>Moves the column to another position.</summary>
        public void Move(int indexNew)
        {
            Grid.MoveColumn(this, indexNew);
        }

        public override bool Selected
        {
            get { return Grid.IsColSelected(index); }
        }
    }

    /// <summary>Outline node of a node row.</summary>
    public class Node
    {
        private int level;
        private bool expanded = true;

        internal Node(Row row, int level)
        {
            Row = row;
            this.level = level;
        }

        public Row Row { get; }

        public int Level
        {
            get { return level; }
            set { level = value; Row.Grid.InvalidateGrid(true); }
        }

        /// <summary>False hides the rows below the node up to the next node of the same or a higher level.</summary>
        public bool Expanded
        {
            get { return expanded; }
            set { expanded = value; Row.Grid.InvalidateGrid(true); }
        }
    }

    /// <summary>What the row and column collections share.</summary>
    public abstract class RowColCollection : IEnumerable
    {
        internal readonly C1FlexGridBase Grid;
        internal int fixedCount;
        internal int defaultSize;

        internal RowColCollection(C1FlexGridBase grid, int fixedCount, int defaultSize)
        {
            Grid = grid;
            this.fixedCount = fixedCount;
            this.defaultSize = defaultSize;
        }

        /// <summary>Number of rows/columns, fixed ones included.</summary>
        public abstract int Count { get; set; }

        /// <summary>Number of fixed rows/columns at the start.</summary>
        public abstract int Fixed { get; set; }

        /// <summary>Default row height / column width in pixels.</summary>
        public int DefaultSize
        {
            get { return defaultSize; }
            set { defaultSize = value; Grid.InvalidateGrid(true); }
        }

        public abstract IEnumerator GetEnumerator();
    }

    public class RowCollection : RowColCollection
    {
        internal readonly List<Row> List = new List<Row>();

        internal RowCollection(C1FlexGridBase grid) : base(grid, 1, 20)
        {
        }

        public Row this[int index]
        {
            get { return List[index]; }
        }

        public override int Count
        {
            get { return List.Count; }
            set { Grid.SetRowCount(value); }
        }

        public override int Fixed
        {
            get { return fixedCount; }
            set { Grid.SetFixedRows(value); }
        }

        /// <summary>Removes a row; a bound row deletes its DataRow.</summary>
        public void Remove(int index)
        {
            Grid.RemoveRow(index);
        }

        /// <summary>Appends an unbound row (before the new-row template).</summary>
        public Row Add()
        {
            return Grid.InsertRow(-1, null);
        }

        /// <summary>Inserts an unbound row at index (an index past the new-row template inserts before it).</summary>
        public Row Insert(int index)
        {
            return Grid.InsertRow(index, null);
        }

        /// <summary>Inserts an unbound node row of the given outline level at index (kept before the new-row template).</summary>
        public Node InsertNode(int index, int level)
        {
            return Grid.InsertRow(index, level).Node;
        }

        public override IEnumerator GetEnumerator()
        {
            return List.ToArray().GetEnumerator();
        }
    }

    public class ColumnCollection : RowColCollection
    {
        internal readonly List<Column> List = new List<Column>();

        internal ColumnCollection(C1FlexGridBase grid) : base(grid, 1, 75)
        {
        }

        public Column this[int index]
        {
            get { return List[index]; }
        }

        /// <summary>Column by Name (exact, then ignoring case); null when there is none.</summary>
        public Column this[string name]
        {
            get
            {
                int i = IndexOf(name);
                return i < 0 ? null : List[i];
            }
        }

        public override int Count
        {
            get { return List.Count; }
            set { Grid.SetColCount(value); }
        }

        public override int Fixed
        {
            get { return fixedCount; }
            set { Grid.SetFixedCols(value); }
        }

        public bool Contains(string name)
        {
            return IndexOf(name) >= 0;
        }

        public int IndexOf(string name)
        {
            if (name == null)
            {
                return -1;
            }
            for (int i = 0; i < List.Count; i++)
            {
                if (string.Equals(List[i].Name, name, StringComparison.Ordinal))
                {
                    return i;
                }
            }
            for (int i = 0; i < List.Count; i++)
            {
                if (string.Equals(List[i].Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        public override IEnumerator GetEnumerator()
        {
            return List.ToArray().GetEnumerator();
        }
    }

    /// <summary>The outline tree drawn for node rows.</summary>
    public class GridTree
    {
        private readonly C1FlexGridBase grid;
        private int column = -1;
        private TreeStyleFlags style = TreeStyleFlags.Lines | TreeStyleFlags.Symbols;

        internal GridTree(C1FlexGridBase grid)
        {
            this.grid = grid;
        }

        /// <summary>Column holding the +/- symbols (-1: none).</summary>
        public int Column
        {
            get { return column; }
            set { column = value; grid.InvalidateGrid(false); }
        }

        public TreeStyleFlags Style
        {
            get { return style; }
            set { style = value; grid.InvalidateGrid(false); }
        }

        /// <summary>Expands the nodes above the given level and collapses the others.</summary>
        public void Show(int level)
        {
            foreach (Row r in grid.Rows.List)
            {
                if (r.node != null)
                {
                    r.node.Expanded = r.node.Level < level;
                }
            }
        }
    }

    public class HitTestInfo
    {
        internal HitTestInfo(HitTestTypeEnum type, int row, int col)
        {
            Type = type;
            Row = row;
            Col = col;
        }

        public HitTestTypeEnum Type { get; }

        public int Row { get; }

        public int Col { get; }
    }
}
