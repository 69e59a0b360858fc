/*
 * Tests the shared helpers that screens and reports use: document counters, value and row
 * conversions, the app-type switch and clean-up of the program folder. Each test saves any setting
 * or culture it changes and puts it back in a finally block. The counter test commits one
 * increment, so every run uses up one stock-receipt number and one daily-invoice number.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using PrineVo;
using TalriRo;
using TalriRoData;
using Xunit;

namespace EvnoNor.Tests
{
    public class FrameworkHelperTests
    {
        [Fact]
        public void Counter_gives_next_number_and_a_rolled_back_save_does_not_consume_it()
        {
            // Both counters are read outside any transaction, so these are the committed values
            // that the later asserts compare against.
            var id1 = ModCounter.PhieuNhapKho.GetID1();
            var id2 = ModCounter.PhieuNhapKho.GetID2();
            using ( var db = new DbExecutor() )
            {
                db.BeginTransaction();
                // Inside the transaction the counter still shows the committed number until the
                // increments are made on the same executor.
                Assert.Equal( id1, ModCounter.PhieuNhapKho.GetID1( db ) );
                ModCounter.PhieuNhapKho.IncreID1( db );
                ModCounter.PhieuNhapKho.IncreID2( db );
                Assert.NotEqual( id1, ModCounter.PhieuNhapKho.GetID1( db ) );
                // After the rollback both the ID1 and ID2 increments are gone. That is why the
                // reads at 30 and 31, made without the executor, get the original values back.
                db.Rollback();
            }
            Assert.Equal( id1, ModCounter.PhieuNhapKho.GetID1() );
            Assert.Equal( id2, ModCounter.PhieuNhapKho.GetID2() );

            using ( var db = new DbExecutor() )
            {
                db.BeginTransaction();
                // Only ID1 is increased and committed here. ID2 is left where it was.
                ModCounter.PhieuNhapKho.IncreID1( db );
                db.Commit();
            }
            var next = ModCounter.PhieuNhapKho.GetID1();
            Assert.StartsWith( "NK", next );
            // Substring(2) drops the two-letter "NK" prefix, so, for example, "NK000123" and
            // "NK000124" compare as 123 and 124.
            Assert.Equal( long.Parse( id1.Substring( 2 ) ) + 1, long.Parse( next.Substring( 2 ) ) );

            // Số hóa đơn trong ngày: đếm riêng từng ngày, tăng đúng ngày đã đọc.
            var ngay = new DateTime( 2001, 1, 1 ).AddDays( DateTime.Now.Ticks % 10000 );
            // The day is 2001-01-01 plus up to 9999 days taken from the clock, so each run most
            // likely lands on a day with no counter yet. Such a day starts at "0001".
            Assert.Equal( "0001", ModCounter.GetCounterNgay( "HDBanLe", ngay ) );
            // Passing null as the executor makes the increment run outside any transaction.
            ModCounter.HDBanLe.IncreID2( null );
            Assert.Equal( "0002", ModCounter.GetCounterNgay( "HDBanLe", ngay ) );
            // The next day has its own counter, which is still at "0001".
            Assert.Equal( "0001", ModCounter.GetCounterNgay( "HDBanLe", ngay.AddDays( 1 ) ) );
            // The lower-case name is accepted, while a name that is not a counter is rejected.
            Assert.True( ModCounter.IsCounterKH( "ncc" ) );
            Assert.False( ModCounter.IsCounterKH( "KhongCo" ) );
        }

        [Fact]
        public void Conversions_handle_DBNull_and_text()
        {
            var old = Thread.CurrentThread.CurrentCulture;
            // The invariant culture makes ',' a thousands separator, so "1,234.5" and "2,005"
            // parse as 1234.5 and 2005.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                // DBNull and unparseable text both give back the supplied default instead of
                // throwing.
                Assert.Equal( 5, Fields.ToDouble( DBNull.Value, 5 ) );
                Assert.Equal( 1234.5, "1,234.5".ToDouble() );
                Assert.Equal( 7, Fields.ToDouble( "abc", 7 ) );
                // The surrounding spaces do not stop the parse.
                Assert.Equal( 12, Fields.ToInt( " 12 " ) );
                // 2.5 becomes 3. The conversion neither truncates (which would give 2) nor uses
                // banker's rounding (which would also give 2).
                Assert.Equal( 3, Fields.ToInt( 2.5m, 0 ) );
                Assert.Equal( 0, Fields.ToInt( DBNull.Value, 0 ) );
                Assert.Equal( 9L, Fields.ToLong( "9", 0 ) );
                Assert.True( Fields.ToBool( "1", false ) );
                Assert.True( DBNull.Value.ToBool( true ) );
                Assert.Equal( "x", DBNull.Value.ToText( "x" ) );
                // Day/month/year text is read as 13 December even under the invariant culture,
                // which would otherwise put the month first.
                Assert.Equal( new DateTime( 2026, 12, 13 ), Fields.ToDateTime( "13/12/2026" ) );
                Assert.Equal( new DateTime( 2026, 12, 13, 8, 30, 0 ), "2026-12-13 08:30:00".ToDateTime() );

                var dt = new DataTable();
                dt.Columns.Add( "Tien", typeof( decimal ) );
                dt.Columns.Add( "SL", typeof( string ) );
                dt.Rows.Add( DBNull.Value, "3" );
                dt.Rows.Add( 1500m, DBNull.Value );
                var r = dt.Rows[0];
                // Row 0 has DBNull in the decimal column Tien, which reads as 0 or "", and the
                // text "3" in SL, which reads as 3.
                Assert.Equal( 0, CoreCols.GetDouble( "Tien", r ) );
                Assert.Equal( 3, CoreCols.GetInt( "SL", r ) );
                Assert.Equal( "", CoreCols.GetString( "Tien", r ) );
                Assert.Equal( "-", dt.Rows[1].ToRowText( "SL", "-" ) );
                Assert.Equal( 1500, dt.Rows[1].ToRowDouble( "Tien", 0 ) );
                // The sum skips the DBNull cell in row 0 and adds only the 1500 from row 1.
                Assert.Equal( 1500, dt.Sum_Col( "Tien" ) );
                // A null passed to SetValue is stored as DBNull.Value, not as a null reference.
                CoreCols.SetValue( "SL", r, null );
                Assert.Equal( DBNull.Value, r["SL"] );
                // Is compares the two strings while ignoring case.
                Assert.True( "hdble".Is( "HDBLe" ) );

                Assert.Equal( "Một triệu hai trăm năm mươi nghìn đồng", DataUtil.TranslateToText( 1250000 ) );
                // Text input is parsed as a number first. The zero hundreds in 2005 are still
                // spelled out in the words.
                Assert.Equal( "Hai nghìn không trăm lẻ năm đồng", DataUtil.TranslateToText( "2,005" ) );
                Assert.Equal( "Hai mươi mốt đồng", DataUtil.TranslateToText( 21 ) );
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = old;
            }
        }

        [Fact]
        public void AppTypes_follow_the_SoftType_setting()
        {
            // The old value is kept so the finally block can restore it; "BILL" is used when no
            // value was set.
            var old = XmlHelper.GetSettingValue( "SoftType" );
            try
            {
                XmlHelper.SaveSettingValue( "SoftType", "HOTEL" );
                // "HOTEL" and "pos" both work, so the setting is read without regard to case.
                Assert.True( AppTypes.IsHotel );
                Assert.False( AppTypes.IsBill || AppTypes.IsKara || AppTypes.IsPos );
                XmlHelper.SaveSettingValue( "SoftType", "pos" );
                Assert.True( AppTypes.IsPos );
                XmlHelper.SaveSettingValue( "SoftType", "khac" );
                // An unknown value makes the app count as Bill, yet IsValid still rejects that
                // value.
                Assert.True( AppTypes.IsBill );
                Assert.False( AppTypes.IsValid( "khac" ) );
                Assert.True( AppTypes.IsValid( "Kara" ) );
            }
            finally
            {
                XmlHelper.SaveSettingValue( "SoftType", old ?? "BILL" );
            }
        }

        [Fact]
        public void CleanUp_removes_only_matching_files_of_the_program_folder()
        {
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            var del = Path.Combine( folder, "Mod_CleanUpTest_old.dll" );
            // This name contains the prefix but does not start with it, so the file has to stay.
            var keep = Path.Combine( folder, "CleanUpTest_Mod_keep.dll" );
            File.WriteAllText( del, "" );
            File.WriteAllText( keep, "" );
            try
            {
                // The predicate gets the bare file name. A full path starts with the folder, so a
                // prefix test on it could never match "Mod_CleanUpTest_".
                Utils.File.CleanUp( name => name.StartsWith( "Mod_CleanUpTest_" ) );
                Assert.False( File.Exists( del ) );
                Assert.True( File.Exists( keep ) );
            }
            finally
            {
                // Both files are deleted again in case the assertions fail. File.Delete does not
                // throw when a file is already gone.
                File.Delete( del );
                File.Delete( keep );
            }
        }
    }
}
