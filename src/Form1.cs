/*
 * Runs a Windows Forms front end for a duplicate-file search. The user sets one or two base
 * directories, extensions, size limits and options by hand, by drag and drop or by command-line
 * switches, then starts a search. startDupsSearch checks the directory pair and starts
 * startWithDir on a worker thread. That thread locks the inputs, runs scanDirectory (file listing
 * through MyDir, comparison through MyDupCheck, with a MySQLLite connection open if chosen), then
 * unlocks the inputs and shows the results tab. Worker code reaches controls only through the
 * get/set helpers, which re-run themselves on the UI thread through Invoke, and it shares the stop
 * and pause flags with the buttons and with form closing. The results list holds one block of
 * paths per duplicate group with blank rows between blocks, and the selection, check and delete
 * handlers all rely on those blank rows as group borders.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Security;
using System.Threading;
using System.Diagnostics;

using System.Collections.Generic;

namespace Dups_Sharp
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds a default MyLogging only until a constructor replaces it with one bound to this
		/// form and tb_StatusBox. Code that runs before that replacement would log through an
		/// unbound instance.
		/// </summary>
		private MyLogging m_myLog = new MyLogging();
		/// <summary>
		/// Gives other forms the same logger, for example the options form opened from the Extras
		/// menu.
		/// </summary>
		public MyLogging myLog
		{
			get { return m_myLog; }
			set { m_myLog = value; }
		}

		#region delegates

		// Callbacks to set values on GUI elements from Threads
		public delegate void SetFocusToButtonCallback( Button ctrl );

		/// <summary>
		/// Each delegate below matches the signature of one get/set helper further down. That
		/// helper wraps itself in the delegate so Invoke can run it again on the UI thread.
		/// </summary>
		public delegate void SetProgressBarMaxCallback( ProgressBar pb,
			int iValue );

		public delegate void SetProgressBarIncrementCallback( ProgressBar pb,
			int iValue );

		private delegate void SetProgressBarValueCallback( ProgressBar pb,
			int iValue );

		public delegate int GetProgressBarValueCallback( ProgressBar pb );

		public delegate int GetProgressBarMaxCallback( ProgressBar pb );

		public delegate void SetControlEnabledStateCallback( Control ctrl,
			bool bState );

		public delegate bool GetControlEnabledStateCallback( Control ctrl );

		private delegate void SetControlVisibleStateCallback( Control ctrl,
			bool bState );

		public delegate bool GetControlVisibleStateCallback( Control ctrl );

		public delegate void RefreshControlCallback( Control ctrl);

		public delegate void SetCheckBoxCheckStateCallback( CheckBox cb,
			bool bState );

		public delegate bool GetCheckBoxCheckStateCallback( CheckBox cb );

		/// <summary>
		/// Takes only an index because the matching helper always reads clb_Results.
		/// </summary>
		public delegate bool GetCheckListBoxItemCheckStateCallback( int iElement );

		public delegate void SetMenuItemEnabledStateCallback(
			ToolStripMenuItem element, bool bState );

		public delegate bool GetMenuItemEnabledStateCallback(
			ToolStripMenuItem element );

		public delegate void SetTabPageVisibleStateCallback( TabPage ctrl, 
			bool bState, bool bSwitchTo );

		public delegate void SetControlTextCallback( Control ctrl, string sText );

		private delegate string GetControlTextCallback( Control ctrl );

		public delegate void SetToolStripStatusLabelTextCallback(
			ToolStripStatusLabel ctrl, string sText );

		private delegate string GetToolStripStatusLabelTextCallback(
			ToolStripStatusLabel ctrl );

		#endregion

		#region form handling

		/// <summary>
		/// Builds the form with no arguments. The order matters: controls first, then the logger
		/// bound to tb_StatusBox, then defaults from settings, then command-line switches, which
		/// may overwrite those defaults.
		/// </summary>
		public Form1()
		{
			// The log level is read from the saved settings here and can be replaced later by a
			// /LOG switch inside handleArgs.
			Dups_Sharp.Properties.Settings mySettings =
				Dups_Sharp.Properties.Settings.Default;
			
			// Must run before anything below, because every control field is null until the
			// designer code has created it.
			InitializeComponent();

			// create a new MyLogging object and give the reference of the 
			// current Form1 object to the constructor
			m_myLog = new MyLogging( this, tb_StatusBox );

			m_sRelease = "V1.0";

			m_iMousePosX = 0;
			m_iMousePosY = 0;
		
			ts_StatusLabel.Text = "Programm wird gestartet...";

			// File name handed to MySQLLite when the database option is on. It is a bare name, so
			// it resolves against the process working directory.
			m_sDataSource = "FileInfo.db";

			// -1 means no result row is under the mouse or context menu. The open-file and
			// open-folder menu items do nothing while it stays -1.
			iIndex = -1;
			
			// Settings value first, so that a /LOG switch parsed in handleArgs can overwrite
			// m_iLogLevelCurrent before it is pushed into the logger below.
			m_iLogLevelCurrent = Convert.ToInt32( mySettings.LogLevel );

			m_sFileExtsToScan = "";

			lbl_SelectedCount.Text = "0 ausgewählte Einträge";

			// hide the results tab page
			tabControl1.TabPages.Remove( tabPage_Results );

			// Reads the process command line itself through Environment.GetCommandLineArgs. It
			// sets text boxes, checkboxes, size fields and flags, so it has to run after the
			// defaults above and before the values below are copied out of the controls.
			handleArgs();

			// Sets the hidden history combo, not tb_FileExtensions. The extension list actually
			// scanned comes from the text box.
			cmb_FileExtensions.Text = "mp3";

			// Pushes the final level, including any /LOG override, into the logger.
			m_myLog.CurrentLogLevel = m_iLogLevelCurrent;

			btn_SelectDups.Enabled = true;
			btn_DeselectAll.Enabled = true;
			btn_ReverseSelection.Enabled = true;

			// startDupsSearch later replaces this with cb_DoSubDirs.Checked. /DOSUBDIRS and
			// /NOSUBDIRS therefore take effect through the checkbox that handleArgs set, not
			// through this value.
			m_bDoSubDirs = true;
			// Copied after handleArgs so that an /EXTS switch is already in the text box.
			m_sFileExtsToScan = tb_FileExtensions.Text;
			
			// allow drag & drop
			AllowDrop = true;
			// DragEnter must accept the drop effect, otherwise Windows never raises DragDrop. Both
			// handlers are wired here instead of in the designer code.
			DragDrop += new DragEventHandler( this.Form1_DragDrop );
			DragEnter += new DragEventHandler( this.Form1_DragEnter );

			// set toolTip properties
			toolTip2.Active = true;
			// Delays are in milliseconds: a tooltip stays up 5 s, appears after 1 s, and reappears
			// after 0.5 s when moving between controls.
			toolTip2.AutoPopDelay = 5000;
			toolTip2.InitialDelay = 1000;
			toolTip2.ReshowDelay = 500;
			toolTip1.ShowAlways = false;
			toolTip2.ShowAlways = false;

			// Button ToolTips
			toolTip2.SetToolTip( btn_RemoveDir1, "Löscht den Eintrag im Basisverzeichnis 1." );
			toolTip2.SetToolTip( btn_RemoveDir2, "Löscht den Eintrag im Basisverzeichnis 2." );
			toolTip2.SetToolTip( btn_SelectDir1, "Öffnet einen Dialog zur Verzeichnisauswahl." );
			toolTip2.SetToolTip( btn_SelectDir2, "Öffnet einen Dialog zur Verzeichnisauswahl." );

			// CheckBox ToolTips
			toolTip2.SetToolTip( cb_DoSubDirs, "Gibt an, ob auch Unterverzeichnisse eingelesen werden sollen." );
			toolTip2.SetToolTip( tb_FileExtensions,
				"In diesem Feld können Sie die Dateierweiterungen eingeben, die Sie " +
				"vergleichen wollen." + Environment.NewLine +
				"Geben Sie die Dateierweiterungen mit Strichpunkt getrennt ein." +
				Environment.NewLine + Environment.NewLine +
				"Beispiel: \"doc;xls;mp3\"" );
			toolTip2.SetToolTip( cb_UseDatabase,
				"Gibt an, ob Dateidaten in einer Datenbank gespeichert werden " +
				"sollen." );

			// FileSize ToolTips
			toolTip2.SetToolTip( cmb_FileSizeMaxUnits,
				"Auswahl der Einheit der maximalen Dateigröße" + Environment.NewLine +
				Environment.NewLine +
				"Mögliche Werte: Bytes, KB (KiloBytes), MB (MegaBytes), GB (GigaBytes)" );
			toolTip2.SetToolTip( cmb_FileSizeMinUnits,
				"Auswahl der Einheit der minimalen Dateigröße" + Environment.NewLine +
				Environment.NewLine +
				"Mögliche Werte: Bytes, KB (KiloBytes), MB (MegaBytes), GB (GigaBytes)" );
			toolTip2.SetToolTip( nud_FileSizeMax,
				"Auswahl/Eingabe der maximalen Dateigröße" +
				Environment.NewLine + Environment.NewLine +
				"Mit diesem Wert legen Sie fest, wie groß die Dateien für " +
				"die Duplikatsuche maximal sein dürfen." +
				Environment.NewLine + Environment.NewLine +
				"Mögliche Werte: 0 bis 1000, 0 = keine Beschränkung" );
			toolTip2.SetToolTip( nud_FileSizeMin,
				"Auswahl/Eingabe der minimalen Dateigröße" +
				Environment.NewLine + Environment.NewLine +
				"Mit diesem Wert legen Sie fest, wie groß die Dateien für " +
				"die Duplikatsuche mindestens sein müssen." +
				Environment.NewLine + Environment.NewLine +
				"Mögliche Werte: 0 bis 1000, 0 = keine Beschränkung" );

			// Button ToolTips
			toolTip2.SetToolTip( btn_Start, "Startet die Suche nach Duplikaten." );
			toolTip2.SetToolTip( btn_Pause, "Unterbricht vorübergehend die Suche." );
			toolTip2.SetToolTip( btn_Stop, "Stoppt die Suche nach Duplikaten." );
			toolTip2.SetToolTip( btn_Delete, "Löscht die ausgewählten Dateien!" );
			toolTip2.SetToolTip( btn_DeselectAll, "Entfernt alle Markierungen." );
			toolTip2.SetToolTip( btn_ReverseSelection, "Kehrt die Markierungen um." );

			ts_StatusLabel.Text = "Programm wurde erfolgreich gestartet.";
			// A background thread blanks the status label after 2000 ms, so the start message is
			// visible only briefly.
			resetToolStripStatusLabel( "", 2000 );

			// run the duplicate search on start (option -> /RUNONSTART )
			if ( m_bArgRunOnStart )
			{
				// Runs only when /RUNONSTART was given. The form is not shown yet at this point,
				// so the search thread starts while the constructor is still running.
				startDupsSearch();
			}
		}

		/// <summary>
		/// Same setup as the parameterless constructor, wrapped in a try so that any failure is
		/// shown as a message box. It needs at least one element in args, because args[0] is read
		/// for the status text. With an empty array the indexing throws, the catch shows the
		/// exception, and every step after that point is skipped.
		/// </summary>
		public Form1( string[] args )
		{
			try
			{
				Dups_Sharp.Properties.Settings mySettings =
					Dups_Sharp.Properties.Settings.Default;

				InitializeComponent();

				// create a new MyLogging object and give the reference of the 
				// current Form1 object to the constructor
				m_myLog = new MyLogging( this, tb_StatusBox );

				// Set once before handleArgs so that logging during argument parsing already uses
				// the saved level. It is set again after handleArgs with any /LOG override.
				m_myLog.CurrentLogLevel = Convert.ToInt32( mySettings.LogLevel );

				m_sRelease = "V1.0";

				m_iMousePosX = 0;
				m_iMousePosY = 0;
			
				ts_StatusLabel.Text = "Programm mit Parametern (" + args[0].ToString()
					+ ") wird gestartet...";

				m_sDataSource = "FileInfo.db";

				iIndex = -1;
				
				m_iLogLevelCurrent = Convert.ToInt32( mySettings.LogLevel );

				m_sFileExtsToScan = "";

				lbl_SelectedCount.Text = "0 ausgewählte Einträge";

				// hide the results tab page
				tabControl1.TabPages.Remove( tabPage_Results );

				// Parses Environment.GetCommandLineArgs, not the args parameter. The parameter
				// only feeds the status text and the show check below.
				handleArgs();

				cmb_FileExtensions.Text = "mp3";

				// Second assignment; this one carries a level changed by /LOG.
				m_myLog.CurrentLogLevel = m_iLogLevelCurrent;

				btn_SelectDups.Enabled = true;
				btn_DeselectAll.Enabled = true;
				btn_ReverseSelection.Enabled = true;

				m_bDoSubDirs = true;
				m_sFileExtsToScan = tb_FileExtensions.Text;
				
				// allow drag & drop
				AllowDrop = true;
				DragDrop += new DragEventHandler( this.Form1_DragDrop );
				DragEnter += new DragEventHandler( this.Form1_DragEnter );

				// set toolTip properties
				toolTip2.Active = true;
				toolTip2.AutoPopDelay = 5000;
				toolTip2.InitialDelay = 1000;
				toolTip2.ReshowDelay = 500;
				toolTip1.ShowAlways = false;
				toolTip2.ShowAlways = false;

				// Button ToolTips
				toolTip2.SetToolTip( btn_RemoveDir1, "Löscht den Eintrag im Basisverzeichnis 1." );
				toolTip2.SetToolTip( btn_RemoveDir2, "Löscht den Eintrag im Basisverzeichnis 2." );
				toolTip2.SetToolTip( btn_SelectDir1, "Öffnet einen Dialog zur Verzeichnisauswahl." );
				toolTip2.SetToolTip( btn_SelectDir2, "Öffnet einen Dialog zur Verzeichnisauswahl." );

				// CheckBox ToolTips
				toolTip2.SetToolTip( cb_DoSubDirs, "Gibt an, ob auch Unterverzeichnisse eingelesen werden sollen." );
				toolTip2.SetToolTip( tb_FileExtensions,
					"In diesem Feld können Sie die Dateierweiterungen eingeben, die Sie " +
					"vergleichen wollen." + Environment.NewLine +
					"Geben Sie die Dateierweiterungen mit Strichpunkt getrennt ein." +
					Environment.NewLine + Environment.NewLine +
					"Beispiel: \"doc;xls;mp3\"" );

				// FileSize ToolTips
				toolTip2.SetToolTip( cmb_FileSizeMaxUnits,
					"Auswahl der Einheit der maximalen Dateigröße" + Environment.NewLine +
					Environment.NewLine +
					"Mögliche Werte: Bytes, KB (KiloBytes), MB (MegaBytes), GB (GigaBytes)" );
				toolTip2.SetToolTip( cmb_FileSizeMinUnits,
					"Auswahl der Einheit der minimalen Dateigröße" + Environment.NewLine +
					Environment.NewLine +
					"Mögliche Werte: Bytes, KB (KiloBytes), MB (MegaBytes), GB (GigaBytes)" );
				toolTip2.SetToolTip( nud_FileSizeMax,
					"Auswahl/Eingabe der maximalen Dateigröße" +
					Environment.NewLine + Environment.NewLine +
					"Mit diesem Wert legen Sie fest, wie groß die Dateien für " +
					"die Duplikatsuche maximal sein dürfen." +
					Environment.NewLine + Environment.NewLine +
					"Mögliche Werte: 0 bis 1000, 0 = keine Beschränkung" );
				toolTip2.SetToolTip( nud_FileSizeMin,
					"Auswahl/Eingabe der minimalen Dateigröße" +
					Environment.NewLine + Environment.NewLine +
					"Mit diesem Wert legen Sie fest, wie groß die Dateien für " +
					"die Duplikatsuche mindestens sein müssen." +
					Environment.NewLine + Environment.NewLine +
					"Mögliche Werte: 0 bis 1000, 0 = keine Beschränkung" );

				// Button ToolTips
				toolTip2.SetToolTip( btn_Start, "Startet die Suche nach Duplikaten." );
				toolTip2.SetToolTip( btn_Pause, "Unterbricht vorübergehend die Suche." );
				toolTip2.SetToolTip( btn_Stop, "Stoppt die Suche nach Duplikaten." );
				toolTip2.SetToolTip( btn_Delete, "Löscht die ausgewählten Dateien!" );
				toolTip2.SetToolTip( btn_DeselectAll, "Entfernt alle Markierungen." );
				toolTip2.SetToolTip( btn_ReverseSelection, "Kehrt die Markierungen um." );

				ts_StatusLabel.Text = "Programm wurde erfolgreich mit Parametern ("
					+ args[0].ToString() + ") wird gestartet.";
				// Clears the status label 2000 ms later on a separate thread.
				resetToolStripStatusLabel( "", 2000 );

				// A non-empty first argument shows the form at once and recomputes the enabled
				// states. Directories set from /DIR1 or /DIR2 then unlock the second-directory and
				// Start controls before any search begins.
				if ( args[0] != "" )
				{
					base.Show();
					handleControlsEnabledState();
				}

				// run the duplicate search on start (option -> /RUNONSTART )
				if ( m_bArgRunOnStart )
				{
					// Only with /RUNONSTART. Because the form was shown just above when args[0]
					// was non-empty, the user sees the search begin.
					startDupsSearch();
				}
			}
			catch ( Exception e )
			{
				MessageBox.Show( e.ToString() );
			}
		}
		#endregion
		#region public access properties

		// These are public, because they have to be accessible from a
		// thread (doSearchDirs() for example)
		public bool StopAction
		{
			// Shared with the worker thread: Stop, form closing and this setter set it,
			// startWithDir clears it at the start of each run, and scanDirectory checks it between
			// stages.
			get { return m_bStopAction; }
			set { m_bStopAction = value; }
		}

		public bool PauseAction
		{
			// Toggled by the Pause button. startWithDir clears it at each start and Stop clears it
			// too, so a new run never starts paused.
			get { return m_bPauseAction; }
			set { m_bPauseAction = value; }
		}

		public int LogLevelCurrent
		{
			get { return m_iLogLevelCurrent; }
			set { m_iLogLevelCurrent = value; }
		}

		public ProgressBar Form1ProgressBar
		{
			get { return progressBar1; }
			set { progressBar1 = value; }
		}

		public MySQLLite mySQLLite
		{
			get { return m_mySQLLite; }
			set { m_mySQLLite = value; }
		}

		public DateTime DateTimeStartProcess
		{
			get { return dtStartProcess; }
			set { dtStartProcess = value; }
		}

		/// <summary>
		/// Reads and writes the control directly without the Invoke check, so it must be used on
		/// the UI thread.
		/// </summary>
		public string FileExts
		{
			get { return tb_FileExtensions.Text; }
			set { tb_FileExtensions.Text = value; }
		}

		/// <summary>
		/// Only the setter does anything: it advances the bar by the given amount through
		/// setProgressBarIncrement. The getter returns 0 always, so read progress through
		/// Form1ProgressBarValue.
		/// </summary>
		public int Form1ProgressBarIncrement
		{
			get { return 0; }
			set { setProgressBarIncrement( this.progressBar1, value ); }
		}

		/// <summary>
		/// The properties from here on go through the Invoke-checking helpers, so they may be used
		/// from the search thread.
		/// </summary>
		public string Form1ProgressBarLabelCount
		{
			get { return this.getControlText( lbl_ProgressCount ); }
			set { setControlText( lbl_ProgressCount, value ); }
		}

		public int Form1ProgressBarMaxValue
		{
			get { return this.getProgressBarMax( this.progressBar1 ); }
			set { setProgressBarMax( this.progressBar1, value ); }
		}

		public int Form1ProgressBarValue
		{
			get { return this.getProgressBarValue( this.progressBar1 ); }
			set { this.setProgressBarValue( this.progressBar1, value ); }
		}

		public bool Form1ProgressBarVisibleState
		{
			get { return this.getControlVisibleState( this.progressBar1 ); }
			set { this.setControlVisibleState( this.progressBar1, value ); }
		}

		public string Form1ToolStripLabelText
		{
			get { return this.getToolStripStatusLabelText( ts_StatusLabel ); }
			set { this.setToolStripStatusLabelText( ts_StatusLabel, value ); }
		}

		public string Form1ControlTextDurationUntilNow
		{
			get { return this.getControlText( tb_DurationUntilNow ); }
			set { this.setControlText( tb_DurationUntilNow, value ); }
		}

		public string Form1ControlTextDurationLeft
		{
			get { return this.getControlText( tb_DurationLeft ); }
			set { this.setControlText( tb_DurationLeft, value ); }
		}

		/// <summary>
		/// Overwritten from cb_UseDatabase at the start of every scan, so setting it from outside
		/// lasts only until the next scan starts.
		/// </summary>
		public bool UseDatabase
		{
			get{ return m_bUseDatabase; }
			set{ m_bUseDatabase = value; }
		}

		#endregion

		#region GUI handling access functions
		/// <summary>
		/// Every helper in this region uses the same scheme. When called off the UI thread, it
		/// wraps itself in its delegate and calls Invoke, which blocks the caller until the UI
		/// thread has run the same method again. On that second pass InvokeRequired is false and
		/// the control is touched directly. Getters return "", false or 0 after showing any
		/// exception.
		/// </summary>
		public string getControlText( Control ctrl )
		{
			try
			{			
				if ( this.InvokeRequired )
				{
					GetControlTextCallback d = new GetControlTextCallback( getControlText );
					// Invoke returns the inner call's result as object, so it is cast back to
					// string.
					return (string)Invoke( d, new object[1]{ ctrl } );
				}
				else
				{
					return ctrl.Text;
				}
			}
			catch ( Exception e )
			{
				// Evaluated only to use the variable; it has no effect.
				e.Message.ToString();
				MessageBox.Show( e.ToString() );
			}
			return "";
		}

		public void setControlText( Control ctrl, string sText )
		{
			try
			{			
				if ( this.InvokeRequired )
				{
					SetControlTextCallback d = new SetControlTextCallback( setControlText );
					Invoke( d, new object[2]{ ctrl, sText } );
				}
				else
				{
					ctrl.Text = sText;
				}
			}
			catch ( Exception e )
			{
				MessageBox.Show( e.ToString() );
			}
		}

		/// <summary>
		/// ToolStripStatusLabel is not a Control, so it needs its own pair of helpers rather than
		/// getControlText and setControlText.
		/// </summary>
		public string getToolStripStatusLabelText( ToolStripStatusLabel ctrl )
		{
			try
			{			
				if ( this.InvokeRequired )
				{
					GetToolStripStatusLabelTextCallback d = new
						GetToolStripStatusLabelTextCallback( getToolStripStatusLabelText );
					return (string)Invoke( d, new object[1]{ ctrl } );
				}
				else
				{
					return ctrl.Text;
				}
			}
			catch ( Exception e )
			{
				MessageBox.Show( e.ToString() );
			}
			return "";
		}

		/// <summary>
		/// Also called by the delayed reset thread, which may fire while the form is closing.
		/// </summary>
		public void setToolStripStatusLabelText( ToolStripStatusLabel ctrl,
			string sText )
		{
			try
			{			
				if ( this.InvokeRequired )
				{
					SetToolStripStatusLabelTextCallback d = new
						SetToolStripStatusLabelTextCallback( setToolStripStatusLabelText );
					Invoke( d, new object[2]{ ctrl, sText } );
				}
				else
				{
					ctrl.Text = sText;
				}
			}
			catch ( System.ObjectDisposedException e )
			{
				e.Message.ToString();
			}
			catch ( Exception ex )
			{
				MessageBox.Show( ex.ToString() );
			}
		}


		public void setFocusToButton( Button ctrl )
		{
			try
			{			
				if ( this.InvokeRequired )
				{
					SetFocusToButtonCallback d = new
						SetFocusToButtonCallback( setFocusToButton );
					Invoke( d, new object[1]{ ctrl } );
				}
				else
				{
					// Focus only succeeds if the button is visible and enabled. Otherwise it
					// returns false, and the result is ignored.
					ctrl.Focus();
				}
			}
			catch ( System.ObjectDisposedException e )
			{
				e.Message.ToString();
			}
			catch ( Exception ex )
			{
				MessageBox.Show( ex.ToString() );
			}
		}

		
		public bool getControlVisibleState( Control ctrl)
		{
			try
			{			
				if ( this.InvokeRequired )
				{
					GetControlVisibleStateCallback d = new
						GetControlVisibleStateCallback( getControlVisibleState );
					return (bool)Invoke( d, new object[1]{ ctrl } );
				}
				else
				{
					return ctrl.Visible;
				}
			}
			catch ( Exception e )
			{
				MessageBox.Show( e.ToString() );
			}
			return false;
		}
	
		public void setControlVisibleState( Control ctrl, bool bState )
		{
			try
			{
				if ( this.InvokeRequired )
				{
					SetControlVisibleStateCallback d = new
						SetControlVisibleStateCallback( setControlVisibleState );
					Invoke( d, new object[2]{ ctrl, bState } );
				}
				else
				{
					ctrl.Visible = bState;
				}
			}
			catch ( Exception e )
			{
				MessageBox.Show( e.ToString() );
			}
		}

		/// <summary>
		/// Used by worker-thread code to read the state of a button or field without crossing
		/// threads.
		/// </summary>
		public bool  getControlEnabledState( Control ctrl )
		{
			try
			{			
				if (this.InvokeRequired)
				{
					GetControlEnabledStateCallback d = new
						GetControlEnabledStateCallback( getControlEnabledState );
					return (bool)Invoke(d, new object[1]{ ctrl});
				}
				else
				{
					return ctrl.Enabled;
				}
			}
			catch ( Exception e )
			{
				MessageBox.Show( e.ToString() );
			}
			return false;
		}

		public void setControlEnabledState( Control ctrl, bool bState )
		{
			try
			{
				if (this.InvokeRequired)
				{
					SetControlEnabledStateCallback d = new
						SetControlEnabledStateCallback( setControlEnabledState );
					Invoke( d, new object[2]{ ctrl, bState} );
				}
				else
				{
					ctrl.Enabled = bState;
				}
			}
			catch ( Exception e )
			{
				MessageBox.Show( e.ToString() );
			}
		}

		public void refreshControl( Control ctrl )
		{
			try
			{
				if ( this.InvokeRequired)
				{
					RefreshControlCallback d = new
						RefreshControlCallback( refreshControl );
					Invoke( d, new object[1]{ ctrl} );
				}
				else
				{
					ctrl.Refresh();
				}
			}
			catch ( Exception e )
			{
				MessageBox.Show( e.ToString() );
			}
		}

		/// <summary>
		/// Called from doResultAction and UpdateSelectedCount once per row. Off the UI thread, each
		/// call is a separate blocking Invoke.
		/// </summary>
		public bool getCheckListBoxItemCheckState( int iElement )
		{
			try
			{			
				if ( this.InvokeRequired )
				{
					GetCheckListBoxItemCheckStateCallback d = new
						GetCheckListBoxItemCheckStateCallback(
						getCheckListBoxItemCheckState );
					return (bool)Invoke( d, new object[1]{ iElement } );
				}
				else
				{
					// An index outside 0..Items.Count-1 throws. The exception ends up in the
					// message box and false is returned.
					return ( clb_Results.GetItemChecked( iElement ));
				}
			}
			catch ( Exception e )
			{
				MessageBox.Show( e.ToString() );
			}
			return false;
		}

		private delegate void SetCheckListBoxItemCheckStateCallback( int iElement,
			bool bState );

		public void setCheckListBoxItemCheckState( int iElement, bool bState )
		{
			try
			{
				if ( this.InvokeRequired )
				{
					SetCheckListBoxItemCheckStateCallback d = new
						SetCheckListBoxItemCheckStateCallback(
						setCheckListBoxItemCheckState );
					Invoke( d, new object[2]{ iElement, bState} );
				}
				else
				{
					// Raises clb_Results_ItemCheck, which can force a blank row back to unchecked
					// and queues a recount unless a bulk action is running.
					clb_Results.SetItemChecked( iElement, bState );
				}
			}
			catch ( Exception e )
			{
				MessageBox.Show( e.ToString() );
			}
		}

		public bool getCheckBoxCheckState( CheckBox cb )
		{
			try
			{			
				if ( this.InvokeRequired )
				{
					GetCheckBoxCheckStateCallback d = new
						GetCheckBoxCheckStateCallback( getCheckBoxCheckState );
					return (bool)Invoke( d, new object[1]{ cb } );
				}
				else
				{
					return ( cb.Checked );
				}
			}
			catch ( Exception e )
			{
				MessageBox.Show( e.ToString() );
			}
			return false;
		}

		public void setCheckBoxCheckState( CheckBox cb, bool bState )
		{
			try
			{
				if ( this.InvokeRequired )
				{
					SetCheckBoxCheckStateCallback d = new
						SetCheckBoxCheckStateCallback( setCheckBoxCheckState );
					Invoke( d, new object[2]{ cb, bState} );
				}
				else
				{
					cb.Checked = bState;
				}
			}
			catch ( Exception e )
			{
				MessageBox.Show( e.ToString() );
			}
		}

		public bool getMenuItemEnabledState( ToolStripMenuItem element )
		{
			try
			{			
				if ( this.InvokeRequired )
				{
					GetMenuItemEnabledStateCallback d = new
						GetMenuItemEnabledStateCallback( getMenuItemEnabledState );
					return (bool)Invoke( d, new object[1]{ element } );
				}
				else
				{
					return ( element.Enabled );
				}
			}
			catch ( Exception e )
			{
				MessageBox.Show( e.ToString() );
			}
			return false;
		}

		public void setMenuItemEnabledState( ToolStripMenuItem element, bool bState )
		{
			try
			{
				if ( this.InvokeRequired )
				{
					SetMenuItemEnabledStateCallback d = new
						SetMenuItemEnabledStateCallback( setMenuItemEnabledState );
					Invoke( d, new object[2]{ element, bState} );
				}
				else
				{
					element.Enabled = bState;
				}
			}
			catch ( Exception e )
			{
				MessageBox.Show( e.ToString() );
			}
		}

		private delegate bool GetTabPageVisibleStateCallback( TabPage ctrl );

		/// <summary>
		/// A page counts as visible when it is in tabControl1.TabPages, matched by Name, because
		/// hiding a page here means removing it from the collection.
		/// </summary>
		public bool getTabPageVisibleState( TabPage ctrl )
		{
			try
			{
				bool bRet = false;
				if ( this.InvokeRequired )
				{
					GetTabPageVisibleStateCallback d =
						new GetTabPageVisibleStateCallback( getTabPageVisibleState );
					return (bool)Invoke( d, new object[1]{ ctrl } );
				}
				else
				{
					// Matching by Name instead of by reference lets an equal-named page stand in
					// for the one passed.
					foreach ( TabPage cl in this.tabControl1.TabPages )
					{
						if ( cl.Name == ctrl.Name )
						{
							bRet = true;
							break;
						}
						
					}
					return bRet;
				}
			}
			catch ( Exception e )
			{
				MessageBox.Show( e.ToString() );
			}
			return false;
		}

		public void setTabPageVisibleState( TabPage ctrl, bool bState,
			bool bSwitchTo )
		{
			try
			{
				if ( this.InvokeRequired )
				{
					SetTabPageVisibleStateCallback d =
						new SetTabPageVisibleStateCallback( setTabPageVisibleState );
					Invoke( d, new object[3]{ ctrl, bState, bSwitchTo } );
				}
				else
				{
					if ( bState )
					{
						// Checks first so the same page is never added twice; adding an existing
						// page again would give the control a second tab for it.
						if ( !getTabPageVisibleState( ctrl )  )
						{
							this.tabControl1.TabPages.Add( ctrl );
						}
						// Selecting only on request lets callers add the results tab without
						// pulling the user away from the current page.
						if ( bSwitchTo )
						{
							this.tabControl1.SelectedTab = ctrl ;
						}
					}
					else
					{
						// Nothing happens when the page is already absent.
						foreach ( TabPage cl in tabControl1.TabPages )
						{
							if ( cl.Name == ctrl.Name )
							{
								// Page 0 is selected before the removal so the control does not
								// pick some other page itself as the new selection.
								tabControl1.SelectedTab = tabControl1.TabPages[0];
								tabControl1.TabPages.Remove( ctrl );
								break;
							}
							
						}
					}
				}
			}
			catch ( Exception e )
			{
				MessageBox.Show( e.ToString() );
			}
		}

		public int getProgressBarValue( ProgressBar pb )
		{
			try
			{			
				if ( this.InvokeRequired )
				{
					GetProgressBarValueCallback d = new
						GetProgressBarValueCallback( getProgressBarValue );
					return (int)Invoke( d, new object[1]{ pb } );
				}
				else
				{
					return pb.Value;
				}
			}
			catch ( Exception e )
			{
				MessageBox.Show( e.ToString() );
			}
			return 0;
		}

		public void setProgressBarValue( ProgressBar pb, int iValue)
		{
			try
			{
				if (this.InvokeRequired)
				{
					SetProgressBarValueCallback d = new
						SetProgressBarValueCallback(setProgressBarValue);
					Invoke(d,  new object[2]{ pb, iValue });
				}
				else
				{
					// Values outside Minimum..Maximum throw ArgumentOutOfRangeException, which the
					// catch turns into a message box.
					pb.Value = iValue;
				}
			}
			catch ( Exception e )
			{
				MessageBox.Show( e.ToString() );
			}
		}

		public int getProgressBarMax( ProgressBar pb )
		{
			try
			{			
				if ( this.InvokeRequired )
				{
					GetProgressBarMaxCallback d = new
						GetProgressBarMaxCallback( getProgressBarMax );
					return (int)Invoke( d, new object[1]{ pb } );
				}
				else
				{
					return pb.Maximum;
				}
			}
			catch ( Exception e )
			{
				MessageBox.Show( e.ToString() );
			}
			return 0;
		}

		public void setProgressBarMax( ProgressBar pb, int iValue)
		{
			try
			{
				if (this.InvokeRequired)
				{
					SetProgressBarMaxCallback d = new
						SetProgressBarMaxCallback(setProgressBarMax);
					Invoke(d, new object[2]{pb,iValue});
				}
				else
				{
					// Lowering Maximum below the current Value also pulls Value down to the new
					// maximum.
					pb.Maximum = iValue;
				}
			}
			catch ( Exception e )
			{
				MessageBox.Show( e.ToString() );
			}
		}

		public void setProgressBarIncrement( ProgressBar pb, int iValue)
		{
			try
			{
				if (this.InvokeRequired)
				{
					SetProgressBarIncrementCallback d = new
						SetProgressBarIncrementCallback(setProgressBarIncrement);
					Invoke(d, new object[2]{pb,iValue});
				}
				else
				{
					// Increment clamps the result to Minimum..Maximum. For example, Value 98 plus
					// 5 with Maximum 100 gives 100, not an exception.
					pb.Increment(iValue);
				}
			}
			catch ( Exception e )
			{
				MessageBox.Show( e.ToString() );
			}
		}

		#endregion
		#region file search methods

		/// <summary>
		/// Fills the results list with one block of rows per duplicate group. Groups are separated
		/// by a single blank row, and no blank row follows the last group. Does nothing when there
		/// are no duplicates, so an earlier list stays as it is. It fills the list on the UI thread,
		/// so scanDirectory calls it through Invoke.
		/// </summary>
		private void addDupsToResultsCheckedListBox()
		{
			// Reads shared results that scanDirectory has just stored in m_aMyFilesRealDups.
			if ( m_aMyFilesRealDups.Count > 0 )
			{
				setToolStripStatusLabelText( ts_StatusLabel, "Duplikate werden " +
					"sortiert und in die Ergebnisliste eingefügt..." );

				// The list is rebuilt from scratch, so checks from an earlier run do not carry
				// over.
				clb_Results.Items.Clear();

				int iResultCount = m_aMyFilesRealDups.Count;
				string[] sAllEntries = new string[iResultCount];
				for ( int j = 0; j < iResultCount; j++ )
				{
					// Each entry becomes "groupID*fullPath", with the ID zero-padded to the digit
					// count of the total so that the string sort orders numeric IDs correctly. For
					// 12 results the width is 2: "3*x" becomes "03*x" and sorts before "10*y",
					// where unpadded "3" would sort after "10". '*' cannot occur in a Windows file
					// name, so it marks the field border without ambiguity.
					sAllEntries[j] = m_aMyFilesRealDups[j].GroupID.PadLeft(
						iResultCount.ToString().Length, '0' ) + "*" +
						m_aMyFilesRealDups[j].FileNameFull;
				}
				// Brings all members of a group next to each other and orders each group's paths
				// alphabetically after the ID prefix.
				Array.Sort( sAllEntries );

				// The next four strings track the current and following row while rows of the same
				// group are joined into one "a;b;c" string.
				string sNextDupID = "";
				string sCurDupID = "";
				string sCurFile = "";
				string sLastFile = "";

				List<string> aCombinedDups = new List<string>();
				m_myLog.Log( m_myLog.LogLevelDebug,
					Environment.NewLine + Environment.NewLine );

				for ( int i = 0; i < iResultCount; i++ )
				{
					m_myLog.Log( m_myLog.LogLevelDebug, "DUPID/FileNameFull = "
						+ sAllEntries[i] );
					sCurDupID = "";
					sCurDupID = sAllEntries[i].Split( '*' )[0];
				
					sCurFile = "";
					sCurFile = sAllEntries[i].Split( '*' )[1];
					m_myLog.Log( m_myLog.LogLevelDebug, "sDupID = " + sCurDupID );
					m_myLog.Log( m_myLog.LogLevelDebug, "sFileName = " + sCurFile );
			
					// Looks one row ahead. The group's joined string is closed when the next ID
					// differs, and the last row always closes the final group. Example:
					// "1*a","1*b","2*c". Row 0 sees the same ID next, so sLastFile becomes "a;".
					// Row 1 sees a different ID and adds "a;b". Row 2 is last and adds "c".
					if ( i < iResultCount - 1 )
					{
						sNextDupID = sAllEntries[i+1].Split( '*' )[0];
						if ( sCurDupID != sNextDupID )
						{
							aCombinedDups.Add( sLastFile + sCurFile );
							sLastFile = "";
						}
						else
						{
							sLastFile = sLastFile + sCurFile + ";";
						}
					}
					else
					{
						aCombinedDups.Add( sLastFile + sCurFile );
					}
				}
				// Sorting the joined strings orders the groups by their first path, so the list
				// reads alphabetically rather than by group ID.
				aCombinedDups.Sort();
				m_myLog.Log( m_myLog.LogLevelDebug,
					Environment.NewLine + Environment.NewLine );
				for ( int j = 0; j < aCombinedDups.Count; j++ )
				{
					m_myLog.Log( m_myLog.LogLevelDebug, "aCombinedDups[" + j.ToString()
						+ "] = " + aCombinedDups[j] );
					// Splits each joined group back into one row per path.
					foreach ( string sFile in aCombinedDups[j].Split( ';' ) )
					{
						sCurFile = sFile;
						m_myLog.Log( m_myLog.LogLevelDebug, "sFileName = "
							+ sCurFile );
						clb_Results.Items.Add( sCurFile );
					}
					// A blank row goes only between groups. The check handler, the selection
					// buttons and the delete handler treat blank rows as group borders.
					if ( j < aCombinedDups.Count - 1 )
					{
						clb_Results.Items.Add( "" );
					}
				}
			}
		}

		/// <summary>
		/// Runs on the search thread started through startWithDir, so it reaches controls only
		/// through the helpers or through Invoke. Stages: list candidate files with MyDir, compare
		/// them with MyDupCheck, then fill the results list. It checks the stop flag after each of
		/// the first two stages. Errors collected by both helpers are logged at the end, even after
		/// a stop.
		/// </summary>
		public void scanDirectory( List<string> aDirs, string sExt )
		{
			try
			{
				setToolStripStatusLabelText( ts_StatusLabel, "Scanne Verzeichnisse..." );
				m_myLog.Log( m_myLog.LogLevelLittle, Environment.NewLine +
					DateTime.Now.ToString() + ":  Scanne Verzeichnisse..." );

				List<MyFile> aMyFiles = new List<MyFile>();
				setControlEnabledState( btn_Stop, true );
				setControlVisibleState( btn_Stop, true);
				// Receives the form, the logger and the progress bar, so the file listing can
				// report progress on this form.
				MyDir myDir = new MyDir( this, m_myLog, progressBar1 );	
				// Limits in bytes, computed by UpdateMinMaxValues whenever a size field or unit
				// changes.
				myDir.FileSizeMax = m_iCompareFileSizeMax;
				myDir.FileSizeMin = m_iCompareFileSizeMin;
				if ( cb_SpecialMP3Mode.Checked )
				{
					myDir.SpecialMP3Mode = true;
				}

				// An empty extension list means every file: the pattern "*.*" is handed on
				// instead.
				if ( sExt == "" )
				{
					sExt = "*.*";
				}

				GBLabel( "Schritt 1/4" );

				// The flag follows the checkbox at every scan, overriding any earlier value,
				// including one from /USEDB.
				if ( cb_UseDatabase.Checked )
				{
					m_bUseDatabase = true;
				}
				else
				{
					m_bUseDatabase = false;
				}
				// The listing result is replaced wholesale. Any error text is copied right after,
				// so it is available for the log even if later stages are skipped.
				aMyFiles = myDir.getFilesToScan( aDirs, sExt, m_bDoSubDirs );
				m_sErrorsMyDir = myDir.MyErrorMessages;

				if ( !m_bStopAction )
				{
					// calculation of process
					m_myLog.Log( m_myLog.LogLevelLittle, Environment.NewLine +
						DateTime.Now.ToString() + ":  " + aMyFiles.Count.ToString() +
						" Dateien ermittelt." );

					m_myLog.Log( m_myLog.LogLevelLittle, Environment.NewLine +
						DateTime.Now.ToString() + ":  " + "Verarbeite gefundene " +
						"Dateien..." );

					// Time elapsed since startWithDir recorded the start, formatted H:MM:SS with
					// hours left unwrapped. For 26 h 5 min 3 s, TotalHours gives 26 and the text
					// is "26:05:03". PadLeft(1) never pads, since any number has at least one
					// digit.
					dtNow = DateTime.Now;
					tsDiff = dtNow.Subtract( dtStartProcess );
					setControlText( tb_DurationLeft, ((int)tsDiff.TotalHours).ToString().PadLeft(
						1, '0' ) + ":" + tsDiff.Minutes.ToString().PadLeft( 2, '0' ) +
						":" + tsDiff.Seconds.ToString().PadLeft(2, '0') );
					setControlText( tb_DurationUntilNow, "0:00:00" );
					// Shows the status group and its parts for the comparison stage. They are
					// hidden again once the stages finish.
					setControlVisibleState( gb_Status, true );
					setControlVisibleState( progressBar1, true );
					setControlVisibleState( lbl_DurationUntilNow, true );
					setControlVisibleState( tb_DurationUntilNow, true );
					setControlVisibleState( lbl_DurationLeft, true );
					setControlVisibleState( tb_DurationLeft, true );
					// Starts the counter at "1/N", where N is the number of listed files.
					setControlText( lbl_ProgressCount, "1/" + aMyFiles.Count.ToString() ) ;
					setControlVisibleState( lbl_ProgressCount, true );
					if ( aDirs.Count > 1 )
					{
						setControlText( tb_SelectedDir2, aDirs[1] );
					}

					GBLabel( "Schritt 2/4" );
					MyDupCheck myDupCheck = new MyDupCheck( this, m_myLog );
					// Both base directories go to the comparer only when the option checkbox is
					// visible and checked and both paths are filled. Otherwise the comparer is
					// left with its own defaults.
					if ( getControlVisibleState( cb_OnlyDiffBaseDirs ) && 
						getCheckBoxCheckState( cb_OnlyDiffBaseDirs ) &&
						getControlText( tb_SelectedDir1 ) != "" &&
						getControlText( tb_SelectedDir2 ) != "" )
					{
						myDupCheck.BaseDir1 = getControlText( tb_SelectedDir1 );
						myDupCheck.BaseDir2 = getControlText( tb_SelectedDir2 );
					}
					// May return null or an empty list; both cases are reported below as "no
					// duplicates".
					m_aMyFilesRealDups = myDupCheck.processFiles( aMyFiles );
					m_sErrorsMyDupCheck = myDupCheck.MyErrorMessages;

					if ( !m_bStopAction )
					{
						if ( m_aMyFilesRealDups != null)
						{
							if ( m_aMyFilesRealDups.Count > 0 )
							{
								GBLabel( "Schritt 4/4" );
								// addDupsToResultsCheckedListBox changes clb_Results.Items
								// directly, so it must run on the UI thread. Invoke blocks this
								// thread until the list is filled.
								Invoke( new MethodInvoker( addDupsToResultsCheckedListBox ) );
								setToolStripStatusLabelText( ts_StatusLabel,
									"Die Dateien aus den Verzeichnissen wurden eingelesen!" );
								resetToolStripStatusLabel( "", 3000 );
								m_myLog.Log( m_myLog.LogLevelLittle, Environment.NewLine +
									DateTime.Now.ToString() + ":  " + "Verarbeite " +
									m_aMyFilesRealDups.Count.ToString() + " gefundene Duplikate..." );
							}
							else
							{
								setToolStripStatusLabelText( ts_StatusLabel,
									"Keine Duplikate gefunden!" );
								resetToolStripStatusLabel( "", 3000 );
								m_myLog.Log( m_myLog.LogLevelLittle, Environment.NewLine +
									DateTime.Now.ToString() + ":  Keine Duplikate gefunden!" );
							}
						}
						else
						{
							setToolStripStatusLabelText( ts_StatusLabel,
								"Keine Duplikate gefunden!" );
							resetToolStripStatusLabel( "", 3000 );
							m_myLog.Log( m_myLog.LogLevelLittle, Environment.NewLine +
								DateTime.Now.ToString() + ":  Keine Duplikate gefunden!" );
						}
						m_myLog.Log( m_myLog.LogLevelLittle, Environment.NewLine +
							DateTime.Now.ToString() + ":  Suche abgeschlossen!" );
					}
					else
					{
						setToolStripStatusLabelText( ts_StatusLabel,
							"Die Aktion wurde durch den Benutzer abgebrochen!" );
						resetToolStripStatusLabel( "", 3000 );
						m_myLog.Log( m_myLog.LogLevelLittle, Environment.NewLine +
							DateTime.Now.ToString() + ":  Die Aktion wurde durch den " +
							"Benutzer abgebrochen!" );
					}

					// Both error texts are logged after the result message, even when the user
					// stopped the search.
					if ( m_sErrorsMyDir != "" )
					{
						m_myLog.Log( m_myLog.LogLevelLittle, Environment.NewLine +
							"Fehler beim Verzeichnis scannen:" );
						m_myLog.Log( m_myLog.LogLevelLittle, m_sErrorsMyDir +
							Environment.NewLine );
					}

					if ( m_sErrorsMyDupCheck != "" )
					{
						m_myLog.Log( m_myLog.LogLevelLittle, Environment.NewLine +
							"Fehler beim Duplikatsvergleich:" );
						m_myLog.Log( m_myLog.LogLevelLittle, m_sErrorsMyDupCheck +
							Environment.NewLine );
					}

					// Clears the stage label and hides the progress parts again, resetting the
					// texts so the next run starts from "0:00:00" and "0/0".
					GBLabel( "" );
					
					setControlVisibleState( gb_Status, false );
					setControlVisibleState( progressBar1, false );
					setControlVisibleState( lbl_DurationUntilNow, false );
					setControlVisibleState( tb_DurationUntilNow, false );
					setControlVisibleState( lbl_DurationLeft, false );
					setControlVisibleState( tb_DurationLeft, false );
					setControlVisibleState( lbl_ProgressCount, false );
					setControlText( tb_DurationLeft, "0:00:00" );
					setControlText( lbl_ProgressCount, "0/0" );
				}
				else
				{
					// The file listing was stopped, so the comparison, the result list and the
					// error report are all skipped.
					m_myLog.Log( m_myLog.LogLevelLittle, Environment.NewLine +
						DateTime.Now.ToString() + ":  Scan abgebrochen!" );
					setToolStripStatusLabelText( ts_StatusLabel,
						"Scan abgebrochen!" );
					resetToolStripStatusLabel( "", 10000 );
					setFocusToButton( btn_Start );
				}
			}
			catch ( ThreadAbortException e )
			{
				e.Message.ToString();
			}
			catch ( Exception ex )
			{
				MessageBox.Show( ex.ToString() );
			}
		}

		/// <summary>
		/// Body of the reset thread. It expects a two-element list [text, milliseconds] as built by
		/// resetToolStripStatusLabel. After sleeping, it writes the text through the
		/// Invoke-checking setter, because it is not the UI thread.
		/// </summary>
		private void doResetToolStripStatusLabel( Object theObject)
		{
			List<object> args = (List<object>) theObject;
			string sText = (string)args[0];
			int iSleepDuration = (int)args[1];
			Thread.Sleep( iSleepDuration );
			setToolStripStatusLabelText( ts_StatusLabel, sText );
		}

		/// <summary>
		/// Each call starts its own thread, and the field keeps only the newest one for FormClosing
		/// to abort. Calls that overlap all run to the end. If ("",3000) is followed one second
		/// later by ("",2000), both write at about the 3-second mark.
		/// </summary>
		private void resetToolStripStatusLabel( string sText, int iSleepDuration )
		{
			List<object> argsToPass = new List<object>();
			argsToPass.Add( sText );
			argsToPass.Add( iSleepDuration );
			ParameterizedThreadStart myThreadStart = new
				ParameterizedThreadStart( doResetToolStripStatusLabel );
			thread_ResetToolStripStatusLabel =
				new Thread( myThreadStart );
			thread_ResetToolStripStatusLabel.Start( argsToPass );
		}

		/// <summary>
		/// Body of thread_StartWithDir; the argument is the directory list built by
		/// startDupsSearch. It records the start time, locks the inputs, runs scanDirectory with or
		/// without an open database connection, then restores the inputs, logs the total duration
		/// and, if duplicates were found and the run was not stopped, fills in the result count and
		/// switches to the results tab.
		/// </summary>
		private void startWithDir( Object TheDir )
		{
			try
			{
				#region Start Process
				List<string> aMyDirs = ( List<string> )TheDir;
				// Cleared before anything else so that a stop or pause left over from the previous
				// run cannot end or hold this one.
				m_bStopAction = false;
				m_bPauseAction = false;
				// Shared with scanDirectory, which measures elapsed time from this value.
				dtStartProcess = DateTime.Now;
				MyDir myDir = new MyDir( this, m_myLog, progressBar1 );	
				myDir.FileSizeMax = m_iCompareFileSizeMax;
				myDir.FileSizeMin = m_iCompareFileSizeMin;

				// Only the first directory is checked here. An empty name skips the whole run and
				// only the duration is logged.
				string sDirName = myDir.myGetDirName( aMyDirs[0] );
				#endregion

				if ( sDirName != "" )
				{
					// Locks every input that feeds the search so the values cannot change while
					// the worker reads them, and enables only Pause and Stop.
					setMenuItemEnabledState( tsmi_SelectDir1, false );
					setControlEnabledState( btn_SelectDir1, false );
					setControlEnabledState( btn_RemoveDir1, false );
					setControlEnabledState( tb_SelectedDir1, false );
					setMenuItemEnabledState( tsmi_SelectDir2, false );
					setControlEnabledState( btn_SelectDir2, false );
					setControlEnabledState( btn_RemoveDir2, false );
					setControlEnabledState( tb_SelectedDir2, false );
					setControlEnabledState( tb_FileExtensions, false );
					setControlEnabledState( cb_DoSubDirs, false );
					setControlEnabledState( cb_SpecialMP3Mode, false );
					setControlEnabledState( cb_OnlyDiffBaseDirs, false );
					setControlEnabledState( nud_FileSizeMax, false );
					setControlEnabledState( cmb_FileSizeMaxUnits, false );
					setControlEnabledState( nud_FileSizeMin, false );
					setControlEnabledState( cmb_FileSizeMinUnits, false );
					setControlEnabledState( cb_UseDatabase, false );
					setControlEnabledState( btn_Start, false );
					setControlEnabledState( btn_Pause, true );
					setControlEnabledState( btn_Stop, true );

					m_bStopAction = false;
					m_bPauseAction = false;
					m_sLastUsedDir = sDirName;
					// Read directly from the control, on this worker thread.
					m_sFileExtsToScan = tb_FileExtensions.Text;

					if ( cb_UseDatabase.Checked )
					{	try{
						#region Database
						// The connection is opened before the scan and closed after it, both
						// inside this try, so anything the scan code does with the database
						// happens while it is open.
						m_mySQLLite = new MySQLLite( this, m_myLog, m_sDataSource );
						m_mySQLLite.openConnection();
						#endregion
						#region Scan
						scanDirectory( aMyDirs,  m_sFileExtsToScan );
						#endregion
						#region Small cleanup
						m_mySQLLite.closeCommand();
						m_mySQLLite.closeConnection();
						}
						#endregion
						#region Exceptions
						catch( FileLoadException e )
						{
							MessageBox.Show( e.ToString() );
						}
						catch ( Exception ex )
						{
							MessageBox.Show( ex.ToString() );
						}
						#endregion
					}
					else
					{
						#region Scan (no DB)
						scanDirectory( aMyDirs, m_sFileExtsToScan );
						#endregion
					}

					#region Cleanup and Reset buttons/labels
					// Unlocks the inputs with the same dependency chain as
					// handleControlsEnabledState: the second-directory controls only when
					// directory 1 is filled, and its remove button and the base-dir option only
					// when both are filled.
					setMenuItemEnabledState( tsmi_SelectDir1, true );
					setControlEnabledState( btn_SelectDir1, true );
					setControlEnabledState( tb_SelectedDir1, true );
					if ( tb_SelectedDir1.Text != "" )
					{
						setControlEnabledState( btn_RemoveDir1, true );
						setMenuItemEnabledState( tsmi_SelectDir2, true );
						setControlEnabledState( btn_SelectDir2, true );
						setControlEnabledState( tb_SelectedDir2, true );
						if ( tb_SelectedDir2.Text != "" )
						{
							setControlEnabledState( btn_RemoveDir2, true );
							setControlEnabledState( cb_OnlyDiffBaseDirs, true );
						}
					}
					setControlEnabledState( tb_FileExtensions, true );
					setControlEnabledState( cb_DoSubDirs, true );
					setControlEnabledState( cb_SpecialMP3Mode, true );
					setControlEnabledState( nud_FileSizeMax, true );
					setControlEnabledState( cmb_FileSizeMaxUnits, true );
					setControlEnabledState( nud_FileSizeMin, true );
					setControlEnabledState( cmb_FileSizeMinUnits, true );
					setControlEnabledState( cb_UseDatabase, true );
					setControlEnabledState( btn_Start, true );
					setControlEnabledState( btn_Pause, false );
					setControlEnabledState( btn_Stop, false );
					#endregion
					#region Calculate duration
					dtEndProcess = DateTime.Now;
					// Whole-run duration in H:MM:SS with unwrapped hours, the same format as the
					// progress fields.
					TimeSpan tsDuration = dtEndProcess.Subtract( dtStartProcess  );
					string sDuration = (int)tsDuration.TotalHours + ":" +
						tsDuration.Minutes.ToString().PadLeft(2, '0') + ":" +
						tsDuration.Seconds.ToString().PadLeft(2, '0');
					m_myLog.Log( m_myLog.LogLevelLittle, Environment.NewLine +
						"Start/Ende um: " + dtStartProcess.ToString() + " / " +
						dtEndProcess.ToString() + " -> Dauer insgesamt: " + sDuration );
					#endregion
					#region Add to output GroupBox
					// Reads the list that scanDirectory left behind. A stopped run shows no
					// results tab even when earlier results exist.
					if ( ( m_aMyFilesRealDups.Count > 0 ) && ( !m_bStopAction ) )
					{
						GBLabel( gb_ResultDuplicates, "insgesamt " +
							m_aMyFilesRealDups.Count.ToString() +
							" Dateien gefunden"  );
						setTabPageVisibleState( tabPage_Results, true, true );
					}
					#endregion
				}
				else
				{
					#region Cleanup cancelled search and Calculate duration
					dtEndProcess = DateTime.Now;
					TimeSpan tsDuration = dtEndProcess.Subtract( dtStartProcess  );
					string sDuration = (int)tsDuration.TotalHours + ":" +
						tsDuration.Minutes.ToString().PadLeft(2, '0') + ":" +
						tsDuration.Seconds.ToString().PadLeft(2, '0');
					m_myLog.Log( m_myLog.LogLevelLittle, Environment.NewLine +
						"Start/Ende um: " + dtStartProcess.ToString() + " / " +
						dtEndProcess.ToString() + " -> Dauer insgesamt: " + sDuration );
					#endregion
				}
			}
			catch ( ThreadAbortException e )
			{
				e.Message.ToString();
			}
			catch ( NullReferenceException e )
			{
				e.Message.ToString();
			}
			catch ( Exception ex )
			{
				MessageBox.Show( ex.ToString() );
			}
		}
		
		#endregion
		#region argument handling

		/// <summary>
		/// Parses process arguments of the form /NAME, /NAME=value or /NAME:value. Names are
		/// matched upper-cased; values are compared as written. Values are collected first, and the
		/// directory and extension boxes are written once after the loop.
		/// </summary>
		private void handleArgs()
		{
			// Element 0 is the program path, so a single switch gives a length of 2.
			string[] args = System.Environment.GetCommandLineArgs();
			string sComDir1 = "";
			string sComDir2 = "";
			string sComExts = "";
			string sCurArg = "";
			string sCurValue = "";
			int iSeparatorIndex = 0;
			int iArgLength = 0;

			// Help
			if ( ( args.Length == 2 ) && ( ( args[1] == "/help" ) ||
				( args[1] == "/h" ) || ( args[1] == "/?" ) ||
				( args[1] == "-help" ) || ( args[1] == "-h" ) ||
				( args[1] == "-?" ) ) )
			{
				// Shows the switch list but does not return, so parsing of the same arguments
				// continues below.
				showArgsList();
			}
			// A normal start
			foreach ( string arg in args )
			{
				// An argument only has to contain a slash somewhere. The switch name is taken from
				// position 1 onward, so the leading character is always dropped.
				if ( arg.Contains( "/" ) )
				{
					iArgLength = arg.Length;
					// '=' is tried before ':', so a drive colon inside a value never splits
					// "/DIR1=C:/x". With ':' the first colon is used: "/DIR1:C:/x" gives the name
					// "DIR1" and the value "C:/x".
					if ( arg.Contains( "=" ) )
					{
						iSeparatorIndex = arg.IndexOf( '=' );
						sCurValue = arg.Substring( iSeparatorIndex + 1,
							( iArgLength - iSeparatorIndex - 1 ) );
						// Removes one pair of surrounding quotes. For example, "\"a b\"" becomes
						// "a b".
						if ( sCurValue.StartsWith( "\"" ) &&
							sCurValue.EndsWith( "\"" ) )
						{
							sCurValue = sCurValue.Substring( 1,
								sCurValue.Length - 2 );
						}
						sCurArg = arg.Substring( 1, iSeparatorIndex - 1 ).ToUpper();
					}
					else  if ( arg.Contains( ":" ) )
					{
						iSeparatorIndex = arg.IndexOf( ':' );
						sCurValue = arg.Substring( iSeparatorIndex + 1,
							( iArgLength - iSeparatorIndex - 1 ) );
						if ( sCurValue.StartsWith( "\"" ) &&
							sCurValue.EndsWith( "\"" ) )
						{
							sCurValue = sCurValue.Substring( 1,
								sCurValue.Length - 2 );
						}
						sCurArg = arg.Substring( 1, iSeparatorIndex - 1 ).ToUpper();
					}
					else
					{
						// Switches without a value are taken whole. For example, "/nosubdirs"
						// gives "NOSUBDIRS".
						sCurArg = arg.Substring( 1, iArgLength - 1 ).ToUpper();
					}

					// Set LogLevel
					if ( sCurArg == "LOG" )
					{
						// The level words must be upper case: "/LOG=debug" matches none of them.
						m_sLogLevelArg = sCurValue;
						if ( m_sLogLevelArg == "DEBUG" )
						{
							// An unknown /LOG value leaves the level unchanged.
							m_iLogLevelCurrent = m_myLog.LogLevelDebug;
						}
						else if ( m_sLogLevelArg == "ALL" )
						{
							m_iLogLevelCurrent = m_myLog.LogLevelAll;
						}
						else if ( m_sLogLevelArg == "MORE" )
						{
							m_iLogLevelCurrent = m_myLog.LogLevelMore;
						}
						else if ( m_sLogLevelArg == "LITTLE" )
						{
							m_iLogLevelCurrent = m_myLog.LogLevelLittle;
						}
						else if ( m_sLogLevelArg == "NONE" )
						{
							m_iLogLevelCurrent = 0;
						}
					}
					else if ( sCurArg == "DIR1" )
					{
						// Values that still contain a quote after stripping are ignored. Slashes
						// become backslashes, which is why the help text asks for "/" in paths.
						// "/DIR1=C:/Music" gives "C:\\Music".
						if ( !sCurValue.Contains( "\"" ) )
						{
							sComDir1 = sCurValue.Replace( '/', '\\' );
							m_bArgsDir1 = true;
						}
					}
					else if ( sCurArg == "DIR2" )
					{
						if ( !sCurValue.Contains( "\"" ) )
						{
							sComDir2 = sCurValue.Replace( '/', '\\' );
							m_bArgsDir2 = true;
						}
					}
					else if ( sCurArg == "MINSIZE" )
					{
						// The unit suffix is matched case-insensitively and removed. A value
						// without KB, MB or GB is taken as bytes. Example: "/MINSIZE:5kb" sets 5
						// KB. The number goes to Value after the unit is set, so that ValueChanged
						// updates the limit.
						if ( sCurValue.ToUpper().Contains( "GB" ))
						{
							cmb_FileSizeMinUnits.Text = "GB";
							setSizeFromArg( nud_FileSizeMin, sCurValue.ToUpper().Replace( "GB", "" ) );
						}
						else if ( sCurValue.ToUpper().Contains( "MB" ))
						{
							cmb_FileSizeMinUnits.Text = "MB";
							setSizeFromArg( nud_FileSizeMin, sCurValue.ToUpper().Replace( "MB", "" ) );
						}
						else if ( sCurValue.ToUpper().Contains( "KB" ))
						{
							cmb_FileSizeMinUnits.Text = "KB";
							setSizeFromArg( nud_FileSizeMin, sCurValue.ToUpper().Replace( "KB", "" ) );
						}
						else
						{
							cmb_FileSizeMinUnits.Text = "Bytes";
							setSizeFromArg( nud_FileSizeMin, sCurValue.ToUpper().Replace( "BYTES", "" ) );
						}
					}
					else if ( sCurArg == "MAXSIZE" )
					{
						// Same handling as MINSIZE, for the upper limit and its unit box.
						if ( sCurValue.ToUpper().Contains( "GB" ))
						{
							cmb_FileSizeMaxUnits.Text = "GB";
							setSizeFromArg( nud_FileSizeMax, sCurValue.ToUpper().Replace( "GB", "" ) );
						}
						else if ( sCurValue.ToUpper().Contains( "MB" ))
						{
							cmb_FileSizeMaxUnits.Text = "MB";
							setSizeFromArg( nud_FileSizeMax, sCurValue.ToUpper().Replace( "MB", "" ) );
						}
						else if ( sCurValue.ToUpper().Contains( "KB" ))
						{
							cmb_FileSizeMaxUnits.Text = "KB";
							setSizeFromArg( nud_FileSizeMax, sCurValue.ToUpper().Replace( "KB", "" ) );
						}
						else
						{
							cmb_FileSizeMaxUnits.Text = "Bytes";
							setSizeFromArg( nud_FileSizeMax, sCurValue.ToUpper().Replace( "BYTES", "" ) );
						}
					}
					else if ( sCurArg == "EXTS" )
					{
						// "NOEXTS" leaves sComExts empty, so the text box is cleared after the
						// loop and scanDirectory then searches "*.*".
						if ( sCurValue != "NOEXTS" )
						{
							sComExts = sCurValue;
						}
						m_bArgsExts = true;
					}
					else if ( sCurArg == "DOSUBDIRS" )
					{
						cb_DoSubDirs.Checked = true;
						m_bDoSubDirs = true;
					}
					else if ( sCurArg == "NOSUBDIRS" )
					{
						cb_DoSubDirs.Checked = false;
						m_bDoSubDirs = false;
					}
					else if ( sCurArg == "RUNONSTART" )
					{
						// Acted on at the end of the constructor, after the whole form setup.
						m_bArgRunOnStart = true;
					}
					else if ( sCurArg == "MP3MODE" )
					{
						cb_SpecialMP3Mode.Checked = true;
					}
					else if ( sCurArg == "NOMP3MODE" )
					{
						cb_SpecialMP3Mode.Checked = false;
					}
					else if ( ( sCurArg == "USEDB" ) || ( sCurArg == "USEDATABASE" ) )
					{
						// Sets the checkbox as well, because scanDirectory takes the database
						// choice from the checkbox at every scan.
						cb_UseDatabase.Checked = true;
						m_bUseDatabase = true;
					}
				}
			}

			// Each box is written only when its switch was seen, so directories not given on the
			// command line keep their current text.
			if ( m_bArgsDir1 )
			{
				tb_SelectedDir1.Text = sComDir1;
			}
			if ( m_bArgsDir2 )
			{
				tb_SelectedDir2.Text = sComDir2;
			}
			// Writes both the text box and the cached value. startWithDir later reads the text box
			// again.
			if ( m_bArgsExts )
			{
				tb_FileExtensions.Text = sComExts;
				m_sFileExtsToScan = sComExts;
			}
		}

		/// <summary>
		/// Sets a size field from a switch as the field settles typed text: a number outside its
		/// range becomes the nearest limit, text that is no number leaves the field as it was.
		/// </summary>
		private void setSizeFromArg( NumericUpDown nud, string sValue )
		{
			decimal dValue;
			// Parsing follows the current culture. "5" from "/MINSIZE:5MB" parses, and so does
			// "2,5" where the comma is the decimal sign.
			if ( decimal.TryParse( sValue, out dValue ) )
			{
				// Clamped into the field's range before assignment, because NumericUpDown.Value
				// throws outside Minimum..Maximum. "/MAXSIZE:5000" stores 1000, the field's
				// maximum.
				nud.Value = Math.Max( nud.Minimum, Math.Min( nud.Maximum, dValue ) );
			}
		}

		private void infoToolStripMenuItem_Click( object sender, EventArgs e )
		{
			MessageBox.Show( "Dups Sharp " + m_sRelease, "Info" );
		}

		/// <summary>
		/// Keeps the directory controls consistent: directory 2 cannot stand alone, directory 2 and
		/// Start need directory 1, and the second remove button and the base-dir option need
		/// directory 2. Called after every edit, selection, removal or drop.
		/// </summary>
		private void handleControlsEnabledState()
		{
			// Moves a lone second directory into the first slot instead of disabling it. For
			// example, Dir1 "" and Dir2 "D:\\A" become Dir1 "D:\\A" and Dir2 "".
			if ( tb_SelectedDir1.Text == "" && tb_SelectedDir2.Text != "" )
			{
				tb_SelectedDir1.Text = tb_SelectedDir2.Text;
				tb_SelectedDir2.Text = "";
			}
			cb_OnlyDiffBaseDirs.Enabled = false;
			if ( tb_SelectedDir1.Text == "" )
			{
				btn_RemoveDir1.Enabled = false;
				tb_SelectedDir2.Enabled = false;
				btn_SelectDir2.Enabled = false;
				btn_Start.Enabled = false;
			}
			else
			{
				btn_RemoveDir1.Enabled = true;
				tb_SelectedDir2.Enabled = true;
				btn_SelectDir2.Enabled = true;
				btn_Start.Enabled = true;
			}
			if ( tb_SelectedDir2.Text == "" )
			{
				btn_RemoveDir2.Enabled = false;
				cb_OnlyDiffBaseDirs.Enabled = false;
			}
			else
			{
				btn_RemoveDir2.Enabled = true;
				cb_OnlyDiffBaseDirs.Enabled = true;
			}
		}

		/// <summary>
		/// Runs on the UI thread. It hides old results, validates the directory pair, builds the
		/// directory list and hands it to a new search thread. A rejected pair shows a warning and
		/// starts nothing, and two empty fields start nothing without any message.
		/// </summary>
		private void startDupsSearch()
		{
			try
			{
				// With two pages the results tab is present. It is removed so old results are not
				// visible while a new search runs.
				if ( tabControl1.TabPages.Count == 2 )
				{
					tabControl1.TabPages.Remove( tabPage_Results );
					tabControl1.SelectedTab = tabPage_SelectionAndStatus;
				}
				// Copied here, on the UI thread, because startWithDir and scanDirectory read the
				// flag from the worker thread.
				m_bDoSubDirs = cb_DoSubDirs.Checked;

				List<string> aMyDirs;
				string sDir1 = getControlText( tb_SelectedDir1 );
				string sDir2 = getControlText( tb_SelectedDir2 );
				tb_StatusBox.Clear();

				aMyDirs = new List<string>();
				if ( ( sDir1 != "" ) && ( sDir2 != "" ) )
				{
					// The comparison ignores case only. "C:\\Data" and "c:\\data" are rejected,
					// but "C:\\Data\\" against "C:\\Data" is not caught here.
					if ( sDir1.ToLower() == sDir2.ToLower() )
					{
						#region message box: same dir for 1 and 2
						MessageBox.Show( "Sie haben zweimal das gleiche " +
							"Verzeichnis ausgewählt! Bitte ändern Sie einen " +
							"Wert ab!", "Hinweis", System.Windows.Forms.MessageBoxButtons.OK,
							System.Windows.Forms.MessageBoxIcon.Warning );
						#endregion
						return;
					}
					else if ( m_bDoSubDirs )
					{
						#region message box: dir is subdir of 2
						// When subdirectories are included, one base directory may not lie inside
						// the other, since its files would be scanned twice. A backslash is
						// appended to both before the prefix test, so "C:\\Music" and "C:\\Music2"
						// pass: "c:\\music2\\" does not start with "c:\\music\\".
						if ( sDir1.Length < sDir2.Length )
						{
							if ( ( sDir2 + "\\" ).ToLower().StartsWith(
								( sDir1 + "\\" ).ToLower() ))
							{
								MessageBox.Show( "Sie können mit der aktivierten " +
									"Option \"Unterverzeichnisse einschliessen\" " +
									"nicht in einem Unterverzeichnis des anderen " +
									"Verzeichnisses suchen!", "Hinweis",
									System.Windows.Forms.MessageBoxButtons.OK,
									System.Windows.Forms.MessageBoxIcon.Warning );
								return;
							}
						}
						else
						{
							if ( ( sDir1 + "\\" ).ToLower().StartsWith(
								( sDir2 + "\\" ).ToLower() ))
							{
								MessageBox.Show( "Sie können mit der aktivierten " +
									"Option \"Unterverzeichnisse einschliessen\" " +
									"nicht in einem Unterverzeichnis des anderen " +
									"Verzeichnisses suchen!", "Hinweis",
									System.Windows.Forms.MessageBoxButtons.OK,
									System.Windows.Forms.MessageBoxIcon.Warning );
								return;
							}
						}
						#endregion
					}
					aMyDirs.Add( sDir1 );
					aMyDirs.Add( sDir2 );
				}
			   	else if ( ( sDir1 != "" ) && ( sDir2 == "" ) )
				{
					aMyDirs.Add( sDir1 );
				}
				else if ( ( sDir1 == "" ) && ( sDir2 != "" ) )
				{
					// Directory 2 alone is searched as the only directory;
					// handleControlsEnabledState normally prevents this state from being reached.
					aMyDirs.Add( sDir2 );
				}
				else
				{
					aMyDirs = null;
				}
				if ( aMyDirs != null )
				{
					ParameterizedThreadStart myThreadStart = new
						ParameterizedThreadStart( startWithDir );
					// Kept in a field so FormClosing can see whether a search is still running.
					thread_StartWithDir = new Thread( myThreadStart );
					thread_StartWithDir.Start( aMyDirs );							
					// The output box is made visible for the new run, and the hide checkbox is
					// cleared to match.
					tb_StatusBox.Visible = true;
					cb_HideOutput.Checked = false;
				}
			}
			catch ( Exception e )
			{
				MessageBox.Show( e.ToString() );
			}
		}

		private void doSelectDir( TextBox tbSelDir, Button btnDirRem )
		{
			MyDir myDir = new MyDir( this, m_myLog );
			// An empty result leaves the text box as it was.
			string sPath = myDir.selectDir( "" );
			if ( sPath != "" )
			{
				tbSelDir.Text = sPath;
			}
			handleControlsEnabledState();
		}

		private void btn_SelectDir1_Click( object sender, EventArgs e )
		{
			doSelectDir( tb_SelectedDir1, btn_RemoveDir1 );
		}

		private void btn_SelectDir2_Click( object sender, EventArgs e )
		{
			doSelectDir( tb_SelectedDir2, btn_RemoveDir2 );
		}

		private void doRemoveDir( TextBox tb_SelectedDir)
		{
			// Clearing directory 1 while directory 2 is filled moves directory 2 up, through
			// handleControlsEnabledState.
			tb_SelectedDir.Text = "";
			handleControlsEnabledState();
		}

		private void btn_RemoveDir1_Click( object sender, EventArgs e )
		{
			doRemoveDir( tb_SelectedDir1 );
		}

		private void btn_RemoveDir2_Click( object sender, EventArgs e )
		{
			doRemoveDir( tb_SelectedDir2 );
		}

		private void btn_Start_Click( object sender, EventArgs e )
		{
			startDupsSearch();
		}

		/// <summary>
		/// Only flips the shared flag and the button text. The search thread has to notice the flag
		/// itself.
		/// </summary>
		private void btn_Pause_Click( object sender, EventArgs e )
		{
			// The text shows the action of the next click: "Weiter" while paused, "Pause" while
			// running.
			if ( !m_bPauseAction )
			{
				btn_Pause.Text = "Weiter";
				toolTip2.SetToolTip( btn_Pause, "Setzt die Suche fort." );
			}
			else
			{
				btn_Pause.Text = "Pause";
				toolTip2.SetToolTip( btn_Pause, "Unterbricht vorübergehend die Suche." );
			}
			m_bPauseAction = !m_bPauseAction;
		}

		/// <summary>
		/// Requests a stop through the shared flag and also clears any pause. Clearing the pause
		/// lets a paused run notice the stop.
		/// </summary>
		private void btn_Stop_Click( object sender, EventArgs e )
		{
			// The progress display is reset immediately, on the UI thread, before the worker has
			// reacted.
			progressBar1.Value = 0;
			tb_DurationUntilNow.Text = "0:00:00";
			tb_DurationLeft.Text = "0:00:00";
			m_bStopAction = true;
			m_bPauseAction = false;
			btn_Start.Focus();
		}

		private void tb_SelectedDir1_Leave( object sender, EventArgs e )
		{
			handleControlsEnabledState();
		}

		private void tb_SelectedDir2_Leave( object sender, EventArgs e )
		{
			handleControlsEnabledState();
		}

		/// <summary>
		/// Takes exactly one dropped path. It fills directory 1 if empty, otherwise directory 2,
		/// asking before replacing a filled directory 2, and then brings the form to the front.
		/// </summary>
		private void Form1_DragDrop( object sender, DragEventArgs e )
		{
			if (  e.Data.GetDataPresent( DataFormats.FileDrop ) )
			{
				string[] aDroppedPaths = (string[])e.Data.GetData( DataFormats.FileDrop );
				try
				{
					if ( aDroppedPaths.Length > 1 )
					{
						#region message box: multiple dirs
						MessageBox.Show( "Sie können nicht mehrere Verzeichnisse " +
							"gleichzeitig übergeben!", "Hinweis",
							System.Windows.Forms.MessageBoxButtons.OK,
							System.Windows.Forms.MessageBoxIcon.Error );
						#endregion
					}
					else
					{
						// GetFullPath turns a relative or short path into an absolute one. It
						// throws on an invalid path, which the catch shows as a message.
						if ( Path.GetFullPath( aDroppedPaths[0] ) != "" )
						{
							if ( tb_SelectedDir1.Text == "" )
							{
								tb_SelectedDir1.Text = Path.GetFullPath( aDroppedPaths[0] );
							}
							else if ( tb_SelectedDir1.Text != aDroppedPaths[0] )
							{
								if ( tb_SelectedDir2.Text == "" )
								{
									tb_SelectedDir2.Text = Path.GetFullPath( aDroppedPaths[0] );
								}
								else
								{
									#region message box: dir 2: Yes/No
									DialogResult dr = MessageBox.Show( "Im " +
										"Basisverzeichnis 2 ist bereits ein " +
										"Wert eingetragen! Soll der Eintrag " +
										"ersetzt werden?", "Frage",
										System.Windows.Forms.MessageBoxButtons.YesNo,
										System.Windows.Forms.MessageBoxIcon.Question );
									#endregion
									if ( dr == DialogResult.Yes )
									{
										tb_SelectedDir2.Text = Path.GetFullPath(
											aDroppedPaths[0] );
									}
								}
							}
							else
							{
								#region message box: dropped path = tb_SelectedDir1
								MessageBox.Show( "Dieses Verzeichnis ist bereits in " +
									"Basisverzeichnis 1 eingetragen! " +
									"Aktion wird abgebrochen!", "Hinweis",
									System.Windows.Forms.MessageBoxButtons.OK,
									System.Windows.Forms.MessageBoxIcon.Warning );
								#endregion
							}
							handleControlsEnabledState();
							Show();
							Activate();
							this.Focus();
						}
					}
				}
				catch ( Exception exc )
				{
					MessageBox.Show( exc.Message );
				}
			}
		}

		private void Form1_DragEnter( object sender, DragEventArgs e )
		{
			// Only file-system drops are accepted. Any other data leaves the effect at None, so
			// the drop cursor shows it is refused.
			if (e.Data.GetDataPresent( DataFormats.FileDrop, false) == true)
			{
				e.Effect = DragDropEffects.All;
			}
		}

		#endregion
		#region various methods

		/// <summary>
		/// Converts one size field to bytes with 1024-based units and stores it as the scan limit.
		/// "MIN" and "MAX" choose the field; any other value stores nothing.
		/// </summary>
		private void UpdateMinMaxValues( string sSource )
		{
			long iCompareValue = 0;
			string sCompareUnits = "";
			if ( sSource == "MIN" )
			{
				iCompareValue = (long)nud_FileSizeMin.Value;
				sCompareUnits = cmb_FileSizeMinUnits.Text;
			}
			else if ( sSource == "MAX" )
			{
				iCompareValue = (long)nud_FileSizeMax.Value;
				sCompareUnits = cmb_FileSizeMaxUnits.Text;
			}

			// Any unit text other than KB, MB or GB leaves the number unchanged, as bytes.
			if ( sCompareUnits == "Byte" )
			{
				// nothing - is already in Bytes
			}
			else if ( sCompareUnits == "KB" )
			{
				iCompareValue = iCompareValue * 1024;
			}
			else if ( sCompareUnits == "MB" )
			{
				// long holds the largest case: 1000 GB is 1,073,741,824,000 bytes, beyond int.
				// Example: 5 MB is 5 × 1,048,576 = 5,242,880.
				iCompareValue = iCompareValue * 1024 * 1024;
			}
			else if ( sCompareUnits == "GB" )
			{
				iCompareValue = iCompareValue * 1024 * 1024 * 1024;
			}

			if ( sSource == "MIN" )
			{
				m_iCompareFileSizeMin = iCompareValue;
			}
			else if ( sSource == "MAX" )
			{
				m_iCompareFileSizeMax = iCompareValue;
			}
		}

		/// <summary>
		/// Both the number and the unit of each field trigger a recalculation, so the stored byte
		/// limit always matches the visible pair.
		/// </summary>
		private void nud_FileSizeMin_ValueChanged( object sender, EventArgs e )
		{
			UpdateMinMaxValues( "MIN" );
		}

		private void cmb_FileSizeMinUnits_SelectedIndexChanged( object sender, EventArgs e )
		{
			UpdateMinMaxValues( "MIN" );
		}

		private void nud_FileSizeMax_ValueChanged( object sender, EventArgs e )
		{
			UpdateMinMaxValues( "MAX" );
		}

		private void cmb_FileSizeMaxUnits_SelectedIndexChanged( object sender, EventArgs e )
		{
			UpdateMinMaxValues( "MAX" );
		}

		/// <summary>
		/// Rejects any character other than letters, digits, ';', '*' and space. Setting Cancel
		/// keeps the focus in the box until the text is fixed. "mp3,wav" is refused because of the
		/// comma.
		/// </summary>
		private void tb_FileExtensions_Validating( object sender, CancelEventArgs e )
		{
			string sExt = tb_FileExtensions.Text;
			// Dots are removed before the check, so ".mp3;.wav" passes. The cached value below
			// still keeps the dots as typed.
			sExt = sExt.Replace( ".", "" );
			for ( int i = 0; i < sExt.Length; i++ )
			{
				if ( ( !Char.IsLetterOrDigit( sExt[i] ) && ( sExt[i].ToString() != ";" ) ) && 
					( sExt[i].ToString() != "*" ) && ( sExt[i].ToString() != "." )
					&& ( sExt[i].ToString() != " "))
				{
					#region message box sExt.Char.IsDigit

					MessageBox.Show( "Unerlaubte Zeichen in den Dateierweiterungen! Es sind" +
						" nur Buchstaben, Ziffern und das Semikolon (;) erlaubt! " +
						"Bitte korrigieren", "Hinweis", MessageBoxButtons.OK,
						MessageBoxIcon.Error );
					#endregion
					e.Cancel = true;
					return;
				}
			}
			m_sFileExtsToScan = tb_FileExtensions.Text;
		}

		/// <summary>
		/// Shows a file-information tooltip for the row under the mouse and records that row in
		/// iIndex for the context menu. The information is rebuilt only when the pointer moves to a
		/// different, existing file.
		/// </summary>
		private void clb_Results_MouseMove( object sender, MouseEventArgs e )
		{
			bool bMouseOverEntry = false;
			string sCurrentTextLine = "";
			int iIndexLast = -1;
	
			try
			{
				#region CheckedListBox items and index handling
				CheckedListBox theListBox = (CheckedListBox)sender;
				if ( ( e.Location.X != m_iMousePosX ) |
					( e.Location.Y != m_iMousePosY ) )
				{
					m_iMousePosX = e.Location.X;
					m_iMousePosY = e.Location.Y;
				}
				if ( ( clb_Results.Items != null )  && (theListBox.ItemHeight != 0 ) )
				{
					// Row under the pointer: e.Y / ItemHeight plus the first visible row. For
					// ItemHeight 13, e.Y 40 and TopIndex 5, that is 40 / 13 = 3, plus 5, giving
					// row 8.
					iIndexLast = (( e.Y / theListBox.ItemHeight ) );
					iIndexLast += theListBox.TopIndex;
					m_iResultPosX = e.X;
					m_iResultPosY = e.Y;
				}
				// Positions below the last row give an out-of-range index, which is treated like a
				// blank row.
				if ( ( iIndexLast >= 0 ) && ( iIndexLast < clb_Results.Items.Count ) )
				{
					sCurrentTextLine = clb_Results.Items[iIndexLast].ToString();
				}
				else
				{
					sCurrentTextLine = "";
					m_sToolTip = "";
				}
				#endregion
				#region Create Tooltip
				
				if ( sCurrentTextLine == "" )
				{
					m_sToolTip = "";
				}

				if ( sCurrentTextLine != "" )
				{
					bMouseOverEntry = true;
					// Skips the file-system calls while the pointer stays on the same row. Paths
					// that no longer exist, for example after deletion, get no tooltip.
					if ( ( sCurrentTextLine != m_sclbLastMouseOverEntry ) &&
						( File.Exists( sCurrentTextLine ) ) )
					{
						FileInfo fInfo = new FileInfo( sCurrentTextLine );
						string sFileLength = "";
						// Sizes are shown in the largest unit below their magnitude, using integer
						// division. 1,536,000 bytes is shown as "1 MBytes (1536000 Bytes)".
						if ( fInfo.Length < 1024 )
						{
							sFileLength = fInfo.Length + " Bytes";
						}
						else if ( fInfo.Length < 1024 * 1024 )
						{
							sFileLength = fInfo.Length / ( 1024 ) +
								" KBytes (" + fInfo.Length + " Bytes)";
						}
						else if ( fInfo.Length < 1024 * 1024 * 1024 )
						{
							sFileLength = fInfo.Length / ( 1024 * 1024 ) +
								" MBytes (" + fInfo.Length + " Bytes)";
						}
						else if ( fInfo.Length > 1024 * 1024 * 1024 )
						{
							sFileLength = fInfo.Length / ( 1024 * 1024 * 1024 ) +
								" GBytes (" + fInfo.Length + " Bytes)";
						}

						m_sToolTip = "\nDatei: " + fInfo.Name.ToString() +
							"\n\nVerzeichnis: " + fInfo.Directory.ToString() +
							"\n\nGröße: " + sFileLength +
							"\n\nErstellt am/um: " +
							fInfo.CreationTime.ToString() +
							"\n\nGeändert am/um: " +
							fInfo.LastWriteTime.ToString();

						toolTip1.SetToolTip( theListBox, m_sToolTip );
						m_sclbLastMouseOverEntry = sCurrentTextLine;

						// Taken from the current screen position, not from the computed row, so it
						// always matches what IndexFromPoint reports for the context menu.
						iIndex = clb_Results.IndexFromPoint(
							clb_Results.PointToClient( Control.MousePosition ));
					}
				}
				// Blank rows and empty space hide the tooltip and clear the index, so the
				// context-menu actions have no target.
				if ( !bMouseOverEntry )
				{
					iIndex = -1;
					toolTip1.Hide( theListBox );
					m_sToolTip = "";
				}
				m_iIndexLast = iIndexLast;
				#endregion
			}
			catch ( Exception ex )
			{
				ex.Message.ToString();
			}
			// Set on every move, including on errors, so the next move compares against the row
			// just seen.
			m_sclbLastMouseOverEntry = sCurrentTextLine;
		}

		private void übergeordnetenOrdnerÖffnenToolStripMenuItem_Click( object sender,
			EventArgs e )
		{
			// Uses the row recorded by the mouse move or the context-menu opening.
			if ( iIndex > -1 )
			{
				string sPath = clb_Results.Items[iIndex].ToString();
				if ( sPath != "" )
				{
					if ( !File.Exists( sPath ) )
					{
						MessageBox.Show( "Die Datei <" + sPath + "> ist nicht vorhanden!",
							"Fehler" );
						return;
					}
					// Explorer's "/select," switch opens the containing folder with the file
					// highlighted. The quotes keep paths with spaces in one argument.
					Process.Start( "explorer", "/select, \"" + sPath + "\"" );
				}
			}
		}

		private void öffnenToolStripMenuItem1_Click( object sender,	EventArgs e )
		{
			if ( iIndex > - 1 )
			{
				string sFileName = clb_Results.Items[iIndex].ToString();
				LaunchFile( sFileName );
			}
		}

		/// <summary>
		/// UseShellExecute with the "Open" verb starts the file with the program registered for its
		/// type. On failure it shows a message and returns false.
		/// </summary>
		private bool LaunchFile( string sFileName )
		{
			ProcessStartInfo info = new ProcessStartInfo();
			info.Verb = "Open";
			info.WindowStyle = ProcessWindowStyle.Normal;
			info.FileName = sFileName;
			info.UseShellExecute = true;
			try
			{
				Process.Start( info );
				return true;
			}
			catch ( Exception exc )
			{
				MessageBox.Show( exc.Message, "Beim öffnen der Datei <" + sFileName +
					"> ist ein Fehler aufgetreten!" );
				return false;
			}
		}

		/// <summary>
		/// Runs on the UI thread (called directly from handleResultAction) but uses the
		/// Invoke-checking helpers. The rows are copied first so the loops work on a fixed
		/// snapshot.
		/// </summary>
		private void doResultAction( Object theObject )
		{			
			try
			{
				ArrayList alFoundEntries = new ArrayList();
				string sAction = (string)theObject;
				foreach( string sCurTextLine in clb_Results.Items)
				{
					alFoundEntries.Add( sCurTextLine );
				}
				if ( sAction == "SELECTDUPS" )
				{
					// Clears everything first so the result does not depend on earlier checks.
					for ( int i = 0; i < alFoundEntries.Count; i++ )
					{
						setCheckListBoxItemCheckState( i, false );
					}
					// Checks a row only when it and the row above are both non-blank, so the first
					// file of each group stays unchecked as the copy to keep. For rows a, b, c,
					// "", d, e this checks b, c and e.
					for ( int i = 1; i < alFoundEntries.Count; i++ )
					{
						if ( ( alFoundEntries[i].ToString() != "" ) &
							( alFoundEntries[i - 1].ToString() != ""  ) )
						{
							// Select all Dups (only 2nd+ entry)
							setCheckListBoxItemCheckState( i, true );
						}
					}
				}
				else if ( sAction == "DESELECTALL" )
				{
					// Blank rows are skipped because the check handler never lets them be checked.
					for ( int i = 0; i < alFoundEntries.Count; i++ )
					{
						if ( alFoundEntries[i].ToString() != "" )
						{
							// Deselect all Dups
							setCheckListBoxItemCheckState( i, false );
						}
					}
				}
				else if ( sAction == "REVERSESELECTION" )
				{
					// Only file rows are flipped; blank rows stay unchecked.
					for ( int i = 0; i < alFoundEntries.Count; i++ )
					{
						if ( alFoundEntries[i].ToString() != "" )
						{
							// set opposite item state
							setCheckListBoxItemCheckState( i, 
								!getCheckListBoxItemCheckState( i ) );
						}
					}
				}
			}
			catch ( ThreadAbortException e )
			{
				e.Message.ToString();
			}
			catch ( Exception ex )
			{
				MessageBox.Show( ex.ToString() );
			}
		}

		private void handleResultAction( string sAction )
		{
			try
			{
				// While the flag is set, clb_Results_ItemCheck queues no recount per row. The
				// count is done once at the end instead.
				m_bRunningResultAction = true;
				doResultAction( sAction );
				m_bRunningResultAction = false;
				UpdateSelectedCount();
			}
			catch ( Exception e )
			{
				MessageBox.Show( e.ToString() );
			}
		}

		private void btn_SelectDups_Click( object sender, EventArgs e )
		{
			handleResultAction( "SELECTDUPS" );
		}

		private void btn_ReverseSelection_Click( object sender, EventArgs e )
		{
			handleResultAction( "REVERSESELECTION" );
		}

		private void btn_DeselectAll_Click( object sender, EventArgs e )
		{
			handleResultAction( "DESELECTALL" );
		}

		/// <summary>
		/// Counts checked rows by index and enables Delete only when at least one row is checked.
		/// While a bulk action runs it does nothing, and the action counts once afterwards.
		/// </summary>
		private void UpdateSelectedCount()
		{
			if (!m_bRunningResultAction)
			{
				int iCountSelected = 0;
				for ( int i = 0; i < clb_Results.Items.Count; i++ )
				{
					if ( getCheckListBoxItemCheckState( i ) )
					{
						iCountSelected++;
					}
				}
				setControlText( lbl_SelectedCount, iCountSelected.ToString() +
					" ausgewählte Einträge" );
				refreshControl( lbl_SelectedCount );
				if ( iCountSelected > 0 )
				{
					setControlEnabledState( btn_Delete, true );
				}
				else
				{
					setControlEnabledState( btn_Delete, false );
				}
			}
		}

		private void clb_Results_SelectedIndexChanged( object sender, EventArgs e )
		{
			UpdateSelectedCount();
		}

		/// <summary>
		/// Blank separator rows cannot be checked. The change is turned back before it takes
		/// effect. The new state applies only after this event, so the count is queued to run
		/// after it. A bulk action counts once at its end instead.
		/// </summary>
		private void clb_Results_ItemCheck( object sender, ItemCheckEventArgs e )
		{
			try
			{
				// Allow check on items that are not empty only
				if ( ( e.NewValue == CheckState.Checked ) &
					( clb_Results.Items[e.Index].ToString() == "" ) )
				{
					e.NewValue = CheckState.Unchecked;
				}
			}
			catch ( Exception ex )
			{
				MessageBox.Show( ex.ToString() );
			}
			if ( !m_bRunningResultAction )
			{
				BeginInvoke( new MethodInvoker( UpdateSelectedCount ) );
			}
		}

		/// <summary>
		/// Records the row under the mouse for the menu items and refuses to open the menu on a
		/// blank row. Outside any row, iIndex is -1, the menu still opens and its items do nothing.
		/// </summary>
		private void cms_ResultEntryActions_Opening( object sender,
			CancelEventArgs e )
		{
			iIndex = clb_Results.IndexFromPoint(
				clb_Results.PointToClient( Control.MousePosition ));
			if ( iIndex > -1 )
			{
				string sFileName = clb_Results.Items[iIndex].ToString();
				if ( sFileName == "" )
				{
					e.Cancel = true;
				}
				else
				{
					// Hides the file tooltip so it does not cover the menu.
					toolTip1.Hide( this.clb_Results );
					this.Refresh();
				}
			}
		}

		/// <summary>
		/// After confirmation, deletes every checked file and then rebuilds the list without the
		/// deleted rows, collapsing blank separators that end up next to each other. The selection
		/// count is refreshed in every case, including errors.
		/// </summary>
		private void btn_Delete_Click( object sender, EventArgs e )
		{
			try
			{
				DialogResult dr = DialogResult.None;
				dr = MessageBox.Show( "Sind Sie sicher?", "Hinweis",
					System.Windows.Forms.MessageBoxButtons.YesNo,
					System.Windows.Forms.MessageBoxIcon.Warning,
					System.Windows.Forms.MessageBoxDefaultButton.Button1 );
				if (dr == DialogResult.Yes)
				{
					ArrayList alDeletedFiles = new ArrayList();
					foreach( string element in clb_Results.CheckedItems )
					{
						if ( element != "" )
						{
							if ( File.Exists( element ) )
							{
								// Read-only files cannot be deleted, so the flag is removed first.
								// Subtracting the enum value clears just that bit, because the
								// test above ensures it is set.
								if ( ( File.GetAttributes( element ) & FileAttributes.ReadOnly )
										== FileAttributes.ReadOnly )
								{
									FileInfo fi = new FileInfo( element );
									File.SetAttributes( fi.FullName,
										(FileAttributes)( fi.Attributes - FileAttributes.ReadOnly ) );
								}
								File.Delete( element );
							}
							// Recorded even when the file was already missing, so stale rows also
							// leave the list.
							alDeletedFiles.Add( element );
						}
					}
					// If a delete throws, the catch below runs before this point. The list then
					// keeps every row, including files already deleted.
					ArrayList alRemainingFiles = new ArrayList();
					foreach ( string element in clb_Results.Items )
					{
						bool bFileWasDeleted = false;
						//begin delete checking - method
						if ( alDeletedFiles.Contains( element ) )
						{
							bFileWasDeleted = true;
						}
						// end delete checked method

						if ( !bFileWasDeleted )
						{
							alRemainingFiles.Add( element );
						}
					}
					clb_Results.Items.Clear();
					// handle empty lines between dups
					string sLast = "";
					string sNow;
					foreach( string element in alRemainingFiles )
					{
						sNow = element;
						// A blank row directly after a blank row, or at the top (sLast starts
						// blank), is dropped. Deleting c from a, b, "", c, "", d leaves a, b, "",
						// "", d, which becomes a, b, "", d. Deleting a and b from a, b, "", c
						// leaves "", c, which becomes c.
						if ( !( ( sLast == "" ) & ( sNow == "" ) ) )
						{
							clb_Results.Items.Add( element );
						}
						sLast = sNow;
					}
				}
			}
			catch ( UnauthorizedAccessException e1 )
			{
				MessageBox.Show( e1.Message.ToString() );
			}
			catch ( Exception ex )
			{
				MessageBox.Show( ex.Message.ToString() + Environment.NewLine +
					Environment.NewLine + ex.ToString() );
			}
			UpdateSelectedCount();
		}

		private void tsmi_Exit_Click( object sender, EventArgs e )
		{
			this.Close();
		}

		/// <summary>
		/// While a search runs, it asks whether to stop it. Yes sets the stop flag and aborts the
		/// thread; No cancels the close. A pending status-label reset is aborted in every case.
		/// Settings are saved at the end, even when the close was cancelled.
		/// </summary>
		private void Form1_FormClosing( object sender, FormClosingEventArgs e )
		{
			if ( ( thread_StartWithDir != null ) && ( thread_StartWithDir.IsAlive ) )
			{
				DialogResult dr = DialogResult.None;
				dr = MessageBox.Show( "Sie sind dabei das Programm zu beenden, " +
					"obwohl noch eine Aktion läuft." +
					"\n\nWollen Sie die laufende Aktion abbrechen?", "Information",
					MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
					MessageBoxDefaultButton.Button1 );
				if ( dr == DialogResult.Yes )
				{
					m_bStopAction = true;
					// ensure that the thread is aborted
					while ( thread_StartWithDir.IsAlive )
					{
						thread_StartWithDir.Abort();
					}
				}
				else
				{
					e.Cancel = true;
				}
			}
			if ( ( thread_ResetToolStripStatusLabel != null ) &&
				( thread_ResetToolStripStatusLabel.IsAlive ) )
			{
				// ensure that the thread is aborted
				while ( thread_ResetToolStripStatusLabel.IsAlive )
				{
					thread_ResetToolStripStatusLabel.Abort();
				}
			}
			saveSettingsOnExit();
		}

		private void saveSettingsOnExit()
		{
			Dups_Sharp.Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Public so code outside this form can show or hide each progress part. Each call goes
		/// through setControlVisibleState, so it can be made from the worker thread.
		/// </summary>
		public void ProgressBarVisibleOptions( bool bShow_gb_Status,
			bool bShow_progressBar1, bool bShow_lbl_DurationUntilNow,
			bool bShow_tb_DurationUntilNow, bool bShow_lbl_DurationLeft,
			bool bShow_tb_DurationLeft, bool bShow_lbl_ProgressCount )
		{
				this.setControlVisibleState( gb_Status, bShow_gb_Status );
				this.setControlVisibleState( progressBar1, bShow_progressBar1 );
				this.setControlVisibleState( lbl_DurationUntilNow, bShow_lbl_DurationUntilNow );
				this.setControlVisibleState( tb_DurationUntilNow, bShow_tb_DurationUntilNow );
				this.setControlVisibleState( lbl_DurationLeft, bShow_lbl_DurationLeft );
				this.setControlVisibleState( tb_DurationLeft, bShow_tb_DurationLeft );
				this.setControlVisibleState( lbl_ProgressCount, bShow_lbl_ProgressCount );
		}

		/// <summary>
		/// Sets the bar and the three texts in one call. The value must lie within the bar's
		/// Minimum..Maximum, or setProgressBarValue shows an exception.
		/// </summary>
		public void ProgressBarValues( int iCurrent_Set,
			string sDurationUntilNow_Set, string sDurationLeft_Set,
			string sProgressCount_Set )
		{
			this.setProgressBarValue( progressBar1, iCurrent_Set );
			this.setControlText( tb_DurationUntilNow, sDurationUntilNow_Set );
			this.setControlText( tb_DurationLeft, sDurationLeft_Set );
			this.setControlText( lbl_ProgressCount, sProgressCount_Set );
		}

		/// <summary>
		/// Writes the caption of the status group box, used as the stage label "Schritt n/4".
		/// </summary>
		public void GBLabel( string sText_Set )
		{
			this.setControlText( gb_Status, sText_Set );
		}

		public void GBLabel( GroupBox gb, string sText_Set )
		{
			this.setControlText( gb, sText_Set );
		}

		/// <summary>
		/// aArgs and aArgValues are parallel lists. Each switch must be added together with its
		/// text, or the names and descriptions shift against each other.
		/// </summary>
		private void showArgsList()
		{
			string sArgsList = "";
			ArrayList aArgs = new ArrayList();
			ArrayList aArgValues = new ArrayList();

			aArgs.Add( "/LOG" );
			aArgValues.Add( "Gibt die Protokollstufe an.\n " +
				"NONE keine Protokollierung\n " +
				"LITTLE reduzierte Protokollierung\n " +
				"MORE höhere Protokollierung\n " +
				"ALL höchste Protokollierung\n" +
				"(Beispiel: /LOG=LITTLE)" );
			aArgs.Add( "/DIR1" );
			aArgValues.Add( "Pfad des ersten Verzeichnisses, \"\\\" muß durch \"/\" " +
				"ersetzt werden\n" +
				"(Beispiel: /DIR1=\"C:/WINDOWS\" )" );
			aArgs.Add( "/DIR2" );
			aArgValues.Add( "Pfad des zweiten Verzeichnisses, \"\\\" muß durch \"/\" " +
				"ersetzt werden\n" +
				"(Beispiel: /DIR2=\"C:/WINDOWS\" )" );
			aArgs.Add( "/EXTS" );
			aArgValues.Add( "Dateierweiterung nach denen gesucht werden soll,\n" +
				"Mehrfachwerte müssen mit \";\" getrennt angegeben werden\n" +
				"(Beispiel: \"/EXTS=BMP;GIF;JPG\")" );
			aArgs.Add( "/MINSIZE" );
			aArgValues.Add( "minimale Dateigrösse nach der gesucht werden soll,\n" +
				"erlaubt sind nur die Zahl (=Bytes),\n" +
				"ansonsten die Bezeichnung Bytes, KB, MB und GB\n" +
				"(Beispiel: \"/MINSIZE:10Bytes\" oder auch \"/MINSIZE:10\")" );
			aArgs.Add( "/MAXSIZE" );
			aArgValues.Add( "maximale Dateigrösse nach der gesucht werden soll,\n" +
				"erlaubt sind nur die Zahl (=Bytes),\n" +
				"ansonsten die Bezeichnung Bytes, KB, MB und GB\n" +
				"(Beispiel: \"/MAXSIZE:10MB\" oder auch \"/MAXSIZE:25000\")" );
			aArgs.Add( "/DOSUBDIRS" );
			aArgValues.Add( "Gibt an das Unterverzeichnisse gescannt werden sollen." );
			aArgs.Add( "/NOSUBDIRS" );
			aArgValues.Add( "Gibt an das keine Unterverzeichnisse gescannt werden sollen." );
			aArgs.Add( "/RUNONSTART" );
			aArgValues.Add( "Erzwingt den automatischen Start nach Aufruf des Programms." );
			aArgs.Add( "/MP3MODE" );
			aArgValues.Add( "Aktiviert den speziellen MP3-Modus (=Vergleich " +
				"des Musikinhalts)." );
			aArgs.Add( "/NOMP3MODE" );
			aArgValues.Add( "Deaktiviert den speziellen MP3-Modus (=Vergleich " +
				"des kompletten Dateiinhalts)." );
			aArgs.Add( "/USEDB" );
			aArgValues.Add( "Eine Datenbank soll zum speichern der Dateiinformationen verwendet werden." );

			for ( int i = 0; i < aArgs.Count; i++ )
			{
				sArgsList = sArgsList + "" + aArgs[i] + "\n" + aArgValues[i] +
					"\n\n";
			}
			MessageBox.Show( "\n" + sArgsList, "Parameter für Dups" );
		}

		private void kommandozeilenparameterToolStripMenuItem_Click( object sender,
			EventArgs e )
		{
			this.showArgsList();
		}

		/// <summary>
		/// Hiding only changes visibility. The logger keeps writing into the box either way.
		/// </summary>
		private void cb_HideOutput_CheckedChanged( object sender, EventArgs e )
		{
			if ( cb_HideOutput.Checked )
			{
				tb_StatusBox.Visible = false;
			}
			else
			{
				tb_StatusBox.Visible = true;
			}
		}

		/// <summary>
		/// Each click moves to the next preset of directories, extensions and MP3 mode, based on
		/// the current directory texts. Any combination not listed clears the fields.
		/// </summary>
		private void button1_Click( object sender, EventArgs e )
		{
			if ( tb_SelectedDir1.Text == "" )
			{
				tb_SelectedDir1.Text = "C:\\WINDOWS";
				tb_FileExtensions.Text = "bmp";
				m_sFileExtsToScan = tb_FileExtensions.Text;
			}
			else if ( tb_SelectedDir1.Text == "C:\\WINDOWS" )
			{
				tb_SelectedDir1.Text = "E:\\Test";
				tb_SelectedDir2.Text = "E:\\Kopie von test";
				tb_FileExtensions.Text = "";
				m_sFileExtsToScan = tb_FileExtensions.Text;
			}
			else if ( ( tb_SelectedDir1.Text == "E:\\Test" ) &&
				( tb_SelectedDir2.Text == "E:\\Kopie von test" ) )
			{
				tb_SelectedDir1.Text = "E:\\Test";
				tb_SelectedDir2.Text = "";
				tb_FileExtensions.Text = "MP3";
				m_sFileExtsToScan = tb_FileExtensions.Text;
				cb_SpecialMP3Mode.Checked = true;
				
			}
			else if ( ( tb_SelectedDir1.Text == "E:\\Test" ) &&
				( tb_SelectedDir2.Text == "" ) )
			{
				tb_SelectedDir1.Text = "E:\\Test_";
				tb_SelectedDir2.Text = "";
				tb_FileExtensions.Text = "MP3";
				m_sFileExtsToScan = tb_FileExtensions.Text;
				cb_SpecialMP3Mode.Checked = true;
				
			}
			else
			{
				tb_SelectedDir2.Text = "";
				tb_SelectedDir1.Text = "";
				tb_FileExtensions.Text = "";
				m_sFileExtsToScan = tb_FileExtensions.Text;
			}
		}

		/// <summary>
		/// Adds 96 sample rows in groups of three with a blank row between groups and none after
		/// the last. That gives 96 + 31 = 127 rows, enough to try the selection buttons and the
		/// mouse-row calculation.
		/// </summary>
		private void button2_Click( object sender, EventArgs e )
		{
			this.tabControl1.TabPages.Add( this.tabPage_Results );
			this.tabControl1.SelectedTab = this.tabPage_Results;
			for ( int i = 1; i < 97; i++ )
			{
				clb_Results.Items.Add( "Eintrag " + i.ToString() );
				if ( ( i%3 == 0 ) && ( i != 96 ) )
				{
					clb_Results.Items.Add( "" );
				}
			}
		}

		/// <summary>
		/// Wired to TextChanged in the designer code, so it runs on every edit. New text goes to
		/// the front of the history list, and at most the first 10 history entries are appended to
		/// the hidden combo. Nothing happens while the history list is null or already holds the
		/// text.
		/// </summary>
		private void tb_FileExtensions_Leave( object sender, EventArgs e )
		{
			int iCounter = 0;
			if ( tb_FileExtensions.Text == "" )
			{
				return;
			}

			if ( ( alFileExtsSelection != null ) && ( alFileExtsSelection.IndexOf(
				tb_FileExtensions.Text ) < 0 ) )
			{
				alFileExtsSelection.Insert( 0, tb_FileExtensions.Text );

				foreach ( string item in alFileExtsSelection)
				{
					if ( iCounter >= 10 )
					{
						break;
					}
					cmb_FileExtensions.Items.Add( item );
					iCounter++;
				}
			}
		}

		/// <summary>
		/// Records the bounds of the drawn tooltip and shows them in the status bar. It runs only
		/// if this handler is wired to the tooltip's Draw event with owner drawing turned on.
		/// </summary>
		private void toolTip1_Draw( object sender, DrawToolTipEventArgs e )
		{
			ts_StatusLabel.Text = DateTime.Now.ToString() + ": TT1 Draw: "
				+ e.Bounds.X.ToString() + "/" + e.Bounds.Y.ToString() ;
			m_iToolTip1PosX = e.Bounds.X;
			m_iToolTip1PosY = e.Bounds.Y;
			m_iToolTip1Width = e.Bounds.Width;
			m_iToolTip1Height = e.Bounds.Height;
		}

		private void cb_OnlyDiffBaseDirs_CheckedChanged( object sender, EventArgs e )
		{
		}

		private void tb_FileExtensions_TextChanged( object sender, EventArgs e )
		{
		}

		private void clb_Results_MouseLeave( object sender, EventArgs e )
		{
			// Clears the status label when the pointer leaves the list. This also removes text the
			// tooltip draw handler put there.
			ts_StatusLabel.Text = "";
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates and lays out every control and wires most event handlers. The results tab is
		/// added here and removed again by both constructors. Both size fields allow 0 to 1000 and
		/// both unit boxes start at "MB". Text changes in the extension box run
		/// tb_FileExtensions_Leave.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi_SelectDir1 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi_SelectDir2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.tsmi_Exit = new System.Windows.Forms.ToolStripMenuItem();
			this.extrasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inhaltToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.suchenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.kommandozeilenparameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmi_Help_Info = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_RemoveDir1 = new System.Windows.Forms.Button();
			this.imageList_Buttons1 = new System.Windows.Forms.ImageList(this.components);
			this.tb_SelectedDir2 = new System.Windows.Forms.TextBox();
			this.tb_SelectedDir1 = new System.Windows.Forms.TextBox();
			this.btn_SelectDir2 = new System.Windows.Forms.Button();
			this.clb_Results = new System.Windows.Forms.CheckedListBox();
			this.cms_ResultEntryActions = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.öffnenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.übergeordnetenOrdnerÖffnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_SelectDir1 = new System.Windows.Forms.Button();
			this.gb_ResultDuplicates = new System.Windows.Forms.GroupBox();
			this.cb_SpecialMP3Mode = new System.Windows.Forms.CheckBox();
			this.tabPage_Results = new System.Windows.Forms.TabPage();
			this.gb_ResultActions = new System.Windows.Forms.GroupBox();
			this.lbl_SelectedCount = new System.Windows.Forms.Label();
			this.btn_DeselectAll = new System.Windows.Forms.Button();
			this.btn_ReverseSelection = new System.Windows.Forms.Button();
			this.btn_SelectDups = new System.Windows.Forms.Button();
			this.btn_Delete = new System.Windows.Forms.Button();
			this.cb_OnlyDiffBaseDirs = new System.Windows.Forms.CheckBox();
			this.btn_RemoveDir2 = new System.Windows.Forms.Button();
			this.tb_StatusBox = new System.Windows.Forms.TextBox();
			this.cb_DoSubDirs = new System.Windows.Forms.CheckBox();
			this.gb_Directories = new System.Windows.Forms.GroupBox();
			this.cmb_FileSizeMinUnits = new System.Windows.Forms.ComboBox();
			this.cmb_FileSizeMaxUnits = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tb_FileExtensions = new System.Windows.Forms.TextBox();
			this.FileSizes = new System.Windows.Forms.Label();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.ts_StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.button2 = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.button1 = new System.Windows.Forms.Button();
			this.imageList_Menu = new System.Windows.Forms.ImageList(this.components);
			this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
			this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.cb_HideOutput = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.cmb_FileExtensions = new System.Windows.Forms.ComboBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage_SelectionAndStatus = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cb_UseDatabase = new System.Windows.Forms.CheckBox();
			this.gb_Status = new System.Windows.Forms.GroupBox();
			this.lbl_ProgressCount = new System.Windows.Forms.Label();
			this.tb_DurationLeft = new System.Windows.Forms.TextBox();
			this.tb_DurationUntilNow = new System.Windows.Forms.TextBox();
			this.lbl_DurationLeft = new System.Windows.Forms.Label();
			this.lbl_DurationUntilNow = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.gb_Actions = new System.Windows.Forms.GroupBox();
			this.btn_Pause = new System.Windows.Forms.Button();
			this.btn_Stop = new System.Windows.Forms.Button();
			this.btn_Start = new System.Windows.Forms.Button();
			this.gb_SearchSettings = new System.Windows.Forms.GroupBox();
			this.lbl_FileExts = new System.Windows.Forms.Label();
			this.nud_FileSizeMin = new System.Windows.Forms.NumericUpDown();
			this.nud_FileSizeMax = new System.Windows.Forms.NumericUpDown();
			this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			this.menuStrip1.SuspendLayout();
			this.cms_ResultEntryActions.SuspendLayout();
			this.gb_ResultDuplicates.SuspendLayout();
			this.tabPage_Results.SuspendLayout();
			this.gb_ResultActions.SuspendLayout();
			this.gb_Directories.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage_SelectionAndStatus.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.gb_Status.SuspendLayout();
			this.gb_Actions.SuspendLayout();
			this.gb_SearchSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nud_FileSizeMin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_FileSizeMax)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.extrasToolStripMenuItem,
            this.hilfeToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(912, 24);
			this.menuStrip1.TabIndex = 15;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// dateiToolStripMenuItem
			// 
			this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_SelectDir1,
            this.tsmi_SelectDir2,
            this.toolStripSeparator,
            this.tsmi_Exit});
			this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
			this.dateiToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
			this.dateiToolStripMenuItem.Text = "&Datei";
			// 
			// tsmi_SelectDir1
			// 
			this.tsmi_SelectDir1.Image = ((System.Drawing.Image)(resources.GetObject("tsmi_SelectDir1.Image")));
			this.tsmi_SelectDir1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsmi_SelectDir1.Name = "tsmi_SelectDir1";
			this.tsmi_SelectDir1.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control))));
			this.tsmi_SelectDir1.Size = new System.Drawing.Size(268, 22);
			this.tsmi_SelectDir1.Text = "Basisverzeichnis &1 auswählen";
			this.tsmi_SelectDir1.Click += new System.EventHandler(this.btn_SelectDir1_Click);
			// 
			// tsmi_SelectDir2
			// 
			this.tsmi_SelectDir2.Enabled = false;
			this.tsmi_SelectDir2.Image = ((System.Drawing.Image)(resources.GetObject("tsmi_SelectDir2.Image")));
			this.tsmi_SelectDir2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsmi_SelectDir2.Name = "tsmi_SelectDir2";
			this.tsmi_SelectDir2.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control))));
			this.tsmi_SelectDir2.Size = new System.Drawing.Size(268, 22);
			this.tsmi_SelectDir2.Text = "Basisverzeichnis &2 auswählen";
			this.tsmi_SelectDir2.Click += new System.EventHandler(this.btn_SelectDir2_Click);
			// 
			// toolStripSeparator
			// 
			this.toolStripSeparator.Name = "toolStripSeparator";
			this.toolStripSeparator.Size = new System.Drawing.Size(265, 6);
			// 
			// tsmi_Exit
			// 
			this.tsmi_Exit.Name = "tsmi_Exit";
			this.tsmi_Exit.Size = new System.Drawing.Size(268, 22);
			this.tsmi_Exit.Text = "&Beenden";
			this.tsmi_Exit.Click += new System.EventHandler(this.tsmi_Exit_Click);
			// 
			// extrasToolStripMenuItem
			// 
			this.extrasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionenToolStripMenuItem});
			this.extrasToolStripMenuItem.Name = "extrasToolStripMenuItem";
			this.extrasToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
			this.extrasToolStripMenuItem.Text = "E&xtras";
			// 
			// optionenToolStripMenuItem
			// 
			this.optionenToolStripMenuItem.Name = "optionenToolStripMenuItem";
			this.optionenToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.optionenToolStripMenuItem.Text = "&Optionen";
			this.optionenToolStripMenuItem.Click += new System.EventHandler(this.optionenToolStripMenuItem_Click);
			// 
			// hilfeToolStripMenuItem
			// 
			this.hilfeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inhaltToolStripMenuItem,
            this.indexToolStripMenuItem,
            this.suchenToolStripMenuItem,
            this.kommandozeilenparameterToolStripMenuItem,
            this.toolStripSeparator5,
            this.tsmi_Help_Info});
			this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
			this.hilfeToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.hilfeToolStripMenuItem.Text = "&Hilfe";
			// 
			// inhaltToolStripMenuItem
			// 
			this.inhaltToolStripMenuItem.Name = "inhaltToolStripMenuItem";
			this.inhaltToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
			this.inhaltToolStripMenuItem.Text = "I&nhalt";
			this.inhaltToolStripMenuItem.Visible = false;
			// 
			// indexToolStripMenuItem
			// 
			this.indexToolStripMenuItem.Name = "indexToolStripMenuItem";
			this.indexToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
			this.indexToolStripMenuItem.Text = "&Index";
			this.indexToolStripMenuItem.Visible = false;
			// 
			// suchenToolStripMenuItem
			// 
			this.suchenToolStripMenuItem.Name = "suchenToolStripMenuItem";
			this.suchenToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
			this.suchenToolStripMenuItem.Text = "&Suchen";
			this.suchenToolStripMenuItem.Visible = false;
			// 
			// kommandozeilenparameterToolStripMenuItem
			// 
			this.kommandozeilenparameterToolStripMenuItem.Name = "kommandozeilenparameterToolStripMenuItem";
			this.kommandozeilenparameterToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
			this.kommandozeilenparameterToolStripMenuItem.Text = "&Kommandozeilenparameter...";
			this.kommandozeilenparameterToolStripMenuItem.Click += new System.EventHandler(this.kommandozeilenparameterToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(227, 6);
			// 
			// tsmi_Help_Info
			// 
			this.tsmi_Help_Info.Name = "tsmi_Help_Info";
			this.tsmi_Help_Info.Size = new System.Drawing.Size(230, 22);
			this.tsmi_Help_Info.Text = "Inf&o...";
			this.tsmi_Help_Info.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
			// 
			// btn_RemoveDir1
			// 
			this.btn_RemoveDir1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_RemoveDir1.Enabled = false;
			this.btn_RemoveDir1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_RemoveDir1.ImageKey = "delete.bmp";
			this.btn_RemoveDir1.ImageList = this.imageList_Buttons1;
			this.btn_RemoveDir1.Location = new System.Drawing.Point(803, 19);
			this.btn_RemoveDir1.Name = "btn_RemoveDir1";
			this.btn_RemoveDir1.Size = new System.Drawing.Size(80, 23);
			this.btn_RemoveDir1.TabIndex = 2;
			this.btn_RemoveDir1.Text = "Entfernen";
			this.btn_RemoveDir1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_RemoveDir1.UseVisualStyleBackColor = true;
			this.btn_RemoveDir1.Click += new System.EventHandler(this.btn_RemoveDir1_Click);
			// 
			// imageList_Buttons1
			// 
			this.imageList_Buttons1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Buttons1.ImageStream")));
			this.imageList_Buttons1.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList_Buttons1.Images.SetKeyName(0, "Stop.bmp");
			this.imageList_Buttons1.Images.SetKeyName(1, "Pause.bmp");
			this.imageList_Buttons1.Images.SetKeyName(2, "Play.bmp");
			this.imageList_Buttons1.Images.SetKeyName(3, "VSFolder_open.bmp");
			this.imageList_Buttons1.Images.SetKeyName(4, "delete.bmp");
			this.imageList_Buttons1.Images.SetKeyName(5, "Control_Checkbox.bmp");
			this.imageList_Buttons1.Images.SetKeyName(6, "Checkbox.bmp");
			this.imageList_Buttons1.Images.SetKeyName(7, "CheckGrammar.bmp");
			this.imageList_Buttons1.Images.SetKeyName(8, "Control_Checkbox_Unchecked.bmp");
			this.imageList_Buttons1.Images.SetKeyName(9, "Control_Checkbox_Switch.bmp");
			this.imageList_Buttons1.Images.SetKeyName(10, "VSProject_generatedfile.bmp");
			// 
			// tb_SelectedDir2
			// 
			this.tb_SelectedDir2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tb_SelectedDir2.Enabled = false;
			this.tb_SelectedDir2.Location = new System.Drawing.Point(137, 50);
			this.tb_SelectedDir2.Name = "tb_SelectedDir2";
			this.tb_SelectedDir2.Size = new System.Drawing.Size(660, 20);
			this.tb_SelectedDir2.TabIndex = 4;
			this.tb_SelectedDir2.Leave += new System.EventHandler(this.tb_SelectedDir2_Leave);
			// 
			// tb_SelectedDir1
			// 
			this.tb_SelectedDir1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tb_SelectedDir1.Location = new System.Drawing.Point(137, 21);
			this.tb_SelectedDir1.Name = "tb_SelectedDir1";
			this.tb_SelectedDir1.Size = new System.Drawing.Size(660, 20);
			this.tb_SelectedDir1.TabIndex = 1;
			this.tb_SelectedDir1.TextChanged += new System.EventHandler(this.tb_SelectedDir1_TextChanged);
			this.tb_SelectedDir1.Leave += new System.EventHandler(this.tb_SelectedDir1_Leave);
			// 
			// btn_SelectDir2
			// 
			this.btn_SelectDir2.Enabled = false;
			this.btn_SelectDir2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_SelectDir2.ImageKey = "VSFolder_open.bmp";
			this.btn_SelectDir2.ImageList = this.imageList_Buttons1;
			this.btn_SelectDir2.Location = new System.Drawing.Point(9, 48);
			this.btn_SelectDir2.Name = "btn_SelectDir2";
			this.btn_SelectDir2.Size = new System.Drawing.Size(122, 23);
			this.btn_SelectDir2.TabIndex = 3;
			this.btn_SelectDir2.Text = "Basisverzeichnis 2";
			this.btn_SelectDir2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_SelectDir2.UseVisualStyleBackColor = true;
			this.btn_SelectDir2.Click += new System.EventHandler(this.btn_SelectDir2_Click);
			// 
			// clb_Results
			// 
			this.clb_Results.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.clb_Results.CheckOnClick = true;
			this.clb_Results.ContextMenuStrip = this.cms_ResultEntryActions;
			this.clb_Results.FormattingEnabled = true;
			this.clb_Results.HorizontalScrollbar = true;
			this.clb_Results.Location = new System.Drawing.Point(6, 19);
			this.clb_Results.Name = "clb_Results";
			this.clb_Results.Size = new System.Drawing.Size(878, 484);
			this.clb_Results.TabIndex = 1;
			this.clb_Results.ThreeDCheckBoxes = true;
			this.clb_Results.SelectedIndexChanged += new System.EventHandler(this.clb_Results_SelectedIndexChanged);
			this.clb_Results.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clb_Results_ItemCheck);
			this.clb_Results.MouseMove += new System.Windows.Forms.MouseEventHandler(this.clb_Results_MouseMove);
			this.clb_Results.MouseLeave += new System.EventHandler(this.clb_Results_MouseLeave);
			// 
			// cms_ResultEntryActions
			// 
			this.cms_ResultEntryActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.öffnenToolStripMenuItem1,
            this.toolStripSeparator6,
            this.übergeordnetenOrdnerÖffnenToolStripMenuItem});
			this.cms_ResultEntryActions.Name = "contextMenuStrip1";
			this.cms_ResultEntryActions.Size = new System.Drawing.Size(239, 54);
			this.cms_ResultEntryActions.Opening += new System.ComponentModel.CancelEventHandler(this.cms_ResultEntryActions_Opening);
			// 
			// öffnenToolStripMenuItem1
			// 
			this.öffnenToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("öffnenToolStripMenuItem1.Image")));
			this.öffnenToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.öffnenToolStripMenuItem1.Name = "öffnenToolStripMenuItem1";
			this.öffnenToolStripMenuItem1.Size = new System.Drawing.Size(238, 22);
			this.öffnenToolStripMenuItem1.Text = "Datei &öffnen";
			this.öffnenToolStripMenuItem1.Click += new System.EventHandler(this.öffnenToolStripMenuItem1_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(235, 6);
			// 
			// übergeordnetenOrdnerÖffnenToolStripMenuItem
			// 
			this.übergeordnetenOrdnerÖffnenToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("übergeordnetenOrdnerÖffnenToolStripMenuItem.Image")));
			this.übergeordnetenOrdnerÖffnenToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.übergeordnetenOrdnerÖffnenToolStripMenuItem.Name = "übergeordnetenOrdnerÖffnenToolStripMenuItem";
			this.übergeordnetenOrdnerÖffnenToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.übergeordnetenOrdnerÖffnenToolStripMenuItem.Text = "&Übergeordneten Ordner öffnen";
			this.übergeordnetenOrdnerÖffnenToolStripMenuItem.Click += new System.EventHandler(this.übergeordnetenOrdnerÖffnenToolStripMenuItem_Click);
			// 
			// btn_SelectDir1
			// 
			this.btn_SelectDir1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_SelectDir1.ImageKey = "VSFolder_open.bmp";
			this.btn_SelectDir1.ImageList = this.imageList_Buttons1;
			this.btn_SelectDir1.Location = new System.Drawing.Point(9, 19);
			this.btn_SelectDir1.Name = "btn_SelectDir1";
			this.btn_SelectDir1.Size = new System.Drawing.Size(122, 23);
			this.btn_SelectDir1.TabIndex = 0;
			this.btn_SelectDir1.Text = "Basisverzeichnis 1";
			this.btn_SelectDir1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_SelectDir1.UseVisualStyleBackColor = true;
			this.btn_SelectDir1.Click += new System.EventHandler(this.btn_SelectDir1_Click);
			// 
			// gb_ResultDuplicates
			// 
			this.gb_ResultDuplicates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gb_ResultDuplicates.Controls.Add(this.clb_Results);
			this.gb_ResultDuplicates.Location = new System.Drawing.Point(6, 7);
			this.gb_ResultDuplicates.Name = "gb_ResultDuplicates";
			this.gb_ResultDuplicates.Size = new System.Drawing.Size(890, 522);
			this.gb_ResultDuplicates.TabIndex = 6;
			this.gb_ResultDuplicates.TabStop = false;
			this.gb_ResultDuplicates.Text = "gefundene Dateien";
			// 
			// cb_SpecialMP3Mode
			// 
			this.cb_SpecialMP3Mode.AutoSize = true;
			this.cb_SpecialMP3Mode.Checked = true;
			this.cb_SpecialMP3Mode.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cb_SpecialMP3Mode.Location = new System.Drawing.Point(665, 74);
			this.cb_SpecialMP3Mode.Name = "cb_SpecialMP3Mode";
			this.cb_SpecialMP3Mode.Size = new System.Drawing.Size(129, 17);
			this.cb_SpecialMP3Mode.TabIndex = 8;
			this.cb_SpecialMP3Mode.Text = "spezieller MP3-Modus";
			this.cb_SpecialMP3Mode.UseVisualStyleBackColor = true;
			// 
			// tabPage_Results
			// 
			this.tabPage_Results.Controls.Add(this.gb_ResultDuplicates);
			this.tabPage_Results.Controls.Add(this.gb_ResultActions);
			this.tabPage_Results.Location = new System.Drawing.Point(4, 22);
			this.tabPage_Results.Name = "tabPage_Results";
			this.tabPage_Results.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_Results.Size = new System.Drawing.Size(904, 584);
			this.tabPage_Results.TabIndex = 2;
			this.tabPage_Results.Tag = "RESULTS";
			this.tabPage_Results.Text = "Ergebnis";
			this.tabPage_Results.UseVisualStyleBackColor = true;
			// 
			// gb_ResultActions
			// 
			this.gb_ResultActions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gb_ResultActions.Controls.Add(this.lbl_SelectedCount);
			this.gb_ResultActions.Controls.Add(this.btn_DeselectAll);
			this.gb_ResultActions.Controls.Add(this.btn_ReverseSelection);
			this.gb_ResultActions.Controls.Add(this.btn_SelectDups);
			this.gb_ResultActions.Controls.Add(this.btn_Delete);
			this.gb_ResultActions.Location = new System.Drawing.Point(6, 535);
			this.gb_ResultActions.Name = "gb_ResultActions";
			this.gb_ResultActions.Size = new System.Drawing.Size(890, 48);
			this.gb_ResultActions.TabIndex = 5;
			this.gb_ResultActions.TabStop = false;
			this.gb_ResultActions.Text = "Aktionen";
			// 
			// lbl_SelectedCount
			// 
			this.lbl_SelectedCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lbl_SelectedCount.AutoSize = true;
			this.lbl_SelectedCount.Location = new System.Drawing.Point(558, 24);
			this.lbl_SelectedCount.Name = "lbl_SelectedCount";
			this.lbl_SelectedCount.Size = new System.Drawing.Size(118, 13);
			this.lbl_SelectedCount.TabIndex = 9;
			this.lbl_SelectedCount.Text = "0 ausgewählte Einträge";
			this.lbl_SelectedCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btn_DeselectAll
			// 
			this.btn_DeselectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_DeselectAll.Enabled = false;
			this.btn_DeselectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_DeselectAll.ImageKey = "Control_Checkbox_Unchecked.bmp";
			this.btn_DeselectAll.ImageList = this.imageList_Buttons1;
			this.btn_DeselectAll.Location = new System.Drawing.Point(275, 19);
			this.btn_DeselectAll.Name = "btn_DeselectAll";
			this.btn_DeselectAll.Size = new System.Drawing.Size(99, 23);
			this.btn_DeselectAll.TabIndex = 8;
			this.btn_DeselectAll.Text = "Alle abwählen";
			this.btn_DeselectAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_DeselectAll.UseVisualStyleBackColor = true;
			this.btn_DeselectAll.Click += new System.EventHandler(this.btn_DeselectAll_Click);
			// 
			// btn_ReverseSelection
			// 
			this.btn_ReverseSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_ReverseSelection.Enabled = false;
			this.btn_ReverseSelection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_ReverseSelection.ImageKey = "Control_Checkbox_Switch.bmp";
			this.btn_ReverseSelection.ImageList = this.imageList_Buttons1;
			this.btn_ReverseSelection.Location = new System.Drawing.Point(145, 19);
			this.btn_ReverseSelection.Name = "btn_ReverseSelection";
			this.btn_ReverseSelection.Size = new System.Drawing.Size(124, 23);
			this.btn_ReverseSelection.TabIndex = 7;
			this.btn_ReverseSelection.Text = "Auswahl umkehren";
			this.btn_ReverseSelection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_ReverseSelection.UseVisualStyleBackColor = true;
			this.btn_ReverseSelection.Click += new System.EventHandler(this.btn_ReverseSelection_Click);
			// 
			// btn_SelectDups
			// 
			this.btn_SelectDups.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_SelectDups.Enabled = false;
			this.btn_SelectDups.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_SelectDups.ImageKey = "Control_Checkbox.bmp";
			this.btn_SelectDups.ImageList = this.imageList_Buttons1;
			this.btn_SelectDups.Location = new System.Drawing.Point(6, 19);
			this.btn_SelectDups.Name = "btn_SelectDups";
			this.btn_SelectDups.Size = new System.Drawing.Size(133, 23);
			this.btn_SelectDups.TabIndex = 6;
			this.btn_SelectDups.Text = "Duplikate auswählen";
			this.btn_SelectDups.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_SelectDups.UseVisualStyleBackColor = true;
			this.btn_SelectDups.Click += new System.EventHandler(this.btn_SelectDups_Click);
			// 
			// btn_Delete
			// 
			this.btn_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Delete.Enabled = false;
			this.btn_Delete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_Delete.ImageKey = "delete.bmp";
			this.btn_Delete.ImageList = this.imageList_Buttons1;
			this.btn_Delete.Location = new System.Drawing.Point(710, 19);
			this.btn_Delete.Name = "btn_Delete";
			this.btn_Delete.Size = new System.Drawing.Size(174, 23);
			this.btn_Delete.TabIndex = 5;
			this.btn_Delete.Text = "ausgewählte Dateien löschen";
			this.btn_Delete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_Delete.UseVisualStyleBackColor = true;
			this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
			// 
			// cb_OnlyDiffBaseDirs
			// 
			this.cb_OnlyDiffBaseDirs.AutoSize = true;
			this.cb_OnlyDiffBaseDirs.Enabled = false;
			this.cb_OnlyDiffBaseDirs.Location = new System.Drawing.Point(325, 74);
			this.cb_OnlyDiffBaseDirs.Name = "cb_OnlyDiffBaseDirs";
			this.cb_OnlyDiffBaseDirs.Size = new System.Drawing.Size(334, 17);
			this.cb_OnlyDiffBaseDirs.TabIndex = 7;
			this.cb_OnlyDiffBaseDirs.Text = "nur Dateien in unterschiedlichen Basisverzeichnissen vergleichen";
			this.cb_OnlyDiffBaseDirs.UseVisualStyleBackColor = true;
			this.cb_OnlyDiffBaseDirs.Visible = false;
			this.cb_OnlyDiffBaseDirs.CheckedChanged += new System.EventHandler(this.cb_OnlyDiffBaseDirs_CheckedChanged);
			// 
			// btn_RemoveDir2
			// 
			this.btn_RemoveDir2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_RemoveDir2.Enabled = false;
			this.btn_RemoveDir2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_RemoveDir2.ImageKey = "delete.bmp";
			this.btn_RemoveDir2.ImageList = this.imageList_Buttons1;
			this.btn_RemoveDir2.Location = new System.Drawing.Point(803, 48);
			this.btn_RemoveDir2.Name = "btn_RemoveDir2";
			this.btn_RemoveDir2.Size = new System.Drawing.Size(80, 23);
			this.btn_RemoveDir2.TabIndex = 5;
			this.btn_RemoveDir2.Text = "Entfernen";
			this.btn_RemoveDir2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_RemoveDir2.UseVisualStyleBackColor = true;
			this.btn_RemoveDir2.Click += new System.EventHandler(this.btn_RemoveDir2_Click);
			// 
			// tb_StatusBox
			// 
			this.tb_StatusBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tb_StatusBox.BackColor = System.Drawing.Color.White;
			this.tb_StatusBox.Location = new System.Drawing.Point(6, 33);
			this.tb_StatusBox.Multiline = true;
			this.tb_StatusBox.Name = "tb_StatusBox";
			this.tb_StatusBox.ReadOnly = true;
			this.tb_StatusBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tb_StatusBox.Size = new System.Drawing.Size(878, 235);
			this.tb_StatusBox.TabIndex = 0;
			this.tb_StatusBox.WordWrap = false;
			// 
			// cb_DoSubDirs
			// 
			this.cb_DoSubDirs.AutoSize = true;
			this.cb_DoSubDirs.Checked = true;
			this.cb_DoSubDirs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cb_DoSubDirs.Location = new System.Drawing.Point(137, 74);
			this.cb_DoSubDirs.Name = "cb_DoSubDirs";
			this.cb_DoSubDirs.Size = new System.Drawing.Size(182, 17);
			this.cb_DoSubDirs.TabIndex = 5;
			this.cb_DoSubDirs.Text = "Unterverzeichnisse einschliessen";
			this.cb_DoSubDirs.UseVisualStyleBackColor = true;
			// 
			// gb_Directories
			// 
			this.gb_Directories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gb_Directories.Controls.Add(this.btn_RemoveDir2);
			this.gb_Directories.Controls.Add(this.btn_RemoveDir1);
			this.gb_Directories.Controls.Add(this.tb_SelectedDir2);
			this.gb_Directories.Controls.Add(this.tb_SelectedDir1);
			this.gb_Directories.Controls.Add(this.btn_SelectDir2);
			this.gb_Directories.Controls.Add(this.btn_SelectDir1);
			this.gb_Directories.Location = new System.Drawing.Point(6, 7);
			this.gb_Directories.Name = "gb_Directories";
			this.gb_Directories.Size = new System.Drawing.Size(890, 83);
			this.gb_Directories.TabIndex = 1;
			this.gb_Directories.TabStop = false;
			this.gb_Directories.Text = "Verzeichnisauswahl";
			// 
			// cmb_FileSizeMinUnits
			// 
			this.cmb_FileSizeMinUnits.FormattingEnabled = true;
			this.cmb_FileSizeMinUnits.Items.AddRange(new object[] {
            "Bytes",
            "KB",
            "MB"});
			this.cmb_FileSizeMinUnits.Location = new System.Drawing.Point(213, 47);
			this.cmb_FileSizeMinUnits.Name = "cmb_FileSizeMinUnits";
			this.cmb_FileSizeMinUnits.Size = new System.Drawing.Size(60, 21);
			this.cmb_FileSizeMinUnits.TabIndex = 2;
			this.cmb_FileSizeMinUnits.Text = "MB";
			this.cmb_FileSizeMinUnits.SelectedIndexChanged += new System.EventHandler(this.cmb_FileSizeMinUnits_SelectedIndexChanged);
			// 
			// cmb_FileSizeMaxUnits
			// 
			this.cmb_FileSizeMaxUnits.FormattingEnabled = true;
			this.cmb_FileSizeMaxUnits.Items.AddRange(new object[] {
            "Bytes",
            "KB",
            "MB"});
			this.cmb_FileSizeMaxUnits.Location = new System.Drawing.Point(466, 47);
			this.cmb_FileSizeMaxUnits.Name = "cmb_FileSizeMaxUnits";
			this.cmb_FileSizeMaxUnits.Size = new System.Drawing.Size(60, 21);
			this.cmb_FileSizeMaxUnits.TabIndex = 4;
			this.cmb_FileSizeMaxUnits.Text = "MB";
			this.cmb_FileSizeMaxUnits.SelectedIndexChanged += new System.EventHandler(this.cmb_FileSizeMaxUnits_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(282, 50);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(102, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Dateigröße maximal:";
			// 
			// tb_FileExtensions
			// 
			this.tb_FileExtensions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tb_FileExtensions.Location = new System.Drawing.Point(137, 19);
			this.tb_FileExtensions.Name = "tb_FileExtensions";
			this.tb_FileExtensions.Size = new System.Drawing.Size(747, 20);
			this.tb_FileExtensions.TabIndex = 0;
			this.tb_FileExtensions.Text = "mp3";
			this.tb_FileExtensions.TextChanged += new System.EventHandler(this.tb_FileExtensions_Leave);
			this.tb_FileExtensions.Validating += new System.ComponentModel.CancelEventHandler(this.tb_FileExtensions_Validating);
			// 
			// FileSizes
			// 
			this.FileSizes.AutoSize = true;
			this.FileSizes.Location = new System.Drawing.Point(6, 50);
			this.FileSizes.Name = "FileSizes";
			this.FileSizes.Size = new System.Drawing.Size(99, 13);
			this.FileSizes.TabIndex = 3;
			this.FileSizes.Text = "Dateigröße minimal:";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ts_StatusLabel});
			this.statusStrip1.Location = new System.Drawing.Point(0, 638);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(912, 22);
			this.statusStrip1.TabIndex = 17;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// ts_StatusLabel
			// 
			this.ts_StatusLabel.Name = "ts_StatusLabel";
			this.ts_StatusLabel.Size = new System.Drawing.Size(12, 17);
			this.ts_StatusLabel.Text = "-";
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(877, -1);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(15, 10);
			this.button2.TabIndex = 19;
			this.button2.Text = "button2";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Visible = false;
			// 
			// toolTip1
			// 
			this.toolTip1.IsBalloon = true;
			this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTip1.ToolTipTitle = "Dateiinformationen";
			this.toolTip1.UseAnimation = false;
			this.toolTip1.UseFading = false;
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.button1.Location = new System.Drawing.Point(843, 15);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(15, 10);
			this.button1.TabIndex = 18;
			this.button1.Text = "button1";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Visible = false;
			// 
			// imageList_Menu
			// 
			this.imageList_Menu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Menu.ImageStream")));
			this.imageList_Menu.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList_Menu.Images.SetKeyName(0, "OpenFolder.bmp");
			// 
			// toolTip2
			// 
			this.toolTip2.IsBalloon = true;
			// 
			// openFileDialog2
			// 
			this.openFileDialog2.FileName = "openFileDialog2";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// cb_HideOutput
			// 
			this.cb_HideOutput.AutoSize = true;
			this.cb_HideOutput.Location = new System.Drawing.Point(6, 14);
			this.cb_HideOutput.Name = "cb_HideOutput";
			this.cb_HideOutput.Size = new System.Drawing.Size(81, 17);
			this.cb_HideOutput.TabIndex = 1;
			this.cb_HideOutput.Text = "ausblenden";
			this.cb_HideOutput.UseVisualStyleBackColor = true;
			this.cb_HideOutput.CheckedChanged += new System.EventHandler(this.cb_HideOutput_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.cb_HideOutput);
			this.groupBox3.Controls.Add(this.tb_StatusBox);
			this.groupBox3.Location = new System.Drawing.Point(6, 255);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(890, 274);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Ausgabe";
			// 
			// cmb_FileExtensions
			// 
			this.cmb_FileExtensions.FormattingEnabled = true;
			this.cmb_FileExtensions.Location = new System.Drawing.Point(744, 18);
			this.cmb_FileExtensions.Name = "cmb_FileExtensions";
			this.cmb_FileExtensions.Size = new System.Drawing.Size(120, 21);
			this.cmb_FileExtensions.TabIndex = 6;
			this.cmb_FileExtensions.Visible = false;
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPage_SelectionAndStatus);
			this.tabControl1.Controls.Add(this.tabPage_Results);
			this.tabControl1.Location = new System.Drawing.Point(0, 25);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(912, 610);
			this.tabControl1.TabIndex = 16;
			// 
			// tabPage_SelectionAndStatus
			// 
			this.tabPage_SelectionAndStatus.Controls.Add(this.groupBox1);
			this.tabPage_SelectionAndStatus.Controls.Add(this.gb_Status);
			this.tabPage_SelectionAndStatus.Controls.Add(this.gb_Actions);
			this.tabPage_SelectionAndStatus.Controls.Add(this.gb_SearchSettings);
			this.tabPage_SelectionAndStatus.Controls.Add(this.groupBox3);
			this.tabPage_SelectionAndStatus.Controls.Add(this.gb_Directories);
			this.tabPage_SelectionAndStatus.Location = new System.Drawing.Point(4, 22);
			this.tabPage_SelectionAndStatus.Name = "tabPage_SelectionAndStatus";
			this.tabPage_SelectionAndStatus.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_SelectionAndStatus.Size = new System.Drawing.Size(904, 584);
			this.tabPage_SelectionAndStatus.TabIndex = 0;
			this.tabPage_SelectionAndStatus.Tag = "SELECTION";
			this.tabPage_SelectionAndStatus.Text = "Auswahl/Status";
			this.tabPage_SelectionAndStatus.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.cb_UseDatabase);
			this.groupBox1.Location = new System.Drawing.Point(6, 206);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(890, 43);
			this.groupBox1.TabIndex = 12;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "weitere Optionen";
			// 
			// cb_UseDatabase
			// 
			this.cb_UseDatabase.AutoSize = true;
			this.cb_UseDatabase.Location = new System.Drawing.Point(137, 18);
			this.cb_UseDatabase.Name = "cb_UseDatabase";
			this.cb_UseDatabase.Size = new System.Drawing.Size(135, 17);
			this.cb_UseDatabase.TabIndex = 5;
			this.cb_UseDatabase.Text = "Datenbank verwenden";
			this.cb_UseDatabase.UseVisualStyleBackColor = true;
			this.cb_UseDatabase.CheckedChanged += new System.EventHandler(this.cb_UseDatabase_CheckedChanged);
			// 
			// gb_Status
			// 
			this.gb_Status.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gb_Status.BackColor = System.Drawing.SystemColors.Control;
			this.gb_Status.Controls.Add(this.lbl_ProgressCount);
			this.gb_Status.Controls.Add(this.tb_DurationLeft);
			this.gb_Status.Controls.Add(this.tb_DurationUntilNow);
			this.gb_Status.Controls.Add(this.lbl_DurationLeft);
			this.gb_Status.Controls.Add(this.lbl_DurationUntilNow);
			this.gb_Status.Controls.Add(this.progressBar1);
			this.gb_Status.Location = new System.Drawing.Point(285, 535);
			this.gb_Status.Name = "gb_Status";
			this.gb_Status.Size = new System.Drawing.Size(611, 48);
			this.gb_Status.TabIndex = 11;
			this.gb_Status.TabStop = false;
			this.gb_Status.Text = "Aktueller Schritt";
			this.gb_Status.Visible = false;
			// 
			// lbl_ProgressCount
			// 
			this.lbl_ProgressCount.AutoSize = true;
			this.lbl_ProgressCount.BackColor = System.Drawing.Color.Transparent;
			this.lbl_ProgressCount.ImageKey = "(Keine)";
			this.lbl_ProgressCount.Location = new System.Drawing.Point(240, 23);
			this.lbl_ProgressCount.Name = "lbl_ProgressCount";
			this.lbl_ProgressCount.Size = new System.Drawing.Size(30, 13);
			this.lbl_ProgressCount.TabIndex = 5;
			this.lbl_ProgressCount.Text = "0 / 0";
			this.lbl_ProgressCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tb_DurationLeft
			// 
			this.tb_DurationLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.tb_DurationLeft.BackColor = System.Drawing.Color.White;
			this.tb_DurationLeft.Location = new System.Drawing.Point(524, 20);
			this.tb_DurationLeft.Name = "tb_DurationLeft";
			this.tb_DurationLeft.ReadOnly = true;
			this.tb_DurationLeft.Size = new System.Drawing.Size(60, 20);
			this.tb_DurationLeft.TabIndex = 4;
			this.tb_DurationLeft.Text = "0:00:00";
			this.tb_DurationLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tb_DurationLeft.Visible = false;
			// 
			// tb_DurationUntilNow
			// 
			this.tb_DurationUntilNow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.tb_DurationUntilNow.BackColor = System.Drawing.Color.White;
			this.tb_DurationUntilNow.Location = new System.Drawing.Point(396, 20);
			this.tb_DurationUntilNow.Name = "tb_DurationUntilNow";
			this.tb_DurationUntilNow.ReadOnly = true;
			this.tb_DurationUntilNow.Size = new System.Drawing.Size(60, 20);
			this.tb_DurationUntilNow.TabIndex = 3;
			this.tb_DurationUntilNow.Text = "0:00:00";
			this.tb_DurationUntilNow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tb_DurationUntilNow.Visible = false;
			// 
			// lbl_DurationLeft
			// 
			this.lbl_DurationLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbl_DurationLeft.AutoSize = true;
			this.lbl_DurationLeft.Location = new System.Drawing.Point(462, 23);
			this.lbl_DurationLeft.Name = "lbl_DurationLeft";
			this.lbl_DurationLeft.Size = new System.Drawing.Size(56, 13);
			this.lbl_DurationLeft.TabIndex = 2;
			this.lbl_DurationLeft.Text = "Rest (ca.):";
			this.lbl_DurationLeft.Visible = false;
			// 
			// lbl_DurationUntilNow
			// 
			this.lbl_DurationUntilNow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbl_DurationUntilNow.AutoSize = true;
			this.lbl_DurationUntilNow.Location = new System.Drawing.Point(320, 23);
			this.lbl_DurationUntilNow.Name = "lbl_DurationUntilNow";
			this.lbl_DurationUntilNow.Size = new System.Drawing.Size(70, 13);
			this.lbl_DurationUntilNow.TabIndex = 1;
			this.lbl_DurationUntilNow.Text = "Dauer bisher:";
			this.lbl_DurationUntilNow.Visible = false;
			// 
			// progressBar1
			// 
			this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.progressBar1.BackColor = System.Drawing.SystemColors.Control;
			this.progressBar1.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.progressBar1.Location = new System.Drawing.Point(6, 19);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(228, 21);
			this.progressBar1.Step = 1;
			this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBar1.TabIndex = 0;
			this.progressBar1.Value = 100;
			this.progressBar1.Visible = false;
			// 
			// gb_Actions
			// 
			this.gb_Actions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.gb_Actions.Controls.Add(this.btn_Pause);
			this.gb_Actions.Controls.Add(this.btn_Stop);
			this.gb_Actions.Controls.Add(this.btn_Start);
			this.gb_Actions.Location = new System.Drawing.Point(6, 535);
			this.gb_Actions.Name = "gb_Actions";
			this.gb_Actions.Size = new System.Drawing.Size(273, 48);
			this.gb_Actions.TabIndex = 10;
			this.gb_Actions.TabStop = false;
			this.gb_Actions.Text = "Aktionen";
			// 
			// btn_Pause
			// 
			this.btn_Pause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_Pause.Enabled = false;
			this.btn_Pause.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btn_Pause.ImageKey = "Pause.bmp";
			this.btn_Pause.ImageList = this.imageList_Buttons1;
			this.btn_Pause.Location = new System.Drawing.Point(110, 18);
			this.btn_Pause.Name = "btn_Pause";
			this.btn_Pause.Size = new System.Drawing.Size(63, 23);
			this.btn_Pause.TabIndex = 4;
			this.btn_Pause.Text = "Pause";
			this.btn_Pause.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_Pause.UseVisualStyleBackColor = true;
			this.btn_Pause.Click += new System.EventHandler(this.btn_Pause_Click);
			// 
			// btn_Stop
			// 
			this.btn_Stop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_Stop.Enabled = false;
			this.btn_Stop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_Stop.ImageKey = "Stop.bmp";
			this.btn_Stop.ImageList = this.imageList_Buttons1;
			this.btn_Stop.Location = new System.Drawing.Point(179, 18);
			this.btn_Stop.Name = "btn_Stop";
			this.btn_Stop.Size = new System.Drawing.Size(85, 23);
			this.btn_Stop.TabIndex = 5;
			this.btn_Stop.Text = "Abbrechen";
			this.btn_Stop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_Stop.UseVisualStyleBackColor = true;
			this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
			// 
			// btn_Start
			// 
			this.btn_Start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_Start.Enabled = false;
			this.btn_Start.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_Start.ImageKey = "Play.bmp";
			this.btn_Start.ImageList = this.imageList_Buttons1;
			this.btn_Start.Location = new System.Drawing.Point(6, 18);
			this.btn_Start.Name = "btn_Start";
			this.btn_Start.Size = new System.Drawing.Size(98, 23);
			this.btn_Start.TabIndex = 3;
			this.btn_Start.Text = "Suche starten";
			this.btn_Start.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_Start.UseVisualStyleBackColor = true;
			this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
			// 
			// gb_SearchSettings
			// 
			this.gb_SearchSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gb_SearchSettings.Controls.Add(this.cb_SpecialMP3Mode);
			this.gb_SearchSettings.Controls.Add(this.cb_OnlyDiffBaseDirs);
			this.gb_SearchSettings.Controls.Add(this.cb_DoSubDirs);
			this.gb_SearchSettings.Controls.Add(this.cmb_FileSizeMaxUnits);
			this.gb_SearchSettings.Controls.Add(this.cmb_FileSizeMinUnits);
			this.gb_SearchSettings.Controls.Add(this.label1);
			this.gb_SearchSettings.Controls.Add(this.tb_FileExtensions);
			this.gb_SearchSettings.Controls.Add(this.FileSizes);
			this.gb_SearchSettings.Controls.Add(this.lbl_FileExts);
			this.gb_SearchSettings.Controls.Add(this.nud_FileSizeMin);
			this.gb_SearchSettings.Controls.Add(this.nud_FileSizeMax);
			this.gb_SearchSettings.Controls.Add(this.cmb_FileExtensions);
			this.gb_SearchSettings.Location = new System.Drawing.Point(6, 96);
			this.gb_SearchSettings.Name = "gb_SearchSettings";
			this.gb_SearchSettings.Size = new System.Drawing.Size(890, 104);
			this.gb_SearchSettings.TabIndex = 9;
			this.gb_SearchSettings.TabStop = false;
			this.gb_SearchSettings.Text = "Sucheinstellungen";
			// 
			// lbl_FileExts
			// 
			this.lbl_FileExts.AutoSize = true;
			this.lbl_FileExts.Location = new System.Drawing.Point(6, 22);
			this.lbl_FileExts.Name = "lbl_FileExts";
			this.lbl_FileExts.Size = new System.Drawing.Size(108, 13);
			this.lbl_FileExts.TabIndex = 2;
			this.lbl_FileExts.Text = "Dateierweiterung(en):";
			// 
			// nud_FileSizeMin
			// 
			this.nud_FileSizeMin.Location = new System.Drawing.Point(137, 48);
			this.nud_FileSizeMin.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.nud_FileSizeMin.Name = "nud_FileSizeMin";
			this.nud_FileSizeMin.Size = new System.Drawing.Size(70, 20);
			this.nud_FileSizeMin.TabIndex = 1;
			this.nud_FileSizeMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nud_FileSizeMin.ValueChanged += new System.EventHandler(this.nud_FileSizeMin_ValueChanged);
			// 
			// nud_FileSizeMax
			// 
			this.nud_FileSizeMax.Location = new System.Drawing.Point(390, 48);
			this.nud_FileSizeMax.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.nud_FileSizeMax.Name = "nud_FileSizeMax";
			this.nud_FileSizeMax.Size = new System.Drawing.Size(70, 20);
			this.nud_FileSizeMax.TabIndex = 3;
			this.nud_FileSizeMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nud_FileSizeMax.ValueChanged += new System.EventHandler(this.nud_FileSizeMax_ValueChanged);
			// 
			// printPreviewDialog1
			// 
			this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog1.Enabled = true;
			this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
			this.printPreviewDialog1.Name = "printPreviewDialog1";
			this.printPreviewDialog1.Visible = false;
			// 
			// Form1
			// 
			this.ClientSize = new System.Drawing.Size(912, 660);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.tabControl1);
			this.Name = "Form1";
			this.Text = "Dups Sharp";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.cms_ResultEntryActions.ResumeLayout(false);
			this.gb_ResultDuplicates.ResumeLayout(false);
			this.tabPage_Results.ResumeLayout(false);
			this.gb_ResultActions.ResumeLayout(false);
			this.gb_ResultActions.PerformLayout();
			this.gb_Directories.ResumeLayout(false);
			this.gb_Directories.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage_SelectionAndStatus.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.gb_Status.ResumeLayout(false);
			this.gb_Status.PerformLayout();
			this.gb_Actions.ResumeLayout(false);
			this.gb_SearchSettings.ResumeLayout(false);
			this.gb_SearchSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nud_FileSizeMin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_FileSizeMax)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region member variables

		// settings and Windows Forms
		private MenuStrip menuStrip1;
		private ImageList imageList_Menu;
		private ToolStripMenuItem tsmi_SelectDir1;
		private ToolStripMenuItem dateiToolStripMenuItem;
		private ToolStripMenuItem tsmi_SelectDir2;
		private ToolStripSeparator toolStripSeparator;
		private ToolStripMenuItem tsmi_Exit;
		private ToolStripMenuItem extrasToolStripMenuItem;
		private ToolStripMenuItem optionenToolStripMenuItem;
		private ToolStripMenuItem hilfeToolStripMenuItem;
		private ToolStripMenuItem inhaltToolStripMenuItem;
		private ToolStripMenuItem indexToolStripMenuItem;
		private ToolStripMenuItem suchenToolStripMenuItem;
		private ToolStripMenuItem kommandozeilenparameterToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem tsmi_Help_Info;
		private Button btn_RemoveDir1;
		private ImageList imageList_Buttons1;
		private TextBox tb_SelectedDir2;
		private TextBox tb_SelectedDir1;
		private Button btn_SelectDir2;
		private CheckedListBox clb_Results;
		private ContextMenuStrip cms_ResultEntryActions;
		private ToolStripMenuItem öffnenToolStripMenuItem1;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem übergeordnetenOrdnerÖffnenToolStripMenuItem;
		private Button btn_SelectDir1;
		private GroupBox gb_ResultDuplicates;
		private CheckBox cb_SpecialMP3Mode;
		private TabPage tabPage_Results;
		private GroupBox gb_ResultActions;
		private Label lbl_SelectedCount;
		private Button btn_DeselectAll;
		private Button btn_ReverseSelection;
		private Button btn_SelectDups;
		private Button btn_Delete;
		private CheckBox cb_OnlyDiffBaseDirs;
		private Button btn_RemoveDir2;
		private TextBox tb_StatusBox;
		private CheckBox cb_DoSubDirs;
		private GroupBox gb_Directories;
		private ComboBox cmb_FileSizeMinUnits;
		private ComboBox cmb_FileSizeMaxUnits;
		private Label label1;
		private TextBox tb_FileExtensions;
		private Label FileSizes;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel ts_StatusLabel;
		private Button button2;
		private ToolTip toolTip1;
		private Button button1;
		private ToolTip toolTip2;
		private OpenFileDialog openFileDialog2;
		private OpenFileDialog openFileDialog1;
		private CheckBox cb_HideOutput;
		private GroupBox groupBox3;
		private ComboBox cmb_FileExtensions;
		private TabControl tabControl1;
		private TabPage tabPage_SelectionAndStatus;
		private GroupBox gb_Status;
		private Label lbl_ProgressCount;
		private TextBox tb_DurationLeft;
		private TextBox tb_DurationUntilNow;
		private Label lbl_DurationLeft;
		private Label lbl_DurationUntilNow;
		private ProgressBar progressBar1;
		private GroupBox gb_Actions;
		private Button btn_Pause;
		private Button btn_Stop;
		private Button btn_Start;
		private GroupBox gb_SearchSettings;
		private Label lbl_FileExts;
		private NumericUpDown nud_FileSizeMin;
		private NumericUpDown nud_FileSizeMax;
		private PrintPreviewDialog printPreviewDialog1;
		private GroupBox groupBox1;
		private CheckBox cb_UseDatabase;

		// other
		private Thread thread_StartWithDir;
		/// <summary>
		/// Holds only the most recent delayed-reset thread; earlier ones are no longer referenced
		/// once replaced.
		/// </summary>
		private Thread thread_ResetToolStripStatusLabel;
		private IContainer components;
		private List<MyFile> m_aMyFilesEqualSize;
		/// <summary>
		/// Written by scanDirectory on the search thread and read by addDupsToResultsCheckedListBox
		/// and startWithDir. It is null until the first comparison has run.
		/// </summary>
		private List<MyFile> m_aMyFilesRealDups;

		/// <summary>
		/// Set by startWithDir at the start of each run; also exposed through DateTimeStartProcess.
		/// </summary>
		private DateTime dtStartProcess;
		private DateTime dtEndProcess;
		private DateTime dtNow;
		private TimeSpan tsDiff;
		private TimeSpan tsLeft;
		private long iDurationLeft;

		private int m_iMousePosX;
		private int m_iMousePosY;
		private int m_iResultPosX;
		private int m_iResultPosY;
		private int m_iToolTip1PosX;
		private int m_iToolTip1PosY;
		private int m_iToolTip1Width;
		private int m_iToolTip1Height;

		/// <summary>
		/// Both flags are shared between the UI thread and the search thread with no lock. Each is
		/// only ever written as a whole bool.
		/// </summary>
		private bool m_bStopAction;
		private bool m_bPauseAction;
		/// <summary>
		/// Row index for the result context menu, -1 when no row is targeted. Written by the
		/// mouse-move and menu-opening handlers, read by the menu items.
		/// </summary>
		int iIndex;
		int m_iIndexLast;
		int m_iIndexCurrent;

		/// <summary>
		/// Path of the row last under the mouse, used to skip rebuilding the tooltip while the
		/// pointer stays on the same row.
		/// </summary>
		private string m_sclbLastMouseOverEntry = "";
		private string m_sToolTip = "";
		/// <summary>
		/// True only while handleResultAction runs a bulk selection. It stops per-row recounts in
		/// the check handler.
		/// </summary>
		private bool m_bRunningResultAction = false;

		private string m_sLogLevelArg = "";
		/// <summary>
		/// Starts from saved settings and may be replaced by /LOG before it is handed to the
		/// logger.
		/// </summary>
		private int m_iLogLevelCurrent;
		private bool m_bArgRunOnStart;
		/// <summary>
		/// Set when the matching switch was parsed, so its value is written to the form after the
		/// parsing loop.
		/// </summary>
		private bool m_bArgsDir1;
		private bool m_bArgsDir2;
		private bool m_bArgsExts;

		/// <summary>
		/// Size limits in bytes, kept up to date by UpdateMinMaxValues and handed to MyDir at each
		/// scan. They stay 0 until a size field or unit changes.
		/// </summary>
		private long m_iCompareFileSizeMax;
		private long m_iCompareFileSizeMin;

		/// <summary>
		/// Cached extension list. startWithDir reloads it from the text box before scanning, so the
		/// box is what counts.
		/// </summary>
		private string m_sFileExtsToScan;
		private bool m_bDoSubDirs;
		
		/// <summary>
		/// Created per run in startWithDir when the database option is checked. It is also exposed
		/// through the mySQLLite property for other code.
		/// </summary>
		private MySQLLite m_mySQLLite;
		private string m_sDataSource;
		private bool m_bUseDatabase;

		private string m_sRelease;

		private ArrayList alFileExtsSelection;

		private string[] aSettingsKeys;

		private string m_sLastUsedDir;

		/// <summary>
		/// Error texts collected from the listing and comparison stages of the last scan, logged at
		/// the end of scanDirectory when not empty.
		/// </summary>
		private string m_sErrorsMyDir;
		private string m_sErrorsMyDupCheck;
		#endregion
		#region member methods

		/// <summary>
		/// Opens the options form with references to this form and its logger so it can reach both,
		/// then hides this form. Nothing here shows this form again.
		/// </summary>
		private void optionenToolStripMenuItem_Click( object sender, EventArgs e )
		{
			FormOptions frmOptions = new FormOptions();
			frmOptions.InstanceRef = this;
			frmOptions.myLog = this.myLog;
			frmOptions.Show();
			frmOptions.Activate();
			frmOptions.Focus();
			this.Hide();
		}

		private void tb_SelectedDir1_TextChanged( object sender, EventArgs e )
		{
		}

		private void cb_UseDatabase_CheckedChanged( object sender, EventArgs e )
		{
	
		}
		#endregion
	}
}
