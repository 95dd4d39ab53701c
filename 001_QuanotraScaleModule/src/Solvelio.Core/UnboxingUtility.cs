/*
 * Conversion helpers that turn loosely typed object values, including DBNull, into strings, bools,
 * ints and decimals. The Unbox overloads return the caller's default on null, DBNull, empty text
 * or a failed parse. Numbers are formatted with the invariant culture, and each parse tries the
 * invariant culture first and the current culture second. The Is* methods use the same two-step
 * parse to test text, and ConvertValue prepares string values for a typed target.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Data;
using System.Windows;

namespace Solvelio.Core
{
    public class UnboxingUtility
    {
        public static string ToString(object value)
        {
            return ToString(value, null);
        }

        /// <summary>
        /// IFormattable values such as numbers use the invariant culture, so 12.5m gives "12.5" on
        /// any machine, while a null value is not IFormattable and reaches value.ToString(), so
        /// callers must pass non-null.
        /// </summary>
        public static string ToString(object value, string format)
        {

            if (value is IFormattable)
            {
                return ((IFormattable)value).ToString(format, CultureInfo.InvariantCulture);
            }
            else
            {
                return value.ToString();
            }
        }

        public static string Unbox(object value, string defaultValue)
        {
            if (value == null || value == DBNull.Value)
                return defaultValue;

            try
            {

                return ToString(value);
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Checks "1" and "0" before trying Convert.ToBoolean, so "True" gives true and "yes" fails
        /// both conversions and returns the default.
        /// </summary>
        public static bool Unbox(object value, bool defaultValue)
        {
            if (value == null || value == DBNull.Value)
                return defaultValue;

            if (string.IsNullOrEmpty(ToString(value)))
                return defaultValue;
            try
            {
                string text = value.ToString();
                if (text == "1")
                    return true;

                if (text == "0")
                    return false;
                try
                {
                    return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
                }
                catch
                {
                }
                return Convert.ToBoolean(value);
            }
            catch
            {
                return defaultValue;
            }
        }

        public static int Unbox(object value, int defaultValue)
        {
            if (value == null || value == DBNull.Value)
                return defaultValue;

            if (string.IsNullOrEmpty(ToString(value)))
                return defaultValue;
            string strConvertValue = ToString(value);
            // Everything from the first '.' onward is dropped, so "12.7" gives 12 and "-0.5" gives
            // 0, which is truncation rather than rounding.
            int id = strConvertValue.IndexOf(CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator);
            if (id >= 0)
            {
                strConvertValue = strConvertValue.Substring(0, id);
            }
            try
            {
                try
                {
                    // Text that is not numeric or lies outside the int range fails here, then
                    // fails the current-culture attempt and ends at the default.
                    return Convert.ToInt32(strConvertValue, CultureInfo.InvariantCulture);
                }
                catch
                {
                }
                return Convert.ToInt32(strConvertValue);
            }
            catch
            {
                return defaultValue;
            }

        }
        /// <summary>
        /// Unlike the int overload this one does not truncate: the string "12.7" fails both
        /// conversions and yields the default, while a boxed double 12.7 is rounded by Convert to
        /// 13.
        /// </summary>
        public static int? Unbox(object value, int? defaultValue)
        {
            if (value == null || value == DBNull.Value)
                return defaultValue;

            if (string.IsNullOrEmpty(ToString(value)))
                return defaultValue;
            try
            {
                try
                {
                    return Convert.ToInt32(value, CultureInfo.InvariantCulture);
                }
                catch
                {
                }
                return Convert.ToInt32(value);
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// This is a plain cast with no conversion, so the boxed value must actually be a T, and a
        /// boxed int requested as long returns the default.
        /// </summary>
        public static T Unbox<T>(object value, T defaultValue)
        {
            try
            {
                if (value == null || value == DBNull.Value)
                    return defaultValue;
                try
                {
                    return (T)value;
                }
                catch
                {
                }
                return defaultValue;
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// The invariant culture is tried first, so "12.5" parses to 12.5m even where the current
        /// culture uses a comma.
        /// </summary>
        public static decimal Unbox(object value, decimal defaultValue)
        {
            if (value == null || value == DBNull.Value)
                return defaultValue;

            if (string.IsNullOrEmpty(ToString(value)))
                return defaultValue;
            try
            {
                try
                {
                    return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                }
                catch
                {
                }
                return Convert.ToDecimal(value);

            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// A missing column makes row[column] throw, and the catch returns the default.
        /// </summary>
        public static bool Unbox(DataRowView row, string column, bool defaultValue)
        {
            try
            {

                return UnboxingUtility.Unbox(row[column], defaultValue);
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Tests against the Int64 range, which is wider than int, and Convert turns a null string
        /// into 0, so null counts as an integer.
        /// </summary>
        public static bool IsInt(string text)
        {
            try
            {
                try
                {
                    Convert.ToInt64(text, CultureInfo.InvariantCulture);
                    return true;
                }
                catch
                {
                }
                Convert.ToInt64(text);
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 5m and 5.00m set result to 5 and return true, while 5.25m returns false and leaves
        /// result unchanged. The first check uses the current culture and the split uses the
        /// invariant '.'. Values beyond int but within Int64 pass the first check and then throw
        /// OverflowException from Convert.ToInt32, so callers must keep the value within int range.
        /// </summary>
        public static bool IsInt(decimal text, ref int result)
        {
            if (IsInt(text.ToString())) { result = Convert.ToInt32(text); return true; }

            string[] arr = text.ToString(CultureInfo.InvariantCulture).Split('.');
            if (arr.Count() == 1)
            {
                result = Convert.ToInt32(text);
                return true;
            }
            else
            {
                // Only trailing zeros after the point count as whole.
                bool isInt = arr[1].TrimEnd('0').Length == 0;
                if (isInt)
                {
                    result = Convert.ToInt32(arr[0]);
                    return true;
                }
                return false;
            }

        }

        public static bool IsDecimal(string text)
        {
            try
            {
                try
                {
                    Convert.ToDecimal(text, CultureInfo.InvariantCulture);
                    return true;
                }
                catch
                {
                }
                Convert.ToDecimal(text);
            }
            catch
            {
                return false;
            }
            return true;
        }

        public static bool IsBoolean(string text)
        {
            try
            {
                try
                {
                    Convert.ToBoolean(text, CultureInfo.InvariantCulture);
                    return true;
                }
                catch
                {
                }
                Convert.ToBoolean(text);
            }
            catch
            {
                return false;
            }
            return true;
        }

        public static bool IsDateTime(string text)
        {
            try
            {
                try
                {
                    Convert.ToDateTime(text, CultureInfo.InvariantCulture);
                    return true;
                }
                catch
                {
                }
                Convert.ToDateTime(text);
            }
            catch
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Converts text for a typed target: bools become 0 or 1, dates become yyyy-MM-dd HH:mm:ss
        /// text, and "null" or empty text becomes DBNull for int and decimal. Other types and
        /// unmatched text come back as the original string.
        /// </summary>
        public static object ConvertValue(Type type, string value)
        {
            object convertValue = value;
            if (type == typeof(bool))
            {
                // The "null" and empty checks are case-sensitive while "false" and "true" are not,
                // and other text such as "yes" stays a string. A null value reaches ToLower and
                // throws.
                if (value == "null" || value == "" || value.ToLower() == "false")
                {
                    convertValue = 0;
                }
                else if (value.ToLower() == "true")
                {
                    convertValue = 1;
                }
            }
            else if (type == typeof(DateTime))
            {
                if (!string.IsNullOrEmpty(value) && value != "null")
                    convertValue = Convert.ToDateTime(value).ToString("yyyy-MM-dd HH:mm:ss");
            }
            else if (type == typeof(int))
            {
                if (value == "null" || value == "")
                    convertValue = DBNull.Value;
            }
            else if (type == typeof(decimal))
            {
                if (value == "null" || value == "")
                    convertValue = DBNull.Value;
            }
            return convertValue;
        }
    }
}
