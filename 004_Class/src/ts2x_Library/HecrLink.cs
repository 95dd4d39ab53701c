/*
 * Carries framed commands to a device over a serial port or UDP and waits for its reply. Outgoing
 * data is framed by the shared Protocol object (PackageDb), and senddata routes the frame by mode.
 * For COM, the send loop polls Fterminal, which the DataReceived handler sets after Protocols has
 * split the incoming bytes into frames. For UDP, the same loop reads the reply itself and
 * validates it with CheckDb. Replies land in freceivebuf and receivelength; unsolicited frames
 * raise onopboxevent or onreceiptinfo, and device error frames raise onerror. open must run before
 * any send in UDP mode, because udpclient is created there.
 */
using System;
using System.Text;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Threading;

//------------------------------------------------------------------
namespace ts2x_Library
{
    //++++++++++++++++++++++++++++++++++
    internal class HecrLink
    {
        //++++++++++++++++++++++++++++++++++
        private const int BufLen=1024;

        //++++++++++++++++++++++++++++++++++
        private uint ACK_COMMAND=32782;
        /// <summary>
        /// ERR_COMMAND marks a device error frame, and ACK_COMMAND (the field above) is the reply
        /// that completes a wait in cmCheck and cmDownload modes.
        /// </summary>
        private uint ERR_COMMAND=32781;
        /// <summary>
        /// One framer reused by every send; its fields are overwritten on each call, and only the
        /// Commanditem overload of send takes thisLock.
        /// </summary>
        private Protocol protocol=null;
        private Protocols protocols=null;
        private SerialPort serialport=null;
        private UdpClient udpclient=null;
        /// <summary>
        /// Supplies the candidate baud rates that connection steps through with init and Next.
        /// </summary>
        private ccBaudRate ccbaudrate1=null;
        private CommunicationMode fmode=CommunicationMode.cmUDP;
        private object thisLock=new object();
        /// <summary>
        /// bccMode, bOption, bCommand and bPackageNo describe the reply the current send expects;
        /// send writes them and ReceiveData reads them on the serial event thread.
        /// </summary>
        private CommunicationControlMode bccMode=CommunicationControlMode.cmCheck;
        private ProtocolOption  bOption=ProtocolOption.poScale;
        private uint bCommand=0;
        private uint bPackageNo=0;
        private string  fip=""; 
        private int fport=5002; 
        private string  fportname="";
        private int fbaudrate=0; 
        private int  ftimeout=500;
        private int  fretrycnt=3; 
        /// <summary>
        /// Starts as a BufLen array, but ReceiveData replaces it with each parsed frame's
        /// DataBuffer, so it holds whatever frame was handled last.
        /// </summary>
        private byte[] freceivebuf=new byte[BufLen]; 
        private int receivelength=0; 
        /// <summary>
        /// Set true when the expected reply arrives: by ReceiveData for COM, or through the
        /// terminal setter. sendcomdata and sendudpdata loop until it is true.
        /// </summary>
        private bool Fterminal=false;
        private int tLen=0;
        private bool debug=false;
        /// <summary>
        /// Set by ReceiveData when an error frame with the expected option arrives; it ends the
        /// current wait inside sendcomdata.
        /// </summary>
        private bool iserrask=false;
        private bool queryisautomatic=true;
        /// <summary>
        /// isClosing and isComplete form a handshake between close and serialport_DataReceived, so
        /// the port is not closed while ReceiveData is still reading.
        /// </summary>
        private bool isClosing=false;
        private bool isComplete=true;

        //++++++++++++++++++++++++++++++++++
        public HecrLink()
        {
            // Serial settings fixed for the device: one stop bit, no parity, RTS and DTR raised;
            // baud rate and port name are applied later in open.
            protocol=new Protocol();
            protocols=new Protocols();
            serialport=new SerialPort();
            serialport.StopBits=StopBits.One;
            serialport.Parity=Parity.None;
            serialport.RtsEnable=true;
            serialport.DtrEnable=true;
            ccbaudrate1=new ccBaudRate();
        }
        //++++++++++++++++++++++++++++++++++
        ~HecrLink()
        {
            // Only drops references; the port and socket are not closed here.
            protocol=null;
            serialport=null;
            udpclient=null;
			ccbaudrate1=null;
        }

