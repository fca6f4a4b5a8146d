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
            this.LblUsername = new UILabel { Width = 130 };
            this.Username = new UITextBox { Width = 220 };
            this.LblPassword = new UILabel { Width = 130 };
            this.Password = new UITextBox { Width = 220, UseSystemPasswordChar = true };
            this.LblOptions = new UILabel { AutoSize = true };
            this.LblPhoneFormat = new UILabel { Width = 130, Text = "Phone format" };
            this.PhoneFormat = new UIComboBox { Width = 220, DropDownStyle = ComboBoxStyle.DropDownList };
            this.LblFilterPhoneInitial = new UILabel { Width = 130, Text = "Phone initials" };
            this.FilterPhoneInitial = new UITextBox { Width = 220 };
            this.FilterPhoneInitialInfo = new UILabel { AutoSize = true };
            this.IsSaveOnlyHasPhone = new UICheckBox { AutoSize = true };
            this.LblInterval = new UILabel { AutoSize = true };
            this.LblIntervalList = new UILabel { Width = 130 };
            this.IntervalListMin = new UITextBox { Width = 50 };
            this.uiLabel11 = new UILabel { AutoSize = true, Text = "~" };
            this.IntervalListMax = new UITextBox { Width = 50 };
            this.LblSecond1 = new UILabel { AutoSize = true };
            this.LblIntervalNextPage = new UILabel { Width = 130 };
            this.IntervalNextPageMin = new UITextBox { Width = 50 };
            this.uiLabel7 = new UILabel { AutoSize = true, Text = "~" };
            this.IntervalNextPageMax = new UITextBox { Width = 50 };
            this.LblSecond2 = new UILabel { AutoSize = true };
            this.LblIntervalDetail = new UILabel { Width = 130 };
            this.IntervalDetailMin = new UITextBox { Width = 50 };
            this.uiLabel1 = new UILabel { AutoSize = true, Text = "~" };
            this.IntervalDetailMax = new UITextBox { Width = 50 };
            this.LblSecond3 = new UILabel { AutoSize = true };
            this.BtnReset = new UISymbolButton { AutoSize = true };
            this.LblFilterUrls = new UILabel { Dock = DockStyle.Top };
            this.FilterUrls = new UITextBox { Dock = DockStyle.Fill, Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical };

            this.PhoneFormat.Items.AddRange(new object[] { "佺+62✡812-3456-7890", "佺+60✡12-345-6789", "佺+65✡8123-4567" });

            options.Controls.AddRange(new Control[] {
                this.LblLogin, this.LblUsername, this.Username, this.LblPassword, this.Password,
                this.LblOptions, this.LblPhoneFormat, this.PhoneFormat, this.LblFilterPhoneInitial, this.FilterPhoneInitial,
                this.FilterPhoneInitialInfo, this.IsSaveOnlyHasPhone, this.LblInterval,
                this.LblIntervalList, this.IntervalListMin, this.uiLabel11, this.IntervalListMax, this.LblSecond1,
                this.LblIntervalNextPage, this.IntervalNextPageMin, this.uiLabel7, this.IntervalNextPageMax, this.LblSecond2,
                this.LblIntervalDetail, this.IntervalDetailMin, this.uiLabel1, this.IntervalDetailMax, this.LblSecond3,
                this.BtnReset });
            foreach (Control lineEnd in new Control[] { this.LblLogin, this.Username, this.Password, this.LblOptions, this.PhoneFormat,
                this.FilterPhoneInitial, this.FilterPhoneInitialInfo, this.IsSaveOnlyHasPhone, this.LblInterval,
                this.LblSecond1, this.LblSecond2, this.LblSecond3 })
            {
                options.SetFlowBreak(lineEnd, true);
            }
            this.TabOptions.Controls.Add(options);
            this.TabFilters.Controls.AddRange(new Control[] { this.FilterUrls, this.LblFilterUrls });
            this.Tab1.TabPages.AddRange(new TabPage[] { this.TabOptions, this.TabFilters });
            this.Controls.Add(this.Tab1);
            this.Tab1.BringToFront();

            this.Load += new System.EventHandler(this.FrmIndonetworkCoIdSetting_Load);
            this.PhoneFormat.SelectedIndexChanged += new System.EventHandler(this.PhoneFormat_SelectedIndexChanged);
            this.FilterPhoneInitial.TextChanged += new System.EventHandler(this.FilterPhoneInitial_TextChanged);
            this.IsSaveOnlyHasPhone.CheckedChanged += new System.EventHandler(this.IsSaveOnlyHasPhone_CheckedChanged);
            this.BtnReset.Click += new System.EventHandler(this.BtnReset_Click);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

            this.ClientSize = new System.Drawing.Size(560, 520);
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
