using System;
using System.Collections.Generic;
using System.Data;
using TalriRoData;

namespace TalriRo
{
    /// <summary>
    /// Bộ đếm số chứng từ, lưu trong bảng sys_Counter (sql/15_framework.sql).
    /// Mỗi bộ đếm có số nội bộ ID1 và số hiển thị ID2 (TienTo + số, đệm 0 đến DoDai chữ số).
    /// GetID đọc số kế tiếp mà không dùng mất số; IncreID tăng số trong giao dịch của người gọi,
    /// nên lần lưu bị hủy (rollback) không làm mất số. DoDai2 = 0: ID2 do người dùng tự nhập ("").
    /// Bộ đếm TheoNgay đánh ID2 lại từ 1 mỗi ngày (bảng sys_CounterNgay).
    /// </summary>
    public static class ModCounter
    {
        /// <summary>
        /// Bộ đếm mang tên lớp T. db null: dùng một kết nối riêng, không giao dịch.
        /// </summary>
        public abstract class BoDem<T>
        {
            static string Ten
            {
                get { return typeof( T ).Name; }
            }

            public static string GetID1( DbExecutor db = null )
            {
                return NextID1( Ten, db );
            }

            public static void IncreID1( DbExecutor db = null )
            {
                TangID1( Ten, db );
            }

            public static string GetID2( DbExecutor db = null )
            {
                return NextID2( Ten, null, db );
            }

            public static void IncreID2( DbExecutor db = null )
            {
                TangID2( Ten, db );
            }
        }

        public sealed class ChiNganQuy : BoDem<ChiNganQuy> { }
        public sealed class CongNoDK : BoDem<CongNoDK> { }
        public sealed class DonDatHangMua : BoDem<DonDatHangMua> { }
        public sealed class HDBanLe : BoDem<HDBanLe> { }
        public sealed class HoaDonMuaHang : BoDem<HoaDonMuaHang> { }
        public sealed class KMHoaDon : BoDem<KMHoaDon> { }
        public sealed class KMMaHang : BoDem<KMMaHang> { }
        public sealed class KMTangHang : BoDem<KMTangHang> { }
        public sealed class PhieuChiNganHang : BoDem<PhieuChiNganHang> { }
        public sealed class PhieuChiTien : BoDem<PhieuChiTien> { }
        public sealed class PhieuChuyenKho : BoDem<PhieuChuyenKho> { }
        public sealed class PhieuNhapKho : BoDem<PhieuNhapKho> { }
        public sealed class PhieuThuNganHang : BoDem<PhieuThuNganHang> { }
        public sealed class PhieuThuTien : BoDem<PhieuThuTien> { }
        public sealed class PhieuTraHangMua : BoDem<PhieuTraHangMua> { }
        public sealed class PhieuXuatKho : BoDem<PhieuXuatKho> { }
        public sealed class TheVip : BoDem<TheVip> { }

        /// <summary>
        /// Mã kế tiếp của bộ đếm theo tên (HangHoa, KH, NCC, NV, …): phần ID1 của bộ đếm đó.
        /// </summary>
        public static string GetCounter( string counterName, DbExecutor db )
        {
            return NextID1( counterName, db );
        }

        public static void GhiTangCounter( string counterName, DbExecutor db )
        {
            TangID1( counterName, db );
        }

        /// <summary>
        /// Mã đối tác loại này (KH, NCC, NV) được đánh tự động khi có bộ đếm cùng tên.
        /// </summary>
        public static bool IsCounterKH( string partnerKind )
        {
            if ( string.IsNullOrEmpty( partnerKind ) ) return false;
            return Run( null, db => ReadRow( db, partnerKind.ToUpper() ) != null );
        }

        /// <summary>
        /// Số ID2 kế tiếp của ngày date; IncreID2 sau đó tăng số của chính ngày này.
        /// </summary>
        public static string GetCounterNgay( string counterName, DateTime date, DbExecutor db = null )
        {
            return NextID2( counterName, date, db );
        }

        #region Lưu trữ
        static readonly Dictionary<string, DateTime> NgayDaDoc = new Dictionary<string, DateTime>( StringComparer.OrdinalIgnoreCase );

