/*
 * Runs a lead-collecting tool for one account and keeps its state in a per-tool JSON session file.
 * The constructor loads that file or starts a new session and shows the saved leads. Start runs
 * the list stage in the browser and then marks the session for the detail stage. GetDetail
 * downloads a JSON record for each target, filters it by phone and merges it into the results by
 * Id. The session is saved when a run ends, when options are closed and on the autosave timer, and
 * the leads can be exported as CSV.
 */
using Newtonsoft.Json;
using Sunny.UI;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public partial class FrmGaltaZa : FrmWithCallBack
    {
        /// <summary>
        /// Folder of the saved sessions, one JSON file a tool code.
        /// </summary>
        public static readonly string SessionFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Obsalin");

        public AppSession Session { get; }
        public WebView2DevToolsContext Driver { get; } = new WebView2DevToolsContext();
        public bool IsDevelopment { get; set; }
        public int ToolId { get; }
        public string ToolCode { get; }

        /// <summary>
        /// For a tool code "abc" this is abc.json in SessionFolder.
        /// </summary>
        private string SessionFile => Path.Combine(SessionFolder, ToolCode + ".json");

        public FrmGaltaZa(Account account, dynamic frmMenu)
        {
            InitializeComponent();
            ToolId = account.Id;
            ToolCode = account.Code;
            Session = File.Exists(SessionFile)
                ? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile))
                : new AppSession(ToolCode, Text, new AppSettings());
            // A saved session is never running in a new form.
            Session.IsProcessing = false;

            Result.Datas = Session.Results;
            Result.ShowDatas();
            Category.Text = Session.Category;
            LimitResults.Value = Session.TargetLimit;
            BtnProses.Text = BaseConfig<CT>.Current.Start;
            BtnExportToExcel.Visible = Result.Datas.Count > 0;
            // A non-empty LastProcess means the saved run stopped after its list stage, so it can
            // be resumed.
            BtnContinue.Visible = !string.IsNullOrEmpty(Session.LastProcess);
        }

        /// <summary>
        /// A whole run: the list stage on the listing page, then the detail stage over the targets.
        /// </summary>
        public async Task Start()
        {
            // The same text is both the search keyword and the listing address used below.
            Session.Category = Session.SearchKeyword = Category.Text;
            Session.TargetLimit = (int)LimitResults.Value;
            LockUI();
            Waiting.Visible = true;
            TimerWaiting.Start();

            GetInitialProcessData();
            try
            {
                // A bad address throws here, and the list stage is skipped.
                Browser.Source = new Uri(Session.Category);
                Session.IsStopScroll = false;
                await ScrapeList();
            }
            catch (UriFormatException e)
            {
                AddLog(e.Message, nameof(Start), true);
            }

            // A stop during the list stage has already set IsProcessing to false, so the run ends
            // without marking the session for the detail stage.
            if (!Session.IsProcessing) return;
            Session.LastProcess = Module1.SERT("ꞼꞞꞏꞿꞞꞏꞚꞒꞗ", 1205839867);
            ToggleUI();
        }

        /// <summary>
        /// Reads each target's record into a lead while the run goes on; at the end the form is idle.
        /// </summary>
        public async Task GetDetail()
        {
            // The loop runs over a snapshot of the targets, and each resume starts again from the
            // first target, so leads already read are updated by Id rather than added twice.
            var targets = Session.Targets.ToList();
            var cfg = Session.Cfg;
            // The prefix is what GetBetween takes from PhoneFormat between "##" and "#". For a
            // prefix "62" and FilterPhoneInitial "812\r\n813", the allowed prefixes are "62812"
            // and "62813".
            var prefix = cfg.PhoneFormat.GetBetween("##", "#");
            // If either the prefix or the filter list is empty, phone numbers are not filtered by
            // prefix.
            var prefixes = prefix == "" || string.IsNullOrEmpty(cfg.FilterPhoneInitial)
                ? new string[0]
                : cfg.FilterPhoneInitial.Split(new[] { "\r\n" }, StringSplitOptions.None).Select(p => prefix + p).ToArray();
            Progres.Maximum = targets.Count;
            Progres.Value = 0;

            for (var i = 0; i < targets.Count && Session.IsProcessing; i++)
            {
                var target = targets[i];
                try
                {
                    string json;
                    using (var client = new WebClient { Encoding = Encoding.UTF8 })
                        json = await client.DownloadStringTaskAsync(new Uri(target.Url));
                    var data = JsonConvert.DeserializeObject<IndonetworkUser>(json).data;
                    var address = data.showroom_address;
                    // Missing parts are dropped at the join, so no empty commas are written.
                    var parts = address == null ? new string[0] : new[] { address.addressLine1, address.addressLine2, address.locality, address.city, address.state, address.Pincode };
                    var lead = new Lead
                    {
                        Id = target.Id,
                        Name = string.IsNullOrEmpty(data.name) ? target.Name : data.name,
                        Phone = data.phone ?? "",
                        Address = string.Join(", ", parts.Where(p => !string.IsNullOrEmpty(p))),
                        Url = target.Url,
                        Keyword = target.Keyword
                    };

                    // A lead is counted as ignored if a phone is required and it has none, or if
                    // prefixes are set and its phone starts with none of them. With the prefixes
                    // above, "62811…" is ignored.
                    if ((cfg.IsSaveOnlyHasPhone && lead.Phone == "") || (prefixes.Length > 0 && !prefixes.Any(lead.Phone.StartsWith)))
                    {
                        Session.JmlIgnored++;
                    }
                    else
                    {
                        // Ids are unique in the results: a lead seen again replaces the earlier
                        // one at the same position.
                        var index = Result.Datas.FindIndex(l => l.Id == lead.Id);
                        if (index >= 0)
                        {
                            Result.Datas[index] = lead;
                            Session.JmlUpdate++;
                        }
                        else
                        {
                            Result.Datas.Add(lead);
                            Session.JmlInsert++;
                        }
                        Result.ShowDatas();
                    }
                }
                catch (Exception e)
                {
                    // A failed download or parse is only logged, and the loop moves on to the next
                    // target.
                    AddLog(target.Url + ": " + e.Message, nameof(GetDetail), true);
                }

                // Failed targets are counted too, so the bar still reaches Maximum.
                IncreaseProgress();
                // The pause comes only between targets. It lasts a random number of seconds drawn
                // from the configured minimum and maximum, times 1000 for milliseconds.
                if (i < targets.Count - 1)
                    await Task.Delay(new RandomGenerator().RandomNumber(cfg.IntervalDetailMin, cfg.IntervalDetailMax) * 1000);
            }

            // Only a loop that ran to the end clears LastProcess, so Continue is no longer
            // offered, and sets the form idle.
            if (Session.IsProcessing)
            {
                Session.LastProcess = "";
                StartProcessing();
            }
        }

        /// <summary>
        /// Logs live in the session and are written out with it.
        /// </summary>
        public void AddLog(string text, string title, bool flag)
        {
            Session.Logs.Add(new Log(DateTime.Now, text, title, flag));
        }

        /// <summary>
        /// Ends the list stage only; the run goes on.
        /// </summary>
        public void StopScrape()
        {
            Session.IsStopScroll = true;
        }

        /// <summary>
        /// Writes the session, with the results view's leads and the logs, to its file.
        /// </summary>
        /// <param name="stamp">true stamps the session's time as SetData does; false keeps the time its caller stamped</param>
        public void SaveSession(bool stamp)
        {
            // SetData sets a new time, so the earlier time is kept here and restored when stamp is
            // false.
            var lastUpdate = Session.LastUpdate;
            Session.SetData(Result.Datas, Session.Logs);
            if (!stamp) Session.LastUpdate = lastUpdate;
            // Creates the folder on the first save, and the whole file is then overwritten.
            Directory.CreateDirectory(SessionFolder);
            File.WriteAllText(SessionFile, JsonConvert.SerializeObject(Session, Formatting.Indented));
        }

        /// <summary>
        /// The insert, update and ignore counters otherwise keep growing from one run to the next.
        /// </summary>
        public void ResetCount()
        {
            Session.JmlInsert = Session.JmlUpdate = Session.JmlIgnored = 0;
        }

        /// <summary>
        /// Writes the leads as CSV, a header row and one row a lead, which Excel opens.
        /// </summary>
        public void ExportToExcel(string path)
        {
            var header = new[] { new[] { "Id", "Name", "Phone", "Address", "Url", "Keyword" } };
            var rows = Result.Datas.Select(l => new[] { l.Id, l.Name, l.Phone, l.Address, l.Url, l.Keyword });
            // UTF8Encoding(true) writes a byte order mark, so Excel reads names that are not ASCII
            // correctly.
            File.WriteAllLines(path, header.Concat(rows).Select(r => string.Join(",", r.Select(CsvField))), new UTF8Encoding(true));
        }

        private static string CsvField(string field)
        {
            field = field ?? "";
            // A field with a comma, quote or line break is quoted, and inner quotes are doubled:
            // a,"b" becomes "a,""b""". A null field is written as empty.
            return field.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? field : "\"" + field.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// The code's hidden string table is not in this source: every entry gives empty text.
        /// </summary>
        private string b(int key)
        {
            return "";
        }

        /// <summary>
        /// The same button starts and stops: while a run is going on, StartProcessing sets the form
        /// idle.
        /// </summary>
        private async void BtnProses_Click(object sender, EventArgs e)
        {
            if (Session.IsProcessing)
                StartProcessing();
            else
                await Start();
        }

        /// <summary>
        /// Resumes a saved run at its detail stage.
        /// </summary>
        private void BtnContinue_Click(object sender, EventArgs e)
        {
            ToggleUI();
        }

        private void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            // The dialog writes some options as they are edited; a cancel puts the earlier ones back.
            var cfg = JsonConvert.SerializeObject(Session.Cfg);
            using (var frm = new FrmGaltaZaSetting(Session))
                if (frm.ShowDialog(this) != DialogResult.OK) JsonConvert.PopulateObject(cfg, Session.Cfg);
            // Saves after either outcome and keeps the session's earlier time.
            SaveSession(false);
        }

        private void BtnExportToExcel_Click(object sender, EventArgs e)
        {
            // The file name offered is the tool code, for example abc.csv.
            using (var dialog = new SaveFileDialog { Filter = "CSV (*.csv)|*.csv", FileName = ToolCode + ".csv" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) ExportToExcel(dialog.FileName);
            }
        }

        private void TimerWaiting_Tick(object sender, EventArgs e)
        {
            HideWaiting();
        }

        private void timerSaveSetting_Tick(object sender, EventArgs e)
        {
            // Autosaves only while running, since only LockUI turns this timer on.
            SaveSession(true);
        }
    }
}
