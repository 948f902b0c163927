/*
 * Reads and changes per-person records and the metadata that describes them in a PostgreSQL
 * database through Npgsql, and every query runs on the shared connection FormMain.GlobalCon.
 * Callers pass table and field numbers. Helpers such as GetTableNameE and GetFieldNameE look these
 * up in info_table and info_field and return names. Those names are joined into the SQL text of
 * data queries, while key values such as kojin_cd are passed as parameters. Images are PostgreSQL
 * large objects whose OIDs sit in record fields, and reading or deleting one opens a transaction
 * on the shared connection. Small holder and comparer classes support sorting list items.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Data;
using Npgsql;
using NpgsqlTypes;
using System.IO;
using System.Collections.Generic;
using System.Web;

using Fenroza.com.Zebra6.Utils;

namespace Fenroza.com.Zebra6.Utils
{
    /// <summary>
    /// 個人情報に関わる共通手続をまとめたクラスです。
    /// </summary>
    class ClassKojinData
    {
        #region 静的メソッド

        /// <summary>
        /// テーブルを利用するかどうかを返します。
        /// </summary>
        /// <returns></returns>
        public static bool UseTable(int table_no)
        {
            // 表の表示名はセットされているか？
            string sql = "select name_j, use from info_table where table_no = :table_no";
            // Reads the info_table row for the table number. Both the display name and the use
            // flag must allow use.
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("table_no", DbType.Int32));
            cmd.Parameters["table_no"].Value = table_no;

            NpgsqlDataReader dr = cmd.ExecuteReader();
            try {
                // Any row with a blank name_j, or with use reading as the text "False", gives
                // false at once. If there is no matching row, the loop never runs and the method
                // returns true. A null use value reads as "", so it counts as in use.
                while (dr.Read()) {
                    // 表の表示名が未入力だったら利用しない
                    if (dr["name_j"].ToString().Trim().Length == 0) {
                        return false;
                    }
                    // 利用フラグが利用しないとなっていたら利用しない
                    if (dr["use"].ToString() == "False") {
                        return false;
                    }
                }
            } finally {
                // The finally block also runs on the early returns inside the loop, so the reader
                // is always closed before the shared connection serves the next command.
                dr.Close();
            }
            return true;
        }

        /// <summary>
        /// テーブルが参照可能かどうかを返します。
        /// </summary>
        /// <param name="table_no"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public static bool Readable(int table_no, int level)
        {
            // Maps a permission level to the matching read column in info_table and returns that
            // column's value for the table.
            bool readFlg = false;
            string fieldName = "";

            // 権限レベルが1の場合は無条件で参照許可
            if (level == 1) {
                // Level 1 skips the database entirely, so it is readable even for a table number
                // with no info_table row.
                readFlg = true;
                return readFlg;
            }

            // テーブルが参照可能かどうか
            switch (level) {
                // Levels 2 to 4 pick their own column, for example level 3 gives level_3_r. Every
                // other value, such as 0, 5 or 9, falls to level_5_r.
                case 2: fieldName = "level_2_r"; break;
                case 3: fieldName = "level_3_r"; break;
                case 4: fieldName = "level_4_r"; break;
                default: fieldName = "level_5_r"; break;
            }
            // Only the switch above chooses the column name, so the concatenation can only produce
            // one of four fixed column names.
            string sql = "select " + fieldName + " from info_table where table_no = :table_no";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("table_no", DbType.Int32));
            cmd.Parameters["table_no"].Value = table_no;
            // When no row matches, ExecuteScalar yields null and Convert.ToBoolean(null) gives
            // false, so an unknown table is unreadable.
            readFlg = Convert.ToBoolean(cmd.ExecuteScalar());
            return readFlg;
        }

        /// <summary>
        /// テーブルが書込可能かどうかを返します。
        /// </summary>
        /// <param name="table_no"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public static bool Writable(int table_no, int level)
        {
            // Works like Readable but reads the level_N_w write columns. Level 1 again always
            // passes without a query.
            bool writeFlg = false;
            string fieldName = "";

            // 権限レベルが1の場合は無条件で書込許可
            if (level == 1) {
                writeFlg = true;
                return writeFlg;
            }

            // テーブルが書込可能かどうか
            switch (level) {
                case 2: fieldName = "level_2_w"; break;
                case 3: fieldName = "level_3_w"; break;
                case 4: fieldName = "level_4_w"; break;
                // Any level outside 1 to 4 checks the level-5 write column.
                default: fieldName = "level_5_w"; break;
            }
            string sql = "select " + fieldName + " from info_table where table_no = :table_no";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("table_no", DbType.Int32));
            cmd.Parameters["table_no"].Value = table_no;
            // If no row matches, the null result converts to false.
            writeFlg = Convert.ToBoolean(cmd.ExecuteScalar());
            return writeFlg;
        }

        /// <summary>
        /// 英語表名を取得します。
        /// </summary>
        /// <returns></returns>
        public static string GetTableNameE(int table_no)
        {
            // The returned name is joined straight into the FROM clause of GetFieldData,
            // GetMaxEda, DoDelete and others. If no row matches, ToString on the null result
            // throws.
            string sql = "select name_e from info_table where table_no = :table_no";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("table_no", DbType.Int32));
            cmd.Parameters["table_no"].Value = table_no;
            return cmd.ExecuteScalar().ToString();
        }

        /// <summary>
        /// 並び順とする項目名を取得します。
        /// </summary>
        /// <param name="table_no"></param>
        /// <returns></returns>
        public static string GetOrderFieldNameE(int table_no)
        {
            string fieldNameE = "";

            // Finds the field marked with orderby = 1. It serves as the sort column for the
            // history queries in GetFieldData.
            string sql = "select field_no, name_e from info_field where table_no = :table_no and orderby = 1";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("table_no", DbType.Int32));
            cmd.Parameters["table_no"].Value = table_no;
            NpgsqlDataReader dr = cmd.ExecuteReader();
            try {
                // If several fields carry the flag, the last row read wins. If none does, the
                // result stays "".
                while (dr.Read()) {
                    fieldNameE = dr["name_e"].ToString();
                }
            } finally {
                dr.Close();
            }
            return fieldNameE;
        }

        /// <summary>
        /// 英語の列名から日本語の列名を取得します。
        /// </summary>
        /// <param name="field_name"></param>
        /// <returns></returns>
        public static string GetFieldNameJ(int table_no, string field_name)
        {
            // Unlike the other lookups, any failure here, including a missing row that makes
            // ToString throw, is swallowed and gives "".
            string nameJ = "";
            string sql = "select name_j from info_field where table_no = :table_no and name_e = :name_e";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("table_no", DbType.Int32));
            cmd.Parameters.Add(new NpgsqlParameter("name_e", DbType.String));
            cmd.Parameters["table_no"].Value = table_no;
            cmd.Parameters["name_e"].Value = field_name;
            try {
                nameJ = cmd.ExecuteScalar().ToString();
            } catch {
            }
            return nameJ;
        }

        /// <summary>
        /// そのOIDが本当にDBに登録されているかどうか確認します。
        /// </summary>
        /// <returns></returns>
        public static bool ExistsOid(int oid)
        {
            // Counts the pg_largeobject rows stored under this OID. A stored large object has at
            // least one row, so a count above zero means it exists.
            string sql = "select count(*) from pg_catalog.pg_largeobject where loid = :loid";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("loid", DbType.Int32));
            cmd.Parameters["loid"].Value = oid;
            int rec = Convert.ToInt32(cmd.ExecuteScalar());
            // For example, if the count is 3 the method returns true, and if it is 0 it returns
            // false.
            if (rec > 0) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 指定の項目に登録されたイメージデータを返します。
        /// </summary>
        /// <param name="kojin_cd"></param>
        /// <returns></returns>
        public static Image GetImageData(int table_no, int field_no, string kojin_cd)
        {
            // The chosen field is expected to hold a large-object OID. Its raw value goes through
            // ClassUtils.Int32Val before the OID overload loads the image.
            int oid = ClassUtils.Int32Val(GetFieldData( table_no, field_no, kojin_cd));
            return GetImageData(oid);
        }

        /// <summary>
        /// 指定のOIDの画像を返します。
        /// </summary>
        /// <param name="oid"></param>
        /// <returns></returns>
        public static Image GetImageData(int oid)
        {
            Image img = null;
            // An OID of 0 means no image. The method returns null without touching the database.
            if (oid == 0) {
                return img;
            }
            // Checking first avoids opening a large object that is not stored, which returns null
            // instead of an error.
            if (!ExistsOid(oid)) {
                return img;
            }

            NpgsqlTransaction tran;
            // PostgreSQL large objects can only be opened inside a transaction, so one is begun on
            // the shared connection before the LargeObjectManager is used.
            tran = FormMain.GlobalCon.BeginTransaction();
            LargeObjectManager lm = new LargeObjectManager(FormMain.GlobalCon);
            try {
                LargeObject lo = lm.Open(oid, LargeObjectManager.READWRITE);
                // The whole object is read in one call sized by lo.Size(), then wrapped in a
                // MemoryStream so it can be decoded as an image.
                byte[] tmp = new byte[0];

                // 読込
                tmp = lo.Read(lo.Size());

                // メモリストリームに対して
                MemoryStream st = new MemoryStream(tmp);

                // The stream is left open. Image.FromStream needs its source stream for as long as
                // the image is used.
                img = Image.FromStream(st);
                lo.Close();
            } catch {
                // Any failure while opening, reading or decoding gives null rather than an
                // exception.
                img = null;
            } finally {
                // The transaction is committed in finally, so the shared connection leaves the
                // transaction whether or not the image loaded.
                tran.Commit();
            }
            return img;
        }

        /// <summary>
        /// 指定の個人の顔画像をラージオブジェクトから削除します。
        /// </summary>
        /// <param name="kojin_cd"></param>
        public static void DeleteImageFace(string kojin_cd)
        {
            // 個人レコードを検索
            string sql = "select image_face from kmaster where kojin_cd = :kojin_cd";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("kojin_cd", DbType.String));
            cmd.Parameters["kojin_cd"].Value = kojin_cd;
            // Looks up the OID stored in the person's image_face column in kmaster.
            int oid = ClassUtils.Int32Val(cmd.ExecuteScalar());
            // The large object is deleted only if the OID is positive and the object is actually
            // stored. Otherwise nothing happens.
            if (oid > 0 && ExistsOid(oid)) {
                NpgsqlTransaction tran;
                tran = FormMain.GlobalCon.BeginTransaction();
                LargeObjectManager lm = new LargeObjectManager(FormMain.GlobalCon);
                // The delete runs inside its own transaction because large-object calls need one,
                // and that transaction is committed right after.
                lm.Delete(oid);
                tran.Commit();
            }
        }

        /// <summary>
        /// 指定の個人のすべてのイメージデータを削除します。
        /// </summary>
        /// <param name="kojin_cd"></param>
        public static void DeleteImageData(string kojin_cd)
        {
            // Removing all of a person's images currently means removing only the face image.
            DeleteImageFace(kojin_cd);
        }

        /// <summary>
        /// 個人コードから指定の項目のデータを取得します。
        /// </summary>
        /// <param name="kojin_cd"></param>
        /// <returns></returns>
        public static object GetFieldData(int table_no, int field_no, string kojin_cd)
        {
            // Builds a single-value query from the metadata names. For example, table name T and
            // field name F give "select F from T where kojin_cd = :kojin_cd". ExecuteScalar
            // returns the first row's value, or null if no row matches.
            string tableNameE = GetTableNameE(table_no);
            string fieldNameE = GetFieldNameE(table_no, field_no);
            string sql = "select " + fieldNameE + " from " + tableNameE + " where kojin_cd = :kojin_cd";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("kojin_cd", DbType.String));
            cmd.Parameters["kojin_cd"].Value = kojin_cd;
            return cmd.ExecuteScalar();
        }

        /// <summary>
        /// 個人コードから一致するデータをすべて取ってきます。
        /// 参照先に○×があったら変換するので、変換可能なように受けがあります。
        /// </summary>
        /// <param name="kojin_cd"></param>
        /// <returns></returns>
        public static ArrayList GetFieldData(int table_no, int field_no, string kojin_cd, string rireki)
        {
            // Returns every matching value as a string, with lookup codes replaced by names and
            // booleans replaced by marks. rireki chooses whether all history rows are returned,
            // only the first or only the last.
            string tableNameE = GetTableNameE(table_no);
            string fieldNameE = GetFieldNameE(table_no, field_no);

            // The declared data_type is read now and decides later whether values are turned into
            // ○ or ×.
            string fieldType = GetFieldType2(table_no, field_no);

            string sql = "select sansyou_table from info_field where table_no = :table_no and field_no = :field_no";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("table_no", DbType.Int32));
            cmd.Parameters.Add(new NpgsqlParameter("field_no", DbType.Int32));
            cmd.Parameters["table_no"].Value = table_no;
            cmd.Parameters["field_no"].Value = field_no;
            // sansyou_table names the reference table, if any. If the info_field row is missing,
            // ToString on null throws here.
            string ref_table = cmd.ExecuteScalar().ToString();

            // A fresh command is built because the join below may add its own table_no and
            // field_no parameters.
            cmd = new NpgsqlCommand();
            cmd.Connection = FormMain.GlobalCon;

            string join = "";
            // For meisyou_master, codes are matched by item_no within this table and field. For
            // example, code 2 in field 5 of table 3 shows the item_name of the meisyou_master row
            // (3, 5, 2).
            if (ref_table.Equals("meisyou_master")) {
                join = " left outer join meisyou_master on (" + tableNameE + "." + fieldNameE + " = meisyou_master.item_no and meisyou_master.table_no = :table_no and meisyou_master.field_no = :field_no) ";
                cmd.Parameters.Add(new NpgsqlParameter("table_no", DbType.Int32));
                cmd.Parameters.Add(new NpgsqlParameter("field_no", DbType.Int32));
                cmd.Parameters["table_no"].Value = table_no;
                cmd.Parameters["field_no"].Value = field_no;
                // The selected column switches to the display name. Because it is a left outer
                // join, a code with no match reads as an empty string.
                fieldNameE = "meisyou_master.item_name";
            } else if (ref_table.Equals("haizoku_master")) {
                // haizoku_master codes are matched on haizoku_no alone, and haizoku_name is
                // selected in their place.
                join = " left outer join haizoku_master on (" + tableNameE + "." + fieldNameE + " = haizoku_master.haizoku_no) ";
                fieldNameE = "haizoku_master.haizoku_name";
            }

            ArrayList result = new ArrayList();
            string sort = "";
            // Table 1 gets no order clause, so every matching row is returned in database order,
            // whatever rireki says. A rireki other than all, first or last also leaves the clause
            // empty.
            if (table_no != 1) {
                string orderFieldNameE = GetOrderFieldNameE(table_no);
                // With the order field eda, "all" gives " order by eda ", "first" gives " order by
                // eda limit 1 ", and "last" gives " order by eda desc limit 1 ".
                if (rireki == "all") {
                    sort = " order by " + orderFieldNameE + " ";
                } else if (rireki == "first") {
                    sort = " order by " + orderFieldNameE + " limit 1 ";
                } else if (rireki == "last") {
                    sort = " order by " + orderFieldNameE + " desc limit 1 ";
                }
            }

            // The kojin_cd parameter is added after any join parameters. The result reads like
            // "select meisyou_master.item_name from T left outer join ... where kojin_cd =
            // :kojin_cd order by eda".
            sql = "select " + fieldNameE + " from " + tableNameE + join + " where kojin_cd = :kojin_cd" + sort;
            cmd.CommandText = sql;
            cmd.Parameters.Add(new NpgsqlParameter("kojin_cd", DbType.String));
            cmd.Parameters["kojin_cd"].Value = kojin_cd;
            NpgsqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read()) {
                string val = dr.GetValue(0).ToString();
                // Only fields declared boolean are converted: "True" becomes ○ and "False" becomes
                // ×. Any other text, such as "" from a null, stays as it is.
                if (fieldType == "boolean") {
                    if (val == "True") {
                        val = "○";
                    } else if (val == "False") {
                        val = "×";
                    }
                }
                result.Add(val);
            }
            // The reader is closed before returning, which frees the shared connection for the
            // next query.
            dr.Close();

            return result;
        }

        /// <summary>
        /// 列番号から英語の列名を取得します。
        /// </summary>
        /// <param name="table_no"></param>
        /// <param name="field_no"></param>
        /// <returns></returns>
        public static string GetFieldNameE(int table_no, int field_no)
        {
            // Used by GetFieldData and others to turn a field number into a column name for SQL
            // text. If no row matches, ToString on null throws.
            string sql = "select name_e from info_field where table_no = :table_no and field_no = :field_no";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("table_no", DbType.Int32));
            cmd.Parameters.Add(new NpgsqlParameter("field_no", DbType.Int32));
            cmd.Parameters["table_no"].Value = table_no;
            cmd.Parameters["field_no"].Value = field_no;
            return cmd.ExecuteScalar().ToString();
        }

        /// <summary>
        /// 表番号から日本語の表名を取得します。
        /// </summary>
        /// <param name="table_no"></param>
        /// <returns></returns>
        public static string GetTableNameJ(int table_no)
        {
            // If no row matches, ToString on the null result throws.
            string sql = "select name_j from info_table where table_no = :table_no";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("table_no", DbType.Int32));
            cmd.Parameters["table_no"].Value = table_no;
            return cmd.ExecuteScalar().ToString();
        }

        /// <summary>
        /// 日本語の表名、列名から各番号を取得します。
        /// </summary>
        /// <param name="names"></param>
        /// <returns></returns>
        public static int[] GetTableFieldNoJ(string names)
        {
            // Expects "table.field" written with the display names. It returns {table_no,
            // field_no}, and both stay 0 when they cannot be resolved.
            int[] result = new int[2];
            string[] table_field = names.Split('.');

            // Input without exactly one dot, such as "a" or "a.b.c", returns {0, 0} with no query.
            if (table_field.Length != 2)
            {
                return result;
            }
            string sql = "select table_no from info_table where name_j = :name_j";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("name_j", DbType.String));
            cmd.Parameters["name_j"].Value = table_field[0];
            // If the table name is unknown, the null result converts to 0. The field lookup then
            // runs with table 0, which only finds a field if table 0 exists.
            result[0] = Convert.ToInt32(cmd.ExecuteScalar());

            sql = "select field_no from info_field where table_no = :table_no and name_j = :name_j";
            cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("table_no", DbType.Int32));
            cmd.Parameters.Add(new NpgsqlParameter("name_j", DbType.String));
            cmd.Parameters["table_no"].Value = result[0];
            cmd.Parameters["name_j"].Value = table_field[1];
            // The field name is resolved within the table just found. For example, if the first
            // part gives table 4, the second part is searched only among table 4's fields.
            result[1] = Convert.ToInt32(cmd.ExecuteScalar());

            return result;
        }

		/// <summary>
        /// 列番号から日本語の列名を取得します。
        /// </summary>
        /// <param name="table_no"></param>
        /// <param name="field_no"></param>
        /// <returns></returns>
        public static string GetFieldNameJ2(int table_no, int field_no)
        {
            // Like GetFieldNameJ, but it searches by field number and lets a missing row throw
            // instead of returning "".
            string sql = "select name_j from info_field where table_no = :table_no and field_no = :field_no";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("table_no", DbType.Int32));
            cmd.Parameters.Add(new NpgsqlParameter("field_no", DbType.Int32));
            cmd.Parameters["table_no"].Value = table_no;
            cmd.Parameters["field_no"].Value = field_no;
            return cmd.ExecuteScalar().ToString();
        }

        /// <summary>
        /// 指定の配属の親配属番号を返します。
        /// </summary>
        /// <returns></returns>
        public static int GetParentNo(int haizoku_no)
        {
            // If no row matches, or the parent is null, the result is 0, because Convert.ToInt32
            // turns null into 0.
            string sql = "select parent_haizoku_no from haizoku_master where haizoku_no = :haizoku_no";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("haizoku_no", DbType.Int32));
            cmd.Parameters["haizoku_no"].Value = haizoku_no;
            return Convert.ToInt32(cmd.ExecuteScalar());
        }

        /// <summary>
        /// 指定の項目のデータ型を返します。
        /// </summary>
        /// <param name="table_no"></param>
        /// <param name="field_no"></param>
        /// <returns></returns>
        public static string GetFieldType2(int table_no, int field_no)
        {
            // The result is the data_type text, which GetFieldData compares with "boolean". If no
            // row matches, ToString on null throws.
            string sql = "select data_type from info_field where table_no = :table_no and field_no = :field_no";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("table_no", DbType.Int32));
            cmd.Parameters.Add(new NpgsqlParameter("field_no", DbType.Int32));
            cmd.Parameters["table_no"].Value = table_no;
            cmd.Parameters["field_no"].Value = field_no;
            return cmd.ExecuteScalar().ToString();
        }

        /// <summary>
        /// 画像ファイルのサイズを返します。
        /// </summary>
        /// <param name="table_no"></param>
        /// <param name="field_no"></param>
        /// <returns></returns>
        public static Size GetImageSize(int table_no, int field_no)
        {
            // Reads the width and height configured for an image field in info_field.
            Size imgSize = new Size(0, 0);
            string sql = "select width, height from info_field where table_no = :table_no and field_no = :field_no";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("table_no", DbType.Int32));
            cmd.Parameters.Add(new NpgsqlParameter("field_no", DbType.Int32));
            cmd.Parameters["table_no"].Value = table_no;
            cmd.Parameters["field_no"].Value = field_no;
            NpgsqlDataReader dr = cmd.ExecuteReader();
            // Without a matching row the size stays 0 by 0.
            while (dr.Read()) {
                // Each value goes through ClassUtils.Int32Val. If several rows match, the last one
                // wins.
                imgSize.Width = ClassUtils.Int32Val(dr["width"]);
                imgSize.Height = ClassUtils.Int32Val(dr["height"]);
            }
            dr.Close();
            return imgSize;
        }

        /// <summary>
        /// 指定の表の列のデータ型をすべて取得します。
        /// </summary>
        /// <returns></returns>
        public static Hashtable GetFieldType(int table_no)
        {
            // Maps each column name of the table to its data_type text.
            Hashtable fields = new Hashtable();
            string sql = "select name_e, data_type from info_field where table_no = :table_no";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("table_no", DbType.Int32));
            cmd.Parameters["table_no"].Value = table_no;
            NpgsqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read()) {
                // Hashtable.Add throws if two fields of the table share the same name_e.
                fields.Add(dr["name_e"].ToString(), dr["data_type"].ToString());
            }
            dr.Close();
            return fields;
        }

        /// <summary>
        /// 個人指定の枝番の最大値を返します。
        /// </summary>
        /// <param name="table_no"></param>
        /// <param name="kojin_cd"></param>
        /// <returns></returns>
        public static int GetMaxEda(int table_no, string kojin_cd)
        {
            string tableNameE = GetTableNameE(table_no);
            // SQL max over no rows gives NULL, so a person with no rows in the table yields
            // whatever ClassUtils.Int32Val makes of that.
            string sql = "select max(eda) from " + tableNameE + " where kojin_cd = :kojin_cd";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("kojin_cd", DbType.String));
            cmd.Parameters["kojin_cd"].Value = kojin_cd;
            return ClassUtils.Int32Val(cmd.ExecuteScalar());
        }

        /// <summary>
        /// 指定の個人コードと枝番のデータを削除します。
        /// </summary>
        /// <param name="kojin_cd"></param>
        /// <param name="table_no"></param>
        /// <param name="eda"></param>
        public static void DoDelete(string kojin_cd, int table_no, int eda) 
        {
            // For table 1, the face image is removed first. DeleteImageFace finds its OID by
            // querying kmaster for this kojin_cd, so it runs before any row delete.
            if (table_no == 1) {
                DeleteImageFace(kojin_cd);
            }

            // Deletes exactly one branch row, the one with this kojin_cd and eda. If nothing
            // matches, nothing happens.
            string sql = "delete from " + GetTableNameE(table_no) + " where kojin_cd = :kojin_cd and eda = :eda";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("kojin_cd", DbType.String));
            cmd.Parameters.Add(new NpgsqlParameter("eda", DbType.Int32));
            cmd.Parameters["kojin_cd"].Value = kojin_cd;
            cmd.Parameters["eda"].Value = eda;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// 指定の個人コードのデータをすべて削除します。
        /// </summary>
        /// <param name="kojin_cd"></param>
        public static void DoDeleteAll(string kojin_cd)
        {
            // Image removal comes first because it reads the OID from kmaster, which the loop
            // below may delete if kmaster is among the listed tables.
            DeleteImageData(kojin_cd);
            // DeleteImageFace commits its own transaction, so the table deletes are grouped into one
            // after it: a failing delete leaves every table as it was.
            new NpgsqlCommand("begin", FormMain.GlobalCon).ExecuteNonQuery();

            // 全表の英語表名を取得
            string sql = "select name_e from info_table";
            // Every table listed in info_table is loaded into a DataSet before any delete, so the
            // reader is not held open while the deletes run.
            NpgsqlDataAdapter da = new NpgsqlDataAdapter(sql, FormMain.GlobalCon);
            DataSet ds = new DataSet();
            da.Fill(ds);
            // Each table receives the same kojin_cd delete. A table with no rows for the person is
            // left unchanged.
            foreach (DataRow dr in ds.Tables[0].Rows) {
                // A failing delete on one table rolls back the deletes before it and is passed
                // on to the caller.
                try {
                    // 指定のテーブルのレコードを個人コードで削除する
                    sql = "delete from " + dr["name_e"].ToString() + " where kojin_cd = :kojin_cd";
                    NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
                    cmd.Parameters.Add(new NpgsqlParameter("kojin_cd", DbType.String));
                    cmd.Parameters["kojin_cd"].Value = kojin_cd;
                    cmd.ExecuteNonQuery();
                } catch {
                    new NpgsqlCommand("rollback", FormMain.GlobalCon).ExecuteNonQuery();
                    throw;
                }
            }
            // The transaction ends, and is committed, only after every table's delete has
            // succeeded.
            new NpgsqlCommand("end", FormMain.GlobalCon).ExecuteNonQuery();
        }

		#endregion

        #region constructor/destructor

        /// <summary>
        /// All members are static, so instances of this class carry no state.
        /// </summary>
        public ClassKojinData()
        {
        }

        #endregion

    }

    /// <summary>
    /// 名前と番号を持ったクラスです。
    /// </summary>
    public class NoName
    {
        /// <summary>
        /// The defaults of -1 and "" mark a value that has not been set.
        /// </summary>
        private int FNo = -1;
        private string FName = "";
        public int No { get { return FNo; } set { FNo = value; } }
        public String Name { get { return FName; } set { FName = value; } }
    }

    /// <summary>
    /// 表コードと名前と画面表示名を持ったクラスです。
    /// </summary>
    public class NoNameENameJ
    {
        /// <summary>
        /// Holds a number together with two names, each defaulting to -1 or "" until set.
        /// </summary>
        private int FNo = -1;
        private string FNameE = "";
        private string FNameJ = "";
        public int No { get { return FNo; } set { FNo = value; } }
        public String NameE { get { return FNameE; } set { FNameE = value; } }
        public String NameJ { get { return FNameJ; } set { FNameJ = value; } }
    }

    /// <summary>
    /// 表番号を持った項目のクラスです。
    /// </summary>
    public class TblFldNameNo
    {
        /// <summary>
        /// A TableNo of -1 means not set, and it sorts before every real table number.
        /// </summary>
        private int FTableNo = -1;
        public int TableNo { get { return FTableNo; } set { FTableNo = value; } }
    }
    #region class ListViewItemComparer

    /// <summary>
    /// Orders ListView items by the text of one sub-item column, chosen when the comparer is
    /// created.
    /// </summary>
    public class ListViewItemComparer : System.Collections.IComparer
    {
        private int _column;
        public ListViewItemComparer(int col)
        {
            _column = col;
        }

        public int Compare(object x, object y)
        {
            System.Windows.Forms.ListViewItem itemX =
                (System.Windows.Forms.ListViewItem)x;
            System.Windows.Forms.ListViewItem itemY =
                (System.Windows.Forms.ListViewItem)y;

            // The sort is by culture-sensitive text, so "10" sorts before "9". A column index
            // beyond an item's sub-items throws.
            return String.Compare
                (itemX.SubItems[_column].Text, itemY.SubItems[_column].Text);
        }
    }
    #endregion
    #region class ListBoxTblFldComparer

    /// <summary>
    /// 表番号で項目をソートするためのクラスです
    /// </summary>
    public class ListBoxTblFldComparer : System.Collections.IComparer
    {
        public ListBoxTblFldComparer()
        {
        }
        /// <summary>
        /// Both items must be TblFldNameNo, or the casts throw. Items are ordered by ascending
        /// TableNo.
        /// </summary>
        public int Compare(object x, object y)
        {
            TblFldNameNo xt = (TblFldNameNo)x;
            TblFldNameNo yt = (TblFldNameNo)y;

            // For example, tables 2 and 5 give -1. Equal table numbers give 0, so items of the
            // same table keep no defined order among themselves.
            if (xt.TableNo < yt.TableNo)
            {
                return -1;
            }
            else if (xt.TableNo > yt.TableNo)
            {
                return 1;
            }
            return (0);            
        }
    }
    #endregion
}
