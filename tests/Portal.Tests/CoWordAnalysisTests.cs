using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace Portal.Tests
{
    public class CoWordAnalysisTests
    {
        // X.xls with posts in Sheet1 (id, title, content, date, key), keys in Sheet2, and empty Sheet3 and Sheet4.
        static string Workbook(string[][] posts, string[][] keys)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            foreach (string[][] rows in new[] { posts, keys, new string[0][], new string[0][] })
            {
                ISheet sheet = book.CreateSheet("Sheet" + (book.NumberOfSheets + 1));
                for (int r = 0; r < rows.Length; r++)
                {
                    IRow row = sheet.CreateRow(r);
                    for (int c = 0; c < rows[r].Length; c++)
                    {
                        int number;
                        if (int.TryParse(rows[r][c], out number)) row.CreateCell(c).SetCellValue(number);
                        else row.CreateCell(c).SetCellValue(rows[r][c]);
                    }
                }
            }
            string path = Path.Combine(FormRunner.NewFolder(), "X.xls");
            using (FileStream file = File.Create(path)) book.Write(file);
            return path;
        }

        static void Analyse(string path, string coType)
        {
            using (CoWordAnalysis form = new CoWordAnalysis())
            {
                FormRunner.Set(form, "TBX_CoWordFile", path);
                FormRunner.Set(form, "CBX_CoType", coType);
                FormRunner.Click(form, "BTN_CoWordCount_Click", "CoWordThread");
            }
        }

        static readonly string[] PostHeader = { "id", "title", "content", "date", "key" };

        [Fact]
        public void WordCoOccurrenceWritesTextMatrix()
        {
            string path = Workbook(new[] {
                PostHeader,
                new[] { "101", "t1", "Great Wall and Palace Museum, then the great wall again", "2012-05-01", "未知" },
                new[] { "102", "t2", "Summer Palace only", "2012-05-02", "未知" },
                new[] { "103", "t3", "palace museum and great wall", "2012-05-03", "未知" } }, new[] {
                new[] { "no", "key", "term1", "term2", "term3" },
                new[] { "1", "未知", "great wall", "palace museum", "summer palace" } });

            Analyse(path, "词共现");

            Assert.Equal(new[] {
                "词共现矩阵/great wall/palace museum/summer palace",
                "great wall/-/2/0",
                "palace museum/2/-/0",
                "summer palace/0/0/-" },
                File.ReadAllText(Path.ChangeExtension(path, ".txt")).TrimEnd('\r', '\n').Split(new[] { "\r\n" }, System.StringSplitOptions.None));
        }

        [Fact]
        public void ScenicCoOccurrenceWritesSheetFour()
        {
            string path = Workbook(new[] {
                PostHeader,
                new[] { "101", "t1", "we saw the lake and the temple", "2012-05-01", "WestLake" },
                new[] { "102", "t2", "the temple and the tower", "2012-05-02", "WestLake" },
                new[] { "103", "t3", "tower and lake and bridge", "2012-05-03", "Lingyin" },
                new[] { "104", "t4", "bridge only", "2012-05-04", "Lingyin" } }, new[] {
                new[] { "no", "place", "place1", "place2", "place3" },
                new[] { "1", "WestLake", "lake", "temple", "tower" },
                new[] { "2", "Lingyin", "bridge", "temple", "tower" } });

            Analyse(path, "景区共现");

            ISheet sheet;
            using (FileStream file = File.OpenRead(path)) sheet = new HSSFWorkbook(file).GetSheetAt(3);
            string[] rows = Enumerable.Range(0, sheet.LastRowNum + 1)
                .Select(r => string.Join(" ", sheet.GetRow(r).Cells.Select(c => c.StringCellValue))).ToArray();
            Assert.Equal(new[] {
                "当前景区 place1 place2 place3 WestLake Lingyin",
                "WestLake 1 2 1 - 0",
                "Lingyin 2 0 1 0 -" }, rows);
        }
    }
}
