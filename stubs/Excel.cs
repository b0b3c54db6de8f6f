// Stand-in for Excel's COM interop (Microsoft.Office.Interop.Excel): there is no COM and no Excel here.
// It opens, fills and saves the workbook with NPOI. Only the members that CoWordAnalysis calls.
using System;
using System.IO;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public interface Application
    {
        Workbooks Workbooks { get; }
        bool DisplayAlerts { get; set; }
        void Quit();
    }

    public class ApplicationClass : Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
        public bool DisplayAlerts { get; set; } = true;
        public void Quit() { }
    }

    public class Workbooks
    {
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            using (FileStream file = File.OpenRead(Filename))
                return new Workbook(WorkbookFactory.Create(file));
        }
    }

    public class Workbook
    {
        private readonly IWorkbook book;
        internal Workbook(IWorkbook book) { this.book = book; Worksheets = new Sheets(book); }
        public Sheets Worksheets { get; }

        public void SaveCopyAs(string Filename)
        {
            using (FileStream file = File.Create(Filename))
                book.Write(file);
        }
    }

    public class Sheets
    {
        private readonly IWorkbook book;
        internal Sheets(IWorkbook book) { this.book = book; }
        // Excel counts sheets by position from 1.
        public Worksheet this[int Index] => new Worksheet(book.GetSheetAt(Index - 1));
    }

    public class Worksheet
    {
        internal Worksheet(ISheet sheet) { Cells = new Range(sheet); }
        public Range Cells { get; }
    }

    public class Range
    {
        private readonly ISheet sheet;
        internal Range(ISheet sheet) { this.sheet = sheet; }

        // Rows and columns count from 1; the value is stored as the cell's text.
        public object this[int RowIndex, int ColumnIndex]
        {
            set
            {
                IRow row = sheet.GetRow(RowIndex - 1) ?? sheet.CreateRow(RowIndex - 1);
                (row.GetCell(ColumnIndex - 1) ?? row.CreateCell(ColumnIndex - 1)).SetCellValue(Convert.ToString(value));
            }
        }
    }
}
