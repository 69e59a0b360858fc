using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace PrineVo
{
    /// <summary>
    /// Form cơ sở của các màn hình thường (danh mục, thiết lập, thu ngân): nút F4 (Lưu), ESC (Đóng)
    /// ở góc trên bên phải và đường kẻ dưới phần đầu. Các màn hình con (partial, có InitializeComponent)
    /// đặt lại vị trí, chữ và sự kiện của các nút này.
    /// </summary>
    public class AdalineForm : Form
    {
        protected MetroLink btnF4;
        protected MetroLink btnESC;
        protected Label lblLine;

        public AdalineForm()
        {
            this.btnF4 = FormParts.NewButton("btnF4", "Lưu");
            this.btnESC = FormParts.NewButton("btnESC", "Đóng");
            this.lblLine = FormParts.NewLine("lblLine");

            this.SuspendLayout();
            this.ClientSize = new Size(770, 476);
            this.BackColor = Color.White;
            this.KeyPreview = true;
            this.btnF4.Location = new Point(623, 7);
            this.btnESC.Location = new Point(693, 7);
            this.lblLine.Location = new Point(0, 47);
            this.lblLine.Size = new Size(770, 1);
            this.btnESC.Click += (s, e) => this.Close();
            this.Controls.Add(this.btnF4);
            this.Controls.Add(this.btnESC);
            this.Controls.Add(this.lblLine);
            this.ResumeLayout(false);
            this.ownDefault = FormParts.BoundsOf(new Control[] { this.btnF4, this.btnESC, this.lblLine });
        }

        private Rectangle[] ownDefault;

        /// <summary>
        /// Mã ngôn ngữ truyền vào các thủ tục (@lang, @lg).
        /// </summary>
        public string lg
        {
            get { return GlobalRequest.Request.Language; }
        }

        public Status_Form Mode { get; set; }

        /// <summary>
        /// Phát ra khi form đóng để màn hình lưu định dạng các lưới của mình (g.SaveFormatGrid).
        /// </summary>
        public event EventHandler aaSaveFormatGrids;

        /// <summary>
        /// Màn hình chọn (vd. tìm đơn đặt hàng) báo lại mục đã chọn cho form đã mở nó.
        /// </summary>
        public event SelectedItemEventHandler SelectedItem;

        public void OnSelectedItem(string ID, string IDS)
        {
            if (this.SelectedItem != null)
                this.SelectedItem(ID, IDS);
        }

        protected override void SetClientSizeCore(int x, int y)
        {
            // Mono không dời các nút neo phải khi designer con đổi ClientSize lúc đang SuspendLayout;
            // chỉ dời nút/đường kẻ mà designer con để nguyên vị trí mặc định.
            Size old = this.ClientSize;
            Control[] own = { this.btnF4, this.btnESC, this.lblLine };
            Rectangle[] before = FormParts.BoundsOf(own);
            base.SetClientSizeCore(x, y);
            FormParts.FollowAnchors(own, before, this.ownDefault, this.ClientSize.Width - old.Width);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
                return;
            // Các phím F do màn hình tự xử lý; ESC đóng form.
            if (e.KeyCode == Keys.Escape)
                e.Handled = FormParts.Press(this.btnESC);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            FormParts.SaveFormatGrids(this, this.aaSaveFormatGrids);
            base.OnFormClosed(e);
        }
    }

    /// <summary>
    /// Phần dùng chung của các form cơ sở: tạo nút chức năng, đường kẻ và bấm nút theo phím.
    /// </summary>
    internal static class FormParts
    {
        internal static MetroLink NewButton(string name, string text)
        {
            FKeyLink b = new FKeyLink();
            b.Name = name;
            b.Text = text;
            b.Size = new Size(66, 36);
            b.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            b.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            b.TextAlign = ContentAlignment.MiddleCenter;
            b.UseSelectable = true;
            return b;
        }

        internal static Rectangle[] BoundsOf(Control[] own)
        {
            Rectangle[] r = new Rectangle[own.Length];
            for (int i = 0; i < own.Length; i++)
                r[i] = own[i] == null ? Rectangle.Empty : own[i].Bounds;
            return r;
        }

        /// <summary>
        /// Dời/giãn theo Anchor phải những control chưa được layout dời khi form đổi rộng dx.
        /// </summary>
        internal static void FollowAnchors(Control[] own, Rectangle[] before, Rectangle[] def, int dx)
        {
            for (int i = 0; def != null && i < own.Length; i++)
            {
                Control c = own[i];
                if (dx == 0 || c == null || c.Bounds != before[i] || (c.Anchor & AnchorStyles.Right) == 0)
                    continue;
                if ((c.Anchor & AnchorStyles.Left) != 0 && c.Width == def[i].Width)
                    c.Width += dx;
                else if ((c.Anchor & AnchorStyles.Left) == 0 && c.Left == def[i].Left)
                    c.Left += dx;
                def[i] = c.Bounds;
            }
        }

        internal static Label NewLine(string name)
        {
            Label l = new Label();
            l.Name = name;
            l.AutoSize = false;
            l.BackColor = Color.FromArgb(0, 174, 219);
            l.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            return l;
        }

        /// <summary>
        /// Chạy nút như khi bấm chuột, chỉ khi nút đang hiện và được phép.
        /// </summary>
        internal static bool Press(MetroLink b)
        {
            if (b == null || b.IsDisposed || !b.Visible || !b.Enabled)
                return false;
            Raise(b);
            return true;
        }

        /// <summary>
        /// Gọi các xử lý Click của nút (không cần form đang hiện như PerformClick).
        /// </summary>
        internal static void Raise(MetroLink b)
        {
            FKeyLink k = b as FKeyLink;
            if (k != null)
                k.RaiseClick();
            else
                b.PerformClick();
        }

        internal static void SaveFormatGrids(Form form, EventHandler handler)
        {
            if (handler == null)
                return;
            try
            {
                handler(form, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Views.Msg.LogError(ex);
            }
        }

        private class FKeyLink : MetroLink
        {
            internal void RaiseClick()
            {
                this.OnClick(EventArgs.Empty);
            }
        }
    }
}
