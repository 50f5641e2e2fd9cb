/*
 * Drives the Feeds page grid that edits an instance's schedule list. The tests cover opening the
 * page, adding a feed through FormAddScheduleFeed, editing cells and removing selected rows.
 * OpenFeedsPage gives the instance enabled feeds on the News 14 channel before the window opens.
 * It then selects the page so its grid and channel list load. Each test checks the grid, the
 * in-memory instance from GetInstance and the copy saved in the instances file.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Telerik.WinControls.UI;
using Xunit;

namespace CalvaBex.Tests
{
    public class FeedsTests : FormTest
    {
        /// <summary>
        /// Matches row 1 of the channel table that Db.Reset inserts, with the hub name North as its
        /// content group.
        /// </summary>
        static readonly Channel News = new Channel { ID = 1, Name = "News 14", HubID = 1, ContentGroup = "North" };

        FormMain OpenFeedsPage(params string[] urls)
        {
            MultiInstance instance = Db.Instance();
            foreach (string url in urls)
                instance.ScheduleList.Add(new ScheduleInfo(true, News, url));
            FormMain form = Open(instance);
            RadPageView pages = form.Member<RadPageView>("tabControl");
            pages.SelectedPage = form.Member<RadPageViewPage>("tabPageFeeds");
            return form;
        }

        [Fact]
        public void OpeningTheFeedsPageListsTheActiveChannelsAndClosesItsConnection()
        {
            FormMain form = OpenFeedsPage();
            var column = (GridViewComboBoxColumn)form.Member<RadGridView>("radGridViewFeeds").Columns[1];
            // Only channels not marked deleted are expected, so Old is missing. Global One has no
            // hub and is expected to show Global as its content group.
            Assert.Equal(new[] { "News 14", "Sports", "Global One" }, ((Channels)column.DataSource).Select(c => c.Name));
            Assert.Equal("Global", ((Channels)column.DataSource)[2].ContentGroup);
            // The page must close its GUI connection once the channel list is loaded.
            Assert.Equal(System.Data.ConnectionState.Closed, form.Member<MySqlConnection>("m_dbConnGUI").State);
        }

        [Fact]
        public void AddingAFeedNeedsAChannelAndAUrl()
        {
            FormMain form = OpenFeedsPage();
            Control add = form.Member<Control>("btnAddTvListingFeed");
            Assert.Same(add, add.Parent.GetChildAtPoint(add.Location + new System.Drawing.Size(8, 8)));
            Form shown = null;
            // OK is pressed before the URL is typed and again before a channel is picked. Then the
            // channel is picked and OK pressed a last time. The add dialog must stay the same form
            // across these steps until it accepts.
            Answering(() => Click(form, "btnAddTvListingFeed"),
                Press("OK"),
                dialog => { shown = dialog; dialog.Member<TextBox>("textBoxURL").Text = " http://127.0.0.1:1/sports.xml "; },
                Press("OK"),
                dialog => { Assert.Same(shown, dialog); dialog.Member<ComboBox>("comboBoxChannel").SelectedIndex = 1; },
                Press("OK"));

            RadGridView grid = form.Member<RadGridView>("radGridViewFeeds");
            // The row shows the enabled flag, channel name and URL in that column order, and the
            // URL is stored with its spaces trimmed.
            Assert.Equal(new object[] { true, "Sports", "http://127.0.0.1:1/sports.xml" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            ScheduleInfo saved = Saved("Test").ScheduleList.Single();
            Assert.Equal(2, saved.Channel.ID);
            Assert.Equal("http://127.0.0.1:1/sports.xml", saved.Url);

            // Cancel after picking a channel must leave both the grid and the schedule list
            // unchanged.
            Answering(() => Click(form, "btnAddTvListingFeed"), dialog => dialog.Member<ComboBox>("comboBoxChannel").SelectedIndex = 0, Press("Cancel"));
            Assert.Equal(1, grid.Rows.Count);
            Assert.Single(form.GetInstance().ScheduleList);
        }

        [Fact]
        public void EditingARowChangesItsFeed()
        {
            FormMain form = OpenFeedsPage("http://127.0.0.1:1/a.xml", "http://127.0.0.1:1/b.xml");
            RadGridView grid = form.Member<RadGridView>("radGridViewFeeds");
            // Cell 0 is the enabled flag, cell 1 the channel and cell 2 the URL. Values set
            // directly and a combo box edit must all reach the second schedule entry, while the
            // first stays as it was.
            grid.Rows[1].Cells[0].Value = false;
            grid.Rows[1].Cells[2].Value = "  http://127.0.0.1:1/c.xml ";
            Edit(grid, 1, 1, control => ((ComboBox)control).SelectedItem = "Sports");

            ScheduleInfo edited = form.GetInstance().ScheduleList[1];
            Assert.False(edited.Enabled);
            Assert.Equal(2, edited.Channel.ID);
            Assert.Equal("http://127.0.0.1:1/c.xml", edited.Url);
            Assert.Equal("http://127.0.0.1:1/c.xml", grid.Rows[1].Cells[2].Value);
            Assert.Equal("http://127.0.0.1:1/a.xml", form.GetInstance().ScheduleList[0].Url);

            // A channel name that matches no channel must leave the entry on Sports, while the
            // following URL edit still applies.
            grid.Rows[1].Cells[1].Value = "No Such Channel";
            Edit(grid, 1, 2, control => control.Text = "http://127.0.0.1:1/d.xml");
            Assert.Equal(2, edited.Channel.ID);
            Assert.Equal("http://127.0.0.1:1/d.xml", edited.Url);

            // Program.Exit must write the edited schedule to the instances file.
            Program.Exit();
            Assert.Equal("Sports", Saved("Test").ScheduleList[1].Channel.Name);
        }

        /// <summary>
        /// Edits a cell through its editing control, the way a user does, rather than by setting
        /// the cell's value.
        /// </summary>
        static void Edit(RadGridView grid, int row, int column, Action<Control> change)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(false);
            change(grid.EditingControl);
            grid.EndEdit();
        }

        [Fact]
        public void RemovingTheSelectedFeedAsksFirst()
        {
            FormMain form = OpenFeedsPage("http://127.0.0.1:1/a.xml", "http://127.0.0.1:1/b.xml", "http://127.0.0.1:1/c.xml");
            RadGridView grid = form.Member<RadGridView>("radGridViewFeeds");
            grid.CurrentCell = grid.Rows[0].Cells[2];
            Assert.True(form.Member<Control>("btnRemove").Enabled);

            // Removal asks first, and No keeps all three rows.
            Assert.Equal(new[] { "Delete Selected URL. Are You Sure?" }, Answering(() => Click(form, "btnRemove"), Press("No")));
            Assert.Equal(3, grid.Rows.Count);

            Answering(() => Click(form, "btnRemove"), Press("Yes"));
            Assert.Equal(new object[] { "http://127.0.0.1:1/b.xml", "http://127.0.0.1:1/c.xml" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
            Assert.Equal(2, Saved("Test").ScheduleList.Count);

            // Two rows, the later one picked first, as a click and then a ctrl+click do.
            grid.CurrentCell = grid.Rows[1].Cells[2];
            // Both rows must go in one removal, leaving the grid and the saved list empty.
            grid.Rows[0].Selected = true;
            Answering(() => Click(form, "btnRemove"), Press("Yes"));
            Assert.Empty(grid.Rows);
            Assert.Empty(Saved("Test").ScheduleList);
        }
    }
}
