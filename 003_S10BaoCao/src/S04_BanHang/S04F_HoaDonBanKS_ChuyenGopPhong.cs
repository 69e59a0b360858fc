using System.Windows.Forms;

namespace S04_BanHang
{
    /// <summary>
    /// Khung chuyển phòng - gộp phòng của màn hình thu ngân khách sạn (hiện trong PopupEditor).
    /// Màn hình thu ngân gắn các sự kiện và nạp dữ liệu cho các điều khiển.
    /// </summary>
    public partial class S04F_HoaDonBanKS_ChuyenGopPhong : UserControl
    {
        public S04F_HoaDonBanKS_ChuyenGopPhong()
        {
            InitializeComponent();
        }
    }
}
