using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmIndonetworkCoIdSetting : UIEditForm
    {
        private void InitializeComponent()
        {
            var options = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, Padding = new Padding(8) };
            this.Tab1 = new UITabControl { Dock = DockStyle.Fill };
            this.TabOptions = new TabPage();
            this.TabFilters = new TabPage();
            this.LblLogin = new UILabel { AutoSize = true };
            this.LblUsername = new UILabel();
            this.Username = new UITextBox { Width = 220 };
            this.LblPassword = new UILabel();
            this.Password = new UITextBox { Width = 220, UseSystemPasswordChar = true };
            this.LblOptions = new UILabel { AutoSize = true };
            this.LblPhoneFormat = new UILabel { Text = "Phone format" };
            this.PhoneFormat = new UIComboBox { Width = 220, DropDownStyle = ComboBoxStyle.DropDownList };
            this.LblFilterPhoneInitial = new UILabel { Text = "Phone initials" };
            this.FilterPhoneInitial = new UITextBox { Width = 220 };
            this.FilterPhoneInitialInfo = new UILabel { AutoSize = true };
            this.IsSaveOnlyHasPhone = new UICheckBox { AutoSize = true };
            this.LblInterval = new UILabel { AutoSize = true };
            this.LblIntervalList = new UILabel();
            this.IntervalListMin = new UITextBox { Width = 50 };
            this.LblTo1 = new UILabel { AutoSize = true, Text = "~" };
            this.IntervalListMax = new UITextBox { Width = 50 };
            this.LblSecond1 = new UILabel { AutoSize = true };
            this.LblIntervalNextPage = new UILabel();
            this.IntervalNextPageMin = new UITextBox { Width = 50 };
            this.LblTo2 = new UILabel { AutoSize = true, Text = "~" };
            this.IntervalNextPageMax = new UITextBox { Width = 50 };
            this.LblSecond2 = new UILabel { AutoSize = true };
            this.LblIntervalDetail = new UILabel();
            this.IntervalDetailMin = new UITextBox { Width = 50 };
            this.LblTo3 = new UILabel { AutoSize = true, Text = "~" };
            this.IntervalDetailMax = new UITextBox { Width = 50 };
            this.LblSecond3 = new UILabel { AutoSize = true };
            this.BtnReset = new UISymbolButton { AutoSize = true };
            this.LblFilterUrls = new UILabel { Dock = DockStyle.Top };
            this.FilterUrls = new UITextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical };

            this.PhoneFormat.Items.AddRange(new object[] { "佺+62✡812-3456-7890", "佺+60✡12-345-6789", "佺+65✡8123-4567" });

            options.Controls.AddRange(new Control[] {
                LblLogin, LblUsername, Username, LblPassword, Password,
                LblOptions, LblPhoneFormat, PhoneFormat, LblFilterPhoneInitial, FilterPhoneInitial,
                FilterPhoneInitialInfo, IsSaveOnlyHasPhone, LblInterval,
                LblIntervalList, IntervalListMin, LblTo1, IntervalListMax, LblSecond1,
                LblIntervalNextPage, IntervalNextPageMin, LblTo2, IntervalNextPageMax, LblSecond2,
                LblIntervalDetail, IntervalDetailMin, LblTo3, IntervalDetailMax, LblSecond3,
                BtnReset });
            foreach (Control lineEnd in new Control[] { LblLogin, Username, Password, LblOptions, PhoneFormat,
                FilterPhoneInitial, FilterPhoneInitialInfo, IsSaveOnlyHasPhone, LblInterval,
                LblSecond1, LblSecond2, LblSecond3 })
            {
                options.SetFlowBreak(lineEnd, true);
            }
            this.TabOptions.Controls.Add(options);
            this.TabFilters.Controls.AddRange(new Control[] { FilterUrls, LblFilterUrls });
            this.Tab1.TabPages.AddRange(new TabPage[] { TabOptions, TabFilters });
            this.Controls.Add(this.Tab1);
            this.Tab1.BringToFront();

            this.Load += this.FrmIndonetworkCoIdSetting_Load;
            this.PhoneFormat.SelectedIndexChanged += this.PhoneFormat_SelectedIndexChanged;
            this.FilterPhoneInitial.TextChanged += this.FilterPhoneInitial_TextChanged;
            this.IsSaveOnlyHasPhone.CheckedChanged += this.IsSaveOnlyHasPhone_CheckedChanged;
            this.BtnReset.Click += this.BtnReset_Click;
            this.btnOK.Click += this.btnOK_Click;

            this.ClientSize = new System.Drawing.Size(560, 520);
        }
    }
}
