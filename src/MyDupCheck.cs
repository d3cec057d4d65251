/*
 * Finds duplicate files in three narrowing passes that processFiles runs in order.
 * doCheckEqualContentSize keeps files whose ContentSize matches a neighbour after sorting and
 * computes their MD5 hash. doMD5Compare4EqualSizedFiles splits those files into runs that share
 * size and hash. doByteCompare4EqualMD5Files compares the members of each run byte by byte and
 * returns the files that received a GroupID. Every pass reads StopAction and PauseAction on the
 * Form1 reference, waits while paused, returns what it has collected once stopped, and adds
 * exception messages to MyErrorMessages instead of throwing.
 */
using System;
using System.Collections.Generic;

namespace Dups_Sharp
{
    class MyDupCheck
    {
        /// <summary>
        /// Form1 whose progress bar, labels and StopAction/PauseAction flags every pass reads or
        /// writes; no method checks it for null, so it must be set before any pass runs.
        /// </summary>
        public Form1 m_InstanceRef;
        /// <summary>
        /// Logger for the per-file progress lines; like m_InstanceRef it is used without a null
        /// check.
        /// </summary>
        private MyLogging m_MyLog;
        /// <summary>
        /// Result of the MD5 pass: one inner list per run of files sharing ContentSize and MD5
        /// hash, possibly with empty lists between runs.
        /// </summary>
        private List<List<MyFile>> m_aMyFilesCollMD5Dups;
        private List<MyFile> m_aMyFiles, m_aMyFilesEqualSize, m_aMyFilesRealDups;
        /// <summary>
        /// m_dtStartProcess is reset at the start of the size pass and of the MD5 pass but not for
        /// the byte pass, so time shown during byte comparison counts from the start of the MD5
        /// pass; m_tsDiff holds the elapsed time last computed by doOutput or a pause loop and
        /// feeds every remaining-time estimate.
        /// </summary>
        private DateTime m_dtNow, m_dtStartProcess;
        private TimeSpan m_tsDiff, m_tsLeft;
        private string m_MyErrorMessages, m_sBaseDir1, m_sBaseDir2, m_sDurationUntilNow;
        private long m_iDurationLeft;

        public Form1 InstanceRef
        {
            get
            { return m_InstanceRef; }
            set
            { m_InstanceRef = value; }
        }
        public MyLogging MyLog
        {
            get
            { return m_MyLog; }
            set
            { m_MyLog = value; }
        }
        public string MyErrorMessages
        {
            get
            { return m_MyErrorMessages; }
            // Assigning appends the value plus a newline instead of replacing the text, so the
            // property collects messages; even an empty string adds a line break.
            set
            { m_MyErrorMessages = m_MyErrorMessages + value + System.Environment.NewLine; }
        }
        public string BaseDir1
        {
            get
            { return m_sBaseDir1; }
            set
            { m_sBaseDir1 = value; }
        }
        public string BaseDir2
        {
            get
            { return m_sBaseDir2; }
            set
            { m_sBaseDir2 = value; }
        }


        /// <summary>
        /// Leaves m_InstanceRef and m_MyLog null; InstanceRef and MyLog must be assigned before
        /// processFiles, because every pass uses both.
        /// </summary>
        public MyDupCheck()
        {
            m_InstanceRef = null;
            m_MyLog = null;
            m_aMyFiles = null;
            m_aMyFilesCollMD5Dups = null;
            m_aMyFilesRealDups = null;
            m_MyErrorMessages = "";
        }

        public MyDupCheck(Form1 instanceRefSet, MyLogging myLogSet)
        {
            m_InstanceRef = instanceRefSet;
            m_MyLog = myLogSet;
            m_aMyFiles = null;
            m_aMyFilesCollMD5Dups = null;
            m_aMyFilesRealDups = null;
            m_MyErrorMessages = "";
        }

