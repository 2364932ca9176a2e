using Activation;
using Microsoft.Win32;
using Xunit;

namespace CalviLio.Tests
{
    public class ActivationTests
    {
        [Theory]
        [InlineData("", "key", "EMail ID: Email ID Can not be left Blank")]
        [InlineData("user@example.com", "", "Activation Key: Please Enter Valid Key")]
        [InlineData("user@example.com", "not base64!", "CyvaRa: Error in Key")]
        [InlineData("user@example.com", "ZFhObGNrQmxlR0Z0Y0d4bExtTnZiU1JRSkRFa2VDUXlNRGs1TFRFeUxUTXg=", "CyvaRa: Error in License Type!|CyvaRa: Error in Key")]
        public void ActivateNowRefusesAllButAValidLicence(string email, string key, string expected)
        {
            bool open = false;
            var seen = Ui.Run(() =>
            {
                FrmActivation form = new FrmActivation();
                form.Show();
                form.Controls["txtemail"].Text = email;
                form.Controls["txtkey"].Text = key;
                Ui.Click(form, "btnactivatenow");
                open = !form.IsDisposed;
                form.Close();
            });

            Assert.Equal(expected.Split('|'), seen);
            Assert.True(open);
            Assert.Equal("ZGVtbw", keyvar.lic);
            Assert.Null(Registry.CurrentUser.OpenSubKey("CyvaRa"));
        }
    }
}
