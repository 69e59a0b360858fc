/*
 * Tests grid layout saving and loading, grand-total and subtotal rows, and the base edit and list
 * forms. Data holds three rows in two groups (A with 10 and 5, B with 7), so totals can be checked
 * by hand. Order lists the non-fixed columns in display order. Layouts are saved under a fresh
 * GUID key, so runs never read each other's saved layouts. The form tests subclass the base forms
 * to reach their protected buttons, date pickers and handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MetroFramework.Controls;
using PrineVo;
using Xunit;

namespace EvnoNor.Tests
{
    public class FormTests
    {
        private static DataTable Data()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID1", typeof(string));
            dt.Columns.Add("ID2", typeof(string));
            dt.Columns.Add("Nhom", typeof(string));
            dt.Columns.Add("TienHang", typeof(decimal));
            dt.Rows.Add("P1", "PN01", "A", 10m);
            dt.Rows.Add("P2", "PN02", "A", 5m);
            dt.Rows.Add("P3", "PN03", "B", 7m);
            return dt;
        }

        /// <summary>
        /// Starts at Cols.Fixed to skip the fixed header column.
        /// </summary>
        private static List<string> Order(AdaGrid g)
        {
            List<string> names = new List<string>();
            for (int i = g.Cols.Fixed; i < g.Cols.Count; i++)
                names.Add(g.Cols[i].Name);
            return names;
        }

        [Fact]
        public void GridLayoutIsSavedAndLoadedBackByKey()
        {
            string key = "FormTests.g." + Guid.NewGuid().ToString("N");
            using (AdaGrid g = new AdaGrid())
            {
                g.DataSource = Data();
                // Moving TienHang to Cols.Fixed makes it the first data column.
                g.Cols["TienHang"].Move(g.Cols.Fixed);
                g.Cols["Nhom"].Width = 123;
                g.Cols["Nhom"].Caption = "Nhóm";
                g.Cols["ID1"].Visible = false;
                // Saves the column order, width, caption and visibility under the key.
                g.SaveFormatGrid(key);
            }
            using (AdaGrid g = new AdaGrid())
            {
                // With an empty first argument, SetFormatGrid loads the layout saved under
                // Options.GridName, which is set before binding.
                g.Options.GridName = key;
                g.DataSource = Data();
                g.SetFormatGrid("", 3);
                Assert.Equal(new[] { "TienHang", "ID1", "ID2", "Nhom" }, Order(g));
                Assert.Equal(123, g.Cols["Nhom"].Width);
                Assert.Equal("Nhóm", g.Cols["Nhom"].Caption);
                Assert.False(g.Cols["ID1"].Visible);
                Assert.True(g.Cols["TienHang"].Visible);
            }

            // A grid named through Options.GridName saves itself when its form closes.
            string name = "FormTests.auto." + Guid.NewGuid().ToString("N");
            using (System.Windows.Forms.Form f = new System.Windows.Forms.Form())
            {
                // The grid belongs to the form's Controls, so it is disposed with the form.
                AdaGrid g = new AdaGrid();
                g.Options.GridName = name;
                f.Controls.Add(g);
                f.Show();
                g.DataSource = Data();
                g.Cols["Nhom"].Width = 77;
                // The width is changed after Show, and the value loaded below is 77, so the layout
                // is saved when the form closes.
                f.Close();
            }
            using (AdaGrid g = new AdaGrid())
            {
                g.DataSource = Data();
                g.SetFormatGrid(name);
                Assert.Equal(77, g.Cols["Nhom"].Width);
            }
        }

        [Fact]
        public void GrandTotalAndSubtotalRowsCountAndSum()
        {
            using (AdaGrid g = new AdaGrid())
            {
                // Declared before the data is bound, as the report screens do in Load.
                g.GrandTotal("ID2");
                g.GrantTotalSumOn("TienHang");
                g.DataSource = Data();
                int last = g.Rows.Count - 1;
                Assert.True(g.Rows[last].IsNode);
                Assert.Equal(3, Convert.ToInt32(g[last, "ID2"]));
                Assert.Equal(22m, Convert.ToDecimal(g[last, "TienHang"]));
                // The total row has no id, so screens that open the current row skip it.
                g.Row = last;
                Assert.Equal("", g.ID);
                g.Row = g.Rows.Fixed;
                Assert.Equal("P1", g.ID);

                // Grouping by Nhom gives subtotal nodes of 15 (10 + 5) for A and 7 for B. Together
                // with the grand total that makes six rows after the fixed ones.
                g.SubTotalSumOn("Nhom", "Nhom", new List<string> { "Nhom" }, new List<string> { "TienHang" });
                g.LoadSubTotals();
                // Node A, P1, P2, node B, P3, grand total.
                int r = g.Rows.Fixed;
                Assert.True(g.Rows[r].IsNode);
                Assert.Equal("A", g[r, "Nhom"]);
                Assert.Equal(15m, Convert.ToDecimal(g[r, "TienHang"]));
                Assert.True(g.Rows[r + 3].IsNode);
                Assert.Equal(7m, Convert.ToDecimal(g[r + 3, "TienHang"]));
                Assert.Equal("P3", Convert.ToString(g[r + 4, "ID1"]));
                Assert.Equal(r + 6, g.Rows.Count);
                Assert.True(g.Rows[g.Rows.Count - 1].IsNode);
            }
        }

        /// <summary>
        /// Exposes the protected function-key links and OnReload so the test can read and call
        /// them.
        /// </summary>
        private class EditForm : AdalineFormEdit
        {
            public MetroLink F2 { get { return btnF2; } }
            public MetroLink F3 { get { return btnF3; } }
            public MetroLink F4 { get { return btnF4; } }
            public MetroLink F5 { get { return btnF5; } }
            public void Reload(bool isDelete, bool isUpdate, string code) { OnReload(isDelete, isUpdate, code); }
        }

        [Fact]
        public void EditModeSwitchesFunctionKeysAndReportsReload()
        {
            using (EditForm f = new EditForm())
            {
                // In the new and edit modes only F4 is enabled. In the show, read-only and save
                // modes F2, F3 and F5 are enabled and F4 is not.
                foreach (Status_Form m in new[] { Status_Form.New, Status_Form.Add_New, Status_Form.Edit, Status_Form.Mode_Edit })
                {
                    f.Mode = m;
                    Assert.Equal(new[] { false, false, true, false }, new[] { f.F2.Enabled, f.F3.Enabled, f.F4.Enabled, f.F5.Enabled });
                }
                foreach (Status_Form m in new[] { Status_Form.Show, Status_Form.ReadOnly, Status_Form.Save, Status_Form.SaveOk })
                {
                    f.Mode = m;
                    Assert.Equal(new[] { true, true, false, true }, new[] { f.F2.Enabled, f.F3.Enabled, f.F4.Enabled, f.F5.Enabled });
                }
                string got = null;
                // The handler receives the same three values that OnReload was given.
                f.aaReload += (d, u, code) => got = d + "|" + u + "|" + code;
                f.Reload(true, false, "PN01");
                Assert.Equal("True|False|PN01", got);
            }
        }

        private class ListForm : AdalineFormBangKe
        {
            public int Loads;
            /// <summary>
            /// FilterByYear is set in the constructor, before the form is shown. The year test
            /// below gets its start date without ever showing the form.
            /// </summary>
            public ListForm(bool byYear)
            {
                FilterByYear = byYear;
                // Counts Click events on F6. The base handler must lead to F6's Click for Loads to
                // reach 1, and it also hides the filter panel.
                btnF6.Click += (s, e) => Loads++;
            }
            public AdaDateTimePicker TuNgay { get { return dtpTuNgay; } }
            public AdaDateTimePicker DenNgay { get { return dtpDenNgay; } }
            public AdalineFilterPanel Filter { get { return pnlFilter; } }
            public void F6() { btnF6Base_Click(null, null); }
        }

        [Fact]
        public void ListDateRangeAndF6()
        {
            DateTime today = DateTime.Today;
            using (ListForm f = new ListForm(false))
            {
                f.Show();
                // Without the year filter, the start date is the first day of the current month
                // and the end date is today or later.
                Assert.Equal(new DateTime(today.Year, today.Month, 1), f.TuNgay.Value.Date);
                Assert.True(f.DenNgay.Value.Date >= today);
                Assert.True(f.Filter.Visible);
                f.F6();
                Assert.Equal(1, f.Loads);
                Assert.False(f.Filter.Visible);
            }
            using (ListForm f = new ListForm(true))
            {
                // With the year filter, the start date is 1 January of the current year, and it is
                // already set without calling Show.
                Assert.Equal(new DateTime(today.Year, 1, 1), f.TuNgay.Value.Date);
            }
        }
    }
}
