namespace HeThong
{
    partial class TinhGiaVon
    {

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.numNam = new System.Windows.Forms.NumericUpDown();
            this.numDenThang = new System.Windows.Forms.NumericUpDown();
            this.Label2 = new System.Windows.Forms.Label();
            this.numTuThang = new System.Windows.Forms.NumericUpDown();
            this.Label3 = new System.Windows.Forms.Label();
            this.btnTinh = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numNam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDenThang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTuThang)).BeginInit();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(300, 7);
            this.btnF4.Visible = false;
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(370, 7);
            // 
            // lblLine
            // 
            this.lblLine.Size = new System.Drawing.Size(449, 1);
            // 
            // Label1
            // 
            this.Label1.AutoEllipsis = true;
            this.Label1.Location = new System.Drawing.Point(115, 73);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(81, 22);
            this.Label1.TabIndex = 69;
            this.Label1.Text = "Năm";
            // 
            // numNam
            // 
            this.numNam.Location = new System.Drawing.Point(202, 73);
            this.numNam.Maximum = new decimal(new int[] {
            2100,
            0,
            0,
            0});
            this.numNam.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numNam.Name = "numNam";
            this.numNam.Size = new System.Drawing.Size(97, 20);
            this.numNam.TabIndex = 70;
            this.numNam.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            // 
            // numDenThang
            // 
            this.numDenThang.Location = new System.Drawing.Point(202, 129);
            this.numDenThang.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numDenThang.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numDenThang.Name = "numDenThang";
            this.numDenThang.Size = new System.Drawing.Size(97, 20);
            this.numDenThang.TabIndex = 72;
            this.numDenThang.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Label2
            // 
            this.Label2.AutoEllipsis = true;
            this.Label2.Location = new System.Drawing.Point(115, 129);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(81, 22);
            this.Label2.TabIndex = 71;
            this.Label2.Text = "Đến tháng";
            // 
            // numTuThang
            // 
            this.numTuThang.Location = new System.Drawing.Point(202, 101);
            this.numTuThang.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numTuThang.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTuThang.Name = "numTuThang";
            this.numTuThang.Size = new System.Drawing.Size(97, 20);
            this.numTuThang.TabIndex = 74;
            this.numTuThang.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Label3
            // 
            this.Label3.AutoEllipsis = true;
            this.Label3.Location = new System.Drawing.Point(115, 101);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(81, 22);
            this.Label3.TabIndex = 73;
            this.Label3.Text = "Từ tháng";
            // 
            // btnTinh
            // 
            this.btnTinh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTinh.Image = global::Bill_Modules.Properties.Resources.btnTinh_Image;
            this.btnTinh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTinh.Location = new System.Drawing.Point(206, 158);
            this.btnTinh.Name = "btnTinh";
            this.btnTinh.Size = new System.Drawing.Size(64, 33);
            this.btnTinh.TabIndex = 75;
            this.btnTinh.Text = "Tính";
            this.btnTinh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTinh.UseVisualStyleBackColor = true;
            this.btnTinh.Click += new System.EventHandler(this.btnTinh_Click);
            // 
            // TinhGiaVon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(447, 204);
            this.Controls.Add(this.btnTinh);
            this.Controls.Add(this.numTuThang);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.numDenThang);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.numNam);
            this.Controls.Add(this.Label1);
            this.Name = "TinhGiaVon";
            this.Text = "TÍNH GIÁ VỐN";
            this.Controls.SetChildIndex(this.Label1, 0);
            this.Controls.SetChildIndex(this.numNam, 0);
            this.Controls.SetChildIndex(this.Label2, 0);
            this.Controls.SetChildIndex(this.numDenThang, 0);
            this.Controls.SetChildIndex(this.Label3, 0);
            this.Controls.SetChildIndex(this.numTuThang, 0);
            this.Controls.SetChildIndex(this.btnTinh, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            ((System.ComponentModel.ISupportInitialize)(this.numNam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDenThang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTuThang)).EndInit();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.NumericUpDown numNam;
        private System.Windows.Forms.NumericUpDown numDenThang;
        private System.Windows.Forms.Label Label2;
        private System.Windows.Forms.NumericUpDown numTuThang;
        private System.Windows.Forms.Label Label3;
        private System.Windows.Forms.Button btnTinh;
    }
}
