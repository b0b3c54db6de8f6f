/*
 * Runs a co-occurrence count over an Excel workbook chosen in the form, on a worker thread started
 * from the analysis button. Each pipeline reads sheets through ExcelToDS over OLE DB and writes
 * results back through Excel automation, and the steps hand work on by file name: the chosen file
 * is copied to a "_Struc" file, then to a "_Result" file or back to the chosen name, and every
 * step but the last word step deletes the file it read. The steps must run in the order
 * CoWordCount() calls them, because each expects the header row and file name the previous one
 * left. The combo box picks the word pipeline, which ends in a text matrix, or the place pipeline,
 * which ends in a fourth worksheet.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;
using System.Threading;
using System.Diagnostics;
using Microsoft.Office;

namespace Portal
{
    public partial class CoWordAnalysis : Form
    {
        /// <summary>
        /// Worker running CoWordCount(); the click handler checks IsAlive on it to refuse a second
        /// run, and the worker aborts itself through this field when it finishes or fails.
        /// </summary>
        private Thread CoWordThread;
        /// <summary>
        /// Raised by one in CoWordCountOverWord for each first-sheet row whose key matches the
        /// current key row, and set back to zero when that method's counting ends.
        /// </summary>
        public int WordFlag = 0;
        /// <summary>
        /// Captured once when the form is constructed; BTN_Demo_Click builds the help file path
        /// from it, so a later change of the working directory does not move that path.
        /// </summary>
        public string RootPath = System.IO.Directory.GetCurrentDirectory();
        public CoWordAnalysis()
        {
            InitializeComponent();
        }

        private void CoWordAnalysis_Load(object sender, EventArgs e)
        {
            // Preselects the place option; any text other than "词共现", including text typed into
            // the editable combo, sends CoWordCount() down the place pipeline.
            CBX_CoType.Text = "景区共现";
        }

        #region Excel文档中数据读取
        /// <summary>
        /// Reads worksheet "Sheet{n}" into a DataSet table named "table1". HDR=No makes the sheet's
        /// top row an ordinary data row with columns named by position, which is why every caller
        /// skips or separately handles row 0. The sheet must be named exactly Sheet1, Sheet2 and so
        /// on, because n is only pasted into the name; for example n = 2 queries [Sheet2$].
        /// </summary>
        public static DataSet ExcelToDS(String Path, int n)
        {
            //默认是按列读取（超过255列出错），使用Extendede Properties='IMEX=1;'解决
            String strConn = "";
            try
            {
                strConn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Path + ";" +";Extended Properties='Excel 12.0 Xml;HDR=No;IMEX=1;'";//此连接可以操作.xls与.xlsx文件
            }
            catch
            {
                try
                {
                   strConn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Path + ";" + "Extended Properties='Excel 12.0;HDR=YES" + ""; 
                }
                catch 
                {
                   strConn = "Provider = Microsoft.Jet.OLEDB.4.0 ; Data Source =" + Path + ";" + "Extended Properties='Excel 8.0;HDR=Yes;IMEX=1'";
                }
            }
            // Opening and closing once before the query makes a missing provider or unreadable
            // file throw here, outside the catch below, so the caller gets the exception instead
            // of the sheet-name message.
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(strConn);
            conn.Open();
            conn.Close();
            
            string strExcel = "";
            System.Data.OleDb.OleDbDataAdapter myCommand = null;
            DataSet OutdsTable = null;
            try
            {
                strExcel = "select * from [Sheet" + n +"$]";
                myCommand = new System.Data.OleDb.OleDbDataAdapter(strExcel, strConn);
                OutdsTable = new DataSet();
                myCommand.Fill(OutdsTable, "table1");
                return OutdsTable;

            }
            catch
            {
                // The returned value can be null or hold no table, and every caller indexes
                // Tables[0] at once, so the run then stops in the worker's exception handler.
                MessageBox.Show("请检查.xls文档中的工作薄名称是否符合要求！");
                return OutdsTable;
            }
      }
        #endregion


        #region 生成文档共现矩阵

        /// <summary>
        /// Builds the header row of the third worksheet for the place pipeline from the second
        /// sheet, then saves a "_Struc" copy and deletes the input. The header is the top row's
        /// cells from the third column on, then the second-column value of each later row, then
        /// "DocId". Example: a four-column sheet whose later rows have A and B in their second
        /// cells gets the top row's third and fourth cells in columns 1 and 2, "A" in 3, "B" in 4
        /// and "DocId" in 5.
        /// </summary>
        private void GenerateStruc(string Path)
        {
           DataSet dstable = ExcelToDS(Path, 2);
           int FlagColumn = 0;

            //开应用程序
           Excel.Application excelApp = new Excel.ApplicationClass();
           Excel.Workbook mybook = excelApp.Workbooks.Open(Path, Type.Missing, Type.Missing, Type.Missing, 
               Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Missing.Value, Missing.Value, 
               Missing.Value, Missing.Value, Missing.Value);
          
           // Worksheets is 1-based in Excel automation; PlaceInAttraction later reads this sheet
           // through ExcelToDS as Sheet3, so the two must be the same sheet.
           Excel.Worksheet sst = mybook.Worksheets[3] as Excel.Worksheet;

            //遍历项目列表
            foreach (DataRow row in dstable.Tables[0].Rows)
            {
                // FlagColumn is 0 only on the top row; after it the counter, minus 2, is the next
                // header column, advanced once per later row.
                if (FlagColumn == 0)
                {
                    //遍历项目列表的单元
                    foreach (DataColumn column in dstable.Tables[0].Columns)
                    {
                        FlagColumn++;
                        if (FlagColumn == 1)
                        {
                            sst.Cells[1, 1] = row[0].ToString();
                        }
                        else if (FlagColumn > 2)//仅获取项目要素。
                        {
                            // Column k (zero-based) has FlagColumn k+1 here, so columns from index
                            // 2 land in header cells k-1, that is 1, 2 and on.
                            sst.Cells[1, FlagColumn - 2] = row[column].ToString();
                        }


                    }
                }
                else
                {
                    // After the top row FlagColumn is the column count plus one, so the first
                    // later row writes to column count minus one, right after the top row's cells.
                    sst.Cells[1, FlagColumn - 2] = row[1].ToString();

                }
                FlagColumn++;

            }
            //修改列名
             sst.Cells[1, FlagColumn-2] = "DocId";

            // Turns off Excel's prompts before saving and quitting, so automation is not held by a
            // dialog.
            excelApp.DisplayAlerts = false;
            // Replace removes every ".xls" in the path before the suffix is added: "trip.xls"
            // becomes "trip_Struc.xls", the name CoWordCount() passes to the counting step.
            string NewPath = Path.Replace(".xls", "") + "_Struc.xls";
            mybook.SaveCopyAs(NewPath);
            sst = null;
            mybook = null;
            excelApp.Quit();
            excelApp = null;
            // Dropping the COM references and running a collection plus pending finalizers
            // releases the runtime wrappers around the Excel objects before the input is deleted.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            try
            {
                // A failed delete is ignored and the input stays beside the copy; the chosen name
                // is written again by the last step of each pipeline.
                System.IO.File.Delete(Path);
            }
            catch
            {
            }

        }
        #region  以“未知”作为关键词的情况

        /// <summary>
        /// Word-pipeline counterpart of GenerateStruc: the header row of the third worksheet is the
        /// second sheet's second row from the third column on, with "DocId" after it and no row
        /// names added. Example: a five-column sheet gives three header cells and "DocId" in column
        /// 4. It then saves the "_Struc" copy and deletes the input as GenerateStruc does.
        /// </summary>
        private void GenerateStrucOverWord(string Path)
        {
            DataSet dstable = ExcelToDS(Path, 2);
            int FlagColumn = 0;

            //开应用程序
            Excel.Application excelApp = new Excel.ApplicationClass();
            Excel.Workbook mybook = excelApp.Workbooks.Open(Path, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Missing.Value, Missing.Value,
                Missing.Value, Missing.Value, Missing.Value);

            Excel.Worksheet sst = mybook.Worksheets[3] as Excel.Worksheet;

            //遍历项目列表
            foreach (DataRow row in dstable.Tables[0].Rows)
            {
                // FlagColumn is 0 on the top row and 1 on the next, so only the row under the top
                // row is read; later rows only advance the counter.
                if (FlagColumn == 1)
                {
                    //遍历项目列表的单元
                    foreach (DataColumn column in dstable.Tables[0].Columns)
                    {
                        FlagColumn++;
                        // Column k has FlagColumn k+2 here, so columns from index 2 land in header
                        // cells k-1.
                        if (FlagColumn > 3)//仅获取项目要素。
                        {
                            sst.Cells[1, FlagColumn - 3] = row[column].ToString();
                        }


                    }
                }
                FlagColumn++;
            }
            //修改列名
            sst.Cells[1, dstable.Tables[0].Columns.Count - 1] = "DocId";

            excelApp.DisplayAlerts = false;
            // Same "_Struc" name as GenerateStruc, so the same Replace call in CoWordCount() finds
            // it.
            string NewPath = Path.Replace(".xls", "") + "_Struc.xls";
            mybook.SaveCopyAs(NewPath);
            sst = null;
            mybook = null;
            excelApp.Quit();
            excelApp = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            try
            {
                System.IO.File.Delete(Path);
            }
            catch
            {
            }

        }
        #endregion
        #endregion

        #region 统计每个词在每篇帖子中出现的次数
        /// <summary>
        /// Place pipeline counting step on the "_Struc" file. Sheet2 rows after the top one each
        /// give a key in their second cell and names in the cells after it; Sheet1 rows after the
        /// top one give an id (column 0), a text (column 2) and a key (column 4). For each key row
        /// and each Sheet1 row with that key it builds one line: a 0/1 flag per name found in the
        /// text, then per key a 0/1 flag or, in the key's own column, the key itself, then the id.
        /// Lines go under the header on the third worksheet, saved as "_Result".
        /// </summary>
        private void CoWordCount(string Path)
        {
            DataSet dsDemId = ExcelToDS(Path, 1);
            DataSet dsCol = ExcelToDS(Path, 2);

            String[] StrToCount = new String[4];
            // Indexes 1 to columns-2 hold the current row's names, indexes from columns-1 hold the
            // keys, and the slot after the last key stays null; the scan below relies on that null
            // to end each line.
            String[] NameList = new String[dsCol.Tables[0].Columns.Count+dsCol.Tables[0].Rows.Count];           
            int ColNum = 0;
            int KeyCol = 0;
            int i = 0;
            String StrResult ="";
            //获取关键词列表
            foreach (DataRow row in dsCol.Tables[0].Rows)
            {
                ColNum++;

                if (ColNum > 1)
                {
                    // Example: with 4 columns the second row writes index 3 and the third row
                    // index 4, the same order in which GenerateStruc put these keys into the
                    // header.
                    NameList[dsCol.Tables[0].Columns.Count + ColNum - 3] = row[1].ToString();
                }
            }
            //获取列数
            KeyCol = dsCol.Tables[0].Columns.Count - 1;
            // Points at the slot of the first key; it moves one slot per key row handled below.
            ColNum = 0;

            //统计
            foreach (DataRow row in dsCol.Tables[0].Rows)
            {
                ColNum++;
                // Skips only the top row: after a key row ColNum holds the Sheet1 row count, so
                // later rows pass as long as Sheet1 has rows.
                if (ColNum > 1)//关键词列表开始行
                {
                    //遍历项目列表的单元
                    ColNum = 0;
                    foreach (DataColumn column in dsCol.Tables[0].Columns)
                    {
                        ColNum++;
                        if (ColNum > 2)//关键词开始列
                        {
                            // Overwrites the name slots for each key row, so matching uses the
                            // names of the key row being handled; an empty cell gives an empty
                            // string, not null.
                            NameList[ColNum-2] = row[column].ToString();//把Excel表中的名字存到NameList中
                        }
                    }
                    ColNum = 0;
                    //遍历3-4型数据，一个个进行比对。
                    foreach (DataRow rowDemid in dsDemId.Tables[0].Rows)
                    {
                        ColNum++;
                        if (ColNum > 1)
                        {
                            // Example with names w1, w2 and keys A, B: a row keyed "A" with id 7
                            // whose text contains w1 and B gives "1 0 A 1 7" and a line break.
                            StrToCount[1] = rowDemid[0].ToString();
                            StrToCount[2] = rowDemid[2].ToString();
                            StrToCount[3] = rowDemid[4].ToString();
                            //确定行内完全匹配内容
                            if (StrToCount[3] == NameList[KeyCol])
                            {

                                //在第二行中开始查找(共现矩阵行）
                                for (i = 1; i < NameList.Length - 1; i++)
                                {
                                    if (NameList[i] != null)
                                    {
                                        // Each name is matched as plain text, so characters such as
                                        // '.', '(' or '+' in a name stand for themselves.
                                        MatchCollection mats = System.Text.RegularExpressions.Regex.Matches(StrToCount[2], Regex.Escape(NameList[i]));
                                        int MatchCount = mats.Count;
                                        int Result = 0;
                                        if (MatchCount != 0)
                                        {
                                            // Any number of occurrences counts as 1 here; the word
                                            // pipeline keeps the count.
                                            Result = 1;
                                        }
                                        //为空或不为空输出的结果，空为0，不为空为1，行中间逗号，行首尾1；
                                        if (i != 1)
                                        {
                                            // The current key is written as itself instead of a
                                            // flag; PlaceInAttraction later finds the rows of a
                                            // key by this cell.
                                            if (StrToCount[3] != NameList[i])
                                            {
                                                StrResult = StrResult + " " + Result;
                                            }
                                            else
                                            {
                                                StrResult = StrResult + " " + NameList[i];
                                            }
                                        }
                                        else
                                        {
                                            StrResult = StrResult + Result;
                                        }
                                     
                                    }
                                    //如果未空，且不是第一行。
                                    else if (i != 1)//类型为DBNULL
                                    {
                                        // Reached at the null slot after the last key, so each
                                        // line ends with the id and a line break; index 0 is never
                                        // visited.
                                        StrResult = StrResult + " " + StrToCount[1] +   "\r\n";
                                    }
                                    
                                }
                            }
                        }
                    }
                    // The next key row's key sits in the next slot, in the order the first loop
                    // filled them.
                    KeyCol++;

                }
            }
            //words/place/DocId
              
            //建立工作薄
            Excel.Application excelApp = new Excel.ApplicationClass();
            Excel.Workbook mybook = excelApp.Workbooks.Open(Path, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Missing.Value, Missing.Value,
                Missing.Value, Missing.Value, Missing.Value);

            Excel.Worksheet sst = mybook.Worksheets[3] as Excel.Worksheet;

            //将分析内容复制到.xls对应的表格中

            string[] NewLine = StrResult.Split(new string[]{ "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            for (int j = 0; j < NewLine.Length; j++)
            {
                // Lines split on spaces, one token per cell; rows start at 2, under the header
                // from GenerateStruc.
                string[] tts = NewLine[j].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                for (i = 0; i < tts.Length; i++)
                {
                    sst.Cells[j + 2, i + 1] = tts[i];
                }
            }

            excelApp.DisplayAlerts = false;
            // "trip_Struc.xls" becomes "trip_Result.xls", the name CoWordCount() passes to
            // PlaceInAttraction.
            string NewPath = Path.Replace("_Struc.xls", "") + "_Result.xls";
            mybook.SaveCopyAs(NewPath);
            sst = null;
            mybook = null;
            excelApp.Quit();
            excelApp = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            try
            {
                System.IO.File.Delete(Path);
            }
            catch
            {
            }


        }


        #region  以“未知”作为关键词的情况
        /// <summary>
        /// Word pipeline counting step: the same Sheet1/Sheet2 walk as CoWordCount, but each line
        /// holds, for every name of the matching key row, how often it occurs in the text, then the
        /// id; keys are not written. The file is saved back under the chosen name and the "_Struc"
        /// file deleted.
        /// </summary>
        private void CoWordCountOverWord(string Path)
        {
            DataSet dsDemId = ExcelToDS(Path, 1);
            DataSet dsCol = ExcelToDS(Path, 2);

            String[] StrToCount = new String[4];
            String[] NameList = new String[dsCol.Tables[0].Columns.Count + dsCol.Tables[0].Rows.Count];
            int ColNum = 0;
            int KeyCol = 0;
            int i = 0;
            String StrResult = "";
            //获取关键词列表
            foreach (DataRow row in dsCol.Tables[0].Rows)
            {
                ColNum++;

                if (ColNum > 1)
                {
                    NameList[dsCol.Tables[0].Columns.Count + ColNum - 3] = row[1].ToString();
                }
            }
            //获取列数
            KeyCol = dsCol.Tables[0].Columns.Count - 1;
            ColNum = 0;

            //统计
            foreach (DataRow row in dsCol.Tables[0].Rows)
            {
                ColNum++;
                if (ColNum > 1)//关键词列表开始行
                {
                    //遍历项目列表的单元
                    ColNum = 0;
                    foreach (DataColumn column in dsCol.Tables[0].Columns)
                    {
                        ColNum++;
                        if (ColNum > 2)//关键词开始列
                        {
                            NameList[ColNum - 2] = row[column].ToString();//把Excel表中的名字存到NameList中
                        }
                    }
                    ColNum = 0;
                    //遍历3-4型数据，一个个进行比对。
                    foreach (DataRow rowDemid in dsDemId.Tables[0].Rows)
                    {
                        ColNum++;
                        if (ColNum > 1)
                        {
                            StrToCount[1] = rowDemid[0].ToString();
                            StrToCount[2] = rowDemid[2].ToString();
                            StrToCount[3] = rowDemid[4].ToString();
                            //确定行内完全匹配内容
                            if (StrToCount[3] == NameList[KeyCol])
                            {
                                WordFlag++;
                                //在第二行中开始查找(共现矩阵行）
                                for (i = 1; i < dsCol.Tables[0].Columns.Count - 1; i++)
                                {
                                    if (NameList[i] != null)
                                    {
                                        // Case and spaces are ignored on both sides: text "Big
                                        // Lake, big lake" and name "Big Lake" become
                                        // "biglake,biglake" and "biglake", giving 2. Matches do
                                        // not overlap, so "aa" in "aaa" counts once.
                                        MatchCollection mats = System.Text.RegularExpressions.Regex.Matches(StrToCount[2].ToLower().Replace(" ",""), Regex.Escape(NameList[i].ToLower().Replace(" ", "")));
                                        int MatchCount = mats.Count;
                                        
                                        // Names only: the loop stops before index columns-1, where
                                        // the key slots begin.
                                        StrResult = StrResult + " " + MatchCount;


                                    }
                                }
                                // With C columns a line holds C-2 counts and the id, filling the
                                // C-2 name headers and the DocId column.
                                StrResult = StrResult + " " + StrToCount[1] + "\r\n";
                                //换行+Enter
                            }
                        }
                    }
                    KeyCol++;

                }
            }
            //words/place/DocId
            WordFlag = 0;

            //建立工作薄
            Excel.Application excelApp = new Excel.ApplicationClass();
            Excel.Workbook mybook = excelApp.Workbooks.Open(Path, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Missing.Value, Missing.Value,
                Missing.Value, Missing.Value, Missing.Value);

            Excel.Worksheet sst = mybook.Worksheets[3] as Excel.Worksheet;

            //将分析内容复制到.xls对应的表格中

            string[] NewLine = StrResult.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            for (int j = 0; j < NewLine.Length; j++)
            {
                string[] tts = NewLine[j].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                for (i = 0; i < tts.Length; i++)
                {
                    sst.Cells[j + 2, i + 1] = tts[i];
                }
            }

            excelApp.DisplayAlerts = false;
            // "trip_Struc.xls" becomes "trip.xls", the name the next step reads.
            string NewPath = Path.Replace("_Struc.xls", ".xls");
            mybook.SaveCopyAs(NewPath);
            sst = null;
            mybook = null;
            excelApp.Quit();
            excelApp = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            try
            {
                System.IO.File.Delete(Path);
            }
            catch
            {
            }
        }

        #endregion

        #region 以“未知”作为关键词

        /// <summary>
        /// Builds a name-by-name matrix from the third worksheet and saves it as a text file beside
        /// the workbook. The top row gives the names, DocId skipped; for each name column, every
        /// row with a positive count there adds PublicCode.ChoseMin of each cell and that count
        /// into per-column totals. The text has a "/"-separated header line, then one line per name
        /// with its totals and "-" at its own column.
        /// </summary>
        private void PlaceInAttractionOverWord(string Path)
        {
            DataSet dstable = ExcelToDS(Path, 3);


            string[] NameList = new string[dstable.Tables[0].Columns.Count];
            string StrResult = "";
            int i = 0;
            int ColNum = 0;
            int FlagPlace=0;
            // Only the top row is used: each column not titled "docid" is stored from index 1 up,
            // so NameList[i] names data column i-1; the next row breaks the loop.
            foreach (DataRow row in dstable.Tables[0].Rows)
            {
                //遍历项目列表
                ColNum++;
                int j = 0;
                //以下内容只执行一次
                if (ColNum == 1)//获取行名
                {
                    foreach (DataColumn column in dstable.Tables[0].Columns)
                    {

                        //获取第二列行名和第三列列名（除去docId列）
                        if (row[column].ToString().ToLower() != "docid")
                        {
                            ColNum++;
                            NameList[ColNum - 1] = row[column].ToString();//方便后期匹配所有行中内容
                            StrResult = StrResult + "/" + row[column].ToString();
                            //生成Excel中第一列的平铺式列名，统计位置变量(未知/未知)
                            if (row[column].ToString().ToLower().IndexOf("place") == -1 && j == 0)
                            {
                                //确定"places"在列中起始位置
                                FlagPlace = ColNum - 1;
                                // FlagPlace is the first index whose title lacks "place"; if every
                                // title has it, FlagPlace stays 0 and NameList[0], never filled,
                                // ends the matrix at once.
                                j++;
                            }
                        }
                    }
                }
                else//首行中所有列名存储在NameList中！
                {
                    break;
                }
            }

            //二维计算
            for (i = FlagPlace; i < NameList.Length; i++)//从Places之后开始，到DocId之前
            {
                if (NameList[i] != null)
                {
                    string[] NameListStr = new string[dstable.Tables[0].Columns.Count];
                    //保证每次计算每列数值时都要重新定义基础数值
                    for (int j = 0; j < NameListStr.Length; j++)
                    {
                        // Every slot starts at "0" so the Convert.ToInt32 in the sum has a number
                        // to add to.
                        NameListStr[j] = "0";
                    }
                    // Includes the title row; a title that is not numeric fails the test below and
                    // adds nothing.
                    foreach (DataRow row in dstable.Tables[0].Rows)
                    {
                        ColNum = 0;

                        foreach (DataColumn Column in dstable.Tables[0].Columns)//所有列横向展开、求和
                        {
                            ColNum = ColNum + 1;

                            //判读基准行内容是否为数字，且基准行这一个的值大于0
                          if (PublicCode.IsNumeric(row[i-1].ToString()) && Convert.ToInt32(row[i - 1].ToString()) > 0)
                              {
                                  //二维计算语句,可以区分带有景点名称的帖子２
                                  try
                                  {
                                      // Example: base cell 3 and cell 2 in column 0 add
                                      // PublicCode.ChoseMin(2, 3) to slot 0; a cell that does not
                                      // convert is skipped. The last slot, where the DocId column
                                      // sums, is never printed.
                                      NameListStr[ColNum - 1] = Convert.ToString(Convert.ToInt32(NameListStr[ColNum - 1])
                                          + PublicCode.ChoseMin( Convert.ToInt32(row[Column].ToString()), Convert.ToInt32(row[i-1].ToString())));
                                  }
                                  catch
                                  {
                                  }
                                
                            }
                            else
                            {
                                // A row whose base cell is not a positive number is skipped whole;
                                // the test repeats per column but only changes from row to row.
                                break;
                            }
                        }
                    }

                    NameListStr[i-1] = "-";//行中间空一位，要能在后续的prefuse中算上，不然对不上
                    // Each line is the name, then "/"-separated totals for every column but the
                    // last.
                    StrResult = StrResult + "\r\n" + NameList[i];
                    //纵向行位置开始计算  
                    for (int Numbuild = 0; Numbuild < NameListStr.Length - 1; Numbuild++)
                    {
                        StrResult = StrResult + "/" + NameListStr[Numbuild];
                    }
                }
                else
                {
                    break;
                }
            }
            //words/place/DocId
            StrResult = "词共现矩阵" + StrResult;
            // "trip.xls" gives "trip.txt", which CoWordCount() opens afterwards; the workbook is
            // not deleted here.
            PublicCode.SaveTextFile(StrResult, Path.Replace(".xls", ".txt"));
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }


        #endregion

#endregion

        #region 以地点作为关键词
        /// <summary>
        /// Place pipeline last step on the "_Result" file: for each title from FlagPlace on, it
        /// sums column by column the numeric cells of every row whose cell under that title equals
        /// the title. CoWordCount writes a row's key in that key's own column, so each key gets the
        /// totals of its own rows. Example: rows "1 0 A 1 7" and "0 1 A 0 8" under w1 w2 A B DocId
        /// give "A 1 1 - 1". Lines fill the fourth worksheet, saved under the chosen name.
        /// </summary>
        private void PlaceInAttraction(string Path)
        {
            DataSet dstable = ExcelToDS(Path, 3);

            
            string[] NameList = new string[dstable.Tables[0].Columns.Count];
            string StrResult = "";
            int i = 0;
            int ColNum = 0;
            int FlagPlace=0;
            foreach (DataRow row in dstable.Tables[0].Rows)
            {
                //遍历项目列表
                ColNum++;
                int j = 0;
                //以下内容只执行一次
                if (ColNum == 1)//获取行名
                {
                    foreach (DataColumn column in dstable.Tables[0].Columns)
                    {

                        //获取第二列行名和第三列列名（除去docId列）
                        if (row[column].ToString().ToLower() != "docid")
                        {
                            ColNum++;
                            NameList[ColNum - 1] = row[column].ToString();//方便后期匹配所有行中内容
                            StrResult = StrResult + " " + row[column].ToString();
                            //生成Excel中第一列的平铺式列名，统计位置变量(未知/未知)
                            if (row[column].ToString().ToLower().IndexOf("place") == -1 && j == 0)
                            {
                                //确定"places"在列中起始位置
                                FlagPlace = ColNum - 1;
                                j= j +1;
                            }
                        }
                    }
                }
                else//首行中所有列名存储在NameList中！
                {
                    break;
                }
            }

            //二维计算
            for ( i = FlagPlace; i < NameList.Length; i++)//从Places之后开始，到DocId之前
            {
                if (NameList[i] != null)
                {
                    // Slots start null; Convert.ToInt32 of a null string is 0, so the first
                    // addition starts from zero.
                    string[] NameListStr = new string[dstable.Tables[0].Columns.Count];
                    ColNum = 0;
                    foreach (DataRow row in dstable.Tables[0].Rows)
                    {
                        //首行
                        ColNum++;
                        // Skips the title row.
                        if (ColNum > 1)
                        {
                            // In CoWordCount's lines the key's own column holds its name, so this
                            // picks the rows of key NameList[i].
                            if (row[i - 1].ToString() == NameList[i])//匹配数据基准
                            {
                                int ColNumin = 0;
                                foreach (DataColumn Column in dstable.Tables[0].Columns)//所有列横向展开、求和
                                {
                                    ColNumin++;

                                    // Tests the same cell that is added; text cells such as the
                                    // key's own name are left out.
                                    if (PublicCode.IsNumeric(row[ColNumin - 1].ToString()))
                                    {
                                        //二维计算语句
                                        try
                                        {
                                            // A cell that Convert.ToInt32 cannot parse is skipped
                                            // by the empty catch.
                                            NameListStr[ColNumin - 1] = Convert.ToString(Convert.ToInt32(NameListStr[ColNumin - 1])
                                                + Convert.ToInt32(row[Column].ToString()));
                                        }
                                        catch
                                        {
                                        }

                                    }
                                }
                                
                            }

                        }

                    }

                    // The key's own column shows "-" instead of a total.
                    NameListStr[i - 1] = "-";
                    StrResult = StrResult + "\r\n" + NameList[i];
                    //纵向行位置加减  
                    for (int Numbuild = 0; Numbuild < NameListStr.Length - 1; Numbuild++)
                    {
                        StrResult = StrResult + " " + NameListStr[Numbuild];
                    }
                }
                else
                {
                    break;
                }
            }
            //words/place/DocId



            //建立工作薄
            Excel.Application excelApp = new Excel.ApplicationClass();
            Excel.Workbook mybook = excelApp.Workbooks.Open(Path, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Missing.Value, Missing.Value,
                Missing.Value, Missing.Value, Missing.Value);

            // Output goes to the fourth worksheet, so the third keeps the per-document lines.
            Excel.Worksheet sst = mybook.Worksheets[4] as Excel.Worksheet;
            // The title makes the first token of the header line, so it lands in the corner cell
            // and the key titles sit over their totals.
            StrResult = "当前景区 " + StrResult;
            //将分析内容复制到.xls对应的表格中

            string[] NewLine = StrResult.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            for ( i = 0; i < NewLine.Length; i++)
            {
                string[] tts = NewLine[i].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                for (int j = 0; j < tts.Length; j++)
                {
                    // Rows start at 1 because the header line is part of StrResult.
                    sst.Cells[i + 1, j + 1] = tts[j];
                }
            }

            excelApp.DisplayAlerts = false;
            // "trip_Result.xls" becomes "trip.xls", the file CoWordCount() opens when done.
            string NewPath = Path.Replace("_Result.xls", "")+".xls";
            mybook.SaveCopyAs(NewPath);
            sst = null;
            mybook = null;
            excelApp.Quit();
            excelApp = null;
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            try
            {
                System.IO.File.Delete(Path);
            }
            catch
            {
            }

        }
        #endregion


        /// <summary>
        /// Worker entry point: picks the pipeline from the combo text, runs its three steps on the
        /// path in the text box with status updates between them, and opens the result with its
        /// associated program. The intermediate names are derived from the chosen path with Replace
        /// and match the names each step saves.
        /// </summary>
        private void CoWordCount()
        {
            try
            {
                // A static switch for all controls, so this thread can set the label and progress
                // bar and refresh the form directly.
                Control.CheckForIllegalCrossThreadCalls = false;             
                if (CBX_CoType.Text == "词共现")
                {
                    LBL_Status.Text = "正在生成文档结构...";
                    TPB_Status.Visible = true;
                    TPB_Status.Value = 5;
                    // The short pause and Refresh repaint the form with the new status before the
                    // long step starts.
                    Thread.Sleep(5);
                    this.Refresh();
                    GenerateStrucOverWord(TBX_CoWordFile.Text);//获取.xls的原始内容和索引内容

                    LBL_Status.Text = "正在计算共现次数...";
                    TPB_Status.Value = 20;
                    Thread.Sleep(5);
                    this.Refresh();
                    CoWordCountOverWord((TBX_CoWordFile.Text).Replace(".xls", "_Struc.xls"));//.xls文档中每一个词出现在文档中的次数

                    LBL_Status.Text = "正在汇总统计结果...";
                    TPB_Status.Value = 90;
                    Thread.Sleep(5);
                    this.Refresh();
                    PlaceInAttractionOverWord(TBX_CoWordFile.Text);//生成<.xls>
                    LBL_Status.Text = "共现分析完毕！";
                    TPB_Status.Visible = false;
                    Thread.Sleep(100);
                    this.Refresh();
                    // Opens the text matrix written by PlaceInAttractionOverWord with the program
                    // associated with .txt files.
                    Process.Start((TBX_CoWordFile.Text).Replace(".xls", ".txt"));
                }
                else//景区共现处理程序
                {

                    LBL_Status.Text = "正在生成文档结构...";
                    TPB_Status.Visible = true;
                    TPB_Status.Value = 5;
                    Thread.Sleep(5);
                    this.Refresh();
                    GenerateStruc(TBX_CoWordFile.Text);//获取.xls的原始内容和索引内容

                    LBL_Status.Text = "正在计算共现次数...";
                    TPB_Status.Value = 20;
                    Thread.Sleep(5);
                    this.Refresh();
                    CoWordCount((TBX_CoWordFile.Text).Replace(".xls", "_Struc.xls"));//.xls文档中每一个词出现在文档中的次数

                    LBL_Status.Text = "正在汇总统计结果...";
                    TPB_Status.Value = 90;
                    Thread.Sleep(5);
                    this.Refresh();
                    PlaceInAttraction((TBX_CoWordFile.Text).Replace(".xls", "_Result.xls"));//生成文档共现矩阵word/place/Docid
                    LBL_Status.Text = "共现分析完毕！";
                    TPB_Status.Visible = false;
                    Thread.Sleep(100);
                    this.Refresh();
                    // The place pipeline's final file has the chosen name again.
                    Process.Start(TBX_CoWordFile.Text);
                }

                // Aborting the current thread raises ThreadAbortException here; the filter below
                // keeps the handler from catching it, so the thread ends.
                CoWordThread.Abort();
            }
            catch (Exception ex) when (!(ex is ThreadAbortException))
            {
                // Any other failure, including a failed sheet read, is appended to the status
                // text; files left by earlier steps stay on disk under their intermediate names.
                LBL_Status.Text = LBL_Status.Text + " 出错：" + ex.Message;
                TPB_Status.Visible = false;
                CoWordThread.Abort();
            }

        }

        private void BTN_CoWordCount_Click(object sender, EventArgs e)
        {
            // A click while an analysis is still running is ignored, so that run keeps its files.
            if (CoWordThread != null && CoWordThread.IsAlive) return;
            // Case-insensitive test on the whole path: any path containing "help" is refused, not
            // only help.xls.
            if (TBX_CoWordFile.Text.ToLower().IndexOf("help") > -1)
            {
                MessageBox.Show("帮助文档，不用于计算！\r\n请选择正确的文档。");
            }
            else
            {
                // The text box starts with this hint text, so a run before any file is chosen is
                // refused here.
                if (TBX_CoWordFile.Text.IndexOf("点击浏览") > -1)
                {
                    MessageBox.Show("请选择正确的文档");
                }
                else
                {
                    // A new foreground thread per run, so the process keeps running until it
                    // finishes even if the form closes.
                    CoWordThread = new Thread(new ThreadStart(CoWordCount));
                    CoWordThread.Start();
                }
            }
        }

        private void BTN_SelectFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog OpenFile = new OpenFileDialog();
            // Only .xls files are offered; every later Replace call works on the ".xls" text.
            OpenFile.Filter = "Excel Files (*.xls)|*.xls";
            OpenFile.DefaultExt = ".xls";
            OpenFile.InitialDirectory = "CoWordAnalysis";
            OpenFile.Title = "选取指定的采集模板文件";
            OpenFile.FileName = "demo.xls";
            if (OpenFile.ShowDialog() == DialogResult.OK)
            {
                TBX_CoWordFile.Text = OpenFile.FileName;
            }
        }

        private void BTN_Demo_Click(object sender, EventArgs e)
        {
            // Opens help.xls from the CoWordAnalysis folder under RootPath with its associated
            // program; the analysis button refuses this file because its path contains "help".
            System.Diagnostics.Process.Start(this.RootPath + "\\CoWordAnalysis\\help.xls");
        }




    }
}
