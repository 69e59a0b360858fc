using System;
using System.ComponentModel;
using System.Globalization;
using MetroFramework.Controls;

namespace PrineVo
{
    /// <summary>
    /// Search box for a grid: as the user types, the data rows of <see cref="g"/> that contain the
    /// text in none of their visible cells are hidden (case and accents ignored).
    /// </summary>
    public class AdalineSearch : MetroTextBox
    {
        private AdaGrid grid;
        private string label = "";
        private bool filtered;

        public AdalineSearch()
        {
            TextChanged += (s, e) => ApplyFilter();
        }

        /// <summary>The grid filtered by the typed text.</summary>
        public AdaGrid g
        {
            get { return grid; }
            set
            {
                if (grid != null) grid.AfterDataRefresh -= Grid_AfterDataRefresh;
                grid = value;
                if (grid != null) grid.AfterDataRefresh += Grid_AfterDataRefresh;
                ApplyFilter();
            }
        }

        /// <summary>Caption of the box; shown as the prompt when no prompt is set.</summary>
        public string Label
        {
            get { return label; }
            set
            {
                label = value ?? "";
                if (string.IsNullOrEmpty(PromptText)) PromptText = label;
            }
        }

        private void Grid_AfterDataRefresh(object sender, ListChangedEventArgs e)
        {
            ApplyFilter();
        }

        /// <summary>Shows the data rows that match the current text (all rows for an empty text).</summary>
        private void ApplyFilter()
        {
            if (grid == null || grid.Rows.Count <= grid.Rows.Fixed) return;
            string find = (Text ?? "").Trim();
            // Rows are only touched once a filter has been typed.
            if (find.Length == 0 && !filtered) return;
            filtered = find.Length > 0;
            var compare = CultureInfo.InvariantCulture.CompareInfo;
            const CompareOptions options = CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace;
            bool redraw = grid.Redraw;
            grid.Redraw = false;
            try
            {
                for (int r = grid.Rows.Fixed; r < grid.Rows.Count; r++)
                {
                    if (grid.Rows[r].IsNode) continue;
                    bool match = find.Length == 0;
                    for (int c = grid.Cols.Fixed; !match && c < grid.Cols.Count; c++)
                    {
                        if (!grid.Cols[c].Visible) continue;
                        string cell = Convert.ToString(grid[r, c], CultureInfo.CurrentCulture);
                        match = cell.Length > 0 && compare.IndexOf(cell, find, options) >= 0;
                    }
                    grid.Rows[r].Visible = match;
                }
            }
            finally
            {
                grid.Redraw = redraw;
            }
        }
    }
}
