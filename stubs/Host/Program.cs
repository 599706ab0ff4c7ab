// Stand-in for the host program: it does the host's part of loading the plug-in and no more.
using System;
using System.IO;
using System.Windows.Forms;
using Obsalin;
using ObsalinBackend;

namespace Host
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Account account = new Account { Code = "demo", Id = 1 };
            LeadLists.Add(account, "Demo leads");
            AppPlugin plugin = Load(account, new FrmMenu());
            plugin.Start().Wait();
            Application.Run(plugin.PluginForm());
        }

        /// <summary>Makes the plug-in for the account and registers the demo site's list codes for it.</summary>
        public static AppPlugin Load(Account account, FrmMenu menu)
        {
            AppPlugin plugin = new AppPlugin(account, menu);
            string site = new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site")).AbsoluteUri;
            App.IsiListKode(plugin.FrmPlugin.ToolId, 201, "ListUrl", site + "/list-{0}-{1}.html");
            App.IsiListKode(plugin.FrmPlugin.ToolId, 201, "ListItem", "//a[@class='listing']");
            App.IsiListKode(plugin.FrmPlugin.ToolId, 201, "ListData", "e => ({ name: e.textContent, url: e.href, location: e.dataset.location })");
            return plugin;
        }
    }
}
