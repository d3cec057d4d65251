using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Dups_Sharp
{
    /// <summary>
    /// Computes the MD5 hash of a part of a file. Errors are collected in MyErrorMessages instead
    /// of being raised.
    /// </summary>
    class MyMD5
    {
        private Form1 m_InstanceRef;
        private MyLogging m_MyLog;
        private string m_MyErrorMessages;

        public string MyErrorMessages
        {
            get { return m_MyErrorMessages; }
            set { m_MyErrorMessages = m_MyErrorMessages + value + Environment.NewLine; }
        }

        public MyMD5(Form1 instanceRefSet, MyLogging myLogSet)
        {
            m_InstanceRef = instanceRefSet;
            m_MyLog = myLogSet;
            m_MyErrorMessages = "";
        }

        /// <summary>
        /// Returns the hash of iCount bytes from iStart on as 32 lowercase hex characters, or ""
        /// on an error.
        /// </summary>
        public string GetMD5FromFileStream(FileStream stream, long iStart, long iCount)
        {
            try
            {
                MD5 md5 = MD5.Create();
                byte[] buffer = new byte[65536];
                long iLeft = iCount;
                stream.Seek(iStart, SeekOrigin.Begin);
                while (iLeft > 0)
                {
                    int iRead = stream.Read(buffer, 0, (int)Math.Min(buffer.Length, iLeft));
                    if (iRead == 0)
                        break;
                    md5.TransformBlock(buffer, 0, iRead, null, 0);
                    iLeft = iLeft - iRead;
                }
                md5.TransformFinalBlock(buffer, 0, 0);

                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.Hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                m_MyErrorMessages = m_MyErrorMessages + ex.Message + " (" + stream.Name + ")" + Environment.NewLine;
            }
            return "";
        }
    }
}
