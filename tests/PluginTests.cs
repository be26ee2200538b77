/*
 * Drives the plugin's working form end to end. Each test writes targets and a session to disk,
 * builds an AppPlugin for the account, starts a run and pumps messages until the task has
 * completed and the session is no longer processing. It then checks the leads, the counters and
 * the saved session. The tests cover phone rules for keeping or ignoring targets, stopping mid-run
 * and resuming in a new plugin instance, CSV quoting, and resetting the counters.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Obsalin.Tests
{
    public class PluginTests : FormTest
    {
        private static AppSettings Cfg(int interval = 0)
        {
            // Equal minimum and maximum give a fixed wait between details. An empty
            // FilterPhoneInitial keeps every prefix, as the second run of the phone-rules test
            // shows.
            return new AppSettings { IntervalDetailMin = interval, IntervalDetailMax = interval, FilterPhoneInitial = "" };
        }

        [Fact]
        public void HostSeesNameAndWorkingForm()
        {
            var plugin = new AppPlugin(Account, null);

            // The name must start with the account code and end with its Id, 7.
            Assert.StartsWith(Account.Code, plugin.Name());
            Assert.EndsWith("7", plugin.Name());
            Assert.Contains(plugin.FrmPlugin, plugin.PluginForm().Controls.Cast<Control>());
        }

        [Fact]
        public void StartReadsTargetsIntoLeadsAndReturnsToIdle()
        {
            var cfg = Cfg();
            cfg.IsSaveOnlyHasPhone = true;
            // Target 2 has no phone, so IsSaveOnlyHasPhone drops it. Target 3 has an empty name,
            // so its lead takes the target's name, "target 3".
            SaveSession(cfg, Target("1", "Toko Satu", "628111"), Target("2", "Toko Dua", ""), Target("3", "", "628333"));
            var plugin = new AppPlugin(Account, null);
            var form = plugin.FrmPlugin;

            var run = form.Start();
            // Waits on both the task and the session flag, since the run counts as done only when
            // both hold.
            WaitUntil(() => run.IsCompleted && !form.Session.IsProcessing);

            var leads = form.Session.Results;
            Assert.Equal(new[] { "Toko Satu", "target 3" }, leads.Select(l => l.Name));
            Assert.Equal("Jl. Merdeka 1, Jakarta", leads[0].Address);
            // Progress counts every target, including the ignored one, so it reaches 3.
            Assert.Equal(3, Find<ProgressBar>(form, "Progres").Value);
            Assert.Equal(CT.Current.Start, Find<Button>(form, "BtnProses").Text);
            var saved = SavedSession();
            // Two inserts, no updates and one ignored target; an empty LastProcess marks a run
            // that finished.
            Assert.Equal((2, 0, 1, ""), (saved.JmlInsert, saved.JmlUpdate, saved.JmlIgnored, saved.LastProcess));
            Assert.Equal(2, saved.Results.Count);

            // A second run over the same targets updates the two existing leads instead of adding
            // them again.
            run = form.Start();
            WaitUntil(() => run.IsCompleted && !form.Session.IsProcessing);
            Assert.Equal(2, form.Session.JmlUpdate);
            Assert.Equal(2, leads.Count);
        }

        [Fact]
        public void DetailSkipsByPhoneRulesAndLogsUnreadableRecords()
        {
            var cfg = Cfg();
            cfg.IsSaveOnlyHasPhone = true;
            // With this format, initials 81 and 82 match numbers starting 6281 and 6282. So
            // "628123" and "628200" are kept, "628999" is not, target 1 has no phone, and target
            // 5's record is not JSON.
            cfg.PhoneFormat = "##62#8xxxxxxxxx";
            cfg.FilterPhoneInitial = "81\r\n82";
            SaveSession(cfg, Target("1", "no phone", ""), Target("2", "kept", "628123"), Target("3", "other prefix", "628999"),
                Target("4", "second prefix", "628200"), Target("5", "broken", "", "{ not json"));
            var form = new AppPlugin(Account, null).FrmPlugin;

            var run = form.Start();
            WaitUntil(() => run.IsCompleted && !form.Session.IsProcessing);
            Assert.Equal(new[] { "kept", "second prefix" }, form.Session.Results.Select(l => l.Name));
            // Three targets are dropped, but only two count as ignored; the broken record shows up
            // in the logs under its file name.
            Assert.Equal(2, form.Session.JmlIgnored);
            Assert.Contains(form.Session.Logs, l => l.Text.Contains("5.json"));

            // Loosens the rules on the live config, so the next run keeps all four readable
            // targets.
            form.Session.Cfg.IsSaveOnlyHasPhone = false;
            form.Session.Cfg.FilterPhoneInitial = "";
            run = form.Start();
            WaitUntil(() => run.IsCompleted && !form.Session.IsProcessing);
            Assert.Equal(4, form.Session.Results.Count);
        }

        [Fact]
        public void StopKeepsTheDetailStageAndContinueFinishesIt()
        {
            // A non-zero interval spaces out the details, so Stop can land after the first lead.
            SaveSession(Cfg(1), Target("1", "a", "1"), Target("2", "b", "2"), Target("3", "c", "3"));
            var plugin = new AppPlugin(Account, null);
            // Shown so that PerformClick works; it raises nothing on a control that cannot be
            // selected.
            plugin.PluginForm().Show();
            var start = Find<Button>(plugin.FrmPlugin, "BtnProses");

            start.PerformClick();
            WaitUntil(() => plugin.FrmPlugin.Session.Results.Count == 1);
            // The same button stops the run, and its text goes back to Start at once.
            start.PerformClick();
            Assert.Equal(CT.Current.Start, start.Text);
            // Waiting past the interval checks that no second lead arrives after the stop.
            var end = System.DateTime.Now.AddSeconds(1.5);
            WaitUntil(() => System.DateTime.Now > end);
            Assert.Single(plugin.FrmPlugin.Session.Results);
            plugin.PluginForm().Dispose();
            // Disposing the form saves a non-empty LastProcess, marking the unfinished detail
            // stage.
            Assert.NotEmpty(SavedSession().LastProcess);

            plugin = new AppPlugin(Account, null);
            plugin.PluginForm().Show();
            var session = plugin.FrmPlugin.Session;
            // Removes the wait so the resumed run finishes quickly.
            session.Cfg.IntervalDetailMax = 0;
            var resume = Find<Button>(plugin.FrmPlugin, "BtnContinue");
            // A session loaded with an unfinished stage shows BtnContinue.
            Assert.True(resume.Visible);
            Assert.Single(session.Results);

            resume.PerformClick();
            WaitUntil(() => !session.IsProcessing);
            // Continue adds the remaining targets in order, without adding "a" a second time.
            Assert.Equal(new[] { "a", "b", "c" }, session.Results.Select(l => l.Name));
            Assert.Equal("", SavedSession().LastProcess);
            Assert.False(resume.Visible);
            // Stop disposes the working form; the host form is disposed separately afterwards.
            plugin.Stop();
            Assert.True(plugin.FrmPlugin.IsDisposed);
            plugin.PluginForm().Dispose();
        }

        [Fact]
        public void ExportWritesHeaderAndQuotedRows()
        {
            var form = new AppPlugin(Account, null).FrmPlugin;
            form.Session.Results.Add(new Lead { Id = "1", Name = "Toko, Jaya", Phone = "62811" });
            form.Session.Results.Add(new Lead { Id = "2", Name = "Sari \"Indah\"", Phone = "62812" });
            var path = Path.Combine(Folder, "leads.csv");

            form.ExportToExcel(path);

            // A field holding a comma or a quote is wrapped in quotes, with inner quotes doubled.
            // Empty Address, Url and Keyword leave three trailing commas.
            Assert.Equal(new[] { "Id,Name,Phone,Address,Url,Keyword", "1,\"Toko, Jaya\",62811,,,", "2,\"Sari \"\"Indah\"\"\",62812,,," }, File.ReadAllLines(path));
        }

        [Fact]
        public void ResetCountZeroesTheCounters()
        {
            var plugin = new AppPlugin(Account, null);
            var session = plugin.FrmPlugin.Session;
            // The chained assignment sets all three counters to 3 before the reset.
            session.JmlInsert = session.JmlUpdate = session.JmlIgnored = 3;

            plugin.ResetCount();

            Assert.Equal((0, 0, 0), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
        }
    }
}
