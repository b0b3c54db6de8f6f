/*
 * Counts how often each word occurs in a chosen text file after stop words are removed and
 * synonyms replaced, shows the counts in a grid, and can save them as text. Three dialog buttons
 * fill the path boxes for the input file, the stop-word list and the synonym list. The count
 * button checks those paths and the threshold, then starts ENWordFrecCount on a worker thread.
 * That method writes two intermediate files beside the input and counts the tokens of the second
 * one in a SortedList. It then fills the grid, deletes both intermediates and enables the save
 * button, which stays disabled from form load until a run finishes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Portal
{
    public partial class ENWordFrec : Form
    {
        /// <summary>
        /// Worker running ENWordFrecCount; kept so a later click can see whether a run is still
        /// alive.
        /// </summary>
        Thread WordFrecThread;
        /// <summary>
        /// Minimum count a word needs to reach the grid. The click handler sets it before the
        /// worker starts, and the worker reads it.
        /// </summary>
        int WordFrecCnt;
        public ENWordFrec()
        {
            InitializeComponent();
        }

        private void BTN_ENWordFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog OpenFile = new OpenFileDialog();
            OpenFile.Filter = "TXT Files (*.txt)|*.txt";
            OpenFile.DefaultExt = ".txt";
            OpenFile.InitialDirectory = "lib";
            OpenFile.Title = "选取待统计文件";
            OpenFile.FileName = "demoENWord.txt";
            // The path box changes only when the dialog returns OK; cancelling keeps the earlier
            // path.
            if (OpenFile.ShowDialog() == DialogResult.OK)
            { TBX_ENWordFile.Text = OpenFile.FileName; }
        }

        /// <summary>
        /// Same dialog pattern as the input-file button, but the chosen path goes to the stop-word
        /// box.
        /// </summary>
        private void BTN_OpenENStopWord_Click(object sender, EventArgs e)
        {
            OpenFileDialog OpenFile = new OpenFileDialog();
            OpenFile.Filter = "TXT Files (*.txt)|*.txt";
            OpenFile.DefaultExt = ".txt";
            OpenFile.InitialDirectory = "lib";
            OpenFile.Title = "选取停用词表";
            OpenFile.FileName = "stopword.txt";
            if (OpenFile.ShowDialog() == DialogResult.OK)
            { TBX_ENWordStopWord.Text = OpenFile.FileName; }
        }

        /// <summary>
        /// Same dialog pattern again, filling the synonym-list box.
        /// </summary>
        private void BTN_OpenENSYNWOrd_Click(object sender, EventArgs e)
        {
            OpenFileDialog OpenFile = new OpenFileDialog();
            OpenFile.Filter = "TXT Files (*.txt)|*.txt";
            OpenFile.DefaultExt = ".txt";
            OpenFile.InitialDirectory = "lib";
            OpenFile.Title = "选取同义词表";
            OpenFile.FileName = "synword.txt";
            if (OpenFile.ShowDialog() == DialogResult.OK)
            { TBX_ENSYNWord.Text = OpenFile.FileName; }
        }

        private void BTN_EditENStopWord_Click(object sender, EventArgs e)
        {
            // The check only looks for ".txt" anywhere in the text, so an empty box shows the
            // message. A matching path goes to Process.Start, which opens the file with the
            // program the system associates with it.
            if (TBX_ENWordStopWord.Text.IndexOf(".txt") > -1)
            { System.Diagnostics.Process.Start(TBX_ENWordStopWord.Text); }
            else
            { MessageBox.Show("请检查所选文件是否正确！"); }
        }

        private void BTN_EditENSYNWord_Click(object sender, EventArgs e)
        {
            // Same check and open as the stop-word edit button, applied to the synonym-list path.
            if (TBX_ENSYNWord.Text.IndexOf(".txt") > -1)
            { System.Diagnostics.Process.Start(TBX_ENSYNWord.Text); }
            else
            { MessageBox.Show("请检查所选文件是否正确！"); }
        }

        private void BTN_ENWordFrec_Click(object sender, EventArgs e)
        {
            // A click while a count is still running is ignored, so that run keeps its grid and files.
            if (WordFrecThread != null && WordFrecThread.IsAlive) return;
            // The grid is emptied before validation, so even a rejected click clears the old
            // result. The row indexing in the worker also relies on the grid starting empty.
            DGV_ENWordResult.Rows.Clear();
            // TryParse writes straight into the shared field. Any integer is accepted, and zero or
            // a negative value lets every counted word through the filter.
            if (!int.TryParse(TBX_WordFrecCnt.Text, out WordFrecCnt))
            { MessageBox.Show("请检查出现次数是否为整数！"); }
            else if ((TBX_ENWordFile.Text.IndexOf(".txt") > -1) && (TBX_ENSYNWord.Text.IndexOf(".txt") > -1) && (TBX_ENWordStopWord.Text.IndexOf(".txt") > -1))
            {
                // Reached only when all three boxes contain ".txt". The file work and counting
                // then run off the form's thread.
                WordFrecThread = new Thread(new ThreadStart(ENWordFrecCount));
                WordFrecThread.Start();
            }
            else
            { MessageBox.Show("请检查是否有未选中的文档！"); }
        }

        /// <summary>
        /// The steps must keep their order, because each intermediate file is the input of the next
        /// step.
        /// </summary>
        public void ENWordFrecCount()
        {
            // The labels, the grid and the boxes belong to the form's thread, so this worker thread
            // reads and writes them through Invoke.
            string WordFile = "", StopWord = "", SynWord = "", OneWord = "";
            // All four inputs are copied in one Invoke, so the run uses the values present when it
            // started, even if the boxes change later.
            Invoke((MethodInvoker)delegate { WordFile = TBX_ENWordFile.Text; StopWord = TBX_ENWordStopWord.Text; SynWord = TBX_ENSYNWord.Text; OneWord = CBX_OneWordOutput.Text;
                LBL_ENMessage.Text = "剔除停用词、替换同义词..."; });
            Thread.Sleep(10);
            // Words from the stop-word list are removed from the input text, and the result is
            // saved next to it, e.g. notes.txt gives notes_DelStopWord.txt.
            PublicCode.SaveTextFile(PublicCode.DeleteWord(WordFile, StopWord), WordFile.Replace(".txt", "_DelStopWord.txt"));
            // Synonym replacement reads the file written by the previous line, so the two calls
            // can't be swapped. Its output, e.g. notes_Result.txt, is the text that gets counted.
            PublicCode.SaveTextFile(PublicCode.RepSynWord(WordFile.Replace(".txt", "") + "_DelStopWord.txt", SynWord), WordFile.Replace(".txt", "_Result.txt"));

            Invoke((MethodInvoker)delegate { LBL_ENMessage.Text = "词频正在统计中..."; });
            Thread.Sleep(10);

            // Keys are words and values are int counts. The SortedList yields its entries in key
            // order, and the final sort by count rearranges them.
            SortedList ENWordCountList = new SortedList();
            // The text is split on spaces only, so line breaks stay inside tokens. This is why the
            // filter below checks each key for "\n".
            string[] theWord = PublicCode.ReadTextFile(WordFile.Replace(".txt", "_Result.txt"), "UTF8").Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

            string word = string.Empty;
            int i;
            for (i = 0; i < theWord.Length; i++)
            {
                word = theWord[i];
                // With "否", tokens shorter than two characters are neither added nor counted: "a",
                // "data", "data" give data = 2 and nothing for "a". Combo text other than "否" or
                // "是" matches neither branch and leaves the list empty.
                if (OneWord == "否")
                {
                    if ((!ENWordCountList.ContainsKey(word)) && (word.Length >= 2)) ENWordCountList.Add(word, 1); //将未在列表中的词添加入表中并添加计数1
                    else
                    {
                        if (word.Length >= 2)  //排除单字和回车引起的字符串
                        {
                            // The index lookup followed by SetByIndex updates the existing count
                            // in place instead of adding a second entry.
                            int wordIndex = ENWordCountList.IndexOfKey(word);              //返回词在列表中的Key索引
                            ENWordCountList.SetByIndex(wordIndex, Convert.ToInt32(ENWordCountList.GetByIndex(wordIndex)) + 1); //通过Key值更新相应的value值(即+1)
                        }
                    }
                }
                else if (OneWord == "是")
                {
                    // With "是" every token is counted, single characters included.
                    if (!ENWordCountList.ContainsKey(word)) ENWordCountList.Add(word, 1); //将未在列表中的词添加入表中并添加计数1
                    else
                    {
                        int wordIndex = ENWordCountList.IndexOfKey(word);                //返回词在列表中的Key索引
                        ENWordCountList.SetByIndex(wordIndex, Convert.ToInt32(ENWordCountList.GetByIndex(wordIndex)) + 1); //通过Key值更新相应的value值(即+1)
                    }
                }
            }

            Invoke((MethodInvoker)delegate { LBL_ENMessage.Text = "正在生成结果..."; });
            Thread.Sleep(10);

            // Filling and sorting the grid happen in one Invoke, so the whole filter loop runs on
            // the form's thread.
            Invoke((MethodInvoker)delegate {
            foreach (DictionaryEntry each in ENWordCountList)
            {
                try
                {
                    // A word is kept only if its count is at least the number typed in
                    // TBX_WordFrecCnt, read when the run was started; with the default "2", a word
                    // seen once is left out. Tokens that still hold a line break are skipped too.
                    if ((Convert.ToInt32(each.Value.ToString()) >= WordFrecCnt) && (each.Key.ToString().IndexOf("\n") <= -1))
                    {
                        DGV_ENWordResult.Rows.Add();
                        // After the counting loop, i equals theWord.Length, so the first kept word
                        // lands in row 0, and each i-- moves the next one down a row. With 5
                        // tokens, i = 5 gives row 0, then i = 4 gives row 1.
                        DGV_ENWordResult.Rows[theWord.Length - i].Cells[0].Value = each.Key;
                        DGV_ENWordResult.Rows[theWord.Length - i].Cells[1].Value = each.Value;
                        i--;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }

            // Rows arrive in key order; this reorders them by count, highest first.
            DGV_ENWordResult.Sort(ENWordCnt, ListSortDirection.Descending);
            LBL_ENMessage.Text = "词频统计完毕...";
            });
            Thread.Sleep(10);

            // Both intermediate files are removed once the grid is filled, so the grid holds the
            // only copy of the result; the input file is untouched.
            PublicCode.DelTextFile(WordFile.Replace(".txt", "") + "_DelStopWord.txt");
            PublicCode.DelTextFile(WordFile.Replace(".txt", "") + "_Result.txt");
            // Save becomes usable only here, after a run has completed.
            Invoke((MethodInvoker)delegate { BTN_ENWordResultSave.Enabled = true; });
            WordFrecThread.Abort();
        }

        private void BTN_ENWordResultSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog savefile = new SaveFileDialog();
            savefile.FileName = "ENWordFrecCNT.txt";
            savefile.Filter = "TXT Files (*.txt)|*.txt";
            savefile.RestoreDirectory = true;
            savefile.Title = "请为您要保存的文件起个名字";
            if (savefile.ShowDialog() == DialogResult.OK)
            {
                if (DGV_ENWordResult != null || DGV_ENWordResult.Rows.Count != 0)
                {
                    // FileMode.Create replaces any existing file of the same name.
                    FileStream fs = new FileStream(savefile.FileName, FileMode.Create);   //Create创建或打开一个文件，如果文件已存在，就删除旧文件，创建新文件
                    StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);
                    StringBuilder sb = new StringBuilder();
                    try
                    {
                        for (int i = 0; i < DGV_ENWordResult.Rows.Count; i++)
                        {
                            // The grid's last row is the empty one for new entries; it is not saved.
                            if (DGV_ENWordResult.Rows[i].IsNewRow) continue;
                            // Each row becomes one line, its cells joined by a single space, e.g.
                            // "data 2".
                            sb = new StringBuilder();
                            for (int j = 0; j < DGV_ENWordResult.Columns.Count; j++)
                            {//以空格为分隔符将每行的各个cell内容存储到StringBuilder中

                                if (j != DGV_ENWordResult.Columns.Count - 1)
                                { sb.Append(DGV_ENWordResult.Rows[i].Cells[j].Value.ToString() + " "); }
                                else
                                { sb.Append(DGV_ENWordResult.Rows[i].Cells[j].Value.ToString()); }
                            }
                            sw.WriteLine(sb.ToString());
                        }
                    }
                    catch (Exception ex)
                    { MessageBox.Show(ex.Message); return; }
                    finally
                    {
                        // Closing the writer before the stream flushes its buffered text into the
                        // file, whether the loop succeeded or threw.
                        sw.Close();
                        fs.Close();
                    }
                }
                // A write error returns from the catch first, so this message and opening the
                // saved file happen only after a finished loop.
                MessageBox.Show("数据已成功保存！");
                System.Diagnostics.Process.Start(savefile.FileName);
            }
        }

        /// <summary>
        /// The save button starts disabled, because only the end of a run enables it.
        /// </summary>
        private void ENWordFrec_Load(object sender, EventArgs e)
        {
            BTN_ENWordResultSave.Enabled = false;
        }
    }
}
