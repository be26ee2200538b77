// Stand-in for the WebView2 browser control (a renderer that needs Windows): a plain control that
// keeps its address and the blocked address patterns, and renders nothing.
using System;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2WebResourceContext
    {
        All
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        public Uri Source { get; set; }
        public string[] FilterUrls { get; set; } = new string[0];
    }
}

namespace Obsalin.Shared
{
    public static class WebView2Extensions
    {
        public static void InitFilterUrl(this Microsoft.Web.WebView2.WinForms.WebView2 browser, string[] urls, CoreWebView2WebResourceContext context)
        {
            browser.FilterUrls = urls;
        }
    }
}
