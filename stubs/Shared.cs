// Stand-in for the maker's shared library, which is not published: only the members the plug-in calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Sunny.UI;
using WebView2.DevTools.Dom;
using HtmlElement = WebView2.DevTools.Dom.HtmlElement;

namespace Obsalin
{
    public class FrmWithCallBack : UIForm
    {
    }

    /// <summary>The texts the plug-in shows.</summary>
    public class CT : BaseConfig<CT>
    {
        public string Start { get; set; } = "Process";
        public string Stop { get; set; } = "Stop";
        public string Starting { get; set; } = "Starting";
        public string GetDetail { get; set; } = "Reading details";
        public string DuplicateData { get; set; } = "Duplicate data";
        public string Completed { get; set; } = "{0} completed";
        public string SelectListBeforeStart { get; set; } = "Select a list before starting";
    }

    public static class StringHelper
    {
        public static bool IsNullOrEmpty(this string value) => string.IsNullOrEmpty(value);

        /// <summary>
        /// An empty filter keeps every phone; else a phone that starts with none of its comma-separated
        /// initials gives "". Each # of the format takes the phone's next digit; digits left over are appended.
        /// </summary>
        public static string FormatPhone(string phone, string format, string filterInitial)
        {
            if (!string.IsNullOrEmpty(filterInitial) && !filterInitial.Split(',').Any(initial => phone.StartsWith(initial.Trim())))
            {
                return "";
            }
            string digits = new string(phone.Where(char.IsDigit).ToArray());
            StringBuilder result = new StringBuilder();
            int next = 0;
            foreach (char c in format)
            {
                if (c != '#')
                {
                    result.Append(c);
                }
                else if (next < digits.Length)
                {
                    result.Append(digits[next++]);
                }
            }
            return result.Append(digits.Substring(next)).ToString();
        }
    }

    public class RandomGenerator
    {
        private static readonly Random random = new Random();

        /// <summary>A number from min to max, both included.</summary>
        public int RandomNumber(int min, int max) => random.Next(min, max + 1);
    }

    public static class TreeviewHelper
    {
        /// <summary>Every node, depth first.</summary>
        public static IEnumerable<TreeNode> Descendants(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in Descendants(node.Nodes))
                {
                    yield return child;
                }
            }
        }
    }

    public static class DevToolsContextExtensions
    {
        /// <summary>The first match; the page's body when the path is empty or finds nothing and bodyWhenMissing is set.</summary>
        public static async Task<HtmlElement> FindElementSafe(this WebView2DevToolsContext context, string xpath, bool bodyWhenMissing)
        {
            HtmlElement[] found = await context.XPathAsync(xpath);
            if (found.Length > 0)
            {
                return found[0];
            }
            return bodyWhenMissing ? (await context.XPathAsync("/html/body")).FirstOrDefault() : null;
        }
    }
}
