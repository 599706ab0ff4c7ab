/*
 * Test helper that hosts the plug-in the way Host.Program.Load builds it, with every form call
 * sent to one background STA thread that runs a message loop. A hidden form owned by that thread
 * is the Invoke target, so Ui runs a delegate there and hands back its result. WaitFor polls
 * through Ui every 200 ms and fails the test after 90 seconds. Tests are not run in parallel
 * because all hosts share this thread and the static lead lists and code registry.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Obsalin;
using ObsalinBackend;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>The plug-in as the host example joins it, on one UI thread with a message loop.</summary>
    internal sealed class HostedPlugin : IDisposable
    {
        /// <summary>
        /// Created on the first use of the class.
        /// </summary>
        private static readonly Form uiThread = StartUiThread();

        public readonly Account Account;
        public readonly FrmMenu Menu = new FrmMenu();
        public readonly AppPlugin Plugin;

        public HostedPlugin(Account account)
        {
            Account = account;
            // Runs on the UI thread so the form and its controls are created there.
            Plugin = Ui(() => Host.Program.Load(account, Menu));
        }

        /// <summary>A new account with one lead list and no saved session, its plug-in started.</summary>
        public static HostedPlugin Started(int accountId)
        {
            Account account = new Account { Code = "test", Id = accountId };
            // List calls Single(), so each test needs an accountId no other test has used.
            LeadLists.Add(account, "Test leads");
            HostedPlugin host = new HostedPlugin(account);
            // Comes after construction because the path is read from the form; File.Delete does
            // not throw when the file is absent.
            System.IO.File.Delete(host.Form.SessionFile);
            // Wait blocks only the test thread, so the UI thread stays free to finish the start.
            host.Start().Wait();
            return host;
        }

        public FrmGaldaZo Form => Plugin.FrmPlugin;

        public LeadList List => LeadLists.Of(Account).Single();

        public System.Threading.Tasks.Task Start() => Ui(() =>
        {
            System.Threading.Tasks.Task started = Plugin.Start();
            Plugin.PluginForm().Show();
            return started;
        });

        /// <summary>
        /// Searches nested controls as well; throws unless exactly one control has the name.
        /// </summary>
        public T Control<T>(string name) where T : Control => (T)Form.Controls.Find(name, true).Single();

        /// <summary>Checks the list, picks the demo category, sets the waits to 0 and presses Process.</summary>
        public void PressProcess(bool checkList = true)
        {
            Ui(() =>
            {
                AppSettings cfg = Form.Session.Cfg;
                cfg.IntervalNextPageMin = cfg.IntervalNextPageMax = cfg.IntervalDetailMin = cfg.IntervalDetailMax = 0;
                Control<TreeView>("SaveToList").Nodes[0].Checked = checkList;
                Control<ComboBox>("Category").SelectedItem = "Residential for Sale";
                Control<Button>("BtnProses").PerformClick();
                // The value only satisfies Ui's Func<T>.
                return 0;
            });
        }

        public void Run()
        {
            PressProcess();
            WaitFor(() => !Form.Session.IsProcessing);
        }

        /// <summary>
        /// Invoke blocks until the delegate has run on the UI thread and rethrows its exceptions
        /// here.
        /// </summary>
        public static T Ui<T>(Func<T> action) => (T)uiThread.Invoke(action);

        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!Ui(condition))
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(90), "timed out");
                Thread.Sleep(200);
            }
        }

        public void Dispose()
        {
            Ui(() =>
            {
                // Disposing the template window also disposes the plug-in form it holds.
                Plugin.PluginForm().Dispose();
                return 0;
            });
        }

        private static Form StartUiThread()
        {
            Form form = null;
            ManualResetEventSlim ready = new ManualResetEventSlim();
            Thread thread = new Thread(() =>
            {
                form = new Form();
                // Reading Handle creates the window on this thread, so Invoke has a target before
                // ready is set.
                _ = form.Handle;
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            // WinForms controls need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            return form;
        }
    }
}
