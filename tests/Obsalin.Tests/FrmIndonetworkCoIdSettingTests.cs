/*
 * Checks the settings dialog on a session holding a user name, an RSA-encrypted password and a
 * detail maximum of 9. Each test shows a new dialog, which runs its Load handler, and disposes it
 * after; Get reaches the private controls by field name, so renaming a designer field breaks these
 * tests.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Z.ExtensionMethods;

namespace Obsalin.Tests
{
    public class FrmIndonetworkCoIdSettingTests : IDisposable
    {
        /// <summary>
        /// Key container name; the tests expect the dialog to use this same name.
        /// </summary>
        private const string Key = "1Ñ3S5@7e";
        private readonly AppSession Session = new AppSession("acc", "42", new AppSettings { Username = "budi", Password = "rahasia".EncryptRSA(Key), IntervalDetailMax = 9 });
        private readonly FrmIndonetworkCoIdSetting Form;

        public FrmIndonetworkCoIdSettingTests()
        {
            Form = new FrmIndonetworkCoIdSetting(Session);
            Form.Show();
        }

        public void Dispose()
        {
            Form.Dispose();
        }

        private Control Get(string name)
        {
            // NonPublic also finds protected fields of base classes, which is how btnOK from
            // UIEditForm is reached.
            return (Control)Form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        [Fact]
        public void LoadShowsTheOptionsWithThePasswordDecrypted()
        {
            Assert.Equal("budi", Get("Username").Text);
            Assert.Equal("rahasia", Get("Password").Text);
            Assert.Equal("9", Get("IntervalDetailMax").Text);
        }

        [Fact]
        public void OkSavesTheEditedOptionsWithThePasswordEncrypted()
        {
            Get("Username").Text = "andi";
            Get("Password").Text = "baru";
            Get("IntervalListMax").Text = "7";
            Get("IntervalDetailMax").Text = "";
            Get("FilterUrls").Text = "/users/x,";
            ((Button)Get("btnOK")).PerformClick();
            Assert.Equal("andi", Session.Cfg.Username);
            Assert.NotEqual("baru", Session.Cfg.Password);
            Assert.Equal("baru", Session.Cfg.Password.DecryptRSA(Key));
            Assert.Equal(7, Session.Cfg.IntervalListMax);
            // An emptied box comes back as 3, and the comma typed after the URL is dropped.
            Assert.Equal(3, Session.Cfg.IntervalDetailMax);
            Assert.Equal("/users/x", Session.Cfg.FilterUrls);
        }

        [Fact]
        public void OkReportsANonNumberIntervalAndKeepsTheOldValue()
        {
            var error = new StringWriter();
            Console.SetError(error);
            Get("IntervalListMin").Text = "abc";
            ((Button)Get("btnOK")).PerformClick();
            Assert.Contains("btnOK_Click", error.ToString());
            // Never set on the session, so 1 is the AppSettings default the bad text must not
            // replace.
            Assert.Equal(1, Session.Cfg.IntervalListMin);
        }

        [Fact]
        public void ResetPutsTheDefaultsBack()
        {
            Get("Username").Text = "x";
            Get("IntervalListMin").Text = "42";
            Get("FilterUrls").Text = "";
            ((Button)Get("BtnReset")).PerformClick();
            Assert.Equal("", Get("Username").Text);
            Assert.Equal("1", Get("IntervalListMin").Text);
            // Compared with a new AppSettings, so any default list passes.
            Assert.Equal(new AppSettings().FilterUrls, Get("FilterUrls").Text);
        }

        [Fact]
        public void TypedInitialsFillThePreviewFromTheChosenFormat()
        {
            ((ComboBox)Get("PhoneFormat")).SelectedIndex = 0;
            Get("FilterPhoneInitial").Text = "81 2¦857";
            // Each initial shows as prefix, initial and ✡, joined by ‡; the space typed in 81 2 is
            // dropped in preview and setting.
            Assert.StartsWith("+62812✡‡+62857✡", Get("FilterPhoneInitialInfo").Text);
            Assert.Equal("812¦857", Session.Cfg.FilterPhoneInitial);
        }
    }
}
