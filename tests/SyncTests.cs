/*
 * Tests drive the add-in's Options dialog to point a sync at a database table, reload the ribbon,
 * and check what the sync leaves behind. Each test fills or breaks the source, then reads the hash
 * list file, the count of completed SyncLog rows, and the Sync button's image and screen tip. Log
 * counts are compared with a count taken at the start of the test, so rows left by earlier runs do
 * not matter.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>The sync from the SQL Server stand-in that the test command starts, as the ribbon's Load runs it.</summary>
    public class SyncTests
    {
        static readonly string Server = Environment.GetEnvironmentVariable("SQLSERVER");
        static readonly string List = Environment.ExpandEnvironmentVariables("%LOCALAPPDATA%/Microsoft/Outlook/outlooksecurity.txt");

        public SyncTests()
        {
            Host.Start();
        }

        static object Sql(string sql, params string[] values)
        {
            using (var connection = new SqlConnection(Server))
            {
                connection.Open();
                var command = new SqlCommand(sql, connection);
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }

        static int Logged() { return Convert.ToInt32(Sql("SELECT COUNT(*) FROM SyncLog WHERE completed = 1")); }

        // Options points the add-in at the database, then the ribbon loads again, as at a start.
        internal static void Sync(string connection, string table)
        {
            Host.Click(Host.Options);
            var options = Host.Dialog("frmOptions");
            Host.Ui(() => Host.Find(options, "txtConnection").Text = connection);
            Host.Ui(() => Host.Find(options, "txtTable").Text = table);
            Host.Ui(((Button)Host.Find(options, "btnOK")).PerformClick);
            Host.Ui(Host.Window.LoadRibbons);
            // Waits until the Sync button is enabled again before any assertion reads its state.
            Host.Until(() => Host.Sync.Enabled);
        }

        internal static void Listed(params string[] addresses)
        {
            Sql("DELETE FROM Emails");
            foreach (var address in addresses)
                Sql("INSERT INTO Emails (email) VALUES (@p0)", address);
            Sync(Server, "Emails");
        }

        static string Hash(string address)
        {
            using (var sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(address))).Replace("-", "");
        }

        [Fact]
        public void SyncWritesTheHashesAndLogsIt()
        {
            var logged = Logged();
            Listed(" Alice@Example.com ", "bob@example.com");
            // The expected lines show that the sync trims and lowercases each address, then writes
            // its SHA-256 as uppercase hex, one line per address, in the order inserted.
            Assert.Equal(new[] { Hash("alice@example.com"), Hash("bob@example.com") }, File.ReadAllLines(List));
            Assert.Equal(logged + 1, Logged());
            Assert.Equal(Host.Resource("sync_database_big_success"), Host.Ui(() => Host.Pixel(Host.Sync.Image)));
            Assert.StartsWith("Last Synced: ", Host.Ui(() => Host.Sync.ScreenTip));
        }

        [Fact]
        public void FailedSyncLeavesTheListAndLogAlone()
        {
            var logged = Logged();
            // Deleting the file first lets the next assertion show that a sync against a missing
            // table creates nothing.
            File.Delete(List);
            Sync(Server, "Missing");
            Assert.False(File.Exists(List));
            Assert.Equal(logged, Logged());
            Assert.Equal(Host.Resource("sync_database_big_error"), Host.Ui(() => Host.Pixel(Host.Sync.Image)));

            // Known earlier content shows that the second failure, a connection with a two-second
            // timeout, leaves the file as it was.
            File.WriteAllText(List, "earlier\r\n");
            Sync("Server=127.0.0.1,1;User ID=sa;Password=x;Connect Timeout=2", "Emails");
            Assert.Equal("earlier\r\n", File.ReadAllText(List));
        }
    }
}
