using System;
using System.Windows.Forms;

namespace OutlookAddIn1
{
    public partial class frmOptions : Form
    {
        public frmOptions()
        {
            InitializeComponent();
            // The saved options fill the form when the add-in starts, so the sync and frmSending
            // read them even when the form is never shown.
            txtConnection.Text = MySettings.Default.Connection;
            txtTable.Text = MySettings.Default.Table;
            txtSyncComplete.Text = MySettings.Default.SyncComplete;
            txtSensitive.Text = MySettings.Default.Sensitive;
            txtNotSensitive.Text = MySettings.Default.NotSensitive;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            MySettings.Default.Connection = txtConnection.Text;
            MySettings.Default.Table = txtTable.Text;
            MySettings.Default.SyncComplete = txtSyncComplete.Text;
            MySettings.Default.Sensitive = txtSensitive.Text;
            MySettings.Default.NotSensitive = txtNotSensitive.Text;
            MySettings.Default.Save();
            this.Close();
        }
    }
}
