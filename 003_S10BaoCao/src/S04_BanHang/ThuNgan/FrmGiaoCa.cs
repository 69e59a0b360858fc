/*
 * Hands open invoices from the current shift's employee to the next one. Load fills both employee
 * pickers from one table with a blank first row and preselects the logged-in employee. The Giao ca
 * click checks the pair, asks for confirmation, then changes the invoice owner in one transaction
 * and closes with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TalriRoData;
using PrineVo;
using PrineVo.Views;

namespace S04_BanHang.ThuNgan
{
    /// <summary>
    /// Giao ca của thu ngân khách sạn: chuyển các hóa đơn đang mở (S04T_HOADONBAN_INFO_tmp)
    /// của nhân viên ca hiện tại sang nhân viên ca tiếp theo.
    /// </summary>
    public partial class FrmGiaoCa : AdalineForm
    {
        public FrmGiaoCa()
        {
            InitializeComponent();
        }

        private void FrmGiaoCa_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable dtb = BillBanHang.GetDataNhanVienLapPhieu();
                // The blank row at index 0 gives an empty choice whose code is "", which the click
                // handler treats as nothing selected.
                DataRow dr = dtb.NewRow();
                dr["Code"] = "";
                dr["Name"] = "";
                dtb.Rows.InsertAt(dr, 0);

                cboCaLamViecHienTai.aaDataSource = dtb;
                cboCaLamViecTiepTheo.aaDataSource = dtb;
                cboCaLamViecHienTai.aaValueCode = BillBanHang.strNVDangNhap;
            }
            catch (Exception ex)
            {
                Msg.LoadDataError(ex);
            }
        }

        private void btnGiaoCa_Click(object sender, EventArgs e)
        {
            string caHienTai = cboCaLamViecHienTai.aaValueCode;
            string caTiepTheo = cboCaLamViecTiepTheo.aaValueCode;
            if (caTiepTheo == "")
            {
                Msg.Warning("Bạn chưa chọn nhân viên ca làm việc tiếp theo.");
                return;
            }
            // Equal codes would make the update change nothing, so they are refused.
            if (caHienTai == caTiepTheo)
            {
                Msg.Warning("Ca làm việc hiện tại và ca làm việc tiếp theo không được trùng nhau.".ToUpper());
                return;
            }
            if (Msg.Question("Bạn có chắc muốn kết thúc ca làm việc ?".ToUpper(), "") == DialogResult.No)
                return;

            using (DbExecutor dbe = new DbExecutor())
            {
                try
                {
                    dbe.BeginTransaction();
                    // Every row whose MaNVLap is the current code gets the next code; rows of
                    // other employees stay as they are.
                    dbe.ExecNonQuery("Update S04T_HOADONBAN_INFO_tmp set MaNVLap = @MaNVTiepTheo where MaNVLap = @MaNVHienTai",
                        "@MaNVTiepTheo", SqlDbType.NVarChar, caTiepTheo,
                        "@MaNVHienTai", SqlDbType.NVarChar, caHienTai);
                    dbe.Commit();
                    Msg.Info("Giao ca thành công.", "");
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch (Exception ex)
                {
                    // Rollback undoes the update, and the form stays open for another try.
                    dbe.Rollback();
                    Msg.CommonError(ex);
                }
            }
        }
    }
}
