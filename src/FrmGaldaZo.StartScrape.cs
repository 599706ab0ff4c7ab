/*
 * Runs a lead-collection pass over the session's target pages in the embedded browser and turns
 * each page into a Lead record shown in the result grid. StartScrape first reads one XPath per
 * field from the tool's code list, falling back to a built-in default when a code is empty. It
 * then visits each target in turn: it navigates, reads fields from a container element, derives a
 * key, and either drops the lead as a duplicate or stores it, saves the session and updates the
 * menu count. After the loop it stops scraping, saves the final state, waits briefly for pending
 * rows and reports completion. The shared `step` counter records the last stage reached so that an
 * error log shows where the failure happened.
 */
using Mapster;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public partial class FrmGaldaZo : FrmWithCallBack
    {
        /// <summary>
        /// Lazily created dynamic call site, shared by every form instance, for the late-bound call
        /// on FrmMenu that receives the Account and the current result count as text.
        /// </summary>
        private static CallSite<Action<CallSite, object, Account, string>> menuCountSite;

        /// <summary>
        /// Being async void, the caller cannot await this method or observe its exceptions, so
        /// every failure must be handled by the catch block below.
        /// </summary>
        public async void StartScrape()
        {
            // Raised before each stage and printed by the catch block, so a logged failure names
            // the last stage that began.
            int step = 0;
            this.Session.LastProcess = Module1.SERT("", 1901681260);
            string lastUrl = "";
            try
            {
                // In development mode the tool's code list is seeded with fixed entries under code
                // group 201, so the ProsesCode lookups below can find them.
                if (this.IsDevelopment)
                {
                    App.IsiListKode(this.ToolId, 201, Module1.SERT("ळळॸॵ४ेॿॳॲ२ॽॵॲ९ऴड़ॿ", 1126465723), Module1.SERT("", 86560963));
                    App.IsiListKode(this.ToolId, 201, Module1.SERT("⬴⬶⬻⬴⬴⬶⬻⬵⬴⬺⬻⬵⬴⬺⬸⬷⬯", 223759165), Module1.SERT("", 1479470012));
                    App.IsiListKode(this.ToolId, 201, Module1.SERT("┾┬┡┾┬┡┥┟┠┻┺┥┿┤┻┬┧┣┥┬┻", 1909770072), Module1.SERT("", 666649178));
                    App.IsiListKode(this.ToolId, 201, Module1.SERT("", 868773199), Module1.SERT("लळळॸॵ४ेॿॳॲ२ॽॵॲ९ऴड़ॿ॰ॽ९९रऻॽॻॹॲ२ऻवुळळ६ेॿॳॲ२ॽॵॲ९ऴ२ॹ।२ऴवरऻषऻवु", 1623197980));
                    App.IsiListKode(this.ToolId, 201, Module1.SERT("ۄۦ۷ۇۦ۷۪ۢۯۜۂۧۧ۱ۦ۰۰", 1244857987), Module1.SERT("⟜⟨⟧⟜⟨⟺⟣⟫⟻⟯⟔⟵⟙⟜", 2051913942));
                    App.IsiListKode(this.ToolId, 201, Module1.SERT("⌑⌝⌢⌑⌢⌜⌐⌋⌛⌆⌉⌎⌖⌑⌞⌐⌔⌔⌞⌖⌙⌜⌝", 1852921136), Module1.SERT("", 828137993));
                }
                // Each selector comes from the tool's code list; a null or empty result falls back
                // to the default on the next lines.
                string containerPath = App.ProsesCode(this.ToolId, Module1.SERT("", 678720121));
                if (containerPath.IsNullOrEmpty())
                {
                    containerPath = Module1.SERT("", 765361685);
                }
                string namePath = App.ProsesCode(this.ToolId, Module1.SERT("⧝⧿⧮⧞⧿⧮⧻⧳⧶⧅⧔⧻⧷⧿", 1537223066));
                if (namePath.IsNullOrEmpty())
                {
                    namePath = Module1.SERT("⾻⾺⾺⿽⾠", 984166293);
                }
                string extIdPath = App.ProsesCode(this.ToolId, Module1.SERT("", 1531211294));
                if (extIdPath.IsNullOrEmpty())
                {
                    extIdPath = Module1.SERT("", 1387315256);
                }
                string phonePath = App.ProsesCode(this.ToolId, Module1.SERT("", 214924783));
                if (phonePath.IsNullOrEmpty())
                {
                    phonePath = Module1.SERT("ℚℛℛ⅐⅝⅂Ⅿ⅗⅛⅚⅀⅕⅝⅚ⅇℜⅴ⅗⅘⅕ⅇⅇ℘ℓ⅕⅓⅑⅚⅀ℓℝⅩℛℛ⅄Ⅿ⅗⅛⅚⅀⅕⅝⅚ⅇℜ⅀⅑⅌⅀ℜℝ℘ℓ℟ℓℝⅩ", 1804083508);
                }
                string addressPath = App.ProsesCode(this.ToolId, Module1.SERT("", 482231485));
                if (addressPath.IsNullOrEmpty())
                {
                    addressPath = Module1.SERT("⓻⒊⒐", 824289954);
                }
                string photoPath = App.ProsesCode(this.ToolId, Module1.SERT("㎇㎥㎴㎄㎥㎴㎡㎩㎬㎟㎐㎨㎯㎴㎯", 2060071872));
                if (photoPath.IsNullOrEmpty())
                {
                    photoPath = Module1.SERT("", 1552790515);
                }
                step = 1;
                int index = 0;
                int Total = this.Session.Targets.Count;
                // Progress controls belong to the UI thread, so every change to them goes through
                // Invoke.
                base.Invoke(new Action(() => this.Progres.Maximum = Total));
                step = 2;
                // Loops over a copy because processed targets are removed from Session.Targets
                // inside the loop, and changing a List during its own foreach would throw.
                List<LeadTarget> targets = this.Session.Targets.ToList();
                foreach (LeadTarget target in targets)
                {
                    // Cooperative cancellation: IsProcessing is checked before navigation, after
                    // navigation and after each stored lead, and a return here skips the
                    // completion steps and StopScrape.
                    if (!this.Session.IsProcessing)
                    {
                        return;
                    }
                    step = 3;
                    // Mapster copies the target's matching properties into a new Lead, so fields
                    // not read from the page keep the target's values.
                    Lead Dt = TypeAdapter.Adapt<Lead>(target);
                    index++;
                    lastUrl = Dt.Url;
                    this.AddLog(string.Format(Module1.SERT("", 641972539), Sunny.UI.BaseConfig<CT>.Current.GetDetail, index, Total, Dt.Name), Module1.SERT("ｱｖ～ｗ", 187629368), true);
                    await this.Browser.NavigateAndWaitAsync(Dt.Url, 30000);
                    if (!this.Session.IsProcessing)
                    {
                        return;
                    }
                    step = 5;
                    string extId = "";
                    // A fixed two-second pause after navigation gives the page time to render
                    // before the XPath queries run.
                    await Task.Delay(2000);
                    Dt.Category = this.Session.Category;
                    // Cleared so that the key fallback further down runs whenever no ID is found
                    // on this page.
                    Dt.ExtId = null;
                    step = 6;
                    // Name, ID, photo and phone are searched relative to this container; the
                    // address is searched across the whole page through Driver.
                    var container = await this.Driver.FindElementSafe(containerPath, true);
                    step = 7;
                    var names = await container.XPathAsync(namePath);
                    if (names.Length > 0)
                    {
                        Dt.Name = await names[0].EvaluateFunctionAsync<string>(Module1.SERT("ഢ൧ൺ൹൧ഢ൩മഩഩഢവഓഢിള", 1212157255), names[0]);
                    }
                    step = 8;
                    var ids = await container.XPathAsync(extIdPath);
                    if (ids.Length > 0)
                    {
                        extId = await ids[0].EvaluateFunctionAsync<string>(Module1.SERT("", 1063045042), ids[0]);
                        if (!string.IsNullOrEmpty(extId))
                        {
                            Dt.ExtId = extId;
                        }
                    }
                    step = 9;
                    var photos = await container.XPathAsync(photoPath);
                    if (photos.Length > 0)
                    {
                        Dt.Photo = await photos[0].EvaluateFunctionAsync<string>(Module1.SERT("", 132019181), photos[0]);
                    }
                    step = 10;
                    var addresses = await this.Driver.XPathAsync(addressPath);
                    if (addresses.Length > 0)
                    {
                        string address = await addresses[0].EvaluateFunctionAsync<string>(Module1.SERT("ࢹࣼ࣡\u08E2ࣼࢹࣲࢵࢲࢲࢹࢮ\u0894࢈\u0891\u0890", 318834908), addresses[0]);
                        // When the address contains the marker text, its first and second pieces
                        // become City and Postal. Otherwise only City is set, from the first piece
                        // of a different split.
                        if (address.Contains(Module1.SERT("㊲", 1352282782)) && address.Split(new[] { Module1.SERT("ݱ", 712771421) }, StringSplitOptions.None) is string[] parts)
                        {
                            Dt.City = parts.First();
                            Dt.Postal = parts[1];
                            Dt.Address = address;
                        }
                        else
                        {
                            string[] words = address.Split(new[] { Module1.SERT("팦퍸퍨팤", 945804058) }, StringSplitOptions.None);
                            if (words.Length > 0)
                            {
                                Dt.City = words.First();
                                Dt.Address = address.Replace(Module1.SERT("\uF459\uF407\uF417\uF45B", 1421210725), Module1.SERT("鸁", 1368956449));
                            }
                        }
                        Dt.Country = Module1.SERT("⪼⪆⪁⪈⪎⪟⪀⪝⪊", 1362373359);
                    }
                    step = 11;
                    var phones = await container.XPathAsync(phonePath);
                    if (phones.Length > 0)
                    {
                        Dt.Phone = await phones[0].EvaluateFunctionAsync<string>(Module1.SERT("", 1829291716), phones[0]);
                        // Phone cleanup runs in order: drop one leading character, drop a
                        // three-character prefix, strip the regex matches, then apply the
                        // configured format and initial-digit filter.
                        if (Dt.Phone.StartsWith(Module1.SERT("⭆", 464661366)))
                        {
                            Dt.Phone = Dt.Phone.Substring(1);
                        }
                        if (Dt.Phone.StartsWith(Module1.SERT("\uE6C4\uE6D9\uE6DA", 217573103)))
                        {
                            Dt.Phone = Dt.Phone.Substring(3);
                        }
                        Dt.Phone = Regex.Replace(Dt.Phone, Module1.SERT("⎦⎉⏑⎆⎦⏑", 1603019770), "");
                        Dt.Phone = StringHelper.FormatPhone(Dt.Phone, this.Session.Cfg.PhoneFormat, this.Session.Cfg.FilterPhoneInitial);
                    }
                    // Key fallback chain: page ID, then phone, then name, then a fixed value. For
                    // example, with no ID and phone "123", ExtId becomes "123".
                    if (Dt.ExtId.IsNullOrEmpty())
                    {
                        Dt.ExtId = Dt.Phone;
                        if (Dt.ExtId.IsNullOrEmpty())
                        {
                            Dt.ExtId = Dt.Name;
                            if (Dt.ExtId.IsNullOrEmpty())
                            {
                                Dt.ExtId = Module1.SERT("", 882884049);
                            }
                        }
                    }
                    step = 12;
                    // Duplicates are detected only by ExtId against leads already collected in
                    // this result, not by URL.
                    Lead existing = this.Result.Datas.FirstOrDefault(x => x.ExtId == Dt.ExtId);
                    if (existing != null)
                    {
                        this.AddLog(string.Format(Module1.SERT("┺┘┉┹┘┉├└┑╝┎┉┘┍╝┆╍─╝╇╝┆╌─╝═╝┆╏─", 691742077), step, Dt.Url, Sunny.UI.BaseConfig<CT>.Current.DuplicateData), Module1.SERT("\u124Fቨበቩ", 701895174), true);
                        // A duplicate is still removed from the pending targets and counted in the
                        // progress bar, so a resumed session does not visit it again.
                        this.Session.Targets.RemoveAll(t => t.Url == Dt.Url);
                        base.Invoke(new Action(() => this.Progres.Value += 1));
                    }
                    else
                    {
                        step = 16;
                        if (!string.IsNullOrEmpty(Dt.ExtId))
                        {
                            step = 19;
                            // The target is removed before the lead is added and the session
                            // saved, so the saved session no longer lists a page whose lead it
                            // already holds.
                            this.Session.Targets.RemoveAll(t => t.Url == Dt.Url);
                            this.Result.AddData(Dt);
                            // Column widths passed to AddResultRow for the result grid.
                            TabResult tabRes = new TabResult
                            {
                                Name = 250,
                                Phone = 150,
                                City = 170,
                                Address = 100,
                                Search = 250,
                                Country = 100
                            };
                            base.Invoke(new Action(() => this.AddResultRow(Dt, tabRes)));
                            this.Session.LastUpdate = DateTime.Now;
                            this.SaveSession(false);
                            // The binder is built only on first use; later leads reuse the cached
                            // site.
                            if (menuCountSite == null)
                            {
                                menuCountSite = CallSite<Action<CallSite, object, Account, string>>.Create(Binder.InvokeMember(CSharpBinderFlags.ResultDiscarded, Module1.SERT("☇☱☠☙☱☺☡☀☻☻☸☠☽☤", 203957844), null, typeof(FrmGaldaZo), new CSharpArgumentInfo[]
                                {
                                    CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null),
                                    CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType, null),
                                    CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType, null)
                                }));
                            }
                            // Invoked dynamically, so the member is resolved on FrmMenu's runtime
                            // type and a missing member fails only at runtime, inside the catch
                            // below.
                            menuCountSite.Target(menuCountSite, this.FrmMenu, this.Account, this.Result.Datas.Count.ToString());
                        }
                        step = 17;
                        base.Invoke(new Action(() => this.Progres.Value += 1));
                        step = 18;
                        if (this.Session.IsDebug)
                        {
                            this.AddLog(JsonConvert.SerializeObject(Dt), Module1.SERT("ྲྀདཙཐ", 807800639), true);
                        }
                        if (!this.Session.IsProcessing)
                        {
                            return;
                        }
                    }
                    step = 19;
                    // The interval bounds are in seconds; for example, a drawn value of 5 shows a
                    // five-second wait and delays 5000 ms.
                    int delay = new RandomGenerator().RandomNumber(this.Session.Cfg.IntervalDetailMin, this.Session.Cfg.IntervalDetailMax);
                    this.ShowWaiting(delay);
                    await Task.Delay(delay * 1000);
                }
                step = 20;
                // Normal completion: scraping is stopped and the periodic save timer disabled
                // before the final session state is written.
                this.StopScrape();
                this.timerSaveSetting.Enabled = false;
                this.Session.LastProcess = Module1.SERT("ᾪᾆᾄᾙᾅᾌᾝᾌ", 2010652649);
                this.Session.LastUpdate = DateTime.Now;
                this.SaveSession(false);
                step = 21;
                int timeout = 10000;
                int waited = 0;
                // Polls every 100 ms while any lead has Progres below 2, for at most timeout/100 =
                // 100 polls, which is about 10 seconds. It then continues regardless.
                while (waited < timeout / 100 && this.Result.Datas.Where(x => x.Progres < 2).Count() != 0)
                {
                    await Task.Delay(100);
                    waited++;
                }
                step = 22;
                // Leaves the browser on the last visited page; lastUrl stays empty if no target
                // was processed.
                this.Browser.WebView.CoreWebView2.Navigate(lastUrl);
                // The completion text comes from the UI config with a placeholder replaced by
                // ToolName, and is both logged and shown in a dialog.
                string message = Sunny.UI.BaseConfig<CT>.Current.Completed.Replace(Module1.SERT("", 741697589), this.ToolName);
                this.AddLog(message, Module1.SERT("뷘뷿뷷뷾", 914668945), true);
                this.ShowSuccessDialog(message, true);
            }
            catch (Exception ex)
            {
                // Logs the stage number and exception message, then stops scraping. Targets
                // already removed and leads already saved stay as they are.
                this.AddLog(string.Format(Module1.SERT("ᑵᑗᑆᑶᑗᑆᑓᑛᑞᐒᑁᑆᑗᑂᐒᑉᐂᑏᐒᐈᐒᑉᐃᑏ", 109646898), step, ex.Message), Module1.SERT("꧇꧰꧰ꧭ꧰", 78424450), true);
                this.StopScrape();
            }
        }
    }
}