        //++++++++++++++
        public event PrintError onerror;
        public void Printerror(int errid,string txt)
        {
            // Raised only when a handler is attached, with (sender, error id, text).
            if(onerror!=null)
			{
                onerror(this,errid,txt);
			}
        }

        //++++++++++++++
        public event PrintOpBoxInfo onopboxevent;

        //++++++++++++++
        public event PrintReceiptInfo onreceiptinfo;

		//++++++++++++++
		public bool Queryisautomatic
		{
			get
			{ 
				// When false, ReceiveData skips onreceiptinfo for receipt frames.
				return queryisautomatic;
			}
			set
			{
				queryisautomatic=value;
			}
		}

		//++++++++++++++
		public int ReceiveLength
		{
			get
			{
				// Valid byte count in receivebuf for the last reply.
				return receivelength;
			}
		}

        //++++++++++++++
        public bool updateopbox(string val,int count)
        {
            // The text is encoded with the system default code page and sent without protocol
            // framing. It returns true only if a reply satisfying the current expected-reply
            // fields arrives.
            byte[] wbuf = Encoding.Default.GetBytes(val);
            if (senddata(wbuf, count))
			{
                return true;
			}
            else return false;
        }

        //++++++++++++++
        private bool senddata(byte[] wbuf,int count)
        {
            bool b=false;
            // A mode other than cmCOM or cmUDP leaves b false.
            switch (fmode)
            {
                case CommunicationMode.cmCOM:
                    b=sendcomdata(wbuf,count);
                    break;
                case CommunicationMode.cmUDP:
                    b=sendudpdata(wbuf,count);
                    break;
            }
            return b;
        }

        //++++++++++++++
        private bool senddataex(byte[] wbuf,int count)
        {
            // Fire-and-forget variant: no reply wait. It returns true whenever the write does not
            // throw, and exceptions reach the caller.
            switch (fmode)
            {
                case CommunicationMode.cmCOM:
                    if(!serialport.IsOpen)
                    {
                        serialport.Open();
                    }
                    serialport.Write(wbuf, 0, count);
                    break;
                case CommunicationMode.cmUDP:
                    udpclient.Send(wbuf,count);
                    break;
            }
            return true;
        }

        //++++++++++++++
        private void Ask(uint Cmd, uint  package, string ecrid)
        {
            // Builds a frame with no payload (ParameterIndex 0) and writes it to the serial port
            // only.
            protocol.Command=Cmd;
            protocol.PackageNo=package;
            protocol.EcrID=ecrid;
            protocol.Option=ProtocolOption.poScale;
            protocol.ParameterIndex= 0;

            Byte[] wbuf=new Byte[BufLen];
            Array.Clear(wbuf, 0, BufLen);
            int count = protocol.PackageDb(null, ref wbuf, 0);
            serialport.Write(wbuf, 0, count);
        }

        //++++++++++++++
        private void serialport_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // While close is waiting, incoming data is not read; isComplete is set so close's wait
            // loop can finish.
            if (isClosing)
            {
                isComplete = true;
                return;
            }
            isComplete = false;
            try
            {
                // Any exception from reading or parsing is swallowed so the event thread keeps
                // running.
                ReceiveData();
            }
            catch
            {
            }
            isComplete = true;
        }

