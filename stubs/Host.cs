// Stand-in for the host program that loads the plug-in: its plug-in contract, account, template window,
// menu, code registry, and (ObsalinBackend) its lead lists, kept in memory.
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin
{
    public interface IPlugin2
    {
        string Name();

        FrmTemplate PluginForm();

        Task Start();

        void Stop();

        void ResetCount();
    }

    public class Account
    {
        public string Code { get; set; }

        public int Id { get; set; }
    }

    /// <summary>The host's window that shows a plug-in form inside it.</summary>
    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, dynamic frmMenu, FrmWithCallBack plugin)
        {
            Text = account.Code;
            Width = 1000;
            Height = 700;
            plugin.TopLevel = false;
            plugin.FormBorderStyle = FormBorderStyle.None;
            plugin.Dock = DockStyle.Fill;
            Controls.Add(plugin);
            plugin.Show();
        }
    }

    /// <summary>The host's menu: takes any method called with (Account, string) and keeps the last value per account.</summary>
    public class FrmMenu : DynamicObject
    {
        private readonly Dictionary<int, string> lastValues = new Dictionary<int, string>();

        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            lastValues[((Account)args[0]).Id] = (string)args[1];
            result = null;
            return true;
        }

        public string LastValue(Account account) => lastValues.TryGetValue(account.Id, out string value) ? value : null;
    }

    /// <summary>The host's code registry.</summary>
    public static class App
    {
        private static readonly Dictionary<string, string> codes = new Dictionary<string, string>();

        public static void IsiListKode(int toolId, int type, string key, string value)
        {
            codes[toolId + "/" + key] = value;
        }

        /// <summary>"" when the key is unknown.</summary>
        public static string ProsesCode(int toolId, string key) => codes.TryGetValue(toolId + "/" + key, out string value) ? value : "";
    }
}

namespace ObsalinBackend
{
    public class LeadList
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public int AccountId { get; set; }

        internal Dictionary<string, object> Leads { get; } = new Dictionary<string, object>();
    }

    /// <summary>The host's lead lists.</summary>
    public static class LeadLists
    {
        private static readonly List<LeadList> lists = new List<LeadList>();

        public static LeadList Add(Obsalin.Account account, string name)
        {
            LeadList list = new LeadList { Id = (lists.Count + 1).ToString(), Name = name, AccountId = account.Id };
            lists.Add(list);
            return list;
        }

        public static List<LeadList> Of(Obsalin.Account account) => lists.Where(l => l.AccountId == account.Id).ToList();

        /// <summary>Inserts the lead, or updates the one with the same ExtId; true when inserted.</summary>
        public static bool Save(string listId, string extId, object lead)
        {
            Dictionary<string, object> leads = lists.First(l => l.Id == listId).Leads;
            bool inserted = !leads.ContainsKey(extId);
            leads[extId] = lead;
            return inserted;
        }

        public static List<object> Read(string listId) => lists.First(l => l.Id == listId).Leads.Values.ToList();
    }
}
