using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Dups_Sharp
{
    /// <summary>
    /// Klasse für alle Dateien
    /// </summary>
    public partial class MyFile : IComparable
    {
        #region Variablendeklaration

        public Form1 m_InstanceRef = null;
        
        public MyLogging m_MyLog = null;

        public DateTime m_dtFileDateCreated;
        public DateTime m_dtFileDateModified;

        public String m_MyErrorMessages;
        public String m_sFileNameFull;
        public String m_sGroupID;                       // die GroupID, im Grunde die Hash-Summe aus der SQLite-DB
        public String m_sMD5Hash;
        public String m_sSortType;

        public long m_iContentPosEnd;
        public long m_iContentPosStart;
        public long m_iContentSize;
        public long m_iFileSize;

        public int m_iDupID;                            // die ID, jede Datei erhält eine einzigartige ID

        #endregion

        #region Properties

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

        public int DupID
        {
            get { return m_iDupID; }
            set { m_iDupID = value; }
        }

        public String GroupID
        {
            get { return m_sGroupID; }
            set { m_sGroupID = value; }
        }

        public String FileNameFull
        {
            get { return m_sFileNameFull; }
            set { m_sFileNameFull = value; }
        }


        public String MD5Hash
        {
            get { return m_sMD5Hash; }
            set { m_sMD5Hash = value; }
        }


        public String MyErrorMessages
        {
            get { return m_MyErrorMessages; }
            // The setter appends the value plus a line break instead of replacing the text, so
            // assigning "" still adds an empty line.
            set { m_MyErrorMessages = m_MyErrorMessages + value + Environment.NewLine; }
        }

        public String SortType
        {
            get { return m_sSortType; }
            set { m_sSortType = value; }
        }

        public long ContentPosEnd
        {
            get { return m_iContentPosEnd; }
            set { m_iContentPosEnd = value; }
        }

        public long ContentPosStart
        {
            get { return m_iContentPosStart; }
            set { m_iContentPosStart = value; }
        }

        public long ContentSize
        {
            get { return m_iContentSize; }
            set { m_iContentSize = value; }
        }

        public long FileSize
        {
            get { return m_iFileSize; }
            set { m_iFileSize = value; }
        }

        public DateTime FileDateModified
        {
            get { return m_dtFileDateModified; }
            set { m_dtFileDateModified = value; }
        }

        public DateTime FileDateCreated
        {
            get { return m_dtFileDateCreated; }
            set { m_dtFileDateCreated = value; }
        }


        #endregion


        /// <summary>
        /// Konstruktor für MyFile, setzt default Werte
        /// </summary>
        public MyFile()
        {
            initDefaultValues();
        }

        /// <summary>
        /// Konstruktor für MyFile, übernimmt InstanceRef und setzt default Werte
        /// </summary>
        /// <param name="instanceRefSet"></param>
        public MyFile(Form1 instanceRefSet, MyLogging myLogSet)
        {
            initDefaultValues();
            m_InstanceRef = instanceRefSet;
            m_MyLog = myLogSet;
        }

        /// <summary>
        /// Konstruktor für MyFile, übernimmt InstanceRef, FileName(full), Filesize, DateModified
        /// und setzt default Werte
        /// </summary>
        /// <param name="instanceRefSet"></param>
        /// <param name="sFileNameFull"></param>
        /// <param name="iFileSize"></param>
        /// <param name="dtFileDateModified"></param>
        public MyFile(Form1 instanceRefSet, MyLogging myLogSet, string sFileNameFull, long iFileSize, DateTime dtFileDateModified)
        {
            initDefaultValues();
            m_InstanceRef = instanceRefSet;
            m_MyLog = myLogSet;
            m_sFileNameFull = sFileNameFull;
            m_iFileSize = iFileSize;
            m_iContentPosEnd = iFileSize;
            // Content positions start at 0 and end at the file size, so the hashed and compared
            // range is the whole file.
            m_iContentPosStart = 0;
            m_iContentSize = iFileSize;
            m_dtFileDateModified = dtFileDateModified;
            // This runs in the constructor, so creating an object already queries and writes the
            // database. InstanceRef must be non-null here, and when UseDatabase is set MyLog must
            // be non-null too.
            doSQLEntry();
        }

        /// <summary>
        /// Konstruktor für MyFile, übernimmt InstanceRef, FileName(full), Filesize, DateModified und DateCreated,
        /// liest die Informationen aus der SQLite-Datenbank.
        /// Übernimmt auch die Informationen in die SQLite-Datenbank, wenn noch nicht vorhanden
        /// und setzt default Werte
        /// </summary>
        /// <param name="instanceRefSet"></param>
        /// <param name="sFileNameFull"></param>
        /// <param name="iFileSize"></param>
        /// <param name="dtFileDateCreated"></param>
        /// <param name="dtFileDateModified"></param>
        public MyFile(Form1 instanceRefSet, MyLogging myLogSet, string sFileNameFull, long iFileSize, DateTime dtFileDateCreated, DateTime dtFileDateModified)
        {
            initDefaultValues();
            m_InstanceRef = instanceRefSet;
            m_MyLog = myLogSet;
            m_sFileNameFull = sFileNameFull;
            m_iFileSize = iFileSize;
            m_iContentPosEnd = iFileSize;
            m_iContentPosStart = 0;
            m_iContentSize = iFileSize;
            m_dtFileDateCreated = dtFileDateCreated;
            m_dtFileDateModified = dtFileDateModified;
            doSQLEntry();
        }


        /// <summary>
        /// Setzt default Werte
        /// </summary>
        public void initDefaultValues()
        {
            // InstanceRef and MyLog are reset to null, so the constructors must assign them after
            // this call and not before.
            m_InstanceRef = null;
            m_MyLog = null;
            m_sFileNameFull = "";
            m_sGroupID = "";
            m_sMD5Hash = "";
            // "SD" is the starting sort type for every new object.
            m_sSortType = "SD";
            // -1 marks sizes and positions that have not been set yet. computeMD5 treats a
            // negative value as unset.
            m_iContentPosEnd = -1;
            m_iContentPosStart = -1;
            m_iContentSize = -1;
            m_iFileSize = -1;
            // DupID starts at 0 until another part of the program assigns one.
            m_iDupID = 0;
            m_MyErrorMessages = "";
        }


        /// <summary>
        /// Übernahme der Informationen in die SQLite-Datenbank, wenn noch nicht vorhanden
        /// </summary>
        public void doSQLEntry()
        {
            // Every database branch checks for an existing row first. Rows that exist but have
            // changed are updated, missing rows are inserted, and unchanged rows are left alone,
            // so each path keeps a single row.
            if (m_InstanceRef.UseDatabase == true)
            {
                if (m_InstanceRef.mySQLLite.checkIfExists(this) == true)
                {
                    m_MyLog.Log(m_MyLog.LogLevelMore, Environment.NewLine + DateTime.Now.ToString() + ": Datenbank - doSQLEntry - bereits vorhanden: '" + FileNameFull + "'");
                    if (m_InstanceRef.mySQLLite.checkIfChanged(this) == true)
                    {
                        m_MyLog.Log(m_MyLog.LogLevelMore, Environment.NewLine + DateTime.Now.ToString() + ": Datenbank - doSQLEntry - geändert: '" + FileNameFull + "'");
                        m_InstanceRef.mySQLLite.updateMyFile(this);
                    }
                    else
                    {
                        m_MyLog.Log(m_MyLog.LogLevelMore, Environment.NewLine + DateTime.Now.ToString() + ": Datenbank - doSQLEntry - nicht geändert: '" + FileNameFull + "'");
                    }
                }
                else
                {
                    m_MyLog.Log(m_MyLog.LogLevelMore, Environment.NewLine + DateTime.Now.ToString() + ": Datenbank - doSQLEntry - noch nicht vorhanden: '" + FileNameFull + "'");
                    m_InstanceRef.mySQLLite.insertMyFile(this);
                }
            }
        }


        /// <summary>
        /// ermittelt den End-Wert
        /// </summary>
        /// <returns></returns>
        public virtual long computeContentPosEnd()
        {
            // The end position is the full file size, matching what the constructors assign.
            return this.FileSize;
        }


        /// <summary>
        /// ermittelt den Start-Wert
        /// </summary>
        /// <returns></returns>
        public virtual long computeContentPosStart()
        {
            // The start position is 0, the same value the constructors assign.
            return 0;
        }


        /// <summary>
        /// ermittelt den MD5-Hash zur Datei
        /// Alternative: erzeugt einen neuen Hash, wenn noch keiner gesetzt
        /// </summary>
        /// <returns></returns>
        public String computeMD5()
        {
            try
            {
                String    sMD5 = "";
                Boolean   bChkRequest = false;
                            
                m_MyLog.Log(m_MyLog.LogLevelAll, "berechne MD5-Hash für Datei \"" + m_sFileNameFull + "\"");
                    
                // A hash already held in memory is returned right away, without going to the
                // database or reading the file.
                if (m_sMD5Hash != "")
                    return m_sMD5Hash;
                
                // 1. im Falle einer Nutzung der Datenbank, versuchen aus der Datenbank zu lesen
                if (m_InstanceRef.UseDatabase == true)
                {
                    if (m_InstanceRef.mySQLLite.checkIfExists(m_sFileNameFull) == true)
                    {
                        // This records that a row already exists, so that step 4 updates that row
                        // instead of inserting a second one for the same path.
                        bChkRequest = true;
                        m_MyLog.Log(m_MyLog.LogLevelMore, Environment.NewLine + DateTime.Now.ToString() + ": Datenbank - computeMD5 - bereits vorhanden: '" + m_sFileNameFull + "'");
                        // A changed entry leaves sMD5 empty, so the hash is computed again from
                        // the file below. Only an unchanged entry takes the stored hash.
                        if (m_InstanceRef.mySQLLite.checkIfChanged(m_sFileNameFull) == true)
                        {
                            m_MyLog.Log(m_MyLog.LogLevelMore, Environment.NewLine + DateTime.Now.ToString() + ": Datenbank - computeMD5 - geändert: '" + m_sFileNameFull + "'");
                        }
                        else
                        {
                            m_MyLog.Log(m_MyLog.LogLevelMore, Environment.NewLine + DateTime.Now.ToString() + ": Datenbank - computeMD5 - nicht geändert: '" + m_sFileNameFull + "'");
                            sMD5 = m_InstanceRef.mySQLLite.getMD5FromSQL(m_sFileNameFull);
                            m_MyLog.Log(m_MyLog.LogLevelMore, Environment.NewLine + DateTime.Now.ToString() + ": Datenbank - computeMD5 - sMD5 aus SQL: '" + m_sFileNameFull + "' / sMD5 = " + sMD5);
                        }
                    }
                    else
                    {
                        m_MyLog.Log(m_MyLog.LogLevelMore, Environment.NewLine + DateTime.Now.ToString() + ": Datenbank - computeMD5 - noch nicht vorhanden: '" + m_sFileNameFull + "'");
                    }
                }
                
                // 2. es wurde innerhalb der SQLite-Datenbank kein entsprechender MD5-Hash gefunden
                // es ist die Datei, wie bestehend, zu verarbeiten
                if (sMD5 == "")
                {
                    // The file is opened read-only. It is closed below, also when
                    // GetMD5FromFileStream throws.
                    FileStream myFile = new FileStream(m_sFileNameFull, FileMode.Open, FileAccess.Read);

                    MyMD5 rvMD5 = new MyMD5(m_InstanceRef, m_MyLog);

                    // -1 marks an unset position, so the file-size defaults apply only when
                    // ContentPosStart or ContentPosEnd is still -1. Example: file size 100 with
                    // start 0 and end 100 gives 100 bytes to hash.
                    long startOffset = 0;
                    long endOffset = this.m_iFileSize;
                    if (this.m_iContentPosStart > -1)
                        startOffset = this.m_iContentPosStart;
                    if (this.m_iContentPosEnd > -1)
                        endOffset = this.m_iContentPosEnd;

                    long iBytes2Read;
                    iBytes2Read = endOffset - startOffset;

                    try
                    {
                        sMD5 = rvMD5.GetMD5FromFileStream(myFile, startOffset, iBytes2Read);
                    }
                    finally
                    {
                        myFile.Close();
                    }

                    // Errors from MyMD5 are appended rather than thrown, so a hash may be returned
                    // while MyErrorMessages also holds text.
                    if (rvMD5.MyErrorMessages.Trim() != "")
                        m_MyErrorMessages = m_MyErrorMessages + Environment.NewLine + "MD5-Fehler:" + Environment.NewLine + rvMD5.MyErrorMessages + Environment.NewLine;

                    // 3. den MD5-Hash in der MyFile-Klasse speichern
                    m_sMD5Hash = sMD5;

                    // 4. im Falle einer Nutzung der Datenbank, in diese aktualisieren
                    if (m_InstanceRef.UseDatabase == true)
                    {
                        if (bChkRequest == true)
                        {
                            m_InstanceRef.mySQLLite.updateMyFile(this);
                            m_MyLog.Log(m_MyLog.LogLevelMore, Environment.NewLine + DateTime.Now.ToString() + ": Datenbank - computeMD5 - bereits vorhanden: '" + m_sFileNameFull + "'");
                        }
                        else
                        {
                            m_InstanceRef.mySQLLite.insertMyFile(this);
                            m_MyLog.Log(m_MyLog.LogLevelMore, Environment.NewLine + DateTime.Now.ToString() + ": Datenbank - computeMD5 - noch nicht vorhanden: '" + m_sFileNameFull + "'");
                        }
                    }
                }
                else
                {
                    // A hash taken from the database is cached in memory only. It is not written
                    // back.
                    m_sMD5Hash = sMD5;
                }

                m_MyLog.Log(m_MyLog.LogLevelAll, "MD5-Hash für Datei \"" + m_sFileNameFull + "\" berechnet > Hash: " + sMD5);

                return sMD5;
            }
            catch (System.Threading.ThreadAbortException eAbortProcesseingMD5)
            {
                eAbortProcesseingMD5.ToString();
            }
            catch (System.IO.PathTooLongException eDateiZuLang)
            {
                m_MyErrorMessages = m_MyErrorMessages + eDateiZuLang.Message.ToString() + Environment.NewLine;
            }
            catch (System.IO.IOException eDateiPfadUngueltig)
            {
                m_MyErrorMessages = m_MyErrorMessages + eDateiPfadUngueltig.Message.ToString() + Environment.NewLine;
            }
            catch (System.AccessViolationException eDateiZugriffGestoert)
            {
                m_MyErrorMessages = m_MyErrorMessages + eDateiZugriffGestoert.Message.ToString() + Environment.NewLine;
            }
            catch (System.Exception eAndererFehler)
            {
                m_MyErrorMessages = m_MyErrorMessages + eAndererFehler.Message.ToString() + Environment.NewLine;
            }

            // An empty string is the failure signal. The reason can be read from MyErrorMessages.
            return "";
        }



        /// <summary>
        /// vergleicht zwei Dateien anhand der Komponenten (myFile1 vs. myFile2Compare), prüft max. x-Bytes (iBytestToCompare)
        /// </summary>
        /// <param name="myFile2Compare"></param>
        /// <param name="iBytesToCompare"></param>
        /// <returns></returns>
        public bool compareFile(MyFile myFile2Compare, long iBytesToCompare, bool bReadFromEnd)
        {
            FileStream myFile1 = null, myFile2 = null;
            try
            {
                m_MyLog.Log(m_MyLog.LogLevelAll, "vergleiche Datei "+ '"' + this.FileNameFull +'"'+ " mit Datei " +'"' + myFile2Compare.FileNameFull +'"');
              
                Boolean   bResult = false;
                
                // The same path is reported as identical without opening either file.
                if (m_sFileNameFull == myFile2Compare.FileNameFull)
                {
                    m_MyLog.Log(m_MyLog.LogLevelAll, "Datei " + '"' + this.FileNameFull + '"' + " ist identisch zu Datei " + '"' + myFile2Compare.FileNameFull + '"');
                    return true;
                }

                // Inhaltsgrößen vergleichen, sind diese schon ungleich, sind die Dateien es auch
                myFile2 = new FileStream(myFile2Compare.FileNameFull, FileMode.Open, FileAccess.Read);

                // Files are only treated as equal when their content sizes match, so there is no
                // need to open the first file or read any bytes otherwise. myFile2 is already open
                // at this point and is closed before returning.
                if (this.m_iContentSize != myFile2Compare.ContentSize)
                {
                    myFile2.Close();
                    m_MyLog.Log(m_MyLog.LogLevelAll, "Datei " + '"' + this.FileNameFull + '"' + " ist nicht identisch zu Datei " + '"' + myFile2Compare.FileNameFull + '"');
                    return false;
                }

                myFile1 = new FileStream(m_sFileNameFull, FileMode.Open, FileAccess.Read);
                long iFile1Seek = m_iContentPosStart;
                long iFile2Seek = myFile2Compare.ContentPosStart;
                // A value of 0 means the whole content. It is turned into ContentSize - 1, so for
                // a content size of 100 the loop stops once i reaches 99.
                if (iBytesToCompare == 0)
                    iBytesToCompare = m_iContentSize - 1;

                // Both streams are positioned at their ContentPosStart, which the full-data
                // constructors set to 0.
                myFile1.Seek(iFile1Seek, SeekOrigin.Begin);
                myFile2.Seek(iFile2Seek, SeekOrigin.Begin);

                int iNum1;
                int iNum2;

                long i = 0;

                do
                {
                    iNum1 = myFile1.ReadByte();
                    iNum2 = myFile2.ReadByte();

                    // A positive limit stops the loop after that many extra reads. With a limit of
                    // 0 the loop runs until a byte differs or both streams hit end of file (-1).
                    if (iBytesToCompare > 0)
                        if (i >= iBytesToCompare)
                            break;

                    i = i + 1;
                }
                while ((iNum1 == iNum2) && (iNum1 != -1) );

                myFile1.Close();
                myFile2.Close();
                
                // The result depends only on the last pair of bytes read. If the limit stops the
                // loop after matching bytes, the last pair is equal and the files count as
                // identical for the checked range.
                bResult = ((iNum1 - iNum2) == 0);

                if (bResult == true)
                {
                    m_MyLog.Log(m_MyLog.LogLevelAll, "Datei " + '"' + this.FileNameFull + '"' + " ist identisch zu Datei " + '"' + myFile2Compare.FileNameFull + '"');
                }
                else
                {
                    m_MyLog.Log(m_MyLog.LogLevelAll, "Datei " + '"' + this.FileNameFull + '"' + " ist nicht identisch zu Datei " + '"' + myFile2Compare.FileNameFull + '"');
                }
                return bResult;
            }
            catch (System.IO.PathTooLongException eDateiZuLang)
            {
                m_MyErrorMessages = m_MyErrorMessages + eDateiZuLang.Message.ToString() + Environment.NewLine;
            }
            catch (System.IO.IOException eDateiPfadUngueltig)
            {
                m_MyErrorMessages = m_MyErrorMessages + eDateiPfadUngueltig.Message.ToString() + Environment.NewLine;
            }
            catch (System.Exception eAndererFehler)
            {
                m_MyErrorMessages = m_MyErrorMessages + eAndererFehler.Message.ToString() + Environment.NewLine;
            }
            finally
            {
                // Closing a stream twice does no harm, so both are closed here on every path.
                if (myFile1 != null)
                    myFile1.Close();
                if (myFile2 != null)
                    myFile2.Close();
            }

            return false;
        }


        /// <summary>
        /// vergleicht zwei Dateien anhand der Pfadnamen (myFile1 vs. sFileNameCompare)
        /// </summary>
        /// <param name="sFileNameCompare"></param>
        /// <param name="iBytesToCompare"></param>
        /// <returns></returns>
        public bool compareFile(string sFileNameCompare, long iBytesToCompare, bool bReadFromEnd)
        {
            FileStream myFile1 = null, myFile2 = null;
            try
            {
                m_MyLog.Log(m_MyLog.LogLevelDebug, "MyFile::compareFile - Start");

                Boolean   bResult = false;
                
                if (m_sFileNameFull == sFileNameCompare)
                {
                    return true;
                }

                // Dateigrößen vergleichen, sind diese schon ungleich, sind die Dateien es auch
                myFile2 = new FileStream(sFileNameCompare, FileMode.Open, FileAccess.Read);
                // The size stored on this object is compared with the live length of the other
                // file on disk. If this object still holds the default of -1, the two never match.
                if (m_iFileSize != myFile2.Length)
                {
                    myFile2.Close();
                    return false;
                }

                myFile1 = new FileStream(m_sFileNameFull, FileMode.Open, FileAccess.Read);
                long iFile1Seek = 1;
                long iFile2Seek = 1;

                // zu prüfende Bytes von Dateigröße abziehen
                if (iBytesToCompare > 0)
                {
                    if (bReadFromEnd == true)
                    {
                        // Only when both a limit and bReadFromEnd are set does reading start that
                        // many bytes before the end. Example: length 1000 and limit 100 seek to
                        // 900. Otherwise both files are read from the start of the stream.
                        if (iBytesToCompare <= myFile1.Length)
                        {
                            iFile1Seek = myFile1.Length - iBytesToCompare;
                            iFile2Seek = myFile2.Length - iBytesToCompare;

                            myFile1.Seek(iFile1Seek, SeekOrigin.Begin);
                            myFile2.Seek(iFile2Seek, SeekOrigin.Begin);
                        }
                    }
                }

                int iNum1;
                int iNum2;

                long i = 0;

                do
                {
                    iNum1 = myFile1.ReadByte();
                    iNum2 = myFile2.ReadByte();

                    if (iBytesToCompare > 0)
                        if (i >= iBytesToCompare)
                            break;

                    i = i + 1;
                }
                while ((iNum1 == iNum2) && (iNum1 != -1) );

                myFile1.Close();
                myFile2.Close();
                
                bResult = ((iNum1 - iNum2) == 0);

                m_MyLog.Log(m_MyLog.LogLevelDebug, "MyFile::compareFile - End");

                return bResult;
            }
            catch (System.IO.PathTooLongException eDateiZuLang)
            {
                m_MyErrorMessages = m_MyErrorMessages + eDateiZuLang.Message.ToString() + Environment.NewLine;
            }
            catch (System.IO.IOException eDateiPfadUngueltig)
            {
                m_MyErrorMessages = m_MyErrorMessages + eDateiPfadUngueltig.Message.ToString() + Environment.NewLine;
            }
            catch (System.Exception eAndererFehler)
            {
                m_MyErrorMessages = m_MyErrorMessages + eAndererFehler.Message.ToString() + Environment.NewLine;
            }
            finally
            {
                // Closing a stream twice does no harm, so both are closed here on every path.
                if (myFile1 != null)
                    myFile1.Close();
                if (myFile2 != null)
                    myFile2.Close();
            }

            return false;
        }



        /// <summary>
        /// vergleicht zwei Objekte vom Typ MyFile
        /// wird benötigt im Falle von FileGroup (List<>) * -> sort
        /// -1 heißt, objA ist kleiner
        ///  0 heißt, objA ist gleich
        ///  1 heißt, objA ist größer
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int Compare(Object objA, Object objB)
        {
            m_MyLog.Log(m_MyLog.LogLevelDebug, "MyFile::Compare - Start");

            int iRetVal = 0;

            // Only ContentSize is compared here. Hash and name are ignored, so files of equal size
            // compare as 0. Both arguments must be MyFile or the cast throws.
            if (((MyFile) objA).m_iContentSize > ((MyFile) objB).m_iContentSize)
            {
                iRetVal = 1;
            }
            else if (((MyFile) objA).m_iContentSize < ((MyFile) objB).m_iContentSize)
            {
                iRetVal = -1;
            }
            else
            {
                iRetVal = 0;
            }

            return iRetVal;

        }



        /// <summary>
        /// vergleicht dieses MyFile-Objekt mit einem anderen (das andere muß ebenfalls vom Typ sein, sonst:
        ///                                                                                  argument exception
        /// -1 heißt, diese Object ist kleiner
        ///  0 heißt, diese Object ist gleich
        ///  1 heißt, diese Object ist größer
        ///  wird benötigt im Falle von FileGroup (List<>) * -> sort
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(Object obj)
        {
            m_MyLog.Log(m_MyLog.LogLevelDebug, "MyFile::CompareTo - Start");

            // Only the exact types MyFile and MyFileMP3 pass this check. Any other type, including
            // other subclasses, raises the ArgumentException, and a null argument fails on GetType
            // before the check.
            if (obj.GetType() == typeof(MyFile) || obj.GetType() == typeof(MyFileMP3))
            {
                int iRetVal = 0;
                MyFile myFileCompare = obj as MyFile;

                // hier Vergleich auslösen

                int iTmp = myFileCompare.m_iContentSize.CompareTo(m_iContentSize);
                
                if (iTmp == 0)
                {
                    // Equal content sizes are ordered by hash string, so files with identical size
                    // and hash end up next to each other after a sort. MD5Hash of the other object
                    // must not be null here.
                    iRetVal = myFileCompare.MD5Hash.CompareTo(this.m_sMD5Hash);
                }
                else
                {
                    iRetVal = iTmp;
                }

                return iRetVal;
            }
            else
            {
                throw new ArgumentException("Objekt ist kein MyFile");
            }
        }


        /// <summary>
        /// ReverseSortHelper Class
        /// </summary>
        public class myReverserClass : IComparer
        {
            // Call CaseInsensitiveComparer.Compare with the parameters reversed.
            int IComparer.Compare(Object x, Object y)
            {
                // The arguments are passed in swapped order, which turns the case-insensitive
                // ascending order into descending order.
                return (new CaseInsensitiveComparer()).Compare(y, x);
            }
        }

    }
}
