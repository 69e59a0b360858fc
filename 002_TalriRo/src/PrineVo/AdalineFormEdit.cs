using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace PrineVo
{
    /// <summary>
    /// Form cơ sở của các màn hình nhập chứng từ và danh mục chi tiết: nút Làm mới, F3 Thêm, F2 Sửa,
    /// F5 Xóa, F4 Lưu, ESC Đóng ở góc trên bên phải. Mode bật/tắt F2–F5 theo chế độ; màn hình con
    /// có thể đặt lại sau đó. aaReload báo cho bảng kê đã mở form này nạp lại danh sách.
    /// </summary>
    public class AdalineFormEdit : Form
    {
        protected MetroLink btnRefresh;
        protected MetroLink btnF2;
        protected MetroLink btnF3;
        protected MetroLink btnF4;
        protected MetroLink btnF5;
        protected MetroLink btnESC;
        protected Label lblLineHeader;

        private Status_Form mode;

        public AdalineFormEdit()
        {
            this.btnRefresh = FormParts.NewButton("btnRefresh", "Làm mới");
            this.btnF3 = FormParts.NewButton("btnF3", "Thêm");
            this.btnF2 = FormParts.NewButton("btnF2", "Sửa");
            this.btnF5 = FormParts.NewButton("btnF5", "Xóa");
            this.btnF4 = FormParts.NewButton("btnF4", "Lưu");
            this.btnESC = FormParts.NewButton("btnESC", "Đóng");
            this.lblLineHeader = FormParts.NewLine("lblLineHeader");

            this.SuspendLayout();
            this.btnRefresh.Size = new Size(80, 36);
            this.btnRefresh.Location = new Point(606, 6);
            this.btnF3.Location = new Point(724, 6);
            this.btnF2.Location = new Point(834, 6);
            this.btnF5.Location = new Point(930, 6);
            this.btnF4.Location = new Point(1021, 6);
            this.btnESC.Location = new Point(1086, 6);
            this.lblLineHeader.Location = new Point(0, 47);
            this.lblLineHeader.Size = new Size(1160, 1);
            this.ClientSize = new Size(1157, 544);
            this.BackColor = Color.White;
            this.KeyPreview = true;
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnF3);
            this.Controls.Add(this.btnF2);
            this.Controls.Add(this.btnF5);
            this.Controls.Add(this.btnF4);
            this.Controls.Add(this.btnESC);
            this.Controls.Add(this.lblLineHeader);
            this.btnF3.Click += (s, e) => this.Mode = Status_Form.Add; // Thêm opens input (a screen's own F3 handler runs after)
            this.btnF4.Click += (s, e) => this.AdalineSaveData();
            this.btnESC.Click += (s, e) => this.Close();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Mã ngôn ngữ truyền vào các thủ tục (@lang, @lg).
        /// </summary>
        public string lg
        {
            get { return GlobalRequest.Request.Language; }
        }

        /// <summary>
        /// Người dùng đang làm việc.
        /// </summary>
        public string strUser
        {
            get { return GlobalRequest.Request.User; }
        }

        /// <summary>
        /// Chế độ của form. Khi nhập (thêm, sửa) chỉ F4 Lưu được bấm; khi xem (đọc, đã lưu) F2 Sửa,
        /// F3 Thêm, F5 Xóa được bấm còn F4 thì không.
        /// </summary>
        public Status_Form Mode
        {
            get { return this.mode; }
            set
            {
                this.mode = value;
                if (IsInput(value))
                    this.EnableButtons(false, false, true, false);
                else if (IsView(value))
                    this.EnableButtons(true, true, false, true);
            }
        }

        /// <summary>
        /// Bảng kê đã mở form này đăng ký để theo các thay đổi (xóa, sửa) làm ở đây.
        /// </summary>
        public event ReloadEventHandler aaReload;

        protected void OnReload(bool isDelete, bool isUpdate, string Code = "")
        {
            if (this.aaReload != null)
                this.aaReload(isDelete, isUpdate, Code);
        }

        /// <summary>
        /// Lưu dữ liệu; chạy khi bấm F4.
        /// </summary>
        public virtual void AdalineSaveData()
        {
        }

        /// <summary>
        /// Chạy khi form sắp đóng; trả về true để giữ form lại.
        /// </summary>
        public virtual bool AdalineFormCancelClose(object sender, FormClosingEventArgs e)
        {
            return false;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!e.Cancel && this.AdalineFormCancelClose(this, e))
                e.Cancel = true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
                return;
            switch (e.KeyCode)
            {
                case Keys.F2:
                    e.Handled = FormParts.Press(this.btnF2);
                    break;
                case Keys.F3:
                    e.Handled = FormParts.Press(this.btnF3);
                    break;
                case Keys.F4:
                    e.Handled = FormParts.Press(this.btnF4);
                    break;
                case Keys.F5:
                    e.Handled = FormParts.Press(this.btnF5);
                    break;
                case Keys.Escape:
                    e.Handled = FormParts.Press(this.btnESC);
                    break;
            }
        }

        private void EnableButtons(bool sua, bool them, bool luu, bool xoa)
        {
            this.btnF2.Enabled = sua;
            this.btnF3.Enabled = them;
            this.btnF4.Enabled = luu;
            this.btnF5.Enabled = xoa;
        }

        private static bool IsInput(Status_Form m)
        {
            return m >= Status_Form.New && m <= Status_Form.S04_S04F01_Bill_Edit;
        }

        private static bool IsView(Status_Form m)
        {
            return m >= Status_Form.ReadOnly && m <= Status_Form.Load_Save;
        }
    }
}
