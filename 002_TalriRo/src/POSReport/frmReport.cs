using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FastReport;
using FastReport.Preview;
using PrineVo;
using PrineVo.Views;
using TalriRo;

namespace POSReport
{
    /// <summary>
    /// Cửa sổ xem báo cáo: lấy tệp mẫu in của mã báo cáo trong bảng sys_Report (thư mục Reports của
    /// chương trình), nạp bộ dữ liệu vào báo cáo và hiện bản xem trước; nút In gửi báo cáo ra máy in.
    /// </summary>
    public class frmReport : Form
    {
        private readonly DataSet data;
        private readonly Report report = new Report();
        private readonly PreviewControl preview = new PreviewControl();
        private readonly ReportMeta meta = new ReportMeta();

        /// <summary>
        /// data: các bảng mẫu in đọc theo tên; reportId: mã báo cáo (LoaiBaoCao của sys_Report);
        /// caption: tiêu đề cửa sổ (trống: tên báo cáo); fileReport: tệp mẫu dùng thay tệp trong sys_Report.
        /// </summary>
        public frmReport( DataSet data, string reportId, string caption = "", string fileReport = "" )
        {
            this.data = data ?? new DataSet();
            var info = Db.QueryReturnTable( "select TenBaoCao, FileReport from sys_Report where LoaiBaoCao = @LoaiBaoCao", "@LoaiBaoCao", SqlDbType.NVarChar, reportId ?? "" );
            var tenBaoCao = info.Rows.Count > 0 ? Fields.ToText( info.Rows[0]["TenBaoCao"], "" ) : "";
            if ( string.IsNullOrEmpty( fileReport ) && info.Rows.Count > 0 )
            {
                fileReport = Fields.ToText( info.Rows[0]["FileReport"], "" );
            }
            if ( string.IsNullOrEmpty( fileReport ) )
            {
                Msg.LogWarning( "Chưa khai báo mẫu in cho báo cáo " + reportId + " trong sys_Report.", null );
            }
            else
            {
                report.Load( ReportUtils.GetReportFile( fileReport ) );
            }

            Name = "frmReport";
            Text = !string.IsNullOrEmpty( caption ) ? caption : "Xem báo cáo - " + ( tenBaoCao.Length > 0 ? tenBaoCao : reportId );
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size( 1000, 680 );
            KeyPreview = true;

            var toolbar = new ToolStrip();
            toolbar.GripStyle = ToolStripGripStyle.Hidden;
            toolbar.Items.Add( new ToolStripButton( "In (F9)", null, ( s, e ) => report.Print() ) );
            toolbar.Items.Add( new ToolStripButton( "Đóng (ESC)", null, ( s, e ) => Close() ) );
            preview.Dock = DockStyle.Fill;
            Controls.Add( preview );
            Controls.Add( toolbar );
        }

        /// <summary>
        /// Tùy chọn báo cáo (bảng thông tin công ty).
        /// </summary>
        public ReportMeta Meta
        {
            get { return meta; }
        }

        protected override void OnLoad( EventArgs e )
        {
            base.OnLoad( e );
            if ( meta.HasCompany && !string.IsNullOrEmpty( meta.TableCompany ) && !data.Tables.Contains( meta.TableCompany ) )
            {
                var company = DbFuncs.GetCompanyInfo();
                company.TableName = meta.TableCompany;
                data.Tables.Add( company );
            }
            report.RegisterData( data );
            foreach ( DataTable table in data.Tables )
            {
                report.GetDataSource( table.TableName ).Enabled = true;
            }
            report.Preview = preview;
            report.Show();
        }

        protected override void OnKeyDown( KeyEventArgs e )
        {
            base.OnKeyDown( e );
            if ( e.KeyCode == Keys.Escape ) Close();
            else if ( e.KeyCode == Keys.F9 ) report.Print();
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing ) report.Dispose();
            base.Dispose( disposing );
        }
    }
}
