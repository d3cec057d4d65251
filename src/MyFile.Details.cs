/*
 * Holds the data kept for one scanned file beside its content: path relative to a base directory,
 * extension, info text, creation and modification times, and copy and delete flags. Each
 * constructor sets ContentSize equal to the given file size and starts GroupID empty until the
 * duplicate byte comparison assigns one. Clone builds a new instance and copies every value
 * through the public properties.
 */
using System;

namespace Dups_Sharp
{
    /// <summary>
    /// Holds one scanned file; this part adds the data beside the content and Clone. An empty
    /// MD5Hash means the hash has not been computed yet.
    /// </summary>
    partial class MyFile : IComparable, ICloneable
    {
        /// <summary>
        /// Start as empty strings; the longer constructors overwrite the relative path and
        /// extension with whatever the caller passes, null included.
        /// </summary>
        private string m_sBasedirRelative = "", m_sFileExtension = "", m_sFilesInfo = "";
        private bool m_blIncludeInDelete, m_blIncludeInCopy;

        public string FileNameRelativeToBasedir
        {
            get
            { return m_sBasedirRelative; }
            set
            {
                // Assigns only when the value differs, so the stored result is the same either
                // way; the other setters here follow the same pattern.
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

        public DateTime FileCreationDate
        {
            get
            { return m_dtFileDateCreated; }
            set
            {
                if (m_dtFileDateCreated != value)
                { m_dtFileDateCreated = value; }
            }
        }

        public DateTime FileModificationDate
        {
            get
            { return m_dtFileDateModified; }
            set
            {
                if (m_dtFileDateModified != value)
                { m_dtFileDateModified = value; }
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

        /// <summary>
        /// Shortest form: relative path, extension and info stay empty, both dates get the same
        /// fixed default as the second constructor, and the copy and delete flags start false.
        /// </summary>
        public MyFile(string sFileNameSet, long iFileSizeSet, string sMD5_HashSet)
        {
            m_sFileNameFull = sFileNameSet;
            m_sMD5Hash = sMD5_HashSet;
            m_sBasedirRelative = "";
            m_sFileExtension = "";
            m_sFilesInfo = "";
            m_iFileSize = iFileSizeSet;
            // ContentSize starts equal to the file size; the duplicate passes compare ContentSize,
            // not FileSize.
            m_iContentSize = iFileSizeSet;
            m_dtFileDateCreated = new DateTime(1900, 01, 01, 00, 00, 00);
            m_dtFileDateModified = new DateTime(1900, 01, 01, 00, 00, 00);
            m_blIncludeInCopy = false;
            m_blIncludeInDelete = false;
            // An empty GroupID means no byte-confirmed duplicate; the byte comparison fills it in
            // and reports only files where it is non-empty.
            m_sGroupID = "";
        }

        public MyFile(string sFileNameSet, long iFileSizeSet, string sMD5_HashSet, string sBasedirRelativSet, string sFileExtensionSet)
        {
            m_sFileNameFull = sFileNameSet;
            m_sMD5Hash = sMD5_HashSet;
            m_sBasedirRelative = sBasedirRelativSet;
            m_sFileExtension = sFileExtensionSet;
            m_sFilesInfo = "";
            m_iFileSize = iFileSizeSet;
            m_iContentSize = iFileSizeSet;
            m_dtFileDateCreated = new DateTime(1900, 01, 01, 00, 00, 00);
            m_dtFileDateModified = new DateTime(1900, 01, 01, 00, 00, 00);
            m_blIncludeInCopy = false;
            m_blIncludeInDelete = false;
            m_sGroupID = "";
        }

        /// <summary>
        /// Full form: creation and modification times come from the caller instead of the fixed
        /// default.
        /// </summary>
        public MyFile(string sFileNameSet, long iFileSizeSet, string sMD5_HashSet, string sBasedirRelativSet, string sFileExtensionSet, DateTime dtCreationDateSet, DateTime dtModificationDateSet)
        {
            m_sFileNameFull = sFileNameSet;
            m_sMD5Hash = sMD5_HashSet;
            m_sBasedirRelative = sBasedirRelativSet;
            m_sFileExtension = sFileExtensionSet;
            m_sFilesInfo = "";
            m_iFileSize = iFileSizeSet;
            m_iContentSize = iFileSizeSet;
            m_dtFileDateCreated = dtCreationDateSet;
            m_dtFileDateModified = dtModificationDateSet;
            m_blIncludeInCopy = false;
            m_blIncludeInDelete = false;
            m_sGroupID = "";
        }

        /// <summary>
        /// Builds the copy with the parameterless constructor and sets each value through its
        /// property. Because MD5Hash and GroupID are copied too, a clone starts out already hashed
        /// and grouped like its source.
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