        //++++++++++++++
        private void ReceiveData()
        {
            // Reads use a 10 ms timeout, and the loop ends on the first exception, normally
            // TimeoutException. Bytes therefore accumulate until the line stays quiet for about 10
            // ms.
            int rt = 10;
            Byte[] wbuf1 = new Byte[BufLen];
            bool bl=false;

            using (MemoryStream ms = new MemoryStream(BufLen))
            {
                while (true)
                {
                    try
                    {
                        Array.Clear(wbuf1, 0, BufLen);
                        serialport.ReadTimeout = rt;
                        if (serialport.IsOpen)
                        {
                            tLen = serialport.Read(wbuf1, 0, BufLen);
                            ms.Write(wbuf1, 0, tLen);
                        }
                        else break;
                    }
                    catch
                    {
                        break;
                    }
                }

                //--------------
                protocols.Clear();
                // Execute splits the collected bytes into frames; if it fails, error id 0 is
                // reported.
                bool rid = protocols.Execute(ms);
                if (rid)
                {
                    for (int i = 0; i < protocols.Count; i++)
                    {
                        // Once the expected reply is found, the remaining frames of the same batch
                        // are skipped.
                        if (bl) break;
                        Protocol p = protocols[i];
                        freceivebuf = p.DataBuffer;
                        receivelength = p.BufferLength;

                        if (p.Option == ProtocolOption.poOpBox)
						{
							// Operator-box frames with command 33536 are forwarded whatever reply
							// is being awaited.
							if (p.Command == 33536)
							{
                                if (onopboxevent != null)
								{
                                    onopboxevent(this, freceivebuf);
								}
							}
						}

						if(p.Option==ProtocolOption.poScale)
						{
							// Receipt frames with command 20487 are forwarded only while
							// Queryisautomatic is true.
							if(p.Command==20487)
							{
								if(queryisautomatic)
								{
                                    if (onreceiptinfo != null)
									{
                                        onreceiptinfo(this, freceivebuf);
									}
								}
							}
						}

                        // Frames whose option differs from the one last sent cannot raise an error
                        // flag or complete the wait.
                        if (p.Option != bOption) continue;

                        if (p.Command == ERR_COMMAND)
                        {
							iserrask=true;
                            if (receivelength > 3) 
                            {
                                if (p.DataBuffer[1]=='E')
                                {
                                    // The error id is big-endian in bytes 2 and 3 after an 'E' at
                                    // byte 1. For example, bytes 0x01 0x02 give 1*256+2 = 258.
                                    int id = p.DataBuffer[2] * 256 + p.DataBuffer[3];
                                    Printerror(id,"收款机错误信息:" + id.ToString());
                                }
                            }
                        }

						// Check and download complete on the ACK command; upload completes only on
						// a frame echoing the sent command and package number.
						switch(bccMode)
						{
							case CommunicationControlMode.cmCheck:
								if(p.Command==ACK_COMMAND)
								{
									Fterminal=true;
									bl=true;
								}
								break;
							case CommunicationControlMode.cmDownload:
								if(p.Command==ACK_COMMAND)
								{
									Fterminal=true;
									bl=true;
								}
								break;
							case CommunicationControlMode.cmUpload:
								if(p.Command==bCommand && p.PackageNo==bPackageNo)
								{
									Fterminal=true;
									bl=true;
								}
								break;
						}
					}
				}
				else 
				{
                    Printerror(0, "HecrLink ErrId:" + rid.ToString());
				}
			}
		}

		//++++++++++++++
		private bool sendcomdata(byte[] wbuf,int count)
		{
			// Each attempt opens the port if needed and writes the frame, then polls in 10 ms
			// steps until Fterminal, iserrask or ftimeout. With the defaults of 500 ms and 3
			// attempts, the worst case is about 1.5 s. DoEvents keeps the UI thread pumping while
			// the serial event thread sets the flags.
			int rt=10;
			bool bl=false;
			int rr=0;
			Fterminal=false;
			iserrask=false;
			while(!Fterminal)
			{
				if(rr>=fretrycnt)break;
				rr++;
				try
				{
					if(!serialport.IsOpen)
					{
						serialport.Open();
					}
					serialport.Write(wbuf,0,count);
					int t=0;
					while(!Fterminal)
					{
						if(iserrask)
						{
							break;
						}
                        t += rt; 
                        
						Application.DoEvents();
						Thread.Sleep(rt);
						if(t>=ftimeout)
						{
                           
							break;
						}
					}
				}
				catch
				{
					// Any exception from open or write ends the call at once, with no further
					// attempts.
					return false;
				}
			}
			bl=Fterminal;
			return bl;
		}

