/*
 * Adds an Explorer ribbon tab with a sync button and an options button, and keeps a local file of
 * hashed email addresses matched to a SQL Server table. syncDB runs when the ribbon loads, on a
 * manual click and on a twelve-hour timer tick; the last two run only while the license is active.
 * It disables the button and reads the connection string and table name from the options form. It
 * hashes each row's email column into a newline-separated string, writes that string to
 * outlooksecurity.txt under LOCALAPPDATA, and then inserts a SyncLog row. When the background work
 * ends, setButtons sets the button image and tooltip from whether that file exists, and the button
 * is enabled again. Message boxes appear only on manual syncs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.Office.Tools.Ribbon;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

namespace OutlookAddIn1
{
	public class Ribbon1 : RibbonBase
	{


		#region  Component Designer generated code 

		[DebuggerNonUserCode()]
		public Ribbon1(System.ComponentModel.IContainer container) : this()
		{
			if ((container != null))
			{
				container.Add(this);
			}
		}

		[DebuggerNonUserCode()]
		public Ribbon1()
			: base(Globals.Factory.GetRibbonFactory())
		{
			// Load is wired before InitializeComponent, so the first sync starts when Office loads
			// the ribbon rather than at construction.
			this.Load += this.Ribbon1_Load;
			InitializeComponent();
		}

		//Component overrides dispose to clean up the component list.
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
				// The finally block makes sure the base class releases its resources even if
				// disposing the child components throws.
				base.Dispose(disposing);
			}
		}

		//Required by the Component Designer
		private IContainer components;

		//NOTE: The following procedure is required by the Component Designer
		//It can be modified using the Component Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ribbon1));
            this.MailSec = this.Factory.CreateRibbonTab();
            this.Group1 = this.Factory.CreateRibbonGroup();
            this._Button1 = this.Factory.CreateRibbonButton();
            this._Button2 = this.Factory.CreateRibbonButton();
            this._Timer1 = new System.Windows.Forms.Timer(this.components);
            this.MailSec.SuspendLayout();
            this.Group1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MailSec
            // 
            this.MailSec.Groups.Add(this.Group1);
            this.MailSec.Label = "RALNEZO Add-ins";
            this.MailSec.Name = "MailSec";
            // 
            // Group1
            // 
            this.Group1.Items.Add(this._Button1);
            this.Group1.Items.Add(this._Button2);
            this.Group1.Label = "Mail Security";
            this.Group1.Name = "Group1";
            // 
            // _Button1
            // 
            this._Button1.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this._Button1.Image = ((System.Drawing.Image)(resources.GetObject("_Button1.Image")));
            this._Button1.Label = "Sync Database";
            this._Button1.Name = "_Button1";
            this._Button1.ShowImage = true;
            this._Button1.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.Button1_Click);
            // 
            // _Button2
            // 
            this._Button2.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this._Button2.Image = global::OutlookAddIn1.My.Resources.Resources.options_big;
            this._Button2.Label = "Options";
            this._Button2.Name = "_Button2";
            this._Button2.ShowImage = true;
            this._Button2.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.Button2_Click);
            // 
            // Timer1
            // 
            this._Timer1.Enabled = true;
            this._Timer1.Interval = 43200000;
            this._Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // Ribbon1
            // 
            this.Name = "Ribbon1";
            this.RibbonType = "Microsoft.Outlook.Explorer";
            this.Tabs.Add(this.MailSec);
            this.MailSec.ResumeLayout(false);
            this.MailSec.PerformLayout();
            this.Group1.ResumeLayout(false);
            this.Group1.PerformLayout();
            this.ResumeLayout(false);

        }
        internal RibbonTab MailSec;
        internal RibbonGroup Group1;
        private RibbonButton _Button1;
        internal RibbonButton Button1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _Button1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The setter moves the Click handler from the old button to the new one, so the
                // handler stays on exactly one button. InitializeComponent assigns the field
                // directly and wires Click itself.
                if (_Button1 != null)
                    _Button1.Click -= Button1_Click;
                _Button1 = value;
                if (_Button1 != null)
                    _Button1.Click += Button1_Click;
            }
        }

        private RibbonButton _Button2;

        internal RibbonButton Button2
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _Button2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Button2 != null)
                    _Button2.Click -= Button2_Click;
                _Button2 = value;
                if (_Button2 != null)
                    _Button2.Click += Button2_Click;
            }
        }

        private Timer _Timer1;

        internal Timer Timer1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get { return _Timer1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Timer1 != null)
                    _Timer1.Tick -= Timer1_Tick;
                _Timer1 = value;
                // The designer sets Interval to 43200000 ms, which is 12 hours, and enables the
                // timer at construction.
                if (_Timer1 != null)
                    _Timer1.Tick += Timer1_Tick;
            }
        }
		#endregion

        private void Ribbon1_Load(object sender, RibbonUIEventArgs e) {

            // The startup sync runs silently and does not check the license.
            syncDB();
        }

        private void Button2_Click(object sender, RibbonControlEventArgs e)
        {
            ThisAddIn.frmOptions.ShowDialog();
        }

        private void Button1_Click(object sender, RibbonControlEventArgs e)
        {

            if ((RALNEZOLicenseServiceConnector.LicenseManager.licenseActive))
            {
                // A manual sync passes true, so every failure and the completion text are shown to
                // the user.
                syncDB( true);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("License expired or is invalid! Please contact: support@mailsec.example");
            }
        }
        // Grab Every 12 Hours
        private void Timer1_Tick(object sender, EventArgs e)
        {
            if ((RALNEZOLicenseServiceConnector.LicenseManager.licenseActive))
            {
                // A timed sync is silent, and it is skipped entirely while the license is
                // inactive.
                syncDB();
            }
        }

        private void setButtons()
        {
            // The file's existence is the success signal. A failed sync leaves any earlier file in
            // place, so the tooltip then shows the time of the last successful write.
            if ((My.MyProject.Computer.FileSystem.FileExists(System.Environment.ExpandEnvironmentVariables("%LOCALAPPDATA%") + "/Microsoft/Outlook/" + "outlooksecurity.txt")))
            {
                Button1.Label = "Sync Database";
                Button1.ScreenTip = "Last Synced: " + My.MyProject.Computer.FileSystem.GetFileInfo((System.Environment.ExpandEnvironmentVariables("%LOCALAPPDATA%") + "/Microsoft/Outlook/" + "outlooksecurity.txt")).LastWriteTime.ToString();
                Button1.Image = My.Resources.Resources.sync_database_big_success;
            }
            else
            {
                Button1.Label = "Sync Database";
                Button1.Image = My.Resources.Resources.sync_database_big_error;
                Button1.ScreenTip = "";
            }
        }

        // General function to Sync the database
        public void syncDB( bool showMsg= false)
        {
            Button1.Label = "Sync Database";
            Button1.Image = My.Resources.Resources.sync_database_big;
            // The button stays disabled until RunWorkerCompleted, so a second click cannot start
            // an overlapping sync.
            Button1.Enabled = false;

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (s, ev) => {
                 
                // Connect to the database and query for emails then save into a local text file
                string connectionString = ThisAddIn.frmOptions.txtConnection.Text;
                SqlConnection conn;

                // try to open the connection
                try {
                    conn = new SqlConnection(connectionString);
                    conn.Open();
                }
                catch (Exception ex)
                {
                    if (showMsg)
                    {
                        Interaction.MsgBox("Can not open connection !", MsgBoxStyle.Critical | MsgBoxStyle.SystemModal, "Database Error");
                    }
                    // A connection failure ends the work with nothing written, so the previous
                    // file stays unchanged.
                    return;
                }


                var strContents = "";
                string sql = "SELECT * From " + ThisAddIn.frmOptions.txtTable.Text;
                SqlCommand cmd;
                SqlDataReader reader;

                try
                {
                    // Query the database table
                    cmd = new SqlCommand(sql, conn);
                    reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // Grab each email address and hash it
                        // Add to the local string
                        strContents += ThisAddIn.GetHash(Strings.Trim(Conversions.ToString(reader["email"]))) + "\r\n";
                    }
                }
                catch (Exception ex)
                {
                    if (showMsg)
                    {
                        Interaction.MsgBox("Database Table " + ThisAddIn.frmOptions.txtTable.Text + " not found !", MsgBoxStyle.Critical | MsgBoxStyle.SystemModal, "Database Error");
                    }
                    conn.Close();
                    return;
                }


                int intFile = FileSystem.FreeFile();
                // OpenMode.Output replaces any earlier contents, so the file holds only the latest
                // read of the table.
                FileSystem.FileOpen(intFile, System.Environment.ExpandEnvironmentVariables("%LOCALAPPDATA%") + "/Microsoft/Outlook/" + "outlooksecurity.txt", OpenMode.Output);
                FileSystem.Print(intFile, strContents);
                FileSystem.FileClose(intFile);
                reader.Close();
                cmd.Dispose();

                if (showMsg)
                {
                    // The completion message comes before the SyncLog insert, so a manual user can
                    // see success and then an insert-failure box.
                    Interaction.MsgBox(ThisAddIn.frmOptions.txtSyncComplete.Text, MsgBoxStyle.Information | MsgBoxStyle.SystemModal, "Database Synchronized");
                }


                try
                {


                    // The time comes from the server in UTC. The computer and user names are sent
                    // as parameters rather than spliced into the SQL.
                    sql = @"INSERT INTO SyncLog
                            ( time ,  computername ,  username ,  completed ) VALUES
                            (GETUTCDATE(), @computername, @username, '1')";
                    cmd = new SqlCommand(sql, conn);
                    cmd.Parameters.AddWithValue("@computername", My.MyProject.Computer.Name);
                    cmd.Parameters.AddWithValue("@username", System.Environment.UserName);
                    cmd.ExecuteNonQuery();
                }
                catch(Exception ex)
                {
                    if (showMsg)
                    {
                        Interaction.MsgBox("Database Table SyncLog insertion failed", MsgBoxStyle.Critical | MsgBoxStyle.SystemModal, "Database Error");
                    }
                    conn.Close();
                    return;
                }



                cmd.Dispose();
                conn.Close();




            };
            worker.RunWorkerCompleted += (s, ev) => {
                // This runs on the thread that started the worker, where the ribbon controls are
                // updated.
                // An error that DoWork did not catch, such as an unwritable file, is shown on a manual sync.
                if (showMsg && ev.Error != null)
                {
                    Interaction.MsgBox(ev.Error.Message, MsgBoxStyle.Critical | MsgBoxStyle.SystemModal, "Sync Error");
                }
                // The buttons are refreshed whether the work succeeded, returned early or threw.
                setButtons();
                Button1.Enabled = true;
                
            };
            // The work starts in the background, so syncDB returns at once, before any file is
            // written.
            worker.RunWorkerAsync();


        }
    }
}
