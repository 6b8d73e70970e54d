/*
 * Drives Excel through COM interop. It opens or creates a visible workbook and keeps its first
 * sheet in newSheet. It fills that sheet either with event text, through WriteEventHeaders then
 * writeEventsToExcel, or with a DataGridView handed in earlier through retrieveSurveyDataGrid,
 * through loadsurveyInExcel. The writing methods share newBook and newSheet, so OpenWorkBook or
 * DisplaySheet(string) must run first. Each GetData overload works apart from that state: it
 * starts its own hidden Excel instance, reads cell A1 as text and quits that instance in a finally
 * block.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;

namespace WindowsFormsApplication1
{
    /** handles all excel functions*/
    public class excelClass
    {
        /** stores which survey is identified*/
        private string thisSurvey
        {
            get;
            set;
        }

        /** grid data*/
        DataGridView xlDataGrid;
        /** workbook*/
        Excel.Workbook newBook;
        /** excel sheet interface*/
        Excel.Worksheet newSheet;

        /** event string recorded what was retrieved*/
        String newEventString;

        /** display the survey in excel*/
        public void DisplaySheet(string fileName)
        {
            Excel.Application newApp;
            newApp = new Excel.Application();
            newApp.Visible = true;

            Excel.Workbooks books = newApp.Workbooks;
            newBook = books.Open(fileName);
            // Excel's Worksheets collection is 1-based, so index 1 is the first sheet; newSheet
            // becomes the target of every later write.
            newSheet = (Excel.Worksheet)newBook.Worksheets[1];
        }

    /** display the excel sheet with formattings*/
        public void DisplaySheet()
        {
            Excel.Application newApp;
            newApp = new Excel.Application();
            newApp.Visible = true;

            Excel.Workbooks books = newApp.Workbooks;
            // Reads newBook, so a workbook must already be open through DisplaySheet(string) or
            // OpenWorkBook.
            Excel.Worksheet printBook = newBook.Worksheets[1];
        }

        /** get the data from the survey*/
        public String GetData(string fileName, string tabName)
        {
            String resultString="";
            Excel.Workbook wb;
            // A separate, hidden Excel instance is created on each call; Quit in the finally block
            // ends it even when Open or the tab lookup throws.
            Excel.Application _excelApp = new Excel.Application();
            try
            {
                wb = _excelApp.Workbooks.Open(fileName);
                Excel.Sheets wSheets = wb.Worksheets;
                Excel.Worksheet wWorksheet = (Excel.Worksheet)wSheets[tabName];
                Excel.Range xlRange = wWorksheet.get_Range("A1:A1", System.Type.Missing);
                // Text is the cell's displayed text; the as cast gives null instead of throwing
                // when it is not a string, so callers may receive null as well as an empty string.
                resultString = xlRange.Text as string;
                // Closes the workbook without saving changes.
                wb.Close(false, fileName);
            }
            finally
            {
                _excelApp.Quit();
            }
            return resultString;
        }

        /** get the data within the slider tab (such as firmware version)*/
        public String GetData()
        {
            Excel.Workbook wb;
            String resultString="";
            Excel.Application _excelApp = new Excel.Application();
            try
            {
                wb = _excelApp.Workbooks.Open(thisSurvey);
                Excel.Sheets wSheets = wb.Worksheets;
                Excel.Worksheet wWorksheet = (Excel.Worksheet)wSheets["Sheet1"];
                Excel.Range xlRange = wWorksheet.get_Range("A1:A1", System.Type.Missing);
                resultString = xlRange.Text as string;
                wb.Close(false, thisSurvey);
            }
            finally
            {
                _excelApp.Quit();
            }
            return resultString;
        }

        /** get datagrid*/
        public void retrieveSurveyDataGrid(DataGridView dgv)
        {
            xlDataGrid = dgv;
        }

        /** open the output file*/
        public void OpenWorkBook()
        {
            Excel.Application myexcelapp = new Excel.Application();
            myexcelapp.Visible = true;
            newBook = myexcelapp.Workbooks.Add(System.Reflection.Missing.Value);
            Excel.Sheets worksheets = newBook.Worksheets;
            newSheet = (Excel.Worksheet)worksheets["Sheet1"];
        }

        /** write the events out to excel*/
        public void WriteEventHeaders()
        {
            Excel.Range eventHeadings;
            eventHeadings = newSheet.get_Range("A1:H1", System.Reflection.Missing.Value);
            eventHeadings.Font.Italic = true;
            eventHeadings.Font.Bold = true;
            // Eight headings for columns A to H, matching the eight cells that each event row
            // fills.
            string[] headings = {"Date      ", "Time", "Speed", "Units", "Range", "Units", "Track", "Units"};
            for (int i = 0; i < headings.Count(); i++)
            {
                newSheet.Cells[1, i + 1] = headings[i];
            }
        }

        /** write the events to excel*/
        public void writeEventsToExcel(string eventString)
        {
            char[] splitter = { '\n' };
            char[] commaSplitter = { ',' };
            char[] trimChars = { 's' };
            // Each newline-separated line becomes sheet row i + 2, below the header row; a blank
            // line is skipped but still uses up its row number, so it leaves an empty row.
            string[] events = eventString.Split(splitter);
            for (int i = 0; i < events.Count(); i++)
            {
                if (events[i] != "")
                {
                    // Every non-empty line needs at least 15 comma fields, since index 14 is read;
                    // fields 4 and 7 to 13 are never written.
                    string[] thisEvent = events[i].Split(commaSplitter);
                    newSheet.Cells[i + 2, 1] = thisEvent[0];
                    newSheet.Cells[i + 2, 2] = thisEvent[1];
                    newSheet.Cells[i + 2, 3] = thisEvent[2];
                    newSheet.Cells[i + 2, 4] = thisEvent[3];
                    newSheet.Cells[i + 2, 5] = thisEvent[5]; /* range */
                    newSheet.Cells[i + 2, 6] = thisEvent[6]; /* units */
                    // TrimEnd strips trailing 's' characters, so a field of 12s becomes 12, and
                    // column 8 then carries the unit as sec.
                    newSheet.Cells[i + 2, 7] = thisEvent[14].TrimEnd(trimChars); /* track */
                    newSheet.Cells[i + 2, 8] = "sec";
                }
            }
            // Only column A is autofitted.
            AutoFitColumn(newSheet, 1);
        }


        /** autofit the columns*/
        public void AutoFitColumn(Excel.Worksheet ws, int col)
        {
            Excel.Range rng = ws.Cells[1, col];
            rng.EntireColumn.AutoFit();
        }


        /** load the survey into excel*/
        public void loadsurveyInExcel()
        {
            // Needs xlDataGrid from retrieveSurveyDataGrid and newSheet from OpenWorkBook or
            // DisplaySheet(string); with no columns the user is told and nothing is written.
            if (xlDataGrid.Columns.Count == 0)
            {
                MessageBox.Show("A survey must be opened before it can be sent to Excel");
                return;
            }
            for (int j = 0; j < xlDataGrid.Columns.Count; j++)
            {
                // Row 1 holds each column's Name, not its header text.
                newSheet.Cells[1, j + 1] = xlDataGrid.Columns[j].Name;
            }
            // see how many rows in datagrid view
            for (int i = 1; i < xlDataGrid.Rows.Count; i++)
            {
                // key is index of cell at value
                for (int j = 0; j < xlDataGrid.Columns.Count; j++)
                {
                    // Grid row i - 1 goes to sheet row i + 1, and i stops below Rows.Count, so the
                    // grid's last row is never copied; with 4 rows, grid rows 0 to 2 fill sheet
                    // rows 2 to 4.
                    DataGridViewCell cell = xlDataGrid[j, i - 1];
                    newSheet.Cells[i + 1, j + 1] = 
                        cell.Value;
                }
            }
        }
    }

}
