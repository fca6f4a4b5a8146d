/*
 * A settings dialog that copies values from Session.Cfg into its controls on load, lets the user
 * edit them, and writes them back when OK is clicked. A few controls write to Session.Cfg at once
 * through their change handlers, and the SdhInit flag keeps the phone-prefix preview from being
 * rebuilt until loading has finished. btnOK_Click fills empty interval boxes with defaults, trims
 * a trailing comma from the URL list, encrypts the password, parses the intervals as integers and
 * stamps Session.LastUpdate. Captions come from CT.Current, and the form registers itself in
 * App.TranslateForms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Z.ExtensionMethods;

namespace Obsalin
{
    public partial class FrmIndonetworkCoIdSetting : Sunny.UI.UIEditForm
    {
        private AppSession Session;

        /// <summary>
        /// False until the Load handler has filled the controls. While it is false, the
        /// phone-format and prefix handlers skip SetFilterPhoneInitial, so the change events raised
        /// by SetCfg don't rebuild the preview from half-filled controls.
        /// </summary>
        private bool SdhInit = false;

        private System.ComponentModel.IContainer components = null;
        private Sunny.UI.UITabControl Tab1;
        private System.Windows.Forms.TabPage TabOptions;
        private System.Windows.Forms.TabPage TabFilters;
        private Sunny.UI.UITextBox FilterUrls;
        private Sunny.UI.UILabel LblFilterUrls;
        private Sunny.UI.UILabel LblSecond1;
        private Sunny.UI.UITextBox IntervalListMin;
        private Sunny.UI.UILabel LblIntervalList;
        private Sunny.UI.UILabel LblTo1;
        private Sunny.UI.UITextBox IntervalListMax;
        private Sunny.UI.UILabel LblTo2;
        private Sunny.UI.UITextBox IntervalNextPageMax;
        private Sunny.UI.UILabel LblSecond2;
        private Sunny.UI.UITextBox IntervalNextPageMin;
        private Sunny.UI.UILabel LblIntervalNextPage;
        private Sunny.UI.UILabel LblTo3;
        private Sunny.UI.UITextBox IntervalDetailMax;
        private Sunny.UI.UILabel LblSecond3;
        private Sunny.UI.UITextBox IntervalDetailMin;
        private Sunny.UI.UILabel LblIntervalDetail;
        private Sunny.UI.UISymbolButton BtnReset;
        private Sunny.UI.UITextBox Password;
        private Sunny.UI.UILabel LblPassword;
        private Sunny.UI.UITextBox Username;
        private Sunny.UI.UILabel LblUsername;
        private Sunny.UI.UILabel LblLogin;
        private Sunny.UI.UILabel LblInterval;
        private Sunny.UI.UILabel LblOptions;
        private Sunny.UI.UICheckBox IsSaveOnlyHasPhone;
        private Sunny.UI.UILabel FilterPhoneInitialInfo;
        private Sunny.UI.UITextBox FilterPhoneInitial;
        private Sunny.UI.UILabel LblPhoneFormat;
        private Sunny.UI.UILabel LblFilterPhoneInitial;
        private Sunny.UI.UIComboBox PhoneFormat;

        public FrmIndonetworkCoIdSetting(AppSession session)
        {
            SdhInit = false;

            InitializeComponent();

            Session = session;

            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;

            // Adding the form to App.TranslateForms and then translating once here sets the
            // captions for the current language at construction.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes the chosen format into Session.Cfg at once, even during SetCfg before SdhInit
            // is set, so a change of selection takes effect without the OK button.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmIndonetworkCoIdSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);

            // SdhInit is raised only after SetCfg. The preview is then built once explicitly,
            // because the guarded handlers skipped it during loading.
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;

            // Cleared first, so a config with no stored password leaves the box blank instead of
            // keeping the previous text, for example after a reset.
            Password.Text = "";

            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;

            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            if (!string.IsNullOrEmpty(cfg.Password))
            {
                // Decrypted with the same key string that btnOK_Click uses to encrypt it.
                Password.Text = cfg.Password.DecryptRSA("1Ñ3S5@7e");
            }

            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;

            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();

            FilterUrls.Text = cfg.FilterUrls;
        }
        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Refills the controls from a fresh AppSettings. Most of Session.Cfg stays untouched
            // until OK. The phone format, the has-phone option and the prefix filter are the
            // exceptions: their handlers write them at once, and SetFilterPhoneInitial also runs
            // because SdhInit is true by now.
            SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Progress marker included in the logged error. It is 0 while the phone fields are
            // copied, 2 while the text boxes are normalized, and 3 while the credentials are
            // stored and the intervals are parsed.
            int fFix = 0;
            try
            {
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                fFix = 2;

                // A blank box gets 1 as its minimum and 3 as its maximum. The value is written
                // back into the control so the user sees what was saved.
                if (IntervalListMin.Text == "") IntervalListMin.Text = "1";
                if (IntervalListMax.Text == "") IntervalListMax.Text = "3";

                if (IntervalNextPageMin.Text == "") IntervalNextPageMin.Text = "1";
                if (IntervalNextPageMax.Text == "") IntervalNextPageMax.Text = "3";

                if (IntervalDetailMin.Text == "") IntervalDetailMin.Text = "1";
                if (IntervalDetailMax.Text == "") IntervalDetailMax.Text = "3";

                // Only one trailing comma is dropped: "a,b," becomes "a,b", but "a,," becomes
                // "a,".
                if (FilterUrls.Text.Right(1) == ",")
                {
                    FilterUrls.Text = FilterUrls.Text.Left(FilterUrls.Text.Length - 1);
                }

                fFix = 3;

                Session.Cfg.Username = Username.Text;
                Session.Cfg.Password = Password.Text.EncryptRSA("1Ñ3S5@7e");

                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;

                // Convert.ToInt32 throws FormatException on text such as "2s". The catch logs it
                // with fFix=3. Any fields assigned before the failing one stay changed in
                // Session.Cfg, and LastUpdate is not stamped.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;

                Session.LastUpdate = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                App.Debug($"(btnOK_Click, fFix={fFix}) {ex.Message}", "システムエラー");
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        /// <summary>
        /// Reassigns the listed captions from CT.Current. Because it is public, it can be called
        /// again when the language changes.
        /// </summary>
        public void TranslateForm()
        {
            var ct = CT.Current;

            this.Text = ct.Options;

            TabOptions.Text = ct.Options;
            TabFilters.Text = ct.Filters;

            LblLogin.Text = ct.Login;
            LblUsername.Text = ct.Username;
            LblPassword.Text = ct.Password;
            LblOptions.Text = ct.Options;
            IsSaveOnlyHasPhone.Text = ct.IsSaveOnlyHasPhone;
            LblInterval.Text = ct.Interval;
            LblIntervalList.Text = ct.GetList;
            LblIntervalNextPage.Text = ct.NextPage;
            LblIntervalDetail.Text = ct.GetDetail;
            LblSecond1.Text = ct.Seconds;
            LblSecond2.Text = ct.Seconds;
            LblSecond3.Text = ct.Seconds;
            LblFilterUrls.Text = ct.FilterBlockedUrls;
            BtnReset.Text = ct.ResetDefault;
        }

        /// <summary>
        /// Strips spaces from the prefix filter, saves it to Session.Cfg and shows a preview built
        /// from it. The prefix is the part of PhoneFormat.Text between the two marker characters.
        /// Each ¦-separated initial becomes prefix + initial + closing marker, and the pieces are
        /// joined by ‡. For example, with prefix "P" and filter "8 1¦82", the filter becomes
        /// "81¦82" and the preview text becomes "P81✡‡P82✡".
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string text = "";

            try
            {
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace(" ", "");

                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                if ((!string.IsNullOrEmpty(PhoneFormat.Text)) && (!string.IsNullOrEmpty(FilterPhoneInitial.Text)))
                {
                    string prefix = PhoneFormat.Text.GetBetween("佺", "✡");

                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        string[] initials = FilterPhoneInitial.Text.Split(new string[] { "¦" }, StringSplitOptions.None);

                        var newInitials = new List<string>();

                        foreach (var initial in initials)
                        {
                            newInitials.Add($"{prefix}{initial}✡");
                        }

                        text = string.Join("‡", newInitials);
                    }
                }
            } 
            catch (Exception ex)
            {
                App.Debug($"(btnOK_Click) {ex.Message}", "システムエラー");
            }

            // When the format or the filter is empty, or an exception was caught, text stays
            // empty, so only the hint from CT.Current.PhoneInitial follows the marker.
            FilterPhoneInitialInfo.Text = $"{text}⏎{CT.Current.PhoneInitial}";
        }

        /// <summary>
        /// Disposes the designer's component container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
