/*
 * Tests the form that exports a table to a tab-separated file and imports one back, driving it
 * only through its controls. Each test picks a table on the form, fills a file box, queues its
 * dialog answers with Answer, then clicks a start button. It then checks the reported messages and
 * either the written lines or a string_agg query over the target table. TempPath records every
 * file it names so that Dispose can remove them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Fenroza.com.Zebra6.Kanrisya;
using Fenroza.com.Zebra6.UserControls;

namespace Zebra6.Tests
{
    /// <summary>
    /// ファイル入出力: 表をタブ区切りのファイルに書き出し、ファイルから読み込む
    /// </summary>
    public class TextIOTests : TestBase
    {
        private const string MoneyHeader = "kojin_cd\teda\tuser_order\tshikyubi\tkihonkyu\tteate\tbiko";
        private const string KazokuHeader = "kojin_cd\teda\tuser_order\tsei\tmei\tksei\tzokugara\tbirthday\tageyy\tagemm\tdoukyo";

        /// <summary>
        /// Orders rows by kojin_cd and eda so the comparison does not depend on storage order;
        /// since concat_ws skips nulls, a trailing bar means biko holds an empty string.
        /// </summary>
        private const string MoneyRows = "select string_agg(concat_ws('|', kojin_cd, eda, user_order, shikyubi, kihonkyu, teate, biko), ';' order by kojin_cd, eda) from kmoney";

        private readonly List<string> FFiles = new List<string>();

        public override void Dispose()
        {
            // File.Delete does not throw for a missing file, so paths the form never wrote are
            // harmless here.
            FFiles.ForEach(File.Delete);
            base.Dispose();
        }

        private string TempPath(params string[] lines)
        {
            string path = Path.Combine(Path.GetTempPath(), "textio-" + Guid.NewGuid() + ".txt");
            FFiles.Add(path);
            // With no lines the file is not created, so the path names a missing file until the
            // form writes it; the refusal test relies on this.
            if (lines.Length > 0)
            {
                File.WriteAllLines(path, lines);
            }
            return path;
        }

        private FormTextIO Open(int table)
        {
            FormTextIO form = Show(new FormTextIO());
            // Across these tests, 13 targets kmoney, 6 kkazoku and 1 kmaster, while -1 leaves no
            // table chosen.
            Find<zComboBoxTable>(form, "zComboBoxTable1").No = table;
            return form;
        }

        private void Read(FormTextIO form, string path)
        {
            Find<TextBox>(form, "textBoxReadFile").Text = path;
            Click(form, "buttonStartRead");
        }

        [Fact]
        public void WriteMakesHeaderAndOneTabSeparatedLinePerRow()
        {
            string path = TempPath();
            FormTextIO form = Open(13);
            Find<TextBox>(form, "textBoxWriteFile").Text = path;
            // Answers are queued before the click that raises the dialog; Ok acknowledges the
            // closing message.
            Answer(Ok);

            Click(form, "buttonStartWrite");

            Assert.Equal(new[] { "書き出しました" }, Messages);
            string[] lines = File.ReadAllLines(path);
            Assert.Equal(MoneyHeader, lines[0]);
            // Sorted ordinally because line order is not asserted; an empty biko still leaves a
            // trailing tab, so every row keeps seven fields.
            Assert.Equal(new[]
            {
                "1001\t1\t1\t2026/04/25 0:00:00\t300000\t20000\t",
                "1002\t1\t1\t2026/04/25 0:00:00\t250000\t15000\t",
            }, lines.Skip(1).OrderBy(x => x, StringComparer.Ordinal));
        }

        [Fact]
        public void ReadReplacesRowsWithTypedValuesAndNumbersEdaPerPerson()
        {
            // Replace mode discards the file's eda 9 and numbers rows per person in file order, so
            // 健 becomes 1002-1 and 恵 1002-2; dates in both slash and dash form, and case-mixed
            // booleans, are all accepted.
            FormTextIO form = Open(6);
            Answer(Ok);

            Read(form, TempPath(KazokuHeader,
                "1002\t9\t2\t佐藤\t健\tサトウ\t2\t2010/05/06 0:00:00\t15\t11\tTrue",
                "1003\t9\t1\t鈴木\t愛\tスズキ\t1\t1976-03-03\t50\t1\tfalse",
                "1002\t9\t1\t佐藤\t恵\tサトウ\t1\t1980-12-01\t45\t4\tFalse"));

            Assert.Equal(new[] { "読み込みました" }, Messages);
            Assert.Equal("1002|1|2|佐藤|健|サトウ|2|2010-05-06|15|11|t;" +
                         "1002|2|1|佐藤|恵|サトウ|1|1980-12-01|45|4|f;" +
                         "1003|1|1|鈴木|愛|スズキ|1|1976-03-03|50|1|f",
                Scalar("select string_agg(concat_ws('|', kojin_cd, eda, user_order, sei, mei, ksei, zokugara, birthday, ageyy, agemm, doukyo), ';' order by kojin_cd, eda) from kkazoku"));
        }

        [Fact]
        public void ReadAddKeepsRowsAndNumbersEdaAfterPersonsMaximum()
        {
            // In add mode existing rows stay, and eda continues after the person's current
            // maximum: 1001 already has 1, so its new row gets 2, while 1003 has none and gets 1
            // despite the file's 5.
            FormTextIO form = Open(13);
            Find<RadioButton>(form, "radioButtonAdd").Checked = true;
            Answer(Ok);

            Read(form, TempPath(MoneyHeader,
                "1001\t1\t2\t2026/05/25\t310000\t21000\t昇給",
                "1003\t5\t1\t2026-05-25\t280000\t0\t"));

            Assert.Equal(new[] { "読み込みました" }, Messages);
            Assert.Equal("1001|1|1|2026-04-25|300000|20000|;" +
                         "1001|2|2|2026-05-25|310000|21000|昇給;" +
                         "1002|1|1|2026-04-25|250000|15000|;" +
                         "1003|1|1|2026-05-25|280000|0|",
                Scalar(MoneyRows));
        }

        /// <summary>
        /// 見出し、良い行、悪い行 (論理値でない)、良い行の順のファイルを新規で読み込みます。
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void BadLineIsShownThenOkSkipsItOrStopKeepsRowsBefore(bool skip)
        {
            // The placeholder fills the doukyo column, so only that field decides whether the line
            // parses.
            string line = "2001\t1\t1\t山田\t一\tヤマダ\t2\t2000/01/01\t26\t0\t{0}";
            string good = string.Format(line, "True");
            string bad = string.Format(line, "maybe");
            FormTextIO form = Open(6);
            List<string> shown = new List<string>();
            // The first handler answers the error dialog, recording the offending line it shows;
            // the second answers the final message, which is the same whether reading went on or
            // stopped.
            Answer(
                f =>
                {
                    shown.Add(Find<TextBox>(f, "textBoxErrorLine").Text);
                    Click(f, skip ? "buttonOk" : "buttonCancel");
                },
                Ok);

            Read(form, TempPath(KazokuHeader, good, bad, good));

            Assert.Equal(new[] { "読み込みました" }, Messages);
            Assert.Equal(skip ? "2001-1,2001-2" : "2001-1",
                Scalar("select string_agg(kojin_cd || '-' || eda, ',' order by eda) from kkazoku"));
            // Single proves the error dialog appeared once; StartsWith allows text after the line.
            Assert.StartsWith(bad, Assert.Single(shown));
        }

        [Fact]
        public void LineTheDatabaseRefusesIsSkippedAndTheLinesAroundItAreKept()
        {
            FormTextIO form = Open(1);
            Find<RadioButton>(form, "radioButtonAdd").Checked = true;
            Answer(f => Click(f, "buttonOk"), Ok);

            // The header names only two columns, and 1001 already exists in kmaster, so the
            // database rejects that insert while the lines before and after it still go in.
            Read(form, TempPath("kojin_cd\tsei", "2001\t伊藤", "1001\t重複", "2002\t木村"));

            Assert.Equal(new[] { "読み込みました" }, Messages);
            Assert.Equal("1001:山田,2001:伊藤,2002:木村",
                Scalar("select string_agg(kojin_cd || ':' || sei, ',' order by kojin_cd) from kmaster where kojin_cd in ('1001', '2001', '2002')"));
        }

        [Theory]
        [InlineData("buttonStartWrite", -1, "new", "表を指定してください")]
        [InlineData("buttonStartWrite", 13, "  ", "書き出し先ファイル名を指定してください")]
        [InlineData("buttonStartRead", -1, "money", "表を指定してください")]
        [InlineData("buttonStartRead", 13, "new", "読み込みファイルが見つかりません")]
        public void RefusesWithoutTableOrFileAndChangesNothing(string button, int table, string file, string message)
        {
            // "new" gives a missing file, "money" a valid existing file and "  " a blank name used
            // as-is.
            string path = file == "new" ? TempPath()
                : file == "money" ? TempPath(MoneyHeader, "2001\t1\t1\t2026/05/25\t300000\t0\t")
                : file;
            object before = Scalar(MoneyRows);
            FormTextIO form = Open(table);
            // Both boxes get the same path so either button sees it.
            Find<TextBox>(form, "textBoxWriteFile").Text = path;
            Find<TextBox>(form, "textBoxReadFile").Text = path;
            Answer(Ok);

            Click(form, button);

            Assert.Equal(new[] { message }, Messages);
            Assert.Equal(before, Scalar(MoneyRows));
            // Only the pre-written file may exist afterwards, which shows a refused write created
            // nothing.
            Assert.Equal(file == "money", File.Exists(path));
        }
    }
}
