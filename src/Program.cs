/*
 * Entry point: opens the shared PostgreSQL connection from the ConnectionString setting, logs in
 * with the first command-line argument as the user id, removes old operation logs, and runs the
 * main menu. Login has to succeed before FormMain is built, because its constructor reads
 * User_level and other screens read KojinCdName. The finally block closes the connection whether
 * login fails, the menu closes, or an exception escapes. Open is called before the try, so when
 * Open fails there is nothing to close.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Npgsql;
using Fenroza.com.Zebra6.Utils;
using Fenroza.com.Zebra6.Properties;

namespace Fenroza.com.Zebra6
{
    /// <summary>
    /// アプリケーションの開始と、ログインしている利用者の情報を持つクラスです。
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 利用者ID
        /// </summary>
        private static string FUser_id = "";

        /// <summary>
        /// 権限レベル
        /// </summary>
        private static int FUser_level;

        /// <summary>
        /// 個人コードの表示名
        /// </summary>
        private static string FKojinCdName = "";

        public static string User_id { get => FUser_id; set => FUser_id = value; }

        /// <summary>
        /// FormMain enables its file input/output screen only for level 1.
        /// </summary>
        public static int User_level { get => FUser_level; set => FUser_level = value; }

        public static string KojinCdName { get => FKojinCdName; set => FKojinCdName = value; }

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// 最初の引数を利用者IDとしてログインします。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            FormMain.GlobalCon = new NpgsqlConnection(Settings.Default.ConnectionString);
            FormMain.GlobalCon.Open();
            try
            {
                // With no argument, the empty string is looked up like any other user id.
                if (!Login(args.Length > 0 ? args[0] : ""))
                {
                    MessageBox.Show("利用者が登録されていません", "Zebra6", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                // 設定に従って古い操作ログを削除する
                ClassLog.DeleteAuto(FormMain.GlobalCon);

                Application.Run(new FormMain());
            }
            finally
            {
                FormMain.GlobalCon.Close();
            }
        }

        /// <summary>
        /// user_main に登録された利用者ならログインし、権限レベルと個人コードの表示名を設定します。
        /// </summary>
        internal static bool Login(string user_id)
        {
            string sql = "select level from user_main where user_id = :user_id";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, FormMain.GlobalCon);
            cmd.Parameters.Add(new NpgsqlParameter("user_id", DbType.String));
            cmd.Parameters["user_id"].Value = user_id;
            object level = cmd.ExecuteScalar();
            // ExecuteScalar gives null when no row matches; the user fields are then left as they
            // were.
            if (level == null)
            {
                return false;
            }

            User_id = user_id;
            User_level = Convert.ToInt32(level);
            // FormNewKaiinCd uses this name for its label and messages.
            KojinCdName = ClassKojinData.GetFieldNameJ2(1, 1);
            return true;
        }
    }
}
