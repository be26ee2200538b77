// Stand-in for WebView2.DevTools.Dom (not served here). With no renderer there is no page, so
// nothing is found: waits give null and queries give no elements.
using System;
using System.Threading.Tasks;
using WebView2.DevTools.Dom;

namespace WebView2.DevTools.Dom
{
    public class WaitForSelectorOptions
    {
        public bool Visible { get; set; }
        public int? Timeout { get; set; }
    }

    public class HtmlElement
    {
        public Task<HtmlElement[]> XPathAsync(string xpath)
        {
            return Task.FromResult(new HtmlElement[0]);
        }

        public Task EvaluateFunctionAsync(string script, params object[] args)
        {
            return Task.CompletedTask;
        }

        public Task<T> EvaluateFunctionAsync<T>(string script, params object[] args)
        {
            return Task.FromResult(default(T));
        }
    }

    public class WebView2DevToolsContext
    {
        public Task<HtmlElement> WaitForXPathAsync(string xpath, WaitForSelectorOptions options)
        {
            return Task.FromResult<HtmlElement>(null);
        }
    }
}

namespace Obsalin
{
    public static class DevToolsContextExtensions
    {
        // The wait that gives null instead of throwing when nothing shows in time.
        public static async Task<HtmlElement> WaitElementSafe(this WebView2DevToolsContext driver, string xpath, bool visible, int timeoutMs)
        {
            try
            {
                return await driver.WaitForXPathAsync(xpath, new WaitForSelectorOptions { Visible = visible, Timeout = timeoutMs });
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
