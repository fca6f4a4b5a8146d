/*
 * Stand-in for the SunnyUI package, which NuGet here does not serve: only the controls the plug-in
 * uses, each a thin subclass of the matching Windows Forms control, and UIEditForm, a dialog base
 * with an OK and a Cancel button.
 */
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIEditForm : Form
    {
        protected Button btnOK;
        protected Button btnCancel;

        public UIEditForm()
        {
            btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 35 };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);
            Controls.Add(buttons);
        }
    }

    public class UITabControl : TabControl { }

    public class UITextBox : TextBox { }

    public class UILabel : Label { }

    public class UISymbolButton : Button { }

    public class UICheckBox : CheckBox { }

    public class UIComboBox : ComboBox { }
}