        public MyDupCheck(Form1 instanceRefSet, MyLogging myLogSet, List<MyFile> aMyFiles)
        {
            m_InstanceRef = instanceRefSet;
            m_MyLog = myLogSet;
            m_aMyFiles = aMyFiles;
            m_aMyFilesCollMD5Dups = null;
            m_aMyFilesRealDups = null;
            m_MyErrorMessages = "";
        }

        /// <summary>
        /// Moves the progress bar to iCurrent, shows "current/total" and refreshes m_tsDiff from
        /// m_dtStartProcess; the callers' remaining-time estimates read that m_tsDiff, so this call
        /// has to come before them within an iteration.
        /// </summary>
        public void doOutput(int iTotal, int iCurrent)
        {
            m_InstanceRef.Form1ProgressBarValue = iCurrent;
            m_InstanceRef.Form1ProgressBarLabelCount = iCurrent.ToString() + "/" + iTotal.ToString();
            m_dtNow = DateTime.Now;
            m_tsDiff = m_dtNow.Subtract(m_dtStartProcess);
            // Elapsed time as hours:minutes:seconds with two-digit minutes and seconds; hours come
            // from TotalHours, so 26 h 3 min 5 s shows as 26:03:05 instead of wrapping at a day.
            m_sDurationUntilNow = ((int)m_tsDiff.TotalHours).ToString().PadLeft(1, '0') + ":" + m_tsDiff.Minutes.ToString().PadLeft(2, '0') + ":" + m_tsDiff.Seconds.ToString().PadLeft(2, '0');
            m_InstanceRef.Form1ControlTextDurationUntilNow = m_sDurationUntilNow;
        }

        public void doOutput(string sFileName, long iFileSize, int iTotal, int iCurrent)
        {
            m_MyLog.Log(m_MyLog.LogLevelMore, "Datei " + iCurrent.ToString() + "/" + iTotal.ToString() + " - Größe: " + iFileSize.ToString() + " / Datei: " + sFileName);
            doOutput(iTotal, iCurrent);
        }

        /// <summary>
        /// Each pass runs only when the previous one produced entries; the method returns the
        /// byte-confirmed duplicates, or null if no pass got that far or an exception was caught
        /// here.
        /// </summary>
        public List<MyFile> processFiles(List<MyFile> aMyFiles)
        {
            // Cleared first so that a result from an earlier call is never returned when this run
            // ends early.
            m_aMyFilesRealDups = null;
            // A ThreadAbortException is kept out of MyErrorMessages; the runtime raises it again
            // at the end of its catch block, so an aborted run does not reach the return.
            try
            {
                m_aMyFilesEqualSize = doCheckEqualContentSize(aMyFiles);
                if (m_aMyFilesEqualSize.Count > 0)
                {
                    m_aMyFilesCollMD5Dups = doMD5Compare4EqualSizedFiles(m_aMyFilesEqualSize);
                    if (m_aMyFilesCollMD5Dups.Count > 0)
                    { m_aMyFilesRealDups = doByteCompare4EqualMD5Files(m_aMyFilesCollMD5Dups); }
                }
            }
            catch (System.Threading.ThreadAbortException)
            { }
            catch(Exception except)
            { m_MyErrorMessages = m_MyErrorMessages + except.Message.ToString() + System.Environment.NewLine; }
            return m_aMyFilesRealDups;
        }

