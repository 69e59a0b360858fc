// Stands in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid): the enumerations the code uses.
using System;

namespace C1.Win.C1FlexGrid
{
    /// <summary>What Enter/Tab do (KeyActionEnter/KeyActionTab).</summary>
    public enum KeyActionEnum
    {
        None,
        MoveDown,
        MoveAcross,
        MoveAcrossOut
    }

    /// <summary>Scroll options; only AlwaysVisible changes how the stand-in draws.</summary>
    [Flags]
    public enum ScrollFlags
    {
        AlwaysVisible = 1,
        ShowScrollTips = 2,
        DelayedScroll = 4,
        ScrollByRowColumn = 8,
        KeepWheelFocus = 16,
        ShowOwner = 32,
        ShowOwnerDraw = 64,
        HighSpeed = 128,
        KeepFocusRectInView = 256,
        KeepLastCellVisible = 512,
        ShowHorizontal = 1024,
        ShowIfNeeded = 2048,
        ShowPartialColumns = 4096,
        ShowScrollButtons = 8192,
        ShowScrollLeft = 16384,
        ShowScrollRight = 32768,
        ShowVertical = 65536
    }

    public enum SelectionModeEnum
    {
        Cell,
        Row,
        RowRange,
        ColumnRange
    }

    /// <summary>Stored only.</summary>
    public enum DragModeEnum
    {
        Manual,
        Automatic,
        AutomaticCopy,
        AutomaticMove,
        AutomaticDrag,
        OLEDropManual
    }

    /// <summary>SingleColumn (the default) sorts the bound view on a header click.</summary>
    public enum AllowSortingEnum
    {
        None,
        SingleColumn
    }

    public enum AllowMergingEnum
    {
        None,
        RestrictCols,
        RestrictRows,
        Nodes,
        Spill
    }

    /// <summary>Stored only.</summary>
    public enum AllowDraggingEnum
    {
        None
    }

    /// <summary>Stored only.</summary>
    public enum AutoSearchEnum
    {
        None,
        FromTop
    }

    /// <summary>Stored only; no OwnerDrawCell event is raised.</summary>
    public enum DrawModeEnum
    {
        Normal,
        OwnerDraw
    }

    /// <summary>Stored only.</summary>
    [Flags]
    public enum EditFlags
    {
        None = 0
    }

    /// <summary>First argument of Subtotal; Clear removes the node rows.</summary>
    public enum AggregateEnum
    {
        None,
        Clear,
        Sum,
        Count,
        Average,
        Max,
        Min
    }

    [Flags]
    public enum TreeStyleFlags
    {
        None = 0,
        Lines = 1,
        Symbols = 2,
        Leaf = 4,
        SimpleLeaf = 8
    }

    public enum CellStyleEnum
    {
        Subtotal0,
        Subtotal1
    }

    /// <summary>GeneralCenter (the default): numbers right, other values left.</summary>
    public enum TextAlignEnum
    {
        GeneralCenter,
        LeftCenter,
        CenterCenter,
        RightCenter,
        CenterBottom
    }

    public enum HitTestTypeEnum
    {
        None,
        Cell,
        ColumnHeader,
        RowHeader
    }

    /// <summary>Cell border (CellBorder.Style); Flat is the default grid line.</summary>
    public enum BorderStyleEnum
    {
        Flat,
        None,
        Raised,
        Groove
    }
}

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    /// <summary>Border of the grid control itself (C1FlexGridBase.BorderStyle).</summary>
    public enum BorderStyleEnum
    {
        Light3D,
        FixedSingle,
        Fixed3D,
        Flat,
        XpThemes
    }
}

namespace C1.Util
{
    // The code imports this namespace without using a type from it; it only has to exist.
    internal static class NamespaceAnchor
    {
    }
}
