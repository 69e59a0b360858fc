/*
 * A form for editing discount levels per VIP card type in a grid bound directly to a DataTable,
 * which the save button writes back to the database in a transaction. Load fetches the discount
 * rows and the card-type code list before binding, so the grid and the search lookup share that
 * state. Pressing Enter in the card-code cell opens a reusable search dialog, whose selection and
 * close callbacks fill, reject or clear the code and name cells. Closing asks for confirmation
 * when any row is no longer unchanged.
 */
using TalriRoData;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace S07_KhuyenMai
{
    public class S07F_KhaiBaoMucChietKhau : PrineVo.AdalineForm
    {

        private PrineVo.AdaGrid g;

        private DataTable dtInfo;

        private DataTable dtMaLoaiThe;

        public MetroFramework.Controls.MetroLink btnF5;

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(S07F_KhaiBaoMucChietKhau));
            this.g = new PrineVo.AdaGrid();
            this.btnF5 = new MetroFramework.Controls.MetroLink();
            ((System.ComponentModel.ISupportInitialize)(this.g)).BeginInit();
            this.SuspendLayout();
            this.btnF4.Location = new System.Drawing.Point(793, 7);
            this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
            this.btnESC.Location = new System.Drawing.Point(863, 7);
            this.lblLine.Size = new System.Drawing.Size(942, 1);
            this.g.aaColNotNull = "TuGiaTri,DenGiaTri";
            this.g.AllowAddNew = true;
            this.g.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.g.AutoClipboard = true;
            this.g.BackColor = System.Drawing.Color.White;
            this.g.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.g.DragMode = C1.Win.C1FlexGrid.DragModeEnum.AutomaticCopy;
            this.g.EditorText = "";
            this.g.ExtendLastCol = true;
            this.g.Font = new System.Drawing.Font("Arial", 10F);
            this.g.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.g.Location = new System.Drawing.Point(4, 52);
            this.g.Name = "g";
            this.g.Rows.DefaultSize = 20;
            this.g.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)((C1.Win.C1FlexGrid.ScrollFlags.ShowHorizontal | C1.Win.C1FlexGrid.ScrollFlags.ShowVertical)));
            this.g.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.g.ShowCellLabels = true;
            this.g.Size = new System.Drawing.Size(931, 421);
            this.g.TabIndex = 93;
            this.g.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.g_KeyDownEdit);
            this.btnF5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnF5.AutoSize = true;
            this.btnF5.Image = global::Bill_Modules.Properties.Resources.btnF5;
            this.btnF5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF5.ImageSize = 32;
            this.btnF5.Location = new System.Drawing.Point(715, 8);
            this.btnF5.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnF5.Name = "btnF5";
            this.btnF5.NoFocusImage = global::Bill_Modules.Properties.Resources.btnF5_NoFocus;
            this.btnF5.Size = new System.Drawing.Size(62, 34);
            this.btnF5.TabIndex = 1502;
            this.btnF5.Text = "Xóa";
            this.btnF5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnF5.UseSelectable = true;
            this.btnF5.UseStyleColors = true;
            this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(940, 476);
            this.Controls.Add(this.btnF5);
            this.Controls.Add(this.g);
            this.MaximizeBox = false;
            this.Name = "S07F_KhaiBaoMucChietKhau";
            this.Text = "KHAI BÁO MỤC CHIẾT KHẤU";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S07F_KhaiBaoMucChietKhau_FormClosing);
            this.Load += new System.EventHandler(this.S07F_KhaiBaoMucChietKhau_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyFrom_KeyDown);
            this.Controls.SetChildIndex(this.g, 0);
            this.Controls.SetChildIndex(this.btnF4, 0);
            this.Controls.SetChildIndex(this.btnESC, 0);
            this.Controls.SetChildIndex(this.lblLine, 0);
            this.Controls.SetChildIndex(this.btnF5, 0);
            ((System.ComponentModel.ISupportInitialize)(this.g)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private PrineVo.FormSearch sf;

    public S07F_KhaiBaoMucChietKhau()
    {
      this.InitializeComponent();
      // One search dialog is built and wired here, then reused for every lookup; its results come
      // back only through the two handlers below.
      sf = new PrineVo.FormSearch();
      sf.aaItemSelected += new PrineVo.FormSearch.aaItemSelectedEventHandler(sf_aaItemSelected);
      sf.aaFormClose += new PrineVo.FormSearch.aaFormCloseEventHandler(sf_aaFormClose);
      g.Options.GridName = "S07F_KhaiBaoMucChietKhau.g";
    }

    private void S07F_KhaiBaoMucChietKhau_Load(object sender, EventArgs e)
    {
      this.LoadData();
      PrineVo.UISetting.SetControl(this, null);
    }

    private void MyFrom_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.F5 && this.btnF5.Enabled && this.btnF5.Visible)
        this.btnF5_Click(null, null);
    }

    private void btnF4_Click(object sender, EventArgs e)
    {
            // Any exception from SaveData lands in the catch, so the success message appears only
            // after the update returns.
            try
            {
                g.aaDeleteRowNull();
                SaveData();
                PrineVo.Views.Msg.SaveOk(null);
            }
            catch (Exception ex)
            {
                PrineVo.Views.Msg.SaveError(ex);
            }
    }

    private void btnF5_Click(object sender, EventArgs e)
    {
      // Row 0 is the grid's fixed header row, so a value of 0 or less means no data row is
      // selected.
      if (g.Row <= 0)
        return;
            try
            {
                if (PrineVo.Views.Msg.Question("Bạn có chắc muốn xoá: " + this.g[g.Row, "MaLoaiThe"]?.ToString() + " ?", "") != DialogResult.Yes)
                    return;
                // This only changes the bound dtInfo; nothing reaches the database until the next
                // save.
                g.Rows.Remove(g.Row);
            }
            catch (Exception ex)
            {
                PrineVo.Views.Msg.LogError(ex);
            }
    }

    private void GetData()
    {
      try
      {
        // If loading fails, dtInfo stays null and LoadData binds null; FormClosing checks for that
        // case.
        dtInfo = BillKhuyenMai.GetDataMucChietKhau();
        dtMaLoaiThe = BillKhuyenMai.GetCodeName_LoaiTheVip();
      }
      catch (Exception ex)
      {
        PrineVo.Views.Msg.LoadDataError(ex, false);
      }
    }

    private void SaveData()
    {
            PrineVo.Db.ExecTranError((db)=>{
                // The SELECT supplies the table shape for writing dtInfo's added, edited and
                // deleted rows inside the transaction.
                db.UpdateTable("SELECT * FROM S07T_KhaiBaoMucChietKhau", dtInfo, new object[0]);
            }, null);
        
    }

    private void FormatGrid()
    {
      g.SetFormatGrid("S07F_KhaiBaoMucChietKhau.g", 3);
    }

    private void LoadData()
    {
      GetData();
      g.DataSource = dtInfo;
      FormatGrid();
    }

    private void S07F_KhaiBaoMucChietKhau_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (dtInfo == null) return;
      // Prompts when the unchanged rows are fewer than all rows: with 5 rows and one edited,
      // GetChanges returns 4 rows, 4 ≠ 5, so the user is asked.
      if ((dtInfo.GetChanges(DataRowState.Unchanged) == null || dtInfo.GetChanges(DataRowState.Unchanged).Rows.Count != dtInfo.Rows.Count) && PrineVo.Views.Msg.QuestionClose() == DialogResult.No)
                e.Cancel = true;
    }

    private void g_KeyDownEdit(object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
    {
      try
      {
        // Reacts only to Enter in the MaLoaiThe column, with the column name matched
        // case-insensitively.
        if (e.KeyCode != Keys.Return || !"MaLoaiThe".ToLower().Equals(g.Cols[e.Col].Name.ToLower()))
          return;
        // The text being typed is passed in as the starting search value.
        sf.A_LoadInfo(dtMaLoaiThe, "Mã loại thẻ|Tên loại thẻ", "120|250", "Search thẻ vip", g.Editor.Text, "Code|Name");
                    int num = (int)sf.ShowDialog();
      }
      catch (Exception ex)
      {
                PrineVo.Views.Msg.CommonError(ex);
      }
    }

    private void sf_aaFormClose()
    {
      try
      {
            // Keeps a typed code that matches a listed card Code; quotes are doubled so the text
            // cannot break the filter expression.
            if (dtMaLoaiThe.Select("Code='" + g.Editor.Text.Replace("'", "''") + "'").Length > 0)
            return;
            g.Editor.Text = "";
            g[g.Row, "TenLoaiThe"] = "";
            g.StartEditing(g.Row, g.Cols["MaLoaiThe"].Index - 1);
      }
      catch (Exception ex)
      {
                PrineVo.Views.Msg.CommonError(ex);
      }
    }

    private void sf_aaItemSelected(DataRow dr, bool Multi)
    {
      try
      {
        // Refuses a card type already present in dtInfo, so each card type appears only once in
        // the list.
        if (dtInfo.Select("MaLoaiThe='" + dr["Code"]?.ToString().Replace("'", "''") + "'").Length == 0)
        {
            g.Editor.Text = dr["Code"].ToString();
            g[g.Row, "TenLoaiThe"] = dr["Name"];
            g.StartEditing(g.Row, g.Cols["ChietKhau"].Index - 1);
        }
        else
        {
                PrineVo.Views.Msg.Warning("Loại thẻ Vip vừa chọn đã tồn tại trong danh sách.", null);
                g.Editor.Text = "";
          g.StartEditing(g.Row, g.Cols["MaLoaiThe"].Index - 1);
        }
      }
      catch (Exception ex)
      {
                PrineVo.Views.Msg.CommonError(ex);
      }
    }
  }
}
