using Sunny.UI;
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmGaltaZaSetting
    {
        private void InitializeComponent()
        {
            Tab1 = new UITabControl();
            TabOptions = new TabPage();
            TabFilters = new TabPage();
            LblLogin = new UILabel();
            LblUsername = new UILabel();
            Username = new UITextBox();
            LblPassword = new UILabel();
            Password = new UITextBox();
            LblOptions = new UILabel();
            IsSaveOnlyHasPhone = new UICheckBox();
            LblInterval = new UILabel();
            LblIntervalList = new UILabel();
            IntervalListMin = new UITextBox();
            uiLabel11 = new UILabel();
            IntervalListMax = new UITextBox();
            LblSecond1 = new UILabel();
            LblIntervalNextPage = new UILabel();
            IntervalNextPageMin = new UITextBox();
            uiLabel7 = new UILabel();
            IntervalNextPageMax = new UITextBox();
            LblSecond2 = new UILabel();
            LblIntervalDetail = new UILabel();
            IntervalDetailMin = new UITextBox();
            uiLabel1 = new UILabel();
            IntervalDetailMax = new UITextBox();
            LblSecond3 = new UILabel();
            BtnReset = new UISymbolButton();
            LblPhoneFormat = new UILabel();
            PhoneFormat = new UIComboBox();
            LblFilterPhoneInitial = new UILabel();
            FilterPhoneInitial = new UITextBox();
            FilterPhoneInitialInfo = new UILabel();
            LblFilterUrls = new UILabel();
            FilterUrls = new UITextBox();

            // Each control at its place: name, left, top, width and height.
            void Place(Control control, string name, int x, int y, int width, int height = 23)
            {
                control.Name = name;
                control.Bounds = new Rectangle(x, y, width, height);
            }

            // TabOptions
            Place(LblLogin, "LblLogin", 10, 10, 300);
            Place(LblUsername, "LblUsername", 20, 40, 110);
            Place(Username, "Username", 140, 37, 220);
            Place(LblPassword, "LblPassword", 20, 70, 110);
            Place(Password, "Password", 140, 67, 220);
            Password.PasswordChar = '*';
            Place(LblOptions, "LblOptions", 10, 105, 300);
            Place(IsSaveOnlyHasPhone, "IsSaveOnlyHasPhone", 20, 130, 400);
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            Place(LblInterval, "LblInterval", 10, 165, 300);
            Place(LblIntervalList, "LblIntervalList", 20, 195, 110);
            Place(IntervalListMin, "IntervalListMin", 140, 192, 60);
            Place(uiLabel11, "uiLabel11", 205, 195, 15);
            Place(IntervalListMax, "IntervalListMax", 225, 192, 60);
            Place(LblSecond1, "LblSecond1", 290, 195, 100);
            Place(LblIntervalNextPage, "LblIntervalNextPage", 20, 225, 110);
            Place(IntervalNextPageMin, "IntervalNextPageMin", 140, 222, 60);
            Place(uiLabel7, "uiLabel7", 205, 225, 15);
            Place(IntervalNextPageMax, "IntervalNextPageMax", 225, 222, 60);
            Place(LblSecond2, "LblSecond2", 290, 225, 100);
            Place(LblIntervalDetail, "LblIntervalDetail", 20, 255, 110);
            Place(IntervalDetailMin, "IntervalDetailMin", 140, 252, 60);
            Place(uiLabel1, "uiLabel1", 205, 255, 15);
            Place(IntervalDetailMax, "IntervalDetailMax", 225, 252, 60);
            Place(LblSecond3, "LblSecond3", 290, 255, 100);
            uiLabel11.Text = uiLabel7.Text = uiLabel1.Text = "~";
            Place(BtnReset, "BtnReset", 20, 290, 160, 28);
            BtnReset.Click += BtnReset_Click;
            TabOptions.Name = "TabOptions";
            TabOptions.Controls.AddRange(new Control[] { LblLogin, LblUsername, Username, LblPassword, Password, LblOptions, IsSaveOnlyHasPhone,
                LblInterval, LblIntervalList, IntervalListMin, uiLabel11, IntervalListMax, LblSecond1, LblIntervalNextPage, IntervalNextPageMin,
                uiLabel7, IntervalNextPageMax, LblSecond2, LblIntervalDetail, IntervalDetailMin, uiLabel1, IntervalDetailMax, LblSecond3, BtnReset });

            // TabFilters
            Place(LblPhoneFormat, "LblPhoneFormat", 10, 10, 120);
            LblPhoneFormat.Text = "Phone format";
            Place(PhoneFormat, "PhoneFormat", 140, 7, 220);
            PhoneFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            // The prefix stands between "##" and "#".
            PhoneFormat.Items.AddRange(new object[] { "##0#8xxxxxxxxx", "##62#8xxxxxxxxx", "##+62#8xxxxxxxxx" });
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            Place(LblFilterPhoneInitial, "LblFilterPhoneInitial", 10, 40, 120);
            LblFilterPhoneInitial.Text = "Phone initials";
            Place(FilterPhoneInitial, "FilterPhoneInitial", 140, 37, 220, 80);
            FilterPhoneInitial.Multiline = true;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            Place(FilterPhoneInitialInfo, "FilterPhoneInitialInfo", 140, 122, 300, 40);
            Place(LblFilterUrls, "LblFilterUrls", 10, 170, 300);
            Place(FilterUrls, "FilterUrls", 10, 195, 430, 80);
            FilterUrls.Multiline = true;
            TabFilters.Name = "TabFilters";
            TabFilters.Controls.AddRange(new Control[] { LblPhoneFormat, PhoneFormat, LblFilterPhoneInitial, FilterPhoneInitial,
                FilterPhoneInitialInfo, LblFilterUrls, FilterUrls });

            // Tab1
            Tab1.Name = "Tab1";
            Tab1.Dock = DockStyle.Fill;
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });

            // FrmGaltaZaSetting
            ClientSize = new Size(470, 400);
            Controls.Add(Tab1);
            Controls.SetChildIndex(Tab1, 0);
            Name = "FrmGaltaZaSetting";
            btnOK.Click += btnOK_Click;
            Load += FrmGaltaZaSetting_Load;
        }
    }
}
