using System;
using System.Collections;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Threading;
using Caltanex.SQL;
using Xunit;

namespace Enterprise.Tests.CaltanexTests
{
    public class SqlUtilsTests
    {
        [Fact]
        public void InsertRecordSendsTheValuesAsParameters()
        {
            var con = new FakeConnection();
            var fields = new Hashtable { { "[Name]", "O'Brien" }, { "Note", null } };
            Utils.InsertRecord("Customers", fields, new Hashtable { { "Created", "2024-01-01" } }, con);

            IDbCommand cmd = con.Commands.Single();
            Assert.Equal("SET ANSI_WARNINGS OFF\r\nINSERT INTO Customers ([Name], [Created]) VALUES (@Name, '2024-01-01')", cmd.CommandText);
            Assert.Equal("O'Brien", ((IDataParameter)cmd.Parameters["@Name"]).Value);
        }

        [Fact]
        public void DataTableUsesTheGivenTimeoutAndRunsTheQueryAgainOnARetry()
        {
            var con = new FakeConnection { FailingReaders = 1 };
            con.Result.Columns.Add("ID", typeof(int));
            con.Result.Rows.Add(7);

            DataTable dt = Utils.DataTable("SELECT ID FROM T", 30, con);

            // The retry used to Load the spent reader again; the timeout used to be 999999.
            Assert.Equal(7, dt.Rows[0]["ID"]);
            Assert.Equal(2, con.ReadersOpened);
            Assert.All(con.Commands, c => Assert.Equal(30, c.CommandTimeout));
        }

        [Fact]
        public void DataTableGivesUpWhenMemoryStaysShort()
        {
            // Each reader fails: this used to Load the failed reader again instead of giving up
            // (and with a reader that kept failing, to loop for ever).
            var con = new FakeConnection { FailingReaders = int.MaxValue };
            con.Result.Columns.Add("ID", typeof(int));
            Exception thrown = null;
            var run = new Thread(() => { try { Utils.DataTable("SELECT ID FROM T", con); } catch (Exception e) { thrown = e; } });
            run.IsBackground = true;
            run.Start();
            Assert.True(run.Join(10000));
            Assert.IsType<DataException>(thrown);
            Assert.Equal(3, con.ReadersOpened);
        }

        [Fact]
        public void NewGuidsSortInCreationOrderOnSqlServer()
        {
            // SQL Server orders uniqueidentifiers by bytes 10-15 first (SqlGuid compares the same
            // way). The time bytes used to go in little-endian at 9-14, so the order wrapped
            // about every 1.7 seconds.
            var ids = Enumerable.Range(0, 12).Select(i => { Thread.Sleep(170); return new SqlGuid(Utils.NewGuid()); }).ToList();
            Assert.Equal(ids, ids.OrderBy(g => g).ToList());
        }
    }
}
