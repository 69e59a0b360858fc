/*
 * Renders the rptPhieuCheBien.frx report for the record in ID1, either in the embedded preview or
 * in the FastReport designer. Start and btnEdit_Click both load the file, register the dataset
 * from GetDs and enable every table as a data source. They differ only in calling Show or Design.
 */
using GlobalRequest = PrineVo.GlobalRequest;
using PrineVo;
using FastReport;
using System;
using System.Data;

namespace Bill_Modules.Bill_BanHang
{
    public partial class S04F_InLy : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Key passed to GetData_InCheBien. Set it before Start or the edit button is used, since
        /// GetDs reads it on each call.
        /// </summary>
        public string ID1 { set; get; }
        public S04F_InLy()
        {
            InitializeComponent();
        }

        private void S04F_InLy_Load(object sender, EventArgs e)
        {

        }
        public void Start()
        {
            prvReport.Clear();
            prvReport.BringToFront();
            prvReport.Visible = true;

            Report report = new Report();
            string strFile = ReportUtils.GetReportFile("rptPhieuCheBien.frx");
            report.Load(strFile);
            DataSet ds = GetDs();
            report.RegisterData(ds);
            // FastReport leaves registered sources disabled, so each table is enabled by its name.
            // These names must match the ones the .frx template uses, such as Company.
            for (int i = 0; i <= ds.Tables.Count - 1; i++)
            {
                report.GetDataSource(ds.Tables[i].TableName).Enabled = true;
            }

            // Binding to prvReport makes Show render into this form's control rather than a
            // separate window.
            report.Preview = prvReport;
            report.Show();
        }
        private DataSet GetDs()
        {
            string st = GlobalRequest.Request.Language;
            DataSet ds = new DataSet();
            // The third argument selects which of two result sets is returned; both calls use the
            // current request language.
            DataTable dt0 = S04_BanHang.BillBanHang.GetData_InCheBien(ID1, st, 0,"");
            DataTable dt1 = S04_BanHang.BillBanHang.GetData_InCheBien(ID1, st, 1,"");
            dt0.Columns.Add("MayIn");
            ds.Tables.Add(dt0);
            ds.Tables.Add(dt1);

            DataTable dtInfo = DbFuncs.GetCompanyInfo();
            // Renamed so the report finds the company data under the table name Company.
            dtInfo.TableName = "Company";
            ds.Tables.Add(dtInfo);
            return ds;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            prvReport.Visible = false;
            Report report = new Report();
            string strFile = ReportUtils.GetReportFile("rptPhieuCheBien.frx");
            report.Load(strFile);

            DataSet ds = GetDs();

            report.RegisterData(ds);

            for (int i = 0; i <= ds.Tables.Count - 1; i++)
            {
                report.GetDataSource(ds.Tables[i].TableName).Enabled = true;
            }

            // Design replaces Show here, so the same registered data opens in the designer while
            // the hidden preview stays out of view.
            report.Design(false);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.SlideTo(SlideDirection.Right, false, 500, false);
        }
    }
}
