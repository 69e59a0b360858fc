/*
 * Form that runs the daily calculation procedure for every day in a chosen date range. On load the
 * range defaults to the first of the current month through today. Clicking the button runs all
 * days inside one transaction, so a failure on any day rolls back every day, and then it shows
 * either a success message or the error.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PrineVo;
using PrineVo.Views;
using TalriRoData;
using TalriRo;
using S01_Kho;


namespace S06_DinhLuong
{
    public partial class S06F_TinhDinhLuong : AdalineForm
    {
        //------------------------
        private void TinhGiaVon_Load(object sender, EventArgs e)
        {
            try
            {
                // For example, on 15 March the range becomes 1 March (midnight) to 15 March
                // (current time).
                dtpTuNgay.Value = new DateTime(DateTime.Now.Year,DateTime.Now.Month,1);
                dtpDenNgay.Value = DateTime.Now;
            }
            catch (Exception ex)
            {
                Msg.CommonError(ex);
                Close();
            }
        }
        //---------------
        private void TinhDinhLuong()
        {
            Db.ExeNoTran(db =>
                {
                    try
                    {
                        db.BeginTransaction();
                        DateTime Ngay = dtpTuNgay.Value;
                        // Comparing yyyyMMdd strings ignores the time of day, so the end day is
                        // included. For example, 1 to 3 March makes three calls. A start after the
                        // end makes no calls and commits an empty transaction.
                        while (string.CompareOrdinal(Ngay.ToString("yyyyMMdd"), dtpDenNgay.Value.ToString("yyyyMMdd")) <= 0)
                        {
                            // The loop runs on the UI thread, so pumping messages here lets the
                            // progress label repaint.
                            Application.DoEvents();
                            db.ExecProc_NonQuery("S06S_TinhDinhLuong", "@Ngay", SqlDbType.NVarChar, DateUtils.SqlValue(Ngay));
                            Label1.Text = "Đang tính định lượng cho ngày :" + Ngay.ToString("dd/MM/yyyy");
                            Ngay = Ngay.AddDays(1);
                        }
                        db.Commit();
                    }
                    catch (Exception)
                    {
                        // The exception is rethrown after rollback so that btnTinh_Click reports
                        // it.
                        db.Rollback();
                        throw;
                    }
                });
        }
        //--------------------------
        private void btnTinh_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                TinhDinhLuong();
                this.Cursor = Cursors.Default;
                Msg.Info("Tính thành công.", "");
            }
            catch (Exception ex)
            {
                // The cursor is restored on the failure path too.
                this.Cursor = Cursors.Default;
                Msg.CommonError(ex);
                
            }
        }

    }
}
