// Stand-in for the host program and its framework (not to be had): the plug-in interface, the
// account, the base and template forms, the code registry and the records the plug-in keeps.
using System;
using System.Collections.Generic;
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

    // The framework's base of a working form.
    public class FrmWithCallBack : Form { }

    // The host's frame that shows a working form inside it.
    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, dynamic frmMenu, FrmWithCallBack form)
        {
            Text = account.Code;
            Width = 1000;
            Height = 700;
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            Controls.Add(form);
            form.Show();
        }
    }

    public static class App
    {
        private static readonly Dictionary<string, string> Codes = new Dictionary<string, string>();

        public static List<Form> TranslateForms { get; } = new List<Form>();

        public static void Debug(string text, string title)
        {
            Console.Error.WriteLine(title + " " + text);
        }

        public static void IsiListKode(int toolId, int type, string key, string value)
        {
            Codes[toolId + "/" + key] = value;
        }

        public static string ProsesCode(int toolId, string key)
        {
            return Codes.TryGetValue(toolId + "/" + key, out var value) ? value : "";
        }
    }

    public class RandomGenerator
    {
        private static readonly Random Random = new Random();

        // Inclusive at both ends, whichever of the two is the larger.
        public int RandomNumber(int min, int max)
        {
            return Random.Next(Math.Min(min, max), Math.Max(min, max) + 1);
        }
    }

    public class Lead
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
        public string Url { get; set; }
        public string Keyword { get; set; }
    }

    public class LeadTarget
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
        public string ToolCode { get; set; }
        public string Keyword { get; set; }

        public LeadTarget(string id, string name, string url, string toolCode, string keyword)
        {
            Id = id;
            Name = name;
            Url = url;
            ToolCode = toolCode;
            Keyword = keyword;
        }
    }

    public class Log
    {
        public DateTime Time { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public bool Flag { get; set; }

        public Log(DateTime time, string text, string title, bool flag)
        {
            Time = time;
            Text = text;
            Title = title;
            Flag = flag;
        }
    }

    public class DataList
    {
        public string Url { get; set; }
        public string Name { get; set; }
    }

    // The framework's results view: a grid of the leads in Datas.
    public class ResultView : DataGridView
    {
        public List<Lead> Datas { get; set; } = new List<Lead>();

        public void ShowDatas()
        {
            DataSource = null;
            DataSource = Datas;
        }
    }
}
