/*
 * Asks the user whether a message is sensitive before it continues, and returns Yes for sensitive
 * and No for not sensitive as the dialog result. The labels and image come from the options form
 * when the form loads. With an inactive license, the form shows "License expired." and Continue
 * closes it without choosing a result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace OutlookAddIn1
{
    public partial class frmSending : Form
    {
        private void btnContinue_Click(object sender, System.EventArgs e)
        {
            if ((RALNEZOLicenseServiceConnector.LicenseManager.licenseActive))
            {
                // If neither option is chosen, the user is prompted and the form stays open.
                if ((!rdNotSensitive.Checked && !rdSensitive.Checked))
                {
                    Interaction.MsgBox("Please select a value", MsgBoxStyle.OkOnly, "Message information");
                    return;
                }

                this.DialogResult = rdSensitive.Checked ? DialogResult.Yes : DialogResult.No;
                this.Close();
            }
            else
            {
                // Closing without setting DialogResult makes ShowDialog report Cancel. Escape does
                // the same.
                this.Close();
            }
        }

        private void frmSending_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Escape))
            {
                this.Close();
            }
        }

        private void frmSending_Load(object sender, System.EventArgs e)
        {
            rdNotSensitive.Text = ThisAddIn.frmOptions.txtNotSensitive.Text;
            rdSensitive.Text = ThisAddIn.frmOptions.txtSensitive.Text;
            PictureBox1.Image = ThisAddIn.frmOptions.PictureBox1.Image;
            txtLicense.Text = (RALNEZOLicenseServiceConnector.LicenseManager.licenseActive ? "" : "License expired.");
        }

        public frmSending()
        {
            InitializeComponent();
        }
    }
}
