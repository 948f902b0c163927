/*
 * Static helpers that turn loose database or text values into int, DateTime or display strings
 * without throwing on bad input, plus a cleaner for typed text. zMinDate is the fallback date that
 * DateTimeVal returns.
 */
using System;
using System.Linq;

namespace Fenroza.com.Zebra6.Utils
{
    /// <summary>
    /// 値の変換などの共通処理をまとめたクラスです。
    /// </summary>
    class ClassUtils
    {
        /// <summary>
        /// 未入力を表す日付 (1900/01/01) です。
        /// </summary>
        public static DateTime zMinDate
        {
            // A new value is built on each read.
            get { return new DateTime(1900, 1, 1); }
        }

        /// <summary>
        /// 値を整数にします。DBNull、null、数値でない文字列は 0 になります。
        /// </summary>
        public static int Int32Val(object val)
        {
            if (val == null || val == DBNull.Value)
            {
                return 0;
            }
            try
            {
                // Format failures and overflow both land in the catch, so "abc" or a value beyond
                // int range gives 0. A double 12.5 converts with rounding to even and gives 12.
                return Convert.ToInt32(val);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 値を日付にします。DBNull、null、日付でない値は zMinDate になります。
        /// </summary>
        public static DateTime DateTimeVal(object val)
        {
            if (val is DateTime)
            {
                return (DateTime)val;
            }
            DateTime result;
            // Values that are not DateTime go through ToString and a current-culture parse; DBNull
            // gives an empty string, which fails the parse and so returns zMinDate.
            if (val != null && DateTime.TryParse(val.ToString(), out result))
            {
                return result;
            }
            return zMinDate;
        }

        /// <summary>
        /// 一覧に表示する文字列を列の型に合わせて整えます。
        /// 日付は時刻を付けず、fConv (給与台帳) の数値は 3 桁ごとに区切ります。
        /// </summary>
        public static string AutoFormat(string text, Type type, bool fConv)
        {
            if (type == typeof(DateTime))
            {
                DateTime d;
                if (DateTime.TryParse(text, out d))
                {
                    // Only the date part is kept; text that does not parse as a date falls through
                    // and is returned unchanged.
                    return d.ToString("yyyy/MM/dd");
                }
            }
            else if (fConv && (type == typeof(decimal) || type == typeof(int) || type == typeof(long) || type == typeof(double)))
            {
                decimal m;
                if (decimal.TryParse(text, out m))
                {
                    // Under a culture with comma grouping, "1234567.891" becomes "1,234,567.89".
                    // "#,0.##" rounds to at most two decimals and drops trailing zeros, so
                    // "1000.50" becomes "1,000.5".
                    return m.ToString("#,0.##");
                }
            }
            return text;
        }

        /// <summary>
        /// 入力された文字列から制御文字を除き、前後の空白を取ります。
        /// </summary>
        public static string Sanitize(string text)
        {
            // Control characters such as tabs and line breaks are removed wherever they appear.
            // Trim then strips leading and trailing white space, the full-width space included. A
            // null text throws from Where.
            return new string(text.Where(c => !char.IsControl(c)).ToArray()).Trim();
        }
    }
}
