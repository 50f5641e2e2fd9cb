/*
 * Supplies the shared test support: reflection to read and set a window's private members, a MySQL
 * test database reset to known hubs and channels, and a loopback web server that serves pages from
 * a dictionary. It also holds the FormTest base the test classes derive from. FormTest resets the
 * database and the program's globals in its constructor and opens windows the way the program
 * does. It waits for their background workers by pumping the message loop, answers modal dialogs
 * from a timer and closes its windows on Dispose. Parallel runs are turned off for the assembly,
 * since the tests share one database, the program's globals and the WinForms message loop.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BLSoft;
using MySql.Data.MySqlClient;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CalvaBex.Tests
{
    static class Reflect
    {
        /// <summary>
        /// Covers public and non-public instance members, so the tests can reach private fields of
        /// the form such as its designer controls.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Member<T>(this object o, string name)
        {
            // A field with that name wins, otherwise the property is used. A name that is neither
            // gives a null PropertyInfo and a NullReferenceException.
            FieldInfo field = o.GetType().GetField(name, Any);
            return (T)(field != null ? field.GetValue(o) : o.GetType().GetProperty(name, Any).GetValue(o));
        }

        public static void Set(this object o, string name, object value)
        {
            // Sets through the property, so any code in its setter runs.
            o.GetType().GetProperty(name, Any).SetValue(o, value);
        }
    }

    /// <summary>The test database, emptied and filled with two hubs and their channels for each test.</summary>
    static class Db
    {
        /// <summary>
        /// Uses the same login as every instance from Instance, so direct queries see what the form
        /// writes.
        /// </summary>
        public const string Connection = "server=127.0.0.1;user id=reader;password=reader;database=cable14_test";

        public static MultiInstance Instance(string name = "Test")
        {
            return new MultiInstance { InstanceName = name, MySQLServer = "127.0.0.1", DatabaseName = "cable14_test", MySQLUserid = "reader", MySQLPassword = "reader" };
        }

        public static void Reset()
        {
            Exec("SET FOREIGN_KEY_CHECKS=0");
            foreach (string table in new[] { "channel", "sr_users_hub", "program", "program_episode", "program_schedule_master", "program_schedule", "source", "agent_status" })
                Exec("TRUNCATE " + table);
            // Two hubs and four channels: Global One has no hub and Old is marked deleted, which
            // are cases the feed and read tests rely on.
            Exec("INSERT INTO sr_users_hub (ID, hub_name) VALUES (1, 'North'), (2, 'South')");
            Exec("INSERT INTO channel (id, name, hubID, deleted) VALUES (1, 'News 14', 1, 0), (2, 'Sports', 2, 0), (3, 'Global One', NULL, 0), (4, 'Old', 1, 1)");
        }

        public static object Scalar(string sql)
        {
            using (var connection = new MySqlConnection(Connection))
            using (var command = new MySqlCommand(sql, connection))
            {
                connection.Open();
                // Opens a new connection on each call. ExecuteScalar returns the first column of
                // the first row, or null when there is none.
                return command.ExecuteScalar();
            }
        }

        public static void Exec(string sql)
        {
            // Statements with no result set go through Scalar, and its result is dropped.
            Scalar(sql);
        }

        public static long Count(string table, string where = "1")
        {
            // The where text is put into the SQL as given, and the default "1" counts every row.
            return Convert.ToInt64(Scalar("SELECT COUNT(*) FROM " + table + " WHERE " + where));
        }

        public static List<string> Rows(string sql)
        {
            var rows = new List<string>();
            using (var connection = new MySqlConnection(Connection))
            using (var command = new MySqlCommand(sql, connection))
            {
                connection.Open();
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(i => reader.IsDBNull(i) ? "" : reader.GetValue(i) is DateTime ? reader.GetDateTime(i).ToString("yyyy-MM-dd HH:mm") : reader.GetValue(i).ToString())));
            }
            return rows;
        }
    }

    /// <summary>Serves feeds and preferences on 127.0.0.1.</summary>
    sealed class WebServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        public readonly ConcurrentDictionary<string, string> Pages = new ConcurrentDictionary<string, string>();
        public readonly string Url;

        public WebServer()
        {
            // Port 0 lets the system pick a free loopback port. The probe is stopped so
            // HttpListener can take that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            listener.Prefixes.Add(Url);
            listener.Start();
            // Requests are answered on a background thread so the test thread stays free to pump
            // the window's messages.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once Dispose closes the listener, and that ends the thread.
                try { context = listener.GetContext(); } catch { return; }
                string page;
                // The key is the path without its leading slash, so /news.xml looks up "news.xml".
                // A missing key sends 404 with an empty body.
                context.Response.StatusCode = Pages.TryGetValue(context.Request.Url.AbsolutePath.TrimStart('/'), out page) ? 200 : 404;
                byte[] body = Encoding.UTF8.GetBytes(page ?? "");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        public static string Rss(params Tuple<string, string, DateTime>[] items)
        {
            // Builds an RSS 2.0 document with one item per tuple, using the title, the description
            // and a pubDate in the RFC 1123 form written in UTC.
            return "<rss version=\"2.0\"><channel><title>Listings</title>" + string.Concat(items.Select(i =>
                "<item><title>" + i.Item1 + "</title><description>" + i.Item2 + "</description><pubDate>" + new DateTimeOffset(i.Item3).ToString("r") + "</pubDate></item>")) + "</channel></rss>";
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    /// <summary>
    /// Each test starts with an empty test database, its own instances file and no open window,
    /// and ends with its windows closed.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates the file; the constructor deletes it so the program starts with
        /// no saved instances.
        /// </summary>
        protected readonly string instancesFile = Path.GetTempFileName();
        readonly long logStart;
        readonly List<Form> forms = new List<Form>();

        protected FormTest()
        {
            Db.Reset();
            File.Delete(instancesFile);
            Globals.instancesFile = instancesFile;
            Globals.instances = new List<MultiInstance>();
            Globals.exit = false;
            // Remembers the log's length so that Log shows only the lines this test adds.
            logStart = File.Exists(ErrorLog.LogFile) ? new FileInfo(ErrorLog.LogFile).Length : 0;
        }

        /// <summary>Log lines written since the test began.</summary>
        protected string Log
        {
            get
            {
                // FileShare.ReadWrite lets the log be read even if another handle holds it open
                // for writing.
                using (var stream = File.Open(ErrorLog.LogFile, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                {
                    stream.Position = logStart;
                    return new StreamReader(stream).ReadToEnd();
                }
            }
        }

        /// <summary>Opens an instance window as the program does and waits for its connection.</summary>
        protected FormMain Open(MultiInstance instance)
        {
            Globals.instances.Add(instance);
            FormMain form = new FormMain();
            form.Settings(instance);
            form.Show();
            forms.Add(form);
            // Returns only after the loading worker ends, pumping messages so its completion can
            // run on this thread. A worker still busy after 30 seconds throws TimeoutException.
            Pump(() => !form.Member<System.ComponentModel.BackgroundWorker>("bgWorkerLoading").IsBusy);
            return form;
        }

        /// <summary>Runs a read as Read Now does and waits for its end.</summary>
        protected static void ReadNow(FormMain form)
        {
            Click(form, "buttonReadNow");
            // Waits the same way for the datafeed worker, so the read's results are in place when
            // this returns.
            Pump(() => !form.Member<System.ComponentModel.BackgroundWorker>("bgWorkerDatafeed").IsBusy);
        }

        protected static void Click(FormMain form, string button)
        {
            Control control = form.Member<Control>(button), page = control;
            // Walks up to the page holding the button and selects it, because Button.PerformClick
            // does nothing unless the button can be selected. A button outside any page would walk
            // past the form and throw.
            while (!(page is Telerik.WinControls.UI.RadPageViewPage))
                page = page.Parent;
            form.Member<Telerik.WinControls.UI.RadPageView>("tabControl").SelectedPage = (Telerik.WinControls.UI.RadPageViewPage)page;
            ((Button)control).PerformClick();
        }

        protected static string Text(FormMain form, string control)
        {
            return form.Member<Control>(control).Text;
        }

        /// <summary>Green for a working connection (image 0), red for a failed one (image 1).</summary>
        protected static Color Status(FormMain form)
        {
            // Samples the pixel at (8, 8) of the status image, which must be a Bitmap.
            return ((Bitmap)form.Member<PictureBox>("pictureBoxDBStatus").Image).GetPixel(8, 8);
        }

        /// <summary>
        /// Runs the message loop every 10 ms until done holds, and throws TimeoutException after
        /// the limit, 30 seconds by default.
        /// </summary>
        protected static void Pump(Func<bool> done, int milliseconds = 30000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        protected static void Wait(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Waits while still pumping messages, so the window's timers keep ticking during the
            // wait.
            Pump(() => watch.ElapsedMilliseconds >= milliseconds);
        }

        /// <summary>
        /// Handles the next dialogs (message boxes and FormAddScheduleFeed) in turn while the
        /// action runs, and returns the text of each message box.
        /// </summary>
        protected static List<string> Answering(Action action, params Action<Form>[] steps)
        {
            var messages = new List<string>();
            int next = 0;
            // A WinForms timer ticks on the UI thread even while a modal dialog runs its own
            // message loop inside action, which is how it can find and answer that dialog.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                // Takes the most recently opened visible add-feed form or message box; the message
                // box is recognised by its type name.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && (f is FormAddScheduleFeed || f.GetType().Name == "MessageBoxForm"));
                // Each tick waits for a dialog to appear and stops acting once every step has run.
                if (dialog == null || next >= steps.Length)
                    return;
                if (!(dialog is FormAddScheduleFeed))
                    messages.Add(dialog.Member<string>("msgbox_text"));
                // A tick after a step can find the same dialog again if it is still open, and the
                // next step then applies to that dialog.
                steps[next++](dialog);
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return messages;
        }

        /// <summary>A step that presses the dialog's button with this text.</summary>
        protected static Action<Form> Press(string button)
        {
            // A button text with no match gives null and a NullReferenceException.
            return dialog => FindButton(dialog, button).PerformClick();
        }

        static Button FindButton(Control parent, string text)
        {
            // Searches the control tree depth first and returns the first button whose text
            // matches exactly.
            foreach (Control control in parent.Controls)
            {
                Button found = control as Button;
                if (found != null && found.Text == text)
                    return found;
                found = FindButton(control, text);
                if (found != null)
                    return found;
            }
            return null;
        }

        protected static MultiInstance Saved(string name)
        {
            // Reads the instances file back so assertions see what was saved, not the object in
            // memory. Single throws unless exactly one instance has that name.
            return XmlHelper.Deserialize<List<MultiInstance>>(Globals.instancesFile).Single(i => i.InstanceName == name);
        }

        public virtual void Dispose()
        {
            // Globals.exit is set while the windows close and cleared afterwards. DoEvents then
            // handles messages still pending before the next test.
            Globals.exit = true;
            foreach (Form form in forms)
                form.Close();
            Globals.exit = false;
            Application.DoEvents();
        }
    }
}
