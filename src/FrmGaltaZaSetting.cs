namespace Obsalin
{
    using AngleSharp;
    using AngleSharp.Dom;
    using Sunny.UI;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FrmGaltaZaSetting : UIEditForm
    {
        private AppSession Session;
        private bool SdhInit;
        private IContainer components;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel uiLabel11;
        private UITextBox IntervalListMax;
        private UILabel uiLabel7;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel uiLabel1;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        public FrmGaltaZaSetting(AppSession session)
        {
          this.SdhInit = false;
          this.components = (IContainer) null;
            InitializeComponent();
            this.Session = session;
            this.TabOptions.BackColor = this.BackColor;
            this.TabFilters.BackColor = this.BackColor;
            App.TranslateForms.Add(this);
          this.TranslateForm();
        }

      private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Session.Cfg.PhoneFormat = this.PhoneFormat.Text;
          if (this.SdhInit)
            this.SetFilterPhoneInitial();
        }

      private void FrmGaltaZaSetting_Load(object sender, EventArgs e)
        {
            this.SetCfg(this.Session.Cfg);
            this.SdhInit = true;
            this.SetFilterPhoneInitial();
        }

      private void BtnReset_Click(object sender, EventArgs e)
        {
            this.SetCfg(new AppSettings());
        }

      private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            this.Session.Cfg.IsSaveOnlyHasPhone = this.IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int num = 0;
            try
            {
                this.Session.Cfg.PhoneFormat = this.PhoneFormat.Text;
                this.Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;
                num = 2;
                if (this.IntervalListMin.Text == "驏")
                    this.IntervalListMin.Text = "ﾧ";
                if (this.IntervalListMax.Text == "㞮")
                    this.IntervalListMax.Text = "㡲";
                if (this.IntervalNextPageMin.Text == "ꝿ")
                    this.IntervalNextPageMin.Text = "ꊴ";
                if (this.IntervalNextPageMax.Text == "叕")
                    this.IntervalNextPageMax.Text = "꒼";
                if (this.IntervalDetailMin.Text == "꿧")
                    this.IntervalDetailMin.Text = "螙";
                if (this.IntervalDetailMax.Text == "ꃦ")
                    this.IntervalDetailMax.Text = "쭙";
                if (this.FilterUrls.Text.Right(1) == "鷬")
                    this.FilterUrls.Text = this.FilterUrls.Text.Left(this.FilterUrls.Text.Length - 1);
                num = 3;
                this.Session.Cfg.Username = this.Username.Text;
                this.Session.Cfg.Password = this.Password.Text.EncryptRSA("");
                this.Session.Cfg.IsSaveOnlyHasPhone = this.IsSaveOnlyHasPhone.Checked;
                this.Session.Cfg.IntervalListMin = Convert.ToInt32(this.IntervalListMin.Text);
                this.Session.Cfg.IntervalListMax = Convert.ToInt32(this.IntervalListMax.Text);
                this.Session.Cfg.IntervalNextPageMin = Convert.ToInt32(this.IntervalNextPageMin.Text);
                this.Session.Cfg.IntervalNextPageMax = Convert.ToInt32(this.IntervalNextPageMax.Text);
                this.Session.Cfg.IntervalDetailMin = Convert.ToInt32(this.IntervalDetailMin.Text);
                this.Session.Cfg.IntervalDetailMax = Convert.ToInt32(this.IntervalDetailMax.Text);
                this.Session.Cfg.FilterUrls = this.FilterUrls.Text;
                this.Session.LastUpdate = DateTime.Now;
            }
            catch (Exception ex)
            {
                App.Debug(string.Format("", (object) num, (object) ex.Message), "쇃쇤쇬쇥");
            }
        }

      private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
          if (!this.SdhInit)
            return;
            this.SetFilterPhoneInitial();
        }

      public void SetCfg(AppSettings cfg)
        {
            this.Username.Text = cfg.Username;
            this.Password.Text = "";
          this.FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
          this.PhoneFormat.SelectedIndex = this.PhoneFormat.FindStringExact(cfg.PhoneFormat);
          if (string.IsNullOrEmpty(cfg.Password) == false)
            this.Password.Text = cfg.Password.DecryptRSA("");
            this.IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            this.IntervalListMin.Text = cfg.IntervalListMin.ToString();
            this.IntervalListMax.Text = cfg.IntervalListMax.ToString();
            this.IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            this.IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            this.IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            this.IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            this.FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
          CT current = BaseConfig<CT>.Current;
          this.Text = current.Options;
          this.TabOptions.Text = current.Options;
          this.TabFilters.Text = current.Filters;
          this.LblLogin.Text = current.Login;
          this.LblUsername.Text = current.Username;
          this.LblPassword.Text = current.Password;
          this.LblOptions.Text = current.Options;
          this.IsSaveOnlyHasPhone.Text = current.IsSaveOnlyHasPhone;
          this.LblInterval.Text = current.Interval;
          this.LblIntervalList.Text = current.GetList;
          this.LblIntervalNextPage.Text = current.NextPage;
          this.LblIntervalDetail.Text = current.GetDetail;
          this.LblSecond1.Text = current.Seconds;
          this.LblSecond2.Text = current.Seconds;
          this.LblSecond3.Text = current.Seconds;
          this.LblFilterUrls.Text = current.FilterBlockedUrls;
          this.BtnReset.Text = current.ResetDefault;
        }

        public void SetFilterPhoneInitial()
        {
            string phones = "";
            try
            {
                this.FilterPhoneInitial.Text = this.FilterPhoneInitial.Text.Replace("ḵ", "");
                this.Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;
                if (string.IsNullOrEmpty(this.PhoneFormat.Text) == false && string.IsNullOrEmpty(this.FilterPhoneInitial.Text) == false)
                {
                    string stringBetween = StringHelper.GetBetween(this.PhoneFormat.Text, "녾", "\uE57A");
                    if (string.IsNullOrEmpty(this.FilterPhoneInitial.Text) == false)
                    {
                        List<string> items = new List<string>();
                        foreach (string text in this.FilterPhoneInitial.Text.Split("㊙", StringSplitOptions.None))
                            items.Add(stringBetween + text + "麆麆");
                        phones = string.Join("Ἔἐ", items);
                    }
                }
            }
            catch (Exception ex)
            {
                App.Debug("" + ex.Message, "⭘⭯⭯⭲⭯");
            }
            this.FilterPhoneInitialInfo.Text = phones + "ᴗᴙ" + BaseConfig<CT>.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
          if (disposing && this.components != null)
              this.components.Dispose();
          base.Dispose(disposing);
        }
    }
}
