using System;
using System.IO;

namespace Dups_Sharp
{
    /// <summary>
    /// An MP3 file in the special MP3 mode. Only the music is compared: the content range leaves
    /// out an ID3v2 tag at the start and an ID3v1 tag at the end. A file without tags keeps its
    /// whole content.
    /// </summary>
    public class MyFileMP3 : MyFile
    {
        public MyFileMP3(Form1 instanceRefSet, MyLogging myLogSet, string sFileNameFull, long iFileSize, DateTime dtFileDateCreated, DateTime dtFileDateModified)
            : base(instanceRefSet, myLogSet, sFileNameFull, iFileSize, dtFileDateCreated, dtFileDateModified)
        {
            m_iContentPosStart = computeContentPosStart();
            m_iContentPosEnd = computeContentPosEnd();
            m_iContentSize = m_iContentPosEnd - m_iContentPosStart;
        }

        /// <summary>
        /// Start of the music: after an ID3v2 tag ("ID3", a 10-byte header whose last four bytes
        /// hold the tag size in 7 bits each, plus a 10-byte footer when flag 0x10 is set).
        /// </summary>
        public override long computeContentPosStart()
        {
            byte[] header = readBytes(0, 10);
            if (header == null || header[0] != 'I' || header[1] != 'D' || header[2] != '3')
                return 0;

            long iTagSize = (header[6] << 21) | (header[7] << 14) | (header[8] << 7) | header[9];
            iTagSize = iTagSize + 10;
            if ((header[5] & 0x10) != 0)
                iTagSize = iTagSize + 10;
            return iTagSize;
        }

        /// <summary>
        /// End of the music: before an ID3v1 tag (the last 128 bytes, starting with "TAG").
        /// </summary>
        public override long computeContentPosEnd()
        {
            byte[] tag = readBytes(this.FileSize - 128, 3);
            if (tag != null && tag[0] == 'T' && tag[1] == 'A' && tag[2] == 'G')
                return this.FileSize - 128;
            return this.FileSize;
        }

        /// <summary>
        /// Reads iCount bytes from iPos on, null when the file is too short or cannot be read.
        /// </summary>
        private byte[] readBytes(long iPos, int iCount)
        {
            if (iPos < 0 || iPos + iCount > this.FileSize)
                return null;
            try
            {
                using (FileStream fs = new FileStream(this.FileNameFull, FileMode.Open, FileAccess.Read))
                {
                    byte[] buffer = new byte[iCount];
                    fs.Seek(iPos, SeekOrigin.Begin);
                    if (fs.Read(buffer, 0, iCount) == iCount)
                        return buffer;
                }
            }
            catch (Exception ex)
            {
                m_MyErrorMessages = m_MyErrorMessages + ex.Message + Environment.NewLine;
            }
            return null;
        }
    }
}
