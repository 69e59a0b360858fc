/*
 * Lets a user redeem points on a VIP card. On load, the card combo is filled, the whole card table
 * is cached and the points per redemption are read from the system settings. Choosing a card
 * copies its details into the read-only fields and works out its total and remaining points. F4
 * checks the total against the redemption amount, inserts a return-slip row worth the points times
 * the card's factor, then reloads the cache and refreshes the shown card.
 */
using Views = PrineVo.Views;
using PrineVo;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace S07_KhuyenMai
{
    public class S07F_DoiDiem : AdalineForm
    {
        private AdaDateTimePicker dtpNgayHetHan;
        private AdaTextBox txtTenThe_V;
        private AdaDateTimePicker dtpNgayPhatHanh;
        private AdaTextBox txtTongDiemTichLuy;
        private AdaTextBox txtDiemQuyDoi;
        private AdaTextBox txtDiemConLai;
        private AdalineComboBox cboTheVip;
        /// <summary>
        /// Cached card rows that the selection handler searches by MaThe; replaced after each
        /// successful redemption.
        /// </summary>
        DataTable dtTheVip = new DataTable();
        double SoDiemMacDinh = 0;
        double DiemTichLuy = 0;
        double HeSoQuyDoiDiem = 0;
        public S07F_DoiDiem()
        {
            InitializeComponent();
        }
        private void InitializeComponent()
        {
            dtpNgayHetHan = new AdaDateTimePicker();
            txtTenThe_V = new AdaTextBox();
            dtpNgayPhatHanh = new AdaDateTimePicker();
            txtTongDiemTichLuy = new AdaTextBox();
            txtDiemQuyDoi = new AdaTextBox();
            txtDiemConLai = new AdaTextBox();
            cboTheVip = new AdalineComboBox();
            this.SuspendLayout();
            //
            // dtpNgayHetHan
            //
            dtpNgayHetHan.aaErrorMessage = "Required input";
            dtpNgayHetHan.aaForeColorLabel = Color.Black;
            dtpNgayHetHan.aaLabel = "Ngày hết hạn";
            dtpNgayHetHan.aaLabelWidth = 120;
            dtpNgayHetHan.aaSeSelectionRange = new SelectionRange(new DateTime(2014, 10, 21, 0, 0, 0, 0), new DateTime(2014, 10, 21, 0, 0, 0, 0));
            dtpNgayHetHan.aaValue = new DateTime(1900, 01, 01, 0, 0, 0, 0);
            dtpNgayHetHan.aaVisibleText = true;
            dtpNgayHetHan.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            dtpNgayHetHan.BackColor = Color.White;
            dtpNgayHetHan.Enabled = false;
            dtpNgayHetHan.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dtpNgayHetHan.Label = "Ngày hết hạn";
            dtpNgayHetHan.Location = new Point(262, 113);
            dtpNgayHetHan.Name = "dtpNgayHetHan";
            dtpNgayHetHan.Size = new Size(239, 24);
            dtpNgayHetHan.TabIndex = 74;
            dtpNgayHetHan.Value = new DateTime(1900, 01, 01, 0, 0, 0, 0);
            // 
            // btnF4
            // 
            btnF4.Location = new System.Drawing.Point(368, 7);
            btnF4.Click += new System.EventHandler(this.btnDoiDiem_Click);
            // 
            // btnESC
            // 
            btnESC.Location = new System.Drawing.Point(438, 7);
            // 
            // txtTenThe_V
            // 
            txtTenThe_V.aaCharacterCasing = CharacterCasing.Normal;
            txtTenThe_V.aaErrorMessage = "Required input";
            txtTenThe_V.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            txtTenThe_V.aaForeColor = SystemColors.WindowText;
            txtTenThe_V.aaForeColorLabel = Color.Black;
            txtTenThe_V.aaLabel = "Tên thẻ";
            txtTenThe_V.aaLabelSize = 9;
            txtTenThe_V.aaLabelWidth = 120;
            txtTenThe_V.aaMaxLength = 32767;
            txtTenThe_V.aaMultiline = false;
            txtTenThe_V.aaNegative = true;
            txtTenThe_V.aaOnlyNumber = false;
            txtTenThe_V.aaReadOnly = false;
            txtTenThe_V.aaSelectAllFocus = true;
            txtTenThe_V.aaTextAlign = HorizontalAlignment.Left;
            txtTenThe_V.aaVisibleText = true;
            txtTenThe_V.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            txtTenThe_V.BackColor = Color.White;
            txtTenThe_V.Enabled = false;
            txtTenThe_V.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtTenThe_V.IntValue = 0;
            txtTenThe_V.Label = "Tên thẻ";
            txtTenThe_V.Location = new Point(24, 89);
            txtTenThe_V.Name = "txtTenThe_V";
            txtTenThe_V.NumValue = 0;
            txtTenThe_V.Size = new Size(477, 24);
            txtTenThe_V.TabIndex = 72;
            // 
            // lblLine
            // 
            this.lblLine.Size = new System.Drawing.Size(517, 1);
            // 
            // dtpNgayPhatHanh
            // 
            dtpNgayPhatHanh.aaErrorMessage = "Required input";
            dtpNgayPhatHanh.aaForeColorLabel = Color.Black;
            dtpNgayPhatHanh.aaLabel = "Ngày phát hành";
            dtpNgayPhatHanh.aaLabelWidth = 120;
            dtpNgayPhatHanh.aaSeSelectionRange = new SelectionRange(new DateTime(2014, 10, 21, 0, 0, 0, 0), new DateTime(2014, 10, 21, 0, 0, 0, 0));
            dtpNgayPhatHanh.aaValue = new DateTime(1900, 01, 01, 0, 0, 0, 0);
            dtpNgayPhatHanh.aaVisibleText = true;
            dtpNgayPhatHanh.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            dtpNgayPhatHanh.BackColor = Color.White;
            dtpNgayPhatHanh.Enabled = false;
            dtpNgayPhatHanh.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dtpNgayPhatHanh.Label = "Ngày phát hành";
            dtpNgayPhatHanh.Location = new Point(24, 112);
            dtpNgayPhatHanh.Name = "dtpNgayPhatHanh";
            dtpNgayPhatHanh.Size = new Size(237, 24);
            dtpNgayPhatHanh.TabIndex = 73;
            dtpNgayPhatHanh.Value = new DateTime(1900, 01, 01, 0, 0, 0, 0);
            // 
            // txtTongDiemTichLuy
            // 
            txtTongDiemTichLuy.aaCharacterCasing = CharacterCasing.Normal;
            txtTongDiemTichLuy.aaErrorMessage = "Required input";
            txtTongDiemTichLuy.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            txtTongDiemTichLuy.aaForeColor = SystemColors.WindowText;
            txtTongDiemTichLuy.aaForeColorLabel = Color.Black;
            txtTongDiemTichLuy.aaLabel = "Tổng điểm tích lũy";
            txtTongDiemTichLuy.aaLabelSize = 9;
            txtTongDiemTichLuy.aaLabelWidth = 120;
            txtTongDiemTichLuy.aaMaxLength = 20;
            txtTongDiemTichLuy.aaMultiline = false;
            txtTongDiemTichLuy.aaNegative = true;
            txtTongDiemTichLuy.aaOnlyNumber = true;
            txtTongDiemTichLuy.aaReadOnly = true;
            txtTongDiemTichLuy.aaSelectAllFocus = true;
            txtTongDiemTichLuy.aaTextAlign = HorizontalAlignment.Right;
            txtTongDiemTichLuy.aaVisibleText = true;
            txtTongDiemTichLuy.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            txtTongDiemTichLuy.BackColor = Color.White;
            txtTongDiemTichLuy.Enabled = false;
            txtTongDiemTichLuy.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtTongDiemTichLuy.IntValue = 0;
            txtTongDiemTichLuy.Label = "Tổng điểm tích lũy";
            txtTongDiemTichLuy.Location = new Point(24, 135);
            txtTongDiemTichLuy.Name = "txtTongDiemTichLuy";
            txtTongDiemTichLuy.NumValue = 0;
            txtTongDiemTichLuy.Size = new Size(237, 24);
            txtTongDiemTichLuy.TabIndex = 75;
            // 
            // txtDiemQuyDoi
            // 
            txtDiemQuyDoi.aaCharacterCasing = CharacterCasing.Normal;
            txtDiemQuyDoi.aaErrorMessage = "Required input";
            txtDiemQuyDoi.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            txtDiemQuyDoi.aaForeColor = SystemColors.WindowText;
            txtDiemQuyDoi.aaForeColorLabel = Color.Black;
            txtDiemQuyDoi.aaLabel = "Điểm quy đổi";
            txtDiemQuyDoi.aaLabelSize = 9;
            txtDiemQuyDoi.aaLabelWidth = 120;
            txtDiemQuyDoi.aaMaxLength = 20;
            txtDiemQuyDoi.aaMultiline = false;
            txtDiemQuyDoi.aaNegative = true;
            txtDiemQuyDoi.aaOnlyNumber = true;
            txtDiemQuyDoi.aaReadOnly = true;
            txtDiemQuyDoi.aaSelectAllFocus = true;
            txtDiemQuyDoi.aaTextAlign = HorizontalAlignment.Right;
            txtDiemQuyDoi.aaVisibleText = true;
            txtDiemQuyDoi.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            txtDiemQuyDoi.BackColor = Color.White;
            txtDiemQuyDoi.Enabled = false;
            txtDiemQuyDoi.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtDiemQuyDoi.IntValue = 0;
            txtDiemQuyDoi.Label = "Điểm quy đổi";
            txtDiemQuyDoi.Location = new Point(24, 158);
            txtDiemQuyDoi.Name = "txtDiemQuyDoi";
            txtDiemQuyDoi.NumValue = 0;
            txtDiemQuyDoi.Size = new Size(237, 24);
            txtDiemQuyDoi.TabIndex = 76;
            // 
            // txtDiemConLai
            // 
            txtDiemConLai.aaCharacterCasing = CharacterCasing.Normal;
            txtDiemConLai.aaErrorMessage = "Required input";
            txtDiemConLai.aaFontText = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            txtDiemConLai.aaForeColor = SystemColors.WindowText;
            txtDiemConLai.aaForeColorLabel = Color.Black;
            txtDiemConLai.aaLabel = "Điểm còn lại";
            txtDiemConLai.aaLabelSize = 9;
            txtDiemConLai.aaLabelWidth = 120;
            txtDiemConLai.aaMaxLength = 20;
            txtDiemConLai.aaMultiline = false;
            txtDiemConLai.aaNegative = true;
            txtDiemConLai.aaOnlyNumber = true;
            txtDiemConLai.aaReadOnly = true;
            txtDiemConLai.aaSelectAllFocus = true;
            txtDiemConLai.aaTextAlign = HorizontalAlignment.Right;
            txtDiemConLai.aaVisibleText = true;
            txtDiemConLai.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            txtDiemConLai.BackColor = Color.White;
            txtDiemConLai.Enabled = false;
            txtDiemConLai.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtDiemConLai.IntValue = 0;
            txtDiemConLai.Label = "Điểm còn lại";
            txtDiemConLai.Location = new Point(24, 182);
            txtDiemConLai.Name = "txtDiemConLai";
            txtDiemConLai.NumValue = 0;
            txtDiemConLai.Size = new Size(237, 24);
            txtDiemConLai.TabIndex = 77;
            // 
            // cboTheVip
            // 
            this.cboTheVip.aaCodeWidth = 100;
            this.cboTheVip.aaLabel = "Thẻ Vip";
            this.cboTheVip.aaLabelWidth = 120;
            this.cboTheVip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTheVip.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboTheVip.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboTheVip.Label = "Thẻ Vip";
            this.cboTheVip.Location = new System.Drawing.Point(23, 66);
            this.cboTheVip.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboTheVip.Name = "cboTheVip";
            this.cboTheVip.Size = new System.Drawing.Size(478, 24);
            this.cboTheVip.TabIndex = 169;
            this.cboTheVip.Tag = "N";
            this.cboTheVip.aaItemChanged += new System.EventHandler(this.cboTheVip_aaItemSelected);
            // 
            // S07F_DoiDiem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(515, 224);
            this.Controls.Add(this.cboTheVip);
            this.Controls.Add(txtDiemConLai);
            this.Controls.Add(txtDiemQuyDoi);
            this.Controls.Add(txtTongDiemTichLuy);
            this.Controls.Add(txtTenThe_V);
            this.Controls.Add(dtpNgayHetHan);
            this.Controls.Add(dtpNgayPhatHanh);
            this.MaximizeBox = false;
            this.Name = "S07F_DoiDiem";
            this.Text = "ĐỔI ĐIỂM";
            this.Load += new System.EventHandler(this.DoiDiem_Load);
            this.Controls.SetChildIndex(dtpNgayPhatHanh, 0);
            this.Controls.SetChildIndex(dtpNgayHetHan, 0);
            this.Controls.SetChildIndex(txtTenThe_V, 0);
            this.Controls.SetChildIndex(txtTongDiemTichLuy, 0);
            this.Controls.SetChildIndex(txtDiemQuyDoi, 0);
            this.Controls.SetChildIndex(txtDiemConLai, 0);
            this.Controls.SetChildIndex(this.cboTheVip, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.ResumeLayout(false);
        }

        void DoiDiem_Load(object sender, EventArgs e)
        {
            try
            {
                cboTheVip.aaDataSource = BillKhuyenMai.GetCodeName_TheVip(0);
                dtTheVip = BillKhuyenMai.GetList_TheVip();


                // The redemption amount is the GiaTri of the DiemQuyDoi setting, or 200 when that
                // row is absent; both handlers read it back from txtDiemQuyDoi, so this must run
                // before a card is chosen.
                DataTable dtquydoidiem = Db.QueryReturnTable("Select * from S00T_HeThong where MaTS = 'DiemQuyDoi'");
                if (dtquydoidiem.Rows.Count > 0)
                    txtDiemQuyDoi.Text = (dtquydoidiem.Rows[0]["GiaTri"].ToString());
                else
                    txtDiemQuyDoi.Text = 200.ToString();
            }
            catch (Exception ex)
            {
                Views.Msg.CommonError(ex);
            }
        }
        private void cboTheVip_aaItemSelected(object sender, EventArgs e)
        {
            DataRow[] arr = dtTheVip.Select("MaThe = '" + cboTheVip.aaValueCode + "' ");
            if (arr.Length > 0)
            {
                DataRow row = arr[0];
                this.txtTenThe_V.Text    = row["TenThe_V"].ToString();              
                this.dtpNgayPhatHanh.Value = (DateTime)row["NgayPhatHanh"];
                this.dtpNgayHetHan.Value   = (DateTime)row["NgayHetHan"];
                SoDiemMacDinh = (double)row["SoDiemMacDinh"];
                DiemTichLuy = (double)row["DiemTichLuy"];
                // Total is default plus accumulated points, e.g. 100 + 350 = 450; with 200 to
                // redeem, the remaining shown is 250.
                this.txtTongDiemTichLuy.Text = (SoDiemMacDinh + DiemTichLuy).ToString();
                this.txtDiemConLai.Text = (double.Parse(this.txtTongDiemTichLuy.Text) - double.Parse(this.txtDiemQuyDoi.Text)).ToString();
                HeSoQuyDoiDiem = (double)row["HeSoQuyDoiDiem"];
            }
            else
            {
                // With no matching card, the point text boxes keep their previous text and
                // HeSoQuyDoiDiem keeps its last value.
                SoDiemMacDinh = 0;
                DiemTichLuy = 0;
            }
        }

        void btnDoiDiem_Click(object sender, EventArgs e)
        {
            // With no card chosen the click does nothing; otherwise the total must reach the
            // redemption amount.
            if (cboTheVip.IsEmpty)
            {
            }
            else if (double.Parse(this.txtTongDiemTichLuy.Text) < double.Parse(this.txtDiemQuyDoi.Text))
            {
                Views.Msg.Warning("Bạn không đủ điểm để quy đổi.", null);

            }
            else
            {
                try
                {
                    // The ID is the card code plus a timestamp down to the second, e.g.
                    // DoiDiemV01-250101093015.
                    string pID1 = "DoiDiem" + cboTheVip.aaValueCode + "-" + DateTime.Now.ToString("yyMMddHHmmss");
                    string pNgay = TalriRo.DateUtils.SqlValue(DateTime.Now);

                    // The goods value is the redeemed points times the card's factor, e.g. 200 ×
                    // 1000 = 200000, written as both TienHang and TongTien.
                    double TienHang  = double.Parse(this.txtDiemQuyDoi.Text) * HeSoQuyDoiDiem;
                    string sql = "Insert into S04T_PhieuTraHangKH_INFO(ID1,ID2,NgayLap,NgayHT,MaKH,TienThue\n,CK,TienCK,TienHang,TongTien,Huy,MaTheVip,KhoaSo)\n Values(@ID1,@ID2,@NgayLap,@NgayHT,'KhachLe',0,0,0,@TienHang,@TongTien,0,\n@MaTheVip,0)";
                    Db.QueryNonQuery(sql,
                        "@ID1", SqlDbType.NVarChar, pID1,
                        "@ID2", SqlDbType.NVarChar, pID1,
                        "@NgayLap", SqlDbType.NVarChar, pNgay,
                        "@NgayHT", SqlDbType.NVarChar, pNgay,
                        "@TienHang", SqlDbType.Float, TienHang,
                        "@TongTien", SqlDbType.Float, TienHang,                      
                        "@MaTheVip", SqlDbType.NVarChar, cboTheVip.SelectedValue);

                    Views.Msg.Warning("Đổi điểm thành công.", null);
                    dtTheVip = BillKhuyenMai.GetList_TheVip();
                    // Re-running the selection handler on the refreshed cache updates the shown
                    // points for the same card.
                    cboTheVip_aaItemSelected(null, null);
                }
                catch (Exception ex)
                {Views.Msg.CommonError(ex);
                }
            }
        }
    }
}
