/*
 * Checks the setup page: filling the server and database from a preferences document at the Flow
 * URL, the update interval picker and the number of days to read. Each of these is checked to
 * survive a save and a reopen. Preferences wraps preference elements in the document that
 * WebServer serves. Reopening saves with Program.Exit, then clears Globals.exit before opening a
 * new window from the saved instance.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace CalvaBex.Tests
{
    public class SetupTests : FormTest
    {
        readonly WebServer web = new WebServer();

        static string Preferences(string values)
        {
            return "<?xml version=\"1.0\"?><preferences>" + values + "</preferences>";
        }

        [Fact]
        public void GetFillsTheDatabaseFromTheFlowUrlAndTestsIt()
        {
            MultiInstance instance = Db.Instance();
            instance.MySQLServer = "";
            instance.DatabaseName = "";
            FormMain form = Open(instance);
            TextBox flowUrl = form.Member<TextBox>("textBoxFlowURL");
            // With an empty Flow URL, Get only shows a message.
            Assert.Equal(new[] { "Please enter a Flow URL" }, Answering(() => Click(form, "radButtonGetDBInfo"), Press("OK")));

            // A document with only DBLocation, and a port with no server, must both fail and leave
            // the server and database fields empty.
            web.Pages["partial.xml"] = Preferences("<preference name=\"DBLocation\">127.0.0.1</preference>");
            foreach (string url in new[] { web.Url + "partial.xml", "http://127.0.0.1:1/flow" })
            {
                flowUrl.Text = url;
                Assert.Equal(new[] { "Couldn't get attributes from that url" }, Answering(() => Click(form, "radButtonGetDBInfo"), Press("OK")));
                Assert.Equal("", Text(form, "textBoxMysqlServer"));
                Assert.Equal("", Text(form, "textBoxMysqlDatabase"));
            }

            // With both DBLocation and DBName present, Get fills the fields, tests the connection
            // and saves the URL and the database name.
            web.Pages["flow"] = Preferences("<preference name=\"DBLocation\">127.0.0.1</preference><preference name=\"DBName\">cable14_test</preference>");
            flowUrl.Text = web.Url + "flow";
            Assert.Equal(new[] { "Successful connection to database." }, Answering(() => Click(form, "radButtonGetDBInfo"), Press("OK")));
            Assert.Equal("127.0.0.1", Text(form, "textBoxMysqlServer"));
            Assert.Equal("cable14_test", Saved("Test").DatabaseName);
            Assert.Equal(web.Url + "flow", Saved("Test").FlowURL);
        }

        [Fact]
        public void TheIntervalIsAtLeastFiveMinutesAndKept()
        {
            FormMain form = Open(Db.Instance());
            RadDateTimePicker picker = form.Member<RadDateTimePicker>("timeCheckTvListings");
            // Three minutes is raised to the five minute minimum, both in the picker and in the
            // instance.
            picker.Value = DateTime.Today.AddMinutes(3);
            Assert.Equal(TimeSpan.FromMinutes(5), picker.Value.Value.TimeOfDay);
            Assert.Equal(TimeSpan.FromMinutes(5), form.GetInstance().UpdateInterval);

            // Ten minutes resets the countdown to 600 seconds, give or take one.
            picker.Value = DateTime.Today.AddMinutes(10);
            Assert.InRange(form.Member<int>("clockSeconds"), 599, 601);
            Program.Exit();

            // Cleared again before the next window opens, matching the state the FormTest
            // constructor leaves.
            Globals.exit = false;
            FormMain reopened = Open(Saved("Test"));
            Assert.Equal(TimeSpan.FromMinutes(10), reopened.Member<RadDateTimePicker>("timeCheckTvListings").Value.Value.TimeOfDay);
            Assert.InRange(reopened.Member<int>("clockSeconds"), 599, 601);
        }

        [Fact]
        public void TheDaysAreKeptAndRead()
        {
            DateTime today = DateTime.Today;
            MultiInstance instance = Db.Instance();
            web.Pages["news.xml"] = WebServer.Rss(Tuple.Create("News", "Today", today.AddHours(10)), Tuple.Create("News", "Later", today.AddDays(2).AddHours(10)), Tuple.Create("Late", "Last", today.AddDays(2).AddHours(11)));
            instance.ScheduleList.Add(new ScheduleInfo(true, new Channel { ID = 1 }, web.Url + "news.xml"));
            FormMain form = Open(instance);
            // With two days set, two of the feed's three items are expected to be written as
            // slots.
            form.Member<NumericUpDown>("udNumDays").Value = 2;
            ReadNow(form);
            Assert.Equal(2L, Db.Count("program_schedule"));
            Program.Exit();

            Globals.exit = false;
            // The days setting must be saved on exit and restored on reopening.
            Assert.Equal(2m, Open(Saved("Test")).Member<NumericUpDown>("udNumDays").Value);
        }

        public override void Dispose()
        {
            base.Dispose();
            web.Dispose();
        }
    }
}
