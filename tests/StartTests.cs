/*
 * Tests startup and shutdown end to end: instances are written to the instances file,
 * Program.OpenInstances opens one FormMain per entry titled with its name, and Program.Exit must
 * save back only the windows still open. One test closes a window and confirms a Yes prompt before
 * exiting. The other adds a window through the main window's New Instance button and exits once
 * both windows finish loading.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BLSoft;
using Telerik.WinControls.UI;
using Xunit;

namespace CalvaBex.Tests
{
    public class StartTests : FormTest
    {
        [Fact]
        public void SavedInstancesOpenAndExitSavesTheOpenOnes()
        {
            MultiInstance kept = Db.Instance("Kept");
            kept.ScheduleList.Add(new ScheduleInfo(true, new Channel { ID = 1, Name = "News 14", HubID = 1 }, "http://127.0.0.1:1/news.xml"));
            XmlHelper.Serialize(new List<MultiInstance> { kept, Db.Instance("Dropped") }, instancesFile, true);

            Program.OpenInstances();
            List<FormMain> windows = Application.OpenForms.OfType<FormMain>().ToList();
            FormMain keptWindow = windows.Single(w => w.Text == "Kept");
            Assert.Equal("127.0.0.1", Text(keptWindow, "textBoxMysqlServer"));
            Assert.Equal("cable14_test", Text(keptWindow, "textBoxMysqlDatabase"));
            RadGridView grid = keptWindow.Member<RadGridView>("radGridViewFeeds");
            // Cells[2] is the column expected to hold the schedule's feed URL.
            Assert.Equal("http://127.0.0.1:1/news.xml", grid.Rows[0].Cells[2].Value);

            // Closing raises a prompt; pressing Yes lets the close go through, so Exit leaves
            // Dropped out of what it saves.
            Answering(() => windows.Single(w => w.Text == "Dropped").Close(), Press("Yes"));
            Program.Exit();

            List<MultiInstance> saved = XmlHelper.Deserialize<List<MultiInstance>>(instancesFile);
            // Only Kept remains, and its schedule's channel must come back from the file
            // unchanged.
            Assert.Equal(new[] { "Kept" }, saved.Select(i => i.InstanceName));
            Assert.Equal("News 14", saved[0].ScheduleList.Single().Channel.Name);
            Assert.Empty(Application.OpenForms.OfType<FormMain>());
        }

        [Fact]
        public void NewInstanceOpensTheNextNumberAndExitSavesBoth()
        {
            XmlHelper.Serialize(new List<MultiInstance> { Db.Instance("Instance 1") }, instancesFile, true);
            Program.OpenInstances();
            // The main window is disposed when this block ends, yet the instance windows stay in
            // Application.OpenForms.
            using (Form main = Program.MainWindow())
            {
                main.Show();
                main.Controls.OfType<Button>().Single(b => b.Text == "New Instance").PerformClick();
            }
            List<FormMain> windows = Application.OpenForms.OfType<FormMain>().ToList();
            Assert.Equal(new[] { "Instance 1", "Instance 2" }, windows.Select(w => w.Text));
            // Pump waits until no window's bgWorkerLoading is busy, so Exit runs only after both
            // windows finish loading.
            Pump(() => windows.All(w => !w.Member<System.ComponentModel.BackgroundWorker>("bgWorkerLoading").IsBusy));

            Program.Exit();
            Assert.Equal(new[] { "Instance 1", "Instance 2" }, XmlHelper.Deserialize<List<MultiInstance>>(instancesFile).Select(i => i.InstanceName));
        }
    }
}
