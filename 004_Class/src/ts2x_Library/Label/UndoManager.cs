/*
 * Keeps a list of label snapshots with a cursor index for undo and redo. Back saves a copy of the
 * current items, Prior and Next move the cursor and return the snapshot there, and each reports
 * through Onundo which directions remain open.
 */
using System.Collections.Generic;

namespace ts2x_Library.Label;

internal class UndoManager : List<EditorItems>
{
	private int index = 0;

	public event UndoEvent Onundo;

	/// <summary>
	/// With three snapshots, index 0 gives uoRedo, 1 gives uoUndoRedo and 2 gives uoUndo; a single
	/// snapshot stays uoNULL. No event fires while the list is empty.
	/// </summary>
	private void Printevent()
	{
		UndoOption undoOption = UndoOption.uoNULL;
		if (base.Count > 0)
		{
			if (index == 0 && base.Count > 1)
			{
				undoOption = UndoOption.uoRedo;
			}
			else if (index == base.Count - 1 && index > 0)
			{
				undoOption = UndoOption.uoUndo;
			}
			else if (index > 0)
			{
				undoOption = UndoOption.uoUndoRedo;
			}
			if (this.Onundo != null)
			{
				this.Onundo(this, undoOption);
			}
		}
	}

	public void Back(EditorItems items)
	{
		EditorItems editorItems = new EditorItems();
		editorItems.Assign(items);
		// Drops the snapshots after the cursor, so a new change discards the redo history.
		if (index + 1 < base.Count)
		{
			RemoveRange(index + 1, base.Count - index - 1);
		}
		Add(editorItems);
		index = base.Count - 1;
		Printevent();
	}

	public void Resume(EditorItems sourceitems, EditorItems destitems)
	{
		destitems.Clear();
		destitems.Assign(sourceitems);
	}

	public EditorItems Prior()
	{
		EditorItems result = null;
		index--;
		// Clamps at the first snapshot; on an empty list this returns null.
		if (index < 0)
		{
			index = 0;
		}
		if (index >= base.Count)
		{
			Printevent();
			result = null;
		}
		else
		{
			Printevent();
			result = base[index];
		}
		return result;
	}

	public EditorItems Next()
	{
		index++;
		// Clamps at the last snapshot; on an empty list index becomes -1 and null is returned.
		if (index >= base.Count)
		{
			index = base.Count - 1;
		}
		if (index < 0 || index >= base.Count)
		{
			Printevent();
			return null;
		}
		Printevent();
		return base[index];
	}
}
