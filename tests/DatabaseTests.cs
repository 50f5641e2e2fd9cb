/*
 * Checks how an instance window uses its MySQL login. The status picture turns green or red
 * depending on whether the connection works, and the read timer and Read Now button follow it. The
 * Test button retries the connection and saves the typed login, windows on one database share the
 * source row, and heartbeats are written to agent_status. Each test builds instances with
 * Db.Instance and opens them through FormTest.Open, which waits for the loading worker. Results
 * are read back through reflection, the saved instances file and direct SQL.
 */
using System.Drawing;
using Xunit;

namespace CalvaBex.Tests
{
    public class DatabaseTests : FormTest
    {
        [Fact]
        public void ConnectAtStartRunsTheTimerOnlyWithAGoodLogin()
        {
            FormMain good = Open(Db.Instance("Good"));
            Assert.Equal(Color.Green.ToArgb(), Status(good).ToArgb());
            System.Windows.Forms.Control status = good.Member<System.Windows.Forms.Control>("pictureBoxDBStatus");
            // The status picture must be the control found inside its own bounds, so no other
            // control covers it on the window.
            Assert.Same(status, good.GetChildAtPoint(status.Location + new Size(8, 8)));
            Assert.True(good.Member<System.Windows.Forms.Timer>("timerDatafeed").Enabled);
            Assert.True(good.Member<System.Windows.Forms.Control>("buttonReadNow").Enabled);

            MultiInstance refused = Db.Instance("Refused");
            // A password the server refuses makes the start-up connection fail, so this window
            // must show red and leave both the timer and Read Now off.
            refused.MySQLPassword = "wrong";
            FormMain bad = Open(refused);
            Assert.Equal(Color.Red.ToArgb(), Status(bad).ToArgb());
            Assert.False(bad.Member<System.Windows.Forms.Timer>("timerDatafeed").Enabled);
            Assert.False(bad.Member<System.Windows.Forms.Control>("buttonReadNow").Enabled);
        }

        [Fact]
        public void TestConnectsWithTheTypedLoginAndSavesIt()
        {
            MultiInstance instance = Db.Instance();
            instance.MySQLPassword = "wrong";
            FormMain form = Open(instance);
            Assert.Equal(Color.Red.ToArgb(), Status(form).ToArgb());

            form.Member<System.Windows.Forms.TextBox>("textBoxMysqlPassword").Text = "reader";
            // Answering presses OK on the message box the click raises and returns its text, so
            // the modal box does not block the test.
            Assert.Equal(new[] { "Successful connection to database." }, Answering(() => Click(form, "buttonTestDBConnect"), Press("OK")));
            Assert.Equal(Color.Green.ToArgb(), Status(form).ToArgb());
            // Saved rereads the instances file, so this proves the typed password was written
            // there, not only kept in memory.
            Assert.Equal("reader", Saved("Test").MySQLPassword);

            form.Member<System.Windows.Forms.TextBox>("textBoxMysqlUserid").Text = "nobody";
            Assert.Equal(new[] { "Could not connect to database." }, Answering(() => Click(form, "buttonTestDBConnect"), Press("OK")));
            Assert.Equal(Color.Red.ToArgb(), Status(form).ToArgb());
            // The typed login is saved even when the connection with it fails.
            Assert.Equal("nobody", Saved("Test").MySQLUserid);
        }

        [Fact]
        public void TheSourceIsAddedOnceAndItsIdKept()
        {
            FormMain first = Open(Db.Instance("First"));
            FormMain second = Open(Db.Instance("Second"));

            // Two windows on the same database must share one source row and both keep its id.
            Assert.Equal(1L, Db.Count("source", "name = 'Cable 14 Program Reader'"));
            int id = System.Convert.ToInt32(Db.Scalar("SELECT id FROM source"));
            Assert.Equal(id, first.Member<int>("dataSourceID"));
            Assert.Equal(id, second.Member<int>("dataSourceID"));
        }

        [Fact]
        public void HeartbeatsTellWhenTheReaderIsSwitchedAndClosed()
        {
            FormMain form = Open(Db.Instance());
            Click(form, "radButtonPlayPause");
            // Exactly one agent_status row is expected after pausing, carrying the module, the
            // disabled status and a five minute wait.
            Assert.Equal(new[] { "Programs|Reader Manually Disabled|5" }, Db.Rows("SELECT module, status, minutesToNext FROM agent_status"));
            Click(form, "radButtonPlayPause");
            Assert.Equal("Reader Manually Enabled|5", Db.Rows("SELECT status, minutesToNext FROM agent_status")[0]);

            // Closes the window with Globals.exit set; the last heartbeat must then report the
            // reader not running, with no next read.
            Globals.exit = true;
            form.Close();
            Assert.Equal(new[] { "0|Application Closed|0" }, Db.Rows("SELECT running, status, minutesToNext FROM agent_status"));
        }

        [Fact]
        public void WithoutADatabaseHeartbeatsWriteNothing()
        {
            MultiInstance refused = Db.Instance();
            refused.MySQLPassword = "wrong";
            FormMain form = Open(refused);
            Click(form, "radButtonPlayPause");
            Globals.exit = true;
            form.Close();
            // With no working connection, neither the pause nor the close may write any
            // agent_status row.
            Assert.Equal(0L, Db.Count("agent_status"));
        }
    }
}
