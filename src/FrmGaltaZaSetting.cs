/*
 * Edits the application's settings in a dialog bound to the session's configuration. On load,
 * SetCfg copies Session.Cfg into the controls, and the OK click parses the controls back into
 * Session.Cfg and stamps Session.LastUpdate. Phone format, phone prefixes and the
 * save-only-with-phone checkbox are written into Session.Cfg as soon as their controls change,
 * while login and interval fields are written only on OK. Reset loads a fresh AppSettings into the
 * controls through the same SetCfg path. The SdhInit flag keeps the phone-prefix preview from
 * being rebuilt while Load is still filling the controls.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>
    /// オプション設定
    /// </summary>
    public partial class FrmGaltaZaSetting : UIEditForm
    {
        /// <summary>
        /// セッション
        /// </summary>
        private readonly AppSession Session;
        /// <summary>
        /// False until Load has run SetCfg once. The prefix-text and format handlers check it, so
        /// filling the controls from stored settings does not call SetFilterPhoneInitial partway
        /// through.
        /// </summary>
        private bool SdhInit = false;

        /// <summary>
        /// Container for designer-created components, released in Dispose.
        /// </summary>
        private IContainer components = null;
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

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="session">セッション</param>
        public FrmGaltaZaSetting(AppSession session)
        {
            InitializeComponent();

            Session = session;

            // The tab pages take the form's background color so they match the form surface.
            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;

            App.TranslateForms.Add(this);
            TranslateForm();
        }

        /// <summary>
        /// 電話番号初期値選択変更時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Written straight into Session.Cfg whether or not the dialog is later confirmed. The
            // preview is refreshed only once Load has finished.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (this.SdhInit) this.SetFilterPhoneInitial();
        }

        /// <summary>
        /// フォームロード時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void FrmGaltaZaSetting_Load(object sender, EventArgs e)
        {
            // Controls are filled before SdhInit is raised, so the preview is then built once
            // explicitly, because the handlers skipped it during filling.
            SetCfg(Session.Cfg);
            this.SdhInit = true;
            this.SetFilterPhoneInitial();
        }

        /// <summary>
        /// リセットクリック時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnReset_Click(object sender, EventArgs e)
        {
            // A new AppSettings supplies the defaults. Because SdhInit is already true, the phone
            // handlers push their reset values into Session.Cfg at once, while the other fields
            // reach Session.Cfg only through OK.
            var settings = new AppSettings();
            SetCfg(settings);
        }

        /// <summary>
        /// 電話番号が無い場合は保存しないのチェックボックスが切り替え時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        /// <summary>
        /// OKボタンのクリック時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // errorNo records how far the method got (0, 2 or 3) and is logged with the exception
            // message to show the failing stage.
            int errorNo = 0;
            try
            {
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                errorNo = 2;
                // A field holding exactly "0" is swapped for its default, e.g. IntervalListMin "0"
                // becomes "30000". Other text such as "" or "00" is left as is and reaches the
                // conversions below.
                if (IntervalListMin.Text == "0") IntervalListMin.Text = "30000";
                if (IntervalListMax.Text == "0") IntervalListMax.Text = "70000";
                if (IntervalNextPageMin.Text == "0") IntervalNextPageMin.Text = "100";
                if (IntervalNextPageMax.Text == "0") IntervalNextPageMax.Text = "240";
                if (IntervalDetailMin.Text == "0") IntervalDetailMin.Text = "30000";
                if (IntervalDetailMax.Text == "0") IntervalDetailMax.Text = "70000";
                // A single trailing pipe is cut off, e.g. "a|b|" becomes "a|b". With two trailing
                // pipes, one remains.
                if (FilterUrls.Text.Right(1) == "|") FilterUrls.Text = FilterUrls.Text.Left(FilterUrls.Text.Length - 1);

                errorNo = 3;

                // Assignments run in order, so if a Convert.ToInt32 below throws, the fields
                // already assigned stay changed in Session.Cfg and the rest keep their old values.
                Session.Cfg.Username = Username.Text;
                // The password is stored encrypted with EncryptRSA, and SetCfg reverses this with
                // DecryptRSA when filling the box.
                Session.Cfg.Password = Password.Text.EncryptRSA("");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                // Convert.ToInt32 throws FormatException on empty or non-numeric text and
                // OverflowException beyond the Int32 range. Both are caught below.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;
                // Reached only when every interval field converted.
                Session.LastUpdate = DateTime.Now;
            }
            catch (Exception ex)
            {
                App.Debug("" + errorNo + ":" + ex.Message, "");
                // Setting DialogResult back to None keeps the modal dialog open so the user can
                // correct the input.
                DialogResult = DialogResult.None;
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 電話番号初期値テキストボックスが変更時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (this.SdhInit) this.SetFilterPhoneInitial();
        }

        /// <summary>
        /// 設定をコントロールに反映
        /// </summary>
        /// <param name="cfg">設定</param>
        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // The box is cleared first so that an empty stored password leaves it blank instead of
            // keeping earlier text, e.g. after Reset.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // The combo entry is chosen by exact text match against the stored format string.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            if (string.IsNullOrEmpty(cfg.Password) == false) Password.Text = cfg.Password.DecryptRSA("");
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }

        /// <summary>
        /// 言語別テキストの反映
        /// </summary>
        public void TranslateForm()
        {
            var t = CT.Current;
            Text = t.Options;
            TabOptions.Text = t.Options;
            TabFilters.Text = t.Filters;
            LblLogin.Text = t.Login;
            LblUsername.Text = t.Username;
            LblPassword.Text = t.Password;
            LblOptions.Text = t.Options;
            IsSaveOnlyHasPhone.Text = t.IsSaveOnlyHasPhone;
            LblInterval.Text = t.Interval;
            LblIntervalList.Text = t.GetList;
            LblIntervalNextPage.Text = t.NextPage;
            LblIntervalDetail.Text = t.GetDetail;
            // All three unit labels share one translated string.
            LblSecond1.Text = t.Seconds;
            LblSecond2.Text = t.Seconds;
            LblSecond3.Text = t.Seconds;
            LblFilterUrls.Text = t.FilterBlockedUrls;
            BtnReset.Text = t.ResetDefault;
        }

        /// <summary>
        /// 電話番号初期値情報表示を更新
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            // str stays empty when either input is empty or an exception occurs, so the info label
            // then shows only the translated PhoneInitial text.
            var str = "";
            try
            {
                // Spaces are removed from the box itself, and the cleaned text is written into
                // Session.Cfg at once.
                this.FilterPhoneInitial.Text = this.FilterPhoneInitial.Text.Replace(" ", "");
                this.Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;
                if (!string.IsNullOrEmpty(this.PhoneFormat.Text) && string.IsNullOrEmpty(this.FilterPhoneInitial.Text) == false)
                {
                    var format = this.PhoneFormat.Text;
                    // strFormat, the part of the selected format returned by GetBetween, becomes
                    // the prefix for every entered line.
                    var strFormat = format.GetBetween("##", "#");
                    var prefixes = new List<string>();
                    if (string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                    {
                        // One prefix is built per CRLF-separated line. Empty lines are kept, so a
                        // blank line yields the bare strFormat.
                        string[] phoneInitials = FilterPhoneInitial.Text.Split(new[] { "\r\n" }, StringSplitOptions.None);
                        foreach (string p in phoneInitials)
                        {
                            prefixes.Add(strFormat + p);
                        }
                        // Entries are joined with no separator, e.g. strFormat "X" with lines
                        // "090" and "080" gives "X090X080".
                        str = string.Join("", prefixes);
                    }
                }
            }
            catch (Exception ex)
            {
                App.Debug("電話" + ex.Message, "");
            }
            FilterPhoneInitialInfo.Text = str + Sunny.UI.BaseConfig<CT>.Current.PhoneInitial;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, while base.Dispose
            // runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
