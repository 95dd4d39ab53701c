using System.Drawing;
using System.IO;
using System.Linq;
using ts2x_Library.Label;
using Xunit;

namespace Quanotra.Tests.Device
{
    public class LabelTests
    {
        public const string LabelText = "LABEL,2,0,200,80\n7001,7,1,0,0,120,30,Apples, Elstar\n2001,2,1,0,40,100,30,1.250kg\n";

        public static string LabelFile()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, LabelText);
            return file;
        }

        [Fact]
        public void ALabelFileLoadsSavesAndPackages()
        {
            string file = LabelFile();
            labeleditor label = new labeleditor();
            label.LoadToFile(file, LoadDataOption.loNULL);
            label.InitLabel();
            Assert.Equal(2, label.LabelItems.LabelIndex);
            Assert.Equal(new Size(200, 80), label.Size);
            Assert.Equal(2, label.LabelItems.Count);
            EditorItem weight = label.LabelItems.IndexOf(2, 1);
            Assert.Equal("1.250kg", weight.Caption);
            Assert.Equal(new Rectangle(0, 40, 100, 30), weight.Rect);
            Assert.Equal("Apples, Elstar", label.LabelItems.IndexOf(7001).Caption);

            label.SaveToFile(file);
            Assert.Equal(LabelText.Replace("\n", System.Environment.NewLine), File.ReadAllText(file));

            label.Package(file);
            byte[] format = File.ReadAllBytes(file);
            Assert.Equal(new byte[] { 2, 0, 0, 200, 0, 80, 2, 7, 1, 0, 0, 0, 0, 0, 120, 0, 30, 2, 1 }, format.Take(19).ToArray());
            Assert.Equal(7 + 2 * 10, format.Length);

            using (MemoryStream map = label.PackageMap())
            {
                byte[] raster = map.ToArray();
                Assert.Equal(25 * 80, raster.Length);
                Assert.Contains(raster.Take(25 * 30), b => b != 0);
                Assert.All(raster.Skip(25 * 30).Take(25 * 10), b => Assert.Equal(0, b));
                Assert.All(Enumerable.Range(0, 80).Select(row => raster[row * 25 + 24]), b => Assert.Equal(0, b));
            }
            using (Bitmap map = label.Getmap(string.Empty))
            {
                Assert.Equal(new Size(200, 80), map.Size);
            }
            File.Delete(file);
        }
    }
}
