/*
 * Runs the data-access helpers against a live database. A class fixture creates a scratch table
 * and an echo procedure before the tests run and drops both afterwards. The tests pass parameters
 * as repeating name, SqlDbType and value triples to procedures and to plain SQL. They also save a
 * DataTable's inserts, updates and deletes, check that an exception inside a transaction undoes
 * its writes, and rewrite the connection setting that ConnectionBuilder reads. Count by MaHang
 * confirms what actually reached the table, and each test uses its own codes so the tests do not
 * see each other's rows.
 */
using System;
using System.Data;
using System.IO;
using PrineVo;
using Xunit;

namespace EvnoNor.Tests
{
    /// <summary>Bảng và thủ tục riêng của bài kiểm tra, tạo qua lớp dữ liệu và xóa khi xong.</summary>
    public class DataLayerFixture : IDisposable
    {
        /// <summary>
        /// Each object is dropped before it is created, so a table or procedure left over from an
        /// interrupted run does not make CREATE fail. The procedure only returns its three
        /// parameters as one row, which shows which value reached which parameter.
        /// </summary>
        public DataLayerFixture()
        {
            Db.QueryNonQuery("DROP TABLE IF EXISTS T_DataLayerTest");
            Db.QueryNonQuery("CREATE TABLE T_DataLayerTest (ID INT AUTO_INCREMENT PRIMARY KEY, MaHang VARCHAR(20) NOT NULL, TenHang VARCHAR(100) NULL, SoLuong DOUBLE NULL)");
            Db.QueryNonQuery("DROP PROCEDURE IF EXISTS P_DataLayerTest");
            Db.QueryNonQuery("CREATE PROCEDURE P_DataLayerTest(p_MaHang VARCHAR(20), p_TenHang VARCHAR(100), p_SoLuong DOUBLE) SELECT p_MaHang AS MaHang, p_TenHang AS TenHang, p_SoLuong AS SoLuong");
        }

        /// <summary>
        /// xUnit calls this once, after every test in DataLayerTests has run.
        /// </summary>
        public void Dispose()
        {
            Db.QueryNonQuery("DROP PROCEDURE IF EXISTS P_DataLayerTest");
            Db.QueryNonQuery("DROP TABLE IF EXISTS T_DataLayerTest");
        }
    }

    // Setting.xml is changed by one test, so nothing else runs at the same time.
    [CollectionDefinition("Setting.xml", DisableParallelization = true)]
    public class SettingCollection
    {
    }

    /// <summary>
    /// Shares the collection with ExcelReportTests, so no other test in the collection runs while
    /// the setting file is being rewritten.
    /// </summary>
    [Collection("Setting.xml")]
    public class DataLayerTests : IClassFixture<DataLayerFixture>
    {
        /// <summary>
        /// Runs a parameterised count. Convert.ToInt32 turns the scalar into an int whatever
        /// numeric type the database returns.
        /// </summary>
        static int Count(string maHang)
        {
            return Convert.ToInt32(Db.QueryScalar("select count(*) from T_DataLayerTest where MaHang = @MaHang", "@MaHang", SqlDbType.VarChar, maHang));
        }

        [Fact]
        public void Procedure_takes_parameters_by_name_in_any_order_and_null_for_left_out_ones()
        {
            // The parameters are given in a different order from the procedure's, and SoLuong is
            // left out. The result shows they are bound by name and that the missing one arrives
            // as NULL. The value contains quotes and a backslash, and it comes back unchanged.
            var t = Db.ProcReturnTable("P_DataLayerTest", "@TenHang", SqlDbType.NVarChar, @"Cà phê 'sữa' C:\Data", "@MaHang", SqlDbType.VarChar, "CF01");
            Assert.Equal("CF01", t.Rows[0]["MaHang"]);
            Assert.Equal(@"Cà phê 'sữa' C:\Data", t.Rows[0]["TenHang"]);
            Assert.Equal(DBNull.Value, t.Rows[0]["SoLuong"]);

            // The extension-method form is called on a name with a trailing space, and one
            // parameter is named without '@'. Both are still accepted.
            t = "P_DataLayerTest ".ProcReturnTable(new object[] { "@SoLuong", SqlDbType.Float, 2.5, "MaHang", SqlDbType.VarChar, "CF02" });
            Assert.Equal(2.5, t.Rows[0]["SoLuong"]);
            Assert.Equal(DBNull.Value, t.Rows[0]["TenHang"]);

            using (var db = Db.NewExecutor())
            {
                Assert.Equal("CF03", db.ExecProc_ReturnTable("P_DataLayerTest", "@MaHang", SqlDbType.VarChar, "CF03").Rows[0]["MaHang"]);
            }
        }

        [Fact]
        public void ProcReturnTable_runs_plain_sql_text()
        {
            // When the first argument is SQL text instead of a procedure name, the text is run
            // with the same parameter triples.
            var t = Db.ProcReturnTable("select @MaHang as MaHang, 7 as SoLuong", "@MaHang", SqlDbType.NVarChar, "SQL01");
            Assert.Equal("SQL01", t.Rows[0]["MaHang"]);
            Assert.Equal(7, Convert.ToInt32(t.Rows[0]["SoLuong"]));
        }

