/*
 * Lets the user choose a year and a month range, with the current year and month filled in on
 * load. Clicking Tính passes those three numbers to the stored procedure S00S_TinhGiaVon and
 * reports success or the exception through Msg.
 */
using System;
using System.Windows.Forms;
using PrineVo;
using PrineVo.Views;
using TalriRoData;
using System.Data;

namespace HeThong
{
    public partial class TinhGiaVon : AdalineForm
    {
        public TinhGiaVon()
        {
            // The handler is attached before InitializeComponent, but LoadForm only runs when the
            // form loads, so the NumericUpDown controls already exist with their designer ranges.
            Load += TinhGiaVon_Load;
            InitializeComponent();
        }

        private void TinhGiaVon_Load(object sender, EventArgs e)
        {
            LoadForm();
        }

        private void btnTinh_Click(object sender, EventArgs e)
        {
            try {
                // The wait cursor is reset on both the success path and the catch path, so a
                // failed run does not leave it showing.
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                tinhGiaVon();
                Cursor = System.Windows.Forms.Cursors.Default;
                Msg.Info("Tính thành công.");
            }
            catch (Exception ex) {
                Cursor = System.Windows.Forms.Cursors.Default;
                Msg.CommonError(ex);
            }
        }

        private void tinhGiaVon()
        {
            Db.ExecTranError(
                db =>
                {
                    // @MaHang is always sent as an empty string; only the year and the two months
                    // come from the form.
                    db.ExecProc_NonQuery("S00S_TinhGiaVon", "@Nam", SqlDbType.Int, numNam.Value, "@TuThang", SqlDbType.Int, numTuThang.Value,
                                    "@DenThang", SqlDbType.Int, numDenThang.Value, "@MaHang", SqlDbType.NVarChar, "");
                });
        }

        private void LoadForm()
        {
            // numNam accepts 2000 to 2100, and NumericUpDown.Value throws for a year outside that
            // range; the month controls take 1 to 12, so any current month fits.
            numNam.Value = DateTime.Now.Year;
            numTuThang.Value = DateTime.Now.Month;
            numDenThang.Value = DateTime.Now.Month;
        }
    }
}
