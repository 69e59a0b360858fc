using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;

namespace TalriRo
{
    public static class Utils
    {
        /// <summary>
        /// Chạy công việc trên luồng nền; lỗi của nó được ghi nhật ký, không lan ra người gọi.
        /// </summary>
        public static void Run( Action work )
        {
            ThreadPool.QueueUserWorkItem( _ =>
            {
                try
                {
                    work();
                }
                catch ( Exception ex )
                {
                    PrineVo.Views.Msg.LogError( ex );
                }
            } );
        }

        public static class File
        {
            public static void CreateDirectory( string path )
            {
                if ( !Directory.Exists( path ) ) Directory.CreateDirectory( path );
            }

            /// <summary>
            /// Cho mọi người dùng toàn quyền trên thư mục (cần để SQL Server gắn tệp dữ liệu trong đó).
            /// Hệ thống không hỗ trợ quyền kiểu Windows thì chỉ ghi nhật ký.
            /// </summary>
            public static void GrantAccess( string path )
            {
                try
                {
                    var info = new DirectoryInfo( path );
                    var security = info.GetAccessControl();
                    var everyone = new SecurityIdentifier( WellKnownSidType.WorldSid, null );
                    security.AddAccessRule( new FileSystemAccessRule( everyone, FileSystemRights.FullControl,
                        InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow ) );
                    info.SetAccessControl( security );
                }
                catch ( Exception ex ) when ( ex is PlatformNotSupportedException || ex is NotImplementedException || ex is NotSupportedException || ex is UnauthorizedAccessException || ex is IOException )
                {
                    PrineVo.Views.Msg.LogWarning( "Không cấp được quyền truy cập thư mục " + path, ex );
                }
            }

            /// <summary>
            /// Xóa các tệp còn sót trong thư mục chương trình có tên (không kèm đường dẫn) thỏa match;
            /// tệp đang bị khóa được bỏ qua và ghi nhật ký.
            /// </summary>
            public static void CleanUp( Func<string, bool> match )
            {
                var folder = AppDomain.CurrentDomain.BaseDirectory;
                foreach ( var file in Directory.GetFiles( folder ) )
                {
                    if ( !match( Path.GetFileName( file ) ) ) continue;
                    try
                    {
                        System.IO.File.Delete( file );
                    }
                    catch ( Exception ex ) when ( ex is IOException || ex is UnauthorizedAccessException )
                    {
                        PrineVo.Views.Msg.LogWarning( "Không xóa được tệp " + file, ex );
                    }
                }
            }
        }
    }
}
