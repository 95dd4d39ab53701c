/*
 * Writes timestamped text lines to a file in a Log folder next to the executing assembly; the
 * constructor creates that folder. The file is opened lazily by the first addLog call through
 * setlogfile, which does nothing unless debug is true. A failed open leaves m_ok false, so every
 * later write tries to open the file again.
 */
using System;
using System.IO;
using System.Reflection;

namespace ts2x_Library
{
	class TLog
	{
		public TLog()
		{
			logpath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)+"\\Log";
			if(!Directory.Exists(logpath))
				Directory.CreateDirectory(logpath);
		}
		~TLog()
		{
			Closefs();
		}

		public bool debug
		{
            get{ return m_debug; }
            set{ m_debug=value; }
		}

		string GetLogPath()
		{
			// The name comes from the current hour, minute and millisecond: 14:05 and 7 ms give
			// Log1405007.log inside the Log folder.
			return logpath+"\\Log" + String.Format("{0,2:00}",DateTime.Now.Hour) + String.Format("{0,2:00}",DateTime.Now.Minute)+String.Format("{0,3:000}",DateTime.Now.Millisecond)+".log";
		}
		
		public void setlogfile(string filename)
		{
            if(!m_debug)
                return;
			try
			{
				if(filename.Trim()!="")
				{
                    logfilename = filename;
				}
				else
				{
                    logfilename = GetLogPath();
				}
				// OpenOrCreate does not truncate the file, and each write first seeks to its end,
				// so earlier content is kept.
				fs = new FileStream(logfilename,FileMode.OpenOrCreate);
				sw = new StreamWriter(fs);
				m_ok = true;
			}
			catch
			{
				m_ok = false;
			}
		}

	    public void addLog(string msg)
		{
			if(!m_ok)
				setlogfile("");
			if(!m_ok)
				return;
			// Writes land at the end of the file, after any existing content.
			fs.Seek(0,SeekOrigin.End);
			try
			{
				msg = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToShortTimeString() + ":" + msg;
				sw.WriteLine(msg);
				sw.Flush();
			}
			catch{}
		}

		public void addLogBuf(byte[] buf)
		{
			string str = "";
			for(int i=0;i<buf.Length;i++)
			{
				// Each byte is written as unpadded hex, so 0x0A becomes " a". The overload below
				// uses padded X2 instead.
				str = str + " " + Convert.ToString(buf[i],16);
			}

			addLog(str);
		}

		public void addLog(string msg,byte[] buf,int datalen)
		{
			if(!m_ok)
				setlogfile("");
			if(!m_ok)
				return;
			fs.Seek(0,SeekOrigin.End);
			try
			{
				String strmsgBuffer = string.Empty;
				for (int i = 0; i < datalen; i++)
					strmsgBuffer += buf[i].ToString("X2") + " ";
				String nowTime = String.Format("{0,2:00}", DateTime.Now.Hour) + String.Format("{0,2:00}", DateTime.Now.Minute) + String.Format("{0,2:00}", DateTime.Now.Second) + String.Format("{0,3:000}", DateTime.Now.Millisecond);
				sw.WriteLine(nowTime + ":" + msg + " " + strmsgBuffer + "\r\n");
				sw.Flush();
			}
			catch{}
		}

		public void Closefs()
		{
			// Closes the file only if it was opened; the finalizer calls this as well.
			if(m_ok)
			{
				fs.Close();
				m_ok = false;
			}
		}

	    private string logfilename;
        private FileStream fs;
        private StreamWriter sw;
        private string logpath="\\Log";
        private bool m_ok=false;
        private bool m_debug=true;
    } 
}
