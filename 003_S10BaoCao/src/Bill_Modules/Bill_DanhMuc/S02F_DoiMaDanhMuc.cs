/*
 * Renames the code of one catalogue entry, chosen by radio button, through stored procedures. Load
 * fills the old-code combo for the checked catalogue, and isLoadData then lets radio changes
 * reload it. A click on F4 checks that an old code is chosen, that the new code is valid and that
 * it differs from the old one, then asks for confirmation. It calls the rename procedure, reloads
 * the list and selects the new code.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PrineVo;
using PrineVo.Views;

namespace Bill_Modules.Bill_DanhMuc
{
    public partial class S02F_DoiMaDanhMuc : AdalineForm
    {
        /// <summary>
        /// While this is false, rad_CheckedChanged ignores events, so data is first loaded only by
        /// Load.
        /// </summary>
        private bool isLoadData;

        public S02F_DoiMaDanhMuc()
        {
            // The designer checks radHangHoa, which raises CheckedChanged before Load.
            isLoadData = false;
            InitializeComponent();
        }

        private void S02F_DoiMaDanhMuc_Load(object sender, EventArgs e)
        {
            GetData();
            // The flag is set only after the first GetData, so the initial load happens once and
            // not again through the event.
            isLoadData = true;
            UISetting.SetControl(this);
        }

        /// <summary>
        /// The catalogue chosen, as the procedures name it.
        /// </summary>
        private string LoaiDanhMuc()
        {
            // Radio buttons in one group leave one checked; if none is, the result falls back to
            // "HangHoa".
            if (radKhachHang.Checked)
                return "KhachHang";
            if (radNhomHang.Checked)
                return "NhomHang";
            if (radNhomKH.Checked)
                return "NhomKH";
            if (radBoPhan.Checked)
                return "BoPhan";
            if (radKho.Checked)
                return "Kho";
            if (radKhuVuc.Checked)
                return "KhuVuc";
            if (radChiPhi.Checked)
                return "ChiPhi";
            return "HangHoa";
        }

        private void GetData()
        {
            try
            {
                cboMaCu.aaInsertRowNull = true;
                cboMaCu.aaDataSource = Db.ProcReturnTable("S02S_GetCodeName_DanhMuc",
                    "@Loai", SqlDbType.NVarChar, LoaiDanhMuc(),
                    "@lang", SqlDbType.NVarChar, lg);
            }
            catch (Exception ex)
            {
                // On failure the combo keeps its previous data source, since the assignment never
                // happens.
                Msg.LoadDataError(ex);
            }
        }

        private void rad_CheckedChanged(object sender, EventArgs e)
        {
            // Switching raises CheckedChanged on both the cleared and the newly checked button;
            // only the checked one reloads.
            if (!isLoadData || !((RadioButton)sender).Checked)
                return;
            GetData();
            // Any new code typed belongs to the previous catalogue, so it is cleared.
            txtMaMoi.Text = "";
        }

        private void btnF4_Click(object sender, EventArgs e)
        {
            if (cboMaCu.IsEmpty)
            {
                Msg.Warning("Bạn chưa chọn mã cần đổi.");
                cboMaCu.Focus();
                return;
            }
            string message = "";
            if (!txtMaMoi.IsValidNhapMa(ref message))
            {
                Msg.Warning("Mã mới " + message);
                txtMaMoi.Focus();
                return;
            }
            // The comparison is ordinal, so "ab" and "AB" count as different codes.
            if (string.Equals(cboMaCu.aaValueCode, txtMaMoi.Text, StringComparison.Ordinal))
            {
                Msg.Warning("Mã mới trùng với mã cũ.");
                txtMaMoi.Focus();
                return;
            }
            if (Msg.Question("Đổi mã " + cboMaCu.aaValueCode + " thành " + txtMaMoi.Text + " trên mọi chứng từ?") != DialogResult.Yes)
                return;
            try
            {
                // The procedure changes the code in its table and in every table holding it, in one
                // transaction.
                Db.ProcNonQuery("S02S_DoiMaDanhMuc",
                    "@Loai", SqlDbType.NVarChar, LoaiDanhMuc(),
                    "@MaCu", SqlDbType.NVarChar, cboMaCu.aaValueCode,
                    "@MaMoi", SqlDbType.NVarChar, txtMaMoi.Text);
                string maMoi = txtMaMoi.Text;
                Msg.Info("Đã đổi mã thành công.");
                GetData();
                // This selects the renamed entry in the freshly reloaded list.
                cboMaCu.aaValueCode = maMoi;
                txtMaMoi.Text = "";
            }
            catch (Exception ex)
            {
                Msg.Warning("Đổi mã không thành công.", ex);
            }
        }
    }
}
