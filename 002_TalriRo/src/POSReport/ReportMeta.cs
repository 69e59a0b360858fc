namespace POSReport
{
    /// <summary>
    /// Tùy chọn của cửa sổ xem báo cáo (frmReport.Meta), đặt trước khi Show.
    /// </summary>
    public class ReportMeta
    {
        public ReportMeta()
        {
            TableCompany = "Company";
            HasCompany = true;
        }

        /// <summary>
        /// Tên bảng thông tin công ty mà mẫu in đọc.
        /// </summary>
        public string TableCompany { get; set; }

        /// <summary>
        /// true: cửa sổ tự thêm thông tin công ty (DbFuncs.GetCompanyInfo) với tên TableCompany khi bộ
        /// dữ liệu chưa có bảng đó; false: bộ dữ liệu đã tự mang thông tin công ty.
        /// </summary>
        public bool HasCompany { get; set; }
    }
}
