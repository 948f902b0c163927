/*
 * Records, purges and exports rows of the user_log table over a caller-supplied Npgsql connection,
 * which the methods use as given without opening it. Write stamps each entry with the server's
 * now(). DeleteAuto turns the LogDeleteAuto setting into a cutoff date for Delete. CSVOut dumps
 * all rows in timestamp order to a text file.
 */
using System;
using System.Linq;
using System.Text;
using Npgsql;
using System.Data;
using Fenroza.com.Zebra6;


namespace Fenroza.com.Zebra6.Utils
{
    class ClassLog
    {

        /// <summary>
        /// Inserts one log row whose time comes from the database clock, not the client's, with the
        /// three strings bound as parameters.
        /// </summary>
        public static void Write(NpgsqlConnection con, string user_id, string tanmatsu, string koui)
        {

            string sql;

            sql = "insert into user_log (nichiji, user_id, tanmatsu, koui) values (now(), :user_id, :tanmatsu, :koui)";


            NpgsqlCommand ncomm = new NpgsqlCommand(sql, con);
            ncomm.Parameters.Add(new NpgsqlParameter("user_id", DbType.String));
            ncomm.Parameters.Add(new NpgsqlParameter("tanmatsu", DbType.String));
            ncomm.Parameters.Add(new NpgsqlParameter("koui", DbType.String));

            ncomm.Parameters["user_id"].Value = user_id;
            ncomm.Parameters["tanmatsu"].Value = tanmatsu;
            ncomm.Parameters["koui"].Value = koui;

            ncomm.ExecuteNonQuery();
        }

        /// <summary>
        /// ログ削除
        /// </summary>
        public static void Delete(NpgsqlConnection con, DateTime nichiji)
        {
            string sql;

            // The comparison is inclusive, so a row stamped exactly at the cutoff is also removed.
            sql = "delete from user_log where nichiji <= :nichiji";
            NpgsqlCommand ncomm = new NpgsqlCommand(sql, con);
            ncomm.Parameters.Add(new NpgsqlParameter("nichiji", DbType.DateTime));
            ncomm.Parameters["nichiji"].Value = nichiji;
            ncomm.ExecuteNonQuery();
        }

        public static void DeleteAuto(NpgsqlConnection con) 
        {
            // Stays at 30 days if reading the setting throws.
            int logDeleteAuto = 30;

            try
            {
                logDeleteAuto = Zebra6.Properties.Settings.Default.LogDeleteAuto;
            }
            catch
            {

            }

            // Zero turns automatic purging off.
            if (logDeleteAuto != 0)
            {
                DateTime nichiji = DateTime.Today;
                // The sign is ignored: 30 and -30 both give midnight 30 days before today, and
                // rows at or before that moment are deleted.
                nichiji = nichiji.AddDays(-1 * System.Math.Abs(logDeleteAuto));

                Delete(con, nichiji);
            }
        }


        /// <summary>
        ///  ユーザログをCSVで出力
        /// </summary>
        public static void CSVOut(NpgsqlConnection con, string file_name)
        {
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(file_name))
            {
                string sql;

                // Oldest rows first; each becomes one line of nichiji, user_id, tanmatsu and koui
                // joined by commas, using each value's default ToString form.
                sql = "select * from user_log order by nichiji";

                NpgsqlCommand ncomm = new NpgsqlCommand(sql, con);

                NpgsqlDataReader dr = ncomm.ExecuteReader();

                while (dr.Read())
                {
                    StringBuilder sb = new StringBuilder();

                    sb.Append(dr["nichiji"].ToString());
                    sb.Append(",");
                    sb.Append(dr["user_id"].ToString());
                    sb.Append(",");
                    sb.Append(dr["tanmatsu"].ToString());
                    sb.Append(",");
                    sb.Append(dr["koui"].ToString());

                    sw.WriteLine(sb);
                }
                dr.Close();
            }
       
        }
    }
}
