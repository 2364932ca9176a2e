/*
 * Collects an email address and activation key, unpacks the key into dollar-separated fields, and
 * on a recognised product records the activation under the current user's registry hive. The
 * Activate Now button's handler creates pc, checks that both boxes are non-empty, then calls
 * activate. activate fills the shared fields lic, verify, date1 and the byte_key arrays as side
 * effects and returns a product name. The handler then requires verify to equal the typed email
 * and date1 to lie in the future before it writes registry values and settings. Buy Now and
 * Activate Later both close the form, the first after opening a web page.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

namespace Activation
{
    public partial class FrmActivation : Form
    {
        /// <summary>
        /// Set by activate from chosen key fields as UTF-8 bytes; the handler stores byte_key1,
        /// byte_key2 and byte_key4 as Base64 text in the registry.
        /// </summary>
        private byte[] byte_key1;
        private byte[] byte_key2;
        private byte[] byte_key3;
        private byte[] byte_key4;
        /// <summary>
        /// Must be assigned before activate runs; button1_Click_1 creates a new instance on every
        /// click.
        /// </summary>
        Software.ProductCode pc;
        /// <summary>
        /// parts is replaced by each Split, and its first five entries are copied into data_key.
        /// </summary>
        private string[] data_key = new string[5];
        private String[] parts = new String[5];
        /// <summary>
        /// License type label set by activate (Personal, Technical or Enterprise); the handler
        /// stores its Base64 form.
        /// </summary>
        string lic = "";
        /// <summary>
        /// Assigned only on the matching-product paths of activate, and compared by the handler
        /// with the typed email.
        /// </summary>
        String verify;
        RegistryKey key;
        /// <summary>
        /// Starts at construction time, so unless activate parses an expiry date it is already in
        /// the past when the handler tests date1 &gt; DateTime.Now.
        /// </summary>
        DateTime date1 = System.DateTime.Now;
        public FrmActivation()
        {
            InitializeComponent();
        }

        private void BtnBuyNow_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.cyvara.example/");
            this.Close();
        }

        private void FrmActivation_Load(object sender, EventArgs e)
        {
        }

        public void extra()
        {
        }

        private void BtnActNow_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Decodes the key, picks a field layout by its marker, and returns the product name looked
        /// up from a numeric field, or null when any step throws.
        /// </summary>
        public string activate()
        {
            string uname = txtemail.Text;
            string key = txtkey.Text;
            string decodedString = "";
            String software_name = null;
            try
            {
                try
                {
                    // Each decode tries the text as is, then with one and two '=' added. For
                    // example, a 22-character key is rejected as is and at 23 characters, then
                    // decodes at 24.
                    byte[] b1 = Convert.FromBase64String(key);
                    decodedString = Encoding.UTF8.GetString(b1);
                }
                catch (Exception Ex)
                {
                    try
                    {
                        byte[] b2 = Convert.FromBase64String(key + "=");
                        decodedString = Encoding.UTF8.GetString(b2);
                    }
                    catch (Exception e1)
                    {
                        byte[] b3 = Convert.FromBase64String(key + "==");
                        decodedString = Encoding.UTF8.GetString(b3);
                    }
                }
                // The same three attempts run on the first result, so the key must be Base64 twice
                // over; if all three fail, the throw reaches the outer catch and null is returned.
                try
                {
                    byte[] b1 = Convert.FromBase64String(decodedString);
                    decodedString = Encoding.UTF8.GetString(b1);
                }
                catch (Exception Ex)
                {
                    try
                    {
                        byte[] b2 = Convert.FromBase64String(decodedString + "=");
                        decodedString = Encoding.UTF8.GetString(b2);
                    }
                    catch (Exception e1)
                    {
                        byte[] b3 = Convert.FromBase64String(decodedString + "==");
                        decodedString = Encoding.UTF8.GetString(b3);
                    }
                }
                // The markers are searched in what pc.productkey returns, not in the decoded text.
                decodedString = pc.productkey(decodedString);

                // This test is case-sensitive. Any string that passes it also matches one of the
                // upper-cased branches below, which are checked in the order $P, $T, $E.
                if (decodedString.Contains("$P") || decodedString.Contains("$T") || (decodedString.Contains("$E")))
                {
                    string t = decodedString.ToUpper();
                    if (t.Contains("$P"))
                    {
                        // Split keeps empty segments. Fewer than five segments throws on parts[4]
                        // and ends in a null return; segments past the fifth are ignored.
                        parts = decodedString.Split('$');
                        data_key[0] = parts[0];
                        data_key[1] = parts[1];
                        data_key[2] = parts[2];
                        data_key[3] = parts[3];
                        data_key[4] = parts[4];
                        lic = "Personal";
                        // A non-numeric product field makes Int32.Parse throw, which also ends in
                        // a null return.
                        int s = Int32.Parse(data_key[2]);
                        software_name = pc.getSoftwareName(s);
                        // Only a name matching here fills verify, date1 and the byte arrays.
                        // Otherwise control falls to the final return with the name still set, and
                        // the handler's checks use whatever verify and date1 already hold.
                        if (software_name.ToUpper() == "PST TO MBOX" || software_name.ToUpper()=="OST to PST")
                        {
                            MessageBox.Show("Email:  " + data_key[1] + " \n Licence Type: " + lic + "\n  Valid till: " + data_key[4], "CyvaRa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            byte_key1 = System.Text.Encoding.UTF8.GetBytes(data_key[1]);
                            byte_key2 = System.Text.Encoding.UTF8.GetBytes(data_key[2]);
                            byte_key3 = System.Text.Encoding.UTF8.GetBytes(data_key[3]);
                            byte_key4 = System.Text.Encoding.UTF8.GetBytes(data_key[4]);
                            // The expiry is parsed with the current culture. An unparseable date
                            // throws and null is returned, even though the message box has already
                            // been shown.
                            date1 = DateTime.Parse(data_key[4]);
                            verify = data_key[1];
                            return software_name;
                        }

                    }
                    else if (t.Contains("$T"))
                    {
                        // Technical layout: email in field 4, product number in field 2, expiry in
                        // field 3.
                        parts = decodedString.Split('$');
                        data_key[0] = parts[0];
                        data_key[1] = parts[1];
                        data_key[2] = parts[2];
                        data_key[3] = parts[3];
                        data_key[4] = parts[4];
                        lic = "Technical";
                        int s = Int32.Parse(data_key[2]);
                        software_name = pc.getSoftwareName(s);
                        if (software_name.ToUpper() == "PST TO MBOX" || software_name.ToUpper() == "OST to PST")
                        {
                            MessageBox.Show("Email:  " + data_key[4] + " \n Licence Type: " + lic + "\n  Valid till: " + data_key[3], "CyvaRa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            byte_key1 = System.Text.Encoding.UTF8.GetBytes(data_key[4]);
                            byte_key2 = System.Text.Encoding.UTF8.GetBytes(data_key[2]);
                            byte_key3 = System.Text.Encoding.UTF8.GetBytes(data_key[1]);
                            byte_key4 = System.Text.Encoding.UTF8.GetBytes(data_key[3]);
                            verify = data_key[4];
                            date1 = DateTime.Parse(data_key[3]);
                            return software_name;
                        }
                    }
                    else if (t.Contains("$E"))
                    {
                        // Enterprise layout: email in field 3, product number in field 4, expiry
                        // in field 1.
                        parts = decodedString.Split('$');
                        data_key[0] = parts[0];
                        data_key[1] = parts[1];
                        data_key[2] = parts[2];
                        data_key[3] = parts[3];
                        data_key[4] = parts[4];
                        lic = "Enterprise";
                        int s = Int32.Parse(data_key[4]);
                        software_name = pc.getSoftwareName(s);
                        if (software_name.ToUpper() == "PST TO MBOX" || software_name.ToUpper() == "OST to PST")
                        {
                            MessageBox.Show("Email:  " + data_key[3] + System.Environment.NewLine + " Licence Type: " + lic + System.Environment.NewLine +  "Valid till: " + data_key[1], "CyvaRa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            byte_key1 = System.Text.Encoding.UTF8.GetBytes(data_key[3]);
                            byte_key2 = System.Text.Encoding.UTF8.GetBytes(data_key[4]);
                            byte_key3 = System.Text.Encoding.UTF8.GetBytes(data_key[2]);
                            byte_key4 = System.Text.Encoding.UTF8.GetBytes(data_key[1]);
                            verify = data_key[3];
                            date1 = DateTime.Parse(data_key[1]);
                            return software_name;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Error in License Type", "CyvaRa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return software_name;
                        
                    }
                   
                }
                else
                {
                    // Reached when none of the three markers appear; software_name is still null,
                    // so the caller also shows its key error.
                    MessageBox.Show("Error in License Type!", "CyvaRa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return software_name;
                }
            }
            catch (Exception e1)
            {
            }

    // Reached after the catch, or when a marker branch finds a product name that does not match.
    return software_name;
    }

        /// <summary>
        /// Closes without writing anything to the registry or settings.
        /// </summary>
        private void BtnActLater_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Handles clicks on the Activate Now button. The blank checks use exact empty-string
        /// equality, so whitespace-only input still goes on to activate.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            String software_name = null;
            // A new pc is created first, because activate calls it.
            pc = new Software.ProductCode();
            try
            {
                if (txtemail.Text == "")
                {
                    MessageBox.Show("Email ID Can not be left Blank", "EMail ID", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (txtkey.Text == "")
                {
                    MessageBox.Show("Please Enter Valid Key", "Activation Key", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                   software_name = activate();
                    if (software_name == "" || software_name == null)
                    {
                        MessageBox.Show("Error in Key", "CyvaRa", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        try
                        {
                            // An exact, case-sensitive match against the trimmed email box, so an
                            // address that differs only in letter case is rejected.
                            if(verify== txtemail.Text.Trim())
                            {
                                // For example, an expiry field that parses to yesterday fails this
                                // test and shows the expired message, and nothing is written.
                                if(date1 > DateTime.Now)
                                {
                                    // CreateSubKey opens the subkey if it already exists, so
                                    // activating the same product again overwrites the earlier
                                    // values.
                                    key = Registry.CurrentUser.CreateSubKey("CyvaRa\\" + software_name);
                                    key.SetValue("Data2", txtkey.Text);

                                    byte[] b = System.Text.Encoding.UTF8.GetBytes(lic);
                                    key.Close();

                                    // Reopened with write access. Data3 to Data6 hold Base64 text
                                    // of the email, the product number, the expiry date for the
                                    // chosen layout, and the license type.
                                    RegistryKey chk = Registry.CurrentUser.OpenSubKey("CyvaRa\\" + software_name, true);
                                    if (chk != null)
                                    {
                                        chk.SetValue("Data1", "YWN0aXZhdGVk", RegistryValueKind.String);
                                        chk.SetValue("Data3", Convert.ToBase64String(byte_key1));
                                        chk.SetValue("Data4", Convert.ToBase64String(byte_key2));
                                        chk.SetValue("Data5", Convert.ToBase64String(byte_key4));
                                        chk.SetValue("Data6", Convert.ToBase64String(b));
                                        chk.Close();
                                    }
                                    // The raw email and key are copied into the application
                                    // settings object, and keyvar.lic is given a fixed value.
                                    CalviLio.Properties.Settings.Default.email = txtemail.Text;
                                    CalviLio.Properties.Settings.Default.serial = txtkey.Text;
                                    CalviLio.keyvar.lic = "QUNUSVZBVEVE";
                                    MessageBox.Show("License activated successfully!", "Licence Activated", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                    // The form closes only on this success path; every failure
                                    // message leaves it open for another attempt.
                                    this.Close();

                                }
                                else
                                {
                                    MessageBox.Show("Your license has been expired!", "Licence Expired", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }

                            }
                            else
                            {
                                MessageBox.Show("Please provide a valid license key!", "Invalid Licence", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                }
                        catch (Exception e1)
                        {
                            // Any exception while writing registry values or settings lands here,
                            // and registry values written before the failure stay in place.
                            MessageBox.Show("Error in inner try " ,"CyvaRa", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }

            }
            catch (Exception eee)
            {
                MessageBox.Show("Error " , "CyvaRa", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
