/*
 * Shows two reminder lists on tabs: customers with birthdays in a date range in grid g, and
 * customers flagged by a sales threshold in gDoanhSo. On Load, setupform fills the threshold box
 * and the date pickers, LoadData fills g, and btnSearchDoanhSo_Click fills gDoanhSo. btnF6 or the
 * F6 key reloads g, and btnF4 clears isCanhBaoDoanhSo for the customers in gDoanhSo.
 * aaKiemTraNhacNho runs both queries from system parameters alone, so callers can check for
 * reminders without loading the form. Grid layouts are stored under the two keys used by
 * SetFormatGrid and SaveFormatGrid.
 */
using Views = PrineVo.Views;
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using PrineVo;
using TalriRo;
using MetroFramework.Controls;
using Microsoft.VisualBasic.CompilerServices;



namespace S10_BaoCao
{
    public partial class S10F_NhacNhoSinhNhat : AdalineForm
    {
        /// <summary>
        /// Holds the last birthday result bound to g; each LoadData replaces it.
        /// </summary>
        DataTable dtItem = new DataTable();
        DataTable dtItemDoanhSo = new DataTable();
        /// <summary>
        /// Only the two-argument constructor sets this to true, and setupform reads it to decide
        /// whether to keep the picker dates.
        /// </summary>
        bool coNgayTruyenVao = false;
        public S10F_NhacNhoSinhNhat()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the pickers before Load runs, and the flag stops setupform from overwriting them.
        /// </summary>
        public S10F_NhacNhoSinhNhat(DateTime TuNgay, DateTime DenNgay)
        {
            InitializeComponent();
            this.dtpTuNgay.Value = TuNgay;
            this.dtpDenNgay.Value = DenNgay;
            coNgayTruyenVao = true;
        }

        #region Setup

        void setupform()
        {
            // The threshold text is filled on every Load, whichever constructor was used.
            txtDoanhSoTuKhoang.Text = Convert.ToString(GetDoanhSoCanhBao());
            // Dates passed to the two-argument constructor are kept; otherwise the default range is set.
            if (coNgayTruyenVao) return;
            dtpTuNgay.Value = DateTime.Now;
            // With NhacNhoSinhNhat = 7 and today the 10th, the range is the 10th to the 17th; a
            // parameter of 0 gives a range of today only.
            dtpDenNgay.Value = DateTime.Now.AddDays(GetSoNgayNhacNhoSinhNhat());
        }

        void LoadData()
        {
            dtItem = GetData(dtpTuNgay.Value, dtpDenNgay.Value);
            // Redraw stays off while the grid is rebound and formatted, so the grid is repainted
            // once with the saved layout.
            g.Redraw = false;
            g.DataSource = dtItem;

            formatgrid();
            g.Redraw = true;
        }
        void formatgrid()
        {
            g.AllowEditing = false;
            // The key must match the one passed to SaveFormatGrid in
            // S10F_NhacNhoSinhNhat_aaSaveFormatGrids, or saved layouts are not read back.
            g.SetFormatGrid("S10F_NhacNhoSinhNhat.g", 5);
    
        }
        void formatgridDoanhSo()
        {
            gDoanhSo.AllowEditing = true;
            gDoanhSo.SetFormatGrid("S10F_CanhBaoDoanhSo.g", 0);
            // Only the non-fixed columns are visited; the column named CanhBaoDoanhSo is the one
            // editable column, matched with a case-sensitive binary compare.
            for (int i = gDoanhSo.Cols.Fixed, loopTo = gDoanhSo.Cols.Count - 1; i <= loopTo; i++)
            {
                if (Operators.CompareString((string)gDoanhSo.Cols[i].Name, "CanhBaoDoanhSo", false) == 0)
                    gDoanhSo.Cols[i].AllowEditing = true;
                else
                    gDoanhSo.Cols[i].AllowEditing = false;
                // A column whose saved width is 0 to 5 is hidden; for example, width 3 is hidden
                // and width 6 stays visible.
                if (gDoanhSo.Cols[i].Width <= 5 & gDoanhSo.Cols[i].Width >= 0)
                    gDoanhSo.Cols[i].Visible = false;
            }
        }
        private void S10F_NhacNhoSinhNhat_aaSaveFormatGrids(object sender, EventArgs e)
        {
            g.SaveFormatGrid("S10F_NhacNhoSinhNhat.g");
            gDoanhSo.SaveFormatGrid("S10F_CanhBaoDoanhSo.g");
        }

        private void S10F_NhacNhoSinhNhat_KeyDown(object sender, KeyEventArgs e)
        {
            // The F6 key does nothing while btnF6 is disabled or hidden.
            if (e.KeyCode == Keys.F6 && this.btnF6.Enabled == true && this.btnF6.Visible == true)
            {
                btnF6_Click(null, null);
            }
        }

