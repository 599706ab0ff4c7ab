/*
 * Drives full scraping runs through HostedPlugin and checks their effect on the grid, the log, the
 * menu value, the stored lead list, the session counters, the saved session file and the controls'
 * state. The cases covered are a normal run, missing or bad input, a stop mid-run, URL filters,
 * phone-only saving, a repeated run and a restart. Each test uses a distinct account id. Test 207
 * hands its account to a second host to read back what the first one saved.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin;
using ObsalinBackend;
using Xunit;

namespace Tests
{
    public class RunTests
    {
        [Fact]
        public void ARunCollectsTheCategorysLeadsIntoTheList()
        {
            using (HostedPlugin host = HostedPlugin.Started(201))
            {
                host.Run();

                Assert.Equal(2, HostedPlugin.Ui(() => host.Control<DataGridView>("GridResult").Rows.Count));
                Assert.Equal(new[] { "Sunrise Residences", "Bayview Homes" }, host.Form.Result.Datas.Select(l => l.Name));
                // The category offers three listings; the third is logged as duplicate data, which
                // is why the grid and list hold two leads.
                Assert.Contains(host.Form.Log.Datas, l => l.Message.Contains(CT.Current.DuplicateData) && l.Message.Contains("listing-3.html"));
                // The menu value "2" equals the number of leads collected in the run.
                Assert.Equal("2", host.Menu.LastValue(host.Account));
                Assert.All(LeadLists.Read(host.List.Id), lead => Assert.Equal(2, ((Lead)lead).Progres));
                Assert.Equal(2, LeadLists.Read(host.List.Id).Count);
                Assert.Equal(2, host.Form.Session.JmlInsert);
                // The session file on disk keeps the results in the same order as the grid.
                AppSession saved = JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(host.Form.SessionFile));
                Assert.Equal(new[] { "Sunrise Residences", "Bayview Homes" }, saved.Results.Select(l => l.Name));
                Assert.True(HostedPlugin.Ui(() => host.Control<Button>("BtnExportToExcel").Visible));
                // After a run the process button shows the start text again and the category can
                // be chosen again.
                Assert.Equal(CT.Current.Start, HostedPlugin.Ui(() => host.Control<Button>("BtnProses").Text));
                Assert.True(HostedPlugin.Ui(() => host.Control<ComboBox>("Category").Enabled));
            }
        }

        [Fact]
        public void WithNoListCheckedProcessWarnsAndStartsNothing()
        {
            using (HostedPlugin host = HostedPlugin.Started(202))
            {
                // With no list checked, pressing process opens a warning form titled
                // SelectListBeforeStart, writes no log entry and does not start processing.
                host.PressProcess(checkList: false);

                Assert.False(host.Form.Session.IsProcessing);
                Assert.Empty(host.Form.Log.Datas);
                Form warning = HostedPlugin.Ui(() => Application.OpenForms.Cast<Form>().Single(f => f.Text == CT.Current.SelectListBeforeStart));
                // The warning form stays open until closed here, before the host is disposed.
                HostedPlugin.Ui(() => { warning.Close(); return 0; });
            }
        }

        [Fact]
        public void ANonNumericLimitLogsTheErrorAndLeavesTheFormReady()
        {
            using (HostedPlugin host = HostedPlugin.Started(208))
            {
                // The limit "ten" is not a number: processing logs exactly one entry and leaves
                // the button and category enabled.
                HostedPlugin.Ui(() => host.Control<TextBox>("LimitResults").Text = "ten");
                host.PressProcess();

                Assert.False(host.Form.Session.IsProcessing);
                Assert.Single(host.Form.Log.Datas);
                Assert.True(HostedPlugin.Ui(() => host.Control<Button>("BtnProses").Enabled));
                Assert.True(HostedPlugin.Ui(() => host.Control<ComboBox>("Category").Enabled));
            }
        }

        [Fact]
        public void PressingTheButtonDuringTheDetailsStopsTheRun()
        {
            using (HostedPlugin host = HostedPlugin.Started(203))
            {
                host.PressProcess();
                // The progress bar becomes visible once the run reaches the details stage; a
                // second click on the same button then stops it.
                HostedPlugin.WaitFor(() => host.Control<ProgressBar>("Progres").Visible);
                HostedPlugin.Ui(() => { host.Control<Button>("BtnProses").PerformClick(); return 0; });
                // The fixed wait lets the stopped run finish before its state is checked; fewer
                // than two leads should be kept.
                Thread.Sleep(8000);

                Assert.False(host.Form.Session.IsProcessing);
                Assert.True(host.Form.Result.Datas.Count < 2);
                Assert.Equal(CT.Current.Start, HostedPlugin.Ui(() => host.Control<Button>("BtnProses").Text));
                Assert.True(HostedPlugin.Ui(() => host.Control<ComboBox>("Category").Enabled));
            }
        }

        [Fact]
        public void AFilteredListingPageCollectsNoLead()
        {
            using (HostedPlugin host = HostedPlugin.Started(204))
            {
                // The wildcard pattern matches the category's listing page, so no targets are
                // found and nothing is saved.
                host.Form.Session.Cfg.FilterUrls = "*/list-1H-1.html";
                host.Run();

                Assert.Empty(host.Form.Session.Targets);
                Assert.Empty(host.Form.Result.Datas);
                Assert.Empty(LeadLists.Read(host.List.Id));
                Assert.Equal(CT.Current.Start, HostedPlugin.Ui(() => host.Control<Button>("BtnProses").Text));
            }
        }

        [Fact]
        public void AListingThatFailsToLoadEndsTheRunWithTheLeadsSoFar()
        {
            using (HostedPlugin host = HostedPlugin.Started(209))
            {
                // Filtering listing-2.html ends the run after the first lead, and only Sunrise
                // Residences is kept.
                host.Form.Session.Cfg.FilterUrls = "*/listing-2.html";
                host.Run();

                Assert.Equal(new[] { "Sunrise Residences" }, host.Form.Result.Datas.Select(l => l.Name));
                Assert.Single(LeadLists.Read(host.List.Id));
                Assert.Equal(CT.Current.Start, HostedPlugin.Ui(() => host.Control<Button>("BtnProses").Text));
                Assert.True(HostedPlugin.Ui(() => host.Control<ComboBox>("Category").Enabled));
            }
        }

        [Fact]
        public void LeadsWithoutAPhoneAreIgnoredWhenOnlyPhonesAreSaved()
        {
            using (HostedPlugin host = HostedPlugin.Started(205))
            {
                // With phone-only saving, both leads count as ignored and none is inserted.
                host.Form.Session.Cfg.IsSaveOnlyHasPhone = true;
                host.Run();

                Assert.Equal(2, host.Form.Session.JmlIgnored);
                Assert.Equal(0, host.Form.Session.JmlInsert);
                Assert.Empty(LeadLists.Read(host.List.Id));
            }
        }

        [Fact]
        public void ASecondRunOverTheSameLeadsUpdatesThem()
        {
            using (HostedPlugin host = HostedPlugin.Started(206))
            {
                host.Run();
                // Because the counters reflect the last run only (JmlInsert was 2 after one run),
                // the second run shows 2 updates, 0 inserts and still two leads in the list.
                host.Run();

                Assert.Equal(2, host.Form.Session.JmlUpdate);
                Assert.Equal(0, host.Form.Session.JmlInsert);
                Assert.Equal(2, LeadLists.Read(host.List.Id).Count);
            }
        }

        [Fact]
        public async Task StartReadsTheSavedResultsBack()
        {
            Account account;
            using (HostedPlugin first = HostedPlugin.Started(207))
            {
                first.Run();
                // The account outlives the disposed first host, so a second host can start with
                // the same session file.
                account = first.Account;
            }
            using (HostedPlugin second = new HostedPlugin(account))
            {
                await second.Start();

                Assert.Equal(2, HostedPlugin.Ui(() => second.Control<DataGridView>("GridResult").Rows.Count));
                Assert.Equal(new[] { "Sunrise Residences", "Bayview Homes" }, second.Form.Result.Datas.Select(l => l.Name));
            }
        }
    }
}
