// Stand-in for FastReport.PrintSettings: the printer name and dialog flag, kept for the preview's caption.
namespace FastReport
{
    public class PrintSettings
    {
        public PrintSettings()
        {
            Printer = "";
            ShowDialog = true;
        }

        public string Printer { get; set; }

        public bool ShowDialog { get; set; }
    }
}