        /// <summary>
        /// Walks the sorted list once and keeps each file whose ContentSize equals that of the file
        /// before or after it, computing the MD5 hash of each kept file for the next pass. The kept
        /// files come back in list order; a list with zero or one file yields an empty result.
        /// </summary>
        public List<MyFile> doCheckEqualContentSize(List<MyFile> aMyFiles)
        {
            List<MyFile> aMyFilesEqualSize = new List<MyFile>();
            string sFilename;
            long iSizeActual, iSizeNext, iSizePrev;
            int iMax;
            bool blSizeIsEqual;
            try
            {
                m_dtStartProcess = System.DateTime.Now;
                iMax = aMyFiles.Count;
                m_MyLog.Log(m_MyLog.LogLevelMore, System.Environment.NewLine + System.Environment.NewLine + System.DateTime.Now.ToString() + ":  Prüfe auf gleiche Größen...");
                // Sorts the caller's list in place with MyFile's CompareTo; detection depends on
                // this order putting files of equal ContentSize next to each other, since only
                // neighbours are compared.
                aMyFiles.Sort();
                m_InstanceRef.Form1ProgressBarMaxValue = iMax;
                m_InstanceRef.Form1ProgressBarValue = 0;
                m_InstanceRef.Form1ProgressBarLabelCount = "0/" + iMax.ToString();
                m_InstanceRef.Form1ToolStripLabelText = "Vergleiche Grössen...";
                // 1-based counter: the current file is aMyFiles[i - 1], its predecessor [i - 2]
                // and its successor [i]; i is also the divisor of the remaining-time estimate, so
                // it is never zero there.
                for (int i = 1; i <= iMax; i++)
                {
                    blSizeIsEqual = false;
                    sFilename = "";
                    // -1 marks a missing neighbour at either end of the list.
                    iSizePrev = -1;
                    iSizeNext = -1;
                    iSizeActual = -1;
                    iSizeActual = aMyFiles[i - 1].ContentSize;
                    sFilename = aMyFiles[i - 1].FileNameFull;
                    doOutput(sFilename, iSizeActual, iMax, i);

                    if (i < iMax)
                    {
                        iSizeNext = aMyFiles[i].ContentSize;
                    }
                    else
                    {
                        iSizeNext = -1;
                    }
                    if (i > 1)
                    {
                        iSizePrev = aMyFiles[i - 2].ContentSize;
                    }
                    // Example with sizes 3, 5, 5, 8: the first file has no predecessor, compares
                    // only with 5 and is dropped; both 5s match a neighbour and are kept; the last
                    // file has no successor, compares only with 5 and is dropped.
                    if (iSizePrev != -1 && iSizeNext != -1)
                    {
                        if (iSizeActual == iSizePrev || iSizeActual == iSizeNext)
                        {
                            blSizeIsEqual = true;
                        }
                    }
                    else if (iSizePrev == -1 && iSizeNext != -1)
                    {
                        if (iSizeActual == iSizeNext)
                        { blSizeIsEqual = true; }
                    }
                    else if (iSizePrev != -1 && iSizeNext == -1)
                    {
                        if (iSizeActual == iSizePrev)
                        { blSizeIsEqual = true; }
                    }
                    else
                    { blSizeIsEqual = false; }
                    if (blSizeIsEqual)
                    {
                        aMyFilesEqualSize.Add(aMyFiles[i - 1]);
                        // Only files that can still have a duplicate get hashed, right after being
                        // added.
                        aMyFilesEqualSize[aMyFilesEqualSize.Count - 1].computeMD5();
                    }
                    // On stop the files collected so far are returned, and the remaining files are
                    // never examined.
                    if (m_InstanceRef.StopAction)
                    { return aMyFilesEqualSize; }
                    if (m_InstanceRef.PauseAction)
                    {
                        m_InstanceRef.Form1ProgressBarLabelCount = i.ToString() + "/" + iMax.ToString();
                        // Polls every 250 ms, refreshing elapsed and remaining time until
                        // PauseAction clears or StopAction is set.
                        while (m_InstanceRef.PauseAction)
                        {
                            if (m_InstanceRef.StopAction)
                            { return aMyFilesEqualSize; }
                            else
                            {
                                m_dtNow = DateTime.Now;
                                m_tsDiff = m_dtNow.Subtract(m_dtStartProcess);
                                m_InstanceRef.Form1ControlTextDurationUntilNow = ((int)m_tsDiff.TotalHours).ToString().PadLeft(1, '0') + ":" + m_tsDiff.Minutes.ToString().PadLeft(2, '0') + ":" + m_tsDiff.Seconds.ToString().PadLeft(2, '0');
                            }
                            System.Threading.Thread.Sleep(250);
                            m_iDurationLeft = (m_tsDiff.Ticks / i) * iMax - m_tsDiff.Ticks;
                            m_tsLeft = TimeSpan.FromTicks(m_iDurationLeft);
                            m_InstanceRef.Form1ControlTextDurationLeft = ((int)m_tsLeft.TotalHours).ToString().PadLeft(1, '0') + ":" + m_tsLeft.Minutes.ToString().PadLeft(2, '0') + ":" + m_tsLeft.Seconds.ToString().PadLeft(2, '0');
                        }
                    }
                    // Average ticks per finished file times total, minus elapsed: 20 s elapsed
                    // after file 4 of 10 gives 5 s per file, 50 s in all, 30 s left. Integer
                    // division truncates the average.
                    m_iDurationLeft = (m_tsDiff.Ticks / i) * iMax - m_tsDiff.Ticks;
                    m_tsLeft = TimeSpan.FromTicks(m_iDurationLeft);
                    m_InstanceRef.Form1ControlTextDurationLeft = ((int)m_tsLeft.TotalHours).ToString().PadLeft(1, '0') + ":" + m_tsLeft.Minutes.ToString().PadLeft(2, '0') + ":" + m_tsLeft.Seconds.ToString().PadLeft(2, '0');
                }
            }
            catch(Exception except)
            { m_MyErrorMessages = m_MyErrorMessages + except.Message.ToString() + System.Environment.NewLine; }
            return aMyFilesEqualSize;
        }
        
