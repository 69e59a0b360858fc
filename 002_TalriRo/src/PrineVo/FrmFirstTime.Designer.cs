namespace PrineVo
{
    partial class FrmFirstTime
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FrmFirstTime ) );
            this.grpCauHinh = new System.Windows.Forms.GroupBox();
            this.flpDatabases = new System.Windows.Forms.FlowLayoutPanel();
            this.Label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new MetroFramework.Controls.MetroTile();
            this.waitLoading1 = new PrineVo.Controls.WaitLoading();
            this.grpCauHinh.SuspendLayout();
            this.SuspendLayout();
            this.btnF4.Image = ( ( System.Drawing.Image )( resources.GetObject( "btnF4.Image" ) ) );
            this.btnF4.Location = new System.Drawing.Point( 13, 335 );
            this.btnF4.NoFocusImage = null;
            this.btnF4.Size = new System.Drawing.Size( 58, 37 );
            this.btnF4.Style = MetroFramework.MetroColorStyle.Green;
            this.btnF4.Text = "OK";
            this.btnF4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnF4.Visible = false;
            this.btnF4.Click += new System.EventHandler( this.btnF4_Click );
            this.btnESC.Location = new System.Drawing.Point( 527, 8 );
            this.btnESC.Size = new System.Drawing.Size( 34, 36 );
            this.btnESC.Text = "";
            this.btnESC.Visible = false;
            this.grpCauHinh.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.grpCauHinh.Controls.Add( this.flpDatabases );
            this.grpCauHinh.Location = new System.Drawing.Point( 5, 69 );
            this.grpCauHinh.Name = "grpCauHinh";
            this.grpCauHinh.Padding = new System.Windows.Forms.Padding( 0 );
            this.grpCauHinh.Size = new System.Drawing.Size( 560, 261 );
            this.grpCauHinh.TabIndex = 69;
            this.grpCauHinh.TabStop = false;
            this.grpCauHinh.Enter += new System.EventHandler( this.grpCauHinh_Enter );
            this.flpDatabases.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpDatabases.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpDatabases.Location = new System.Drawing.Point( 0, 15 );
            this.flpDatabases.Name = "flpDatabases";
            this.flpDatabases.Padding = new System.Windows.Forms.Padding( 10 );
            this.flpDatabases.Size = new System.Drawing.Size( 560, 246 );
            this.flpDatabases.TabIndex = 0;
            this.Label2.AutoSize = true;
            this.Label2.Font = new System.Drawing.Font( "Arial", 12F, System.Drawing.FontStyle.Bold );
            this.Label2.ForeColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            this.Label2.Location = new System.Drawing.Point( 141, 51 );
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size( 288, 19 );
            this.Label2.TabIndex = 0;
            this.Label2.Text = "Chọn ngành hàng bạn muốn quản lý";
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font( "Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 163 ) ) );
            this.label1.ForeColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 255 ) ) ) ), ( ( int )( ( ( byte )( 128 ) ) ) ), ( ( int )( ( ( byte )( 0 ) ) ) ) );
            this.label1.Location = new System.Drawing.Point( 149, 14 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 281, 26 );
            this.label1.TabIndex = 71;
            this.label1.Text = "Phần mềm quản lý Sydara";
            this.btnOK.ActiveControl = null;
            this.btnOK.Location = new System.Drawing.Point( 225, 333 );
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size( 114, 37 );
            this.btnOK.Style = MetroFramework.MetroColorStyle.Green;
            this.btnOK.TabIndex = 72;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOK.UseSelectable = true;
            this.btnOK.Click += new System.EventHandler( this.btnF4_Click );
            this.waitLoading1.Alpha = 125;
            this.waitLoading1.BindControl = null;
            this.waitLoading1.BkColor = System.Drawing.Color.White;
            this.waitLoading1.IsTransparent = true;
            this.waitLoading1.Location = new System.Drawing.Point( 434, 312 );
            this.waitLoading1.Name = "waitLoading1";
            this.waitLoading1.Size = new System.Drawing.Size( 60, 60 );
            this.waitLoading1.TabIndex = 1501;
            this.waitLoading1.Text = "waitLoading1";
            this.waitLoading1.Visible = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 16F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 570, 376 );
            this.Controls.Add( this.waitLoading1 );
            this.Controls.Add( this.btnOK );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.Label2 );
            this.Controls.Add( this.grpCauHinh );
            this.Font = new System.Drawing.Font( "Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
            this.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFirstTime";
            this.Text = "";
            this.Load += new System.EventHandler( this.FrmFirstTime_Load );
            this.Controls.SetChildIndex( this.btnF4, 0 );
            this.Controls.SetChildIndex( this.lblLine, 0 );
            this.Controls.SetChildIndex( this.grpCauHinh, 0 );
            this.Controls.SetChildIndex( this.Label2, 0 );
            this.Controls.SetChildIndex( this.label1, 0 );
            this.Controls.SetChildIndex( this.btnESC, 0 );
            this.Controls.SetChildIndex( this.btnOK, 0 );
            this.Controls.SetChildIndex( this.waitLoading1, 0 );
            this.grpCauHinh.ResumeLayout( false );
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grpCauHinh;
        private System.Windows.Forms.Label Label2;
        private System.Windows.Forms.FlowLayoutPanel flpDatabases;
        private System.Windows.Forms.Label label1;
        private MetroFramework.Controls.MetroTile btnOK;
        private PrineVo.Controls.WaitLoading waitLoading1;
    }
}
