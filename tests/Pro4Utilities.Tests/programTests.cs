/*
 * These tests start the program through its entry point and drive its Excel jobs, through
 * pro4EventsControl and through excelClass directly. The Excel side prints one line a cell as it
 * is written or loaded, as "Sheet!Cell = value", and ui.output captures those lines. A cell whose
 * font was set before its value carries "(bold italic)", so the expected lines also show that the
 * header formatting comes before the header text.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1
{
    /** the program's start and its Excel jobs, through the Excel stand-in*/
    public class programTests
    {
        /// <summary>
        /// The first two records of the events tests, written straight into the events window here.
        /// </summary>
        const string firstEvent = "11/02/2026,14:03:11,47,MPH,Closing,312,FT,0,0,0,0,0,0,0,2.4s";
        const string secondEvent = "11/02/2026,14:05:40,52,MPH,Closing,288,FT,0,0,0,0,0,0,0,1.9s";

        [Fact]
        public void startShowsTheEventsTabWhoseLabelsTurnBlueUnderTheMouse()
        {
            string title = null, tab = null;
            Color connect = Color.Empty, hovered = Color.Empty, left = Color.Empty;
            int labels = 0;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // The entry point runs until the main form closes, and this tick runs inside it;
                // the timer is stopped first so that the checks run only once.
                timer.Stop();
                Form main = Application.OpenForms.OfType<pro4DownloadForm>().First();
                title = main.Text;
                TabPage events = ui.field<TabControl>(main, "eventsTab").TabPages[0];
                tab = events.Text;
                pro4EventsControl control = (pro4EventsControl)events.Controls[0];
                foreach (string name in new[] { "connectControl", "downloadControl", "saveControl", "excelControl", "clearEventsControl", "cancelControl" })
                {
                    // Counts the labels whose image is 77 by 27; the test expects all six.
                    labels += ui.field<Label>(control, name).Image.Size == new Size(77, 27) ? 1 : 0;
                }
                Label label = ui.field<Label>(control, "connectControl");
                // The top-left pixel of the connect image is black, turns dark blue on MouseEnter
                // and goes back to black on MouseLeave.
                connect = ((Bitmap)label.Image).GetPixel(0, 0);
                ui.click(control, "connectControl_MouseEnter");
                hovered = ((Bitmap)label.Image).GetPixel(0, 0);
                ui.click(control, "connectControl_MouseLeave");
                left = ((Bitmap)label.Image).GetPixel(0, 0);
                main.Close();
            };
            timer.Start();
            // Invoking with null arguments works only for a Main that takes no parameters.
            typeof(pro4DownloadForm).Assembly.EntryPoint.Invoke(null, null);

            Assert.Equal("Fabrikam Pro 4 Utilities", title);
            Assert.Equal("Events", tab);
            Assert.Equal(6, labels);
            Assert.Equal(Color.Black.ToArgb(), connect.ToArgb());
            Assert.Equal(Color.DarkBlue.ToArgb(), hovered.ToArgb());
            Assert.Equal(Color.Black.ToArgb(), left.ToArgb());
        }

        [Fact]
        public void excelLabelSendsTheEventsToSheet1()
        {
            using (pro4DownloadForm form = new pro4DownloadForm())
            {
                pro4EventsControl control = ui.field<pro4EventsControl>(form, "pro4EventsControl1");
                // With an empty window the Excel handler refuses with a message box.
                Assert.Equal(new[] { "No Events available." }, ui.click(control, "excelControl_Click"));

                ui.field<RichTextBox>(control, "eventsRichTextBox").Text = firstEvent + "\n" + secondEvent + "\n";
                string sheet = ui.output(() => Assert.Empty(ui.click(control, "excelControl_Click")));

                // The first record gives row 2: date, time, speed, its units, range, its units,
                // then "2.4s" split into 2.4 and "sec"; the direction and the zero fields are not
                // sent.
                Assert.Equal(new[]
                {
                    "Sheet1!A1 = Date       (bold italic)", "Sheet1!B1 = Time (bold italic)", "Sheet1!C1 = Speed (bold italic)",
                    "Sheet1!D1 = Units (bold italic)", "Sheet1!E1 = Range (bold italic)", "Sheet1!F1 = Units (bold italic)",
                    "Sheet1!G1 = Track (bold italic)", "Sheet1!H1 = Units (bold italic)",
                    "Sheet1!A2 = 11/02/2026", "Sheet1!B2 = 14:03:11", "Sheet1!C2 = 47", "Sheet1!D2 = MPH",
                    "Sheet1!E2 = 312", "Sheet1!F2 = FT", "Sheet1!G2 = 2.4", "Sheet1!H2 = sec",
                    "Sheet1!A3 = 11/02/2026", "Sheet1!B3 = 14:05:40", "Sheet1!C3 = 52", "Sheet1!D3 = MPH",
                    "Sheet1!E3 = 288", "Sheet1!F3 = FT", "Sheet1!G3 = 1.9", "Sheet1!H3 = sec",
                }, sheet.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
            }
        }

        [Fact]
        public void aWorkbookFileIsReadAndDisplayed()
        {
            // The sheet takes its name from the file name less its extension, "survey".
            string fileName = Path.Combine(Path.GetTempPath(), "survey.csv");
            File.WriteAllText(fileName, "Pro 4 firmware 2.1,x\r\n7,8\r\n");
            excelClass excel = new excelClass();

            // GetData is expected to give the text of cell A1 on the named sheet.
            Assert.Equal("Pro 4 firmware 2.1", excel.GetData(fileName, "survey"));
            string shown = ui.output(() =>
            {
                excel.DisplaySheet(fileName);
                // Across both calls, each cell appears only once in the output.
                excel.DisplaySheet();
            });
            Assert.Equal("survey!A1 = Pro 4 firmware 2.1|survey!B1 = x|survey!A2 = 7|survey!B2 = 8|",
                shown.Replace(Environment.NewLine, "|"));
            File.Delete(fileName);
        }

        [Fact]
        public void aGridGoesToExcelWithItsColumnNamesAboveItsCells()
        {
            excelClass excel = new excelClass();
            DataGridView grid = new DataGridView();
            excel.retrieveSurveyDataGrid(grid);
            excel.OpenWorkBook();
            // A grid with no columns is refused, and the message box is answered OK.
            Assert.Equal(new[] { "A survey must be opened before it can be sent to Excel" },
                ui.answering(DialogResult.OK, excel.loadsurveyInExcel));

            grid.Columns.Add("Speed", "Speed");
            grid.Columns.Add("Range", "Range");
            grid.Rows.Add(47, 312);
            grid.Rows.Add(52, 288);
            // The column names go into row 1 with no bold or italic, and each grid row below them.
            string sheet = ui.output(excel.loadsurveyInExcel);

            Assert.Equal("Sheet1!A1 = Speed|Sheet1!B1 = Range|Sheet1!A2 = 47|Sheet1!B2 = 312|Sheet1!A3 = 52|Sheet1!B3 = 288|",
                sheet.Replace(Environment.NewLine, "|"));
        }
    }
}
