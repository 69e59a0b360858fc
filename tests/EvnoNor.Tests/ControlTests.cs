/*
 * Exercises the project's input controls (combo box, date picker, text box, auto-complete box) and
 * the grid search box without a database. Each test builds a small DataTable in memory, sets
 * properties the way a form would, and checks the values the controls report back. CodeName
 * supplies the three-column table used by the combo and auto-complete tests. VisibleRows reads
 * back which grid rows a search left visible. The number test switches the thread to the invariant
 * culture and restores it in finally, because the expected text depends on the group and decimal
 * separators.
 */
using System;
using System.Data;
using System.Globalization;
using System.Threading;
using PrineVo;
using Xunit;

namespace EvnoNor.Tests
{
    public class ControlTests
    {
        /// <summary>
        /// Returns a new table on every call, so one test changing its table never affects another.
        /// Code, Name and Field3 are the column names the combo uses until ValueColumnName and
        /// DisplayColumnName are changed.
        /// </summary>
        private static DataTable CodeName()
        {
            var t = new DataTable();
            t.Columns.Add("Code");
            t.Columns.Add("Name");
            t.Columns.Add("Field3");
            t.Rows.Add("K1", "Một", "0901");
            t.Rows.Add("K2", "Hai", "0902");
            return t;
        }

        [Fact]
        public void ComboBox_CodeName_EmptyFirstRow_AndPendingCode()
        {
            var table = CodeName();
            var cbo = new AdalineComboBox();
            int changes = 0;
            cbo.aaItemChanged += (s, e) => changes++;
            // Set before binding, so the blank row is there when the data arrives. That is why
            // SelectedIndex is 0 below and real rows start at index 1.
            cbo.aaInsertRowNull = true;
            cbo.aaDataSource = table;

            // The empty first row is selected: nothing chosen, the caller's table is untouched.
            Assert.Equal("", cbo.aaValueCode);
            Assert.True(cbo.IsEmpty);
            Assert.Equal(DBNull.Value, cbo.aaValueName);
            Assert.Equal(0, cbo.SelectedIndex);
            Assert.Equal(2, table.Rows.Count);

            // The lowercase "k2" still selects K2, so the code lookup ignores case. The index is 2
            // rather than 1 because the blank row holds index 0.
            cbo.aaValueCode = "k2";
            Assert.Equal("K2", cbo.SelectedValue);
            Assert.Equal("Hai", cbo.aaValueName);
            Assert.Equal("Hai", cbo.SelectedName);
            Assert.Equal("0902", cbo.aaField3);
            Assert.Equal(2, cbo.SelectedIndex);
            Assert.Equal(1, changes);

            // Clearing the code raises aaItemChanged, and so does SelectFirstItem, which takes the
            // count from 1 to 3. SelectFirstItem picks K1, the first real row, not the blank one.
            cbo.aaValueCode = "";
            Assert.True(cbo.IsEmpty);
            cbo.SelectFirstItem();
            Assert.Equal("K1", cbo.aaValueCode);
            Assert.Equal(3, changes);

            // A code set before the items arrive is selected once they do.
            var later = new AdalineComboBox();
            later.aaValueCode = "K2";
            // With no items bound yet, the code reads back as empty even though it was set.
            Assert.Equal("", later.aaValueCode);
            later.aaDataSource = CodeName();
            Assert.Equal("K2", later.aaValueCode);

            // Other column names are followed after a rebind.
            var t = new DataTable();
            t.Columns.Add("MaBan");
            t.Rows.Add("B01");
            later.aaDataSource = t;
            // The column names are changed after the new table is bound, and the next code lookup
            // already uses them.
            later.ValueColumnName = "MaBan";
            later.DisplayColumnName = "MaBan";
            later.aaValueCode = "B01";
            Assert.Equal("B01", later.SelectedName);
        }

