/*
 * Collects the files in user-chosen directories that match an extension list and optional size
 * limits, wrapping each one in a MyFile or, in MP3 mode, a MyFileMP3. getFilesToScan counts the
 * first-level subdirectories of each root to size the progress bar, turns the extension text into
 * search patterns, and walks each root with the recursive getFilesFromDir, which passes hits to
 * addToFiles. During the walk, doOutput sends elapsed and estimated remaining time to the form,
 * and checkUserInteraction lets the form stop or pause. Exceptions are caught and appended to
 * m_MyErrorMessages, which is logged once the scan ends. selectDir and myGetDirName are separate
 * helpers for picking and resolving a directory path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace Dups_Sharp
{
    class MyDir
    {
        private Form1 m_InstanceRef;
        private MyLogging m_MyLog;
        private ProgressBar m_ProgressBar;
        /// <summary>
        /// Newline-separated error text that grows during a scan; nothing here clears it between
        /// scans.
        /// </summary>
        private string m_MyErrorMessages;
        private string m_StatusLabelText;
        private string m_sDurationLeft;
        private string m_sDurationUntilNow;
        private DateTime m_dtNow;
        /// <summary>
        /// Set at the start of getFilesToScan; doOutput measures elapsed time from it.
        /// </summary>
        private DateTime m_dtStartProcess;
        private TimeSpan m_tsDiff;
        private TimeSpan m_tsLeft;
        private long m_iDurationLeft;
        private long m_iFileSizeMax;
        private long m_iFileSizeMin;
        private int m_iTopLevelDirCount;
        private int m_iTopLevelDirCurrent;
        /// <summary>
        /// Progress units are first-level subdirectories of the scanned roots, not files.
        /// </summary>
        private int m_iProgressMax;
        private int m_iProgressCurrent;
        private bool m_bSpecialMP3Mode;

        public Form1 InstanceRef
        {
            get { return m_InstanceRef; }
            set { m_InstanceRef = value; }
        }
        public MyLogging MyLog
        {
            get { return m_MyLog; }
            set { m_MyLog = value; }
        }
        public long FileSizeMin { get { return m_iFileSizeMin; } set { m_iFileSizeMin = value; } }
        public long FileSizeMax { get { return m_iFileSizeMax; } set { m_iFileSizeMax = value; } }
        public int ProgressBarMax { get { return m_iProgressMax; } set { m_iProgressMax = value; } }
        public int ProgressBarCurrent { get { return m_iProgressCurrent; } set { m_iProgressCurrent = value; } }
        /// <summary>
        /// Assigning this property appends the value plus a newline to the existing text instead of
        /// replacing it.
        /// </summary>
        public string MyErrorMessages { get { return m_MyErrorMessages; } set { m_MyErrorMessages = m_MyErrorMessages + value + Environment.NewLine; } }
        public string StatusLabelText { get { return m_StatusLabelText; } set { m_StatusLabelText = value; } }
        public bool SpecialMP3Mode { get { return m_bSpecialMP3Mode; } set { m_bSpecialMP3Mode = value; } }

        /// <summary>
        /// Leaves the form and log null, so both must be assigned through InstanceRef and MyLog
        /// before getFilesToScan or doOutput run, since those dereference them.
        /// </summary>
        public MyDir()
        {
            m_InstanceRef = null;
            m_MyLog = null;
            m_ProgressBar = null;
            m_MyErrorMessages = "";
        }

        public MyDir(Form1 instanceRefSet, MyLogging myLogSet)
        {
            m_InstanceRef = instanceRefSet;
            m_MyLog = myLogSet;
            m_ProgressBar = null;
            m_MyErrorMessages = "";
        }

        /// <summary>
        /// Only this constructor supplies a progress bar; the other constructors leave it null, and
        /// that null is what getFilesToScan hands to setProgressBarMax.
        /// </summary>
        public MyDir(Form1 instanceRefSet, MyLogging myLogSet, ProgressBar progressBarSet)
        {
            m_InstanceRef = instanceRefSet;
            m_MyLog = myLogSet;
            m_ProgressBar = progressBarSet;
            m_MyErrorMessages = "";
        }

        /// <summary>
        /// Reports progress to the form along with elapsed and projected remaining time. It does
        /// nothing while iCurrent is 0, which also avoids dividing by zero.
        /// </summary>
        public void doOutput(int iTotal, int iCurrent)
        {
            if (iCurrent > 0)
            {
                m_dtNow = DateTime.Now;
                m_tsDiff = m_dtNow.Subtract(m_dtStartProcess);
                // Linear extrapolation from the average time per unit: 10 s elapsed after 2 of 8
                // units gives 5 s per unit, times 8 is 40 s, minus 10 s leaves 30 s.
                m_iDurationLeft = (m_tsDiff.Ticks / iCurrent) * iTotal - m_tsDiff.Ticks;
                m_tsLeft = TimeSpan.FromTicks(m_iDurationLeft);
                // Hours come from TotalHours, so they keep counting past 24 instead of rolling
                // over into days; minutes and seconds are padded to two digits.
                m_sDurationLeft = ((int)m_tsLeft.TotalHours).ToString().PadLeft(1, '0') + ":" + m_tsLeft.Minutes.ToString().PadLeft(2, '0') + ":" + m_tsLeft.Seconds.ToString().PadLeft(2, '0');
                m_sDurationUntilNow = ((int)m_tsDiff.TotalHours).ToString().PadLeft(1, '0') + ":" + m_tsDiff.Minutes.ToString().PadLeft(2, '0') + ":" + m_tsDiff.Seconds.ToString().PadLeft(2, '0');
                m_InstanceRef.ProgressBarValues(iCurrent, m_sDurationUntilNow, m_sDurationLeft, iCurrent.ToString() + "/" + iTotal.ToString());
            }
        }

        /// <summary>
        /// Opens a folder picker and returns the chosen path, an empty string if the user cancels,
        /// or null if an exception occurred.
        /// </summary>
        public String selectDir(string initialDirectory)
        {
            try
            {
                FolderBrowserDialog fbd = new FolderBrowserDialog();

                fbd.Description = "Bitte wählen Sie ein Verzeichnis aus";
                // With no initial directory, the dialog starts at the first logical drive the
                // system reports.
                if (initialDirectory == "")
                {
                    string[] drives = Directory.GetLogicalDrives();
                    fbd.SelectedPath = drives[0];
                }
                else
                {
                    fbd.SelectedPath = initialDirectory;
                }

                DialogResult result = fbd.ShowDialog();
                fbd.Dispose();

                if (result == DialogResult.OK)
                {
                    return fbd.SelectedPath;
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                this.m_MyErrorMessages = this.m_MyErrorMessages + ex.Message.ToString() + " (" + initialDirectory + ") " + Environment.NewLine;
                // Null, unlike the empty string returned on cancel, tells the caller the error
                // text has grown.
                return null;
            }
        }

        /// <summary>
        /// Returns the path itself for an existing directory and the containing directory for an
        /// existing file. It returns an empty string if the path does not exist or checking it
        /// throws.
        /// </summary>
        public string myGetDirName(string sCheck)
        {
            string sReturn = "";

            try
            {
                bool path = System.IO.Directory.Exists(sCheck);
                bool file = System.IO.File.Exists(sCheck);
                if (path || file)
                {
                    if (file)
                    {
                        sReturn = Path.GetDirectoryName(sCheck);
                    }
                    else
                    {
                        sReturn = sCheck;
                    }
                }
            }
            catch (Exception ex)
            {
                this.m_MyErrorMessages = this.m_MyErrorMessages + ex.Message.ToString() + " (" + sCheck + ") " + Environment.NewLine;
            }
            return sReturn;
        }

        /// <summary>
        /// Builds the full list of candidate files for all roots. It returns whatever has been
        /// collected so far when the user stops, when the thread is aborted, or when an exception
        /// ends the scan early.
        /// </summary>
        public List<MyFile> getFilesToScan(List<string> aDirs, String sExt, Boolean bDoSubDirs)
        {
            List<MyFile> arMyFile = new List<MyFile>();
            try
            {
                m_dtStartProcess = DateTime.Now;
                m_iProgressCurrent = 0;
                // Only the direct subdirectories are counted, matching the level-2 step at which
                // getFilesFromDir advances progress. The count is added to any value already in
                // ProgressBarMax.
                foreach (String sEntry in aDirs)
                {
                    string[] directories = Directory.GetDirectories(sEntry, "*", SearchOption.TopDirectoryOnly);
                    m_iProgressMax = m_iProgressMax + directories.Length;
                }
                m_InstanceRef.setProgressBarMax(m_ProgressBar, m_iProgressMax);
                m_InstanceRef.ProgressBarVisibleOptions(true, true, true, true, true, true, true);
                m_MyLog.Log(m_MyLog.LogLevelLittle, Environment.NewLine + System.DateTime.Now.ToString() + ":  Dateien in Verzeichnissen suchen und verarbeiten..." + Environment.NewLine);

                this.m_MyLog.Log(this.m_MyLog.LogLevelDebug, "sExt = " + sExt + Environment.NewLine);

                // Semicolons separate several extensions, and an empty string means every file.
                string[] aExt;
                if (sExt.Contains(";"))
                {
                    aExt = sExt.Split(';');
                }
                else
                {
                    if (sExt != "")
                    {
                        aExt = new string[1];
                        aExt[0] = sExt;
                    }
                    else
                    {
                        aExt = new string[1];
                        aExt[0] = "*.*";
                    }
                }
                int i;
                // Each entry is trimmed and made into a pattern: "mp3" becomes "*.mp3", ".mp3"
                // becomes "*.mp3", and "*.mp3" stays as it is.
                for (i = 0; i < aExt.Length; i++)
                {
                    this.m_MyLog.Log(this.m_MyLog.LogLevelDebug, "PreTrim m_arExt[" + i.ToString() + "] = " + aExt[i] + Environment.NewLine);
                    aExt[i] = aExt[i].Trim();
                    if (aExt[i] != "")
                    {
                        // A "*.*" anywhere in the list replaces the whole list, since it already
                        // matches everything.
                        if (aExt[i] == "*.*")
                        {
                            aExt = new string[1];
                            aExt[0] = "*.*";
                            break;
                        }
                        else if (!aExt[i].StartsWith("*.") && !aExt[i].StartsWith("."))
                        {
                            aExt[i] = "*." + aExt[i];
                        }
                        else if (aExt[i].StartsWith("."))
                        {
                            aExt[i] = "*" + aExt[i];
                        }
                    }
                }
                this.m_MyLog.Log(this.m_MyLog.LogLevelDebug, Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine);

                // i stays 0, so every root runs at level 1 inside getFilesFromDir and its direct
                // subdirectories at level 2.
                i = 0;
                foreach (String sEntry in aDirs)
                {
                    // Once stop is requested, the remaining roots are skipped.
                    if (!checkUserInteraction()) break;
                    getFilesFromDir(arMyFile, sEntry, aExt, bDoSubDirs, i);
                }

                if (m_MyErrorMessages != "")
                {
                    // Blank lines left by messages that already ended in a newline are merged
                    // before the summary is logged.
                    m_MyLog.Log(m_MyLog.LogLevelLittle, Environment.NewLine + "Folgende Fehler sind beim einlesen der Verzeichnisse/Dateien aufgetreten:" + Environment.NewLine + m_MyErrorMessages.Replace(Environment.NewLine + Environment.NewLine, Environment.NewLine) + Environment.NewLine);
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                this.m_MyErrorMessages = this.m_MyErrorMessages + ex.Message.ToString() + Environment.NewLine;
            }

            return arMyFile;
        }

        /// <summary>
        /// Recursive walk of one directory (or a single file path) that adds matches to aMyFiles.
        /// iSubDirLevel is passed by value, so each call sees its own depth.
        /// </summary>
        private void getFilesFromDir(List<MyFile> aMyFiles, String sEntry, String[] aExt, Boolean bDoSubDirs, int iSubDirLevel)
        {
            // Holds the path most recently being processed, so the catch blocks can name the
            // subdirectory where the failure happened.
            string sEntryTmp = sEntry;
            try
            {
                m_MyLog.Log(m_MyLog.LogLevelLittle, System.DateTime.Now.ToString() + ":  Verzeichnis: " + sEntry);
                if (!checkUserInteraction()) return;

                iSubDirLevel++;

                // Progress advances once for each direct subdirectory of a root, the same units
                // counted in getFilesToScan.
                if (iSubDirLevel == 2)
                {
                    m_iProgressCurrent++;
                    doOutput(m_iProgressMax, m_iProgressCurrent);
                }

                // When a file path is given instead of a directory, its extension is compared
                // case-insensitively with each pattern, and "*.*" accepts it regardless. The loop
                // stops at the first match, so the file is added at most once.
                if (File.Exists(sEntry))
                {
                    foreach (string sExt in aExt)
                    {
                        if (!checkUserInteraction()) return;
                        doOutput(m_iProgressMax, m_iProgressCurrent);
                        if (Path.GetExtension(sEntry).ToLower() == sExt.ToLower() || sExt == "*.*")
                        {
                            FileInfo fi = new FileInfo(sEntry);
                            addToFiles(fi, sEntry, aMyFiles);
                            break;
                        }
                    }
                }
                else
                {
                    // Each pattern runs its own search, so a file that matches two different
                    // patterns is added once for each.
                    foreach (string sExt in aExt)
                    {
                        if (!checkUserInteraction()) return;
                        doOutput(m_iProgressMax, m_iProgressCurrent);
                        string[] arr = Directory.GetFiles(sEntry, sExt);
                        foreach (string sFileName in arr)
                        {
                            // Inside the per-file loop only stop is checked. A pause is not
                            // honored until the next pattern or subdirectory.
                            if (m_InstanceRef.StopAction) return;
                            doOutput(m_iProgressMax, m_iProgressCurrent);
                            FileInfo fi = new FileInfo(sFileName);
                            long iFileSizeActual = fi.Length;
                            Boolean bWithinBoundries = true;
                            // A limit of 0 means no bound on that side. For example, with min 100
                            // and max 0, a 50-byte file is skipped and a 5000-byte file is kept;
                            // with both set, the file must fall between them, inclusive.
                            if (m_iFileSizeMin > 0 | m_iFileSizeMax > 0)
                            {
                                if (m_iFileSizeMin > 0 & m_iFileSizeMax > 0)
                                {
                                    if (iFileSizeActual < m_iFileSizeMin | iFileSizeActual > m_iFileSizeMax)
                                    {
                                        bWithinBoundries = false;
                                    }
                                }
                                else if (m_iFileSizeMin > 0 & m_iFileSizeMax == 0)
                                {
                                    if (iFileSizeActual < m_iFileSizeMin)
                                    {
                                        bWithinBoundries = false;
                                    }
                                }
                                else if (m_iFileSizeMin == 0 & m_iFileSizeMax > 0)
                                {
                                    if (iFileSizeActual > m_iFileSizeMax)
                                    {
                                        bWithinBoundries = false;
                                    }
                                }
                            }
                            m_MyLog.Log(m_MyLog.LogLevelDebug, bWithinBoundries.ToString() + " / " + iFileSizeActual.ToString() + " / " + m_iFileSizeMin.ToString() + " / " + m_iFileSizeMax.ToString() + fi.FullName);
                            if (bWithinBoundries)
                            {
                                // Names of 261 characters or more are recorded as errors instead
                                // of added to the list.
                                if (sFileName.Length < 261)
                                {
                                    addToFiles(fi, fi.FullName, aMyFiles);
                                }
                                else
                                {
                                    m_MyErrorMessages = m_MyErrorMessages + "Dateiname zu lang (" + sFileName + ")" + Environment.NewLine;
                                }
                            }
                        }
                    }

                    if (bDoSubDirs)
                    {
                        string[] arrDirs = Directory.GetDirectories(sEntry);
                        foreach (string sSubEntry in arrDirs)
                        {
                            sEntryTmp = sSubEntry.ToString();
                            if (!checkUserInteraction()) return;
                            doOutput(m_iProgressMax, m_iProgressCurrent);
                            // Subdirectory paths of 260 characters or more are logged and
                            // recorded, and not descended into.
                            if (sSubEntry.Length < 260)
                            {
                                // The already-incremented level is passed on, so children run one
                                // level deeper than this directory.
                                getFilesFromDir(aMyFiles, sSubEntry, aExt, bDoSubDirs, iSubDirLevel);
                                m_MyLog.Log(m_MyLog.LogLevelMore, sSubEntry);
                            }
                            else
                            {
                                m_MyLog.Log(m_MyLog.LogLevelLittle, "Verzeichnisname zu lang (" + sSubEntry + ")");
                                m_MyErrorMessages = m_MyErrorMessages + "Verzeichnisname zu lang (" + sSubEntry + ")" + Environment.NewLine;
                            }
                        }
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (PathTooLongException ptlEx)
            {
                // The message names the directory being processed when the path proved too long.
                this.m_MyErrorMessages = this.m_MyErrorMessages + ptlEx.Message.ToString() + " (Verzeichnis: " + sEntryTmp + ")" + Environment.NewLine;
            }
            catch (Exception ex)
            {
                this.m_MyErrorMessages = this.m_MyErrorMessages + ex.Message.ToString();
                // The directory is appended only when the exception text does not already contain
                // it, so the path is not repeated.
                if (!ex.Message.ToString().Contains(sEntryTmp))
                {
                    this.m_MyErrorMessages = this.m_MyErrorMessages + "Verzeichnis: " + sEntryTmp + Environment.NewLine;
                }
            }

            iSubDirLevel--;
        }

        /// <summary>
        /// Returns false when stop is requested. While pause is set, it blocks the calling thread
        /// and polls every 250 ms, then returns true, so callers continue only after the pause is
        /// lifted.
        /// </summary>
        private Boolean checkUserInteraction()
        {
            if (m_InstanceRef.StopAction)
            {
                return false;
            }
            else
            {
                if (m_InstanceRef.PauseAction)
                {
                    while (m_InstanceRef.PauseAction)
                    {
                        Thread.Sleep(250);
                    }
                }
                return true;
            }
        }

        private void addToFiles(FileInfo fi, string sFileNameFull, List<MyFile> aMyFiles)
        {
            string sFileExt = fi.Extension.ToUpper();
            // The extension is upper-cased first, so ".mp3" and ".Mp3" also produce a MyFileMP3
            // when MP3 mode is on. Every other file becomes a plain MyFile carrying the same size
            // and timestamps.
            if (m_bSpecialMP3Mode == true && sFileExt == ".MP3")
            {
                MyFileMP3 file = new MyFileMP3(this.m_InstanceRef, this.m_MyLog, sFileNameFull, fi.Length, fi.CreationTime, fi.LastWriteTime);
                aMyFiles.Add(file);
            }
            else
            {
                MyFile file = new MyFile(this.m_InstanceRef, this.m_MyLog, sFileNameFull, fi.Length, fi.CreationTime, fi.LastWriteTime);
                aMyFiles.Add(file);
            }
            this.m_MyLog.Log(this.m_MyLog.LogLevelMore, "Datei zur Liste hinzugefügt (" + sFileNameFull + ")");
        }
    }
}
