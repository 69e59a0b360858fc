using PrineVo;

namespace S06_DinhLuong
{
    public partial class S06F_TinhDinhLuong
    {
        #region "# Windows Form Designer generated code "

        public S06F_TinhDinhLuong() : base()
        {
            InitializeComponent();
        }

        #endregion
        //Required by the Windows Form Designer
        //Do not modify it using the code editor.
        private AdaDateTimePicker dtpTuNgay;
        private AdaDateTimePicker dtpDenNgay;
        private System.Windows.Forms.Label label2;
        public MetroFramework.Controls.MetroLink btnTinh;
        private System.Windows.Forms.Label Label1;
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S06F_TinhDinhLuong));
            this.dtpTuNgay = new AdaDateTimePicker();
            this.dtpDenNgay = new AdaDateTimePicker();
            this.Label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnTinh = new MetroFramework.Controls.MetroLink();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(291, 7);
            this.btnF4.Visible = false;
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(361, 7);
            // 
            // lblLine
            // 
            this.lblLine.Size = new System.Drawing.Size(440, 1);
            // 
            // dtpTuNgay
            // 
            this.dtpTuNgay.aaErrorMessage = "Required input";
            this.dtpTuNgay.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpTuNgay.aaLabel = "Từ ngày";
            this.dtpTuNgay.aaLabelWidth = 80;
            this.dtpTuNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2018, 4, 4, 0, 0, 0, 0), new System.DateTime(2018, 4, 4, 0, 0, 0, 0));
            this.dtpTuNgay.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpTuNgay.aaVisibleText = true;
            this.dtpTuNgay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpTuNgay.BackColor = System.Drawing.Color.White;
            this.dtpTuNgay.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.dtpTuNgay.Label = "Từ ngày";
            this.dtpTuNgay.Location = new System.Drawing.Point(100, 68);
            this.dtpTuNgay.Name = "dtpTuNgay";
            this.dtpTuNgay.Size = new System.Drawing.Size(239, 24);
            this.dtpTuNgay.TabIndex = 69;
            this.dtpTuNgay.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // dtpDenNgay
            // 
            this.dtpDenNgay.aaErrorMessage = "Required input";
            this.dtpDenNgay.aaForeColorLabel = System.Drawing.Color.Black;
            this.dtpDenNgay.aaLabel = "Đến ngày";
            this.dtpDenNgay.aaLabelWidth = 80;
            this.dtpDenNgay.aaSeSelectionRange = new System.Windows.Forms.SelectionRange(new System.DateTime(2018, 4, 4, 0, 0, 0, 0), new System.DateTime(2018, 4, 4, 0, 0, 0, 0));
            this.dtpDenNgay.aaValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpDenNgay.aaVisibleText = true;
            this.dtpDenNgay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dtpDenNgay.BackColor = System.Drawing.Color.White;
            this.dtpDenNgay.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.dtpDenNgay.Label = "Đến ngày";
            this.dtpDenNgay.Location = new System.Drawing.Point(100, 91);
            this.dtpDenNgay.Name = "dtpDenNgay";
            this.dtpDenNgay.Size = new System.Drawing.Size(239, 24);
            this.dtpDenNgay.TabIndex = 73;
            this.dtpDenNgay.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(104, 129);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(161, 13);
            this.Label1.TabIndex = 74;
            this.Label1.Text = "Đang tính định lượng cho ngày :";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Location = new System.Drawing.Point(-2, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(457, 33);
            this.label2.TabIndex = 1501;
            this.label2.Tag = "s";
            this.label2.Text = "Tính định lượng";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnTinh
            // 
            this.btnTinh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTinh.Image = ((System.Drawing.Image)(resources.GetObject("btnTinh.Image")));
            this.btnTinh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTinh.ImageSize = 32;
            this.btnTinh.Location = new System.Drawing.Point(180, 159);
            this.btnTinh.Name = "btnTinh";
            this.btnTinh.NoFocusImage = ((System.Drawing.Image)(resources.GetObject("btnTinh.NoFocusImage")));
            this.btnTinh.Size = new System.Drawing.Size(85, 36);
            this.btnTinh.TabIndex = 1502;
            this.btnTinh.Tag = "L,S";
            this.btnTinh.Text = "Tính";
            this.btnTinh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTinh.UseSelectable = true;
            this.btnTinh.UseStyleColors = true;
            this.btnTinh.Click += new System.EventHandler(this.btnTinh_Click);
            // 
            // S06F_TinhDinhLuong
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(438, 221);
            this.Controls.Add(this.btnTinh);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.dtpDenNgay);
            this.Controls.Add(this.dtpTuNgay);
            this.Controls.Add(this.label2);
            this.Name = "S06F_TinhDinhLuong";
            this.Text = "TÍNH ĐỊNH LƯỢNG";
            this.Load += new System.EventHandler(this.TinhGiaVon_Load);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.dtpTuNgay, 0);
            this.Controls.SetChildIndex(this.dtpDenNgay, 0);
            this.Controls.SetChildIndex(this.Label1, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.Controls.SetChildIndex(this.btnTinh, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