        static R Run<R>( DbExecutor db, Func<DbExecutor, R> work )
        {
            db = db ?? DbExecutor.InTransaction;
            if ( db != null ) return work( db );
            using ( var own = new DbExecutor() )
            {
                return work( own );
            }
        }

        static DataRow ReadRow( DbExecutor db, string name )
        {
            var dt = db.ExecQuery_ReturnTable( "select TienTo1, SoID1, DoDai1, TienTo2, SoID2, DoDai2, TheoNgay from sys_Counter where MaCounter = @Ma",
                "@Ma", SqlDbType.NVarChar, name );
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        static string Format( object prefix, long number, int length )
        {
            return Fields.ToText( prefix, "" ) + number.ToString().PadLeft( length, '0' );
        }

        static string NgaySql( DateTime date )
        {
            return date.ToString( "yyyy-MM-dd" );
        }

        static DateTime NgayID2( string name )
        {
            lock ( NgayDaDoc )
            {
                DateTime d;
                return NgayDaDoc.TryGetValue( name, out d ) ? d : DateTime.Today;
            }
        }

        static string NextID1( string name, DbExecutor db )
        {
            return Run( db, e =>
            {
                var r = ReadRow( e, name );
                return r == null ? "" : Format( r["TienTo1"], Fields.ToLong( r["SoID1"], 0 ) + 1, Fields.ToInt( r["DoDai1"], 0 ) );
            } );
        }

        static void TangID1( string name, DbExecutor db )
        {
            Run( db, e =>
            {
                e.ExecNonQuery( "update sys_Counter set SoID1 = SoID1 + 1 where MaCounter = @Ma", "@Ma", SqlDbType.NVarChar, name );
                return 0;
            } );
        }

        static string NextID2( string name, DateTime? date, DbExecutor db )
        {
            return Run( db, e =>
            {
                var r = ReadRow( e, name );
                if ( r == null || Fields.ToInt( r["DoDai2"], 0 ) <= 0 ) return "";
                long so = Fields.ToLong( r["SoID2"], 0 );
                if ( Fields.ToBool( r["TheoNgay"], false ) )
                {
                    var ngay = ( date ?? DateTime.Today ).Date;
                    lock ( NgayDaDoc ) NgayDaDoc[name] = ngay;
                    so = Fields.ToLong( e.ExecQuery_Scalar( "select SoID2 from sys_CounterNgay where MaCounter = @Ma and Ngay = @Ngay",
                        "@Ma", SqlDbType.NVarChar, name, "@Ngay", SqlDbType.NVarChar, NgaySql( ngay ) ), 0 );
                }
                return Format( r["TienTo2"], so + 1, Fields.ToInt( r["DoDai2"], 0 ) );
            } );
        }

        static void TangID2( string name, DbExecutor db )
        {
            Run( db, e =>
            {
                var r = ReadRow( e, name );
                if ( r == null ) return 0;
                if ( !Fields.ToBool( r["TheoNgay"], false ) )
                {
                    e.ExecNonQuery( "update sys_Counter set SoID2 = SoID2 + 1 where MaCounter = @Ma", "@Ma", SqlDbType.NVarChar, name );
                    return 0;
                }
                var ngay = NgaySql( NgayID2( name ) );
                var co = e.ExecQuery_Scalar( "select count(*) from sys_CounterNgay where MaCounter = @Ma and Ngay = @Ngay",
                    "@Ma", SqlDbType.NVarChar, name, "@Ngay", SqlDbType.NVarChar, ngay );
                if ( Fields.ToInt( co, 0 ) > 0 )
                {
                    e.ExecNonQuery( "update sys_CounterNgay set SoID2 = SoID2 + 1 where MaCounter = @Ma and Ngay = @Ngay",
                        "@Ma", SqlDbType.NVarChar, name, "@Ngay", SqlDbType.NVarChar, ngay );
                }
                else
                {
                    e.ExecNonQuery( "insert into sys_CounterNgay (MaCounter, Ngay, SoID2) values (@Ma, @Ngay, 1)",
                        "@Ma", SqlDbType.NVarChar, name, "@Ngay", SqlDbType.NVarChar, ngay );
                }
                return 0;
            } );
        }
        #endregion
    }
}
