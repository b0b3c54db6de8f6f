// Stand-in for the ACE OLE DB provider behind System.Data.OleDb (Microsoft.ACE.OLEDB.12.0): it cannot be had
// here, and Mono's OleDb classes throw NotImplementedException. It reads a sheet with NPOI the way the
// provider does with HDR=No;IMEX=1. Only the members that CoWordAnalysis.ExcelToDS calls.
using System.IO;
using System.Text.RegularExpressions;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        private readonly string connectionString;
        public OleDbConnection(string connectionString) { this.connectionString = connectionString; }

        public void Open()
        {
            string path = OleDbDataAdapter.DataSource(connectionString);
            if (!File.Exists(path))
                throw new FileNotFoundException("Could not find file '" + path + "'.", path);
        }

        // Open holds nothing here, so there is nothing to release.
        public void Close() { }
    }

    public class OleDbDataAdapter
    {
        private readonly string selectCommandText;
        private readonly string selectConnectionString;

        public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
        {
            this.selectCommandText = selectCommandText;
            this.selectConnectionString = selectConnectionString;
        }

        internal static string DataSource(string connectionString)
        {
            return Regex.Match(connectionString, @"Data Source\s*=\s*([^;]*)").Groups[1].Value.Trim();
        }

        // HDR=No: the sheet's first row is row 0, and the columns are F1..Fn. IMEX=1: each cell as its shown text.
        public int Fill(DataSet dataSet, string srcTable)
        {
            string sheetName = Regex.Match(selectCommandText, @"\[(.+)\$\]").Groups[1].Value;
            IWorkbook book;
            using (FileStream file = File.OpenRead(DataSource(selectConnectionString)))
                book = WorkbookFactory.Create(file);
            ISheet sheet = book.GetSheet(sheetName);
            if (sheet == null)
                throw new ArgumentException("'" + sheetName + "$' is not a valid name.");

            int width = 0;
            for (int r = 0; r <= sheet.LastRowNum; r++)
                width = Math.Max(width, sheet.GetRow(r)?.LastCellNum ?? 0);
            DataTable table = dataSet.Tables.Add(srcTable);
            for (int c = 1; c <= width; c++)
                table.Columns.Add("F" + c);

            DataFormatter formatter = new DataFormatter();
            for (int r = 0; width > 0 && r <= sheet.LastRowNum; r++)
            {
                DataRow row = table.NewRow();
                IRow sheetRow = sheet.GetRow(r);
                for (int c = 0; sheetRow != null && c < sheetRow.LastCellNum; c++)
                {
                    string text = formatter.FormatCellValue(sheetRow.GetCell(c));
                    if (text != "")
                        row[c] = text;
                }
                table.Rows.Add(row);
            }
            return table.Rows.Count;
        }
    }
}
