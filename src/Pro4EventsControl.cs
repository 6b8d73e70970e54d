/*
 * Connects to a Pro 4 over a serial port whose name comes from a registry search, then downloads a
 * chosen number of event lines into the rich text box, saves them to a text file with CRLF line
 * ends, passes them to Excel, or sends an erase command to the device. There are two parallel sets
 * of handlers: standard Buttons with a typed count, which the designer layout hides, and image
 * Labels with a counter panel, which are the visible ones. Both sets share pro4SerialPort, the
 * pro4Connected flag and eventsRichTextBox. A connect handler must open the port before download
 * or clear can talk to the device, and a download must fill the text box before save or Excel have
 * anything to write. The cancel handlers close the port and empty the text box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class pro4EventsControl : UserControl
    {

        #region instanceVariables
        /// <summary>
        /// Set true by openSerialPort just before Open() and set back to false by every cancel
        /// path, including the one run when Open() throws; the clear handlers check it after trying
        /// to open the port.
        /// </summary>
        private bool pro4Connected;
        public int globalIntNumEvents;

        public  pro4EventsControl()
        {
            // Builds every control and hooks the click and hover handlers; the serial port is
            // created here but is only configured and opened in openSerialPort.
            InitializeComponent();

        }
        #endregion
        #region eventHandlers
        /// <summary>
        /// Enables the Button-style controls first and only then tries the port; if no Pro 4 is
        /// found or Open() fails, openSerialPort disables them again.
        /// </summary>
        private void pro4ConnectButton_Click(object sender, EventArgs e)
        {
            eventsLabel.Enabled = true;
            numEventsTextBox.Enabled = true;
            eventsDownloadButton.Enabled = true;
            excelOpenButton.Enabled = true;
            eventsSaveButton.Enabled = true;
            clearEventsButton.Enabled = true;
            openSerialPort();
          
        }
        /// <summary>
        /// Returns the Button-style set to its disconnected state and restores the placeholder
        /// count text, which will not parse as a number, so a download needs the count typed again.
        /// </summary>
        private void EventsCancelButton_Click(object sender, EventArgs e)
        {
            eventsLabel.Enabled = false;
            numEventsTextBox.Text = "1 - 1000";
            numEventsTextBox.Enabled = false;
            eventsDownloadButton.Enabled = false;
            excelOpenButton.Enabled = false;
            eventsSaveButton.Enabled = false;
            clearEventsButton.Enabled = false;
            // Checked first because the port may never have been opened.
            if (pro4SerialPort.IsOpen)
            {
                pro4SerialPort.Close();
            }
            pro4Connected = false;
            eventsRichTextBox.Text = "";
        }

        #endregion
        #region methods

        /// <summary>
        /// Gets the port name from the registry and then either resets the controls and returns
        /// when the name is null or empty, or configures the port as 9600 baud, 8 data bits, 1 stop
        /// bit, no parity and opens it.
        /// </summary>
        public void openSerialPort()
        {
            string pro4EventsPortName = getPro4PortName();
            // An absent Pro 4 shows up as a null or empty name; in that case the whole
            // disconnected state is restored here and pro4Connected ends up false.
            if (pro4EventsPortName == null || pro4EventsPortName == "")
            {
                MessageBox.Show("No Pro 4 Found");
                eventsLabel.Enabled = false;
                numEventsTextBox.Text = "1 - 1000";
                numEventsTextBox.Enabled = false;
                eventsDownloadButton.Enabled = false;
                excelOpenButton.Enabled = false;
                eventsSaveButton.Enabled = false;
                clearEventsButton.Enabled = false;
                if (pro4SerialPort.IsOpen)
                {
                    pro4SerialPort.Close();
                }
                pro4Connected = false;
                eventsRichTextBox.Text = "";
                return;
            }
            // The port is closed before PortName and the other settings are assigned, because
            // SerialPort rejects a PortName change while it is open; this also lets Connect be
            // clicked again safely.
            if (pro4SerialPort.IsOpen)
            {
                pro4SerialPort.Close();
            }
            pro4SerialPort.BaudRate = 9600;
            pro4SerialPort.PortName = pro4EventsPortName;
            pro4SerialPort.DataBits = 8;
            pro4SerialPort.StopBits = StopBits.One;
            pro4SerialPort.Parity = Parity.None;
            // Set before Open() so that the only way it ends up false is through the catch block
            // below.
            pro4Connected = true;
            try
            {
                pro4SerialPort.Open();

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                // Reuses the Button-style cancel handler to close the port, disable the controls
                // and clear pro4Connected after a failed Open().
                EventsCancelButton_Click(this, EventArgs.Empty);
            }
        }
        
        // registryAccess object gets called by this control and searches the registry.
        // If/When it finds a Pro keyname, it returns the com port assignment,
        // such as "COM15". This information is then used to do things like open serial port to Pro 4.

        public String getPro4PortName()
        {
            // registryAccess class looks only for a Pro 4 port name.

            registryAccess RegistryAccess = new registryAccess();
            // Returns whatever the registry search yields, possibly null or empty; openSerialPort
            // treats both as no device.
            return RegistryAccess.searchforPro4Entry();
        }

        #endregion

        #region Hyperlinks
        /// <summary>
        /// Requires the port opened by a connect handler. Sends "Events=&lt;n&gt;" followed by CR
        /// LF, then reads at most n lines, stopping early if the device reports the end of its
        /// list.
        /// </summary>
        private void eventsDownloadButton_Click(object sender, System.EventArgs e)
        {
            string stringNumEvents = numEventsTextBox.Text;
            Int32 intNumEvents = 0;
            // Before processing download, make sure entried number is translatable to int32.
            // Provide error message if not.
            try
            {
                // The placeholder text "1-1000" throws FormatException here, so a download without
                // a typed number only shows the error message.
                intNumEvents = Convert.ToInt32(stringNumEvents);
                if (intNumEvents < 1 || intNumEvents > 1000)
                {
                    MessageBox.Show("Number of Events limited to 1 through 1000");
                    return;
                }
            }
            catch (FormatException f)
            {
                MessageBox.Show(f.Message);
                return;
            }



            string eventlogReadout = "";
            // Equals the full command length, for example 7 + 2 + 2 = 11 for the count "25", so
            // the loop below sends every character of "Events=25" plus CR and LF.
            int compareStringLength = "Events=".Length + stringNumEvents.Length + 2;// need to factor in direction indicators, <LF> and <CR>

            string eventslogRetrievalCommandString;

            eventslogRetrievalCommandString = "Events=" + stringNumEvents + '\u000D' + '\u000A';

            // The command goes out one character per Write call rather than as a single string.
            for (int counter = 0; counter < compareStringLength; counter++)
            {
                pro4SerialPort.Write(eventslogRetrievalCommandString.Substring(counter,1));
            }          
                      
            // Start reading and Writing Pro 4 output to Events window.

            for (int counter = 0; counter < intNumEvents; counter++)
            {

                // ReadLine blocks until the port's NewLine text arrives, so each pass takes one
                // device line; it waits without limit if the port's ReadTimeout was never set.
                eventlogReadout = pro4SerialPort.ReadLine();
                if (eventlogReadout.Contains("End of Event List") == true)
                {
                    break;
                }
                // Every line after the first has its leading character removed before display,
                // while the first line is kept whole.
                if (counter != 0)
                {
                    eventlogReadout = eventlogReadout.Substring(1);
                }
                // Carriage returns left on the line become '\n', so each appended entry ends on
                // its own line in the text box.
                eventsRichTextBox.AppendText(eventlogReadout.Replace('\r', '\n'));
            
            }

        }
        /// <summary>
        /// Writes each non-empty line of the text box to the file picked by the user, ending every
        /// line with CR LF.
        /// </summary>
        private void eventsSaveButton_Click(object sender, System.EventArgs e)
        {
            if (eventsRichTextBox.Text != "")
            {

                // RichTextBox text separates lines with '\n', so splitting on it yields one entry
                // per event, with empty entries wherever two breaks were adjacent.
                char[] lineSplitter = { '\u000A' };

                string crlfString = "\x0D" + "\x0A";

                string[] stringLinesFromRichTextBox;
                StreamWriter logFileWriter;
                string allLogEventsFromPro4;

                SaveFileDialog logFile_SaveDialogBox = new SaveFileDialog();
                logFile_SaveDialogBox.InitialDirectory = @"C:\";
                // The dialog result is not checked; a cancelled dialog leaves FileName empty,
                // which the test below catches.
                logFile_SaveDialogBox.ShowDialog();
                string filenameString = logFile_SaveDialogBox.FileName;

                if (logFile_SaveDialogBox.FileName != "")
                {
                    allLogEventsFromPro4 = eventsRichTextBox.Text;
                    stringLinesFromRichTextBox = allLogEventsFromPro4.Split(lineSplitter);
                    // Creates the file or overwrites an existing one with the same name.
                    logFileWriter = new StreamWriter(filenameString);

                    for (int i = 0; i < stringLinesFromRichTextBox.Count(); i++)
                    {

                        // Skipping empty entries drops blank lines; for example "a\n\nb\n" splits
                        // to "a", "", "b", "" and the file receives "a\r\nb\r\n".
                        if (stringLinesFromRichTextBox[i] != "")
                        {
                            logFileWriter.NewLine = crlfString;
                            logFileWriter.WriteLine(stringLinesFromRichTextBox[i]);

                        }
                    }
                    logFileWriter.Close();


                }

            }
            else
            {
                MessageBox.Show("No Events to Save");
            }

        }
        /// <summary>
        /// Calls the Excel helper in a fixed order: open a workbook, write the header row, then
        /// pass the raw text box contents; nothing happens when the text box is empty.
        /// </summary>
        private void excelOpenButton_Click(object sender, System.EventArgs e)
        {
            // create a new instance of the excel object, open a workbook and write the events file to it.


            //  incorporate a check which prevents from issuing this command if the richtextBox is empty

            if (eventsRichTextBox.Text != "")
            {


                excelClass excelObjectforEvents = new excelClass();

                excelObjectforEvents.OpenWorkBook();
                excelObjectforEvents.WriteEventHeaders();
                excelObjectforEvents.writeEventsToExcel(eventsRichTextBox.Text);
            }
        }
        /// <summary>
        /// After a Yes answer, opens the port if needed and sends "EraseEvents" plus CR LF one
        /// character at a time; a No answer sends nothing.
        /// </summary>
        private void clearEventsButton_Click(object sender, System.EventArgs e)
        {
            //This event clears all of the Pro 4 Events after putting up
            // a confirmation DialogBox. If the user clicks on Yes, then seral communiation is opened
            // and the command string to erase Events in the Pro 4 is sent

            string message = "This will clear all Pro4 Events. Proceed?";

            const string caption = "Confirmation of Event Clear";

            const MessageBoxButtons buttons = MessageBoxButtons.YesNo;

            DialogResult response = MessageBox.Show(this, message, caption, buttons);

            if (response == DialogResult.Yes)
            {
                if (pro4SerialPort.IsOpen == false)
                {
                    // If no Pro 4 is found or Open() fails, openSerialPort leaves pro4Connected
                    // false, so the check that follows stops before any write.
                    openSerialPort();
                }
                if (pro4Connected == false)
                {
                    return;
                }

                string eventsEraseCommandString;

                eventsEraseCommandString = "EraseEvents" + '\u000D' + '\u000A';

                // Count() on the string counts its characters: 11 letters plus CR and LF gives 13
                // single-character writes.
                for (int counter = 0; counter < eventsEraseCommandString.Count(); counter++)
                {
                    pro4SerialPort.Write(eventsEraseCommandString.Substring(counter, 1));
                }
            }

        }
        #region EventsMouseHovering

        /// <summary>
        /// Performs the same reset as EventsCancelButton_Click.
        /// </summary>
        private void EventsCancelButton_MouseClick(object sender, MouseEventArgs e)
        {
            eventsLabel.Enabled = false;
            numEventsTextBox.Text = "1 - 1000";
            numEventsTextBox.Enabled = false;
            eventsDownloadButton.Enabled = false;
            excelOpenButton.Enabled = false;
            eventsSaveButton.Enabled = false;
            clearEventsButton.Enabled = false;
            if (pro4SerialPort.IsOpen)
            {
                pro4SerialPort.Close();
            }
            pro4Connected = false;
            eventsRichTextBox.Text = "";
        }
        #endregion
#endregion
        #region desiredButtons
        /// <summary>
        /// Each MouseEnter and MouseLeave pair below switches a label between the blue and plain
        /// metal images to act as a hover highlight.
        /// </summary>
        private void cancelControl_MouseEnter(object sender, EventArgs e)
        {
            cancelControl.Image = WindowsFormsApplication1.Properties.Resources.blkBlueMetalButton;
        }

        private void cancelControl_MouseLeave(object sender, EventArgs e)
        {
            cancelControl.Image = WindowsFormsApplication1.Properties.Resources.blkMetalButton;
        }

        private void clearEventsControl_MouseEnter(object sender, EventArgs e)
        {
            clearEventsControl.Image = WindowsFormsApplication1.Properties.Resources.blkBlueMetalButton;
        }

        private void clearEventsControl_MouseLeave(object sender, EventArgs e)
        {
            clearEventsControl.Image = WindowsFormsApplication1.Properties.Resources.blkMetalButton;
        }

        private void saveControl_MouseEnter(object sender, EventArgs e)
        {
            saveControl.Image = WindowsFormsApplication1.Properties.Resources.blkBlueMetalButton;
        }

        private void saveControl_MouseLeave(object sender, EventArgs e)
        {
            saveControl.Image = WindowsFormsApplication1.Properties.Resources.blkMetalButton;
        }

        private void downloadControl_MouseEnter(object sender, EventArgs e)
        {
            downloadControl.Image = WindowsFormsApplication1.Properties.Resources.blkBlueMetalButton;
        }

        private void downloadControl_MouseLeave(object sender, EventArgs e)
        {
            downloadControl.Image = WindowsFormsApplication1.Properties.Resources.blkMetalButton;
        }

        private void connectControl_MouseEnter(object sender, EventArgs e)
        {
            connectControl.Image = WindowsFormsApplication1.Properties.Resources.blkBlueMetalButton;
        }

        private void connectControl_MouseLeave(object sender, EventArgs e)
        {
            connectControl.Image = WindowsFormsApplication1.Properties.Resources.blkMetalButton;
        }

        private void excelControl_MouseEnter(object sender, EventArgs e)
        {
            excelControl.Image = WindowsFormsApplication1.Properties.Resources.blkBlueMetalButton;
        }

        private void excelControl_MouseLeave(object sender, EventArgs e)
        {
            excelControl.Image = WindowsFormsApplication1.Properties.Resources.blkMetalButton;
        }
        #endregion


        /// <summary>
        /// Shows the count panel right after the open attempt and hides it again through
        /// cancelControl_Click when the attempt failed, since openSerialPort's failure path resets
        /// only the Button-style set.
        /// </summary>
        private void connectControl_Click(object sender, EventArgs e)
        {
            openSerialPort();
            numEventsPanel.Visible = true;
            if (pro4Connected == false)
            {
                cancelControl_Click(sender, e);
            }
        }

        /// <summary>
        /// Disables the four action labels and hides the count panel; the Connect label stays
        /// enabled so the user can connect again.
        /// </summary>
        private void cancelControl_Click(object sender, EventArgs e)
        {
            downloadControl.Enabled = false;
            excelControl.Enabled = false;
            saveControl.Enabled = false;
            clearEventsControl.Enabled = false;
            numEventsPanel.Visible = false;
            if (pro4SerialPort.IsOpen)
            {
                pro4SerialPort.Close();
            }
            pro4Connected = false;
            eventsRichTextBox.Text = "";
        }

        /// <summary>
        /// Label-style download. The count comes from the up-down counter, whose maximum is 1000
        /// but whose minimum stays at the default 0, so the range check below is what rejects 0.
        /// The rest of the handler matches eventsDownloadButton_Click: build and send the command,
        /// then read and display lines.
        /// </summary>
        private void downloadControl_Click(object sender, EventArgs e)
        {
            string stringNumEvents = eventsUpDownCounter.Value.ToString();

            Int32 intNumEvents = Convert.ToInt32(stringNumEvents);
            // Before processing download, make sure the number is within range.
            // Provide error message if not.
            try
            {
                if (intNumEvents < 1 || intNumEvents > 1000)
                {
                    MessageBox.Show("Number of Events limited to 1 through 1000");
                    return;
                }
            }
            catch (FormatException f)
            {
                MessageBox.Show(f.Message);
            }



            string eventlogReadout = "";
            // Equals the full command length, so every character of "Events=<n>", CR and LF is
            // sent; a count of 1000 gives 7 + 4 + 2 = 13.
            int compareStringLength = "Events=".Length + stringNumEvents.Length + 2;// need to factor in direction indicators, <LF> and <CR>

            string eventslogRetrievalCommandString;

            eventslogRetrievalCommandString = "Events=" + stringNumEvents + '\u000D' + '\u000A';

            for (int counter = 0; counter < compareStringLength; counter++)
            {
                pro4SerialPort.Write(eventslogRetrievalCommandString.Substring(counter, 1));
            }

            // Start reading and Writing Pro 4 output to Events window.

            for (int counter = 0; counter < intNumEvents; counter++)
            {

                // Blocks for each line in the same way as the Button-style download; the port must
                // already be open from connectControl_Click.
                eventlogReadout = pro4SerialPort.ReadLine();
                if (eventlogReadout.Contains("End of Event List") == true)
                {
                    break;
                }
                // As in the other download handler, every line after the first loses its leading
                // character.
                if (counter != 0)
                {
                    eventlogReadout = eventlogReadout.Substring(1);
                }
                eventsRichTextBox.AppendText(eventlogReadout.Replace('\r', '\n'));

            }

        }

        /// <summary>
        /// Same behaviour as eventsSaveButton_Click: split on '\n', skip empty entries, and write
        /// each line with CR LF to the chosen file, which is overwritten if it already exists.
        /// </summary>
        private void saveControl_Click(object sender, EventArgs e)
        {
            if (eventsRichTextBox.Text != "")
            {

                char[] lineSplitter = { '\u000A' };

                string crlfString = "\x0D" + "\x0A";

                string[] stringLinesFromRichTextBox;
                StreamWriter logFileWriter;
                string allLogEventsFromPro4;

                SaveFileDialog logFile_SaveDialogBox = new SaveFileDialog();
                logFile_SaveDialogBox.InitialDirectory = @"C:\";
                logFile_SaveDialogBox.ShowDialog();
                string filenameString = logFile_SaveDialogBox.FileName;

                if (logFile_SaveDialogBox.FileName != "")
                {
                    allLogEventsFromPro4 = eventsRichTextBox.Text;
                    stringLinesFromRichTextBox = allLogEventsFromPro4.Split(lineSplitter);
                    logFileWriter = new StreamWriter(filenameString);

                    for (int i = 0; i < stringLinesFromRichTextBox.Count(); i++)
                    {

                        if (stringLinesFromRichTextBox[i] != "")
                        {
                            logFileWriter.NewLine = crlfString;
                            logFileWriter.WriteLine(stringLinesFromRichTextBox[i]);

                        }
                    }
                    logFileWriter.Close();


                }

            }
            else
            {
                MessageBox.Show("No Events to Save");
            }
        }

        /// <summary>
        /// Same Excel sequence as excelOpenButton_Click, except that an empty text box shows a
        /// message instead of doing nothing.
        /// </summary>
        private void excelControl_Click(object sender, EventArgs e)
        {
            // create a new instance of the excel object, open a workbook and write the events file to it.


            //  incorporate a check which prevents from issuing this command if the richtextBox is empty

            if (eventsRichTextBox.Text != "")
            {


                excelClass excelObjectforEvents = new excelClass();

                excelObjectforEvents.OpenWorkBook();
                excelObjectforEvents.WriteEventHeaders();
                excelObjectforEvents.writeEventsToExcel(eventsRichTextBox.Text);
            }
            else 
            {
                MessageBox.Show("No Events available.");
            }
        }

        /// <summary>
        /// Same confirm, open and send sequence as clearEventsButton_Click, using the label
        /// controls.
        /// </summary>
        private void clearEventsControl_Click(object sender, EventArgs e)
        {
            //This event clears all of the Pro 4 Events after putting up
            // a confirmation DialogBox. If the user clicks on Yes, then seral communiation is opened
            // and the command string to erase Events in the Pro 4 is sent

            string message = "This will clear all Pro4 Events. Proceed?";

            const string caption = "Confirmation of Event Clear";

            const MessageBoxButtons buttons = MessageBoxButtons.YesNo;

            DialogResult response = MessageBox.Show(this, message, caption, buttons);

            if (response == DialogResult.Yes)
            {
                if (pro4SerialPort.IsOpen == false)
                {
                    // A failed open leaves pro4Connected false, which makes the following check
                    // return before "EraseEvents" is written.
                    openSerialPort();
                }
                if (pro4Connected == false)
                {
                    return;
                }

                string eventsEraseCommandString;

                eventsEraseCommandString = "EraseEvents" + '\u000D' + '\u000A';

                for (int counter = 0; counter < eventsEraseCommandString.Count(); counter++)
                {
                    pro4SerialPort.Write(eventsEraseCommandString.Substring(counter, 1));
                }
            }
        }

        /// <summary>
        /// Confirming the count is the only step that enables Download, Save, Excel and Clear in
        /// the label set; the counter is read later, when Download is clicked, so its value can
        /// still change after OK.
        /// </summary>
        private void numEventsOKControl_Click(object sender, EventArgs e)
        {
            numEventsPanel.Visible = false;
            excelControl.Enabled= true;
            saveControl.Enabled= true;
            clearEventsControl.Enabled= true;
            downloadControl.Enabled = true;
        }

        /// <summary>
        /// Hover highlight for the OK label; leaving sets White even though the label started with
        /// its default back colour.
        /// </summary>
        private void numEventsOKControl_MouseEnter(object sender, EventArgs e)
        {
            numEventsOKControl.BackColor = Color.BurlyWood;
        }

        private void numEventsOKControl_MouseLeave(object sender, EventArgs e)
        {
            numEventsOKControl.BackColor = Color.White;
        }
    }
}
