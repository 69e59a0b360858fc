/*
 * Shows the program's message boxes and appends lines to a daily log file. Every box goes through
 * Show, which picks the owner window and fills in a default title. The error helpers first log the
 * exception through LogError and then show the message with the exception's Message added as
 * detail. WriteLog writes one timestamped line per call and ignores I/O and permission failures.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PrineVo.Views
{
    /// <summary>
    /// Hộp thông báo, xác nhận và ghi nhật ký lỗi của chương trình.
    /// </summary>
    public static class Msg
    {
        const string TieuDeThongBao = "Thông báo";
        const string TieuDeCanhBao = "Cảnh báo";
        const string TieuDeLoi = "Lỗi";
        const string TieuDeXacNhan = "Xác nhận";

        /// <summary>
        /// Cửa sổ chủ của các hộp thông báo.
        /// </summary>
        public static Form FrmMain { get; set; }

        static IWin32Window Owner
        {
            // FrmMain serves as owner only if it is alive and its handle exists. Otherwise null is
            // passed and the box has no owner window.
            get { return FrmMain != null && !FrmMain.IsDisposed && FrmMain.IsHandleCreated ? FrmMain : null; }
        }

        static DialogResult Show( string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon )
        {
            // A null or empty title falls back to the notice title, so Info called without a title
            // shows under "Thông báo".
            return MessageBox.Show( Owner, message, string.IsNullOrEmpty( title ) ? TieuDeThongBao : title, buttons, icon );
        }

        static string WithDetail( string message, Exception ex )
        {
            // Only ex.Message reaches the user. The full exception text with its stack trace goes
            // to the log through LogError.
            return ex == null ? message : message + "\r\nChi tiết: " + ex.Message;
        }

        public static void Info( string message, string title = null )
        {
            Show( message, title, MessageBoxButtons.OK, MessageBoxIcon.Information );
        }

        public static void Warning( string message, Exception ex = null )
        {
            // The entry is logged before the modal box opens, so it is written even while the box
            // waits for the user.
            if ( ex != null ) LogError( ex );
            Show( WithDetail( message, ex ), TieuDeCanhBao, MessageBoxButtons.OK, MessageBoxIcon.Warning );
        }

        public static void Error( string message, Exception ex = null )
        {
            if ( ex != null ) LogError( ex );
            Show( WithDetail( message, ex ), TieuDeLoi, MessageBoxButtons.OK, MessageBoxIcon.Error );
        }

        public static DialogResult CommonError( Exception ex )
        {
            // This call is not guarded for null here; LogError itself writes nothing for a null
            // exception.
            LogError( ex );
            return Show( WithDetail( "Đã xảy ra lỗi trong quá trình xử lý.", ex ), TieuDeLoi, MessageBoxButtons.OK, MessageBoxIcon.Error );
        }

        public static DialogResult Question( string message, string title = null )
        {
            return Show( message, string.IsNullOrEmpty( title ) ? TieuDeXacNhan : title, MessageBoxButtons.YesNo, MessageBoxIcon.Question );
        }

        public static DialogResult QuestionClose()
        {
            return Question( "Bạn có muốn đóng màn hình này không?" );
        }

        public static DialogResult ConfirmDelete( string code )
        {
            // For a null or empty code the text names the data generically. Otherwise the code is
            // quoted, so code X01 appears as "X01".
            var ten = string.IsNullOrEmpty( code ) ? "dữ liệu này" : "\"" + code + "\"";
            return Question( "Bạn có chắc chắn muốn xóa " + ten + " không?", "Xác nhận xóa" );
        }

        /// <summary>
        /// owner is not used. The box's owner is whatever Show picks from FrmMain.
        /// </summary>
        public static void SaveOk( object owner = null )
        {
            Info( "Lưu dữ liệu thành công." );
        }

        public static void DeleteOk( object owner = null )
        {
            Info( "Xóa dữ liệu thành công." );
        }

        public static void SaveError( Exception ex )
        {
            Error( "Lưu dữ liệu không thành công.", ex );
        }

        public static void DeleteError( Exception ex )
        {
            Error( "Xóa dữ liệu không thành công.", ex );
        }

        /// <summary>
        /// detail = false: chỉ báo lỗi, chi tiết kỹ thuật chỉ ghi vào nhật ký.
        /// </summary>
        public static void LoadDataError( Exception ex, bool detail = true )
        {
            LogError( ex );
            // With detail false the user sees only the fixed text, while the full exception still
            // goes to the log.
            Show( detail ? WithDetail( "Không tải được dữ liệu.", ex ) : "Không tải được dữ liệu.", TieuDeLoi, MessageBoxButtons.OK, MessageBoxIcon.Error );
        }

        public static void FormatGridError( Exception ex, bool detail = true )
        {
            LogError( ex );
            Show( detail ? WithDetail( "Không thiết lập được định dạng lưới.", ex ) : "Không thiết lập được định dạng lưới.", TieuDeLoi, MessageBoxButtons.OK, MessageBoxIcon.Error );
        }

        public static void LogError( Exception ex )
        {
            if ( ex == null ) return;
            WriteLog( "LỖI", ex.ToString() );
        }

        public static void LogWarning( string message, Exception ex )
        {
            // Unlike LogError, this still writes the message when ex is null.
            WriteLog( "CẢNH BÁO", ex == null ? message : message + "\r\n" + ex );
        }

        public static void LogInfo( string message )
        {
            WriteLog( "THÔNG TIN", message );
        }

        /// <summary>
        /// One lock shared by every caller in the process, so lines written from different threads
        /// do not interleave within the file.
        /// </summary>
        static readonly object LogLock = new object();

        /// <summary>
        /// Nhật ký theo ngày trong thư mục Logs của chương trình; lỗi khi ghi nhật ký bị bỏ qua.
        /// </summary>
        static void WriteLog( string level, string text )
        {
            try
            {
                var folder = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "Logs" );
                // CreateDirectory does nothing when the folder already exists, so it can run on
                // every call.
                Directory.CreateDirectory( folder );
                // The name uses the yyyyMMdd form, so a new file starts each day and each line
                // carries only the time.
                var file = Path.Combine( folder, DateTime.Now.ToString( "yyyyMMdd" ) + ".log" );
                lock ( LogLock )
                {
                    File.AppendAllText( file, DateTime.Now.ToString( "HH:mm:ss" ) + " [" + level + "] " + text + Environment.NewLine );
                }
            }
            catch ( IOException )
            {
            }
            catch ( UnauthorizedAccessException )
            {
            }
        }
    }
}
