/*
 * Runs a paged listing scrape for one account and keeps its state in an AppSession that is written
 * to a JSON file per tool and account. Start reloads that file, fills the result grid and offers
 * the host's lead lists. The process button toggles between starting a run and stopping one.
 * GetList walks listing pages into Session.Targets. Leads collected in Result are handed to the
 * chosen lists by SaveToDb, and timers save the session and the leads in the background.
 */
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using ObsalinBackend;
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public partial class FrmGaldaZo : FrmWithCallBack
    {
        /// <summary>
        /// Supplies the Code that keys the session and the file name, and is passed to the host
        /// menu and to the list lookups.
        /// </summary>
        public readonly Account Account;

        /// <summary>
        /// Typed dynamic, so ResetCount resolves its member at run time; a missing member fails
        /// only when ResetCount runs.
        /// </summary>
        public readonly dynamic FrmMenu;

        /// <summary>
        /// Selects which App.ProsesCode entries (ListUrl, ListItem, ListData) this form reads.
        /// </summary>
        public readonly int ToolId = 1;

        /// <summary>
        /// Used both as the session's tool name and in the file name, as in
        /// "GaldaZo-&lt;code&gt;-&lt;id&gt;.json".
        /// </summary>
        public readonly string ToolName = "GaldaZo";

        private readonly bool IsDevelopment = false;

        /// <summary>
        /// Start replaces this object with the deserialised one when a saved file exists.
        /// </summary>
        public AppSession Session;

        /// <summary>
        /// Its Datas list is what SaveSession stores and what SaveToDb walks.
        /// </summary>
        public readonly GridData<Lead> Result;

        public readonly GridData<Log> Log;

        /// <summary>
        /// Countdown shown in Waiting; each TimerWaiting tick lowers it by one.
        /// </summary>
        private int waitingSeconds;

        public FrmGaldaZo(Account account, dynamic frmMenu)
        {
            InitializeComponent();
            Account = account;
            FrmMenu = frmMenu;
            // A fresh session with default settings, used until Start loads a saved one.
            Session = new AppSession(account.Code, ToolName, new AppSettings());
            Result = new GridData<Lead>(GridResult);
            Log = new GridData<Log>(GridLog);
        }

        /// <summary>
        /// Fetched from Browser on each use rather than kept in a field.
        /// </summary>
        private WebView2DevToolsContext Driver => Browser.Driver;

        /// <summary>
        /// One file per tool and account under the user's application-data folder.
        /// </summary>
        public string SessionFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Obsalin", ToolName + "-" + Account.Code + "-" + Account.Id + ".json");

        /// <summary>
        /// Reads the saved session back when there is one (an unreadable file throws), shows its
        /// results, offers the host's lists and resumes a run that stopped before its details.
        /// </summary>
        public void Start()
        {
            // Without a saved file, the session from the constructor stays and no result rows are
            // added.
            if (File.Exists(SessionFile))
            {
                Session = JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile));
                // The grid data now starts from the saved results, so later saves and SaveToDb
                // include them.
                Result.Datas = Session.Results;
                foreach (Lead lead in Result.Datas)
                {
                    // Each row gets a new TabResult, so the column widths come from its defaults.
                    AddResultRow(lead, new TabResult());
                }
            }
            // Each list becomes a node keyed by its Id, with its Name as the text.
            foreach (LeadList list in LeadLists.Of(Account))
            {
                SaveToList.Nodes.Add(list.Id, list.Name);
            }
            // Runs whether or not a session was restored.
            SetProcessUI();
        }

        /// <summary>
        /// Sends the host menu the count that a new run sends at its start.
        /// </summary>
        public void ResetCount()
        {
            // The call site is built on the first call only and reused afterwards.
            if (ResetCountSite.MenuCount == null)
            {
                // The member name comes from Module1.SERT, and its result is discarded. The form
                // is the binding context, and the last argument is bound as a constant.
                ResetCountSite.MenuCount = CallSite<Action<CallSite, object, Account, string>>.Create(
                    Microsoft.CSharp.RuntimeBinder.Binder.InvokeMember(
                        CSharpBinderFlags.ResultDiscarded,
                        Module1.SERT("₤ₒ₃₺ₒₙ₂₣ₘₘₛ₃\u209E₇", 239542519),
                        null,
                        typeof(FrmGaldaZo),
                        new CSharpArgumentInfo[]
                        {
                            CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null),
                            CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType, null),
                            CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType | CSharpArgumentInfoFlags.Constant, null)
                        }));
            }
            // Calls through the cached site with the menu object, the account and a fixed string.
            ResetCountSite.MenuCount.Target(ResetCountSite.MenuCount, FrmMenu, Account, Module1.SERT("૧", 1994197719));
        }

        private void AddLog(string message, string type, bool writeConsole)
        {
            // The entry goes to Log.Datas, which is saved with the session, and to the visible
            // grid. It is printed to the console only when writeConsole is set.
            Log log = new Log { Time = DateTime.Now, Type = type, Message = message };
            this.Log.Datas.Add(log);
            GridLog.Rows.Add(log.Time, log.Type, log.Message);
            if (writeConsole)
            {
                Console.WriteLine(log.Time + " " + log.Type + " " + log.Message);
            }
        }

        private void AddResultRow(Lead lead, TabResult tabResult)
        {
            // The widths are set again from tabResult before every row. The search column shows
            // the lead's Category.
            colName.Width = tabResult.Name;
            colPhone.Width = tabResult.Phone;
            colCity.Width = tabResult.City;
            colAddress.Width = tabResult.Address;
            colSearch.Width = tabResult.Search;
            colCountry.Width = tabResult.Country;
            GridResult.Rows.Add(lead.Name, lead.Phone, lead.City, lead.Address, lead.Category, lead.Country);
        }

        private void SaveSession(bool showLog)
        {
            // Passes the current results and logs to the session before serialising it.
            // CreateDirectory makes the folder on the first save, and WriteAllText replaces the
            // whole file.
            Session.SetData(Result.Datas, Log.Datas);
            Directory.CreateDirectory(Path.GetDirectoryName(SessionFile));
            File.WriteAllText(SessionFile, JsonConvert.SerializeObject(Session));
            if (showLog)
            {
                AddLog("Session saved", "Info", false);
            }
        }

        private void ShowWaiting(int seconds)
        {
            // Calling this again restarts the countdown from the new value.
            waitingSeconds = seconds;
            Waiting.Text = seconds.ToString();
            Waiting.Visible = true;
            TimerWaiting.Start();
        }

        private void TimerWaiting_Tick(object sender, EventArgs e)
        {
            // For example, ShowWaiting(3) shows 3, then 2, 1 and 0; at 0 the tick calls
            // ProcessStop.
            waitingSeconds--;
            Waiting.Text = waitingSeconds.ToString();
            if (waitingSeconds <= 0)
            {
                ProcessStop();
            }
        }

        private async void BtnProses_Click(object sender, EventArgs e)
        {
            // While a run is active the same button stops it. Otherwise ProcessStart runs, and
            // GetList starts only if the session is still processing afterwards.
            if (Session.IsProcessing)
            {
                StopScrape();
                return;
            }
            await ProcessStart();
            if (Session.IsProcessing)
            {
                GetList();
            }
        }

        /// <summary>
        /// The list phase: reads the category's listing page by page into the targets, then hands
        /// the run to the detail phase.
        /// </summary>
        private async void GetList()
        {
            // Records the stage reached (1 navigate, 2 read items, 3 wait) so that the error log
            // can name it.
            int step = 0;
            try
            {
                SetUrlFilter();
                // The limit is checked only between pages, so one page can overshoot it. For
                // example, with a limit of 50 and 45 targets, a page with 20 new URLs leaves 65.
                while (Session.IsProcessing && !Session.IsStopScroll && Session.Targets.Count < Session.TargetLimit)
                {
                    step = 1;
                    // Fills the URL template with the category id and the current page, and passes
                    // 30000 as the wait limit.
                    await Browser.NavigateAndWaitAsync(string.Format(App.ProsesCode(ToolId, "ListUrl"), GetCategoryId(Session.Category), Session.Page), 30000);
                    step = 2;
                    HtmlElement[] items = await Driver.XPathAsync(App.ProsesCode(ToolId, "ListItem"));
                    // An empty page ends the loop after this pass, which still advances Page and
                    // waits.
                    if (items.Length == 0)
                    {
                        Session.IsStopScroll = true;
                    }
                    foreach (HtmlElement item in items)
                    {
                        LeadTarget target = await item.EvaluateFunctionAsync<LeadTarget>(App.ProsesCode(ToolId, "ListData"), item);
                        // Deduplicates by Url, so a listing repeated on later pages is kept once.
                        if (!Session.Targets.Any(t => t.Url == target.Url))
                        {
                            Session.Targets.Add(target);
                        }
                    }
                    // The page number lives in the session, so a saved session resumes at the next
                    // page.
                    Session.Page++;
                    step = 3;
                    // The delay is in seconds, drawn from the configured range. It is shown as a
                    // countdown and awaited in milliseconds: for example, 5 gives 5000 ms.
                    int delay = new RandomGenerator().RandomNumber(Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax);
                    ShowWaiting(delay);
                    await Task.Delay(delay * 1000);
                }
                // Reached only when the loop ends without an error: marks the last process, saves
                // without logging and refreshes the UI.
                Session.LastProcess = Module1.SERT("ἥἇ\u1F16ἦἇ\u1F16ἃἋἎ", 1399529314);
                SaveSession(false);
                SetProcessUI();
            }
            catch (Exception ex)
            {
                // Logs the step and the message, also to the console, then resets; the session is
                // not saved on this path.
                AddLog(string.Format(Module1.SERT("ᑵᑗᑆᑶᑗᑆᑓᑛᑞᐒᑁᑆᑗᑂᐒᑉᐂᑏᐒᐈᐒᑉᐃᑏ", 109646898), step, ex.Message), Module1.SERT("꧇꧰꧰ꧭ꧰", 78424450), true);
                ProcessReset();
            }
        }

        private async void GetDetail()
        {
            // The driver is initialised with an empty argument before the filter is set and
            // scraping starts.
            await Browser.InitDriver("");
            SetUrlFilter();
            StartScrape();
        }

        private void StopScrape()
        {
            // Stops first, then hands the pending leads to the lists, then resets.
            ProcessStop();
            SaveToDb();
            ProcessReset();
        }

        private void timerSaveSetting_Tick(object sender, EventArgs e)
        {
            // Saves without adding a log line, so frequent ticks do not flood the log.
            SaveSession(false);
        }

        private void timerSaveToDb_Tick(object sender, EventArgs e)
        {
            SaveToDb();
        }

        /// <summary>
        /// Hands every lead not yet saved to each chosen list; with IsSaveOnlyHasPhone a lead
        /// without a phone is skipped and counted as ignored.
        /// </summary>
        private void SaveToDb()
        {
            // Every lead visited is set to 2 at the end of its pass, so later calls skip it,
            // including one counted as ignored.
            foreach (Lead lead in Result.Datas.Where(x => x.Progres < 2))
            {
                if (Session.Cfg.IsSaveOnlyHasPhone && lead.Phone.IsNullOrEmpty())
                {
                    Session.JmlIgnored++;
                }
                else
                {
                    // Counts are per list: a lead saved to two lists adds two to the insert and
                    // update totals. A true result counts as an insert, and a false one as an
                    // update.
                    foreach (string listId in Session.ListIds)
                    {
                        if (LeadLists.Save(listId, lead.ExtId, lead))
                        {
                            Session.JmlInsert++;
                        }
                        else
                        {
                            Session.JmlUpdate++;
                        }
                    }
                }
                lead.Progres = 2;
            }
        }

        private Task ProcessStart()
        {
            // The returned task completes when the state machine finishes. State -1 means the
            // machine has not resumed yet.
            ProcessStartStateMachine stateMachine = new ProcessStartStateMachine();
            stateMachine.Builder = AsyncTaskMethodBuilder.Create();
            stateMachine.FrmPlugin = this;
            stateMachine.State = -1;
            stateMachine.Builder.Start(ref stateMachine);
            return stateMachine.Builder.Task;
        }

        private sealed partial class ProcessStartStateMachine
        {
            public int State;

            public AsyncTaskMethodBuilder Builder;

            public FrmGaldaZo FrmPlugin;

            private int step;

            private Exception error;

            /// <summary>
            /// Holds the pending bool result across the driver wait so that the run can continue
            /// after it.
            /// </summary>
            private TaskAwaiter<bool> initDriverAwaiter;
        }

        private string GetCategoryId(string Category)
        {
            string result = "";
            // Matching is exact and case-sensitive, and the first matching branch decides the id.
            if (Category == "Residential for Sale") result = "1H";
            else if (Category == "Residential Resale") result = "1";
            else if (Category == global::Module1.SERT("ﵞﵩﵥﴦﴼﵙﵤﵹﵿﵩﵨﵵﵪﵹﴼﵟﵳﵲﵸﵳﵯ", 433323292)) result = "1W";
            else if (Category == "Residential Lease") result = "2";
            else if (Category == global::Module1.SERT("‛\u202C†\u2063⁹\u200B‼\u202D‸‰‵", 1644109913)) result = global::Module1.SERT("⢤⢳⢿⣹⢶⢴⢩⢶⢣⢴⢲⢿⢒⢿⢶⢣⣻⢔⢃⢒⢇⢏⢊⣠⢵⢩⢴⢲⢄⢿⣻⢨⢣⢱⢣⢵⢲⣠⢪⢯⢵⢲⢯⢨⢡⢒⢿⢶⢣⣻⢕⢇⢊⢃⣠⢥⢩⢨⢢⢩⢖⢴⢩⢶⢣⢴⢲⢿⢒⢿⢶⢣⣻⢅⢉⢈⢂⢉⣣⣴⢅⢇⢖⢒", 628566214);
            else if (Category == "Residential Pre-Selling") result = "13";
            else if (Category == "Residential New Project Sale") result = "13A";
            else if (Category == "Residential New Project Lease") result = "13B";
            else if (Category == "Residential Room-Rental") result = "13C";
            else if (Category == "Commercial Resale") result = "14b";
            else if (Category == global::Module1.SERT("⮼⮋⮀⮚⯔⯎⮭⮁⮀⮊⮁", 940256238)) result = "14";
            else if (Category == "Commercial Lease") result = "15";
            else if (Category == "Etc/Others") result = global::Module1.SERT("ﺚﺍﺆﺜﻗﺘﺚﺇﺘﺍﺚﺜﺑﺼﺑﺘﺍﻕﺤﺩﺦﺬﺭﺬﻎﺛﺇﺚﺜﺪﺑﻕﺆﺍﺟﺍﺛﺜﻎﺄﺁﺛﺜﺁﺆﺏﺼﺑﺘﺍﻕﺺﺭﺦﺼﻎﺋﺇﺆﺌﺇﺸﺚﺇﺘﺍﺚﺜﺑﺼﺑﺘﺍﻕﺫﺧﺦﺬﺧﻍﻚﺫﺩﺸﺼ", 764870376);
            else if (Category == global::Module1.SERT("⛬⛛⛐⛊⚄⚞⛻⛆⛛⛝⛋⛊⛗⛈⛛⚞⛽⛑⛐⛚⛑⛍", 2056005310)) result = "15B";
            else if (Category == global::Module1.SERT("⚦⚑⚚⚀⛎⛔⚦⚑⚀⚕⚝⚘", 1982670580)) result = "15C";
            else if (Category == "Commercial New Project Lease") result = "15D";
            else if (Category == "Residential Resale/350k+") result = "16";
            else if (Category == global::Module1.SERT("ㄣㄔㄟㄅㅋㅑㄸㄟㄕ\u3104\u3102ㄅ\u3103ㄘㄐㄝ", 1004024177)) result = "16A";
            else if (Category == "Residential Sale/350k+") result = "16C";
            else if (Category == "Residential Resale/350k+") result = "16B";
            // An unmatched label returns an empty string, which goes into the list URL as the
            // category.
            return result;
        }
    }
}
