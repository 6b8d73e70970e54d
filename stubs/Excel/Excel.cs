/** Stand-in for Microsoft Excel's interop assembly, Microsoft.Office.Interop.Excel: Excel, which
 * excelClass automates over COM, cannot run here. It holds the members that excelClass calls and no
 * others. It keeps each sheet's cells in memory, reads a CSV file as Excel opens one, and a visible
 * Application shows what it holds on standard output, a line a cell as it is written or loaded,
 * such as "Sheet1!C2 = 45". It has no display, so AutoFit changes nothing.*/
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    /** the Excel program*/
    public class Application
    {
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; private set; }

        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        /** ends the program: its workbooks close unsaved*/
        public void Quit()
        {
            Workbooks.CloseAll();
        }
    }

    /** the workbooks open in an Application*/
    public class Workbooks
    {
        internal readonly Application App;
        private readonly List<Workbook> books = new List<Workbook>();

        internal Workbooks(Application app)
        {
            App = app;
        }

        /** a new workbook with one sheet, Sheet1*/
        public Workbook Add(object template)
        {
            Workbook book = new Workbook(this);
            book.Worksheets.Add("Sheet1");
            books.Add(book);
            return book;
        }

        /** a CSV file as Excel opens it: one sheet named after the file less its extension*/
        public Workbook Open(string fileName)
        {
            Workbook book = new Workbook(this);
            Worksheet sheet = book.Worksheets.Add(Path.GetFileNameWithoutExtension(fileName));
            string text = File.ReadAllText(fileName);
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            int row = 1, column = 1;
            for (int i = 0; i <= text.Length; i++)
            {
                char c = i < text.Length ? text[i] : '\n';
                if (quoted && c == '"' && i + 1 < text.Length && text[i + 1] == '"')
                {
                    field.Append(c);
                    i++;
                }
                else if (c == '"')
                {
                    quoted = !quoted;
                }
                else if (quoted || (c != ',' && c != '\r' && c != '\n'))
                {
                    field.Append(c);
                }
                else
                {
                    if (field.Length > 0)
                    {
                        sheet.SetValue(row, column, field.ToString());
                    }
                    field.Clear();
                    column++;
                    if (c != ',')
                    {
                        i += c == '\r' && i + 1 < text.Length && text[i + 1] == '\n' ? 1 : 0;
                        row++;
                        column = 1;
                    }
                }
            }
            books.Add(book);
            return book;
        }

        internal void Remove(Workbook book)
        {
            books.Remove(book);
        }

        internal void CloseAll()
        {
            books.Clear();
        }
    }

    /** a workbook*/
    public class Workbook
    {
        private readonly Workbooks books;
        public Sheets Worksheets { get; private set; }

        internal Workbook(Workbooks books)
        {
            this.books = books;
            Worksheets = new Sheets(books.App);
        }

        /** drops the workbook; nothing is saved*/
        public void Close(object saveChanges, object fileName)
        {
            books.Remove(this);
        }
    }

    /** the sheets of a workbook*/
    public class Sheets
    {
        private readonly Application app;
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        internal Sheets(Application app)
        {
            this.app = app;
        }

        /** a sheet by its 1-based number or by its name*/
        public dynamic this[object index]
        {
            get
            {
                string name = index as string;
                if (name == null)
                {
                    return sheets[Convert.ToInt32(index) - 1];
                }
                Worksheet sheet = sheets.Find(s => s.Name == name);
                if (sheet == null)
                {
                    throw new ArgumentException("No sheet named " + name);
                }
                return sheet;
            }
        }

        internal Worksheet Add(string name)
        {
            Worksheet sheet = new Worksheet(app, name);
            sheets.Add(sheet);
            return sheet;
        }
    }

    /** a sheet and its cells*/
    public class Worksheet
    {
        internal const int Rows = 1048576;
        private readonly Application app;
        internal readonly string Name;
        private readonly Dictionary<string, Cell> cells = new Dictionary<string, Cell>();

        internal Worksheet(Application app, string name)
        {
            this.app = app;
            Name = name;
        }

        public Range Cells
        {
            get { return new Range(this, 1, 1, Rows, 16384); }
        }

        /** the range of an address such as "A1:H1"; excelClass gives no second cell*/
        public Range get_Range(object cell1, object cell2)
        {
            string[] corners = ((string)cell1).Split(':');
            int row, column, lastRow, lastColumn;
            Parse(corners[0], out row, out column);
            Parse(corners[corners.Length - 1], out lastRow, out lastColumn);
            return new Range(this, row, column, lastRow, lastColumn);
        }

        internal Cell Cell(int row, int column)
        {
            string address = Address(row, column);
            Cell cell;
            if (!cells.TryGetValue(address, out cell))
            {
                cell = new Cell();
                cells[address] = cell;
            }
            return cell;
        }

        internal void SetValue(int row, int column, object value)
        {
            Cell cell = Cell(row, column);
            cell.Value = value;
            if (app.Visible)
            {
                string font = (cell.Bold ? " bold" : "") + (cell.Italic ? " italic" : "");
                Console.WriteLine(Name + "!" + Address(row, column) + " = " + value + (font == "" ? "" : " (" + font.Trim() + ")"));
            }
        }

        private static string Address(int row, int column)
        {
            string letters = "";
            for (; column > 0; column = (column - 1) / 26)
            {
                letters = (char)('A' + (column - 1) % 26) + letters;
            }
            return letters + row;
        }

        private static void Parse(string address, out int row, out int column)
        {
            int i = 0;
            column = 0;
            for (; i < address.Length && char.IsLetter(address[i]); i++)
            {
                column = column * 26 + char.ToUpperInvariant(address[i]) - 'A' + 1;
            }
            row = int.Parse(address.Substring(i));
        }
    }

    internal class Cell
    {
        internal object Value;
        internal bool Bold;
        internal bool Italic;
    }

    /** a block of cells of a sheet*/
    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int row, column, lastRow, lastColumn;

        internal Range(Worksheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
            this.lastRow = lastRow;
            this.lastColumn = lastColumn;
        }

        /** the cell at a row and column counted from the range's top left; set puts a value there*/
        public dynamic this[object rowIndex, object columnIndex]
        {
            get
            {
                int r = row + Convert.ToInt32(rowIndex) - 1, c = column + Convert.ToInt32(columnIndex) - 1;
                return new Range(sheet, r, c, r, c);
            }
            set
            {
                sheet.SetValue(row + Convert.ToInt32(rowIndex) - 1, column + Convert.ToInt32(columnIndex) - 1, value);
            }
        }

        public Font Font
        {
            get { return new Font(this); }
        }

        /** the text of the range's first cell, "" when it is empty*/
        public object Text
        {
            get { return Convert.ToString(sheet.Cell(row, column).Value); }
        }

        public Range EntireColumn
        {
            get { return new Range(sheet, 1, column, Worksheet.Rows, lastColumn); }
        }

        public object AutoFit()
        {
            return true;
        }

        internal IEnumerable<Cell> All()
        {
            for (int r = row; r <= lastRow; r++)
            {
                for (int c = column; c <= lastColumn; c++)
                {
                    yield return sheet.Cell(r, c);
                }
            }
        }
    }

    /** the font of a range's cells*/
    public class Font
    {
        private readonly Range range;

        internal Font(Range range)
        {
            this.range = range;
        }

        /// <summary>
        /// This property can only be set here, while Excel's Font.Bold and Font.Italic can also be
        /// read.
        /// </summary>
        public object Bold
        {
            set
            {
                foreach (Cell cell in range.All())
                {
                    cell.Bold = (bool)value;
                }
            }
        }

        public object Italic
        {
            set
            {
                foreach (Cell cell in range.All())
                {
                    cell.Italic = (bool)value;
                }
            }
        }
    }
}
