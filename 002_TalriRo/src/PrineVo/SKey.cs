namespace PrineVo
{
    /// <summary>
    /// Kiểu định dạng lưới truyền cho AdaGrid.SetFormatGrid.
    /// </summary>
    public static class SKey
    {
        /// <summary>
        /// Số nguyên (không có chữ số thập phân).
        /// </summary>
        public const int INT = 0;
    }
}
