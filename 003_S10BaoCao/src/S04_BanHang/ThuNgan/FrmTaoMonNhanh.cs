/*
 * Creates a new item quickly. On load it fills the group and cost-method lists, takes the next
 * item code from the "HangHoa" counter, and builds a one-row price grid whose column layout comes
 * from S00T_BangGia. The create button first checks that the code is new and that the required
 * fields are filled. It then runs one transaction that inserts the item, writes the grid's prices
 * into the item's S00T_BangGia row, and advances the counter when the code came from it. Callers
 * learn of a successful save through AfterTaoMonNhanh.
 */
using TalriRo;
using TalriRoData;
using PrineVo;
using PrineVo.Views;
using C1.Win.C1FlexGrid;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace S04_BanHang.ThuNgan
{
    public partial class FrmTaoMonNhanh : AdalineForm
    {
        /// <summary>
        /// AfterTaoMonNhanh is raised with true only after a commit; the failure path does not
        /// raise it.
        /// </summary>
        public delegate void AfterTaoMonNhanhEvent(bool success);
        public event AfterTaoMonNhanhEvent AfterTaoMonNhanh;
        /// <summary>
        /// True when the code box was filled by the counter. Saving then advances the counter, and
        /// manual code entry is disabled.
        /// </summary>
        private bool sdCT;
        /// <summary>
        /// Holds the single row bound to gPrice. It carries the price values typed for the new item
        /// until they are copied on save.
        /// </summary>
        private DataTable dtThemHangHoaNhanh;

        public FrmTaoMonNhanh()
        {
            InitializeComponent();
        }

        private void FrmTaoMonNhanh_Load(object sender, EventArgs e)
        {
            cboNhomHang.DataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_NhomHang();
            cboCachTinhGiaVon.DataSource = S00_DanhMuc.BillDanhMuc.GetCodeName_PPTinhGiaVon();
            cboCachTinhGiaVon.aaValueCode = "TB";
            GetCongToHangHoa();

            // GetCongToHangHoa has just run, so a non-empty code here came from the counter. That
            // code is locked; an empty result lets the user type one.
            if (!string.IsNullOrEmpty(txtMaHang.Text))
            {
                txtMaHang.Enabled = false;
                sdCT = true;
                txtTenHang_V.Focus();
            }
            else
            {
                txtMaHang.Enabled = true;
                sdCT = false;
                txtMaHang.Focus();
            }
            txtMaHang.Focus();
            //Grid
            string sq = "select * from dbo.S00T_BangGia where MaHang = 'nothing'";
            // Only the query's columns are used here. One new row is appended with every column
            // from index 1 set to 0, and column 0 is left unset.
            dtThemHangHoaNhanh = Db.QueryReturnTable(sq);
            DataRow drG = dtThemHangHoaNhanh.NewRow();
            for (short i = 1; i <= dtThemHangHoaNhanh.Columns.Count - 1; i++)
                drG[i] = 0;
            dtThemHangHoaNhanh.Rows.Add(drG);
            gPrice.DataSource = dtThemHangHoaNhanh;
            // Grid column 0 is the row header, so grid column 1 shows table column 0 and is
            // hidden. Price list i labels grid column i+2; for example, the first price name (i=0)
            // captions grid column 2, which holds table column 1.
            gPrice.Cols[0].Width = 30;
            gPrice.Cols[1].Width = 0;
            DataTable dtGia = BillBanHang.GetPriceName();
            for (short i = 0; i <= dtGia.Rows.Count - 1; i++)
            {
                string strCaption = Convert.ToString(dtGia.Rows[i]["TenBG_V"]);
                Column c = gPrice.Cols[i + 2];
                c.Caption = strCaption;
                gPrice.Cols[i + 2].Width = 80;
            }
        }

        private DataTable GetListHangHoaNhomHang()
        {
            return Db.ProcReturnTable("S00S_GetList_HangHoaNhomHang", new object[] { "@lang", SqlDbType.NVarChar, lg });
        }

        /// <summary>
        /// Doubles single quotes so a value fits inside a quoted SQL or DataTable.Select literal;
        /// "O'Neil" becomes "O''Neil", and null becomes "".
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void lnkTaoMon_LinkClicked(object sender, EventArgs e)
        {
            //kiểm tra trùng mã hàng hóa
            DataTable dtList = GetListHangHoaNhomHang();
            // The duplicate check runs before the empty-field checks. On a match the code box is
            // cleared and the save stops.
            if (dtList.Select("MaHang ='" + SqlText(txtMaHang.Text) + "'").Length > 0)
            {
                Msg.Warning("Mã hàng hóa đã tồn tại, hãy nhập mã hàng hóa khác..");
                txtMaHang.Text = "";
                txtMaHang.Focus();
                return;
            }

            // The code is trimmed before the empty test but the name is not, so a name of only
            // spaces passes.
            if (Strings.LTrim(Strings.RTrim(txtMaHang.Text)) == "" | txtTenHang_V.Text == "")
            {
                Msg.Warning("Mã hàng, tên hàng không được để trống.");
                return;
            }

            if (Strings.LTrim(Strings.RTrim(txtDVT.Text)) == "")
            {
                Msg.Warning("Đơn vị tính không được để trống.");
                return;
            }

            if (Convert.ToString(cboNhomHang.aaValueCode) == "")
            {
                Msg.Warning("Nhóm hàng không được để trống.");
                return;
            }

            string sChuoi = "";
            if (!txtMaHang.IsValidNhapMa(ref sChuoi))
            {
                Msg.Warning("Mã hàng " + sChuoi);
                return;
            }

            // The new item's sort number is the current maximum plus one; a maximum of 41 gives
            // 42. It is read before the transaction begins.
            string sqL = "select max(isnull(STTu,0)) from S00T_HangHoa";


            using (DbExecutor db = Db.NewExecutor())
            {
                short iSTTu = Conversions.ToShort(db.ExecQuery_Scalar(sqL));
                // 0 is for the finished-product radio, 1 for goods, and 2 otherwise, which covers
                // the hidden materials radio.
                int loaiHH = radThanhPham.Checked ? 0 : radHangHoa.Checked ? 1 : 2;
                try
                {
                    db.BeginTransaction();
                    //Insert into S00T_HangHoa

                    string so = Convert.ToString("insert into S00T_HangHoa(MaHang,TenHang_V,TenHang_E,DVT,NhomHang,CachTinhGiaVon,STTu,SuDung,TinhTonKho,LoaiHH,NgayTao,HienThi) values ('" +
                                                 SqlText(txtMaHang.Text) +
                                                 "',N'" + SqlText(txtTenHang_V.Text) + "',N'" + SqlText(txtTenHang_E.Text) + "',N'" + SqlText(txtDVT.Text) + "','" +
                                                 SqlText(Convert.ToString(cboNhomHang.aaValueCode)) + "','" +
                                                 SqlText(Convert.ToString(cboCachTinhGiaVon.aaValueCode)) + "'," + (iSTTu + 1) + "," +
                                                 Interaction.IIf(chkSuDung.Checked, 1, 0) + "," +
                                                 Interaction.IIf(chkTinhTonKho.Checked, 1, 0) + "," + loaiHH + ",'" + DateUtils.SqlValue(DateTime.Now) + "',1)");
                    db.ExecNonQuery(so);
                    // Reads back the price row for the new code at index 0. Columns 1 to last are
                    // overwritten from the grid while column 0 keeps its value, and UpdateTable
                    // writes the changes.
                    string sq = "select * from dbo.S00T_BangGia where MaHang='" + SqlText(txtMaHang.Text) + "'";
                    DataTable dt = db.ExecQuery_ReturnTable(sq);
                    int ibG1 = 1;
                    int ibG2 = dt.Columns.Count - 1;
                    for (int i = ibG1; i <= ibG2; i++)
                    {
                        dt.Rows[0][i] = dtThemHangHoaNhanh.Rows[0][i];
                    }
                    db.UpdateTable("SELECT * FROM S00T_BangGia", dt);
                    // The counter is advanced only when it supplied the code, and the call passes
                    // the same executor as the insert.
                    if (sdCT)
                    {
                        ModCounter.GhiTangCounter("HangHoa", db);
                    }
                    // This is cleared here and set again after the commit when a new counter
                    // value is fetched.
                    sdCT = false;
                    db.Commit();
                    Msg.Info("Đã thêm hàng hóa thành công.", "");
                    txtMaHang.Text = "";
                    txtTenHang_V.Text = "";
                    txtTenHang_E.Text = "";
                    txtDVT.Text = "";
                    // Fetches a fresh code after the commit, then recomputes sdCT and the lock the
                    // same way the load handler does.
                    GetCongToHangHoa();
                    sdCT = !string.IsNullOrEmpty(txtMaHang.Text);
                    txtMaHang.Enabled = !sdCT;
                    AfterTaoMonNhanh?.Invoke(true);
                }
                catch (Exception e1)
                {
                    // After rollback the text fields are cleared, and the code box is not refilled
                    // from the counter here.
                    db.Rollback();
                    Msg.Warning("Lỗi thêm hàng hóa:", e1);
                    txtMaHang.Text = "";
                    txtTenHang_V.Text = "";
                    txtTenHang_E.Text = "";
                    txtDVT.Text = "";
                }
            }
        }

        private void GetCongToHangHoa()
        {
            // Passes null for the executor, so this read runs outside any transaction.
            txtMaHang.Text = ModCounter.GetCounter("HangHoa", null);
        }

        private void LinkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Close();
        }
    }
}
