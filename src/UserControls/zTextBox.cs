/*
 * A text box whose Value is typed by DBType: Int32 and Decimal text is parsed with the current
 * culture, and any other type returns the text as typed. Setting Value formats it through
 * ClassUtils.AutoFormat, with IsMoney deciding whether numbers get group separators.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Fenroza.com.Zebra6.Utils;

namespace Fenroza.com.Zebra6.UserControls
{
    /// <summary>
    /// データ型を持ったテキストボックスです。Value は DBType に合わせた値を返します。
    /// </summary>
    public class zTextBox : TextBox
    {
        private DbType FDBType = DbType.String;
        private bool FIsMoney = false;

        /// <summary>
        /// 値のデータ型 (String, Int32, Decimal)
        /// </summary>
        public DbType DBType { get => FDBType; set => FDBType = value; }

        /// <summary>
        /// 金額として 3 桁ごとに区切って表示するかどうか
        /// </summary>
        public bool IsMoney { get => FIsMoney; set => FIsMoney = value; }

        /// <summary>
        /// 入力された値。数値型で未入力なら DBNull.Value を返します。
        /// </summary>
        public object Value
        {
            get
            {
                if (FDBType == DbType.Int32)
                {
                    int i;
                    // NumberStyles.Number accepts group separators and signs, so money text shown
                    // as "1,234" reads back as 1234; "12.5" fails for Int32 and gives
                    // DBNull.Value.
                    if (int.TryParse(Text.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out i))
                    {
                        return i;
                    }
                    return DBNull.Value;
                }
                if (FDBType == DbType.Decimal)
                {
                    decimal d;
                    if (decimal.TryParse(Text.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out d))
                    {
                        return d;
                    }
                    return DBNull.Value;
                }
                // Unlike the numeric cases, the text is not trimmed here.
                return Text;
            }
            set
            {
                if (value == null || value == DBNull.Value)
                {
                    Text = "";
                }
                else
                {
                    // The runtime type of value picks the format: a DateTime shows as yyyy/MM/dd,
                    // and with IsMoney a decimal 1234.567 shows as "1,234.57", so reading it back
                    // gives 1234.57.
                    Text = ClassUtils.AutoFormat(value.ToString(), value.GetType(), FIsMoney);
                }
            }
        }
    }
}
