// The host's part and no more: it loads the plug-in for one account and shows its form.
// Usage: Example.exe [--start] [account code] [account id]
using System;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin.Example
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            var rest = args.Where(a => a != "--start").ToArray();
            var account = new Account { Code = rest.Length > 0 ? rest[0] : "demo", Id = rest.Length > 1 ? int.Parse(rest[1]) : 1 };
            var plugin = new AppPlugin(account, null);
            Console.WriteLine(plugin.Name());

            var form = plugin.PluginForm();
            if (args.Contains("--start")) form.Shown += async (s, e) => await plugin.Start();
            form.FormClosed += (s, e) => plugin.Stop();
            Application.Run(form);
        }
    }
}
