/*
 * Reads RSS feeds served by WebServer into the schedule tables, through Read Now and through the
 * countdown timer, and checks the resulting rows. Feed registers a page and builds an enabled or
 * disabled schedule entry for a channel id, and Instance bundles such entries into a test login.
 * Schedule joins each scheduled slot with its master row, program and episode, producing text of
 * the form title|start|end|hub|duration. Times are built from DateTime.Today, so Show and At take
 * day and hour offsets rather than fixed dates.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CalvaBex.Tests
{
    public class ReadTests : FormTest
    {
        readonly WebServer web = new WebServer();

        /// <summary>
        /// Builds one feed item: the title, the episode text and a start that many days and hours
        /// after midnight today.
        /// </summary>
        static Tuple<string, string, DateTime> Show(string title, string episode, int day, int hour)
        {
            return Tuple.Create(title, episode, DateTime.Today.AddDays(day).AddHours(hour));
        }

        /// <summary>
        /// Three days of News 14 items. The last item on day two has nothing after it, and the
        /// array is shared by every test in the class.
        /// </summary>
        static readonly Tuple<string, string, DateTime>[] NewsFeed =
        {
            Show("Morning News", "Ep1", 0, 10), Show("Talk", "Guest A", 0, 11), Show("Movie", "Film X", 0, 12),
            Show("Morning News", "Ep2", 1, 10), Show("Talk", "Guest B", 1, 11),
            Show("Morning News", "Ep3", 2, 10), Show("Late", "Last", 2, 11)
        };

        MultiInstance Instance(params ScheduleInfo[] feeds)
        {
            MultiInstance instance = Db.Instance();
            instance.ScheduleList.AddRange(feeds);
            return instance;
        }

        ScheduleInfo Feed(int channel, string page, string rss, bool enabled = true)
        {
            // Registers the page under its file name, replacing any earlier body, and points the
            // entry at that page on this server.
            web.Pages[page] = rss;
            return new ScheduleInfo(enabled, new Channel { ID = channel }, web.Url + page);
        }

        static string Schedule(int channel)
        {
            // Only slots with a master row of the same start, program and episode appear. They are
            // ordered by start and joined with ", ".
            return string.Join(", ", Db.Rows("SELECT CONCAT(P.name, ' ', E.name), S.start, S.end, P.hubID, P.duration FROM program_schedule S JOIN program_schedule_master M ON M.id = S.msid AND M.start = S.start AND M.programID = S.programID AND M.episodeID = S.episodeID JOIN program P ON P.ID = S.programID JOIN program_episode E ON E.ID = S.episodeID WHERE S.channelID = " + channel + " ORDER BY S.start"));
        }

        static string At(int day, int hour)
        {
            // Uses the same minute format as Db.Rows, so expected text compares directly.
            return DateTime.Today.AddDays(day).AddHours(hour).ToString("yyyy-MM-dd HH:mm");
        }

        [Fact]
        public void ReadNowWritesEachNewDayOfEachFeedOnce()
        {
            FormMain form = Open(Instance(Feed(1, "news.xml", WebServer.Rss(NewsFeed)), Feed(2, "sports.xml", WebServer.Rss(Show("Game", "Final", 0, 14), Show("Recap", "Highlights", 0, 16)))));
            ReadNow(form);

            Assert.EndsWith("Feeds read successfully.", Text(form, "textBoxStatus"));
            Assert.Contains("Test: Feeds read successfully.", Log);
            // Each item ends where the next begins; the last item, without an end, and the days past ReadDays are not written.
            Assert.Equal(string.Join(", ",
                "Morning News Ep1|" + At(0, 10) + "|" + At(0, 11) + "|1|60", "Talk Guest A|" + At(0, 11) + "|" + At(0, 12) + "|1|60",
                "Movie Film X|" + At(0, 12) + "|" + At(1, 10) + "|1|1320", "Morning News Ep2|" + At(1, 10) + "|" + At(1, 11) + "|1|60",
                "Talk Guest B|" + At(1, 11) + "|" + At(2, 10) + "|1|60"), Schedule(1));
            // Durations come from the span to the next item: Movie's 12:00 start and the next
            // day's 10:00 give 1320 minutes, and Game to Recap gives 120. The hub is channel 2's.
            Assert.Equal("Game Final|" + At(0, 14) + "|" + At(0, 16) + "|2|120", Schedule(2));
            // Programs and episodes come only from written slots: four titles and six episodes, so
            // Ep3, Late and Recap add none.
            Assert.Equal(4L, Db.Count("program", "sourceID = (SELECT id FROM source) AND series = 1"));
            Assert.Equal(6L, Db.Count("program_episode"));
            Assert.Equal("Morning News|Morning News", Db.Rows("SELECT name, nameShort FROM program WHERE name = 'Morning News'")[0]);
            Assert.Equal("Programs|Feeds read successfully.", Db.Rows("SELECT module, status FROM agent_status")[0]);

            // A second read of unchanged feeds must keep every slot's id and add no programs or
            // episodes.
            var ids = Db.Rows("SELECT id, start FROM program_schedule ORDER BY start");
            ReadNow(form);
            Assert.Equal(ids, Db.Rows("SELECT id, start FROM program_schedule ORDER BY start"));
            Assert.Equal(4L, Db.Count("program"));
            Assert.Equal(6L, Db.Count("program_episode"));

            // Serves the feed with day one's Talk episode changed, then restores the shared array.
            NewsFeed[4] = Show("Talk", "Guest C", 1, 11);
            web.Pages["news.xml"] = WebServer.Rss(NewsFeed);
            NewsFeed[4] = Show("Talk", "Guest B", 1, 11);
            ReadNow(form);
            var after = Db.Rows("SELECT id, start FROM program_schedule ORDER BY start");
            string changedDay = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd");
            // Only the changed day is rewritten: other days keep their slot ids, and every slot of
            // day one gets a new id.
            Assert.Equal(ids.Where(r => !r.Contains(changedDay)), after.Where(r => !r.Contains(changedDay)));
            Assert.Empty(after.Intersect(ids.Where(r => r.Contains(changedDay))));
            Assert.Contains("Talk Guest C|" + At(1, 11), Schedule(1));
            Assert.Equal(4L, Db.Count("program"));
            // Guest C adds one episode, and Talk is reused, so the programs stay at four.
            Assert.Equal(7L, Db.Count("program_episode"));
        }

        [Fact]
        public void FeedsThatCantBeReadAreSkippedWithAWarning()
        {
            string good = WebServer.Rss(Show("Game", "Final", 0, 14), Show("Recap", "Highlights", 0, 16));
            // Lists a deleted channel, an empty URL, a disabled feed, a good feed on Global One
            // (which has no hub), an unreachable port and an HTML page.
            FormMain form = Open(Instance(
                new ScheduleInfo(true, new Channel { ID = 4, Name = "Old" }, web.Url + "old.xml"),
                new ScheduleInfo(true, new Channel { ID = 1, Name = "News 14" }, ""),
                Feed(2, "disabled.xml", good, false),
                Feed(3, "global.xml", good),
                new ScheduleInfo(true, new Channel { ID = 1, Name = "News 14" }, "http://127.0.0.1:1/none.xml"),
                Feed(1, "page.html", "<html><body>Listings</body></html>")));
            ReadNow(form);

            Assert.Contains("The Channel (ID:'4' Name:'Old')  Was Not Found in the Database", Log);
            Assert.Contains("Test: Error: Url for Channel 'News 14' is Empty", Log);
            Assert.Contains("Warning: Test: Error Loading XML File from Url 'http://127.0.0.1:1/none.xml'", Log);
            // The HTML page is the last entry, so its error is the status text left at the end.
            Assert.EndsWith("Test: Error Loading XML File from Url '" + web.Url + "page.html'", Text(form, "textBoxStatus"));
            Assert.Equal("Game Final|" + At(0, 14) + "|" + At(0, 16) + "||120", Schedule(3));
            // Only the Global One feed is written; the disabled feed is skipped although its page
            // is valid.
            Assert.Equal(1L, Db.Count("program_schedule"));

            // A rewritten day of a channel without a hub finds its programs again.
            long programs = Db.Count("program");
            web.Pages["global.xml"] = WebServer.Rss(Show("Game", "Replay", 0, 14), Show("Recap", "Highlights", 0, 16));
            ReadNow(form);
            Assert.Equal("Game Replay|" + At(0, 14) + "|" + At(0, 16) + "||120", Schedule(3));
            Assert.Equal(programs, Db.Count("program"));

            // A port with no server makes the read fail to connect, and that failure must still
            // appear in agent_status.
            form.GetInstance().MySQLPort = "1";
            ReadNow(form);
            Assert.EndsWith("Test: Could not connect to database.", Text(form, "textBoxStatus"));
            Assert.Equal("Programs|Test: Could not connect to database.", Db.Rows("SELECT module, status FROM agent_status")[0]);
        }

        [Fact]
        public void TheCountdownStartsAReadAtZero()
        {
            FormMain form = Open(Instance(Feed(1, "news.xml", WebServer.Rss(NewsFeed))));
            // The timer ticks once a second, and clockSeconds counts down from the interval, about
            // 300 seconds here.
            Assert.Equal(1000, form.Member<Timer>("timerDatafeed").Interval);
            int start = form.Member<int>("clockSeconds");
            Assert.InRange(start, 299, 301);
            Wait(3200);
            // After 3.2 seconds of pumped waiting, the count must have dropped by between two and
            // four.
            Assert.InRange(form.Member<int>("clockSeconds"), start - 4, start - 2);

            // Setting the count near zero must start a read within a few ticks, after which the
            // countdown returns to the full interval.
            form.Set("clockSeconds", 2);
            Pump(() => Db.Count("program_schedule") > 0);
            Pump(() => Text(form, "textBoxStatus").EndsWith("Feeds read successfully."));
            Assert.InRange(form.Member<int>("clockSeconds"), 297, 301);
            Assert.Contains("Test: Feeds read successfully.", Log);
        }

        [Fact]
        public void APausedReaderStaysPaused()
        {
            FormMain form = Open(Instance());
            // Pausing must stop the timer, disable Read Now and clear the instance's Enabled flag.
            Click(form, "radButtonPlayPause");
            Assert.False(form.Member<Timer>("timerDatafeed").Enabled);
            Assert.False(form.Member<Control>("buttonReadNow").Enabled);
            Assert.False(form.GetInstance().Enabled);

            // A successful connection test must not restart a paused reader, and the paused state
            // is saved.
            Answering(() => Click(form, "buttonTestDBConnect"), Press("OK"));
            Assert.False(form.Member<Timer>("timerDatafeed").Enabled);
            Assert.False(form.Member<Control>("buttonReadNow").Enabled);
            Assert.False(Saved("Test").Enabled);

            // A window reopened from the saved file must stay paused until play is pressed.
            FormMain reopened = Open(Saved("Test"));
            Assert.False(reopened.Member<Timer>("timerDatafeed").Enabled);
            Assert.False(reopened.Member<Control>("buttonReadNow").Enabled);
            Click(reopened, "radButtonPlayPause");
            Assert.True(reopened.Member<Timer>("timerDatafeed").Enabled);
            Assert.True(reopened.GetInstance().Enabled);
        }

        public override void Dispose()
        {
            // The base closes the windows first, and then the web server is closed, which ends its
            // thread.
            base.Dispose();
            web.Dispose();
        }
    }
}
