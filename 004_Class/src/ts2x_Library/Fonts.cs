/*
 * Loads printer font tables for each country from an INI file into a list of Fonts dictionaries.
 * LoadToFile reads the country count from the Default section and calls LoadFonts for sections
 * Country0, Country1 and so on. Each section gives a caption, an id, a count and entries font1 to
 * fontN written as name,hexcode.
 */
using System;
using System.Collections.Generic;

namespace ts2x_Library
{
    /// <summary>
    /// 一个国家的打印字库: 编号 -> (名称, 字库号)
    /// </summary>
    public class Fonts : Dictionary<int, KeyValuePair<string, int>>
    {
        private int countryid = 0;
        private string caption = "";
        public int CountryId { get { return countryid; } }
        public string Caption { get { return caption; } }
        public Fonts(int countryId, string caption)
        {
            this.countryid = countryId;
            this.caption = caption;
        }
        public void AddFont(int id, string name, int code)
        {
            // The indexer replaces any entry that already has this id.
            this[id] = new KeyValuePair<string, int>(name, code);
        }
    }

    public class FontManagers : List<Fonts>

    {
        private void LoadFonts(int id, ceIniFiles e)
        {
            int count = e.ReadInteger("Country" + id.ToString(), "count", 0);
            string caption = e.ReadString("Country" + id.ToString(), "caption", "");
            int cid = e.ReadInteger("Country" + id.ToString(), "id", 0);
            Fonts font = new Fonts(cid, caption);
            for (int fontid = 0; fontid < count; fontid++)
            {
                // INI keys start at font1 but dictionary ids start at 0. The second part is read
                // as hex, so "A,1F" stores code 31; an entry without a comma makes values[1]
                // throw.
                string value = e.ReadString("Country" + id.ToString(), "font" + (fontid + 1).ToString(), "");
                string[] values = value.Split(',');
                font.AddFont(fontid, values[0],Convert.ToInt32(values[1],16));
            }
            Add(font);
        }
        /// <summary>
        /// Matches on CountryId, not list position, and returns the first match or null.
        /// </summary>
        public Fonts IndexOf(int countryid)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].CountryId == countryid) return this[i];
            }
            return null;
        }
        public void LoadToFile(string filename)
        {
            // The list is emptied first, so loading again replaces the tables instead of adding to
            // them.
            this.Clear();
            ceIniFiles e1 = new ceIniFiles(filename);
            int count = e1.ReadInteger("Default", "count", 0);
            for (int i = 0; i < count; i++)
            {
                LoadFonts(i, e1);
            }
        }

    }
}
