using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CalviLio
{
    public partial class FrmMain : Form
    {
        private Task worker;

        public FrmMain()
        {
            InitializeComponent();
        }

        private void btnBrowsePst_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "PST Files (*.pst)|*.pst";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txtPst.Text = dialog.FileName;
                    lblSize.Text = Export.convertsize(new FileInfo(dialog.FileName));
                }
            }
        }

        private void btnBrowseOutput_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txtOutput.Text = dialog.SelectedPath;
                }
            }
        }

        private void rbOption_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton option = (RadioButton)sender;
            if (option.Checked)
            {
                keyvar.option = (string)option.Tag;
            }
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            if (txtPst.Text == "" || txtOutput.Text == "")
            {
                MessageBox.Show("Please select the PST file and the output folder", "CyvaRa PST TO MBOX", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            keyvar.outputPath = txtOutput.Text;
            keyvar.report = "";
            keyvar.data.Clear();
            keyvar.sb.Clear();
            txtReport.Text = "";
            btnConvert.Enabled = false;
            string pst = txtPst.Text;
            worker = Task.Run(() => Export.export_all(pst));
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (keyvar.done)
            {
                lblProgress.Text = keyvar.total_done + " of " + keyvar.total_mails;
            }
            if (worker.IsCompleted)
            {
                timer1.Stop();
                txtReport.Text = keyvar.report;
                btnConvert.Enabled = true;
                if (worker.IsFaulted)
                {
                    MessageBox.Show(worker.Exception.InnerException.Message, "CyvaRa PST TO MBOX", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnSaveLog_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    keyvar.csvpath = dialog.SelectedPath;
                    Export.createCSV();
                }
            }
        }
    }
}
