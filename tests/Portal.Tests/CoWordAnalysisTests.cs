/*
 * Builds small Excel workbooks with NPOI, runs the CoWordAnalysis form on them through the
 * FormRunner helpers, and checks what the run leaves behind. Each test calls Workbook, then
 * Analyse, then reads the result. For 词共现 the result is a slash-separated text matrix beside the
 * workbook. For 景区共现 it is the workbook's fourth sheet.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace Portal.Tests
{
    public class CoWordAnalysisTests
    {
        // X.xls with posts in Sheet1 (id, title, content, date, key), keys in Sheet2, and empty Sheet3 and Sheet4.
        static string Workbook(string[][] posts, string[][] keys, int sheets = 4)
        {
            // Sheets are listed as posts, keys, then two empty ones, and Take(sheets) keeps the
            // first of them, so sheets = 3 gives a workbook without Sheet4.
            HSSFWorkbook book = new HSSFWorkbook();
            foreach (string[][] rows in new[] { posts, keys, new string[0][], new string[0][] }.Take(sheets))
            {
                // NumberOfSheets is read before the sheet is added, so the names run Sheet1,
                // Sheet2 and on.
                ISheet sheet = book.CreateSheet("Sheet" + (book.NumberOfSheets + 1));
                for (int r = 0; r < rows.Length; r++)
                {
                    IRow row = sheet.CreateRow(r);
                    for (int c = 0; c < rows[r].Length; c++)
                    {
                        int number;
                        // Text that parses as an int, such as the ids 101 or the key numbers,
                        // becomes a numeric cell, and everything else becomes a string cell.
                        if (int.TryParse(rows[r][c], out number)) row.CreateCell(c).SetCellValue(number);
                        else row.CreateCell(c).SetCellValue(rows[r][c]);
                    }
                }
            }
            // Each workbook gets its own new folder, so the files written next to X.xls never meet
            // another test's.
            string path = Path.Combine(FormRunner.NewFolder(), "X.xls");
            using (FileStream file = File.Create(path)) book.Write(file);
            return path;
        }

        // Returns the status bar's text when the run has ended.
        static string Analyse(string path, string coType)
        {
            using (CoWordAnalysis form = new CoWordAnalysis())
            {
                FormRunner.Set(form, "TBX_CoWordFile", path);
                FormRunner.Set(form, "CBX_CoType", coType);
                FormRunner.Click(form, "BTN_CoWordCount_Click", "CoWordThread");
                return ((ToolStripItem)FormRunner.Field(form, "LBL_Status")).Text;
            }
        }

        static readonly string[] PostHeader = { "id", "title", "content", "date", "key" };

        // The word matrix of three posts, post 102 under key102, with the given key rows of Sheet2.
        static string[] WordMatrix(string key102, params string[][] keyRows)
        {
            string path = Workbook(new[] {
                PostHeader,
                new[] { "101", "t1", "Great Wall and Palace Museum, then the great wall again", "2012-05-01", "未知" },
                new[] { "102", "t2", "Summer Palace only", "2012-05-02", key102 },
                new[] { "103", "t3", "palace museum and great wall", "2012-05-03", "未知" } },
                new[] { new[] { "no", "key", "term1", "term2", "term3" } }.Concat(keyRows).ToArray());

            Analyse(path, "词共现");

            // Trailing line breaks are trimmed before splitting on CRLF, so no empty last row is
            // compared.
            return File.ReadAllText(Path.ChangeExtension(path, ".txt")).TrimEnd('\r', '\n').Split(new[] { "\r\n" }, System.StringSplitOptions.None);
        }

        [Fact]
        public void WordCoOccurrenceWritesTextMatrix()
        {
            string[] matrix = {
                "词共现矩阵/great wall/palace museum/summer palace",
                "great wall/-/2/0",
                "palace museum/2/-/0",
                "summer palace/0/0/-" };
            // Great wall and palace museum score 2, one each from posts 101 and 103, even though
            // 101 names the great wall twice and in another case. Summer palace, found only in
            // post 102, scores 0 with both.
            Assert.Equal(matrix, WordMatrix("未知", new[] { "1", "未知", "great wall", "palace museum", "summer palace" }));
            // A second key row leaves the DocId column right after the terms.
            Assert.Equal(matrix, WordMatrix("其他", new[] { "1", "未知", "great wall", "palace museum", "summer palace" },
                new[] { "2", "其他", "great wall", "palace museum", "summer palace" }));
        }

        [Fact]
        public void ScenicCoOccurrenceWritesSheetFour()
        {
            string[][] posts = {
                PostHeader,
                new[] { "101", "t1", "we saw the lake and the temple", "2012-05-01", "WestLake" },
                new[] { "102", "t2", "the temple and the tower", "2012-05-02", "WestLake" },
                new[] { "103", "t3", "tower and lake and bridge", "2012-05-03", "Lingyin" },
                new[] { "104", "t4", "bridge only", "2012-05-04", "Lingyin" } };
            string[][] keys = {
                new[] { "no", "place", "place1", "place2", "place3" },
                new[] { "1", "WestLake", "lake", "temple", "tower" },
                new[] { "2", "Lingyin", "bridge", "temple", "tower" } };
            string path = Workbook(posts, keys);

            Analyse(path, "景区共现");

            ISheet sheet;
            // The run wrote into the same X.xls, and GetSheetAt(3) is its fourth sheet.
            using (FileStream file = File.OpenRead(path)) sheet = new HSSFWorkbook(file).GetSheetAt(3);
            // LastRowNum is zero-based, hence the + 1. Reading every cell through StringCellValue
            // expects the counts to be stored as text.
            string[] rows = Enumerable.Range(0, sheet.LastRowNum + 1)
                .Select(r => string.Join(" ", sheet.GetRow(r).Cells.Select(c => c.StringCellValue))).ToArray();
            // Place columns count only posts keyed to the row's own name. WestLake gets lake in
            // 101, temple in 101 and 102, and tower in 102, giving 1 2 1. Lingyin gets bridge in
            // 103 and 104 and tower in 103, giving 2 0 1.
            Assert.Equal(new[] {
                "当前景区 place1 place2 place3 WestLake Lingyin",
                "WestLake 1 2 1 - 0",
                "Lingyin 2 0 1 0 -" }, rows);

            // Without a fourth sheet the run ends with its error in the status bar.
            Assert.StartsWith("正在汇总统计结果... 出错：", Analyse(Workbook(posts, keys, 3), "景区共现"));
        }
    }
}
