/*
 * Runs the ENWordFrec form on a text file, a stop-word file and a synonym file written to a fresh
 * folder. It reads back the word and count columns of the result grid. It also checks that every
 * grid row was added on the thread that created the form.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Portal.Tests
{
    public class ENWordFrecTests
    {
        static string[] Count(string text, string stopWords, string synonyms, string oneLetter, string atLeast, int clicks = 1)
        {
            string dir = FormRunner.NewFolder();
            File.WriteAllText(Path.Combine(dir, "text.txt"), text);
            File.WriteAllText(Path.Combine(dir, "stop.txt"), stopWords);
            File.WriteAllText(Path.Combine(dir, "syn.txt"), synonyms);
            using (ENWordFrec form = new ENWordFrec())
            {
                FormRunner.Set(form, "TBX_ENWordFile", Path.Combine(dir, "text.txt"));
                FormRunner.Set(form, "TBX_ENWordStopWord", Path.Combine(dir, "stop.txt"));
                FormRunner.Set(form, "TBX_ENSYNWord", Path.Combine(dir, "syn.txt"));
                FormRunner.Set(form, "CBX_OneWordOutput", oneLetter);
                FormRunner.Set(form, "TBX_WordFrecCnt", atLeast);
                DataGridView grid = (DataGridView)FormRunner.Field(form, "DGV_ENWordResult");
                // The handler compares each RowsAdded call with the test's own thread, so any row
                // added from a worker thread sets offThread.
                Thread formThread = Thread.CurrentThread;
                bool offThread = false;
                grid.RowsAdded += (s, e) => offThread |= Thread.CurrentThread != formThread;
                // clicks = 2 clicks again while the count runs, yet the helper must still report
                // 1.
                Assert.Equal(1, FormRunner.Click(form, "BTN_ENWordFrec_Click", "WordFrecThread", clicks));
                Assert.False(offThread, "grid rows were added off the form's thread");
                // The placeholder new row is skipped, so only result rows are compared.
                return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .Select(r => r.Cells[0].Value + " " + r.Cells[1].Value).ToArray();
            }
        }

        [Fact]
        public void CountsWordsAfterStopWordsAndSynonyms()
        {
            // The synonym line turns cherry into apple, giving apple 4, and "the" is dropped as a
            // stop word.
            Assert.Equal(new[] { "apple 4", "banana 2" },
                Count("apple banana apple the cherry apple banana", "the", "cherry apple", "否", "2"));
            // A second click while the count runs starts no second count.
            Assert.Equal(new[] { "apple 4", "banana 2" },
                Count("apple banana apple the cherry apple banana", "the", "cherry apple", "否", "2", 2));
        }

        [Fact]
        public void KeepsLinesApartAndFiltersByLengthAndCount()
        {
            string text = "The car and the automobile.\r\nA car of cars, the cart!\r\nApple banana apple\r\nbanana the the apple\r\n";
            string stopWords = "the\r\nand\r\na\r\nof\r\n";
            string synonyms = "cars car\r\nautomobile car\r\n";
            // Automobile and cars both become car, making car 4 with the two plain cars. Cart
            // stays cart, so whole words are replaced. Apple 3 shows case is folded, and rows come
            // in falling count order.
            Assert.Equal(new[] { "car 4", "apple 3", "banana 2", "cart 1" }, Count(text, stopWords, synonyms, "是", "1"));
            // A minimum of 2 drops cart, whose count is 1.
            Assert.Equal(new[] { "car 4", "apple 3", "banana 2" }, Count(text, stopWords, synonyms, "否", "2"));
        }
    }
}
