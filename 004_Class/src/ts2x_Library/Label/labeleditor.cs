using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ts2x_Library.Label;

/// <summary>
/// 标签编辑器: 标签的元素, 标签文件的读写, 标签图 (Getmap), 打印机点阵 (PackageMap) 与标签格式 (Package)
/// 标签文件为文本: 第一行 "LABEL,标签号,版本,宽,高", 其后每行一个元素 "编号,类型,属性,X,Y,宽,高,内容"
/// </summary>
internal class labeleditor : Control
{
	private EditorItems labelitems = new EditorItems();

	private int coefficient = 1;

	public EditorItems LabelItems => labelitems;

	public int Coefficient
	{
		get
		{
			return coefficient;
		}
		set
		{
			coefficient = Math.Max(value, 1);
			Invalidate();
		}
	}

	private int LabelWidth => base.Width / coefficient;

	private int LabelHeight => base.Height / coefficient;

	public labeleditor()
	{
		SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, value: true);
		labelitems.OnRefresh += delegate
		{
			Invalidate();
		};
	}

	public void Clear()
	{
		labelitems.Clear();
		Invalidate();
	}

	public void InitLabel()
	{
		for (int i = 0; i < labelitems.Count; i++)
		{
			labelitems[i].Option = SelectOption.soNULL;
			labelitems[i].Design = (DesignOption)labelitems.Option;
		}
		Invalidate();
	}

	public void LoadToFile(string filename, LoadDataOption option)
	{
		string[] lines = File.ReadAllLines(filename, Encoding.UTF8);
		string[] head = lines[0].Split(',');
		labelitems.LabelIndex = Convert.ToInt32(head[1]);
		labelitems.LVersion = Convert.ToInt32(head[2]);
		base.Width = Convert.ToInt32(head[3]) * coefficient;
		base.Height = Convert.ToInt32(head[4]) * coefficient;
		if (option == LoadDataOption.loHEAD)
		{
			return;
		}
		for (int i = 1; i < lines.Length; i++)
		{
			string[] values = lines[i].Split(new char[1] { ',' }, 8);
			if (values.Length < 8)
			{
				continue;
			}
			EditorItem item = labelitems.AddItem(Convert.ToInt32(values[0]), Convert.ToInt32(values[3]), Convert.ToInt32(values[4]), Convert.ToInt32(values[5]), Convert.ToInt32(values[6]));
			item.Type = Convert.ToInt32(values[1]);
			item.Property = Convert.ToInt32(values[2]);
			item.Caption = values[7];
		}
		Invalidate();
	}

	public void SaveToFile(string filename)
	{
		StringBuilder text = new StringBuilder();
		text.AppendLine("LABEL," + labelitems.LabelIndex + "," + labelitems.LVersion + "," + LabelWidth + "," + LabelHeight);
		foreach (EditorItem item in labelitems)
		{
			text.AppendLine(item.Id + "," + item.Type + "," + item.Property + "," + item.X + "," + item.Y + "," + item.Rect.Width + "," + item.Rect.Height + "," + item.Caption);
		}
		File.WriteAllText(filename, text.ToString(), Encoding.UTF8);
	}

	/// <summary>
	/// 标签图: 各元素的内容画在标签大小的位图上; filename 不为空时存为该文件
	/// </summary>
	public Bitmap Getmap(string filename)
	{
		Bitmap bitmap = new Bitmap(Math.Max(LabelWidth, 1), Math.Max(LabelHeight, 1));
		using (Graphics g = Graphics.FromImage(bitmap))
		{
			g.Clear(Color.White);
			foreach (EditorItem item in labelitems)
			{
				using Font font = new Font(FontFamily.GenericSansSerif, Math.Max(item.Rect.Height * 0.7f, 1f), GraphicsUnit.Pixel);
				g.DrawString(item.Caption, font, Brushes.Black, item.Rect);
			}
		}
		if (!string.IsNullOrEmpty(filename))
		{
			bitmap.Save(filename);
		}
		return bitmap;
	}

	/// <summary>
	/// 打印机点阵: 每行 (宽+7)/8 字节, 高位在前, 1 为黑点
	/// </summary>
	public MemoryStream PackageMap()
	{
		MemoryStream ms = new MemoryStream();
		using (Bitmap bitmap = Getmap(string.Empty))
		{
			int rowbytes = (LabelWidth + 7) / 8;
			for (int y = 0; y < LabelHeight; y++)
			{
				byte[] row = new byte[rowbytes];
				for (int x = 0; x < LabelWidth; x++)
				{
					if (bitmap.GetPixel(x, y).GetBrightness() < 0.5f)
					{
						row[x / 8] |= (byte)(0x80 >> (x % 8));
					}
				}
				ms.Write(row, 0, rowbytes);
			}
		}
		return ms;
	}

	public void PackageMap(string filename)
	{
		using MemoryStream ms = PackageMap();
		File.WriteAllBytes(filename, ms.ToArray());
	}

	/// <summary>
	/// 标签格式: 标签号, 版本, 宽, 高, 元素个数, 然后每个元素: 类型, 属性, X, Y, 宽, 高 (高字节在前)
	/// </summary>
	public void Package(string filename)
	{
		using BinaryWriter writer = new BinaryWriter(File.Create(filename));
		writer.Write((byte)labelitems.LabelIndex);
		writer.Write((byte)labelitems.LVersion);
		WriteWord(writer, LabelWidth);
		WriteWord(writer, LabelHeight);
		writer.Write((byte)labelitems.Count);
		foreach (EditorItem item in labelitems)
		{
			writer.Write((byte)item.Type);
			writer.Write((byte)item.Property);
			WriteWord(writer, item.X);
			WriteWord(writer, item.Y);
			WriteWord(writer, item.Rect.Width);
			WriteWord(writer, item.Rect.Height);
		}
	}

	private static void WriteWord(BinaryWriter writer, int value)
	{
		writer.Write((byte)(value >> 8));
		writer.Write((byte)value);
	}

	/// <summary>
	/// 方向键移动选中的元素, Delete 删除选中的元素
	/// </summary>
	public void LabelKeyDown(KeyEventArgs e)
	{
		for (int i = labelitems.Count - 1; i >= 0; i--)
		{
			EditorItem item = labelitems[i];
			if (item.Option != SelectOption.soSelected)
			{
				continue;
			}
			switch (e.KeyCode)
			{
			case Keys.Left:
				item.X--;
				break;
			case Keys.Right:
				item.X++;
				break;
			case Keys.Up:
				item.Y--;
				break;
			case Keys.Down:
				item.Y++;
				break;
			case Keys.Delete:
				labelitems.RemoveAt(i);
				break;
			}
		}
	}

	/// <summary>
	/// 键松开时重画标签
	/// </summary>
	public void LabelKeyUp(KeyEventArgs e)
	{
		Invalidate();
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		using (Bitmap bitmap = Getmap(string.Empty))
		{
			e.Graphics.DrawImage(bitmap, 0, 0, LabelWidth * coefficient, LabelHeight * coefficient);
		}
		foreach (EditorItem item in labelitems)
		{
			if (item.Design == DesignOption.doDesign || item.Option == SelectOption.soSelected)
			{
				Rectangle r = new Rectangle(item.X * coefficient, item.Y * coefficient, item.Rect.Width * coefficient, item.Rect.Height * coefficient);
				e.Graphics.DrawRectangle((item.Option == SelectOption.soSelected) ? Pens.Red : Pens.Gray, r);
			}
		}
		base.OnPaint(e);
	}
}
