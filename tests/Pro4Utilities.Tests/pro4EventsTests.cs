/*
 * Each test builds a new pro4DownloadForm, writes three event records to a temporary file and
 * starts Pro4Device.exe under mono on that file; the device registers its pseudo-terminal under
 * the SERIALCOMM registry key and serves it. The tests call the pro4EventsControl's handlers
 * through ui.click, read its private fields by name and collect the text of each message box it
 * shows. unplug ends the device and returns each command it echoed, so a test can check what went
 * over the port. Dispose closes the form, unplugs if the device still runs and deletes the events
 * file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace WindowsFormsApplication1
{
    /** the Events jobs through pro4EventsControl as pro4DownloadForm holds it, with the Pro 4 stand-in plugged in*/
    public class pro4EventsTests : IDisposable
    {
        /// <summary>
        /// The records the device serves, in this order; tests compare the events window and the
        /// saved file against them.
        /// </summary>
        static readonly string[] stored =
        {
            "11/02/2026,14:03:11,47,MPH,Closing,312,FT,0,0,0,0,0,0,0,2.4s",
            "11/02/2026,14:05:40,52,MPH,Closing,288,FT,0,0,0,0,0,0,0,1.9s",
            "11/02/2026,14:09:02,38,MPH,Receding,405,FT,0,0,0,0,0,0,0,3.1s",
        };
        /// <summary>
        /// GetTempFileName creates an empty file, which the constructor then fills with the stored
        /// records.
        /// </summary>
        readonly string eventsFile = Path.GetTempFileName();
        readonly Process device;
        readonly pro4DownloadForm form = new pro4DownloadForm();
        readonly pro4EventsControl control;
        readonly SerialPort port;
        readonly RichTextBox window;
        readonly NumericUpDown counter;

        public pro4EventsTests()
        {
            File.WriteAllLines(eventsFile, stored);
            // Input is redirected so that closing it ends the device; output is redirected so that
            // its plugged-in line and echoed commands can be read.
            device = Process.Start(new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pro4Device.exe") + " " + eventsFile)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            // Blocks until the device has opened its port and set the registry value, so that
            // connect can find the port.
            Assert.StartsWith("Pro 4 plugged in", device.StandardOutput.ReadLine());
            control = ui.field<pro4EventsControl>(form, "pro4EventsControl1");
            port = ui.field<SerialPort>(control, "pro4SerialPort");
            // Without this, a read that gets no answer would wait forever; after ten seconds it
            // times out and the test fails instead of hanging.
            port.ReadTimeout = 10000;
            window = ui.field<RichTextBox>(control, "eventsRichTextBox");
            counter = ui.field<NumericUpDown>(control, "eventsUpDownCounter");
            form.Show();
        }

        /** stops the stand-in; gives the commands it got*/
        List<string> unplug()
        {
            // Once its input closes, the device removes the registry value, closes its port, ends
            // socat and exits.
            device.StandardInput.Close();
            // The constructor already read the plugged-in line, so what is left is one echoed
            // command a line, then the unplugged line.
            List<string> commands = device.StandardOutput.ReadToEnd().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).ToList();
            device.WaitForExit();
            // For example, ["EraseEvents", "Events=2"] is left after an erase and a download of
            // two.
            commands.Remove("Pro 4 unplugged");
            return commands;
        }

        public void Dispose()
        {
            form.Dispose();
            // A test that has already called unplug leaves a device that has exited.
            if (!device.HasExited)
            {
                unplug();
            }
            File.Delete(eventsFile);
        }

        /// <summary>
        /// The connect handler must show no message box; the count is then confirmed through the OK
        /// handler.
        /// </summary>
        void connect(int count)
        {
            Assert.Empty(ui.click(control, "connectControl_Click"));
            counter.Value = count;
            ui.click(control, "numEventsOKControl_Click");
        }

        List<string> download()
        {
            // An empty list means the download showed no message box.
            return ui.click(control, "downloadControl_Click");
        }

        [Fact]
        public void connectOpensThePortAndOkEnablesTheLabels()
        {
            Assert.Empty(ui.click(control, "connectControl_Click"));
            Assert.True(port.IsOpen);
            Assert.True(ui.field<Panel>(control, "numEventsPanel").Visible);
            Assert.False(ui.field<Label>(control, "downloadControl").Enabled);

            ui.click(control, "numEventsOKControl_Click");
            Assert.False(ui.field<Panel>(control, "numEventsPanel").Visible);
            foreach (string name in new[] { "downloadControl", "saveControl", "excelControl", "clearEventsControl" })
            {
                Assert.True(ui.field<Label>(control, name).Enabled, name);
            }
        }

        [Fact]
        public void downloadListsTheEventsAskedForOneALine()
        {
            connect(2);
            Assert.Empty(download());
            // The device sends "a\r\n" and "b\r\n" joined by "\r", and the window ends up holding
            // "a\nb\n", with no carriage returns.
            Assert.Equal(stored[0] + "\n" + stored[1] + "\n", window.Text);
        }

        [Fact]
        public void downloadStopsAtTheEndOfTheEventList()
        {
            // Five are asked for and three are stored, so the device adds "End of Event List"
            // after the third record; that line does not appear in the window.
            connect(5);
            Assert.Empty(download());
            Assert.Equal(string.Join("\n", stored) + "\n", window.Text);
        }

        [Fact]
        public void aCountOfZeroIsRefusedAndNothingIsSent()
        {
            connect(0);
            // The count of zero is refused with a message box before anything is sent.
            Assert.Equal(new[] { "Number of Events limited to 1 through 1000" }, download());
            Assert.Equal("", window.Text);

            // Download works without a new connect; Events=1 is the only command received, so the
            // refused try sent nothing.
            counter.Value = 1;
            download();
            Assert.Equal(new[] { "Events=1" }, unplug());
        }

        [Fact]
        public void clearEventsErasesOnlyWhenAnsweredYes()
        {
            // Answering No leaves the port closed, so the clear handler has not connected.
            List<string> asked = ui.click(control, "clearEventsControl_Click", DialogResult.No);
            Assert.Equal(new[] { "This will clear all Pro4 Events. Proceed?" }, asked);
            Assert.False(port.IsOpen);

            // After Yes the handler opens the port itself and sends EraseEvents, and the device
            // empties its list and its file.
            ui.click(control, "clearEventsControl_Click", DialogResult.Yes);
            Assert.True(port.IsOpen);
            counter.Value = 2;
            download();
            // With nothing stored, the device answers only with the end-of-list line, so the
            // window stays empty.
            Assert.Equal("", window.Text);
            Assert.Equal(new[] { "EraseEvents", "Events=2" }, unplug());
            Assert.Equal("", File.ReadAllText(eventsFile));
        }

        [Fact]
        public void saveWritesOneEventALineEndedByCrLf()
        {
            Assert.Equal(new[] { "No Events to Save" }, ui.click(control, "saveControl_Click"));
            connect(2);
            download();
            string saved = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            // The timer fires while saveControl_Click is waiting on the save dialog, and fills in
            // that dialog's fields.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form dialog in Application.OpenForms)
                    {
                        List<Control> all = new List<Control> { dialog };
                        // The list grows as children are added, so the loop reaches every nested
                        // control, not only the top level.
                        for (int i = 0; i < all.Count; i++)
                        {
                            all.AddRange(all[i].Controls.Cast<Control>());
                        }
                        // The editable drop-down combo box is taken as the file-name box.
                        ComboBox fileName = all.OfType<ComboBox>().FirstOrDefault(box => box.DropDownStyle == ComboBoxStyle.DropDown);
                        if (fileName != null)
                        {
                            // The timer is stopped before clicking so that a later tick cannot
                            // fill in the dialog again.
                            timer.Stop();
                            fileName.Text = saved;
                            all.OfType<Button>().First(button => button.Text == "Save").PerformClick();
                            break;
                        }
                    }
                };
                timer.Start();
                Assert.Empty(ui.click(control, "saveControl_Click"));
            }
            // The saved file ends each line with CRLF, while the window uses LF alone.
            Assert.Equal(stored[0] + "\r\n" + stored[1] + "\r\n", File.ReadAllText(saved));
            File.Delete(saved);
        }

        [Fact]
        public void cancelClosesThePortAndEmptiesTheWindow()
        {
            connect(1);
            download();
            Assert.NotEqual("", window.Text);

            ui.click(control, "cancelControl_Click");
            Assert.False(port.IsOpen);
            Assert.Equal("", window.Text);
            Assert.False(ui.field<Label>(control, "downloadControl").Enabled);
            Assert.False(ui.field<Panel>(control, "numEventsPanel").Visible);
        }

        [Fact]
        public void connectWithNoPro4PluggedInSaysSo()
        {
            connect(1);
            // Unplugging removes the registry value, so the next connect finds no port.
            unplug();
            Assert.Equal(new[] { "No Pro 4 Found" }, ui.click(control, "connectControl_Click"));
            Assert.False(port.IsOpen);
            Assert.False(ui.field<Panel>(control, "numEventsPanel").Visible);
            Assert.False(ui.field<Label>(control, "downloadControl").Enabled);
            // The clear handler asks first and only then reports that no Pro 4 was found.
            Assert.Equal(new[] { "This will clear all Pro4 Events. Proceed?", "No Pro 4 Found" },
                ui.click(control, "clearEventsControl_Click", DialogResult.Yes));

            // With the whole key gone, the registry open fails, which adds its own message before
            // the not-found one.
            Registry.LocalMachine.DeleteSubKeyTree(@"HARDWARE\DEVICEMAP\SERIALCOMM");
            Assert.Equal(new[] { "FAILED TO OPEN REGISTRY", "No Pro 4 Found" }, ui.click(control, "connectControl_Click"));
            Assert.False(port.IsOpen);
        }

        [Fact]
        public void aPortThatWillNotOpenLeavesThePro4Disconnected()
        {
            connect(1);
            unplug();
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM"))
            {
                // The key and value exist but name a path with no device, so the lookup succeeds
                // and opening the port fails.
                key.SetValue(@"\Device\USBSER000", "/dev/pro4-gone");
            }
            Assert.Single(ui.click(control, "connectControl_Click"));
            Assert.False(ui.field<Panel>(control, "numEventsPanel").Visible);
            Assert.False(ui.field<Label>(control, "downloadControl").Enabled);

            // The button handlers behave like the label ones: one message, download stays
            // disabled, and clear shows two boxes.
            Assert.Single(ui.click(control, "pro4ConnectButton_Click"));
            Assert.False(ui.field<Button>(control, "eventsDownloadButton").Enabled);
            Assert.Equal(2, ui.click(control, "clearEventsButton_Click", DialogResult.Yes).Count);
            // Removes the bad value so it cannot mislead a later test, whose constructor registers
            // the device anew.
            Registry.LocalMachine.DeleteSubKeyTree(@"HARDWARE\DEVICEMAP\SERIALCOMM");
        }
    }
}
