/*
 * Shows the payment-method rows of S00T_HinhThucTT, except those whose Loai is 'TM', in an
 * editable grid ordered by Ma. Load fills dtInfo and binds it to the grid, F4 marks every live row
 * as Loai "NH" and writes the table back inside a transaction, and closing asks for confirmation
 * unless no row has changed.
 */
namespace S00_DanhMuc
{
    using TalriRoData;
    using PrineVo;
    using PrineVo.Views;
    using C1.Win.C1FlexGrid;
    using C1.Win.C1FlexGrid.Util.BaseControls;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    public class S00F_HinhThucTT : AdalineForm
    {
        private System.Data.DataTable dtInfo;
        private IContainer components;
        private AdaGrid g;
        private Label label2;
        private AdalineSearch txtTImKiem;

        public S00F_HinhThucTT()
        {
            this.InitializeComponent();
            this.g.Options.GridName = "S00F_HinhThucTT.g";
        }

        private void btnF4_Click(object sender, EventArgs e)
        {
            try
            {
                this.g.aaDeleteRowNull();
                // Deleted and detached rows are skipped, because writing a field of a deleted row
                // throws. Rows left in the grid are stamped "NH", so new rows saved here never
                // reach the excluded 'TM' set.
                foreach (DataRow row in this.dtInfo.Rows)
                {
                    if (!((row.RowState == DataRowState.Deleted) || (row.RowState == DataRowState.Detached)))
                    {
                        row["Loai"] = "NH";
                    }
                }
                this.SaveData();
                Msg.SaveOk(null);
            }
            catch (Exception exception)
            {
                Msg.SaveError(exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FormatGrid()
        {
            this.g.SetFormatGrid("S00F_HinhThucTT.g", 0);
        }

        private void GetData()
        {
            this.dtInfo = Db.QueryReturnTable("select * from S00T_HinhThucTT where Loai <> 'TM' order by Ma", new object[0]);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(S00F_HinhThucTT));
            this.g = new AdaGrid();
            this.txtTImKiem = new AdalineSearch();
            this.label2 = new Label();
            ((ISupportInitialize)this.g).BeginInit();
            base.SuspendLayout();
            this.btnF4.Click += new EventHandler(this.btnF4_Click);
            this.g.aaColNotNull = "Ma";
            this.g.AllowAddNew = true;
            this.g.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.g.AutoClipboard = true;
            this.g.BackColor = System.Drawing.Color.White;
            this.g.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.g.DragMode = DragModeEnum.AutomaticCopy;
            this.g.EditorText = "";
            this.g.ExtendLastCol = true;
            this.g.Font = new System.Drawing.Font("Arial", 10f);
            this.g.KeyActionEnter = KeyActionEnum.MoveAcross;
            this.g.KeyActionTab = KeyActionEnum.MoveAcross;
            this.g.Location = new System.Drawing.Point(2, 0x4d);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = ScrollFlags.ShowScrollTips | ScrollFlags.ScrollByRowColumn;
            this.g.SelectionMode = SelectionModeEnum.Cell;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(0x23f, 0x18b);
            this.g.TabIndex = 0x2b;
            this.txtTImKiem.CustomButton.Image = (System.Drawing.Image)resources.GetObject("resource.Image");
            this.txtTImKiem.CustomButton.Location = new System.Drawing.Point(0x144, 1);
            this.txtTImKiem.CustomButton.Name = "";
            this.txtTImKiem.CustomButton.Size = new System.Drawing.Size(0x15, 0x15);
            this.txtTImKiem.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtTImKiem.CustomButton.TabIndex = 1;
            this.txtTImKiem.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtTImKiem.CustomButton.UseSelectable = true;
            this.txtTImKiem.g = this.g;
            this.txtTImKiem.Label = "Tìm kiếm";
            this.txtTImKiem.Lines = new string[0];
            this.txtTImKiem.Location = new System.Drawing.Point(0x3f, 0x33);
            this.txtTImKiem.MaxLength = 0x7fff;
            this.txtTImKiem.Name = "txtTImKiem";
            this.txtTImKiem.PasswordChar = '\0';
            this.txtTImKiem.PromptText = "Tìm kiếm";
            this.txtTImKiem.ScrollBars = ScrollBars.None;
            this.txtTImKiem.SelectedText = "";
            this.txtTImKiem.SelectionLength = 0;
            this.txtTImKiem.SelectionStart = 0;
            this.txtTImKiem.ShortcutsEnabled = true;
            this.txtTImKiem.ShowButton = true;
            this.txtTImKiem.Size = new System.Drawing.Size(0x15a, 0x17);
            this.txtTImKiem.TabIndex = 0x72;
            this.txtTImKiem.Tag = "N";
            this.txtTImKiem.UseSelectable = true;
            this.txtTImKiem.WaterMark = "Tìm kiếm";
            this.txtTImKiem.WaterMarkColor = System.Drawing.Color.FromArgb(0x6d, 0x6d, 0x6d);
            this.txtTImKiem.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 0x39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x31, 13);
            this.label2.TabIndex = 0x71;
            this.label2.Text = "Tìm kiếm";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.ClientSize = new System.Drawing.Size(580, 0x1dc);
            base.Controls.Add(this.txtTImKiem);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.g);
            base.MaximizeBox = false;
            base.Name = "S00F_HinhThucTT";
            this.Text = "HÌNH THỨC THANH TOÁN";
            base.Load += new EventHandler(this.S00F_HinhThucTT_Load);
            base.FormClosing += new FormClosingEventHandler(this.S00F_HinhThucTT_FormClosing);
            base.Controls.SetChildIndex(this.g, 0);
            base.Controls.SetChildIndex(this.btnF4, 0);
            base.Controls.SetChildIndex(this.btnESC, 0);
            base.Controls.SetChildIndex(this.lblLine, 0);
            base.Controls.SetChildIndex(this.label2, 0);
            base.Controls.SetChildIndex(this.txtTImKiem, 0);
            ((ISupportInitialize)this.g).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void LoadData()
        {
            this.GetData();
            // Drawing stays off while the grid is bound and formatted, so it repaints once.
            this.g.Redraw = false;
            this.g.DataSource = this.dtInfo;
            this.FormatGrid();
            this.g.Redraw = true;
        }

        private void S00F_HinhThucTT_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form closes silently only when every row is Unchanged. Otherwise it asks, and
            // answering No cancels the close. An empty table makes GetChanges return null, so it
            // also asks.
            if (!(((this.dtInfo.GetChanges(DataRowState.Unchanged) != null) && (this.dtInfo.GetChanges(DataRowState.Unchanged).Rows.Count == this.dtInfo.Rows.Count)) || (Msg.QuestionClose() != DialogResult.No)))
            {
                e.Cancel = true;
            }
        }

        private void S00F_HinhThucTT_Load(object sender, EventArgs e)
        {
            this.LoadData();
            UISetting.SetControl(this, null);
        }

        private void SaveData()
        {
            // UpdateTable runs inside ExecTran, so the inserts, updates and deletes from dtInfo go
            // through one transaction.
            Db.ExecTran(delegate (DbExecutor db) {
                db.UpdateTable("SELECT * FROM S00T_HinhThucTT", this.dtInfo, new object[0]);
            }, null, null);
        }
    }
}
