using System.Windows.Forms;

namespace PrineVo.Forms
{
    /// <summary>
    /// The work-reminder calendar that the toolbar shows as a page of the main window.
    /// </summary>
    public class FrmCalendar : UserControl
    {
        private MonthCalendar calendar;

        public FrmCalendar()
        {
            Text = "Nhắc nhở công việc";
            calendar = new MonthCalendar();
            calendar.CalendarDimensions = new System.Drawing.Size(3, 2);
            calendar.Dock = DockStyle.Fill;
            Controls.Add(calendar);
        }
    }
}
