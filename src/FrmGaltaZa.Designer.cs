using Sunny.UI;
using System.ComponentModel;
using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmGaltaZa
    {
        private IContainer components = null;
        private FlowLayoutPanel PnlTop;
        private UILabel LblCategory;
        private UITextBox Category;
        private UILabel LblLimitResults;
        private NumericUpDown LimitResults;
        private UIComboBox SaveToList;
        private UISymbolButton BtnAddList;
        private UISymbolButton BtnRefreshList;
        private UISymbolButton BtnOtherOptions;
        private UISymbolButton BtnActions;
        private UISymbolButton BtnProses;
        private UISymbolButton BtnContinue;
        private UISymbolButton BtnExportToExcel;
        private UILabel Waiting;
        private ProgressBar Progres;
        private Timer TimerWaiting;
        private Timer timerSaveSetting;
        private Timer timerSaveToDb;
        private Microsoft.Web.WebView2.WinForms.WebView2 Browser;
        private ResultView Result;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            PnlTop = new FlowLayoutPanel();
            LblCategory = new UILabel();
            Category = new UITextBox();
            LblLimitResults = new UILabel();
            LimitResults = new NumericUpDown();
            SaveToList = new UIComboBox();
            BtnAddList = new UISymbolButton();
            BtnRefreshList = new UISymbolButton();
            BtnOtherOptions = new UISymbolButton();
            BtnActions = new UISymbolButton();
            BtnProses = new UISymbolButton();
            BtnContinue = new UISymbolButton();
            BtnExportToExcel = new UISymbolButton();
            Waiting = new UILabel();
            Progres = new ProgressBar();
            TimerWaiting = new Timer(components);
            timerSaveSetting = new Timer(components);
            timerSaveToDb = new Timer(components);
            Browser = new Microsoft.Web.WebView2.WinForms.WebView2();
            Result = new ResultView();

            // PnlTop
            PnlTop.Dock = DockStyle.Top;
            PnlTop.Height = 70;
            PnlTop.Controls.AddRange(new Control[] { LblCategory, Category, LblLimitResults, LimitResults, SaveToList, BtnAddList, BtnRefreshList,
                BtnOtherOptions, BtnActions, BtnProses, BtnContinue, BtnExportToExcel, Waiting, Progres });
            LblCategory.Text = "Listing page";
            LblCategory.AutoSize = true;
            Category.Name = "Category";
            Category.Width = 300;
            LblLimitResults.Text = "Limit";
            LblLimitResults.AutoSize = true;
            LimitResults.Name = "LimitResults";
            LimitResults.Maximum = 100000;
            LimitResults.Width = 70;
            SaveToList.Name = "SaveToList";
            SaveToList.DropDownStyle = ComboBoxStyle.DropDownList;
            BtnAddList.Name = "BtnAddList";
            BtnAddList.Text = "Add list";
            BtnRefreshList.Name = "BtnRefreshList";
            BtnRefreshList.Text = "Refresh";
            BtnOtherOptions.Name = "BtnOtherOptions";
            BtnOtherOptions.Text = "Options";
            BtnOtherOptions.Click += BtnOtherOptions_Click;
            BtnActions.Name = "BtnActions";
            BtnActions.Text = "Actions";
            BtnProses.Name = "BtnProses";
            BtnProses.Click += BtnProses_Click;
            BtnContinue.Name = "BtnContinue";
            BtnContinue.Text = "Continue";
            BtnContinue.Click += BtnContinue_Click;
            BtnExportToExcel.Name = "BtnExportToExcel";
            BtnExportToExcel.Text = "Export";
            BtnExportToExcel.Click += BtnExportToExcel_Click;
            Waiting.Name = "Waiting";
            Waiting.Text = "Please wait...";
            Waiting.AutoSize = true;
            Waiting.Visible = false;
            Progres.Name = "Progres";
            Progres.Width = 200;
            Progres.Visible = false;

            TimerWaiting.Interval = 3000;
            TimerWaiting.Tick += TimerWaiting_Tick;
            timerSaveSetting.Interval = 60000;
            timerSaveSetting.Tick += timerSaveSetting_Tick;
            timerSaveToDb.Interval = 60000;

            // Browser
            Browser.Name = "Browser";
            Browser.Dock = DockStyle.Right;
            Browser.Width = 300;

            // Result
            Result.Name = "Result";
            Result.Dock = DockStyle.Fill;
            Result.ReadOnly = true;
            Result.AllowUserToAddRows = false;

            // FrmGaltaZa
            ClientSize = new System.Drawing.Size(1000, 640);
            Controls.Add(Result);
            Controls.Add(Browser);
            Controls.Add(PnlTop);
            Name = "FrmGaltaZa";
            Text = "Obsalin";
        }
    }
}
