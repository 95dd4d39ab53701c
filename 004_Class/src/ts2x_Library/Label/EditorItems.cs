/*
 * Holds the label's editor items together with label-wide settings, and finds or selects items by
 * id, type, property, point or rectangle. Most setters store the value and then raise OnRefresh so
 * a listener can redraw. Assign rebuilds the list from fresh copies, which is how UndoManager
 * keeps its snapshots apart from the live list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ts2x_Library.Label;

internal class EditorItems : List<EditorItem>
{
	private int labelindex = 0;

	private int pty = 0;

	private int elementtype = 0;

	private LabelVersion lversion = LabelVersion.lvM3Label;

	private LabelEddy eddy = LabelEddy.Eddy0;

	private DesignOption option = DesignOption.doDesign;

	private bool isgridline = false;

	private bool isshowline = false;

	public event EventHandler OnRefresh;

	/// <summary>
	/// Raises OnRefresh with null event args; nothing happens when no handler is attached.
	/// </summary>
	private void PrintRefresh()
	{
		this.OnRefresh?.Invoke(this, null);
	}

	/// <summary>
	/// Stored as LabelVersion but exposed as int; unlike most setters this one raises no refresh.
	/// </summary>
	public int LVersion
	{
		get
		{
			return (int)lversion;
		}
		set
		{
			lversion = (LabelVersion)value;
		}
	}

	public int Elementtype
	{
		get
		{
			return elementtype;
		}
		set
		{
			elementtype = value;
			PrintRefresh();
		}
	}

	public int Pty
	{
		get
		{
			return pty;
		}
		set
		{
			pty = value;
			PrintRefresh();
		}
	}

	public int Eddy
	{
		get
		{
			return (int)eddy;
		}
		set
		{
			eddy = (LabelEddy)value;
			PrintRefresh();
		}
	}

	public int Option
	{
		get
		{
			return (int)option;
		}
		// Pushes the new design mode to every item already in the list before refreshing; items
		// added later are not touched by this setter.
		set
		{
			option = (DesignOption)value;
			for (int i = 0; i < base.Count; i++)
			{
				base[i].Design = option;
			}
			PrintRefresh();
		}
	}

	public int IsGridLine
	{
		get
		{
			if (!isgridline)
			{
				return 0;
			}
			return 1;
		}
		set
		{
			// Only 1 turns the flag on; 0, 2 or any other value turns it off.
			isgridline = value == 1;
			PrintRefresh();
		}
	}

	public int IsShowLine
	{
		get
		{
			if (!isshowline)
			{
				return 0;
			}
			return 1;
		}
		set
		{
			isshowline = value == 1;
			PrintRefresh();
		}
	}

	public int LabelIndex
	{
		get
		{
			return labelindex;
		}
		set
		{
			labelindex = value;
		}
	}

	/// <summary>
	/// Clears this list, then adds a new zero-sized item per source item and copies the source into
	/// it with EditorItem.Assign, so the two lists hold separate item objects.
	/// </summary>
	public void Assign(EditorItems items)
	{
		Clear();
		for (int i = 0; i < items.Count; i++)
		{
			EditorItem editorItem = AddItem(0, 0, 0, 0, 0);
			editorItem.Assign(items[i]);
		}
	}

	public void Additem(EditorItem item)
	{
		// Skips items already present by List.IndexOf equality, so adding the same item twice
		// leaves one entry.
		if (IndexOf(item) == -1)
		{
			Add(item);
		}
	}

	public EditorItem AddItem(int id, int x, int y, int width, int height)
	{
		EditorItem editorItem = new EditorItem();
		editorItem.Id = id;
		editorItem.X = x;
		editorItem.Y = y;
		editorItem.SetRect(width, height);
		Add(editorItem);
		return editorItem;
	}

	public EditorItem IndexOf(int type, int pty)
	{
		for (int i = 0; i < base.Count; i++)
		{
			if (base[i].Type == type && base[i].Property == pty)
			{
				return base[i];
			}
		}
		return null;
	}

	public EditorItem IndexOfType(int type)
	{
		for (int i = 0; i < base.Count; i++)
		{
			if (base[i].Type == type)
			{
				return base[i];
			}
		}
		return null;
	}

	public EditorItem IndexOf(int id)
	{
		for (int i = 0; i < base.Count; i++)
		{
			if (base[i].Id == id)
			{
				return base[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Hit test in list order: the first item whose rectangle contains p is marked selected and
	/// returned, and later items are not tested.
	/// </summary>
	public EditorItem IndexOf(Point p)
	{
		for (int i = 0; i < base.Count; i++)
		{
			if (base[i].PtInRect(p))
			{
				base[i].Option = SelectOption.soSelected;
				return base[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Appends every item whose Rect intersects rect to e and marks it selected; e is not cleared
	/// first, so earlier entries stay in it.
	/// </summary>
	public void Intersects(EditorItems e, Rectangle rect)
	{
		EditorItem editorItem = null;
		for (int i = 0; i < base.Count; i++)
		{
			editorItem = base[i];
			if (editorItem.Rect.IntersectsWith(rect))
			{
				editorItem.Option = SelectOption.soSelected;
				e.Add(editorItem);
			}
		}
	}
}
