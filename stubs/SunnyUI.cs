// Stand-in for the Sunny.UI control library, which no registry here serves: only the members the plug-in calls.
using System.Linq;
using System.Windows.Forms;
using Obsalin;

namespace Sunny.UI
{
    /// <summary>A configuration whose one shared instance holds its defaults.</summary>
    public class BaseConfig<T> where T : BaseConfig<T>, new()
    {
        public static T Current { get; } = new T();
    }

    /// <summary>A form whose dialogs are small non-modal windows, so a run and its tests go on.</summary>
    public class UIForm : Form
    {
        public void ShowWarningDialog(string message, bool showMask) => ShowMessage(message);

        public void ShowSuccessDialog(string message, bool showMask) => ShowMessage(message);

        private static void ShowMessage(string message)
        {
            Form window = new Form { Text = message, Width = 360, Height = 120 };
            window.Controls.Add(new Label { Text = message, Dock = DockStyle.Fill });
            window.Show();
        }
    }

    /// <summary>A tree of check boxes whose text is the checked nodes' texts.</summary>
    public class UIComboTreeView : TreeView
    {
        public UIComboTreeView()
        {
            CheckBoxes = true;
        }

        public override string Text
        {
            get => string.Join(", ", TreeviewHelper.Descendants(Nodes).Where(n => n.Checked).Select(n => n.Text));
            set { }
        }
    }
}
