/*
 * Builds 261-byte command blocks, exchanges them with a device over a serial port or UDP, and
 * drives a paged file transfer through them. protocolpecr packs a block into a 301-byte frame of
 * 7-bit bytes and unpacks and sum-checks replies. pecr fills each block (type, address, payload,
 * 16-bit sum at 259/260), packs it only in COM mode, and passes it to execute, which sends it,
 * retries, and polls until a reply unpacks. In COM mode, connect uses brclass to try one baud rate
 * after another. Programme opens a pecr, connects, sends a header page, then file pages from
 * offset 0x2000, then the file sum.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;

namespace ts2x_Library {
 internal class protocolpecr {
  private const int package_db_len = 301;
  /// <summary>
  /// Splits the 261-byte block into 7-byte groups. Each byte's low 7 bits go to its slot and its
  /// top bit goes into the group's eighth byte. Example: i=10 gives group 1, index 3, so the data
  /// goes to db[12] and its high bit to bit 3 of db[16]. The 37 groups fill db[1..296]. Bytes 259
  /// and 260 go to 297 and 298, with their high bits in 299. The frame starts with 3 and ends with
  /// 4.
  /// </summary>
  public bool package(byte[] buffer, out byte[] outbuffer) {
   byte[] db = new byte[package_db_len];
   int i;
   Array.Clear(db, 0, package_db_len);
   db[0] = 3;
   db[300] = 4;
   for (i = 0; i < 259; i++) {
    int grp = i / 7;
    int index = i % 7;
    db[grp * 8 + index + 1] = (byte)(buffer[i] & 0x7F);
    if ((buffer[i] & 0x80) > 0) db[grp * 8 + 8] |= (byte)(1 << index);
   }
   db[297] = buffer[259];
   db[298] = buffer[260];
   if ((db[297] & 0x80) > 0) db[299] |= 1;
   if ((db[298] & 0x80) > 0) db[299] |= 0x02;
   // Sets bit 7 on every byte between the markers, so only the 3 and 4 frame bytes have it clear.
   // The receiver masks it off with 0x7F.
   for (i = 1; i < 300; i++) db[i] |= 0x80;
   outbuffer = db;
   return true;
  }
  /// <summary>
  /// mode says which reply shape to expect. For cmDownload, the reply is accepted only if its first
  /// byte is 2. For cmUpload, it reverses package and accepts the reply only if the stored sum
  /// matches.
  /// </summary>
  public bool unpackage(communicationOption mode, byte[] buffer, out byte[] outbuffer, int count) {
   byte[] db = new byte[package_db_len];
   int i;
   Array.Clear(db, 0, package_db_len);
   outbuffer = null;
   switch (mode) {
   case communicationOption.cmDownload:
    db[0] = buffer[0];
    outbuffer = db;
    if (buffer[0] == 2) return true;
    return false;
   case communicationOption.cmUpload:
    // A frame shorter than 301 bytes is rejected before any index into it.
    if (count < package_db_len) return false;
    for (i = 0; i < 259; i++) {
     int grp = i / 7;
     int index = i % 7;
     db[i] = (byte)(buffer[grp * 8 + index + 1] & 0x7F);
     if ((buffer[grp * 8 + 8] >> index & 1) > 0) db[i] |= 0x80;
    }
    db[259] = (byte)(buffer[297] & 0x7F);
    db[260] = (byte)(buffer[298] & 0x7F);
    if ((buffer[299] & 1) > 0) db[259] |= 0x80;
    if ((buffer[299] & 2) > 0) db[260] |= 0x80;
    ushort sum = 0;
    for (i = 0; i < 259; i++) sum += db[i];
    // The sum is stored low byte first: db[259] is the low byte and db[260] the high byte,
    // matching the Lo/Hi order pecr uses when sending.
    ushort bucs_sum = (ushort)(db[260] * 0x100 + db[259]);
    outbuffer = db;
    if (sum == bucs_sum) return true;
    return false;
   default:
    return false;
   }
  }
  /// <summary>
  /// Adds bytes 0..258 (type, two address bytes, 256 payload bytes). The ushort result wraps modulo
  /// 65536.
  /// </summary>
  public ushort checksum(ref byte[] buffer) {
   int i;
   ushort result = 0;
   for (i = 0; i < 259; i++) {
    result += buffer[i];
   }
   return result;
  }
 }
 /// <summary>
 /// Pairs a baud rate with a flag that marks whether connect has already tried it.
 /// </summary>
 internal class brinfo {
  private int baudrate;
  private bool ischeck;
  public brinfo(int value, bool chk) {
   baudrate = value;
   ischeck = chk;
  }
  public int BaudRate {
   get {
    return baudrate;
   }
   set {
    baudrate = value;
   }
  }
  public bool IsCheck {
   get {
    return ischeck;
   }
   set {
    ischeck = value;
   }
  }
 }
 internal class brclass {
  private List<brinfo> brBuffer;
  /// <summary>
  /// Clears every tried flag so the next scan starts again from the first rate.
  /// </summary>
  public void Init() {
   int i;
   for (i = 0; i < brBuffer.Count; i++) {
    brBuffer[i].IsCheck = false;
   }
  }
  public brclass() {
   brBuffer = new List<brinfo>();
   brBuffer.Add(new brinfo(9600, false));
   brBuffer.Add(new brinfo(115200, false));
   brBuffer.Add(new brinfo(19200, false));
   brBuffer.Add(new brinfo(38400, false));
   brBuffer.Add(new brinfo(57600, false));
  }
  /// <summary>
  /// Returns the first untried rate in list order (9600, 115200, 19200, 38400, 57600), or null once
  /// all have been tried. The caller must set IsCheck itself, or the same entry comes back again.
  /// </summary>
  public brinfo next() {
   int i;
   for (i = 0; i < brBuffer.Count; i++) {
    if (brBuffer[i].IsCheck == false) {
     return brBuffer[i];
    }
   }
   return null;
  }
 }
 internal class pecr {
  private const int package_db_len = 301;
  private const int package_db_d_len = 261;
  private const int BufLen = 1024;
  public event PrintError onlog {
   [MethodImpl(MethodImplOptions.Synchronized)]
   add {
    logHandler += value;
   }
   [MethodImpl(MethodImplOptions.Synchronized)]
   remove {
    logHandler -= value;
   }
  }
  private void PrintLog(string text) {
   if (logHandler != null) {
    logHandler(this, 0, text);
   }
  }
  /// <summary>
  /// Writes the first count bytes to the log as space-separated two-digit hex.
  /// </summary>
  private void PrintBuffer(byte[] buffer, int count) {
   string instr = "";
   int i;
   for (i = 0; i < count; i++) {
    instr = instr + " " + buffer[i].ToString("X2");
   }
   PrintLog(instr);
  }
  private protocolpecr protocol = null;
  private Protocols protocols = new Protocols();
  /// <summary>
  /// Selects the transport for open, close and execute. The cmDownload and cmUpload values of the
  /// same enum are used separately as reply-shape flags.
  /// </summary>
  private communicationOption mode = communicationOption.cmUDP;
  private string commname = "com1";
  private int baudrate = 9600;
  private string host = "";
  private int port = 5001;
  private SerialPort port1 = null;
  private UdpClient udp1 = null;
  private bool active = false;
  /// <summary>
  /// timeout is in milliseconds and bounds the polling for each send. retrycnt is the number of
  /// sends before giving up.
  /// </summary>
  private int timeout = 500;
  private int retrycnt = 3;
  /// <summary>
  /// Set false at the start of each exchange. abort sets it true, which makes the polling and retry
  /// loops exit with failure.
  /// </summary>
  private bool terminal = false;
  private Aclasencode encoding = null;
  private brclass br1 = null;
  private PrintError logHandler = null;
  public pecr() {
   encoding = new Aclasencode();
   protocol = new protocolpecr();
   port1 = new SerialPort();
   udp1 = new UdpClient();
   br1 = new brclass();
  }
  ~pecr() {
   close();
   encoding = null;
   protocol = null;
   port1.Dispose();
   port1 = null;
   udp1.Close();
   udp1 = null;
   br1 = null;
  }
  public int TimeOut {
   get {
    return timeout;
   }
   set {
    timeout = value;
   }
  }
  public int RetryCount {
   get {
    return retrycnt;
   }
   set {
    retrycnt = value;
   }
  }
  public bool Active {
   get {
    return active;
   }
  }
  public communicationOption Mode {
   get {
    return mode;
   }
   set {
    mode = value;
   }
  }
  public string CommName {
   get {
    return commname;
   }
   set {
    commname = value;
   }
  }
  public int BaudRate {
   get {
    return baudrate;
   }
   set {
    baudrate = value;
   }
  }
  public int Port {
   get {
    return port;
   }
   set {
    port = value;
   }
  }
  public string Host {
   get {
    return host;
   }
   set {
    host = value;
   }
  }
  /// <summary>
  /// Any exception is swallowed, so a failed open leaves Active false. Callers must check Active or
  /// the later exchange result.
  /// </summary>
  public void open() {
   try {
    active = false;
    switch (mode)
    {
     case communicationOption.cmCOM:
     port1.PortName = commname;
     port1.BaudRate = baudrate;
     if (!port1.IsOpen) {
      port1.Open();
     }
     active = port1.IsOpen;
     break;
     case communicationOption.cmUDP:
     // Replaces the client when its socket is null, so the device can be reopened after close has
     // closed udp1.
     if (udp1.Client == null) udp1 = new UdpClient();
     udp1.Connect(host, port);
     active = true;
     break;
    }
   } catch {
   }
  }
  public void close() {
   switch (mode)
   {
    case communicationOption.cmCOM:
    port1.Close();
    active = port1.IsOpen;
    break;
    case communicationOption.cmUDP:
    active = false;
    break;
   }
   // The UdpClient is closed in both modes.
   udp1.Close();
  }
  /// <summary>
  /// The mode parameter here is the reply-shape flag, not the transport. Each retry writes the
  /// frame again. Reads use a 10 ms timeout, and everything received is kept in rxms until a frame
  /// parses.
  /// </summary>
  private bool WriteComm(communicationOption mode, byte[] wbuf, out byte[] desbuf, int count) {
   byte[] readBytes = new byte[BufLen];
   int readTimeout = 10;
   int retryCount = 0;
   port1.ReadTimeout = readTimeout;
   Array.Clear(readBytes, 0, BufLen);
   desbuf = null;
   terminal = false;
   while (terminal == false) {
    if (retryCount >= retrycnt) {
     return false;
    }
    retryCount++;
    try {
     port1.Write(wbuf, 0, count);
    } catch {
     return false;
    }
    int time = 0;
    MemoryStream rxms = new MemoryStream(BufLen);
    try
    {
     while (terminal == false)
     {
      time += readTimeout;
      // Keeps reading until a read throws, normally on the 10 ms timeout, so each pass collects
      // whatever has arrived so far.
      while (true)
      {
       try
       {
        port1.ReadTimeout = readTimeout;
        int bytesCount = port1.Read(readBytes, 0, BufLen);
        rxms.Write(readBytes, 0, bytesCount);
       }
       catch { break; }
      }
      protocols.Clear();
      // Parses the whole accumulated stream each pass. Only frames whose first data byte is 2 or 3
      // go to unpackage, and the first one that passes ends the call with success.
      if (protocols.Execute(rxms))
      {
       int i;
       for (i = 0; i < protocols.Count; i++)
       {
        Protocol pr = protocols[i];
        if (pr.BufferLength > 0)
        {
         if (pr.DataBuffer[0] == 2 || pr.DataBuffer[0] == 3)
         {
          if (protocol.unpackage(mode, pr.DataBuffer, out desbuf, pr.BufferLength)) return true;
         }
        }
       }
      }
      // time counts 10 ms per pass regardless of how long the reads actually took. With timeout
      // 500, a send gets at most 50 passes before the next retry.
      if (time >= timeout) break;
     }
    }
    finally { if (rxms != null) rxms.Dispose(); }
   }
   return false;
  }
  /// <summary>
  /// Sends the unpacked block as one datagram, then polls every 10 ms. Each received datagram is
  /// unpacked whole. With timeout 500, j reaches 510 before the loop stops, so a send gets 51
  /// polls.
  /// </summary>
  private bool WriteUdp(communicationOption mode, byte[] wbuf, out byte[] desbuf, int count) {
   int i = 0;
   byte[] db = new byte[BufLen];
   desbuf = null;
   terminal = false;
   while (terminal == false) {
    if (i >= retrycnt) {
     return false;
    }
    i++;
    try {
     udp1.Send(wbuf, count);
    } catch {
     return false;
    }
    Array.Clear(db, 0, BufLen);
    IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, port);
    int j = 0;
    while (terminal == false) {
     Thread.Sleep(10);
     if (udp1.Client.Available > 0) {
      byte[] rs = udp1.Receive(ref RemoteIpEndPoint);
      if (protocol.unpackage(mode, rs, out desbuf, rs.Length) == true) {
       return true;
      }
     }
     j += 10;
     if (j > timeout) break;
    }
   }
   return false;
  }
  /// <summary>
  /// commflag picks the transport and dbflag picks how the reply is validated. An unknown transport
  /// returns false with outbuffer null.
  /// </summary>
  private bool execute(communicationOption commflag, byte[] buffer, out byte[] outbuffer, int count, communicationOption dbflag) {
   outbuffer = null;
   switch (commflag)
   {
    case communicationOption.cmCOM:
    return WriteComm(dbflag, buffer, out outbuffer, count);
    case communicationOption.cmUDP:
    return WriteUdp(dbflag, buffer, out outbuffer, count);
   }
   return false;
  }
  public void abort() {
   terminal = true;
  }
  /// <summary>
  /// Sums every byte of the stream from position 0 into a wrapping ushort. It leaves the stream
  /// position at the end of what was read.
  /// </summary>
  public ushort GetCheckSum(FileStream ms) {
   ushort cs = 0;
   ms.Position = 0;
   byte[] s = new byte[ms.Length];
   int count;
   count = ms.Read(s, 0, (int)ms.Length);
   int i;
   for (i = 0; i < count; i++) {
    cs += s[i];
   }
   return cs;
  }
  /// <summary>
  /// Block layout: 0x0E, 0x01, 0x00, id in bytes 3..6, current date and time in 7..12, then an
  /// index for the configured baud rate in byte 13. An unlisted rate encodes as index 0.
  /// </summary>
  public bool connect(uint id) {
   byte[] db = new byte[package_db_len];
   byte[] tmpdb = new byte[package_db_len];
   byte[] buf;
   int count = 0;
   int cursor = 0;
   db[cursor] = 0x0E;
   cursor++;
   db[cursor] = 0x01;
   cursor++;
   db[cursor] = 0x00;
   cursor++;
   object obj = id;
   encoding.ConvertData(ConvertType.ctDATATOBUFFER, DataType.dtBIN, ref obj, ref db, cursor, 4, 0);
   cursor += 4;
   object now = DateTime.Now;
   encoding.ConvertData(ConvertType.ctDATATOBUFFER, DataType.dtDATETIME, ref now, ref db, cursor, 6, 0);
   cursor += 6;
   byte baud_index = 0;
   switch (baudrate)
   {
    case 9600:
    baud_index = 0;
    break;
    case 19200:
    baud_index = 1;
    break;
    case 38400:
    baud_index = 2;
    break;
    case 57600:
    baud_index = 3;
    break;
    case 115200:
    baud_index = 4;
    break;
   }
   db[cursor] = baud_index;
   cursor++;
   ushort cs = protocol.checksum(ref db);
   db[259] = encoding.Lo(cs);
   db[260] = encoding.Hi(cs);
   if (mode == communicationOption.cmCOM) {
    // In COM mode, retrycnt is lowered to 2 during the scan. Each untried rate is opened and gets
    // one connect exchange. On success the port is reopened at the original rate. When every rate
    // has failed, the saved values are restored and the call returns false.
    if (!protocol.package(db, out tmpdb)) return false;
    count = package_db_len;
    br1.Init();
    int oldbr = baudrate;
    int oldrc = retrycnt;
    retrycnt = 2;
    while (true) {
     brinfo temp = br1.next();
     if (temp == null) {
      retrycnt = oldrc;
      baudrate = oldbr;
      return false;
     }
     temp.IsCheck = true;
     close();
     baudrate = temp.BaudRate;
     open();
     if (execute(mode, tmpdb, out buf, count, communicationOption.cmDownload)) {
      close();
      retrycnt = oldrc;
      baudrate = oldbr;
      open();
      return true;
     }
    }
   }
   else {
    // Over UDP the block goes unpacked: only its 261 data bytes are sent.
    tmpdb = db;
    count = package_db_d_len;
    return execute(mode, tmpdb, out buf, count, communicationOption.cmDownload);
   }
  }
  /// <summary>
  /// Same framing as connect, with command byte 0x02 and only the id after the header.
  /// </summary>
  public bool disconnect(uint id) {
   byte[] db = new byte[package_db_len];
   byte[] tmpdb = new byte[package_db_len];
   byte[] buf;
   int count = 0;
   int cursor = 0;
   db[cursor] = 0x0E;
   cursor++;
   db[cursor] = 0x02;
   cursor++;
   db[cursor] = 0x00;
   cursor++;
   object obj = id;
   encoding.ConvertData(ConvertType.ctDATATOBUFFER, DataType.dtBIN, ref obj, ref db, cursor, 4, 0);
   cursor += 4;
   ushort cs = protocol.checksum(ref db);
   db[259] = encoding.Lo(cs);
   db[260] = encoding.Hi(cs);
   if (mode == communicationOption.cmCOM) {
    if (!protocol.package(db, out tmpdb)) return false;
    count = package_db_len;
   }
   else {
    tmpdb = db;
    count = package_db_d_len;
   }
   return execute(mode, tmpdb, out buf, count, communicationOption.cmDownload);
  }
  /// <summary>
  /// buffer must hold at least 256 bytes. Exactly bytes 0..255 are copied to db[3..258].
  /// </summary>
  public bool download(byte dt, ushort addr, byte[] buffer) {
   byte[] db = new byte[package_db_len];
   byte[] tmpdb = new byte[package_db_len];
   byte[] buf;
   int count = 0;
   db[0] = dt;
   db[1] = encoding.Lo(addr);
   db[2] = encoding.Hi(addr);
   int i;
   for (i = 0; i < 256; i++) {
    db[3 + i] = buffer[i];
   }
   ushort cs = protocol.checksum(ref db);
   db[259] = encoding.Lo(cs);
   db[260] = encoding.Hi(cs);
   if (mode == communicationOption.cmCOM) {
    if (!protocol.package(db, out tmpdb)) return false;
    count = package_db_len;
   }
   else {
    tmpdb = db;
    count = package_db_d_len;
   }
   return execute(mode, tmpdb, out buf, count, communicationOption.cmDownload);
  }
  /// <summary>
  /// databuffer is optional; when given it should hold at most 256 bytes so it stays within the
  /// payload area before the sum. On success, buffer receives the 261-byte unpacked reply.
  /// </summary>
  public bool upload(byte dt, ushort addr, out byte[] buffer, byte[] databuffer) {
   byte[] db = new byte[package_db_len];
   byte[] tmpdb = new byte[package_db_len];
   int count = 0;
   buffer = null;
   Array.Clear(db, 0, package_db_len);
   db[0] = dt;
   db[1] = encoding.Lo(addr);
   db[2] = encoding.Hi(addr);
   int i;
   if (databuffer != null) {
    for (i = 0; i < databuffer.Length; i++) {
     db[3 + i] = databuffer[i];
    }
   }
   ushort cs = protocol.checksum(ref db);
   db[259] = encoding.Lo(cs);
   db[260] = encoding.Hi(cs);
   if (mode == communicationOption.cmCOM) {
    if (!protocol.package(db, out tmpdb)) return false;
    count = package_db_len;
   }
   else {
    tmpdb = db;
    count = package_db_d_len;
   }
   return execute(mode, tmpdb, out buffer, count, communicationOption.cmUpload);
  }
 }
 internal class Programme {
  private void Printchange(int max, int value) {
   if (onchange != null) {
    onchange(this, max, value);
   }
  }
  /// <summary>
  /// Page count is the ceiling of (file length - 0x2000) / 256. Example: a file of 0x2000 + 600
  /// bytes gives 600 / 256 = 2 remainder 88, so 3 pages. A short last read leaves the rest of the
  /// cleared page as zeros.
  /// </summary>
  public bool Downloadfile(string filename, string portname) {
   int pagelen = 256;
   byte[] buffer = new byte[pagelen];
   Aclasencode encoding = new Aclasencode();
   pecr dev = new pecr();
   FileStream fs = null;
   try {
    FileInfo info = new FileInfo(filename);
    fs = info.Open(FileMode.Open, FileAccess.Read, FileShare.Read);
    int count = 0;
    if ((fs.Length - 0x2000) % pagelen == 0) count = (int)(fs.Length - 0x2000) / pagelen;
    else count = (int)((fs.Length - 0x2000) / pagelen + 1);
    dev.CommName = portname;
    dev.BaudRate = 115200;
    dev.TimeOut = 500;
    dev.RetryCount = 3;
    dev.Mode = communicationOption.cmCOM;
    dev.open();
    if (!dev.connect(1234)) {
     return false;
    }
    Array.Clear(buffer, 0, pagelen);
    // Header page sent to address 0 before any file data.
    buffer[0] = (byte)'f';
    buffer[1] = 0xFE;
    if (!dev.download(15, 0, buffer)) {
     return false;
    }
    int i = 0;
    for (i = 0; i < count; i++) {
     Array.Clear(buffer, 0, pagelen);
     fs.Position = i * pagelen + 0x2000;
     fs.Read(buffer, 0, pagelen);
     // Data pages go to addresses 32 upward, one per 256-byte page, and progress is reported as
     // (total, done).
     int j = 32 + i;
     if (!dev.download(15, (ushort)j, buffer)) {
      return false;
     }
     Printchange(count, i + 1);
    }
    // The sum covers the whole file, including the first 0x2000 bytes that are not sent. It is
    // sent as a final page to address 1.
    ushort cs = dev.GetCheckSum(fs);
    Array.Clear(buffer, 0, pagelen);
    buffer[0] = encoding.Lo(cs);
    buffer[1] = encoding.Hi(cs);
    if (!dev.download(15, 1, buffer)) {
     return false;
    }
    return true;
   } finally {
    // Runs on every exit, including early false returns, so the file and the device port are
    // always closed.
    if (fs != null) fs.Close();
    dev.close();
    dev = null;
   }
  }
  public Programmeevent onchange = null;
 }
}
