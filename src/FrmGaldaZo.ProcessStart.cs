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
        private static class q
        {
            public static CallSite<Action<CallSite, object, Account, string>> gp;
        }
        private static class t
        {
            public static CallSite<Action<CallSite, object, Account, string>> gs;
        }
        private static class u
        {
            public static CallSite<Action<CallSite, object, Account, string>> gt;
        }
        private sealed partial class al : IAsyncStateMachine
        {
            void IAsyncStateMachine.MoveNext()
            {
                int state = this.pw;
                try
                {
                    if (state != 0)
                    {
                        this.pz = 0;
                    }
                    try
                    {
                        TaskAwaiter<bool> awaiter;
                        if (state == 0)
                        {
                            awaiter = this.qb;
                            this.qb = default(TaskAwaiter<bool>);
                            this.pw = state = -1;
                            awaiter.GetResult();
                        }
                        else
                        {
                            this.pz = 1;
                            if (string.IsNullOrEmpty(this.py.SaveToList.Text))
                            {
                                this.py.ShowWarningDialog(BaseConfig<CT>.Current.SelectListBeforeStart, false);
                            }
                            else
                            {
                                this.pz = 2;
                                this.py.BtnProses.Enabled = false;
                                this.pz = 3;
                                this.py.Session.Category = this.py.Category.Text;
                                this.py.Session.TargetLimit = Convert.ToInt32(this.py.LimitResults.Text);
                                this.py.Session.IsDebug = this.py.IsDebug.Checked;
                                this.py.Session.IsLoadImage = this.py.IsLoadImages.Checked;
                                this.pz = 4;
                                this.py.Session.LastProcess = Module1.SERT("", 1936079806);
                                this.py.AddLog(BaseConfig<CT>.Current.Starting, Module1.SERT("囪囍囅囌", 1860523683), true);
                                if (t.gs == null)
                                {
                                    t.gs = CallSite<Action<CallSite, object, Account, string>>.Create(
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
                                t.gs.Target(t.gs, this.py.FrmMenu, this.py.Account, Module1.SERT("૧", 1994197719));
                                this.py.Log.ClearData();
                                this.py.Result.ClearData();
                                this.py.Session.Targets.Clear();
                                if (this.py.LimitResults.Text == Module1.SERT("㖾", 881931662))
                                {
                                    this.py.LimitResults.Text = Module1.SERT("\uED3B\uED3A", 1504898314);
                                }
                                this.py.Session.SearchKeyword = "";
                                this.py.Session.Category = this.py.Category.Text;
                                this.py.Session.TargetLimit = Convert.ToInt32(this.py.LimitResults.Text);
                                this.py.Session.ListIds = (from n in TreeviewHelper.Descendants(this.py.SaveToList.Nodes)
                                                           where n.Checked
                                                           select n.Name).ToList<string>();
                                this.py.Session.ListIdsStr = (from n in TreeviewHelper.Descendants(this.py.SaveToList.Nodes)
                                                              where n.Checked
                                                              select n.Text).ToList<string>();
                                this.py.Session.IsDebug = this.py.IsDebug.Checked;
                                this.py.Category.Enabled = false;
                                this.py.LimitResults.Enabled = false;
                                this.py.SaveToList.Enabled = false;
                                this.py.BtnAddList.Enabled = false;
                                this.py.BtnRefreshList.Enabled = false;
                                this.py.BtnOtherOptions.Enabled = false;
                                this.py.BtnActions.Enabled = false;
                                this.py.Progres.Visible = false;
                                this.py.BtnExportToExcel.Visible = this.py.Result.Datas.Count > 0;
                                this.py.Session.Page = 1;
                                this.py.Session.ScrollKe = 1;
                                this.py.Session.IsProcessing = true;
                                this.py.Session.IsStopScroll = false;
                                this.py.BtnProses.Text = BaseConfig<CT>.Current.Stop;
                                this.py.Session.JmlInsert = 0;
                                this.py.Session.JmlUpdate = 0;
                                this.py.Session.JmlIgnored = 0;
                                this.pz = 5;
                                this.py.timerSaveSetting.Enabled = true;
                                this.py.timerSaveToDb.Enabled = true;
                                this.py.Session.LastUpdate = DateTime.Now;
                                this.py.SaveSession(false);
                                this.pz = 6;
                                awaiter = this.py.Browser.InitDriver("").GetAwaiter();
                                if (!awaiter.IsCompleted)
                                {
                                    this.pw = state = 0;
                                    this.qb = awaiter;
                                    al machine = this;
                                    this.px.AwaitUnsafeOnCompleted<TaskAwaiter<bool>, al>(ref awaiter, ref machine);
                                    return;
                                }
                                awaiter.GetResult();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        this.qa = ex;
                        string message = string.Format(Module1.SERT("ﵖﵱﵤﵷﵱﵖﵦﵷﵤﵵﵠﴥﵶﵱﵠﵵﴥﵾﴵﵸﴥ﴿ﴥﵾﴴﵸ", 92601605), (object)this.pz, (object)this.qa.Message);
                        this.py.AddLog(message, Module1.SERT("\uE171\uE146\uE146\uE15B\uE146", 1386406196), true);
                        this.py.ProcessReset();
                    }
                }
                catch (Exception exception)
                {
                    this.pw = -2;
                    this.px.SetException(exception);
                    return;
                }
                this.pw = -2;
                this.px.SetResult();
            }
            [DebuggerHidden]
            void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
            {
            }
        }
    }
}