		//++++++++++++++
		private bool sendudpdata(byte[] wbuf,int count)
		{
			// Each attempt sends the datagram, then checks Available every 50 ms. The first
			// datagram that CheckDb accepts (return 0) is unpacked into freceivebuf and ends the
			// call. Rejected datagrams are dropped and the wait continues.
			bool bl=false;
			int rr=0;
			int tt=0;
			Fterminal=false;
			while(!Fterminal)
			{
				if(rr>=fretrycnt)
				{
					return false;
				}
				rr++;

				try
				{
					udpclient.Send(wbuf,count);
					bl=true;
				}
				catch
				{
					return false;
				}

				Array.Clear(freceivebuf, 0, BufLen);
				// Receive overwrites ep with the sender's endpoint; the local port value is only a
				// placeholder.
				IPEndPoint ep=new IPEndPoint(IPAddress.Any, fport);
				int k=0;
				while(!Fterminal)
				{
					Thread.Sleep(50);
					if(udpclient.Client.Available>0)
					{
						byte[] readbuf=udpclient.Receive(ref ep);
						tt=readbuf.Length;
						if((protocol.CheckDb(readbuf,ref freceivebuf,ref tt))==0)
						{
							receivelength=tt;
							return true;
						}
					}

					k+=50;
					// The check is strictly greater: with ftimeout 500, k reaches 550 before
					// breaking, so about 11 polls are made per attempt.
					if(k>ftimeout)
					{
						break;
					}
				}
			}
            
			return false;
		}

		//++++++++++++++
		public bool send(Commanditem e, byte[] wbuf, uint PackageNo, string Ecrid, int count, ref byte[] outbuffer, int paraindex)
		{
			// Only this overload serializes callers on thisLock.
			lock(thisLock)
			{
				return send(wbuf,e.Command,PackageNo,Ecrid,count,ref outbuffer,paraindex,e.Mode,e.Option);
			}
		}

		//++++++++++++++
		public bool sendex(Commanditem e, byte[] wbuf, uint PackageNo, string Ecrid, int count, ref byte[] outbuffer, int paraindex)
		{
			return sendex(wbuf,e.Command,PackageNo,Ecrid,count,ref outbuffer,paraindex,e.Mode,e.Option);
		}

        //++++++++++++++
        public bool send(byte[] wbuf, uint Command, uint PackageNo, string Ecrid, int count, ref byte[] outbuffer, int paraindex,
                        CommunicationControlMode ccmode, ProtocolOption option)
        {
            // The expected reply is recorded before sending, because ReceiveData may run on the
            // event thread as soon as bytes arrive.
            bOption = option;
            bccMode = ccmode;
            bCommand = Command;
            bPackageNo = PackageNo;

            protocol.Command = Command;
            protocol.PackageNo = PackageNo;
            protocol.EcrID = Ecrid;
            protocol.Option = option;

            Byte[] buf = new Byte[BufLen];
            Array.Clear(buf, 0, BufLen);
            int len = 0;
            protocol.ParameterIndex = paraindex;
            len=protocol.PackageDb(wbuf, ref buf, count);
            if (senddata(buf, len))
            {
                // The caller gets a reference to freceivebuf, not a copy; ReceiveLength gives its
                // valid length.
                outbuffer = freceivebuf;
                return true;
            }
            else return false;
        }
        //++++++++++++++
        public bool sendex(byte[] wbuf, uint Command, uint PackageNo, string Ecrid, int count, ref byte[] outbuffer, int paraindex,
                        CommunicationControlMode ccmode, ProtocolOption option)
        {
            // Frames exactly like send but leaves the expected-reply fields untouched and does not
            // wait for an answer.
            protocol.Command = Command;
            protocol.PackageNo = PackageNo;
            protocol.EcrID = Ecrid;
            protocol.Option = option;

            Byte[] buf = new Byte[BufLen];

            Array.Clear(buf, 0, BufLen);
            int len = 0;
            protocol.ParameterIndex = paraindex;
            len=protocol.PackageDb(wbuf, ref buf, count);
            
            return senddataex(buf, len);
        }

