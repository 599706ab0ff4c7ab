// Stand-in for WebView2.DevTools.Dom, which no registry here serves: the same calls over PuppeteerSharp handles.
using System;
using System.Linq;
using System.Threading.Tasks;
using PuppeteerSharp;

namespace WebView2.DevTools.Dom
{
    public class WebView2DevToolsContext
    {
        private readonly IPage page;

        public WebView2DevToolsContext(IPage page)
        {
            this.page = page;
        }

        public Task<HtmlElement[]> XPathAsync(string expression) => HtmlElement.Select(page.QuerySelectorAllAsync, expression);
    }

    public class HtmlElement
    {
        private readonly IElementHandle handle;

        private HtmlElement(IElementHandle handle)
        {
            this.handle = handle;
        }

        /// <summary>An empty expression selects nothing.</summary>
        internal static async Task<HtmlElement[]> Select(Func<string, Task<IElementHandle[]>> query, string expression)
        {
            if (string.IsNullOrEmpty(expression))
            {
                return new HtmlElement[0];
            }
            return (await query("xpath/" + expression)).Select(h => new HtmlElement(h)).ToArray();
        }

        public Task<HtmlElement[]> XPathAsync(string expression) => Select(handle.QuerySelectorAllAsync, expression);

        /// <summary>Runs the function with this element first, then the arguments.</summary>
        public Task<T> EvaluateFunctionAsync<T>(string script, params object[] args) =>
            handle.EvaluateFunctionAsync<T>(script, args.Select(a => a is HtmlElement e ? e.handle : a).ToArray());
    }
}
