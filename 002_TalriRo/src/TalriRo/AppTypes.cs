namespace TalriRo
{
    /// <summary>
    /// Loại phần mềm theo thiết lập "SoftType" mà FrmFirstTime lưu vào tệp Setting.xml:
    /// BILL (nhà hàng, quán), KARA (karaoke), HOTEL (khách sạn), POS (bán lẻ).
    /// Chưa thiết lập (hoặc giá trị lạ) được coi là BILL.
    /// </summary>
    public static class AppTypes
    {
        const string Bill = "BILL";
        const string Kara = "KARA";
        const string Hotel = "HOTEL";
        const string Pos = "POS";

        static string SoftType
        {
            get
            {
                var v = PrineVo.XmlHelper.GetSettingValue( "SoftType" );
                return IsValid( v ) ? v.Trim().ToUpperInvariant() : Bill;
            }
        }

        public static bool IsValid( string softType )
        {
            if ( string.IsNullOrEmpty( softType ) ) return false;
            var t = softType.Trim().ToUpperInvariant();
            return t == Bill || t == Kara || t == Hotel || t == Pos;
        }

        public static bool IsBill
        {
            get { return SoftType == Bill; }
        }

        public static bool IsKara
        {
            get { return SoftType == Kara; }
        }

        public static bool IsHotel
        {
            get { return SoftType == Hotel; }
        }

        public static bool IsPos
        {
            get { return SoftType == Pos; }
        }
    }
}