        /// <summary>
        /// A file joins the open run when its successor has the same size and hash. At a boundary
        /// it joins only if its hash equals its predecessor's, and then the run is appended and a
        /// new one started. Example A(5,h1), B(5,h1), C(5,h2), D(7,h3): A joins, B closes [A,B],
        /// and C and D each close an empty run, giving [[A,B],[],[]].
        /// </summary>
        private List<List<MyFile>> doMD5Compare4EqualSizedFiles(List<MyFile> aMyFilesEqualSize)
        {
            List<List<MyFile>> aMyFilesEqualMD5 = new List<List<MyFile>>();
            try
            {
                // Sorted again because the run logic only compares neighbours, so equal size and
                // equal hash must lie next to each other.
                aMyFilesEqualSize.Sort();
                //Zerteile die Liste in Ansammlungen mit Dateien, die sich in der Dateigröße unterscheiden
                //Die Unterscheidung kann aber schon feiner sein, da die Unterschiede beim letzten Durchgang nach Dateigröße eh gefiltert worden sind

                string sFileName, sMD5Hash_Prev, sMD5Hash_Actu, sMD5Hash_Next;
                long iSizeActu, iSizeNext;
                List<MyFile> similarFileList = new List<MyFile>();
                m_dtStartProcess = System.DateTime.Now;
                m_InstanceRef.GBLabel("Schritt 3/4");
                m_MyLog.Log(m_MyLog.LogLevelLittle, System.Environment.NewLine + System.DateTime.Now.ToString() + ":  Prüfe auf gleichen Inhalt...");
                m_InstanceRef.Form1ToolStripLabelText = "Prüfe auf gleichen Inhalt...";
                int iCount = aMyFilesEqualSize.Count;
                m_InstanceRef.Form1ProgressBarMaxValue = iCount;
                m_InstanceRef.Form1ProgressBarValue = 0;
                m_InstanceRef.Form1ProgressBarLabelCount = "0/" + iCount.ToString();
                // checkUserAction runs before doOutput, so its estimate uses m_tsDiff from the
                // previous iteration, or from the size pass when i is 1. On stop the loop ends;
                // runs already appended are returned and the open run is dropped.
                for (int i = 1; i <= iCount; i++)
                {
                    if (checkUserAction(i, iCount)) break;
                    sFileName = "";
                    sMD5Hash_Next = "";
                    sMD5Hash_Actu = "";
                    sMD5Hash_Prev = "";
                    iSizeNext = -1;
                    iSizeActu = -1;
                    if (i == 1)
                    {
                        sMD5Hash_Prev = "";
                    }
                    else
                    {
                        sMD5Hash_Prev = aMyFilesEqualSize[i - 2].MD5Hash;
                    }
                    MyFile myFileActu, myFileNext;
                    myFileActu = aMyFilesEqualSize[i - 1];
                    iSizeActu = myFileActu.ContentSize;
                    sFileName = myFileActu.FileNameFull;
                    sMD5Hash_Actu = myFileActu.MD5Hash;
                    doOutput(sFileName, iSizeActu, iCount, i);

                    if (i < iCount)
                    {
                        myFileNext = aMyFilesEqualSize[i];
                        iSizeNext = myFileNext.ContentSize;
                        sMD5Hash_Next = myFileNext.MD5Hash;
                    }
                    // iSizeNext stays -1 only for the last file, which closes the open run in the
                    // else branch below.
                    if (iSizeNext != -1)
                    {
                        if (iSizeActu != iSizeNext)
                        {
                            // The predecessor test adds the file that ends a run, whose successor
                            // no longer matches; an empty hash never counts as a match here.
                            if (sMD5Hash_Actu != "" && sMD5Hash_Actu == sMD5Hash_Prev)
                            { similarFileList.Add(myFileActu); }
                            // A boundary appends the run even when it is empty, for example after
                            // a file whose hash matches neither neighbour; the byte pass finds no
                            // pairs in such a run.
                            if (similarFileList != null)
                            { aMyFilesEqualMD5.Add(similarFileList);  similarFileList = new List<MyFile>(); }
                        }
                        else
                        {
                            if (sMD5Hash_Actu != "" && sMD5Hash_Actu != sMD5Hash_Next)
                            {
                                if (sMD5Hash_Actu != "" && sMD5Hash_Actu == sMD5Hash_Prev)
                                { similarFileList.Add(myFileActu); }
                                if (similarFileList != null)
                                { aMyFilesEqualMD5.Add(similarFileList);  similarFileList = new List<MyFile>(); }
                            }
                            else
                            {
                                // Reached when the successor has the same size and hash, or when
                                // this file's hash is empty, which skips the boundary test; the
                                // file stays in the open run.
                                similarFileList.Add(myFileActu);
                            }
                        }
                    }
                    else
                    {
                        if (sMD5Hash_Actu != "" && sMD5Hash_Actu == sMD5Hash_Prev)
                        { similarFileList.Add(myFileActu); }
                        if (similarFileList != null)
                        { aMyFilesEqualMD5.Add(similarFileList);  similarFileList = new List<MyFile>(); }
                    }
                }
            }
            catch (Exception except)
            { m_MyErrorMessages = m_MyErrorMessages + except.Message.ToString() + System.Environment.NewLine  + "(" + except.ToString() + ")" + System.Environment.NewLine;  }

            return aMyFilesEqualMD5;
        }

