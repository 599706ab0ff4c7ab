/*
 * Checks that a hosted plugin names itself after its account, places its form inside the host and
 * lists the lead list it saves to, and that it answers menu-value queries only for its own account
 * and disposes its form on stop. It also checks that starting faults when the stored session file
 * is not valid JSON. Form and control reads go through HostedPlugin.Ui.
 */
using System.IO;
using System.Windows.Forms;
using Obsalin;
using Xunit;

namespace Tests
{
    public class PluginTests
    {
        [Fact]
        public void PluginJoinsTheHost()
        {
            using (HostedPlugin host = HostedPlugin.Started(101))
            {
                Assert.StartsWith("test", host.Plugin.Name());
                // Started(101) sets the account id, so the name ends in "101".
                Assert.EndsWith("101", host.Plugin.Name());
                Assert.Same(host.Plugin.PluginForm(), HostedPlugin.Ui(() => host.Form.Parent));
                Assert.True(HostedPlugin.Ui(() => host.Form.Visible));
                TreeNode node = HostedPlugin.Ui(() => host.Control<TreeView>("SaveToList").Nodes[0]);
                Assert.Equal(host.List.Id, node.Name);
                Assert.Equal("Test leads", node.Text);

                HostedPlugin.Ui(() => { host.Plugin.ResetCount(); return 0; });
                Assert.NotNull(host.Menu.LastValue(host.Account));
                // LastValue gives a value for the host's account after ResetCount, and null for an
                // account with another id.
                Assert.Null(host.Menu.LastValue(new Account { Id = 102 }));

                HostedPlugin.Ui(() => { host.Plugin.Stop(); return 0; });
                Assert.True(HostedPlugin.Ui(() => host.Form.IsDisposed));
            }
        }

        [Fact]
        public void StartFaultsOnAnUnreadableSessionFile()
        {
            // The host is built without Start, so the session file can be corrupted before Start
            // reads it.
            using (HostedPlugin host = new HostedPlugin(new Account { Code = "test", Id = 103 }))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(host.Form.SessionFile));
                File.WriteAllText(host.Form.SessionFile, "{ not json");
                Assert.True(host.Start().IsFaulted);
            }
        }
    }
}
