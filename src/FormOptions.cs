using System;
using System.Windows.Forms;

namespace Dups_Sharp
{
	/// <summary>
	/// Options window. Lets the user pick the log level; Form1 is hidden while it is open and
	/// shown again when it closes.
	/// </summary>
	public class FormOptions : System.Windows.Forms.Form
	{
		// log levels in the order of the entries of cmb_LogLevel (NONE, LITTLE, MORE, ALL, DEBUG)
		private int[] m_aLogLevels = new int[] { 0, 1, 2, 3, 9 };

		/// <summary>
		/// Both InstanceRef and myLog must be set before the form is shown, because Load, OK and
		/// FormClosed use them without a null check.
		/// </summary>
		private Form1 m_InstanceRef;
		public Form1 InstanceRef
		{
			get { return m_InstanceRef; }
			set { m_InstanceRef = value; }
		}

		private MyLogging m_myLog;
		public MyLogging myLog
		{
			get { return m_myLog; }
			set { m_myLog = value; }
		}

		public FormOptions()
		{
			InitializeComponent();
		}

		private void FormOptions_Load( object sender, EventArgs e )
		{
			// IndexOf gives -1 for a level that is not in the table, which leaves no entry
			// selected; OK then changes nothing.
			cmb_LogLevel.SelectedIndex = Array.IndexOf( m_aLogLevels,
				m_InstanceRef.LogLevelCurrent );
		}

		/// <summary>
		/// Applies the chosen log level to Form1 and the logger and keeps it in the settings.
		/// </summary>
		private void btn_OK_Click( object sender, EventArgs e )
		{
			if ( cmb_LogLevel.SelectedIndex > -1 )
			{
				int iLogLevel = m_aLogLevels[cmb_LogLevel.SelectedIndex];
				m_InstanceRef.LogLevelCurrent = iLogLevel;
				m_myLog.CurrentLogLevel = iLogLevel;
				Dups_Sharp.Properties.Settings.Default.LogLevel = iLogLevel;
			}
			this.Close();
		}

		private void btn_Cancel_Click( object sender, EventArgs e )
		{
			this.Close();
		}

		private void FormOptions_FormClosed( object sender, FormClosedEventArgs e )
		{
			// FormClosed runs after OK, after Cancel and after the close box alike, so Form1
			// always comes back.
			m_InstanceRef.Show();
			m_InstanceRef.Activate();
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lbl_LogLevel = new System.Windows.Forms.Label();
			this.cmb_LogLevel = new System.Windows.Forms.ComboBox();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbl_LogLevel
			// 
			this.lbl_LogLevel.AutoSize = true;
			this.lbl_LogLevel.Location = new System.Drawing.Point(12, 15);
			this.lbl_LogLevel.Name = "lbl_LogLevel";
			this.lbl_LogLevel.Size = new System.Drawing.Size(80, 13);
			this.lbl_LogLevel.TabIndex = 0;
			this.lbl_LogLevel.Text = "Protokollstufe:";
			// 
			// cmb_LogLevel
			// 
			this.cmb_LogLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_LogLevel.Items.AddRange(new object[] {
            "NONE",
            "LITTLE",
            "MORE",
            "ALL",
            "DEBUG"});
			this.cmb_LogLevel.Location = new System.Drawing.Point(110, 12);
			this.cmb_LogLevel.Name = "cmb_LogLevel";
			this.cmb_LogLevel.Size = new System.Drawing.Size(150, 21);
			this.cmb_LogLevel.TabIndex = 1;
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new System.Drawing.Point(104, 50);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(75, 23);
			this.btn_OK.TabIndex = 2;
			this.btn_OK.Text = "OK";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Location = new System.Drawing.Point(185, 50);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_Cancel.TabIndex = 3;
			this.btn_Cancel.Text = "Abbrechen";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// FormOptions
			// 
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(272, 85);
			this.Controls.Add(this.lbl_LogLevel);
			this.Controls.Add(this.cmb_LogLevel);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormOptions";
			this.Text = "Optionen";
			this.Load += new System.EventHandler(this.FormOptions_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormOptions_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private Label lbl_LogLevel;
		private ComboBox cmb_LogLevel;
		private Button btn_OK;
		private Button btn_Cancel;
	}
}
