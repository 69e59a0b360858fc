// Stand-in for FastReport.Report. Nothing is rendered and no .frx layout is read: the report keeps
// its file name and the tables registered with it, and Show, Design and Print (there is no printer
// here) open a preview that lists those tables row by row. Show goes into Preview when one is set.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using FastReport.Data;
using FastReport.Preview;

namespace FastReport
{
    public class Report : Component
    {
        private readonly List<DataSourceBase> dataSources = new List<DataSourceBase>();
        private readonly PrintSettings printSettings = new PrintSettings();
        private string fileName = "";

        public PreviewControl Preview { get; set; }

        public PrintSettings PrintSettings
        {
            get { return printSettings; }
        }

        internal string FileName
        {
            get { return fileName; }
        }

        internal IList<DataSourceBase> DataSources
        {
            get { return dataSources; }
        }

        public void Load(string fileName)
        {
            // No file is opened here, so a path that does not exist raises no error, unlike
            // FastReport, which reads the layout from it; a null name is kept as an empty one.
            this.fileName = fileName ?? "";
        }

        public void RegisterData(DataSet data)
        {
            foreach (DataTable table in data.Tables)
            {
                dataSources.RemoveAll(d => d.Alias == table.TableName);
                dataSources.Add(new DataSourceBase(table.TableName, table));
            }
        }

        public DataSourceBase GetDataSource(string alias)
        {
            return dataSources.Find(d => d.Alias == alias);
        }

        public void Show()
        {
            string title = "Mẫu in: " + ReportName;
            if (Preview != null)
            {
                Preview.ShowReport(this, title);
                return;
            }
            OpenWindow("Xem báo cáo - " + ReportName, title, true);
        }

        public bool Design()
        {
            return Design(true);
        }

        public bool Design(bool modal)
        {
            OpenWindow("Mẫu in - " + ReportName, "Mẫu in: " + ReportName + " (không có trình thiết kế mẫu, chỉ xem dữ liệu của mẫu)", modal);
            // Always false here, whereas in FastReport the result comes from the designer session
            // and tells whether the report was changed.
            return false;
        }

        public void Print()
        {
            // PrintSettings.ShowDialog is never read, so no print dialog appears here, while
            // FastReport shows one before printing when that flag is true.
            string printer = string.IsNullOrEmpty(printSettings.Printer) ? "máy in mặc định" : printSettings.Printer;
            OpenWindow("In - " + ReportName + " - " + printer, "Mẫu in: " + ReportName + "; gửi tới: " + printer + " (không có máy in, nội dung in hiện ở đây)", false);
        }

        private string ReportName
        {
            get { return fileName.Length == 0 ? "(chưa nạp mẫu)" : Path.GetFileName(fileName.Replace('\\', '/')); }
        }

        private void OpenWindow(string caption, string title, bool modal)
        {
            Form form = new Form();
            form.Name = "FastReportPreview";
            form.Text = caption;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Size = new System.Drawing.Size(800, 600);
            PreviewControl preview = new PreviewControl();
            preview.Dock = DockStyle.Fill;
            form.Controls.Add(preview);
            preview.ShowReport(this, title);
            if (modal)
            {
                using (form)
                {
                    form.ShowDialog();
                }
            }
            else
            {
                form.Show();
            }
        }
    }
}