        [Fact]
        public void UpdateTable_saves_inserts_updates_and_deletes()
        {
            // "where 1 = 0" returns no rows but keeps the columns, so the result is an empty table
            // with the right schema.
            var t = Db.QueryReturnTable("select * from T_DataLayerTest where 1 = 0");
            t.Columns.Add("TenNhom");   // a display column the table does not have
            // ID is left null so AUTO_INCREMENT assigns it. After saving, the generated key is
            // written back into row["ID"], which the next assertion relies on. The extra TenNhom
            // value is not saved because the table has no such column.
            var row = t.Rows.Add(null, "UT01", "Trà đá", 2, "Đồ uống");
            Db.ExecTranError(db => db.UpdateTable("select * from T_DataLayerTest", t));
            Assert.True(Convert.ToInt32(row["ID"]) > 0);
            Assert.Equal("Trà đá", Db.QueryScalar("select TenHang from T_DataLayerTest where ID = @ID", "@ID", SqlDbType.Int, row["ID"]));

            // Changing the value marks the row as modified, so UpdateTran writes an UPDATE for it.
            row["SoLuong"] = 5;
            Db.UpdateTran("select * from T_DataLayerTest", t);
            Assert.Equal(5.0, Db.QueryScalar("select SoLuong from T_DataLayerTest where MaHang = 'UT01'"));

            // Delete only marks the row. The delete reaches the database when QueryUpdateTable
            // saves through the filtered select.
            row.Delete();
            Db.QueryUpdateTable("select * from T_DataLayerTest where MaHang = @MaHang", t, "@MaHang", SqlDbType.VarChar, "UT01");
            Assert.Equal(0, Count("UT01"));
        }

        [Fact]
        public void Failed_transaction_rolls_back()
        {
            // The work inserts a row and then throws, so the insert is only gone if the
            // transaction is rolled back.
            Action<TalriRoData.DbExecutor> work = db =>
            {
                db.ExecNonQuery("insert into T_DataLayerTest (MaHang, TenHang) values (@MaHang, @TenHang)",
                    "@MaHang", SqlDbType.VarChar, "RB01", "@TenHang", SqlDbType.NVarChar, "Hủy");
                throw new InvalidOperationException("lỗi giữa giao dịch");
            };
            Exception error = null;
            var success = false;
            // ExecTran passes the exception to the error callback and does not call the success
            // callback. ExecTranError throws the exception again instead.
            Db.ExecTran(work, ex => error = ex, () => success = true);
            Assert.IsType<InvalidOperationException>(error);
            Assert.False(success);
            Assert.Throws<InvalidOperationException>(() => Db.ExecTranError(work));
            Assert.Equal(0, Count("RB01"));

            // A null error callback is accepted here. The work succeeds, so only the success
            // callback runs.
            Db.ExecTran(db => db.ExecNonQuery("insert into T_DataLayerTest (MaHang) values ('RB02')"), null, () => success = true);
            Assert.True(success);
            Assert.Equal(1, Count("RB02"));
        }

        [Fact]
        public void UpdateDbName_writes_the_setting_that_ConnectionBuilder_reads()
        {
            var file = XmlHelper.SettingFile;
            // Keeps the current file text so it can be put back. If there was no file, the finally
            // block deletes the one the test created.
            var saved = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                // With a server-style setting, UpdateDbName changes Initial Catalog and leaves
                // AttachDBFilename empty. With an attach-file setting it replaces the file path
                // and leaves Initial Catalog empty. The form of the existing string decides which
                // key is written.
                ToolDatabase.DbManager.WriteSetting("Data Source=127.0.0.1,3310;Initial Catalog=EvnoNor;User ID=sa;Password=sa");
                ToolDatabase.DbManager.UpdateDbName(@"C:\Data\Karaoke.mdf", "Karaoke");
                var scsb = TalriRoData.DbConfig.ConnectionBuilder();
                Assert.Equal("Karaoke", scsb.InitialCatalog);
                Assert.Equal("127.0.0.1,3310", scsb.DataSource);
                Assert.Equal("", scsb.AttachDBFilename);

                ToolDatabase.DbManager.WriteSetting(@"Data Source=.\SQLEXPRESS;AttachDbFilename=C:\Data\Cu.mdf;Integrated Security=True");
                ToolDatabase.DbManager.UpdateDbName(@"C:\Data\Moi.mdf", "Moi");
                scsb = TalriRoData.DbConfig.ConnectionBuilder();
                Assert.Equal(@"C:\Data\Moi.mdf", scsb.AttachDBFilename);
                Assert.Equal("", scsb.InitialCatalog);
            }
            finally
            {
                if (saved == null) File.Delete(file);
                else File.WriteAllText(file, saved);
            }
        }
    }
}
