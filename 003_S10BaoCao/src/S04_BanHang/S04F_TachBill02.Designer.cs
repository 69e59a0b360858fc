namespace S04_BanHang
{
    partial class S04F_TachBill02
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S04F_TachBill02));
            this.SplitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnAllRight = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.btnAllLeft = new System.Windows.Forms.Button();
            this.btlLeft = new System.Windows.Forms.Button();
            this.gLeft = new PrineVo.AdaGrid();
            this.txtTongTien = new PrineVo.AdaTextBox();
            this.gRight = new PrineVo.AdaGrid();
            this.txtID1 = new PrineVo.AdaTextBox();
            this.txtID2 = new PrineVo.AdaTextBox();
            this.Label19 = new System.Windows.Forms.Label();
            this.Label20 = new System.Windows.Forms.Label();
            this.Label9 = new System.Windows.Forms.Label();
            this.Label18 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.LnkChoPhepIn = new System.Windows.Forms.LinkLabel();
            this.btnF9 = new MetroFramework.Controls.MetroLink();
            this.btnF2 = new MetroFramework.Controls.MetroLink();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).BeginInit();
            this.SplitContainer1.Panel1.SuspendLayout();
            this.SplitContainer1.Panel2.SuspendLayout();
            this.SplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gRight)).BeginInit();
            this.SuspendLayout();
            // 
            // btnF4
            // 
            this.btnF4.Location = new System.Drawing.Point(786, 8);
            this.btnF4.Visible = false;
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click_1);
            // 
            // btnESC
            // 
            this.btnESC.Location = new System.Drawing.Point(856, 8);
            // 
            // lblLine
            // 
            this.lblLine.Size = new System.Drawing.Size(8145, 1);
            // 
            // SplitContainer1
            // 
            this.SplitContainer1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.SplitContainer1.Location = new System.Drawing.Point(1, 88);
            this.SplitContainer1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.SplitContainer1.Name = "SplitContainer1";
            this.SplitContainer1.Panel1.Controls.Add(this.btnAllRight);
            this.SplitContainer1.Panel1.Controls.Add(this.btnRight);
            this.SplitContainer1.Panel1.Controls.Add(this.btnAllLeft);
            this.SplitContainer1.Panel1.Controls.Add(this.btlLeft);
            this.SplitContainer1.Panel1.Controls.Add(this.gLeft);
            this.SplitContainer1.Panel2.Controls.Add(this.txtTongTien);
            this.SplitContainer1.Panel2.Controls.Add(this.gRight);
            this.SplitContainer1.Size = new System.Drawing.Size(926, 440);
            this.SplitContainer1.SplitterDistance = 525;
            this.SplitContainer1.SplitterWidth = 3;
            this.SplitContainer1.TabIndex = 127;
            // 
            // btnAllRight
            // 
            this.btnAllRight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAllRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAllRight.BackgroundImage")));
            this.btnAllRight.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.btnAllRight.Location = new System.Drawing.Point(446, 234);
            this.btnAllRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnAllRight.Name = "btnAllRight";
            this.btnAllRight.Size = new System.Drawing.Size(66, 26);
            this.btnAllRight.TabIndex = 126;
            this.btnAllRight.Text = "<<";
            this.btnAllRight.UseVisualStyleBackColor = true;
            this.btnAllRight.Visible = false;
            // 
            // btnRight
            // 
            this.btnRight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRight.BackgroundImage")));
            this.btnRight.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.btnRight.Location = new System.Drawing.Point(446, 205);
            this.btnRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(66, 26);
            this.btnRight.TabIndex = 125;
            this.btnRight.Text = "<";
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // btnAllLeft
            // 
            this.btnAllLeft.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAllLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAllLeft.BackgroundImage")));
            this.btnAllLeft.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.btnAllLeft.Location = new System.Drawing.Point(446, 174);
            this.btnAllLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnAllLeft.Name = "btnAllLeft";
            this.btnAllLeft.Size = new System.Drawing.Size(66, 26);
            this.btnAllLeft.TabIndex = 124;
            this.btnAllLeft.Text = ">>";
            this.btnAllLeft.UseVisualStyleBackColor = true;
            this.btnAllLeft.Visible = false;
            // 
            // btlLeft
            // 
            this.btlLeft.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btlLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btlLeft.BackgroundImage")));
            this.btlLeft.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.btlLeft.Location = new System.Drawing.Point(446, 146);
            this.btlLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btlLeft.Name = "btlLeft";
            this.btlLeft.Size = new System.Drawing.Size(66, 26);
            this.btlLeft.TabIndex = 123;
            this.btlLeft.Text = ">";
            this.btlLeft.UseVisualStyleBackColor = true;
            this.btlLeft.Click += new System.EventHandler(this.btlLeft_Click);
            // 
            // gLeft
            // 
            this.gLeft.aaColNotNull = "";
            this.gLeft.AllowEditing = false;
            this.gLeft.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gLeft.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gLeft.AutoClipboard = true;
            this.gLeft.BackColor = System.Drawing.Color.White;
            this.gLeft.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.gLeft.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticCopy;
            this.gLeft.EditorText = "";
            this.gLeft.ExtendLastCol = true;
            this.gLeft.Font = new System.Drawing.Font("Arial", 10F);
            this.gLeft.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.gLeft.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.gLeft.Location = new System.Drawing.Point(6, 6);
            this.gLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gLeft.Name = "gLeft";
            this.gLeft.Rows.DefaultSize = 20;
            this.gLeft.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll | C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.gLeft.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.gLeft.ShowCellLabels = true;
            this.gLeft.Size = new System.Drawing.Size(425, 430);
            this.gLeft.TabIndex = 122;
            this.gLeft.DoubleClick += new System.EventHandler(this.gLeft_DoubleClick);
            // 
            // txtTongTien
            // 
            this.txtTongTien.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTongTien.aaErrorMessage = "Required input";
            this.txtTongTien.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTongTien.aaForeColor = System.Drawing.Color.Blue;
            this.txtTongTien.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtTongTien.aaLabel = "Tổng tiền";
            this.txtTongTien.aaLabelWidth = 70;
            this.txtTongTien.aaMaxLength = 20;
            this.txtTongTien.aaMultiline = false;
            this.txtTongTien.aaNegative = true;
            this.txtTongTien.aaOnlyNumber = true;
            this.txtTongTien.aaReadOnly = true;
            this.txtTongTien.aaSelectAllFocus = true;
            this.txtTongTien.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTongTien.aaVisibleText = true;
            this.txtTongTien.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.txtTongTien.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtTongTien.BackColor = System.Drawing.Color.White;
            this.txtTongTien.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTongTien.IntValue = 0;
            this.txtTongTien.Label = "Tổng tiền";
            this.txtTongTien.Location = new System.Drawing.Point(140, 410);
            this.txtTongTien.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtTongTien.Name = "txtTongTien";
            this.txtTongTien.NumValue = 0D;
            this.txtTongTien.Size = new System.Drawing.Size(253, 20);
            this.txtTongTien.TabIndex = 133;
            // 
            // gRight
            // 
            this.gRight.aaColNotNull = "";
            this.gRight.AllowEditing = false;
            this.gRight.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gRight.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gRight.AutoClipboard = true;
            this.gRight.BackColor = System.Drawing.Color.White;
            this.gRight.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.gRight.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticCopy;
            this.gRight.EditorText = "";
            this.gRight.ExtendLastCol = true;
            this.gRight.Font = new System.Drawing.Font("Arial", 10F);
            this.gRight.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.gRight.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.gRight.Location = new System.Drawing.Point(3, 6);
            this.gRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gRight.Name = "gRight";
            this.gRight.Rows.DefaultSize = 20;
            this.gRight.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll | C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.gRight.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.gRight.ShowCellLabels = true;
            this.gRight.Size = new System.Drawing.Size(392, 400);
            this.gRight.TabIndex = 123;
            this.gRight.DoubleClick += new System.EventHandler(this.gRight_DoubleClick);
            // 
            // txtID1
            // 
            this.txtID1.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtID1.aaErrorMessage = "Required input";
            this.txtID1.aaFontText = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtID1.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtID1.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtID1.aaLabel = "Mã phiếu";
            this.txtID1.aaMaxLength = 32767;
            this.txtID1.aaMultiline = false;
            this.txtID1.aaNegative = true;
            this.txtID1.aaOnlyNumber = false;
            this.txtID1.aaReadOnly = true;
            this.txtID1.aaSelectAllFocus = true;
            this.txtID1.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtID1.aaVisibleText = true;
            this.txtID1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.txtID1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtID1.BackColor = System.Drawing.Color.White;
            this.txtID1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtID1.IntValue = 0;
            this.txtID1.Label = "Mã phiếu";
            this.txtID1.Location = new System.Drawing.Point(287, 15);
            this.txtID1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtID1.Name = "txtID1";
            this.txtID1.NumValue = 0D;
            this.txtID1.Size = new System.Drawing.Size(273, 20);
            this.txtID1.TabIndex = 131;
            this.txtID1.Visible = false;
            // 
            // txtID2
            // 
            this.txtID2.aaCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtID2.aaErrorMessage = "Required input";
            this.txtID2.aaFontText = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtID2.aaForeColor = System.Drawing.SystemColors.WindowText;
            this.txtID2.aaForeColorLabel = System.Drawing.Color.Black;
            this.txtID2.aaLabel = "Mã h.đơn";
            this.txtID2.aaLabelWidth = 70;
            this.txtID2.aaMaxLength = 32767;
            this.txtID2.aaMultiline = false;
            this.txtID2.aaNegative = true;
            this.txtID2.aaOnlyNumber = false;
            this.txtID2.aaReadOnly = true;
            this.txtID2.aaSelectAllFocus = true;
            this.txtID2.aaTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtID2.aaVisibleText = true;
            this.txtID2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtID2.BackColor = System.Drawing.Color.White;
            this.txtID2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtID2.IntValue = 0;
            this.txtID2.Label = "Mã h.đơn";
            this.txtID2.Location = new System.Drawing.Point(208, 54);
            this.txtID2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtID2.Name = "txtID2";
            this.txtID2.NumValue = 0D;
            this.txtID2.Size = new System.Drawing.Size(186, 20);
            this.txtID2.TabIndex = 132;
            // 
            // Label19
            // 
            this.Label19.BackColor = System.Drawing.Color.Red;
            this.Label19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label19.Location = new System.Drawing.Point(105, 54);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(17, 17);
            this.Label19.TabIndex = 213;
            this.Label19.Tag = "S";
            // 
            // Label20
            // 
            this.Label20.BackColor = System.Drawing.Color.Blue;
            this.Label20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label20.Location = new System.Drawing.Point(4, 53);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(17, 17);
            this.Label20.TabIndex = 214;
            this.Label20.Tag = "S";
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.BackColor = System.Drawing.Color.Transparent;
            this.Label9.Location = new System.Drawing.Point(23, 55);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(75, 13);
            this.Label9.TabIndex = 212;
            this.Label9.Tag = "S";
            this.Label9.Text = "Đã in hoá đơn";
            // 
            // Label18
            // 
            this.Label18.AutoSize = true;
            this.Label18.BackColor = System.Drawing.Color.Transparent;
            this.Label18.Location = new System.Drawing.Point(125, 56);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(76, 13);
            this.Label18.TabIndex = 211;
            this.Label18.Tag = "S";
            this.Label18.Text = "Đã in chế biến";
            // 
            // Label1
            // 
            this.Label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.Label1.AutoSize = true;
            this.Label1.BackColor = System.Drawing.Color.Transparent;
            this.Label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.Label1.Location = new System.Drawing.Point(579, 59);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(176, 16);
            this.Label1.TabIndex = 215;
            this.Label1.Tag = "S";
            this.Label1.Text = "Danh sách hàng hóa cần in";
            // 
            // LnkChoPhepIn
            // 
            this.LnkChoPhepIn.AutoSize = true;
            this.LnkChoPhepIn.Location = new System.Drawing.Point(409, 61);
            this.LnkChoPhepIn.Name = "LnkChoPhepIn";
            this.LnkChoPhepIn.Size = new System.Drawing.Size(164, 13);
            this.LnkChoPhepIn.TabIndex = 127;
            this.LnkChoPhepIn.TabStop = true;
            this.LnkChoPhepIn.Text = "Được phép in món đã in hóa đơn";
            this.LnkChoPhepIn.Visible = false;
            // 
            // btnF9
            // 
            this.btnF9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnF9.Image = ((System.Drawing.Image)(resources.GetObject("btnF9.Image")));
            this.btnF9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF9.ImageSize = 32;
            this.btnF9.Location = new System.Drawing.Point(695, 8);
            this.btnF9.Name = "btnF9";
            this.btnF9.NoFocusImage = ((System.Drawing.Image)(resources.GetObject("btnF9.NoFocusImage")));
            this.btnF9.Size = new System.Drawing.Size(76, 36);
            this.btnF9.TabIndex = 1502;
            this.btnF9.Tag = "L,S";
            this.btnF9.Text = "In ấn";
            this.btnF9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF9.UseSelectable = true;
            this.btnF9.UseStyleColors = true;
            this.btnF9.Click += new System.EventHandler(this.btnF9_Click);
            // 
            // btnF2
            // 
            this.btnF2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnF2.Image = ((System.Drawing.Image)(resources.GetObject("btnF2.Image")));
            this.btnF2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF2.ImageSize = 32;
            this.btnF2.Location = new System.Drawing.Point(582, 8);
            this.btnF2.Name = "btnF2";
            this.btnF2.NoFocusImage = ((System.Drawing.Image)(resources.GetObject("btnF2.NoFocusImage")));
            this.btnF2.Size = new System.Drawing.Size(104, 36);
            this.btnF2.TabIndex = 1501;
            this.btnF2.Tag = "L,S";
            this.btnF2.Text = "Sửa mẫu in";
            this.btnF2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF2.UseSelectable = true;
            this.btnF2.UseStyleColors = true;
            this.btnF2.Click += new System.EventHandler(this.btnF2_Click);
            // 
            // S04F_TachBill02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(935, 533);
            this.Controls.Add(this.btnF9);
            this.Controls.Add(this.btnF2);
            this.Controls.Add(this.txtID1);
            this.Controls.Add(this.LnkChoPhepIn);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Label19);
            this.Controls.Add(this.Label20);
            this.Controls.Add(this.Label9);
            this.Controls.Add(this.Label18);
            this.Controls.Add(this.txtID2);
            this.Controls.Add(this.SplitContainer1);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "S04F_TachBill02";
            this.Padding = new System.Windows.Forms.Padding(9, 50, 9, 8);
            this.Text = "TÁCH BILL 02";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.aaSaveFormatGrids += new System.EventHandler(this.S04F_TachBill02_aaSaveFormatGrids);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S04F_TachBill02_FormClosing);
            this.Load += new System.EventHandler(this.S04F_TachBill02_Load);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.Controls.SetChildIndex(this.SplitContainer1, 0);
            this.Controls.SetChildIndex(this.txtID2, 0);
            this.Controls.SetChildIndex(this.Label18, 0);
            this.Controls.SetChildIndex(this.Label9, 0);
            this.Controls.SetChildIndex(this.Label20, 0);
            this.Controls.SetChildIndex(this.Label19, 0);
            this.Controls.SetChildIndex(this.Label1, 0);
            this.Controls.SetChildIndex(this.LnkChoPhepIn, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.txtID1, 0);
            this.Controls.SetChildIndex(this.btnF2, 0);
            this.Controls.SetChildIndex(this.btnF9, 0);
            this.SplitContainer1.Panel1.ResumeLayout(false);
            this.SplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).EndInit();
            this.SplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gRight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.SplitContainer SplitContainer1;
        private System.Windows.Forms.Button btnAllRight;
        private System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.Button btnAllLeft;
        private System.Windows.Forms.Button btlLeft;
        private PrineVo.AdaGrid gLeft;
        private PrineVo.AdaGrid gRight;
        private PrineVo.AdaTextBox txtID1;
        private PrineVo.AdaTextBox txtID2;
        private System.Windows.Forms.Label Label19;
        private System.Windows.Forms.Label Label20;
        private System.Windows.Forms.Label Label9;
        private System.Windows.Forms.Label Label18;
        private System.Windows.Forms.Label Label1;
        private PrineVo.AdaTextBox txtTongTien;
        private System.Windows.Forms.LinkLabel LnkChoPhepIn;
        public MetroFramework.Controls.MetroLink btnF9;
        public MetroFramework.Controls.MetroLink btnF2;
    }
}