        /// <summary>
        /// Compares every pair inside each run with compareFile; when two match, both get the same
        /// GroupID. After a run with at least one match, each member with a non-empty GroupID is
        /// added to the result. Since GroupIDs start empty, a run of three with one differing file
        /// contributes two entries.
        /// </summary>
        public List<MyFile> doByteCompare4EqualMD5Files(List<List<MyFile>> aMyFilesEqualMD5)
        {
            List<MyFile> aMyFilesCollRealDupes = new List<MyFile>();
            try
            {
                m_MyLog.Log(m_MyLog.LogLevelMore, System.Environment.NewLine + System.DateTime.Now.ToString() + ":  alle Dateien mit identischer Größe und identischem MD5-Hash miteinander vergleichen...");
                bool blAreIdentical;
                for (int i = 0; i < aMyFilesEqualMD5.Count; i++)
                {
                    m_MyLog.Log(m_MyLog.LogLevelMore, System.Environment.NewLine + System.DateTime.Now.ToString() + ":  alle Dateien mit identischer Größe und identischem MD5-Hash miteinander vergleichen... i = " + i.ToString());
                    // A break here or in an inner loop only leaves that loop, but each enclosing
                    // loop calls checkUserAction again and breaks too, so a stop returns what has
                    // been collected; i + 1 keeps the divisor above zero.
                    if (checkUserAction(i + 1, aMyFilesEqualMD5.Count)) break;
                    blAreIdentical = false;
                    m_MyLog.Log(m_MyLog.LogLevelMore, System.Environment.NewLine + System.DateTime.Now.ToString() + ":  alle Dateien mit identischer Größe und identischem MD5-Hash miteinander vergleichen... (i = " + i.ToString() + "/" + aMyFilesEqualMD5.Count + ")");
                    List<MyFile> myfileListWithSameMD5 = aMyFilesEqualMD5[i];
                    for (int k = 0; k < myfileListWithSameMD5.Count; k++)
                    {
                        if (checkUserAction(i + 1, aMyFilesEqualMD5.Count)) break;
                        m_MyLog.Log(m_MyLog.LogLevelMore, System.Environment.NewLine + System.DateTime.Now.ToString() + ":  alle Dateien mit identischer Größe und identischem MD5-Hash miteinander vergleichen... (k = " + k.ToString() + "/" + aMyFilesEqualMD5.Count + ")");
                        MyFile myFileBase = myfileListWithSameMD5[k];

                        if (k < myfileListWithSameMD5.Count - 1)
                        {
                            for (int l = k + 1; l < myfileListWithSameMD5.Count; l++)
                            {
                                if (checkUserAction(i + 1, aMyFilesEqualMD5.Count)) break;
                                MyFile myfile2Check = myfileListWithSameMD5[l];
                                // 0 compares the whole content; this overload of compareFile
                                // does not read bReadFromEnd.
                                bool blAreIdenticalDuringCheck = myFileBase.compareFile(myfile2Check, 0, true);
                                if (blAreIdenticalDuringCheck)
                                {
                                    // The first match for this base names the group: MD5 hash,
                                    // underscore, then k + 1 padded to five digits, so base index
                                    // 0 with hash h gives h_00001. A base that already got an ID
                                    // by matching an earlier file keeps it.
                                    if (myFileBase.GroupID == "")
                                    {
                                        string sGroupID;
                                        sGroupID = (k + 1).ToString();
                                        sGroupID = sGroupID.PadLeft(5, '0');
                                        myFileBase.GroupID = myFileBase.MD5Hash + "_" + sGroupID;
                                    }
                                    blAreIdentical = true;
                                    // The matched file takes the base's ID. When it later serves
                                    // as base itself, its further matches join the same group
                                    // instead of starting a new one.
                                    myfile2Check.GroupID = myFileBase.GroupID;
                                    m_MyLog.Log(m_MyLog.LogLevelMore, System.Environment.NewLine + System.DateTime.Now.ToString() + ":  Duplikat-Gruppen-ID: " + myfile2Check.GroupID + " / " + myfile2Check.FileSize.ToString() + " / " + myfile2Check.ContentSize.ToString() + " / " + myfile2Check.MD5Hash + " / " + myfile2Check.FileNameFull);
                                }
                            }
                        }
                    }
                    // True when at least one pair in this run matched; only then are members with
                    // a GroupID collected.
                    if (blAreIdentical)
                    {
                        for (int j = 0; j < myfileListWithSameMD5.Count; j++)
                        {
                            if (checkUserAction(j + 1, myfileListWithSameMD5.Count)) break;
                            if (myfileListWithSameMD5[j] != null)
                            {
                                m_MyLog.Log(m_MyLog.LogLevelMore, System.Environment.NewLine + System.DateTime.Now.ToString() + ":  Schritt 1 prüfen - Duplikat-Gruppen-ID: " + myfileListWithSameMD5[j].GroupID + " / " + myfileListWithSameMD5[j].ContentSize.ToString() + " / " + myfileListWithSameMD5[j].MD5Hash + " / " + myfileListWithSameMD5[j].FileNameFull);
                                if (myfileListWithSameMD5[j].GroupID != "")
                                {
                                    m_MyLog.Log(m_MyLog.LogLevelMore, System.Environment.NewLine + System.DateTime.Now.ToString() + ":  Schritt 2 hinzufügen - Duplikat-Gruppen-ID: " + myfileListWithSameMD5[j].GroupID + " / " + myfileListWithSameMD5[j].ContentSize.ToString() + " / " + myfileListWithSameMD5[j].MD5Hash + " / " + myfileListWithSameMD5[j].FileNameFull);
                                    aMyFilesCollRealDupes.Add(myfileListWithSameMD5[j]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception except)
            { m_MyErrorMessages = m_MyErrorMessages + except.Message.ToString() + System.Environment.NewLine + "(" + except.ToString() + ")" + System.Environment.NewLine; }
            return aMyFilesCollRealDupes;
        }

        /// <summary>
        /// Returns true when the user has stopped. While paused it blocks, polling every 250 ms and
        /// updating the elapsed time, and returns true if a stop arrives during the pause.
        /// Otherwise it updates the remaining-time label and returns false. iCurrent must be at
        /// least 1 because it divides the elapsed ticks.
        /// </summary>
        public bool checkUserAction(int iCurrent, int iTotal)
        {
            if (m_InstanceRef.StopAction)
            { return true; }
            if (m_InstanceRef.PauseAction)
            {
                m_InstanceRef.Form1ProgressBarLabelCount = iCurrent.ToString() + "/" + iTotal.ToString();
                while (m_InstanceRef.PauseAction)
                {
                    if (m_InstanceRef.StopAction)
                    { return true; }
                    else
                    {
                        m_dtNow = DateTime.Now;
                        m_tsDiff = m_dtNow.Subtract(m_dtStartProcess);
                        m_InstanceRef.Form1ControlTextDurationUntilNow = ((int)m_tsDiff.TotalHours).ToString().PadLeft(1, '0') + ":" + m_tsDiff.Minutes.ToString().PadLeft(2, '0') + ":" + m_tsDiff.Seconds.ToString().PadLeft(2, '0');
                    }
                    System.Threading.Thread.Sleep(250);
                    // One tick is added to the per-item average before multiplying: 100 ticks
                    // elapsed at item 4 of 10 gives (25 + 1) * 10 - 100 = 160 ticks left.
                    m_iDurationLeft = ((m_tsDiff.Ticks / iCurrent + 1) * iTotal) - m_tsDiff.Ticks;
                    m_tsLeft = TimeSpan.FromTicks(m_iDurationLeft);
                    m_InstanceRef.Form1ControlTextDurationLeft = ((int)m_tsLeft.TotalHours).ToString().PadLeft(1, '0') + ":" + m_tsLeft.Minutes.ToString().PadLeft(2, '0') + ":" + m_tsLeft.Seconds.ToString().PadLeft(2, '0');
                }
            }
            // Outside a pause m_tsDiff is not recomputed here, so this uses the elapsed time last
            // set by doOutput or a pause; in the byte pass, which never calls doOutput, that value
            // changes only during pauses.
            m_iDurationLeft = ((m_tsDiff.Ticks / iCurrent + 1) * iTotal) - m_tsDiff.Ticks;
            m_tsLeft = TimeSpan.FromTicks(m_iDurationLeft);
            m_InstanceRef.Form1ControlTextDurationLeft = ((int)m_tsLeft.TotalHours).ToString().PadLeft(1, '0') + ":" + m_tsLeft.Minutes.ToString().PadLeft(2, '0') + ":" + m_tsLeft.Seconds.ToString().PadLeft(2, '0');
            return false;
        }


    }
}
