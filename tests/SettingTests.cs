/*
 * Opens the settings edit form on a session, types into its named controls and checks what OK
 * writes into the session config. It also checks that the phone-prefix preview label follows the
 * chosen format and the typed initials.
 */
using System.Windows.Forms;
using Xunit;

namespace Obsalin.Tests
{
    public class SettingTests : FormTest
    {
        /// <summary>
        /// A new session for each test instance; the form writes its values into this session's
        /// Cfg.
        /// </summary>
        private readonly AppSession Session = new AppSession("code", "name", new AppSettings());

        private FrmGaltaZaSetting Open()
        {
            var frm = new FrmGaltaZaSetting(Session);
            frm.Show();
            return frm;
        }

        [Fact]
        public void OkStoresTheTypedOptions()
        {
            using (var frm = Open())
            {
                Find<TextBox>(frm, "IntervalDetailMin").Text = "0";
                Find<TextBox>(frm, "FilterUrls").Text = "ads.example|track.example|";
                Find<TextBox>(frm, "Password").Text = "rahasia";
                Find<Button>(frm, "btnOK").PerformClick();
            }

            // A typed 0 comes back as 30000, both in the config and in the reopened form.
            Assert.Equal(30000, Session.Cfg.IntervalDetailMin);
            // The trailing separator is dropped from the stored filter list.
            Assert.Equal("ads.example|track.example", Session.Cfg.FilterUrls);
            // The password is not stored as typed, yet the reopened form shows the typed text
            // again.
            Assert.NotEqual("rahasia", Session.Cfg.Password);
            using (var frm = Open())
            {
                Assert.Equal("rahasia", Find<TextBox>(frm, "Password").Text);
                Assert.Equal("30000", Find<TextBox>(frm, "IntervalDetailMin").Text);
            }
        }

        [Fact]
        public void PreviewListsThePrefixOfEachInitial()
        {
            using (var frm = Open())
            {
                var info = Find<Label>(frm, "FilterPhoneInitialInfo");
                Find<ComboBox>(frm, "PhoneFormat").SelectedItem = "##62#8xxxxxxxxx";
                Find<TextBox>(frm, "FilterPhoneInitial").Text = "81\r\n82";
                // With format "##62#8xxxxxxxxx", initials 81 and 82 give the prefixes 6281 and
                // 6282, followed by the PhoneInitial text.
                Assert.StartsWith("6281", info.Text);
                Assert.Contains("6282", info.Text);
                Assert.EndsWith(CT.Current.PhoneInitial, info.Text);

                Find<TextBox>(frm, "FilterPhoneInitial").Text = "";
                // With no initials, the label shows only the PhoneInitial text.
                Assert.Equal(CT.Current.PhoneInitial, info.Text);
            }
        }
    }
}
