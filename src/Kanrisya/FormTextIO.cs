/*
 * Copies a whole table, chosen in zComboBoxTable1, between the database and a tab-separated text
 * file. Writing dumps every row under a header line of column names. Reading takes the file's
 * first line as the column list and converts each later line cell by cell, using the column types
 * from ClassKojinData.GetFieldType. It inserts the lines in one transaction on FormMain.GlobalCon,
 * with a savepoint per line, so a rejected line is undone alone and the user chooses to go on or
 * stop.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using Npgsql;

namespace Fenroza.com.Zebra6.Kanrisya
{
    public partial class FormTextIO : Form
    {
        public FormTextIO()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fill loads the table choices; until the user picks one, No stays at the -1 set in the
        /// designer and okTable refuses.
        /// </summary>
        private void FormTextIO_Load(object sender, EventArgs e)
        {
            zComboBoxTable1.Fill();
        }

        private void buttonOpenSave_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxWriteFile.Text = saveFileDialog1.FileName;
            }
        }

        private void buttonOpenRead_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxReadFile.Text = openFileDialog1.FileName;
            }
        }

        private bool okTable()
        {
            if (zComboBoxTable1.No < 0)
            {
                MessageBox.Show("表を指定してください");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only a blank path is refused here; whether the file can be created shows up when DoWrite
        /// opens it.
        /// </summary>
        private bool okWrite()
        {
            if (!okTable())
            {
                return false;
            }

            if (textBoxWriteFile.Text.Trim().Length == 0)
            {
                MessageBox.Show("書き出し先ファイル名を指定してください");
                return false;
            }

            return true;
        }

        private bool okRead()
        {
            if (!okTable())
            {
                return false;
            }

            if (File.Exists(textBoxReadFile.Text) == false)
            {
                MessageBox.Show("読み込みファイルが見つかりません");
                return false;
            }

            return true;
        }

        /// <summary>
        /// The header and each record are built with a leading tab that Substring(1) strips, e.g.
        /// columns a, b give "\ta\tb" and then "a\tb". Values are written with ToString, so a
        /// database null becomes an empty cell.
        /// </summary>
        private void DoWrite()
        {
            string tablename = zComboBoxTable1.NameE;

            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(textBoxWriteFile.Text.Trim()))
            {
                String sql = "select * from " + tablename;

                NpgsqlCommand query = new NpgsqlCommand(sql, FormMain.GlobalCon);
                NpgsqlDataReader reader = query.ExecuteReader();

                string header = "";
                // Names come from the reader before the first Read, so the header line is written
                // even for an empty table.
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    header = header + "\t" + reader.GetName(i);
                }
                writer.WriteLine(header.Substring(1));

                while (reader.Read())
                {
                    string rec = "";

                    for (int j = 0; j < reader.FieldCount; j++)
                    {
                        rec = rec + "\t" + reader[j].ToString();
                    }

                    writer.WriteLine(rec.Substring(1));
                }
                reader.Close();
            }
        }

        /// <summary>
        /// Opens a transaction and empties the table in new mode. For each file line it sets a
        /// savepoint, builds and runs one insert, then releases or rolls back to that savepoint;
        /// "end" commits whatever remains.
        /// </summary>
        private void DoRead(int table_no, string filename)
        {
            string tablename = Utils.ClassKojinData.GetTableNameE(table_no);

            // Maps each column name to its type name; the switch below looks it up per header to
            // decide how a cell becomes SQL.
            Hashtable hashTypes = Utils.ClassKojinData.GetFieldType(table_no);

            NpgsqlCommand query;

            query = new NpgsqlCommand("begin", FormMain.GlobalCon);
            query.ExecuteNonQuery();

            // 新規登録なら既存データを全て削除
            if (radioButtonNew.Checked)
            {
                // Emptying runs inside the same transaction, so an exception that reaches the
                // caller's rollback brings the old rows back.
                query = new NpgsqlCommand("delete from " + tablename, FormMain.GlobalCon);
                query.ExecuteNonQuery();
            }

            string insertSQL = "insert into " + tablename + " ( ";
            string values = "";

            // Overwritten from the header by Array.IndexOf, which gives -1 for a missing column,
            // so the eda branch is then never taken.
            int indexEda = 0;
            int indexKojin_cd = 0;

            using (System.IO.StreamReader reader = new System.IO.StreamReader(filename))
            {
                string line;
                int lineNo = 0;

                String[] headers = null;

                bool exitFlg = false;

                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        // 断られた行だけを取り消せるように、行ごとにセーブポイントを置く
                        new NpgsqlCommand("savepoint line", FormMain.GlobalCon).ExecuteNonQuery();

                        // 最初の行は見出しとして列数を取得
                        if (lineNo == 0)
                        {
                            // The header fixes the column count; later lines are read only up to
                            // headers.Length cells, and extra cells are ignored.
                            headers = line.Split('\t');

                            // Each column name is quoted, so it keeps its case, e.g. headers
                            // kojin_cd and eda give insert into t ( "kojin_cd","eda" ) values ( .
                            insertSQL = insertSQL + string.Join(",", Array.ConvertAll(headers, QuoteIdentifier)) + " ) values ( ";

                            indexKojin_cd = Array.IndexOf(headers, "kojin_cd");
                            indexEda = Array.IndexOf(headers, "eda");
                        }
                        else
                        {
                            values = "";
                            List<NpgsqlParameter> parameters = new List<NpgsqlParameter>();

                            // 行末の項目が欠けている（ＮＵＬＬになっている）のを防ぐため、行の末尾にタブを付ける
                            line = line + new string('\t', headers.Length);

                            // With 3 headers, "a\tb" becomes "a\tb\t\t\t" and splits into 5 items,
                            // so items[2] is an empty string and not out of range.
                            string[] items = line.Split('\t');

                            for (int i = 0; i < headers.Length; i++)
                            {
                                string fieldname = headers[i];
                                // A header that is not a column of the table gives a null lookup,
                                // and ToString then throws, which sends the whole line to the
                                // error dialog.
                                string fieldtype = hashTypes[fieldname].ToString();
                                switch (fieldtype)
                                {
                                    case "boolean":

                                        // Written as a literal. Convert.ToBoolean accepts only
                                        // true or false in any case, and other text, including an
                                        // empty cell, throws outside an inner try, so the line is
                                        // rolled back and reported.
                                        values = values + "," + (Convert.ToBoolean(items[i]) ? "true" : "false");

                                        break;
                                    case "date":

                                        try
                                        {
                                            // A cell that does not parse as a date, such as an
                                            // empty one, becomes SQL null instead of failing the
                                            // line.
                                            DateTime dateValue = Convert.ToDateTime(items[i]);
                                            // Naming by column index keeps names unique within one
                                            // insert, e.g. p2 for the third column.
                                            string dateParamName = "p" + i.ToString();
                                            values = values + ",:" + dateParamName + " ";
                                            NpgsqlParameter dateParameter = new NpgsqlParameter(dateParamName, DbType.Date);
                                            dateParameter.Value = dateValue;
                                            parameters.Add(dateParameter);
                                        }
                                        catch
                                        {
                                            values = values + ",null ";
                                        }

                                        break;
                                    case "integer":
                                    case "oid":
                                        try
                                        {
                                            // 枝番は個人コードを元に行なわれることを期待されている
                                            if (i == indexEda)
                                            {
                                                // The file's eda is ignored and replaced by the
                                                // current maximum eda for this row's kojin_cd plus
                                                // one, e.g. 3 gives 4. If kojin_cd is not in the
                                                // header, items[-1] throws and the catch writes 0.
                                                int max = Utils.ClassKojinData.GetMaxEda(table_no, items[indexKojin_cd]) + 1;
                                                values = values + "," + max.ToString();
                                              
                                            }
                                            else
                                            {
                                                // Only validates; the original text is inserted, so
                                                // "12" goes in as 12, while "x" or an empty cell
                                                // falls to the catch and becomes 0.
                                                Convert.ToInt32(items[i]);

                                                values = values + "," + items[i];
                                             
                                            }
                                        }
                                        catch
                                        {
                                            values = values + ", 0 ";
                                        }

                                        break;
                                    case "numeric":
                                        try
                                        {
                                            // The text is validated as a decimal and replaced by 0
                                            // on failure. The parsed value is inserted, so a
                                            // thousands separator such as "1,234" adds no value.
                                            decimal decimalValue = Convert.ToDecimal(items[i]);

                                            // Invariant culture keeps a dot as the decimal point
                                            // in the SQL literal, whatever the machine's culture.
                                            values = values + "," + decimalValue.ToString(System.Globalization.CultureInfo.InvariantCulture);

                                        }
                                        catch
                                        {
                                            values = values + ", 0 ";
                                        }

                                        break;
                                    case "text":
                                        string paramName = "p" + i.ToString();
                                        values = values + ",:" + paramName + " ";
                                        NpgsqlParameter parameter = new NpgsqlParameter(paramName, DbType.String);
                                        // Bound as a parameter, so an empty cell is stored as an
                                        // empty string, not null, and quotes in the text need no
                                        // escaping.
                                        parameter.Value = items[i];
                                        parameters.Add(parameter);
                                        break;
                                }
                            }

                            values = values + " ) ";

                            // Substring(1) drops the comma before the first value, e.g. ",1,:p1  )
                            // " becomes "1,:p1  ) ".
                            query = new NpgsqlCommand(insertSQL + values.Substring(1), FormMain.GlobalCon);
                            foreach (NpgsqlParameter parameter in parameters)
                            {
                                query.Parameters.Add(parameter);
                            }
                            query.ExecuteNonQuery();

                        }
                        lineNo++;
                        new NpgsqlCommand("release savepoint line", FormMain.GlobalCon).ExecuteNonQuery();
                    }
                    catch
                    {
                        // Undoes only this line and keeps the transaction usable, since PostgreSQL
                        // refuses further commands after an error until it is rolled back. The
                        // dialog shows the raw line; OK goes on with the next line, and any other
                        // result stops the loop.
                        new NpgsqlCommand("rollback to savepoint line", FormMain.GlobalCon).ExecuteNonQuery();
                        using (FormTextIOError formTextIOError = new FormTextIOError())
                        {
                            formTextIOError.ErrorLine = line;
                            if (formTextIOError.ShowDialog() != DialogResult.OK)
                            {
                                exitFlg = true;
                            }
                        }
                    }

                    if (exitFlg)
                    {
                        break;
                    }

                }
            }
            // "end" commits; when the user stops after a bad line, the lines before it stay
            // committed, and in new mode so does the delete.
            query = new NpgsqlCommand("end", FormMain.GlobalCon);
            query.ExecuteNonQuery();
        }

        /// <summary>
        /// Wraps a name in double quotes and doubles any quote inside it, e.g. ab"c becomes
        /// "ab""c", so it is read as one identifier.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        private void buttonStartWrite_Click(object sender, EventArgs e)
        {
            if (okWrite())
            {
                DoWrite();
            
                MessageBox.Show("書き出しました");
            }
        }

        private void buttonStartRead_Click(object sender, EventArgs e)
        {
            if (okRead())
            {
                try
                {
                    DoRead(zComboBoxTable1.No, textBoxReadFile.Text.Trim());
                }
                catch
                {
                    // 途中で止まったときは、始めたトランザクションを接続に残さない
                    new NpgsqlCommand("rollback", FormMain.GlobalCon).ExecuteNonQuery();
                    // Rethrowing after the rollback leaves the error to the caller and skips the
                    // success message.
                    throw;
                }

                MessageBox.Show("読み込みました");
            }
        }
    }
}
