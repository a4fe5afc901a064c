using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace OutlookAddIn1
{
	[DesignerGenerated()]
	public partial class frmSending : Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSending));
            this.rdSensitive = new System.Windows.Forms.RadioButton();
            this.rdNotSensitive = new System.Windows.Forms.RadioButton();
            this.txtLicense = new System.Windows.Forms.Label();
            this._btnContinue = new System.Windows.Forms.Button();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // rdSensitive
            // 
            this.rdSensitive.AutoSize = true;
            this.rdSensitive.Location = new System.Drawing.Point(12, 12);
            this.rdSensitive.Name = "rdSensitive";
            this.rdSensitive.Size = new System.Drawing.Size(230, 17);
            this.rdSensitive.TabIndex = 0;
            this.rdSensitive.TabStop = true;
            this.rdSensitive.Text = "The message contains sensitive information";
            this.rdSensitive.UseVisualStyleBackColor = true;
            // 
            // rdNotSensitive
            // 
            this.rdNotSensitive.AutoSize = true;
            this.rdNotSensitive.Location = new System.Drawing.Point(12, 35);
            this.rdNotSensitive.Name = "rdNotSensitive";
            this.rdNotSensitive.Size = new System.Drawing.Size(282, 17);
            this.rdNotSensitive.TabIndex = 1;
            this.rdNotSensitive.TabStop = true;
            this.rdNotSensitive.Text = "The message does NOT contains sensitive information";
            this.rdNotSensitive.UseVisualStyleBackColor = true;
            // 
            // txtLicense
            // 
            this.txtLicense.AutoSize = true;
            this.txtLicense.Location = new System.Drawing.Point(219, 78);
            this.txtLicense.Name = "txtLicense";
            this.txtLicense.Size = new System.Drawing.Size(0, 13);
            this.txtLicense.TabIndex = 18;
            // 
            // _btnContinue
            // 
            this._btnContinue.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this._btnContinue.FlatAppearance.BorderSize = 0;
            this._btnContinue.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            this._btnContinue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnContinue.Image = global::OutlookAddIn1.My.Resources.Resources.continue_sending;
            this._btnContinue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnContinue.Location = new System.Drawing.Point(6, 68);
            this._btnContinue.Margin = new System.Windows.Forms.Padding(12);
            this._btnContinue.Name = "btnContinue";
            this._btnContinue.Size = new System.Drawing.Size(82, 35);
            this._btnContinue.TabIndex = 2;
            this._btnContinue.Text = "Continue";
            this._btnContinue.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnContinue.UseVisualStyleBackColor = true;
            this._btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // PictureBox1
            // 
            this.PictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox1.Image")));
            this.PictureBox1.Location = new System.Drawing.Point(258, 67);
            this.PictureBox1.Margin = new System.Windows.Forms.Padding(12);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(36, 36);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox1.TabIndex = 17;
            this.PictureBox1.TabStop = false;
            // 
            // frmSending
            // 
            this.AcceptButton = this._btnContinue;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(304, 119);
            this.Controls.Add(this.txtLicense);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this._btnContinue);
            this.Controls.Add(this.rdNotSensitive);
            this.Controls.Add(this.rdSensitive);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSending";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Message Security Information";
            this.Load += new System.EventHandler(this.frmSending_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSending_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        internal RadioButton rdSensitive;
        internal RadioButton rdNotSensitive;
        private Button _btnContinue;

        internal Button btnContinue
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _btnContinue; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_btnContinue != null)
                    _btnContinue.Click -= btnContinue_Click;
                _btnContinue = value;
                if (_btnContinue != null)
                    _btnContinue.Click += btnContinue_Click;
            }
        }

        internal PictureBox PictureBox1;
        private Label txtLicense;
    }
}