        [Fact]
        public void DatePicker_SqlValue_AndEmptyDate()
        {
            var dtp = new AdaDateTimePicker();
            // The time of day is dropped: SqlValue gives only the date in year-month-day form.
            dtp.Value = new DateTime(2024, 3, 5, 15, 20, 0);
            Assert.Equal("2024-03-05", dtp.SqlValue);
            Assert.False(dtp.IsEmpty);

            // The designer's 1900-01-01 means no date.
            dtp.aaValue = new DateTime(1900, 1, 1);
            Assert.True(dtp.IsEmpty);
            Assert.Null(dtp.SqlValue);
        }

        [Fact]
        public void TextBox_Numbers_AndCodeRule()
        {
            // The expected "1,234,567.5" needs a comma as group separator and a dot as decimal
            // separator, which the invariant culture gives.
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                var num = new AdaTextBox();
                num.aaOnlyNumber = true;
                // With aaOnlyNumber set, assigning NumValue writes grouped text, and reading
                // NumValue parses that text back to the same number.
                num.NumValue = 1234567.5;
                Assert.Equal("1,234,567.5", num.Text);
                Assert.Equal(1234567.5, num.NumValue);
                // With "##,##0" the text "2500" is shown as "2,500" with no decimals, and IntValue
                // still reads 2500.
                num.aaCustomFormat = "##,##0";
                num.Text = "2500";
                Assert.Equal("2,500", num.Text);
                Assert.Equal(2500, num.IntValue);

                // Designers write NumValue = 0 on text boxes too; the text stays empty.
                var text = new AdaTextBox();
                text.NumValue = 0;
                Assert.True(text.IsEmpty);
                // Text that is not a number gives 0 from GetDouble; the assertion expects a value,
                // not an exception.
                text.Text = "abc";
                Assert.Equal(0, text.GetDouble());

                string message = "";
                // IsValidNhapMa accepts letters, digits, a hyphen and a slash. It rejects a code
                // with an accented letter and a space, and in that case it fills message.
                text.Text = "PN-001/2024";
                Assert.True(text.IsValidNhapMa(ref message));
                text.Text = "Phở 01";
                Assert.False(text.IsValidNhapMa(ref message));
                Assert.NotEqual("", message);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        [Fact]
        public void AutoComplete_CodeTakesNameAndField3_TextKeepsChoice()
        {
            var box = new AdaAutoCompleteTextBox();
            box.aaLoadData = CodeName();
            // Setting the code fills the name and the third field from the row with that code.
            box.aaValueCode = "K1";
            Assert.Equal("Một", box.aaValueName);
            Assert.Equal("0901", box.aaField3);

            // Setting the text from code keeps the chosen item.
            box.aaText = "a";
            Assert.Equal("K1", box.aaValueCode);
            Assert.False(box.IsEmpty);
        }

        [Fact]
        public void Search_FiltersGridRows_AccentsIgnored()
        {
            var t = new DataTable();
            t.Columns.Add("MaHang");
            t.Columns.Add("TenHang");
            t.Rows.Add("PHO01", "Phở bò tái");
            t.Rows.Add("PHO02", "Phở gà");
            t.Rows.Add("CF01", "Cà phê sữa");
            var g = new AdaGrid();
            g.DataSource = t;
            var search = new AdalineSearch();
            search.g = g;

            // "phở" matches both PHO rows. "ca phe" matches only "Cà phê sữa", and empty text
            // shows every row again.
            search.Text = "phở";
            Assert.Equal(new[] { true, true, false }, VisibleRows(g));
            search.Text = "ca phe";
            Assert.Equal(new[] { false, false, true }, VisibleRows(g));
            search.Text = "";
            Assert.Equal(new[] { true, true, true }, VisibleRows(g));
        }

        private static bool[] VisibleRows(AdaGrid g)
        {
            // The array leaves out the fixed header rows, and r - Fixed maps the first data row to
            // index 0.
            var rows = new bool[g.Rows.Count - g.Rows.Fixed];
            for (int r = g.Rows.Fixed; r < g.Rows.Count; r++)
                rows[r - g.Rows.Fixed] = g.Rows[r].Visible;
            return rows;
        }
    }
}
