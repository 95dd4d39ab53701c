using System.Drawing;

namespace ts2x_Library.Label;

/// <summary>
/// 标签上的一个元素: 元素类型与属性号 (同 labelitem), 位置, 大小, 内容
/// </summary>
internal class EditorItem
{
	private Rectangle rect;

	public int Id { get; set; }

	public int Type { get; set; }

	public int Property { get; set; }

	public string Caption { get; set; } = "";

	public SelectOption Option { get; set; } = SelectOption.soNULL;

	public DesignOption Design { get; set; } = DesignOption.doDesign;

	public int X
	{
		get
		{
			return rect.X;
		}
		set
		{
			rect.X = value;
		}
	}

	public int Y
	{
		get
		{
			return rect.Y;
		}
		set
		{
			rect.Y = value;
		}
	}

	public Rectangle Rect => rect;

	public void SetRect(int width, int height)
	{
		rect.Width = width;
		rect.Height = height;
	}

	public bool PtInRect(Point p)
	{
		return rect.Contains(p);
	}

	public void Assign(EditorItem item)
	{
		Id = item.Id;
		Type = item.Type;
		Property = item.Property;
		Caption = item.Caption;
		Option = item.Option;
		Design = item.Design;
		rect = item.Rect;
	}
}
