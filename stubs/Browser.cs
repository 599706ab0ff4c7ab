// Stand-in for the maker's WebView2 browser control: drives headless Debian chromium through PuppeteerSharp.
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using PuppeteerSharp;
using WebView2.DevTools.Dom;

namespace Obsalin.Shared
{
    public class Browser : UserControl
    {
        private readonly Label address = new Label { Dock = DockStyle.Fill };
        private Task<bool> ready;
        private IBrowser chromium;
        private IPage page;
        private string[] blockedPatterns = new string[0];
        private Task navigation = Task.CompletedTask;

        public Browser()
        {
            Controls.Add(address);
        }

        public WebView2DevToolsContext Driver { get; private set; }

        public Browser WebView => this;

        public Browser CoreWebView2 => this;

        /// <summary>Launches the browser once; true when it is ready.</summary>
        public Task<bool> InitDriver(string proxy) => ready ?? (ready = Launch());

        private async Task<bool> Launch()
        {
            chromium = await Puppeteer.LaunchAsync(new LaunchOptions
            {
                Headless = true,
                ExecutablePath = "/usr/bin/chromium",
                Args = new[] { "--no-sandbox", "--disable-gpu", "--disable-background-networking", "--disable-component-update", "--disable-sync", "--no-first-run" }
            });
            page = await chromium.NewPageAsync();
            await page.SetRequestInterceptionAsync(true);
            page.Request += async (sender, e) =>
            {
                if (blockedPatterns.Any(pattern => Matches(e.Request.Url, pattern)))
                {
                    await e.Request.AbortAsync();
                }
                else
                {
                    await e.Request.ContinueAsync();
                }
            };
            Driver = new WebView2DevToolsContext(page);
            return true;
        }

        /// <summary>`*` stands for any run of characters; an empty pattern matches nothing.</summary>
        private static bool Matches(string url, string pattern) =>
            pattern.Length > 0 && Regex.IsMatch(url, "^" + Regex.Escape(pattern).Replace(@"\*", ".*") + "$");

        /// <summary>Blocks every request whose URL matches one of the patterns.</summary>
        public void InitFilterUrl(string[] patterns, CoreWebView2WebResourceContext context)
        {
            blockedPatterns = patterns;
        }

        /// <summary>Navigations run in the order they are called, as the control's do, so the last one called ends on its page.</summary>
        public async Task NavigateAndWaitAsync(string url, int timeoutMs)
        {
            address.Text = url;
            navigation = navigation.ContinueWith(previous => page.GoToAsync(url, timeoutMs), TaskScheduler.Default).Unwrap();
            await navigation;
        }

        public void Navigate(string url)
        {
            _ = NavigateAndWaitAsync(url, 30000);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                chromium?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
