namespace PrineVo
{
    /// <summary>
    /// Thiết lập môi trường lưu trong tệp Setting.xml của chương trình.
    /// </summary>
    public static class GlobalEnv
    {
        public static ImportSetting Import { get; } = new ImportSetting();

        /// <summary>
        /// Ô bắt đầu đọc dữ liệu Excel của từng màn hình nhập (null khi chưa thiết lập).
        /// </summary>
        public class ImportSetting
        {
            public string Bill_NhapKho
            {
                get { return XmlHelper.GetSettingValue( "Import.Bill_NhapKho" ); }
            }

            public string Bill_DinhLuong
            {
                get { return XmlHelper.GetSettingValue( "Import.Bill_DinhLuong" ); }
            }
        }
    }
}
