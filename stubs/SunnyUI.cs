// Stand-in for the Sunny.UI control library (not served here): thin subclasses of the WinForms
// controls, the edit form with its OK/Cancel buttons, and BaseConfig with its Current instance.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class BaseConfig<T> where T : new()
    {
        public static T Current { get; } = new T();
    }

    public class UIEditForm : Form
    {
        protected Button btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK };
        protected Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };

        public UIEditForm()
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            StartPosition = FormStartPosition.CenterParent;
            Font = new Font(FontFamily.GenericSansSerif, 9);
        }
    }

    public class UITabControl : TabControl { }
    public class UITextBox : TextBox
    {
        // Mono ends a typed line with "\n"; the Windows control ends it with "\r\n", which callers split on.
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!Multiline || keyData != Keys.Enter) return base.ProcessCmdKey(ref msg, keyData);
            SelectedText = "\r\n";
            return true;
        }
    }
    public class UILabel : Label { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }
    public class UISymbolButton : Button { }
}
