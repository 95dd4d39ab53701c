// Stand-in for the TS2X scale: the OP box (weighing module), label printer, LCD second display, drawer and light.
// It is a device, not part of the product. It answers HecrLink's packets (0xAA scale / 0xAB OP box header, command,
// package number, body with CRC16) on UDP at this machine's loopback, port 5002 (HecrLink's port) or the first argument,
// from its own state. The weight on the platter, in grams, comes from standard input (one number a line);
// "battery <volts>" and "mains" set the power source, "take" takes the printed label. Every command and its effect is written to standard output.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ScaleDevice
{
    static class Program
    {
        private const int Capacity = 15000;            // grams
        private const int ZeroRange = Capacity / 50;   // zeroing allowed within 2% of the capacity
        private const uint Acknowledge = 0x800E;
        private const uint Error = 0x800D;

        private static readonly object stateLock = new object();
        private static int platter = 0;
        private static int zeroOffset = 0;
        private static int tare = 0;
        private static int tareMode = 0;               // 0 none, 1 weighed tare, 2 pretare
        private static double batteryVolts = 0;        // 0: on mains
        private static byte receiptType = 0;
        private static int labelFormats = 0;             // a bit for each label number that has a format
        private static int labelsPrinted = 0;
        private static bool labelWaiting = false;      // a printed label not yet taken
        private static DateTime counterStart = DateTime.Today;
        private static bool factoryMode = false;
        private static bool safeLocked = true;
        private static int gravity = 9794000;          // 1e-6 m/s²
        private static int precision = 3;
        private static int temperatureMode = 0;
        private static int temperaturePoints = 0;
        private static readonly MemoryStream labelContent = new MemoryStream();
        private static string lastLabel = null;
        private static MemoryStream raster = null;
        private static int rasterLength = 0;
        private static string rasterSize = "";

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5002;
            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            Console.WriteLine("ScaleDevice stand-in listening on udp 127.0.0.1:" + port);
            new Thread(ReadInput) { IsBackground = true }.Start();
            while (true)
            {
                IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                byte[] data = udp.Receive(ref sender);
                byte[] answer;
                lock (stateLock)
                {
                    answer = Receive(data);
                }
                if (answer != null)
                {
                    udp.Send(answer, answer.Length, sender);
                }
            }
        }

        private static void ReadInput()
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(' ');
                int grams;
                lock (stateLock)
                {
                    if (int.TryParse(words[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out grams))
                    {
                        platter = grams;
                        Console.WriteLine("platter: " + grams + " g");
                    }
                    else if (words[0] == "battery" && words.Length > 1)
                    {
                        batteryVolts = double.Parse(words[1], CultureInfo.InvariantCulture);
                        Console.WriteLine("power: battery " + batteryVolts.ToString(CultureInfo.InvariantCulture) + " V");
                    }
                    else if (words[0] == "take")
                    {
                        labelWaiting = false;
                        Console.WriteLine("label taken");
                    }
                    else if (words[0] == "mains")
                    {
                        batteryVolts = 0;
                        Console.WriteLine("power: mains");
                    }
                }
            }
        }

        #region packets
        private static ushort Crc16(byte[] data, int offset, int count)
        {
            ushort crc = 0;
            for (int i = offset; i < offset + count; i++)
            {
                crc ^= (ushort)(data[i] << 8);
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                }
            }
            return crc;
        }

        private static byte[] Packet(byte header, byte[] ecr, uint command, uint package, byte[] body)
        {
            byte[] packet = new byte[13 + body.Length + (body.Length > 0 ? 2 : 0)];
            packet[0] = header;
            Array.Copy(ecr, 0, packet, 1, 4);
            packet[5] = (byte)(command >> 8);
            packet[6] = (byte)command;
            packet[7] = (byte)(package >> 8);
            packet[8] = (byte)package;
            packet[10] = (byte)(body.Length >> 8);
            packet[11] = (byte)body.Length;
            for (int i = 0; i < 12; i++)
            {
                packet[12] += packet[i];
            }
            if (body.Length > 0)
            {
                body.CopyTo(packet, 13);
                ushort crc = Crc16(body, 0, body.Length);
                packet[13 + body.Length] = (byte)(crc >> 8);
                packet[14 + body.Length] = (byte)crc;
            }
            return packet;
        }

        private static byte[] Receive(byte[] data)
        {
            if (data.Length < 13 || (data[0] != 0xAA && data[0] != 0xAB))
            {
                Raw(data);
                return null;
            }
            byte check = 0;
            for (int i = 0; i < 12; i++)
            {
                check += data[i];
            }
            int length = data[10] * 256 + data[11];
            if (check != data[12] || data.Length < 13 + length + (length > 0 ? 2 : 0)
                || (length > 0 && Crc16(data, 13, length) != data[13 + length] * 256 + data[14 + length]))
            {
                Console.WriteLine("broken packet of " + data.Length + " bytes");
                return null;
            }
            byte[] ecr = data.Skip(1).Take(4).ToArray();
            uint command = (uint)(data[5] * 256 + data[6]);
            uint package = (uint)(data[7] * 256 + data[8]);
            byte[] body = data.Skip(13).Take(length).ToArray();
            uint reply = Acknowledge;
            byte[] answer = Execute(command, package, data[9], body, ref reply);
            if (answer == null)
            {
                return null;
            }
            return Packet(data[0], ecr, reply, package, answer);
        }
        #endregion

        #region commands
        private static byte[] Refuse(ref uint reply, string what)
        {
            Console.WriteLine(what + " refused");
            reply = Error;
            return new byte[] { 0, (byte)'E', 0, 1 };
        }

        private static byte[] Word(int value)
        {
            return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        private static byte[] Signed(int value)
        {
            byte[] word = Word(Math.Abs(value));
            if (value < 0)
            {
                word[0] |= 0x80;
            }
            return word;
        }

        private static byte Bcd(int value)
        {
            return (byte)(value / 10 * 16 + value % 10);
        }

        // the commands that carry a 16-bit value do so in the package number, low byte first
        private static int Swapped(uint package)
        {
            return (int)((package & 0xFF) << 8 | package >> 8);
        }

        private static byte[] Execute(uint command, uint package, byte parameter, byte[] body, ref uint reply)
        {
            int gross = platter - zeroOffset;
            int net = gross - tare;
            switch (command)
            {
                case 0x8000:
                    Console.WriteLine("connected");
                    break;
                case 0x4001:
                    Console.WriteLine("clock set to " + string.Concat(body.Take(6).Select(b => b.ToString("x2"))));
                    break;
                case 0x5001:
                case 0x5002:
                    if (command == 0x5001)
                    {
                        labelFormats |= 1 << parameter;
                    }
                    Console.WriteLine((command == 0x5001 ? "label format" : "label map") + " " + parameter + " package " + package + ": " + body.Length + " bytes");
                    break;
                case 0x5004:
                    if (package == 0)
                    {
                        labelContent.SetLength(0);
                    }
                    labelContent.Write(body, 0, body.Length);
                    break;
                case 0x5008:
                    lastLabel = Label(labelContent.ToArray());
                    labelsPrinted++;
                    labelWaiting = true;
                    Console.WriteLine("label printed: " + lastLabel);
                    break;
                case 0x5005:
                    if (lastLabel == null)
                    {
                        return Refuse(ref reply, "reprint");
                    }
                    labelsPrinted++;
                    labelWaiting = true;
                    Console.WriteLine("label reprinted: " + lastLabel);
                    break;
                case 0x5006:
                    Console.WriteLine("form feed " + body[0]);
                    break;
                case 0x5007:
                    reply = command;
                    byte flag = (byte)((labelWaiting ? 0x02 : 0) | (gross > Capacity ? 0x08 : 0) | (batteryVolts > 0 && batteryVolts < 11.0 ? 0x80 : 0));
                    int millivolts = (int)Math.Round(batteryVolts * 1000);
                    return new byte[] { flag, receiptType, (byte)labelFormats, 0, 0, (byte)(millivolts >> 8), (byte)millivolts, (byte)(batteryVolts > 0 ? 0x02 : 0) };
                case 0x500A:
                    receiptType = body[0];
                    Console.WriteLine("receipt type " + receiptType);
                    break;
                case 0x500B:
                    Console.WriteLine("print speed " + body[0]);
                    break;
                case 0x500C:
                    Console.WriteLine("print chroma " + body[0]);
                    break;
                case 0x500D:
                    for (int i = 0; i + 1 < body.Length && body[i] > 0; i += body[i] + 1)
                    {
                        Console.WriteLine("LCD " + body[i + 1] + ": " + Encoding.ASCII.GetString(body, i + 2, Math.Min(body[i] - 1, body.Length - i - 2)));
                    }
                    return null;
                case 0x500E:
                    Console.WriteLine("advertising: " + Encoding.ASCII.GetString(body, 2, body.Length - 2));
                    break;
                case 0x500F:
                    Console.WriteLine("page adjusted " + body[0]);
                    break;
                case 0x5012:
                    Console.WriteLine("drawer opened");
                    break;
                case 0x5013:
                    Console.WriteLine("OP box program checked");
                    break;
                case 0x5014:
                    Console.WriteLine("light " + (body[0] == 0 ? "off" : "on"));
                    break;
                case 0x5015:
                    zeroOffset = platter;
                    tare = 0;
                    tareMode = 0;
                    Console.WriteLine("scale reset");
                    break;
                case 0x5016:
                    reply = command;
                    return new byte[] { (byte)labelsPrinted, Bcd(counterStart.Year % 100), Bcd(counterStart.Month), Bcd(counterStart.Day), 0, 0, 0 };
                case 0x5017:
                    labelsPrinted = 0;
                    counterStart = DateTime.Today;
                    Console.WriteLine("printer counter cleared");
                    break;
                case 0x5018:
                    reply = command;
                    return Enumerable.Range(0, 32).Select(i => (byte)(i < 8 ? 1 : 0)).ToArray();
                case 0x6001:
                    if (gross <= 0)
                    {
                        return Refuse(ref reply, "tare");
                    }
                    tare = gross;
                    tareMode = 1;
                    Console.WriteLine("tare: " + tare + " g");
                    break;
                case 0x6002:
                    if (tare != 0 || Math.Abs(gross) > ZeroRange)
                    {
                        return Refuse(ref reply, "zero");
                    }
                    zeroOffset = platter;
                    Console.WriteLine("zero: zero point at " + zeroOffset + " g");
                    break;
                case 0x6003:
                    reply = command;
                    byte status = (byte)((gross > Capacity ? 0x08 : 0) | 0x01);
                    byte[] weight = new byte[] { status, (byte)tareMode, 1, 3 }.Concat(Signed(net)).ToArray();
                    return tareMode == 0 ? weight : weight.Concat(Signed(tare)).Concat(Signed(gross)).ToArray();
                case 0x6004:
                    if (package > Capacity)
                    {
                        return Refuse(ref reply, "pretare " + package);
                    }
                    tare = (int)package;
                    tareMode = tare == 0 ? 0 : 2;
                    Console.WriteLine("pretare: " + tare + " g");
                    break;
                case 0x6005:
                    Console.WriteLine("unit value " + Swapped(package));
                    break;
                case 0x6006:
                    Console.WriteLine("frequency " + Swapped(package));
                    break;
                case 0x6009:
                    Console.WriteLine("linearity " + (Swapped(package) == 0 ? "off" : "on"));
                    break;
                case 0x600A:
                    zeroOffset = platter;
                    Console.WriteLine("calibration: zero point at " + zeroOffset + " g");
                    break;
                case 0x600E:
                    Console.WriteLine("calibration: full weight " + Swapped(package));
                    break;
                case 0x600F:
                    precision = Swapped(package);
                    Console.WriteLine("calibration: precision " + precision);
                    break;
                case 0x6007:
                case 0x6008:
                case 0x600B:
                case 0x600C:
                case 0x600D:
                case 0x6012:
                    Console.WriteLine("calibration command " + (command - 0x6000 + 30000));
                    break;
                case 0x6010:
                case 0x6011:
                    factoryMode = command == 0x6010;
                    Console.WriteLine("factory mode " + (factoryMode ? "on" : "off"));
                    break;
                case 0x6013:
                    gravity = (body[7] << 24) | (body[8] << 16) | (body[9] << 8) | body[10];
                    Console.WriteLine("gravity " + gravity);
                    break;
                case 0x6014:
                case 0x6015:
                    safeLocked = command == 0x6015;
                    Console.WriteLine("safe " + (safeLocked ? "locked" : "unlocked"));
                    break;
                case 0x6016:
                    temperaturePoints = 0;
                    Console.WriteLine("temperature points cleared");
                    break;
                case 0x6017:
                    temperatureMode = Swapped(package);
                    Console.WriteLine("temperature mode " + temperatureMode);
                    break;
                case 0x6018:
                    reply = command;
                    byte[] temperature = new byte[8 + 15 * 8];
                    temperature[0] = (byte)temperatureMode;
                    temperature[1] = (byte)temperaturePoints;
                    return temperature;
                case 0x6019:
                    reply = command;
                    return new byte[] { 0x01, 0x02 };
                case 0x601A:
                    reply = command;
                    return new byte[] { (byte)(safeLocked ? 1 : 0), 0, 1, (byte)(ZeroRange / 100), (byte)precision }.Concat(Word(gravity)).ToArray();
                case 0x601B:
                    Console.WriteLine("wind level " + package);
                    break;
                case 0x601C:
                    reply = command;
                    return new byte[] { 0x24, 0x12, 0x01, 0, 0, 0, 0, 0, 0x24, 0x12, 0x01, 0, 0, 0 };
                default:
                    if (command >= 0x9900)
                    {
                        Console.WriteLine("font 0x" + command.ToString("X4") + " package " + package + ": " + body.Length + " bytes");
                        break;
                    }
                    Console.WriteLine("unknown command 0x" + command.ToString("X4"));
                    return null;
            }
            return new byte[0];
        }

        /// <summary>
        /// The label content: records of element type, property, length (2), 4 reserved bytes and the value.
        /// </summary>
        private static string Label(byte[] content)
        {
            List<string> values = new List<string>();
            for (int i = 0; i + 8 <= content.Length; )
            {
                int length = content[i + 2] * 256 + content[i + 3];
                values.Add(content[i] + "/" + content[i + 1] + "=" + Encoding.UTF8.GetString(content, i + 8, Math.Min(length, content.Length - i - 8)));
                i += 8 + length;
            }
            return string.Join(", ", values);
        }

        /// <summary>
        /// Raw data for the printer: a GS v 0 raster image (width and height low byte first) or text.
        /// </summary>
        private static void Raw(byte[] data)
        {
            if (raster == null && data.Length >= 8 && data[0] == 0x1D && data[1] == 0x76 && data[2] == 0x30)
            {
                int width = data[4] + data[5] * 256;
                int height = data[6] + data[7] * 256;
                rasterSize = width + " x " + height;
                rasterLength = (width + 7) / 8 * height;
                raster = new MemoryStream();
                data = data.Skip(8).ToArray();
            }
            if (raster == null)
            {
                Console.WriteLine("printed: " + Encoding.UTF8.GetString(data).Replace("\x1b", "<ESC>").Replace("\x1d", "<GS>"));
                return;
            }
            raster.Write(data, 0, data.Length);
            if (raster.Length >= rasterLength)
            {
                int dots = raster.ToArray().Take(rasterLength).Sum(b => Convert.ToString(b, 2).Count(c => c == '1'));
                Console.WriteLine("raster printed: " + rasterSize + " dots, " + dots + " black");
                raster = null;
            }
        }
        #endregion
    }
}
