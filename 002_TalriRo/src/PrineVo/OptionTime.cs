using System;
using System.Windows.Forms;

namespace PrineVo
{
    /// <summary>
    /// Các kỳ chọn nhanh (hôm nay, tháng này, …) cho cặp ngày Từ/Đến.
    /// </summary>
    public static class OptionTime
    {
        static readonly string[] Options = { "Hôm nay", "Hôm qua", "Tuần này", "Tháng này", "Tháng trước", "Quý này", "Năm nay", "Tùy chọn" };
        const int HomNay = 0;
        const int ThangNay = 3;

        /// <summary>
        /// Nạp danh sách kỳ; kỳ mặc định là tháng này (byMonth) hoặc hôm nay.
        /// </summary>
        public static void LoadData( ComboBox combo, bool byMonth )
        {
            combo.Items.Clear();
            combo.Items.AddRange( Options );
            combo.SelectedIndex = byMonth ? ThangNay : HomNay;
        }

        /// <summary>
        /// Đặt lại hai ngày theo kỳ đang chọn; "Tùy chọn" giữ nguyên ngày người dùng nhập.
        /// </summary>
        public static void SetTime( AdaDateTimePicker from, AdaDateTimePicker to, ComboBox combo )
        {
            var today = DateTime.Today;
            DateTime tu, den;
            switch ( combo.SelectedIndex )
            {
                case 0: tu = den = today; break;
                case 1: tu = den = today.AddDays( -1 ); break;
                case 2:
                    tu = today.AddDays( -( ( ( int )today.DayOfWeek + 6 ) % 7 ) );
                    den = tu.AddDays( 6 );
                    break;
                case 3:
                    tu = new DateTime( today.Year, today.Month, 1 );
                    den = tu.AddMonths( 1 ).AddDays( -1 );
                    break;
                case 4:
                    tu = new DateTime( today.Year, today.Month, 1 ).AddMonths( -1 );
                    den = tu.AddMonths( 1 ).AddDays( -1 );
                    break;
                case 5:
                    tu = new DateTime( today.Year, ( today.Month - 1 ) / 3 * 3 + 1, 1 );
                    den = tu.AddMonths( 3 ).AddDays( -1 );
                    break;
                case 6:
                    tu = new DateTime( today.Year, 1, 1 );
                    den = new DateTime( today.Year, 12, 31 );
                    break;
                default: return;
            }
            from.Value = tu;
            to.Value = den;
        }
    }
}
