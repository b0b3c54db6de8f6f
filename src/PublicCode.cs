/*
 * Reads, writes and deletes text files and cleans their tokens, using either a caller-chosen
 * encoding or one found by GetType and IsUTF8Bytes. ReadTextFile is the single reader, and its
 * text is always lowercased. DelStopWord checks the encoding of both of its files, drops tokens
 * that equal a stop word, with or without a "/suffix", and passes the rest through NormalStr.
 * NormalStr strips entities, line breaks and punctuation. RepSynWord and DeleteWord also take file
 * paths and return the changed text rather than writing it.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Text;

namespace Portal
{
    class PublicCode
    {
        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// 读取文件到缓冲区
        /// </summary>
        /// <param name="FILE_NAME">文件路径</param>
        /// <param name="Code">文件编码</param>
        /// <returns></returns>
        public static string ReadTextFile(string FILE_NAME, string Code)
        {
            string temp = "";
            Stream inputStream = File.OpenRead(FILE_NAME);
            BufferedStream bis = new BufferedStream(inputStream);
            // The buffer is sized to the whole file, and each pass of the loop decodes the entire
            // buffer. An empty file never enters the loop, so it yields "".
            byte[] bytes = new byte[inputStream.Length];
            while (bis.Read(bytes, 0, bytes.Length) > 0)
            {
                // Any name ending in "_Result.txt" is decoded as UTF-8 whatever Code says.
                if (Code == "UTF8" || FILE_NAME.EndsWith("_Result.txt"))
                {
                    temp = System.Text.Encoding.UTF8.GetString(bytes);
                }
                else if (Code == "ASCII")
                {
                    temp = System.Text.Encoding.ASCII.GetString(bytes);
                }
                else
                {
                    temp = System.Text.Encoding.Default.GetString(bytes);
                }
            }
            bis.Flush();
            bis.Close();
            inputStream.Close();
            // ToLower uses the current culture, so every caller receives lowercase text.
            return temp.ToLower();
        }

        /// <summary>
        /// File.CreateText already truncates an existing file, so both branches end up with a fresh
        /// UTF-8 writer. WriteLine adds a trailing line break after Content.
        /// </summary>
        public static void SaveTextFile(string Content, string FILE_NAME)
        {
            StreamWriter SW;

            if (File.Exists(FILE_NAME))
            {
                File.Delete(FILE_NAME);
                SW = File.CreateText(FILE_NAME);
            }
            else
            {
                SW = File.CreateText(FILE_NAME);
            }

            SW.WriteLine(Content);
            SW.Close();

        }

        public static void DelTextFile(string Path)
        {
            try
            {
                // Every exception is swallowed, so a locked file or a bad path fails silently and
                // the file may remain.
                File.Delete(Path);
            }
            catch
            { 
            }
        }

        public string NormalString(string CString)
        {
            // Removes each token of up to six non-space characters followed by "/", optional dots,
            // one of the listed letters and text up to a word boundary. For example, in "ab/u cd",
            // "ab/u" matches and is removed.
            MatchCollection mc = Regex.Matches(CString, @"([^\s]{1,6}?[/][.]*?r.*?\b)|([^\s]{1,6}?[/][.]*?w.*?\b)|([^\s]{1,6}?[/][.]*?o.*?\b)|([^\s]{1,6}?[/][.]*?u.*?\b)|([^\s]{1,6}?[/][.]*?p.*?\b)|([^\s]{1,6}?[/][.]*?h.*?\b)|([^\s]{1,6}?[/][.]*?k.*?\b)|([^\s]{1,6}?[/][.]*?c.*?\b)|([^\s]{1,6}?[/][.]*?d.*?\b)|([^\s]{1,6}?[/][.]*?e.*?\b)");
            for (int i =0 ; i < mc.Count ; i++)
            {
                // String.Replace removes every occurrence of the matched text, including copies
                // inside other tokens.
                CString = CString.Replace(mc[i].ToString(), "");

            }

            Regex reg = new Regex(@"[.。]+");
            CString = reg.Replace(CString, " ");
            CString = Regex.Replace(CString, @"\r\n", " ");

            return CString;
        }

        ///替换词语。去掉同义词
        public static string RepSynWord(string SrcFile, string SynWordFile)
        {
            // Each line is split at its first space. "a b c" replaces "a" with "b c".
            string[] synlines = PublicCode.ReadTextFile(SynWordFile, "UTF8").Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            string src = " " + PublicCode.ReadTextFile(SrcFile, "UTF8") + " ";
            try
            {
                // Replacements run in file order, so a later line also rewrites text produced by
                // an earlier line. A line with no space throws inside Substring, and the catch
                // then ends the loop, keeping only the replacements made so far.
                for (int j = 0; j < synlines.Length; j++)
                {
                    string ThisWord = synlines[j].Substring(0, synlines[j].IndexOf(" "));
                    string OtherWord = synlines[j].Substring(synlines[j].IndexOf(" ") + 1);
                    src = src.Replace(ThisWord, OtherWord);
                }
            }
            catch
            { 
            }
            return src;
        }

        public static string RemoveNumber(string key)
        {
            return Regex.Replace(key, @"\d", "");//去除数字
        }

        public static string DelStopWord(string SrcFile, string StopWord)
        {
            // Each file's detected encoding chooses the decoder. Pure ASCII text passes
            // IsUTF8Bytes, so it is read as UTF-8.
            Encoding encoding = PublicCode.GetType(SrcFile);
            string src = "";
            if (encoding == Encoding.Default)
                src = " " + PublicCode.ReadTextFile(SrcFile, "Default") + " ";
            else if (encoding == Encoding.UTF8)
                src = " " + PublicCode.ReadTextFile(SrcFile, "UTF8") + " ";
            else src = " " + PublicCode.ReadTextFile(SrcFile, "Default") + " ";


            encoding = PublicCode.GetType(StopWord);
            string tmp_stopword = "";
            // A Default-encoded stop-word file is not padded with spaces, unlike the other two
            // branches. The padding only touches the first and last entries, and the Trims below
            // handle both.
            if (encoding == Encoding.Default)
                tmp_stopword = PublicCode.ReadTextFile(StopWord, "Default");
            else if (encoding == Encoding.UTF8)
                tmp_stopword = " " + PublicCode.ReadTextFile(StopWord, "UTF8") + " ";
            else
                tmp_stopword = " " + PublicCode.ReadTextFile(StopWord, "Default") + " ";

            string[] StopWords;//停用词
            StopWords = tmp_stopword.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            // The stop-word file must yield at least one line, or indexing [0] throws.
            StopWords[0] = StopWords[0].Trim();
            StopWords[StopWords.Length - 1] = StopWords[StopWords.Length - 1].Trim();

            StringBuilder cutwords = new StringBuilder();

            // Splitting only on spaces leaves "\r\n" inside tokens that span lines. Such tokens
            // rarely match, and NormalStr turns the breaks into spaces later.
            foreach (var word in src.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (StopWords.Contains(word))
                { 
                }
                else if (word.Contains('/') && StopWords.Contains(word.Substring(0,word.LastIndexOf('/'))))
                {
                }
                else
                {
                    cutwords.Append(word + " ");
                }
            }
            return NormalStr(cutwords.ToString());
        }

        public static string DeleteWord(string SrcFile ,string StopWord)
        {
            string src = " " + PublicCode.ReadTextFile(SrcFile, "Default") + " ";
            string DeleteStopWord = PublicCode.ReadTextFile(StopWord, "Default");
            src = src.ToLower();
            src = NormalStr(src);
            // An entry that trims to "" makes the pattern " (?= )", which deletes one space from
            // each run of spaces.
            string[] StopWords = DeleteStopWord.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < StopWords.Length; i++)
            {
                // Matching needs a space on both sides. The right one is only looked at, not
                // removed, so adjacent stop words such as " a a b " all go.
                src = Regex.Replace(src, " " + Regex.Escape(StopWords[i].ToLower().Trim()) + "(?= )", "");
            }
            return src;
        }

        public static string NormalStr(string CString)
        {
            // CR and LF become spaces, so words on neighbouring lines stay apart. DeleteWord relies
            // on the outer padding spaces for its matches.
            CString = CString.Replace("&#039;", "'").Replace("&quot;", "").Replace("/0", "").Replace("<br>", "").Replace("\r", " ").Replace("\n", " ").Replace("\"", "").Replace("--", "");
            CString = Regex.Replace(CString, @"\r\n", "");
            // Removes a punctuation mark together with its "/suffix" and the following space, so
            // "，/w " disappears completely.
            CString = Regex.Replace(CString, @"[:;‰ｏо\^\{\.\}\[,\]\\\(|\)\*\?&\+，；：【】、~`！￥\$%…。<《>？》!#=-_%#@!~`％～〈〉〔〕＋＜＞×○→`~！（）—\{\}【】、；：“”‘’《》，]/.*? ", "");
            // Removes any punctuation that remains, whether it carried a suffix or not.
            CString = Regex.Replace(CString, @"[:;‰ｏо\^\{\.\}\[,\]\\\(|\)\*\?&\+，；：【】、~`！￥\$%…。<《>？》!#=-_%#@!~`％～〈〉〔〕＋＜＞×○→`~！（）—\{\}【】、；：“”‘’《》，]", "");//去掉特殊符号
            return CString;
        }

        public static int OsBit()//当前操作系统是32位还是64位
        {
            if (Environment.Is64BitOperatingSystem)
            {
                return 64;
            }
            else
            {
                return 32;
            }
        }

        public static bool IsNumeric(string value)
        {
            // An empty string fails. "$" also accepts a single trailing "\n", so "12\n" passes.
            Regex rex = new Regex(@"^\d+$");//匹配纯数字(不带小数点)
            if (rex.IsMatch(value))
            {
                return true;
            }
            return false;
        }

        public static int ChoseMin(int CowordCNT1, int CowordCNT2)
        {
            // When the two values are equal, the first is returned.
            if (CowordCNT1 > CowordCNT2)
            {
                return CowordCNT2;
            }
            else
            {
                return CowordCNT1;
            }
        }

        /// <summary>
        /// 通过给定的文件，判断文件的编码类型
        /// </summary>
        /// <param name="FILE_NAME">文件路径</param>
        /// <returns>文件的编码类型</returns>
        public static System.Text.Encoding GetType(string FILE_NAME)
        {
            // Opened read-only and disposed by using, even though the overload below also closes
            // it.
            using (System.IO.FileStream fs = new System.IO.FileStream(FILE_NAME, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {


                return GetType(fs);
            }
        }

        public static System.Text.Encoding GetType(System.IO.FileStream fs)
        {
            byte[] Unicode = new byte[] { 0xFF, 0xFE, 0x41 };
            byte[] UnicodeBIG = new byte[] { 0xFE, 0xFF, 0x00 };
            byte[] UTF8 = new byte[] { 0xEF, 0xBB, 0xBF }; //带BOM 
            System.Text.Encoding reVal = System.Text.Encoding.Default;

            System.IO.BinaryReader r = new System.IO.BinaryReader(fs, System.Text.Encoding.Default);
            int i;
            // For a file longer than int.MaxValue the parse fails, i stays 0 and nothing is read.
            int.TryParse(fs.Length.ToString(), out i);
            byte[] ss = r.ReadBytes(i);

            // An empty array passes IsUTF8Bytes and short-circuits here, so an empty file reports
            // UTF-8. A file of one or two bytes that fails the UTF-8 check can index beyond ss.
            if (IsUTF8Bytes(ss) || (ss[0] == 0xEF && ss[1] == 0xBB && ss[2] == 0xBF))
            {
                reVal = System.Text.Encoding.UTF8;
            }
            else if (ss[0] == 0xFE && ss[1] == 0xFF && ss[2] == 0x00)
            {
                reVal = System.Text.Encoding.BigEndianUnicode;
            }
            else if (ss[0] == 0xFF && ss[1] == 0xFE && ss[2] == 0x41)
            {
                reVal = System.Text.Encoding.Unicode;
            }
            // Closing the reader also closes fs, so a stream passed in by a caller cannot be used
            // afterwards.
            r.Close();
            return reVal;

        }

        /// <summary>
        /// 判断是否是不带 BOM 的 UTF8 格式 
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static bool IsUTF8Bytes(byte[] data)
        {
            // A value of 1 means the next byte must start a character; a larger value counts the
            // continuation bytes still expected, plus one.
            int charByteCounter = 1;　 //计算当前正分析的字符应还有的字节数 
            byte curByte; //当前分析的字节. 
            for (int i = 0; i < data.Length; i++)
            {
                curByte = data[i];
                if (charByteCounter == 1)
                {
                    // Each leading 1 bit after the first adds to the count. For 0xE4 (11100100),
                    // two shifts keep the top bit set, so charByteCounter reaches 3 and two
                    // continuation bytes follow.
                    if (curByte >= 0x80)
                    {
                        //判断当前 
                        while (((curByte <<= 1) & 0x80) != 0)
                        {
                            charByteCounter++;
                        }
                        //标记位首位若为非0 则至少以2个1开始 如:110XXXXX...........1111110X 
                        if (charByteCounter == 1 || charByteCounter > 6)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    //若是UTF-8 此时第一位必须为1 
                    if ((curByte & 0xC0) != 0x80)
                    {
                        return false;
                    }
                    charByteCounter--;
                }
            }
            // A counter above 1 at the end means the data ended partway through a multi-byte
            // sequence, so it is not UTF-8.
            if (charByteCounter > 1)
            {
                return false;
            }
            return true;
        }

    }
}
