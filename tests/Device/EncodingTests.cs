using System;
using System.IO;
using ts2x_Library;
using Xunit;

namespace Quanotra.Tests.Device
{
    public class EncodingTests
    {
        private readonly Aclasencode encoding = new Aclasencode();

        private byte[] ToBuffer(DataType type, object value, int count, int decimals = 0)
        {
            byte[] buffer = new byte[count];
            Assert.True(this.encoding.ConvertData(ConvertType.ctDATATOBUFFER, type, ref value, ref buffer, 0, count, decimals));
            return buffer;
        }

        private object FromBuffer(DataType type, byte[] buffer, int decimals = 0)
        {
            object value = null;
            Assert.True(this.encoding.ConvertData(ConvertType.CTBUFFERTODATA, type, ref value, ref buffer, 0, buffer.Length, decimals));
            return value;
        }

        [Fact]
        public void ConvertDataWritesAndReadsEachType()
        {
            Assert.Equal(new byte[] { 0, 0, 0x30, 0x39 }, this.ToBuffer(DataType.dtBIN, 12345, 4));
            Assert.Equal(new byte[] { 0, 0, 0x04, 0xD3 }, this.ToBuffer(DataType.dtBIN, 12.35, 4, 2));
            Assert.Equal(12345L, this.FromBuffer(DataType.dtBIN, new byte[] { 0, 0, 0x30, 0x39 }));
            Assert.Equal(123.45, this.FromBuffer(DataType.dtDOUBLE, new byte[] { 0, 0, 0x30, 0x39 }, 2));
            Assert.Equal(new byte[] { (byte)'A', (byte)'b', 0, 0 }, this.ToBuffer(DataType.dtASC, " Ab ", 4));
            Assert.Equal("Ab", this.FromBuffer(DataType.dtASC, new byte[] { (byte)'A', (byte)'b', 0, 0xFF }));
            Assert.Equal("Äpfel", this.FromBuffer(DataType.dtASC, this.ToBuffer(DataType.dtASC, "Äpfel", this.encoding.GetStringLength("Äpfel"))));
            Assert.Equal(new byte[] { 0x00, 0x12, 0x34 }, this.ToBuffer(DataType.dtBCD, "1234", 3));
            Assert.Equal("001234", this.FromBuffer(DataType.dtBCD, new byte[] { 0x00, 0x12, 0x34 }));
            Assert.Equal(new byte[] { 0xFF, 0x12, 0x34 }, this.ToBuffer(DataType.dtBCDE, "001234", 3));
            Assert.Equal("ff1234", this.FromBuffer(DataType.dtBCDE, new byte[] { 0xFF, 0x12, 0x34 }));
            Assert.Equal(new byte[] { 192, 168, 1, 87 }, this.ToBuffer(DataType.dtIP, "192.168.1.87", 4));
            Assert.Equal("192.168.1.87", this.FromBuffer(DataType.dtIP, new byte[] { 192, 168, 1, 87 }));
            Assert.Equal(new byte[] { 0x26, 0x12, 0x10 }, this.ToBuffer(DataType.dtDATE, new DateTime(2026, 12, 10), 3));
            Assert.Equal(new DateTime(2026, 12, 10), this.FromBuffer(DataType.dtDATE, new byte[] { 0x26, 0x12, 0x10 }));
            Assert.Equal(new byte[] { 0x26, 0x12, 0x10, 0x08, 0x30, 0x15 }, this.ToBuffer(DataType.dtDATETIMESS, "261210083015", 6));
            Assert.Equal(new DateTime(2026, 12, 10, 8, 30, 0), this.FromBuffer(DataType.dtDATETIME, new byte[] { 0x26, 0x12, 0x10, 0x08, 0x30, 0x15 }));
            Assert.Equal(new DateTime(2026, 12, 10, 8, 30, 15), this.FromBuffer(DataType.dtDATETIMESS, new byte[] { 0x26, 0x12, 0x10, 0x08, 0x30, 0x15 }));
            Assert.Equal(new byte[] { 0x08, 0x30 }, this.ToBuffer(DataType.dtTIME, new DateTime(2026, 12, 10, 8, 30, 0), 2));
            Assert.Equal(0x12, this.encoding.Hi(0x1234));
            Assert.Equal(0x34, this.encoding.Lo(0x1234));
        }

        [Fact]
        public void LabelAndDisplayRecords()
        {
            labelitems labels = new labelitems();
            labels.AddLabel(7, "Apple", 1);
            labels.AddLabel(2, "1.250kg", 3);
            MemoryStream stream = new MemoryStream();
            labels.Execute(stream);
            byte[] records = stream.ToArray();
            Assert.Equal(8 + 5 + 8 + 7, records.Length);
            Assert.Equal(new byte[] { 7, 1, 0, 5, 0, 0, 0, 0, (byte)'A' }, new ArraySegment<byte>(records, 0, 9));
            Assert.Equal(new byte[] { 2, 3, 0, 7 }, new ArraySegment<byte>(records, 13, 4));

            displayitems display = new displayitems();
            display.AddDisplay(1, 0, 0, "Total");
            display.AddDisplay(2, 0, 1, "9.99");
            stream = new MemoryStream();
            display.Execute(stream);
            Assert.Equal(new byte[] { 6, 1, (byte)'T', (byte)'o', (byte)'t', (byte)'a', (byte)'l', 5, 2, (byte)'9', (byte)'.', (byte)'9', (byte)'9' }, stream.ToArray());
        }

        [Fact]
        public void FmCheckSignsAndFindsTamperedFiles()
        {
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[] { 1, 2, 3, 4, 5, 6 });
            fm.fmCheck check = new fm.fmCheck();
            Assert.True(check.Check(file));
            Assert.True(check.Write(file));
            byte[] signed = File.ReadAllBytes(file);
            Assert.Equal(6 + 34, signed.Length);
            Assert.True(check.Write(file));
            Assert.Equal(signed, File.ReadAllBytes(file));
            Assert.True(check.Check(file));
            signed[2] ^= 0x40;
            File.WriteAllBytes(file, signed);
            Assert.False(check.Check(file));
            File.Delete(file);
        }

        [Fact]
        public void FontManagersLoadTheCountriesOfAnIniFile()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "[Default]\ncount=2\n\n[Country0]\nid=86\ncaption=China\ncount=2\nfont1=EN8X16,9901\n; comment\nfont2=CH24X24,9904\n[Country1]\nid=1\ncaption=English\ncount=1\nfont1=EN8X24,9902\n");
            FontManagers fonts = new FontManagers();
            fonts.LoadToFile(file);
            Assert.Equal(2, fonts.Count);
            Assert.Equal("China", fonts.IndexOf(86).Caption);
            Assert.Equal(2, fonts.IndexOf(86).Count);
            Assert.Equal("CH24X24", fonts.IndexOf(86)[1].Key);
            Assert.Equal(FontOption.foCH24X24, (FontOption)fonts.IndexOf(86)[1].Value);
            Assert.Equal(FontOption.foEN8X24, (FontOption)fonts.IndexOf(1)[0].Value);
            Assert.Null(fonts.IndexOf(44));
            File.Delete(file);
        }
    }
}
