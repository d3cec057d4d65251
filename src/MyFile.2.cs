using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Dups_Sharp
{
    /// <summary>
    /// Holds one scanned file. List.Sort orders instances by ContentSize through CompareTo. An
    /// empty MD5Hash means the hash has not been computed yet.
    /// </summary>
    class MyFile : IComparable, ICloneable
    {
        private string m_sFileName, m_sMD5Hash, m_sBasedirRelative, m_sFileExtension, m_sFilesInfo;
        private long m_iFileSize, m_iContentSize;
        private DateTime m_dtFileCreationDate, m_dtFileModificationDate;
        private bool m_blIncludeInDelete, m_blIncludeInCopy;

        private string m_iDupUniqeGroupID;

        /// <summary>
        /// None of the setters has a side effect. The equality check only skips assigning a value
        /// that is already there.
        /// </summary>
        public string FileNameFull
        {
            get
            {
                return m_sFileName;
            }
            set
            {
                if (m_sFileName != value)
                {m_sFileName = value;}
            }
        }

        public string MD5Hash
        {
            get
            {
                return m_sMD5Hash;
            }
            set
            {
                if (m_sMD5Hash != value)
                { m_sMD5Hash = value; }
            }
        }

        public string FileNameRelativeToBasedir
        {
            get
            { return m_sBasedirRelative; }
            set
            {
                if (m_sBasedirRelative != value)
                { m_sBasedirRelative = value; }
            }
        }

        public string FileExtension
        {
            get
            { return m_sFileExtension; }
            set
            {
                if (m_sFileExtension != value)
                { m_sFileExtension = value; }
            }
        }

        public string FileInfo
        {
            get
            { return m_sFilesInfo; }
            set
            {
                if (m_sFilesInfo != value)
                { m_sFilesInfo = value; }
            }
        }

        public long FileSize
        {
            set
            {
                if (m_iFileSize != value)
                { m_iFileSize = value; }
            }
            get
            {
                return m_iFileSize;
            }
        }

        public long ContentSize
        {
            set
            {
                if (m_iContentSize != value)
                { m_iContentSize = value; }
            }
            get
            {
                return m_iContentSize;
            }
        }

        public DateTime FileCreationDate
        {
            get
            { return m_dtFileCreationDate; }
            set
            {
                if (m_dtFileCreationDate != value)
                { m_dtFileCreationDate = value; }
            }
        }

        public DateTime FileModificationDate
        {
            get
            { return m_dtFileModificationDate; }
            set
            {
                if (m_dtFileModificationDate != value)
                { m_dtFileModificationDate = value; }
            }
        }

        public bool IncludeInDelete
        {
            get 
            {
                return m_blIncludeInDelete;
            }
            set
            {
                if (m_blIncludeInDelete != value)
                { m_blIncludeInDelete = value; }
            }
        }
        public bool IncludeInCopy
        {
            get
            {
                return m_blIncludeInCopy;
            }
            set
            {
                if (m_blIncludeInCopy != value)
                { m_blIncludeInCopy = value; }
            }
        }

        public string GroupID
        {
            get
            {
                return m_iDupUniqeGroupID;
            }
            set
            {
                if (m_iDupUniqeGroupID != value)
                { m_iDupUniqeGroupID = value; }
            }
        }


        /// <summary>
        /// The defaults act as "not set" markers: empty strings, -1 for both sizes, and 1900-01-01
        /// for both dates. IncludeInCopy is left at the bool default of false.
        /// </summary>
        public MyFile()
        {
            m_sFileName = "";
            m_sBasedirRelative = "";
            m_sMD5Hash = "";
            m_sFileExtension = "";
            m_sFilesInfo = "";
            m_iFileSize = -1;
            m_iContentSize = -1;
            m_dtFileCreationDate = new DateTime(1900, 01, 01, 00, 00, 00);
            m_dtFileModificationDate = new DateTime(1900, 01, 01, 00, 00, 00);
            m_blIncludeInDelete = false;

            m_iDupUniqeGroupID = "";
        }

        /// <summary>
        /// ContentSize starts equal to FileSize in every constructor that takes a size, so sorting
        /// and grouping use the file length until ContentSize is set separately.
        /// </summary>
        public MyFile(string sFileNameSet, long iFileSizeSet, string sMD5_HashSet)
        {
            m_sFileName = sFileNameSet;
            m_sMD5Hash = sMD5_HashSet;
            m_sBasedirRelative = "";
            m_sFileExtension = "";
            m_sFilesInfo = "";
            m_iFileSize = iFileSizeSet;
            m_iContentSize = iFileSizeSet;
            m_dtFileCreationDate = new DateTime(1900, 01, 01, 00, 00, 00);
            m_dtFileModificationDate = new DateTime(1900, 01, 01, 00, 00, 00);
            m_blIncludeInCopy = false;
            m_blIncludeInDelete = false;
            m_iDupUniqeGroupID = "";
        }

        public MyFile(string sFileNameSet, long iFileSizeSet, string sMD5_HashSet, string sBasedirRelativSet, string sFileExtensionSet)
        {
            m_sFileName = sFileNameSet;
            m_sMD5Hash = sMD5_HashSet;
            m_sBasedirRelative = sBasedirRelativSet;
            m_sFileExtension = sFileExtensionSet;
            m_sFilesInfo = "";
            m_iFileSize = iFileSizeSet;
            m_iContentSize = iFileSizeSet;
            m_dtFileCreationDate = new DateTime(1900, 01, 01, 00, 00, 00);
            m_dtFileModificationDate = new DateTime(1900, 01, 01, 00, 00, 00);
            m_blIncludeInCopy = false;
            m_blIncludeInDelete = false;
            m_iDupUniqeGroupID = "";
        }

        public MyFile(string sFileNameSet, long iFileSizeSet, string sMD5_HashSet, string sBasedirRelativSet, string sFileExtensionSet, DateTime dtCreationDateSet, DateTime dtModificationDateSet)
        {
            m_sFileName = sFileNameSet;
            m_sMD5Hash = sMD5_HashSet;
            m_sBasedirRelative = sBasedirRelativSet;
            m_sFileExtension = sFileExtensionSet;
            m_sFilesInfo = "";
            m_iFileSize = iFileSizeSet;
            m_iContentSize = iFileSizeSet;
            m_dtFileCreationDate = dtCreationDateSet;
            m_dtFileModificationDate = dtModificationDateSet;
            m_blIncludeInCopy = false;
            m_blIncludeInDelete = false;
            m_iDupUniqeGroupID = "";
        }

        /// <summary>
        /// Reads the whole file and stores the hash as lowercase hex, two characters per byte. The
        /// 16 MD5 bytes give a 32-character string. The file must exist, because FileMode.Open
        /// throws otherwise.
        /// </summary>
        public void computeMD5()
        {
            FileStream file = new FileStream(this.FileNameFull, FileMode.Open);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(file);
            file.Close();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < retVal.Length; i++)
            {
                sb.Append(retVal[i].ToString("x2"));
            }
            // Written through the property so that compareFile and the grouping step see a
            // non-empty hash from now on.
            this.MD5Hash = sb.ToString();
        }

        /// <summary>
        /// Picks one of three paths. A negative iBlockSize always gives false. With blNoMD5hash
        /// true, at least one hash empty and iBlockSize above 0, the files are read block by block.
        /// With blNoMD5hash false and iBlockSize 0, the MD5 hashes are compared. Every other
        /// combination returns false, including blNoMD5hash true with iBlockSize 0.
        /// </summary>
        public bool compareFile(MyFile secondMyFile, long iBlockSize, bool blNoMD5hash)
        {
            bool blCompareResult = false;
            if (iBlockSize >= 0)
            {
                if (blNoMD5hash && (this.MD5Hash == "" || secondMyFile.MD5Hash == "") && iBlockSize > 0)
                {
                    // Each buffer is iBlockSize bytes long. BitConverter.ToInt64 needs at least 8
                    // bytes, so a value from 1 to 7 throws ArgumentException.
                    byte[] buffer1 = new byte[iBlockSize];
                    byte[] buffer2 = new byte[iBlockSize];

                    using (FileStream fs1 = new FileStream(this.FileNameFull, FileMode.Open, FileAccess.Read))
                    using (FileStream fs2 = new FileStream(secondMyFile.FileNameFull, FileMode.Open, FileAccess.Read))
                    {
                        // Files of different length are rejected before any content is read.
                        if (fs1.Length == fs2.Length)
                        {
                            int readSize = 0;
                            do
                            {
                                fs1.Read(buffer1, 0, buffer1.Length);
                                fs2.Read(buffer2, 0, buffer2.Length);

                                // Only the first 8 bytes of each buffer are compared as one Int64
                                // per pass.
                                if (BitConverter.ToInt64(buffer1, 0) != BitConverter.ToInt64(buffer2, 0))
                                {
                                    return false;
                                }
                                else
                                {
                                    blCompareResult = true;
                                }
                                // The loop ends once readSize reaches the length of the first
                                // file. Both lengths are equal here.
                                readSize += 8;
                            } while (readSize < fs1.Length);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else if (!blNoMD5hash && iBlockSize == 0)
                {
                    // Missing hashes are computed on demand and stored on both objects, so this
                    // call changes the state of secondMyFile as well.
                    if (this.MD5Hash == "")
                    {
                        this.computeMD5();
                    }
                    if (secondMyFile.MD5Hash == "")
                    {
                        secondMyFile.computeMD5();
                    }
                    if (this.MD5Hash == secondMyFile.MD5Hash)
                    {
                        blCompareResult = true;
                    }
                    else
                    {
                        blCompareResult = false;
                    }
                }
                else
                {
                    blCompareResult = false;
                }
            }
            return blCompareResult;
        }

        /// <summary>
        /// Orders by ContentSize only. Equal sizes return 0, and List.Sort is not stable, so files
        /// of the same size keep no defined order among themselves. Null and anything whose exact
        /// type is not MyFile, including subclasses, count as smaller than this instance.
        /// </summary>
        public int CompareTo(Object obj)
        {
            if (obj == null) return 1;
            if (obj.GetType() != typeof(MyFile))
            {
                return 1;
            }
            MyFile otherMyFile = obj as MyFile;

            if (this.ContentSize < otherMyFile.ContentSize)
            {
                return -1;
            }
            else if (this.ContentSize == otherMyFile.ContentSize)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Copies every field through its setter. Strings and DateTimes need no deep copy, because
        /// strings are immutable and DateTime is a value type.
        /// </summary>
        public object Clone()
        {
            MyFile cloneMyFile = new MyFile();
            cloneMyFile.FileNameFull = this.FileNameFull;
            cloneMyFile.MD5Hash = this.MD5Hash;
            cloneMyFile.FileNameRelativeToBasedir = this.FileNameRelativeToBasedir;
            cloneMyFile.FileExtension = this.FileExtension;
            cloneMyFile.FileInfo = this.FileInfo;
            cloneMyFile.FileSize = this.FileSize;
            cloneMyFile.ContentSize = this.ContentSize;
            cloneMyFile.FileCreationDate = this.FileCreationDate;
            cloneMyFile.FileModificationDate = this.FileModificationDate;
            cloneMyFile.IncludeInCopy = this.IncludeInCopy;
            cloneMyFile.IncludeInDelete = this.IncludeInDelete;
            cloneMyFile.GroupID = this.GroupID;
            return cloneMyFile;
        }
    }
}
