/*
 * Moves the pending invoice rows in S04T_HOADONBAN_INFO_tmp from one staff code to another. On
 * load, both combo boxes are bound to the same staff table, with a blank row added first, and the
 * current combo is set to the logged-in user. On click, the user confirms, the two codes are
 * checked, and one UPDATE runs inside a transaction, after which both this form and the calling
 * form close.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TalriRoData;
using PrineVo;
using PrineVo.Views;
using Microsoft.VisualBasic.CompilerServices;

namespace S04_BanHang
{

    public partial class S04F_KetChuyenCaLamViec : AdalineForm
    {
        /// <summary>
        /// Form that is closed along with this one after a successful transfer; only the
        /// one-argument constructor sets it.
        /// </summary>
        private Form f;
        public S04F_KetChuyenCaLamViec()
        {
            this.Load += S04F_KetChuyenCaLamViec_Load;
            InitializeComponent();
        }

        public S04F_KetChuyenCaLamViec(Form frm)
        {
            InitializeComponent();
            f = frm;
        }

        private void LoadData()
        {
            DataTable dtb = BillBanHang.GetDataNhanVienLapPhieu();
            DataRow dr = dtb.NewRow();
            dr["Code"] = "";
            dr["Name"] = "";
            // The blank row at index 0 lets a combo show no selection, stored as an empty code.
            dtb.Rows.InsertAt(dr, 0);

            cboCaLamViecHienTai.aaDataSource = dtb;
            cboCaLamViecTiepTheo.aaDataSource = dtb;
            cboCaLamViecHienTai.aaValueCode = BillBanHang.strNVDangNhap;
        }

        private void S04F_KetChuyenCaLamViec_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Doubles each single quote so the value fits inside a quoted SQL literal, so O'Ha becomes
        /// O''Ha.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private void btnKetChuyenCaLamViec_Click(object sender, EventArgs e)
        {
            if (Msg.Question("Bạn có chắc muốn kết thúc ca làm việc ?".ToUpper(), "") == DialogResult.No)
                return;

            // Only a non-empty current code can be rejected here; a blank current code skips both
            // checks.
            if (Convert.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(cboCaLamViecHienTai.aaValueCode, "", false), Operators.CompareObjectEqual(cboCaLamViecHienTai.aaValueCode, cboCaLamViecTiepTheo.aaValueCode, false))))
            {
                Msg.Warning(("Ca làm việc hiện tại và ca làm việc tiếp theo không được trùng nhau.").ToUpper(), null);
                return;
            }

            if (Convert.ToBoolean(Operators.AndObject(Operators.CompareObjectNotEqual(cboCaLamViecHienTai.aaValueCode, "", false), Operators.CompareObjectEqual(cboCaLamViecTiepTheo.aaValueCode, "", false))))
            {
                Msg.Warning(("Chưa chọn ca làm việc tiếp theo.").ToUpper(), null);
                return;
            }

            using (DbExecutor dbe = new DbExecutor())
            {
                try
                {
                    dbe.BeginTransaction();
                    // Moves every temp invoice row whose MaNVLap is the current code to the next
                    // code.
                    dbe.ExecNonQuery("Update S04T_HOADONBAN_INFO_tmp set MaNVLap = '" + SqlText(cboCaLamViecTiepTheo.aaValueCode) + "' where MaNVLap = '" + SqlText(cboCaLamViecHienTai.aaValueCode) + "'", new object[0]);
                    dbe.Commit();
                    Msg.Warning("Kết chuyển thành công", null);
                    f.Close();
                    this.Close();
                }
                catch (Exception ex)
                {
                    dbe.Rollback();
                    Msg.CommonError(ex);
                }
            }
        }
    }
}