        //++++++++++++++
        public bool connection(string id)
        {
			bool bl=false;
			Byte[] wbuf=new Byte[BufLen];
            switch(fmode)
            {
                case CommunicationMode.cmCOM:
					// Baud-rate search. Current settings are saved, and timeout and retries are
					// tightened to 300 ms and 2. If the current rate is known to ccBaudRate, its
					// index*256 becomes the package number (index 3 gives 0x0300).
					int oldbaudrate=fbaudrate;
					int oldtimeout = ftimeout;
					int oldretrycnt = fretrycnt;
					uint _index = 0x0100;
					BaudRateInfo brinfo=null;

                    // Link-check command; the UDP branch sends the same value with package number
                    // 0.
                    const uint cmd = 0x80000000;
                    ccbaudrate1.init();
					ftimeout=300;
					fretrycnt=2;
					brinfo=ccbaudrate1.IndexOf(oldbaudrate);
					if(brinfo!=null)
					{
						_index=(uint)(brinfo.index*256);
					}
                    
                    Fterminal = false;

                    while (!Fterminal)
                    {
                        brinfo = ccbaudrate1.Next();
                        if(brinfo==null)
                        {
                            break;
                        }
                        else
                        {
                            // Each candidate rate needs a close and reopen, because BaudRate is
                            // applied in open only while the port is closed.
                            close();
                            fbaudrate = brinfo.baudrate;
                            open();
                            if (send(null, cmd, _index, id, 0, ref wbuf, 0, 
                                CommunicationControlMode.cmCheck, ProtocolOption.poScale))
                            {
                                bl = true;
                                break;
                            }
                        }
                    }
                    // Whether or not a rate answered, the saved rate, timeout and retry count are
                    // restored and the port is reopened at the saved rate.
                    fbaudrate=oldbaudrate;
					ftimeout=oldtimeout;
					fretrycnt=oldretrycnt;
					close();
					open();
                    break;
                case CommunicationMode.cmUDP:
					bl=send(null,0x80000000,0,id,0,ref wbuf,0,
						CommunicationControlMode.cmCheck,ProtocolOption.poScale);
                    break;
            }
            return bl;
        }

        //++++++++++++++
        public bool Write(byte[] buffer, int offset, int count)
        {
            // Raw write without framing or reply wait. In COM mode the port is not opened here,
            // and the result is whether it was open.
            switch (fmode)
            {
                case CommunicationMode.cmCOM:
                    if (serialport.IsOpen)
                    {
                        serialport.Write(buffer, offset, count);
                    }
                    return serialport.IsOpen;
                case CommunicationMode.cmUDP:
                    // The slice is copied because UdpClient.Send(bytes, count) always starts at
                    // index 0.
                    byte[] data = new byte[count];
                    Array.Copy(buffer, offset, data, 0, count);
                    int i = udpclient.Send(data, count);
                    if (i > 0) return true;
                    break;
            }
            return false;
        }

        //++++++++++++++
        public bool Write(string text)
        {
            // Unlike Write(byte[]...), this overload opens a closed serial port before writing.
            Encoding asciiEncoding = Encoding.Default;
            byte[] buffer = asciiEncoding.GetBytes(text);
            switch (fmode)
            {
                case CommunicationMode.cmCOM:
                    if (!serialport.IsOpen)
                    {
                        serialport.Open();
                    }
                    serialport.Write(buffer, 0, buffer.Length);
                    return true;
                case CommunicationMode.cmUDP:
                    int j = udpclient.Send(buffer, buffer.Length);
                    if (j > 0) return true;
                    break;
            }
            return false;
        }

