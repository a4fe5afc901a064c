using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace OutlookAddIn1
{
	[DesignerGenerated()]
	public partial class frmOptions : Form
	{

		//frm is overriding dispose to run cleanup code.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOptions));
            this.lblConnection = new System.Windows.Forms.Label();
            this.txtConnection = new System.Windows.Forms.TextBox();
            this.lblTable = new System.Windows.Forms.Label();
            this.txtTable = new System.Windows.Forms.TextBox();
            this.lblSyncComplete = new System.Windows.Forms.Label();
            this.txtSyncComplete = new System.Windows.Forms.TextBox();
            this.lblSensitive = new System.Windows.Forms.Label();
            this.txtSensitive = new System.Windows.Forms.TextBox();
            this.lblNotSensitive = new System.Windows.Forms.Label();
            this.txtNotSensitive = new System.Windows.Forms.TextBox();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblConnection
            // 
            this.lblConnection.AutoSize = true;
            this.lblConnection.Location = new System.Drawing.Point(12, 18);
            this.lblConnection.Name = "lblConnection";
            this.lblConnection.Text = "Connection string";
            // 
            // txtConnection
            // 
            this.txtConnection.Location = new System.Drawing.Point(140, 15);
            this.txtConnection.Name = "txtConnection";
            this.txtConnection.Size = new System.Drawing.Size(300, 20);
            this.txtConnection.TabIndex = 1;
            // 
            // lblTable
            // 
            this.lblTable.AutoSize = true;
            this.lblTable.Location = new System.Drawing.Point(12, 44);
            this.lblTable.Name = "lblTable";
            this.lblTable.Text = "Table";
            // 
            // txtTable
            // 
            this.txtTable.Location = new System.Drawing.Point(140, 41);
            this.txtTable.Name = "txtTable";
            this.txtTable.Size = new System.Drawing.Size(300, 20);
            this.txtTable.TabIndex = 3;
            // 
            // lblSyncComplete
            // 
            this.lblSyncComplete.AutoSize = true;
            this.lblSyncComplete.Location = new System.Drawing.Point(12, 70);
            this.lblSyncComplete.Name = "lblSyncComplete";
            this.lblSyncComplete.Text = "Sync complete message";
            // 
            // txtSyncComplete
            // 
            this.txtSyncComplete.Location = new System.Drawing.Point(140, 67);
            this.txtSyncComplete.Name = "txtSyncComplete";
            this.txtSyncComplete.Size = new System.Drawing.Size(300, 20);
            this.txtSyncComplete.TabIndex = 5;
            // 
            // lblSensitive
            // 
            this.lblSensitive.AutoSize = true;
            this.lblSensitive.Location = new System.Drawing.Point(12, 96);
            this.lblSensitive.Name = "lblSensitive";
            this.lblSensitive.Text = "Sensitive text";
            // 
            // txtSensitive
            // 
            this.txtSensitive.Location = new System.Drawing.Point(140, 93);
            this.txtSensitive.Name = "txtSensitive";
            this.txtSensitive.Size = new System.Drawing.Size(300, 20);
            this.txtSensitive.TabIndex = 7;
            // 
            // lblNotSensitive
            // 
            this.lblNotSensitive.AutoSize = true;
            this.lblNotSensitive.Location = new System.Drawing.Point(12, 122);
            this.lblNotSensitive.Name = "lblNotSensitive";
            this.lblNotSensitive.Text = "Not sensitive text";
            // 
            // txtNotSensitive
            // 
            this.txtNotSensitive.Location = new System.Drawing.Point(140, 119);
            this.txtNotSensitive.Name = "txtNotSensitive";
            this.txtNotSensitive.Size = new System.Drawing.Size(300, 20);
            this.txtNotSensitive.TabIndex = 9;
            // 
            // PictureBox1
            // 
            this.PictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox1.Image")));
            this.PictureBox1.Location = new System.Drawing.Point(12, 145);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(36, 36);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox1.TabIndex = 11;
            this.PictureBox1.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(365, 150);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmOptions
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 193);
            this.Controls.Add(this.lblConnection);
            this.Controls.Add(this.txtConnection);
            this.Controls.Add(this.lblTable);
            this.Controls.Add(this.txtTable);
            this.Controls.Add(this.lblSyncComplete);
            this.Controls.Add(this.txtSyncComplete);
            this.Controls.Add(this.lblSensitive);
            this.Controls.Add(this.txtSensitive);
            this.Controls.Add(this.lblNotSensitive);
            this.Controls.Add(this.txtNotSensitive);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        internal Label lblConnection;
        internal TextBox txtConnection;
        internal Label lblTable;
        internal TextBox txtTable;
        internal Label lblSyncComplete;
        internal TextBox txtSyncComplete;
        internal Label lblSensitive;
        internal TextBox txtSensitive;
        internal Label lblNotSensitive;
        internal TextBox txtNotSensitive;
        internal PictureBox PictureBox1;
        internal Button btnOK;
    }
}
