/*
 * Runs the start of a processing run on the form as an async state machine. On first entry it
 * checks that a target list is chosen, copies the form's settings into Session, clears the logs,
 * results and targets, locks the controls, starts the save timers, saves the session and then
 * awaits Browser.InitDriver. The step field records how far the run got, so any exception is
 * logged with that number before ProcessReset is called. The dynamic call sites in the nested
 * static classes are built on first use and reused after that.
 */
using Microsoft.CSharp.RuntimeBinder;
using Sunny.UI;
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Obsalin
{
    public partial class FrmGaldaZo : FrmWithCallBack
    {
        private static class p
        {
            public static CallSite<Action<CallSite, FrmGaldaZo, Account, object>> go;
        }
        private static class ResetCountSite
        {
            public static CallSite<Action<CallSite, object, Account, string>> MenuCount;
        }
        /// <summary>
        /// Holds the call site used when a run starts, so the runtime binder is set up only once.
        /// </summary>
        private static class ProcessStartSite
        {
            public static CallSite<Action<CallSite, object, Account, string>> MenuCount;
        }
        private static class u
        {
            public static CallSite<Action<CallSite, object, Account, string>> gt;
        }
        private sealed partial class ProcessStartStateMachine : IAsyncStateMachine
        {
            /// <summary>
            /// A State of 0 means the method is resuming after the InitDriver await. Any other
            /// value means this is the first entry, which runs the whole setup.
            /// </summary>
            void IAsyncStateMachine.MoveNext()
            {
                int state = this.State;
                try
                {
                    // Resets step on first entry, so a failure before the list check is logged as
                    // step 0.
                    if (state != 0)
                    {
                        this.step = 0;
                    }
                    try
                    {
                        TaskAwaiter<bool> awaiter;
                        if (state == 0)
                        {
                            // Resuming: the stored awaiter is taken and its field cleared, and
                            // State is set to -1 (running) before GetResult, so an exception from
                            // InitDriver reaches the inner catch.
                            awaiter = this.initDriverAwaiter;
                            this.initDriverAwaiter = default(TaskAwaiter<bool>);
                            this.State = state = -1;
                            awaiter.GetResult();
                        }
                        else
                        {
                            this.step = 1;
                            // With no list text the run is refused with a warning. Nothing in
                            // Session changes and the task still completes normally.
                            if (string.IsNullOrEmpty(this.FrmPlugin.SaveToList.Text))
                            {
                                this.FrmPlugin.ShowWarningDialog(BaseConfig<CT>.Current.SelectListBeforeStart, false);
                            }
                            else
                            {
                                this.step = 2;
                                this.FrmPlugin.BtnProses.Enabled = false;
                                this.step = 3;
                                this.FrmPlugin.Session.Category = this.FrmPlugin.Category.Text;
                                // Convert.ToInt32 throws on text that is not a number. That lands
                                // in the inner catch and is logged as step 3.
                                this.FrmPlugin.Session.TargetLimit = Convert.ToInt32(this.FrmPlugin.LimitResults.Text);
                                this.FrmPlugin.Session.IsDebug = this.FrmPlugin.IsDebug.Checked;
                                this.FrmPlugin.Session.IsLoadImage = this.FrmPlugin.IsLoadImages.Checked;
                                this.step = 4;
                                this.FrmPlugin.Session.LastProcess = Module1.SERT("", 1936079806);
                                this.FrmPlugin.AddLog(BaseConfig<CT>.Current.Starting, Module1.SERT("囪囍囅囌", 1860523683), true);
                                // The call site is created on the first run and reused on later
                                // runs.
                                if (ProcessStartSite.MenuCount == null)
                                {
                                    ProcessStartSite.MenuCount = CallSite<Action<CallSite, object, Account, string>>.Create(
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
                                // Binds at runtime against the actual type of FrmMenu, passing the
                                // account and a constant string. If the member cannot be bound,
                                // the binder exception is caught and logged as step 4.
                                ProcessStartSite.MenuCount.Target(ProcessStartSite.MenuCount, this.FrmPlugin.FrmMenu, this.FrmPlugin.Account, Module1.SERT("૧", 1994197719));
                                this.FrmPlugin.Log.ClearData();
                                this.FrmPlugin.Result.ClearData();
                                this.FrmPlugin.Session.Targets.Clear();
                                // One particular limit text is swapped for another before the
                                // limit is parsed a second time below. The TargetLimit set here
                                // can therefore differ from the one set at step 3.
                                if (this.FrmPlugin.LimitResults.Text == Module1.SERT("㖾", 881931662))
                                {
                                    this.FrmPlugin.LimitResults.Text = Module1.SERT("\uED3B\uED3A", 1504898314);
                                }
                                this.FrmPlugin.Session.SearchKeyword = "";
                                // Category and TargetLimit are assigned again after the swap
                                // above, so these later values are the ones the run uses.
                                this.FrmPlugin.Session.Category = this.FrmPlugin.Category.Text;
                                this.FrmPlugin.Session.TargetLimit = Convert.ToInt32(this.FrmPlugin.LimitResults.Text);
                                // Collects the Name of every checked node at any depth. The next
                                // query applies the same filter to the same tree for Text, so the
                                // two lists line up by index while the checks stay unchanged.
                                this.FrmPlugin.Session.ListIds = (from n in TreeviewHelper.Descendants(this.FrmPlugin.SaveToList.Nodes)
                                                           where n.Checked
                                                           select n.Name).ToList();
                                this.FrmPlugin.Session.ListIdsStr = (from n in TreeviewHelper.Descendants(this.FrmPlugin.SaveToList.Nodes)
                                                              where n.Checked
                                                              select n.Text).ToList();
                                this.FrmPlugin.Session.IsDebug = this.FrmPlugin.IsDebug.Checked;
                                this.FrmPlugin.Category.Enabled = false;
                                this.FrmPlugin.LimitResults.Enabled = false;
                                this.FrmPlugin.SaveToList.Enabled = false;
                                this.FrmPlugin.BtnAddList.Enabled = false;
                                this.FrmPlugin.BtnRefreshList.Enabled = false;
                                this.FrmPlugin.BtnOtherOptions.Enabled = false;
                                this.FrmPlugin.BtnActions.Enabled = false;
                                this.FrmPlugin.Progres.Visible = false;
                                this.FrmPlugin.BtnExportToExcel.Visible = this.FrmPlugin.Result.Datas.Count > 0;
                                this.FrmPlugin.Session.Page = 1;
                                this.FrmPlugin.Session.ScrollKe = 1;
                                // Marks the run as active and allows scrolling, while the process
                                // button now shows the Stop text.
                                this.FrmPlugin.Session.IsProcessing = true;
                                this.FrmPlugin.Session.IsStopScroll = false;
                                this.FrmPlugin.BtnProses.Text = BaseConfig<CT>.Current.Stop;
                                this.FrmPlugin.Session.JmlInsert = 0;
                                this.FrmPlugin.Session.JmlUpdate = 0;
                                this.FrmPlugin.Session.JmlIgnored = 0;
                                // The timers are enabled before the session is saved, with
                                // LastUpdate set to the current time.
                                this.step = 5;
                                this.FrmPlugin.timerSaveSetting.Enabled = true;
                                this.FrmPlugin.timerSaveToDb.Enabled = true;
                                this.FrmPlugin.Session.LastUpdate = DateTime.Now;
                                this.FrmPlugin.SaveSession(false);
                                this.step = 6;
                                // If InitDriver has not finished, State becomes 0, the awaiter is
                                // stored and the builder schedules MoveNext to resume. The method
                                // then returns with the task still pending. The bool result is
                                // never read.
                                awaiter = this.FrmPlugin.Browser.InitDriver("").GetAwaiter();
                                if (!awaiter.IsCompleted)
                                {
                                    this.State = state = 0;
                                    this.initDriverAwaiter = awaiter;
                                    ProcessStartStateMachine machine = this;
                                    this.Builder.AwaitUnsafeOnCompleted(ref awaiter, ref machine);
                                    return;
                                }
                                // InitDriver finished at once. GetResult rethrows any failure into
                                // the inner catch.
                                awaiter.GetResult();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Keeps the exception and logs a message built from step and the
                        // exception's message, then calls ProcessReset.
                        this.error = ex;
                        string message = string.Format(Module1.SERT("ﵖﵱﵤﵷﵱﵖﵦﵷﵤﵵﵠﴥﵶﵱﵠﵵﴥﵾﴵﵸﴥ﴿ﴥﵾﴴﵸ", 92601605), this.step, this.error.Message);
                        this.FrmPlugin.AddLog(message, Module1.SERT("\uE171\uE146\uE146\uE15B\uE146", 1386406196), true);
                        this.FrmPlugin.ProcessReset();
                    }
                }
                catch (Exception exception)
                {
                    // Reached only when the inner catch itself throws, for example from AddLog or
                    // ProcessReset. The returned task then faults.
                    this.State = -2;
                    this.Builder.SetException(exception);
                    return;
                }
                // Completes the task when the run was refused, when it started and InitDriver
                // finished, or when a failure was handled in the inner catch.
                this.State = -2;
                this.Builder.SetResult();
            }
            [DebuggerHidden]
            void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
            {
            }
        }
    }
}
