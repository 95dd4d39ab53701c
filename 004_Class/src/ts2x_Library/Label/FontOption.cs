/*
 * Holds a fixed table of 18 printer font cells, each pairing a FontOption with a width and height,
 * and answers size questions against it. AdjustFont raises a caller's width and height to at least
 * one cell, and GetWidth and GetHeight give how many whole cells fit in a span. Lookups scan the
 * table and take the first record whose option matches. A FontOption with no record falls back to
 * the first record in GetFont and AdjustFont, but gives 0 in GetWidth and GetHeight.
 */
using System;

namespace ts2x_Library.Label
{
    //打印字体标准(大小、左高行)

    public struct fontRecord
    {
        public FontOption option;

        /// <summary>
        /// Arguments come as mode, width, height, while the fields are declared in the order
        /// option, height, width.
        /// </summary>
        public fontRecord(FontOption mode, int w, int h)
        {
            option = mode;
            height = h;
            width = w;
        }
        public int height;
        public int width;
    }
    class LabelFontDef
    {
        /// <summary>
        /// Filled once by the constructor. The lookups depend on every slot having been assigned.
        /// </summary>
        fontRecord[] fonts = new fontRecord[18];
        public LabelFontDef()
        {
            fonts[0] = new fontRecord(FontOption.Font1, 8, 16);
            fonts[1] = new fontRecord(FontOption.Font2, 8, 24);
            fonts[2] = new fontRecord(FontOption.Font3, 16, 32);
            fonts[3] = new fontRecord(FontOption.Font4, 24, 72);
            fonts[4] = new fontRecord(FontOption.Font5, 16, 16);
            fonts[5] = new fontRecord(FontOption.Font6, 16, 24);
            fonts[6] = new fontRecord(FontOption.Font7, 32, 32);
            fonts[7] = new fontRecord(FontOption.Font8, 32, 24);
            fonts[8] = new fontRecord(FontOption.Font9, 16, 64);
            fonts[9] = new fontRecord(FontOption.Font10, 16, 48);
            fonts[10] = new fontRecord(FontOption.Font11, 32, 64);
            fonts[11] = new fontRecord(FontOption.Font12, 16, 96);
            fonts[12] = new fontRecord(FontOption.Font13, 16, 72);
            fonts[13] = new fontRecord(FontOption.Font14, 8, 32);
            fonts[14] = new fontRecord(FontOption.Font15, 8, 24);
            fonts[15] = new fontRecord(FontOption.Font16, 16, 48);
            fonts[16] = new fontRecord(FontOption.Font17, 16, 16);
            fonts[17] = new fontRecord(FontOption.Font18, 24, 24);
        }
        /// <summary>
        /// 调整大小
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        public void AdjustFont(FontOption mode, ref int w, ref int h)
        {
            // Grows w and h to at least the font's cell size and never shrinks them. For example,
            // Font4 (24×72) turns w=10, h=100 into w=24, h=100.
            fontRecord font = GetFont(mode);
            if (font.width > w) w = font.width;
            if (font.height > h) h = font.height;
        }
        /// <summary>
        /// 打印字体标准数据
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public fontRecord GetFont(FontOption mode)
        {
            for (int i = 0; i < fonts.Length; i++)
            {
                if (fonts[i].option == mode)
                {
                    return fonts[i];
                }
            }
            // An unknown mode quietly gets Font1's 8×16 cell instead of an error.
            return fonts[0];
        }
        /// <summary>
        /// 返回打印列数
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public int GetWidth(FontOption mode, int width)
        {
            for (int i = 0; i < fonts.Length; i++)
            {
                if (fonts[i].option == mode)
                {
                    // This is integer division, clamped so a span smaller than one cell still
                    // counts as one column. For example, width 100 with Font3 (width 16) gives 6,
                    // and width 10 gives 0, which becomes 1.
                    return Math.Max(width / fonts[i].width, 1);
                }
            }
            // Reached only when no record matches. This is different from GetFont, which falls
            // back to Font1.
            return 0;
        }
        /// <summary>
        /// 返回打印行数
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public int GetHeight(FontOption mode, int height)
        {
            for (int i = 0; i < fonts.Length; i++)
            {
                if (fonts[i].option == mode)
                {
                    // Uses the same clamp as GetWidth. For example, height 100 with Font4 (height
                    // 72) gives 1, and with Font1 (height 16) gives 6.
                    return Math.Max(height / fonts[i].height, 1);
                }
            }
            return 0;
        }
    }

}
