// Stand-in for QuanotraScaleModule, the scale module program (the host) that the RenneTor driver talks to.
// It is not part of the product. It serves the routes RenneTor calls on http://localhost:9696/api/,
// keeps the scale's state and computes every answer from it. The weight on the platter, in grams,
// comes from standard input (one number a line); each request and its effect is written to standard output.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace QuanotraScaleModule
{
    static class Program
    {
        private const int Capacity = 15000;            // grams
        private const int ZeroRange = Capacity / 50;   // zeroing allowed within 2% of the capacity
        private const int E_EXTENDED = 13;

        private static readonly object stateLock = new object();
        private static int platter = 0;                // grams put on the platter
        private static int zeroOffset = 0;
        private static int tare = 0;
        private static decimal unitPrice = 0;
        private static int weightUnit = 1;             // WeightUnitEnum: gram, kilogram, ounce, pound, pcs
        private static int weightNumerator = 1;
        private static int weightDenominator = 1;
        private static decimal pcsPrice = 0;
        private static int pcsQty = 0;
        private static string errorCode = string.Empty;

        static void Main()
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:9696/api/");
            listener.Start();
            Console.WriteLine("QuanotraScaleModule stand-in listening on http://localhost:9696/api/");
            new Thread(ReadPlatter) { IsBackground = true }.Start();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string body;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                string answer;
                lock (stateLock)
                {
                    string route = context.Request.Url.AbsolutePath.Substring("/api/".Length).ToLowerInvariant();
                    answer = Answer(route, body);
                    if (route != "getscalestatus" && route != "geterrorcode")
                    {
                        Console.WriteLine(context.Request.HttpMethod + " " + route + " -> " + answer);
                    }
                }
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "text/plain";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private static void ReadPlatter()
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                int grams;
                if (int.TryParse(line.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out grams))
                {
                    lock (stateLock)
                    {
                        platter = grams;
                    }
                    Console.WriteLine("platter: " + grams + " g");
                }
            }
        }

        private static int Gross
        {
            get { return platter - zeroOffset; }
        }

        private static int Net
        {
            get { return Gross - tare; }
        }

        private static string Refuse(int extendedCode, string what)
        {
            errorCode = E_EXTENDED + "@" + extendedCode;
            Console.WriteLine(what + " refused: error " + errorCode);
            return string.Empty;
        }

        private static decimal Number(string text)
        {
            return decimal.Parse(text, NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        private static decimal GramsPerUnit(int unit)
        {
            switch (unit)
            {
                case 0: return 1m;
                case 2: return 28.349523125m;
                case 3: return 453.59237m;
                default: return 1000m;
            }
        }

        private static decimal SalesPrice()
        {
            decimal price;
            if (weightUnit == 4)
            {
                price = pcsPrice * pcsQty;
            }
            else
            {
                price = Net / GramsPerUnit(weightUnit) * unitPrice * weightDenominator / weightNumerator;
            }
            return Math.Round(price, 2, MidpointRounding.AwayFromZero);
        }

        private static string Answer(string route, string body)
        {
            string[] part = route.Split('/');
            string answer = string.Empty;
            switch (part[0])
            {
                case "readweight":
                    answer = Net.ToString(CultureInfo.InvariantCulture);
                    break;
                case "gettareweight":
                    answer = tare.ToString(CultureInfo.InvariantCulture);
                    break;
                case "getscalestatus":
                    // StatusUpdateEnum: stable 0, zero 3, overweight 4, under zero 7
                    answer = Gross > Capacity ? "4" : Net < 0 ? "7" : Net == 0 ? "3" : "0";
                    break;
                case "geterrorcode":
                    answer = errorCode;
                    errorCode = string.Empty;
                    break;
                case "zeroscale":
                    if (tare != 0 || Math.Abs(Gross) > ZeroRange)
                    {
                        return Refuse(1, "zero");
                    }
                    zeroOffset = platter;
                    Console.WriteLine("zero: zero point at " + zeroOffset + " g");
                    break;
                case "tare":
                    if (Gross <= 0)
                    {
                        return Refuse(8, "tare");
                    }
                    tare = Gross;
                    Console.WriteLine("tare: " + tare + " g");
                    break;
                case "pretare":
                    int pretare = (int)Number(part[1]);
                    if (pretare < 0 || pretare > Capacity)
                    {
                        return Refuse(4, "pretare " + pretare);
                    }
                    tare = pretare;
                    Console.WriteLine("pretare: " + tare + " g");
                    break;
                case "setunitprice":
                    if (Number(part[1]) < 0)
                    {
                        return Refuse(10, "unit price " + part[1]);
                    }
                    unitPrice = Number(part[1]);
                    weightUnit = 1;
                    weightNumerator = 1;
                    weightDenominator = 1;
                    Console.WriteLine("unit price: " + unitPrice + " per kg");
                    break;
                case "getunitprice":
                    answer = unitPrice.ToString(CultureInfo.InvariantCulture);
                    break;
                case "setunitpricewithweightunit":
                    int unit = (int)Number(part[2]);
                    int numerator = (int)Number(part[3]);
                    int denominator = (int)Number(part[4]);
                    if (Number(part[1]) < 0 || unit < 0 || unit > 3 || numerator <= 0 || denominator <= 0)
                    {
                        return Refuse(10, "unit price " + route);
                    }
                    unitPrice = Number(part[1]);
                    weightUnit = unit;
                    weightNumerator = numerator;
                    weightDenominator = denominator;
                    Console.WriteLine("unit price: " + unitPrice + " per " + numerator + "/" + denominator + " of unit " + unit);
                    break;
                case "setpcspricewithqty":
                    if (Number(part[1]) < 0)
                    {
                        return Refuse(10, "pcs price " + part[1]);
                    }
                    if ((int)Number(part[2]) <= 0)
                    {
                        return Refuse(11, "pcs quantity " + part[2]);
                    }
                    pcsPrice = Number(part[1]);
                    pcsQty = (int)Number(part[2]);
                    weightUnit = 4;
                    Console.WriteLine("pcs price: " + pcsPrice + " x " + pcsQty);
                    break;
                case "getsalesprice":
                    answer = SalesPrice().ToString(CultureInfo.InvariantCulture);
                    break;
                case "weightunit":
                    answer = weightUnit.ToString(CultureInfo.InvariantCulture);
                    break;
                case "clearinput":
                    unitPrice = 0;
                    pcsPrice = 0;
                    pcsQty = 0;
                    weightUnit = 1;
                    weightNumerator = 1;
                    weightDenominator = 1;
                    Console.WriteLine("input cleared");
                    break;
                case "displaytext":
                    Console.WriteLine("display: " + body);
                    break;
                case "showhidequanotrascalemodule":
                    Console.WriteLine(part[1] == "1" ? "window shown" : "window hidden");
                    break;
                default:
                    Console.WriteLine("unknown route: " + route);
                    return string.Empty;
            }
            return answer;
        }
    }
}
