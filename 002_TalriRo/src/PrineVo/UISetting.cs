using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PrineVo
{
    /// <summary>
    /// Thiết lập giao diện theo màn hình. Chương trình không lưu chữ hiển thị riêng theo màn hình
    /// (chữ là chữ của thiết kế) và không có phân quyền: mọi người dùng có toàn quyền, nên các nút
    /// giữ đúng trạng thái mà màn hình đặt.
    /// </summary>
    public static class UISetting
    {
        public static void SetControl( Control form, object options = null )
        {
        }

        public static void aaSet_Control( Control container, object options = null )
        {
        }

        public static void aaSetPermission( Control form, object options = null )
        {
        }

        /// <summary>
        /// Làm trống các ô nhập dữ liệu của màn hình như lúc mới mở (ô chữ rỗng, ô số 0, ô chọn và ô
        /// đánh dấu bỏ chọn; ô có Tag chứa "N" và ô ngày giữ nguyên) để màn hình ghi giá trị mặc định
        /// của bản ghi mới sau đó.
        /// </summary>
        public static void RefreshDataOnControl( Control form )
        {
            if ( form == null || form.IsDisposed ) return;
            foreach ( var c in AllControls( form ) )
            {
                if ( DataUtil.KiemTraKyTuTrongChuoi( "N", Convert.ToString( c.Tag ) ) ) continue;
                if ( c is AdaTextBox txt ) txt.Text = txt.aaOnlyNumber ? "0" : "";
                else if ( c is AdalineComboBox cbo ) cbo.SetValueQuiet( "" );
                else if ( c is CheckBox chk ) chk.Checked = false;
            }
            form.Refresh();
        }

        static IEnumerable<Control> AllControls( Control container )
        {
            foreach ( Control c in container.Controls )
            {
                yield return c;
                foreach ( var child in AllControls( c ) ) yield return child;
            }
        }

        static Form Dialog( string title, Control content, out Button ok )
        {
            var dlg = new Form();
            dlg.Text = title;
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
            dlg.MinimizeBox = dlg.MaximizeBox = false;
            dlg.ClientSize = new System.Drawing.Size( 420, 420 );
            var bar = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button() { Text = "Hủy", DialogResult = DialogResult.Cancel };
            ok = new Button() { Text = "Đồng ý", DialogResult = DialogResult.OK };
            bar.Controls.Add( cancel );
            bar.Controls.Add( ok );
            content.Dock = DockStyle.Fill;
            dlg.Controls.Add( content );
            dlg.Controls.Add( bar );
            dlg.AcceptButton = ok;
            dlg.CancelButton = cancel;
            return dlg;
        }

        /// <summary>
        /// Chọn các cột hiển thị của lưới gridName ("TênForm.TênLưới" hoặc tên lưới).
        /// </summary>
        public static void ShowFrmGridSetting( Form form, string gridName )
        {
            if ( form == null || string.IsNullOrEmpty( gridName ) ) return;
            var name = gridName.Substring( gridName.LastIndexOf( '.' ) + 1 );
            AdaGrid grid = null;
            foreach ( var c in AllControls( form ) )
            {
                if ( c is AdaGrid g && StringUtils.IsEqual( g.Name, name ) ) grid = g;
            }
            if ( grid == null ) return;
            var list = new CheckedListBox() { CheckOnClick = true };
            var cols = new List<int>();
            for ( int i = grid.Cols.Fixed; i <= grid.Cols.Count - 1; i++ )
            {
                var col = grid.Cols[i];
                list.Items.Add( string.IsNullOrEmpty( col.Caption ) ? col.Name : col.Caption, col.Visible );
                cols.Add( i );
            }
            Button ok;
            using ( var dlg = Dialog( "Thiết lập cột hiển thị", list, out ok ) )
            {
                if ( dlg.ShowDialog( form ) != DialogResult.OK ) return;
                for ( int k = 0; k < cols.Count; k++ ) grid.Cols[cols[k]].Visible = list.GetItemChecked( k );
            }
        }

        /// <summary>
        /// Sửa chữ hiển thị của nhãn, nút và liên kết trên màn hình (áp dụng cho lần mở này).
        /// </summary>
        public static void ShowFrmLangSetting( Form form, object options )
        {
            if ( form == null ) return;
            var grid = new DataGridView() { AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, RowHeadersVisible = false };
            grid.Columns.Add( "Name", "Tên" );
            grid.Columns.Add( "Text", "Chữ hiển thị" );
            grid.Columns[0].ReadOnly = true;
            var controls = new List<Control>();
            foreach ( var c in AllControls( form ) )
            {
                if ( ( c is Label || c is ButtonBase ) && !string.IsNullOrEmpty( c.Name ) )
                {
                    grid.Rows.Add( c.Name, c.Text );
                    controls.Add( c );
                }
            }
            Button ok;
            using ( var dlg = Dialog( "Thiết lập ngôn ngữ", grid, out ok ) )
            {
                if ( dlg.ShowDialog( form ) != DialogResult.OK ) return;
                for ( int k = 0; k < controls.Count; k++ ) controls[k].Text = Convert.ToString( grid.Rows[k].Cells[1].Value );
            }
        }
    }
}