        //++++++++++++++
        public void updateopbox(bool f)
        {
            // Opens with the configured port and rate if closed, but without attaching the
            // DataReceived handler that open adds.
            if (!serialport.IsOpen)
            {
                serialport.BaudRate = fbaudrate;
                serialport.PortName = fportname;
                serialport.Open();
            }
            if (f)
            {
                // The text line is sent as-is; the bool only chooses which of the two lines is
                // written.
                serialport.WriteLine("force update");
            }
            else
            {
                serialport.WriteLine("opbox update");
            }
        }

        //++++++++++++++
        public CommunicationMode mode
        {
            get { return fmode; }
            set { fmode = value; }
        }

        //++++++++++++++
        public string ip
        {
            get { return fip; }
            set { fip = value; }
        }

        //++++++++++++++
        public int port
        {
            get { return fport; }
            set { fport = value; }
        }

        //++++++++++++++
        public string portname
        {
            get { return fportname; }
            set { fportname = value; }
        }

        //++++++++++++++
        public int baudrate
        {
            get { return fbaudrate; }
            set { fbaudrate = value; }
        }

        //++++++++++++++
        public int timeout
        {
            get { return ftimeout; }
            set { ftimeout = value; }
        }

        //++++++++++++++
        public int retrycnt
        {
            get { return fretrycnt; }
            set { fretrycnt = value; }
        }

        //++++++++++++++
        public byte[] receivebuf
        {
            get { return freceivebuf; }
        }

        //++++++++++++++
        public bool terminal
        {
            // Write-only; setting true ends a pending sendcomdata or sendudpdata wait at its next
            // check.
            set { Fterminal = value; }
        }

        //++++++++++++++
        public bool Debug
        {
            get { return debug; }
            set { debug = value; }
        }

        //++++++++++++++
        public bool open()
        {
            // In COM mode, a port that is already open is left unchanged and still yields true.
            try
            {
                switch (fmode)
                {
                    case CommunicationMode.cmCOM:
                        if (!serialport.IsOpen)
                        {
                            isClosing = false;
                            isComplete = true;
                            // The handler is attached before Open so data arriving right after
                            // opening is caught; it is detached again if Open fails.
                            serialport.DataReceived += new SerialDataReceivedEventHandler(serialport_DataReceived);                           
                            serialport.BaudRate = fbaudrate;
                            serialport.PortName = fportname;

                            try
                            {
                                serialport.Open();
                                // Clears stale input so ReceiveData parses only bytes that arrive
                                // after this point.
                                serialport.DiscardInBuffer();
                            }
                            catch
                            {
                                serialport.DataReceived -= new SerialDataReceivedEventHandler(serialport_DataReceived);
                                return false;
                            }

                        }
                        break;

                    case CommunicationMode.cmUDP:
                        // A new client is created on every UDP open; any exception, such as a bad
                        // address, yields false.
                        udpclient = new UdpClient();
                        udpclient.Connect(fip, fport);
                        break;
                }
                return true;
            }
            catch
            {
                return false;
            }

        }

        //++++++++++++++
        public void close()
        {
            switch (fmode)
            {
                case CommunicationMode.cmCOM:
                    // Setting isClosing makes any new DataReceived call return at once. The loop
                    // then pumps messages until a running ReceiveData finishes, and only after
                    // that is the handler removed and the port closed.
                    isClosing = true;
                    while (!isComplete) 
                        Application.DoEvents();

                    // A new delegate removes the earlier one because delegates compare equal by
                    // target and method.
                    serialport.DataReceived -= new SerialDataReceivedEventHandler(serialport_DataReceived);
                    serialport.Close();
                    break;
                case CommunicationMode.cmUDP:
                    // Requires that open created udpclient beforehand.
                    udpclient.Close();
                    break;
            }
        }

    }
}
