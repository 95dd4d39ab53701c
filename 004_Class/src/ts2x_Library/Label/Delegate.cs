/*
 * Internal callback signatures passing a point, a rectangle, an editor item, or an undo mode.
 */
namespace ts2x_Library.Label
{
    internal delegate void PrintOnPoint(object sender, int x, int y);
    internal delegate void PrintOnSelectCtl(object sender, int x,int y,int width, int height);
    internal delegate void PrintOnDoubleClick(object sender, EditorItem e);
    internal delegate void UndoEvent(object sender, UndoOption mode);
}
