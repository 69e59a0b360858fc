namespace TalriRo.Setting
{
    partial class FrmRunScript 
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.RichTextBox rtbEditor;
        private PrineVo.AdaGrid g;
        private System.Windows.Forms.Button btnEditProc;
        private System.Windows.Forms.Button btn_GetFieldName;
        public System.Windows.Forms.Panel pnlBottom;        
        private PrineVo.AdalineComboBox cboTable;
        private PrineVo.AdalineComboBox cboProc;
        private System.Windows.Forms.Button btnRunSelect;
        protected PrineVo.AdalineSearch txtTimKiem;
    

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRunScript));
            this.btnRun = new System.Windows.Forms.Button();
            this.rtbEditor = new System.Windows.Forms.RichTextBox();
            this.g = new PrineVo.AdaGrid();
            this.btnEditProc = new System.Windows.Forms.Button();
            this.btn_GetFieldName = new System.Windows.Forms.Button();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnRunSelect = new System.Windows.Forms.Button();
            this.cboProc = new PrineVo.AdalineComboBox();
            this.cboTable = new PrineVo.AdalineComboBox();
            this.txtTimKiem = new PrineVo.AdalineSearch();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            this.btnF4.Location = new System.Drawing.Point(1057, 8);
            this.btnF4.Visible = false;
            this.btnESC.Location = new System.Drawing.Point(1127, 8);
            this.lblLine.Size = new System.Drawing.Size(1204, 1);
            // 
            // btnRun
            // 
            this.btnRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRun.Location = new System.Drawing.Point(1105, 2);
            this.btnRun.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(80, 26);
            this.btnRun.TabIndex = 70;
            this.btnRun.Text = "Run None";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // rtbEditor
            // 
            this.rtbEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbEditor.Location = new System.Drawing.Point(0, 50);
            this.rtbEditor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rtbEditor.Name = "rtbEditor";
            this.rtbEditor.Size = new System.Drawing.Size(1200, 201);
            this.rtbEditor.TabIndex = 71;
            this.rtbEditor.Text = "";
            // 
            // g
            // 
            this.g.aaColNotNull = "";
            this.g.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.g.AutoClipboard = true;
            this.g.BackColor = System.Drawing.Color.White;
            this.g.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.g.ColumnInfo = "10,1,0,0,0,100,Columns:0{Width:50;Name:\"STT\";Style:\"TextAlign:CenterBottom;\";}\t";
            this.g.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticCopy;
            this.g.EditorText = "";
            this.g.ExtendLastCol = true;
            this.g.Font = new System.Drawing.Font("Arial", 10F);
            this.g.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.Location = new System.Drawing.Point(1, 287);
            this.g.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible | C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips;
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(1198, 295);
            this.g.StyleInfo = resources.GetString("g.StyleInfo");
            this.g.TabIndex = 73;
            // 
            // btnEditProc
            // 
            this.btnEditProc.Location = new System.Drawing.Point(959, 2);
            this.btnEditProc.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnEditProc.Name = "btnEditProc";
            this.btnEditProc.Size = new System.Drawing.Size(67, 26);
            this.btnEditProc.TabIndex = 70;
            this.btnEditProc.Text = "View Store";
            this.btnEditProc.UseVisualStyleBackColor = true;
            this.btnEditProc.Click += new System.EventHandler(this.btnEditProc_Click);
            // 
            // btn_GetFieldName
            // 
            this.btn_GetFieldName.Location = new System.Drawing.Point(376, 3);
            this.btn_GetFieldName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_GetFieldName.Name = "btn_GetFieldName";
            this.btn_GetFieldName.Size = new System.Drawing.Size(88, 26);
            this.btn_GetFieldName.TabIndex = 70;
            this.btn_GetFieldName.Text = "View QR Table";
            this.btn_GetFieldName.UseVisualStyleBackColor = true;
            this.btn_GetFieldName.Click += new System.EventHandler(this.btn_GetFieldName_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBottom.BackColor = System.Drawing.Color.White;
            this.pnlBottom.Controls.Add(this.btnRunSelect);
            this.pnlBottom.Controls.Add(this.cboProc);
            this.pnlBottom.Controls.Add(this.cboTable);
            this.pnlBottom.Controls.Add(this.btn_GetFieldName);
            this.pnlBottom.Controls.Add(this.btnRun);
            this.pnlBottom.Controls.Add(this.btnEditProc);
            this.pnlBottom.Location = new System.Drawing.Point(4, 253);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Padding = new System.Windows.Forms.Padding(2);
            this.pnlBottom.Size = new System.Drawing.Size(1195, 30);
            this.pnlBottom.TabIndex = 81;
            // 
            // btnRunSelect
            // 
            this.btnRunSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRunSelect.Location = new System.Drawing.Point(471, 3);
            this.btnRunSelect.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRunSelect.Name = "btnRunSelect";
            this.btnRunSelect.Size = new System.Drawing.Size(89, 26);
            this.btnRunSelect.TabIndex = 1503;
            this.btnRunSelect.Text = "Run Select";
            this.btnRunSelect.UseVisualStyleBackColor = true;
            this.btnRunSelect.Click += new System.EventHandler(this.BtnRunSelect_Click);
            // 
            // cboProc
            // 
            this.cboProc.aaCodeWidth = 300;
            this.cboProc.aaLabel = "Store";
            this.cboProc.aaLabelWidth = 50;
            this.cboProc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboProc.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboProc.Label = "Store";
            this.cboProc.Location = new System.Drawing.Point(623, 3);
            this.cboProc.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboProc.Name = "cboProc";
            this.cboProc.Size = new System.Drawing.Size(331, 25);
            this.cboProc.TabIndex = 1502;
            // 
            // cboTable
            // 
            this.cboTable.aaCodeWidth = 300;
            this.cboTable.aaLabel = "Table";
            this.cboTable.aaLabelWidth = 50;
            this.cboTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboTable.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cboTable.Label = "Table";
            this.cboTable.Location = new System.Drawing.Point(5, 3);
            this.cboTable.Margin = new System.Windows.Forms.Padding(5, 5, 7, 5);
            this.cboTable.Name = "cboTable";
            this.cboTable.Size = new System.Drawing.Size(372, 25);
            this.cboTable.TabIndex = 1501;
            // 
            // txtTimKiem
            // 
            this.txtTimKiem.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.txtTimKiem.CustomButton.Location = new System.Drawing.Point(276, 2);
            this.txtTimKiem.CustomButton.Name = "";
            this.txtTimKiem.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.txtTimKiem.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTimKiem.CustomButton.TabIndex = 1;
            this.txtTimKiem.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTimKiem.CustomButton.UseSelectable = true;
            this.txtTimKiem.g = this.g;
            this.txtTimKiem.Label = "Tìm kiếm";
            this.txtTimKiem.Lines = new string[0];
            this.txtTimKiem.Location = new System.Drawing.Point(498, 13);
            this.txtTimKiem.MaximumSize = new System.Drawing.Size(300, 26);
            this.txtTimKiem.MaxLength = 32767;
            this.txtTimKiem.MinimumSize = new System.Drawing.Size(150, 26);
            this.txtTimKiem.Name = "txtTimKiem";
            this.txtTimKiem.PasswordChar = '\0';
            this.txtTimKiem.PromptText = "Tìm kiếm";
            this.txtTimKiem.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTimKiem.SelectedText = "";
            this.txtTimKiem.SelectionLength = 0;
            this.txtTimKiem.SelectionStart = 0;
            this.txtTimKiem.ShortcutsEnabled = true;
            this.txtTimKiem.ShowButton = true;
            this.txtTimKiem.Size = new System.Drawing.Size(300, 26);
            this.txtTimKiem.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTimKiem.TabIndex = 1501;
            this.txtTimKiem.UseSelectable = true;
            this.txtTimKiem.WaterMark = "Tìm kiếm";
            this.txtTimKiem.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtTimKiem.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // FrmRunScript
            // 
            this.ClientSize = new System.Drawing.Size(1202, 585);
            this.Controls.Add(this.txtTimKiem);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.rtbEditor);
            this.Controls.Add(this.g);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmRunScript";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SQL Runner";
            this.Load += new System.EventHandler(this.FrmTableEdit_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmRunScript_KeyDown);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.rtbEditor, 0);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.Controls.SetChildIndex(this.txtTimKiem, 0);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
