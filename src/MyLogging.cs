using System;
using System.Windows.Forms;

namespace Dups_Sharp
{
    /// <summary>
    /// Writes log lines into the output box of Form1. A line is written when its level is at most
    /// CurrentLogLevel, so level 0 (NONE) writes nothing. The parameterless logger writes nowhere.
    /// </summary>
    public class MyLogging
    {
        private delegate void LogCallback(int iLevel, string sText);

        private Form1 m_InstanceRef;
        private TextBox m_tbLog;
        private int m_iCurrentLogLevel;

        public readonly int LogLevelLittle = 1;
        public readonly int LogLevelMore = 2;
        public readonly int LogLevelAll = 3;
        public readonly int LogLevelDebug = 9;

        public int CurrentLogLevel
        {
            get { return m_iCurrentLogLevel; }
            set { m_iCurrentLogLevel = value; }
        }

        public MyLogging()
        {
            m_InstanceRef = null;
            m_tbLog = null;
            m_iCurrentLogLevel = LogLevelLittle;
        }

        public MyLogging(Form1 instanceRefSet, TextBox tbLogSet)
        {
            m_InstanceRef = instanceRefSet;
            m_tbLog = tbLogSet;
            m_iCurrentLogLevel = LogLevelLittle;
        }

        public void Log(int iLevel, string sText)
        {
            if (m_tbLog == null || iLevel > m_iCurrentLogLevel)
                return;
            // Worker threads hand the line to the UI thread, as the helpers of Form1 do.
            if (m_InstanceRef.InvokeRequired)
            {
                m_InstanceRef.Invoke(new LogCallback(Log), new object[2] { iLevel, sText });
            }
            else
            {
                m_tbLog.AppendText(sText + Environment.NewLine);
            }
        }
    }
}