        private void S10F_NhacNhoSinhNhat_Load(object sender, EventArgs e)
        {
            setupform();
            LoadData();
            // Uses the threshold that setupform has just written into the text box.
            btnSearchDoanhSo_Click(null, null);
            UISetting.aaSet_Control(this, null);
            Text = "NHẮC NHỞ";
      
        }
        #endregion

        #region Method

        DataTable GetData(DateTime TuNgay, DateTime DenNgay)
        {
            // The query takes the TuNgay and DenNgay arguments, so aaKiemTraDanhSachSinhNhat gets
            // its own range on a form that is not loaded yet. A blank picker's date (1 Jan 1900)
            // goes as no date, which the procedure reads as today.
            return Db.ProcReturnTable("S10S_SinhNhatTrongThang",
                                           new object[]
                                           {
                                               "@TuNgay",
                                               SqlDbType.NVarChar,
                                               TuNgay.Date <= AdaDateTimePicker.EmptyDate ? null : DateUtils.SqlValue(TuNgay),
                                               "@DenNgay",
                                               SqlDbType.NVarChar,
                                               DenNgay.Date <= AdaDateTimePicker.EmptyDate ? null : DateUtils.SqlValue(DenNgay)
                                           });
        }

        DataTable GetDataDoanhSo(double DoanhSo)
        {
            return Db.ProcReturnTable("S10S_CanhBaoDoanhSo",
                                           new object[]
                                           {
                                               "@DoanhSo",
                                               SqlDbType.Float,
                                               DoanhSo
                                           });
        }

        bool aaKiemTraDanhSachSinhNhat()
        {
            // Today through today plus the reminder days, whatever the pickers show.
            DataTable dtTmp = GetData(DateTime.Now, DateTime.Now.AddDays(GetSoNgayNhacNhoSinhNhat()));
            return dtTmp.Rows.Count != 0;
        }
        bool aaKiemTraDoanhSo()
        {
            // Reads the threshold from the system parameter, not from the text box, so edits on
            // the form have no effect here.
            DataTable dtTmp = GetDataDoanhSo(GetDoanhSoCanhBao());
            return dtTmp.Rows.Count != 0;
        }

        public bool aaKiemTraNhacNho()
        {
            // The sales query runs only when the birthday list is empty, and the result is true if
            // either list has rows.
            bool kq = aaKiemTraDanhSachSinhNhat();
            if (kq) return kq;
            return aaKiemTraDoanhSo();
        }
        #endregion
     
        private void btnF6_Click(object sender, EventArgs e)
        {
            try
            {
                LoadData();
            }
            catch (Exception ex)
            {

                Views.Msg.CommonError(ex);
            }
        }

        private void btnSearchDoanhSo_Click(object sender, EventArgs e)
        {
            try
            {
                dtItemDoanhSo = GetDataDoanhSo(Fields.ToDouble(txtDoanhSoTuKhoang.Text, 0d));

                gDoanhSo.Redraw = false;
                gDoanhSo.DataSource = dtItemDoanhSo;
                formatgridDoanhSo();
                gDoanhSo.Redraw = true;
            }
            catch (Exception ex)
            {

                Views.Msg.CommonError(ex);
            }
        }

        double GetDoanhSoCanhBao()
        {
            double kq = Fields.ToDouble(ThamSoHeThong.GetString("CanhBaoDoanhSo", ""), 0d);
            return kq;
        }
        int GetSoNgayNhacNhoSinhNhat()
        {
            int kq = ThamSoHeThong.GetInt("NhacNhoSinhNhat", 0);
            return kq;
        }

        private void btnF4_Click(object sender, EventArgs e)
        {
            // The error callback sets this flag, and the flag decides whether the save message
            // appears.
            bool coLoi = false;
            Db.ExecTranError(
                delegate (TalriRoData.DbExecutor db)
                {
                    // Every non-fixed row of gDoanhSo is updated in one transaction, whether or
                    // not it was edited, with the customer code read from the MaKH column.
                    for (int i = gDoanhSo.Rows.Fixed, loopTo2 = gDoanhSo.Rows.Count - 1; i <= loopTo2; i++)
                        db.ExecNonQuery("Update S00T_KhachHang set isCanhBaoDoanhSo = 0 where MaKH = @MaKH"
                            , new object[] {
                                    "@MaKH",
                                    SqlDbType.NVarChar ,
                                    gDoanhSo[i, "MaKH"]});
                       
                },
                ex => { coLoi = true; Views.Msg.CommonError(ex); });

            // The save message is shown only when the transaction did not fail.
            if (!coLoi)
                Views.Msg.SaveOk(null);
        }
    }
}
