namespace S00_DanhMuc
{
    partial class S00F_ThoiDiem
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S00F_ThoiDiem));
            this.g = new PrineVo.AdaGrid();
            this.cboStartM1 = new System.Windows.Forms.ComboBox();
            this.cboStartH1 = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.btnF5 = new MetroFramework.Controls.MetroLink();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(529, 7);
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(599, 7);
            // 
            // lblLine
            // 
            this.lblLine.Size = new System.Drawing.Size(678, 1);
            // 
            // g
            // 
            this.g.aaColNotNull = "MaThoiDiem";
            this.g.AllowAddNew = true;
            this.g.AllowDelete = true;
            this.g.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.g.AutoClipboard = true;
            this.g.BackColor = System.Drawing.Color.White;
            this.g.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.g.DragMode = C1.Win.C1FlexGrid.DragModeEnum.Manual;
            this.g.EditorText = "";
            this.g.ExtendLastCol = true;
            this.g.Font = new System.Drawing.Font("Arial", 10F);
            this.g.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.g.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.Location = new System.Drawing.Point(3, 89);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips;
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(670, 384);
            this.g.TabIndex = 79;
            this.g.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.g_StartEdit);
            // 
            // cboStartM1
            // 
            this.cboStartM1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStartM1.FormattingEnabled = true;
            this.cboStartM1.Location = new System.Drawing.Point(450, 56);
            this.cboStartM1.Name = "cboStartM1";
            this.cboStartM1.Size = new System.Drawing.Size(55, 21);
            this.cboStartM1.TabIndex = 81;
            this.cboStartM1.Visible = false;
            // 
            // cboStartH1
            // 
            this.cboStartH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStartH1.FormattingEnabled = true;
            this.cboStartH1.Location = new System.Drawing.Point(389, 56);
            this.cboStartH1.Name = "cboStartH1";
            this.cboStartH1.Size = new System.Drawing.Size(55, 21);
            this.cboStartH1.TabIndex = 80;
            this.cboStartH1.Visible = false;
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.Color.White;
            this.Label1.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold);
            this.Label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.Label1.Location = new System.Drawing.Point(1, 52);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(288, 27);
            this.Label1.TabIndex = 96;
            this.Label1.Tag = "s";
            this.Label1.Text = "Thiết lập thời điểm (Ca làm việc)";
            // 
            // btnF5
            // 
            this.btnF5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnF5.Image = global::Bill_Modules.Properties.Resources.btnF5;
            this.btnF5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF5.ImageSize = 32;
            this.btnF5.Location = new System.Drawing.Point(459, 7);
            this.btnF5.Name = "btnF5";
            this.btnF5.NoFocusImage = global::Bill_Modules.Properties.Resources.btnF5_NoFocus;
            this.btnF5.Size = new System.Drawing.Size(64, 35);
            this.btnF5.TabIndex = 116;
            this.btnF5.Text = "Xóa";
            this.btnF5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF5.UseSelectable = true;
            this.btnF5.UseStyleColors = true;
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
            // 
            // S00F_ThoiDiem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(676, 476);
            this.Controls.Add(this.btnF5);
            this.Controls.Add(this.cboStartM1);
            this.Controls.Add(this.cboStartH1);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.g);
            this.Name = "S00F_ThoiDiem";
            this.Text = "THIẾT LẬP THỜI ĐIỂM";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S00F_ThoiDiem_FormClosing);
            this.Load += new System.EventHandler(this.S00F_ThoiDiem_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.Label1, 0);
            this.Controls.SetChildIndex(this.cboStartH1, 0);
            this.Controls.SetChildIndex(this.cboStartM1, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PrineVo.AdaGrid g;
        private System.Windows.Forms.ComboBox cboStartM1;
        private System.Windows.Forms.ComboBox cboStartH1;
        private System.Windows.Forms.Label Label1;
        private MetroFramework.Controls.MetroLink btnF5;
    }
}
