/*
 * Drives a scale with a built-in printer and an operator box over the link held in hlink, mostly
 * as numbered commands. Each command method fills a request buffer and calls Check or one of the
 * chunked Download methods. Those return false unless the instance is active, look the number up
 * in cmditems through Init, and send it with devinfo.Id as the device id. open must succeed before
 * any command: on its first call it also reads the machine id through pecr1, and it then reads the
 * operator-box version. The fields active, terminal, packageno, cmditem, buffer and file1 are
 * shared by every transfer, so transfers on one instance must not overlap. Link errors,
 * operator-box events and receipt events from hlink are re-raised through this object's events.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Text;
using System.Threading;
using ts2x_Library.Label;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ts2x_Library
{
	/// <summary>
	/// Registered for COM with ITS2XEventsInterface as its event source; ClassInterfaceType.None
	/// means COM clients reach it only through the interfaces it implements, not through a
	/// generated class interface.
	/// </summary>
	[Guid("52CD6A11-A397-4907-B321-CE3E34CBFED7")]
	[ComSourceInterfaces(typeof(ITS2XEventsInterface))]
	[ClassInterface(ClassInterfaceType.None)]
	internal class ScaleDeviceitem : ITS2XDevice
	{
        /// <summary>
        /// Raised by Printerror for local failures such as an unknown command number, and for
        /// errors forwarded from hlink.
        /// </summary>
        public event PrintError onerror;
        /// <summary>
        /// Raised through PrintProgress during chunked transfers with (total chunks, chunks done);
        /// Upload passes 0 as the total because the size is not known ahead.
        /// </summary>
        public event PrintProgress onprogress;
        public event PrintOpBoxInfo onopboxevent;
        public event PrintReceiptInfo onreceiptinfo;
        /// <summary>
        /// Table of command descriptors; Init looks commands up in it by their numeric id.
        /// </summary>
        private Commanditems cmditems = new Commanditems();
        private HecrLink hlink = new HecrLink();
        private labelitems labels = new labelitems();
        private displayitems display1 = new displayitems();
        private Programme programme1 = new Programme();
        private DeviceInfo devinfo = new DeviceInfo();
        private ts2x_Library.Label.labeleditor labeleditor1 = new ts2x_Library.Label.labeleditor();
        private Mutex mut = new Mutex();
        /// <summary>
        /// Set by the open methods and cleared by the close methods; Check, all Download and Upload
        /// overloads, Write, Print(bytes), Print(string) and Testpage return false at once while it
        /// is false.
        /// </summary>
        private bool active = false;
        /// <summary>
        /// Set by Abort and cleared again by Init at the start of every command; Upload's receive
        /// loop stops when it becomes true.
        /// </summary>
        private bool terminal = false;
        /// <summary>
        /// Reset to 0 by Init; Upload uses it as the number of the next packet to request and
        /// increments it after each reply.
        /// </summary>
        private uint packageno = 0;
        /// <summary>
        /// Shared by the file-based Download, DownloadEx and Upload methods, each of which closes
        /// it in its own finally block.
        /// </summary>
        private FileStream file1 = null;
        private FileStream file2 = null;
        /// <summary>
        /// Descriptor chosen by the most recent Init; its Length is the chunk size used by every
        /// chunked transfer.
        /// </summary>
        private Commanditem cmditem = null;
        /// <summary>
        /// Used only by GetMcId, which opens and closes it around a single machine-id query.
        /// </summary>
        private pecr pecr1 = new pecr();
		private Aclasencode aclasencoding = new Aclasencode();
        private	const int MAX_BUFFER_DATA_LEN = 1024;
		/// <summary>
		/// Scratch buffer for every chunked transfer, cleared before each chunk; a descriptor's
		/// Length must not exceed its 1024 bytes, because Stream.Read throws when the requested
		/// count runs past the end of the buffer.
		/// </summary>
		private byte[] buffer = new byte[MAX_BUFFER_DATA_LEN];
        /// <summary>
        /// Makes open read the machine id only on the first open of this instance; later reopens
        /// skip GetMcId.
        /// </summary>
        private bool isFirstLoad = false;

        /// <summary>
        /// The same collection that AddLabel fills, Clearlabel empties and Print() serializes.
        /// </summary>
        public labelitems Labels
        {
            get
            {
                return this.labels;
            }
        }
		public DeviceInfo DevInfo
		{
		  get
		  {
			  return devinfo;
		  }
		}
        public string Caption
        {
            get
            {
                return devinfo.Name;
            }
        }
        public bool Active
        {
            get
            {
                return active;
            }
        }
        /// <summary>
        /// This and the link properties below read and write hlink fields directly, with no checks.
        /// </summary>
        public CommunicationMode Mode
        {
            get
            {
                return hlink.mode;
            }
            set
            {
                hlink.mode = value;
            }
        }
        public int Timeout
        {
            get
            {
                return hlink.timeout;
            }
            set
            {
                hlink.timeout = value;
            }
        }

        public int RetryCount
        {
            get
            {
                return hlink.retrycnt;
            }
            set
            {
                hlink.retrycnt = value;
            }
        }

        public int BaudRate
        {
            get
            {
                return hlink.baudrate;
            }
            set
            {
                hlink.baudrate = value;
            }
        }
        public string CommName
        {
            get
            {
                return hlink.portname;
            }
            set
            {
                hlink.portname = value;
            }
        }
		/// <summary>
		/// Filled in by GetMcId; it is reset to "0" before each read, and every command sends this
		/// value as the device id.
		/// </summary>
		public string EcrId
		{
		  get
		  {
			  return devinfo.Id;
		  }
		}

        public string Host
        {
            get
            {
                return hlink.ip;
            }
            set
            {
                hlink.ip = value;
            }
        }
        public int Port
        {
            get
            {
                return hlink.port;
            }
            set
            {
                hlink.port = value;
            }
        }

        /// <summary>
        /// Errors from hlink keep hlink's sender when forwarded, while operator-box and receipt
        /// events are re-raised with this object as the sender.
        /// </summary>
        public ScaleDeviceitem()
        {
            hlink.onerror += new PrintError(this.Printerror);
            hlink.onopboxevent += new PrintOpBoxInfo(hlink_onopboxevent);
            hlink.onreceiptinfo += new PrintReceiptInfo(hlink_onreceiptinfo);
        }

        /// <summary>
        /// Raised only when someone is subscribed, so callers without a progress handler pay
        /// nothing.
        /// </summary>
        private void PrintProgress(int Max, int Position)
        {
            if (onprogress != null)
            {
                onprogress(this, Max, Position);
            }
        }
        /// <summary>
        /// Both flags are cleared again by Init, so an Abort only takes effect on a transfer that
        /// is already running, such as Upload's loop.
        /// </summary>
        public void Abort()
        {
            hlink.terminal = true;
            terminal = true;
        }

        /// <summary>
        /// Resets the per-command state, then selects the descriptor for id; an unknown id is
        /// reported through onerror with code -1 and fails the command before anything is sent.
        /// </summary>
        private bool Init(uint id)
        {
            packageno = 0;
            hlink.terminal = false;
            terminal = false;
			cmditem = cmditems.IndexOf(id);
			if (cmditem == null)
			{
                Printerror(this,-1,"unknow command");
				return false;
			}
            return true;
        }

        /// <summary>
        /// 同步日期时间
        /// 日期时间，BCD码表示，顺序为年月日时分，其中YY为相对00年后的年数，10表示2010
        /// </summary>
        public bool SyncDateTime()
        {
            // The time string yyMMddHHmmss has 12 digits; packed two per byte, it fills the 6
            // payload bytes passed as count to Check.
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            object obj = null;
            obj = System.DateTime.Now.ToString("yyMMddHHmmss");
            aclasencoding.ConvertData(ConvertType.ctDATATOBUFFER, DataType.dtDATETIMESS, ref obj, ref buf, 0, 6, 0);
            return Check(10001, buf, ref outbuffer, 6, 0);
        }

        /// <summary>
        /// Opens pecr1 on the given serial port with this object's BaudRate, a 500 ms timeout and 3
        /// retries, then runs one upload request and hands the reply to devinfo.Execute. A failed
        /// connect or upload returns false, and any exception from Execute is swallowed and also
        /// gives false. Exceptions from open, connect or upload are not caught here and reach the
        /// caller after pecr1 is closed.
        /// </summary>
        public bool GetMcId(string portname)
        {
            byte[] outputbuf = null;
            try
            {
                // Cleared first so that a failed read leaves the id as "0" rather than a value
                // from an earlier device.
                devinfo.Id = "0";
                // Adds whatever handlers onerror holds at this moment to pecr1's log event.
                pecr1.onlog += this.onerror;
                pecr1.CommName = portname;
                pecr1.BaudRate = this.BaudRate;
                pecr1.TimeOut = 500;
                pecr1.RetryCount = 3;
                pecr1.Mode = communicationOption.cmCOM;
                pecr1.open();
                if (pecr1.connect(1324))
                {
                    byte[] data = { 0xFF, 0x0F, 0x00 };
                    if (pecr1.upload(14, 3, out outputbuf, data))
                    {
                        try
                        {
                            return devinfo.Execute(outputbuf);
                        }
                        catch { }
                    }
                }
                return false;
            }
            finally
            {
                pecr1.close();
            }
        }
        /// <summary>
        /// The link is closed first because programme1 opens CommName itself. The finally block
        /// reopens it even when the download throws, but only if it was active before.
        /// </summary>
        public bool Downloadfile(string filename)
        {
            bool reopen = false;
            try
            {
                if (this.Active)
                {
                    reopen = true;
                    close();
                }
                // Progress from the firmware download is reported through this object's
                // onprogress.
                programme1.onchange = (sender, max, position) => this.PrintProgress(max, position);
                return programme1.Downloadfile(filename, this.CommName);
            }
            finally
            {
                if (reopen)
                {
                    open();
                }
            }
        }
        //仅打开数据通讯通道
        public void DBScaleOpen()
        {
            // Opens only the data link: unlike open, it neither reads the machine id nor queries
            // the operator-box version.
            hlink.baudrate = this.BaudRate;
            this.active = hlink.open();
        }
        //仅关闭数据通道
        public void DBScaleClose()
        {
            if (this.active)
            {
                this.active = false;
                // Flags are set before the 500 ms pause and before the link closes.
                Abort();
                Thread.Sleep(500);
                hlink.close();
            }
        }
        public void updateopbox(bool b)
        {
            hlink.updateopbox(b);
        }
        /// <summary>
        /// On the first call, GetMcId opens and closes the same port through pecr1, so the port
        /// must be free before hlink.open runs. isFirstLoad is set before that call, so if GetMcId
        /// throws, later opens will not retry it.
        /// </summary>
        public void open()
        {
            this.active = false;
            if (!this.isFirstLoad)
            {
                this.isFirstLoad = true;
                GetMcId(this.CommName);
            }
            if (hlink.open())
            {
                // active must be true before GetOpBoxVer, because that method goes through Check,
                // which refuses to run while inactive.
                this.active = true;
                if (this.active)
                {
                    devinfo.OpBoxVer = GetOpBoxVer();
                }
            }

        }

        /// <summary>
        /// active is cleared first, so any command issued after this point fails at its active
        /// check; Abort then sets both terminal flags before the link is closed.
        /// </summary>
        public void close()
        {
            if (this.active)
            {
                try
                {
                    this.active = false;
                    int t = hlink.retrycnt;
                    hlink.retrycnt = 1;
                    hlink.retrycnt = t;
                    Abort();
                    hlink.close();
                }
                finally
                {
                }
            }
        }

        public void Open_TS_1_4()
        {
            this.active = false;
            // Writes 9600 straight into hlink.baudrate, which is the field behind the BaudRate
            // property, so the configured rate is overwritten for later opens as well.
            hlink.baudrate = 9600;
            if (hlink.open())
            {
                this.active = true;
                if (this.active)
                {
                    devinfo.OpBoxVer = GetOpBoxVer();
                    // The link stays open even when this fails, but active then ends up false, so
                    // every later command is refused until the link is reopened.
                    this.active = Frequency(10);
                }
            }
        }

        public void Close_TS_1_4()
        {
            if (this.active)
            {
                this.active = false;
                Abort();
                Thread.Sleep(500);
                hlink.close();
            }
        }

        /// <summary>
        /// Passes the original sender through unchanged, so errors from hlink keep hlink as the
        /// sender.
        /// </summary>
        private void Printerror(object sender, int errid, string txt)
        {
            if (this.onerror != null)
            {
                this.onerror(sender, errid, txt);
            }
        }

        /// <summary>
        /// Runs one single-packet command: it checks active, picks the descriptor through Init, and
        /// sends count bytes of buf, with the reply written into outbuffer. The packageno parameter
        /// hides the field of the same name and is used by callers to carry a 16-bit argument. Any
        /// failing step returns false.
        /// </summary>
        private bool Check(uint id, byte[] buf, ref byte[] outbuffer, int count, uint packageno)
        {
            try
            {
                if (!active) return false;
                if (!Init(id)) return false;

                if (!hlink.send(cmditem, buf, packageno, devinfo.Id, count, ref outbuffer, 0))
                {
                    return false;
                }
                return true;
            }
            finally
            {

            }
        }
        private bool DownloadEx(uint id, MemoryStream ms, int paraindex)
        {
            try
            {
                int total = 0;
                if (!active) return false;
                if (!Init(id)) return false;
                // Rounds up to whole chunks: for example, 2500 bytes with a Length of 1024 give 2
                // full chunks plus a 452-byte remainder, so 3 chunks. An empty stream gives 0
                // chunks and returns true without sending anything.
                if (ms.Length % cmditem.Length == 0)
                    total = (int)(ms.Length / cmditem.Length);
                else
                    total = (int)(ms.Length / cmditem.Length + 1);
                for (int i = 0; i < total; i++)
                {
                    Array.Clear(buffer, 0, MAX_BUFFER_DATA_LEN);
                    // Seeks to each chunk's start rather than relying on the previous Read, so
                    // every chunk begins at i times Length.
                    ms.Position = i * cmditem.Length;
                    int len = ms.Read(buffer, 0, (int)cmditem.Length);
                    // Uses sendex with the chunk index as the packet number and always passes 0 as
                    // paraindex. The same buffer is both payload and reply target; the next
                    // iteration clears it before reading again.
                    if (!hlink.sendex(cmditem, buffer, (uint)i, devinfo.Id, len, ref buffer, 0))
                    {
                        return false;
                    }
                    // Reported after each accepted chunk, so the last call is (total, total).
                    this.PrintProgress(total, i + 1);
                }
                return true;
            }
            finally
            {
            }
        }
        private bool DownloadEx(uint id, string filename, int paraindex)
        {
            try
            {
                int total = 0;
                if (!active) return false;
                if (!Init(id)) return false;

                try
                {
                    // FileMode.Open throws if the file is missing; the inner finally then finds
                    // file1 unchanged and closes whatever stream it still refers to.
                    file1 = new FileStream(filename, FileMode.Open);
                    if (file1.Length % cmditem.Length == 0)
                        total = (int)(file1.Length / cmditem.Length);
                    else
                        total = (int)(file1.Length / cmditem.Length + 1);
                    for (int i = 0; i < total; i++)
                    {
                        Array.Clear(buffer, 0, MAX_BUFFER_DATA_LEN);
                        file1.Position = i * cmditem.Length;
                        int len = file1.Read(buffer, 0, (int)cmditem.Length);
                        if (!hlink.sendex(cmditem, buffer, (uint)i, devinfo.Id, len, ref buffer, 0))
                        {
                            return false;
                        }
                        this.PrintProgress(total, i + 1);
                    }
                    return true;
                }
                finally
                {
                    if (file1 != null) file1.Close();
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Same chunking as DownloadEx but sent with hlink.send; Print() uses it with command 20004
        /// to send the serialized labels.
        /// </summary>
        private bool Download(uint id, MemoryStream ms, int paraindex)
        {
            try
            {
                int total = 0;
                if (!active) return false;
                if (!Init(id)) return false;
                if (ms.Length % cmditem.Length == 0)
                    total = (int)(ms.Length / cmditem.Length);
                else
                    total = (int)(ms.Length / cmditem.Length + 1);
                for (int i = 0; i < total; i++)
                {
                    Array.Clear(buffer, 0, MAX_BUFFER_DATA_LEN);
                    ms.Position = i * cmditem.Length;
                    int len = ms.Read(buffer, 0, (int)cmditem.Length);
                    if (!hlink.send(cmditem, buffer, (uint)i, devinfo.Id, len, ref buffer, 0))
                    {
                        return false;
                    }
                    this.PrintProgress(total, i + 1);
                }
                return true;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Raw write that bypasses command framing, refused while inactive.
        /// </summary>
        private bool Write(byte[] buffer, int offset, int count)
        {
            if (!active) return false;
            return hlink.Write(buffer, offset, count);
        }
        /// <summary>
        /// Unlike the stream overloads, it passes paraindex to every chunk's send; the
        /// label-format, label-map and font downloads use this path.
        /// </summary>
        private bool Download(uint id, string filename, int paraindex)
        {
            try
            {
                int total = 0;
                if (!active) return false;
                if (!Init(id)) return false;
                try
                {
                    file1 = new FileStream(filename, FileMode.Open);
                    if (file1.Length % cmditem.Length == 0)
                        total = (int)(file1.Length / cmditem.Length);
                    else
                        total = (int)(file1.Length / cmditem.Length + 1);
                    for (int i = 0; i < total; i++)
                    {
                        Array.Clear(buffer, 0, MAX_BUFFER_DATA_LEN);
                        file1.Position = i * cmditem.Length;
                        int len = file1.Read(buffer, 0, (int)cmditem.Length);
                        if (!hlink.send(cmditem, buffer, (uint)i, devinfo.Id, len, ref buffer, paraindex))
                        {
                            return false;
                        }
                        this.PrintProgress(total, i + 1);
                    }
                    return true;
                }
                finally
                {
                    if (file1 != null) file1.Close();
                }
            }
            finally
            {
            }
        }

        private bool Upload(uint id, string filename, int paraindex)
        {
            try
            {
                if (!active) return false;
                if (!Init(id)) return false;
                try
                {
                    // FileMode.CreateNew throws if the file already exists, so the target path
                    // must be new.
                    file1 = new FileStream(filename, FileMode.CreateNew);
                    while (!terminal)
                    {
                        Array.Clear(buffer, 0, MAX_BUFFER_DATA_LEN);
                        // Each request carries no payload, only the current packet number, which
                        // starts at 0 after Init.
                        if (hlink.send(cmditem, null, packageno, devinfo.Id, 0, ref buffer, paraindex))
                        {
                            // A successful reply with zero length marks the end of the data and is
                            // the only way this method returns true.
                            if (hlink.ReceiveLength == 0)
                            {
                                return true;
                            }
                            // A reply is appended to the file only when its length is greater than
                            // the descriptor's Length.
                            if (hlink.ReceiveLength > cmditem.Length)
                                file1.Write(buffer, 0, hlink.ReceiveLength);
                            packageno++;
                            this.PrintProgress(0, (int)packageno);
                        }
                        else
                        {
                            break;
                        }
                    }
                    // Reached when a send fails or when Abort sets terminal; whatever was already
                    // written stays in the file.
                    return false;
                }
                finally
                {
                    if (file1 != null) file1.Close();
                }
            }
            finally
            {
            }
        }
        //用户自定义标签格式文件-内容
        //开始下载文件，标签格式文件必须与标签内容文件同步时下载
        public bool DownloadLabelFormat(string filename, int paraindex)
        {
            // Command 20001 with paraindex passed to every chunk; Downloadlabel sends this before
            // the map and stops if it fails.
            return Download(20001, filename, paraindex);
        }
        //用户自定义标签内容文件-标签内容
        public bool DownloadLabelBakMap(string filename, int paraindex)
        {
            return Download(20002, filename, paraindex);
        }
        //用户自定义标签内容文件-变量数据
        public bool DownloadLabelBakMapData(string filename, int paraindex)
        {
            return false;
        }

        public void ClearDisplay()
        {
            display1.Clear();
        }
        public void AddDisplay(int id, int x, int y, string caption)
        {
            display1.AddDisplay(id, x, y, caption);
        }

        /// <summary>
        /// Returns false when no display items exist or serialization fails. Otherwise it sends the
        /// serialized items as command 20013 through the sendex path, and the stream grows beyond
        /// its initial 2049-byte capacity when needed.
        /// </summary>
        public bool Display()
        {
            using (MemoryStream ms = new MemoryStream(MAX_BUFFER_DATA_LEN * 2 + 1))
            {
                if (display1.Count > 0)
                {
                    if (display1.Execute(ms))
                    {
                        return DownloadEx(20013, ms, 0);
                    }
                }
            }
            return false;
        }
        public void Clearlabel()
        {
            labels.Clear();
        }
        /// <summary>
        /// Replaces the tokens &lt;ESC0&gt; to &lt;ESC3&gt; with byte 27 followed by the digit '0'
        /// to '3' (48 + i). For example, "&lt;ESC1&gt;abc" becomes ESC, '1', "abc"; any other token
        /// such as &lt;ESC4&gt; is left as it is.
        /// </summary>
        public string ConvertEscStr(string oldstr)
        {
            System.Int32 escmax = 4;
            string[] resetcmd = new string[escmax];
            byte[] esctmp = new byte[2];
            esctmp[0] = 27;
            for (int i = 0; i < escmax; i++)
            {
                esctmp[1] = (byte)(48 + i);
                resetcmd[i] = System.Text.Encoding.ASCII.GetString(esctmp, 0, 2);
            }
            string newstr = oldstr;
            for (int i = 0; i < escmax; i++)
            {
                String stmp = "<ESC" + i.ToString() + ">";
                newstr = newstr.Replace(stmp, resetcmd[i]);
            }
            return newstr;
        }

        public void AddLabel(int id, string txt, int Pty)
        {
            // Tokens are expanded before storage, so the stored label text already contains the
            // raw escape characters.
            string tmpstr = ConvertEscStr(txt);
            labels.AddLabel(id, tmpstr, Pty);
        }

        public bool Print(byte[] buffer, int offset, int count)
        {
            if (!active) return false;
            return hlink.Write(buffer, offset, count);
        }

        public bool Print(string text)
        {
            if (!active) return false;
            return hlink.Write(text);
        }

        /// <summary>
        /// Returns false when there are no labels or serialization fails. Otherwise the labels are
        /// sent in chunks as command 20004, and only if every chunk succeeds is command 20008 sent
        /// with no payload.
        /// </summary>
        public bool Print()
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];

            using (MemoryStream ms = new MemoryStream(MAX_BUFFER_DATA_LEN * 2 + 1))
            {
                if (labels.Count > 0)
                {
                    if (labels.Execute(ms))
                    {
                        if (Download(20004, ms, 0))
                        {
                            return Check(20008, buf, ref outbuffer, 0, 0);
                        }
                    }
                    else
                    {

                    }
                }
            }
            return false;
        }
        //下载标签文件
        public bool Downloadlabel(string labelfile)
        {
            // Loads the label into labeleditor1, writes its format and map to temp files, and
            // downloads both under the editor's LabelIndex. The map is sent only after the format
            // download succeeds.
            this.labeleditor1.Clear();
            this.labeleditor1.LoadToFile(labelfile, LoadDataOption.loNULL);
            string format = PUBSystem.Engendertmpfile("temp", "labelformat_0.hex");
            string map = PUBSystem.Engendertmpfile("temp", "map_0.hex");
            this.labeleditor1.Package(format);
            this.labeleditor1.PackageMap(map);
            if (DownloadLabelFormat(format, this.labeleditor1.LabelItems.LabelIndex))
            {
                // data File
                return DownloadLabelBakMap(map, this.labeleditor1.LabelItems.LabelIndex);
            }
            return false;
        }
        public bool DownLoadimage(string filename)
        {
            this.labeleditor1.Clear();
            this.labeleditor1.LoadToFile(filename, LoadDataOption.loNULL);
            // The temp file name is built from the input filename plus ".hex", so images with
            // different names get different map files.
            string map = PUBSystem.Engendertmpfile("bmp", filename + ".hex");
            this.labeleditor1.PackageMap(map);
            return DownloadLabelBakMap(map, this.labeleditor1.LabelItems.LabelIndex);
        }
        //打开标签文件
        public void Openlabel(string labelfile)
        {
            // Loads a label into labeleditor1 for later use by Print(labelitems) and PreviewLabel,
            // without sending anything.
            this.labeleditor1.Clear();
            this.labeleditor1.LoadToFile(labelfile, LoadDataOption.loNULL);
        }

        /// <summary>
        /// Needs a label loaded through Openlabel or Downloadlabel. Each item in e sets the caption
        /// of the editor item that matches its Type and Pty, and items with no match are skipped.
        /// The rendered map then gets an 8-byte header and is written raw in 1024-byte pieces.
        /// </summary>
        public bool Print(labelitems e)
        {
            for (int i = 0; i < e.Count; i++)
            {
                EditorItem tmpedtitem = this.labeleditor1.LabelItems.IndexOf(e[i].Type, e[i].Pty);
                if (tmpedtitem != null)
                {
                    tmpedtitem.Caption = e[i].Value;
                }
            }
            MemoryStream ms = this.labeleditor1.PackageMap();
            byte[] buf = new byte[ms.Length + 8];

            // Four fixed bytes come first, followed by the editor width and height, each cast to
            // ushort and split into two bytes with aclasencoding's Lo and Hi.
            buf[0] = 0x1d;
            buf[1] = 0x76;
            buf[2] = 0x30;
            buf[3] = 0;
            buf[4] = aclasencoding.Lo((ushort)this.labeleditor1.Width);
            buf[5] = aclasencoding.Hi((ushort)this.labeleditor1.Width);            
            buf[6] = aclasencoding.Lo((ushort)this.labeleditor1.Height);
            buf[7] = aclasencoding.Hi((ushort)this.labeleditor1.Height);
            ms.Position = 0;
            ms.Read(buf, 8, (int)ms.Length);

            // Rounds up to whole pieces: for example, a 2000-byte map plus the 8-byte header is
            // 2008 bytes, sent as 1024 and then 984.
            int total = buf.Length / MAX_BUFFER_DATA_LEN;
            if ((buf.Length % MAX_BUFFER_DATA_LEN) != 0)
            {
                total = buf.Length / MAX_BUFFER_DATA_LEN + 1;
            }
            for (int i = 0; i < total; i++)
            {
                int offset = i * MAX_BUFFER_DATA_LEN;
                int count = Math.Min(MAX_BUFFER_DATA_LEN, buf.Length - offset);
                // Stops at the first failed write; the pieces already written are not taken back.
                if (!Write(buf, offset, count)) return false;
            }
            return true;
        }

        public Bitmap PreviewLabel()
        {
            return this.labeleditor1.Getmap(string.Empty);
        }
        /// <summary>
        /// Like the other commands without a payload, it allocates a zeroed 1024-byte buffer but
        /// sends 0 bytes of it, and the reply lands in a 256-byte outbuffer.
        /// </summary>
        public bool Tare()
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            return Check(30001, buf, ref outbuffer, 0, 0);
        }

        public bool Zero()
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            return Check(30002, buf, ref outbuffer, 0, 0);
        }

        public bool Taref(ushort val)
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            // The tare value goes in Check's package-number argument, as given, with no payload
            // bytes.
            return Check(30004, buf, ref outbuffer, 0, val);
        }

        /// <summary>
        /// Returns null when the command fails or the reply cannot be parsed.
        /// </summary>
        public ReceiveData ReadWeight()
        {
            ReceiveData receivedata = new ReceiveData();
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            if (Check(30003, buf, ref outbuffer, 0, 0))
            {
                if (receivedata.Execute(outbuffer))
                {
                    return receivedata;
                }
            }
            return null;
        }

        public bool Copy()
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            return Check(20005, buf, ref outbuffer, 0, 0);
        }

        public bool Formfeed()
        {
            // Sends 1 as the one-byte payload.
            return Formfeed((byte)0x01);
        }

        public bool Formfeed(byte val)
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            buf[0] = (byte)(val);
            return Check(20006, buf, ref outbuffer, 1, 0);
        }

        /// <summary>
        /// Turns off hlink's Queryisautomatic for the duration of the query; the finally block sets
        /// it to true afterwards whatever it was before. Once Check succeeds, the entity is
        /// returned without checking the result of execute.
        /// </summary>
        public ScaleInfo Query()
        {
            try 
            {
                this.hlink.Queryisautomatic = false;
                ScaleInfo entity = new ScaleInfo();
                int size = MAX_BUFFER_DATA_LEN;
                byte[] buf = new byte[size];
                byte[] outbuffer = new byte[256];
                if (Check(20007, buf, ref outbuffer, 0, 0))
                {
                    entity.execute(outbuffer);
                    return entity;
                }
                return null;
            }
            finally
            {
                this.hlink.Queryisautomatic = true;
            }
        }

        /// <summary>
        /// The 16-bit value is rebuilt as aclasencoding's Lo result times 256 plus its Hi result,
        /// then sent in the package-number argument with no payload. Frequency, Linearitystatus,
        /// FullWeightf, PrecisionValue and TemperatureExpiation build their value the same way.
        /// </summary>
        public bool UnitValue(ushort val)
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            byte hi = aclasencoding.Hi(val);
            byte lo = aclasencoding.Lo(val);
            ushort t = (ushort)(lo * 256 + hi);
            return Check(30005, buf, ref outbuffer, 0, t);
        }

        public bool Frequency(ushort val)
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            byte hi = aclasencoding.Hi(val);
            byte lo = aclasencoding.Lo(val);
            ushort t = (ushort)(lo * 256 + hi);
            // Open_TS_1_4 calls this with 10 and uses the result as the new active state.
            return Check(30006, buf, ref outbuffer, 0, t);
        }

        public bool Downloadfont(FontOption mode, string filename)
        {
            // The FontOption value itself serves as the command number, so each font mode must
            // match an entry in cmditems or Init rejects it.
            uint id = (uint)mode;
            return Download(id, filename, 0);
        }

        public bool SetReceiptType(ReceiptFormatOption mode)
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            buf[0] = (byte)mode;
            return Check(20010, buf, ref outbuffer, 1, 0);
        }
        //线性学习
        public bool LinearityStudy() 
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            // Count is 4, so three zero bytes from the cleared buffer follow the first byte.
            buf[0] = 0xAA;
            return Check(30007, buf, ref outbuffer, 4, 0);
        }
        //线性中的清除线性
        public bool Clearlinearity()
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            return Check(30008, buf, ref outbuffer, 0, 0);
        }
        //设置线性状态 0：关闭 1：打开
        public bool Linearitystatus(ushort value)
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            byte hi = aclasencoding.Hi(value);
            byte lo = aclasencoding.Lo(value);
            ushort t = (ushort)(lo * 256 + hi);
            return Check(30009, buf, ref outbuffer, 0, t);
            
        }
        //设置0点
        public bool ZeroStudy() 
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            return Check(30010, buf, ref outbuffer, 0, 0);
        }
        //设置满点重量 ，默认30000
        public bool FullWeightStudy()
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            return Check(30011, buf, ref outbuffer, 0, 0);
        }
        //重量24+1 
        public bool Study25weight() 
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            return Check(30012, buf, ref outbuffer, 0, 0);
        }
        //线性值，置零，满点，小数点位数等清除
        public bool Clearparameter() 
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            return Check(30013, buf, ref outbuffer, 0, 0);
        }
        //满点重量设置
        public bool FullWeightf(ushort value)
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            byte hi = aclasencoding.Hi(value);
            byte lo = aclasencoding.Lo(value);
            ushort t = (ushort)(lo * 256 + hi);
            return Check(30014, buf, ref outbuffer, 0, t);
        }
        //精度选择
        public bool PrecisionValue(ushort value) 
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            byte hi = aclasencoding.Hi(value);
            byte lo = aclasencoding.Lo(value);
            ushort t = (ushort)(lo * 256 + hi);
            return Check(30015, buf, ref outbuffer, 0, t);
        }
        /// <summary>
        /// 进入工厂模式
        /// </summary>
        public bool LoginfactoryMode() 
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];            
            return Check(30016, buf, ref outbuffer, 0, 0);

        }
        /// <summary>
        /// 退出工厂模式必须发指令
        /// </summary>
        public bool LogoutfactoryMode()
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            return Check(30017, buf, ref outbuffer, 0, 0);
        }
        /// <summary>
        /// 复位校准数据
        /// 清除置零点，线性点，电压点，寄存器设置的 小数点 等数据
        /// </summary>
        public bool Rehab()
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            return Check(30018, buf, ref outbuffer, 0, 0);
        }
        /// <summary>
        /// 解锁安防
        /// </summary>
        public bool UnLockSafe() 
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            return Check(30020, buf, ref outbuffer, 0, 0);
        }
        /// <summary>
        /// 安防加锁
        /// </summary>
        public bool LockSafe()
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            return Check(30021, buf, ref outbuffer, 0, 0);
        }
        /// <summary>
        /// 读取tag值，获取操纵程序的版本号
        /// 返回当前的版本号
        /// </summary>
        public string GetOpBoxVer() 
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            if (Check(30025, buf, ref outbuffer, 0, 0))
            {
                // The two bytes are formatted as hex without padding, so 0x01 and 0x2A give "12A";
                // a failed command gives "0".
                return outbuffer[0].ToString("X") + outbuffer[1].ToString("X");
            }
            else
                return "0";
        }
        /// <summary>
        /// 读取操纵程序的新代码版本号
        /// 返回：新代码版本号
        /// 仅在操纵程序段判断没有主程序需要升级时返回
        /// </summary>
        public string UpdateOpBoxVer()
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            if (Check(30028, buf, ref outbuffer, 0, 0))
            {
                string txt = "";
                for (int i = 0; i < 6; i++)
                {
                    if (outbuffer[i] < 10)
                        txt += "0" + outbuffer[i];
                    else
                        txt += outbuffer[i].ToString("x2");
                }
                for (int i = 8; i < 14; i++)
                {
                    if (outbuffer[i] < 10)
                        txt += "0" + outbuffer[i];
                    else
                        txt += outbuffer[i].ToString("x2");
                }
                return txt;
            }
            else
            { 
                return string.Empty;
            }
        }
        /// <summary>
        /// 校准(此指令暂用调试，用户不用发此指令)
        /// </summary>
        public bool Adjust(int AValue)
        {
            int size = MAX_BUFFER_DATA_LEN;
            int len = 0;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            Array.Clear(buf, 0, size);
            Object m = null;
            // Layout of the 11-byte payload: byte 0 is 1, byte 1 is 0, bytes 2 to 5 stay zero,
            // byte 6 is 0xFF, and bytes 7 to 10 hold AValue converted with dtBIN. len goes 0, 1,
            // 2, 6, 7, 11.
            buf[len] = 0x01;
            len++;
            buf[len] = 0;
            len++;
            // 判断取值范围
            if (AValue > 9832700 || AValue < 9750000)
            {
                return false;
            }
            len += 4;
            buf[len] = 0xFF;
            len++;
            m = AValue;
            aclasencoding.ConvertData(ConvertType.ctDATATOBUFFER, DataType.dtBIN, ref m, ref buf, len, 4, 0);
            len += 4;
            return Check(30019, buf, ref outbuffer, len, 0);
        }

        public bool PrintSpeed(byte val)
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            buf[0] = val;
            return Check(20011, buf, ref outbuffer, 1, 0);
        }

        public bool PrintChroma(byte val)
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            buf[0] = val;
            return Check(20012, buf, ref outbuffer, 1, 0);
        }

        /// <summary>
        /// A null text throws at text.Length. The payload is the two header bytes followed by
        /// text.Length bytes of ASCII-converted text, so count is 2 + text.Length within the
        /// 1024-byte buffer.
        /// </summary>
        public bool SetAdvertising(string text)
        {
            int size = MAX_BUFFER_DATA_LEN;
            int len = text.Length;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            int offset = 0;
            buf[offset] = 0xAA;
            offset++;
            buf[offset] = 0x55;
            offset++;
            object t = text;
            aclasencoding.ConvertData(ConvertType.ctDATATOBUFFER, DataType.dtASC, ref t, ref buf, offset, len, 0);
            offset += len;
            return Check(20014, buf, ref outbuffer, offset, 0);
        }

        public bool AdjustPage(int value)
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            // The value is cast to ushort and only the byte returned by aclasencoding's Lo is
            // sent; CtlLight builds its payload the same way.
            buf[0] = aclasencoding.Lo((ushort)value);
            return Check(20015, buf, ref outbuffer, 1, 0);
        }
        public bool Testpage()
        {
            // Writes a fixed 8-byte sequence straight to the link, bypassing command numbers and
            // the device id.
            if (!active) return false;
            byte[] data = new byte[] { 0x1b, 0x3d, 0x01, 0x12, 0x54, 0x1b, 0x3d, 0x00 };
            return hlink.Write(data, 0,8);
        }

        public bool OpenDrawer()
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            return Check(20018, buf, ref outbuffer, 0, 0);
        }

        /// <summary>
        /// Allows up to 60 seconds and a single try for this command; the finally block restores
        /// the caller's timeout and retry count even if Check throws.
        /// </summary>
        public bool CheckOpBoxProcedureUpgrade()
        {
            int ot = hlink.timeout;
            int oret = hlink.retrycnt;
            try
            {
                hlink.timeout = 60000;
                hlink.retrycnt = 1;
                int size = MAX_BUFFER_DATA_LEN;
                byte[] buf = new byte[size];
                byte[] outbuffer = new byte[256];
                return Check(20019, buf, ref outbuffer, 0, 0);
            }
            finally
            {
                hlink.timeout = ot;
                hlink.retrycnt = oret;
            }
        }

        public bool CtlLight(int value)
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            buf[0] = aclasencoding.Lo((ushort)value);
            return Check(20020, buf, ref outbuffer, 1, 0);
        }

        public bool Reset()
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            return Check(20021, buf, ref outbuffer, 0, 0);
        }
        /// <summary>
        /// Once Check succeeds, the entity is returned without checking the result of Execute.
        /// </summary>
        public PrinterInfo ReadPrinterMSBinfo()
        {
            PrinterInfo entity = new PrinterInfo();
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            if (Check(20022, buf, ref outbuffer, 0, 0))
            {
                entity.Execute(outbuffer);
                return entity;
            }
            return null;
        }
        /// <summary>
        /// Lists the first 32 reply bytes in decimal, each followed by a comma, such as "1,0,255,";
        /// returns null when the command fails.
        /// </summary>
        public string readenableinfo() 
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            string info = "";
            if (Check(20024, buf, ref outbuffer, 0, 0))
            {
                for (int i = 0; i < 32; i++)
                {
                    info += outbuffer[i] + ",";
                }
                return info;
            }
            return null;
           
        }
        public bool SetWindLevel(byte val)
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            // Unlike UnitValue, the byte goes into the package-number argument unchanged.
            return Check(30027, buf, ref outbuffer, 0, val);
           
        }
        public bool ClearPrinterMSBinfo() 
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            return Check(20023, buf, ref outbuffer, 0, 0);
        }
        /// <summary>
        /// 进入检温液设置模式
        /// </summary>
        public bool ClearTemperatureValue()
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            return Check(30022, buf, ref outbuffer, 0, 0);
        }
        /// <summary>
        /// 进入过期设置模式
        /// </summary>
        public bool TemperatureExpiation(ushort value)
        {
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            byte hi = aclasencoding.Hi(value); 
            byte lo = aclasencoding.Lo(value);
            ushort t = (ushort)(lo * 256 + hi);
            return Check(30023, buf, ref outbuffer, 0, t);
        }
        /// <summary>
        /// 检温液-读取温度
        /// </summary>
        public TemperatureExpiation ReadTemperatureValue() 
        {
            TemperatureExpiation entity = new TemperatureExpiation();
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            if (Check(30024, buf, ref outbuffer, 0, 0))
            {
                if (entity.Execute(outbuffer))
                {
                    return entity;
                }
            }
            return null;
        }
        /// <summary>
        /// 读取操纵盒状态信息
        /// </summary>
        public OPBoxStatusInfo QueryOPBoxStatusInfo() 
        {
            OPBoxStatusInfo entity = new OPBoxStatusInfo();
            int size = MAX_BUFFER_DATA_LEN;
            byte[] buf = new byte[size];
            byte[] outbuffer = new byte[256];
            if (Check(30026, buf, ref outbuffer, 0, 0))
            {
                if (entity.Execute(outbuffer))
                {
                    return entity;
                }
            }
            return null;
        }

        /// <summary>
        /// Re-raises operator-box data from hlink with this object as the sender.
        /// </summary>
        private void hlink_onopboxevent(object sender, byte[] buffer)
        {
            if (this.onopboxevent != null)
            {
                this.onopboxevent(this, buffer);
            }
        }
        /// <summary>
        /// Re-raises receipt data from hlink with this object as the sender.
        /// </summary>
        private void hlink_onreceiptinfo(object sender, byte[] buffer)
        {
            if (this.onreceiptinfo != null)
            {
                this.onreceiptinfo(this, buffer);
            }
        }

        /// <summary>
        /// This and the two methods below write a fixed 5-byte sequence raw through Write; the
        /// result is discarded, so a write refused while inactive goes unnoticed.
        /// </summary>
        public void SetToDigitOpBoxProtocol()
        {
            byte[] buf = { 0x3C, 0x44, 0x42, 0x3E, 0x09 };
            Write(buf, 0, 5);
        }
        public void SetToOSInitiative()
        {
            byte[] buf = { 0x3C, 0x50, 0x42, 0x3E, 0x09 };
            Write(buf, 0, 5);
        }
        public void SetToOSPassivity()
        {
            byte[] buf = { 0x3C, 0x41, 0x4C, 0x3E, 0x09 };
            Write(buf, 0, 5);
        }
    }
}
