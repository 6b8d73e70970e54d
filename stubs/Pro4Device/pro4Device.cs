/** Stand-in for the Pro 4 device on its USB serial port: there is no Pro 4 here.
 * Usage: mono Pro4Device.exe EVENTSFILE [PROGRAM [ARGUMENTS]], with stubs/ptyfix's library in LD_PRELOAD.
 * EVENTSFILE holds its stored events, one record a line. It plugs itself in: socat makes a
 * pseudo-terminal pair, the program's end is registered where Windows' USB serial driver lists the
 * Pro 4 (HKLM\HARDWARE\DEVICEMAP\SERIALCOMM, value \Device\USBSER000), and it serves its own end,
 * showing each command it gets on standard output. It serves until its standard input ends or, when a
 * PROGRAM is given, until that program closes; then it removes the value (unplugged) and ends socat.*/
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using Microsoft.Win32;

namespace Pro4Device
{
    class pro4Device
    {
        const string serialComm = @"HARDWARE\DEVICEMAP\SERIALCOMM";
        const string usbSerial = @"\Device\USBSER000";

        static void Main(string[] args)
        {
            string eventsFile = args[0];
            List<string> events = File.ReadAllLines(eventsFile).Where(line => line != "").ToList();

            Process socat = Process.Start(new ProcessStartInfo("socat", "-d -d pty,raw,echo=0 pty,raw,echo=0")
            {
                UseShellExecute = false,
                RedirectStandardError = true
            });
            string programEnd = readPtyName(socat);
            SerialPort port = new SerialPort(readPtyName(socat), 9600, Parity.None, 8, StopBits.One);
            port.NewLine = "\r\n";
            port.Open();
            RegistryKey key = Registry.LocalMachine.CreateSubKey(serialComm);
            key.SetValue(usbSerial, programEnd);
            key.Close();
            Console.WriteLine("Pro 4 plugged in on " + programEnd);
            new Thread(() => serve(port, eventsFile, events)) { IsBackground = true }.Start();

            if (args.Length > 1)
            {
                Process.Start(new ProcessStartInfo(args[1], string.Join(" ", args.Skip(2))) { UseShellExecute = false }).WaitForExit();
            }
            else
            {
                Console.In.ReadToEnd();
            }

            key = Registry.LocalMachine.CreateSubKey(serialComm);
            key.DeleteValue(usbSerial, false);
            key.Close();
            port.Close();
            socat.Kill();
            Console.WriteLine("Pro 4 unplugged");
        }

        /** the next pseudo-terminal that socat reports*/
        static string readPtyName(Process socat)
        {
            string line;
            while ((line = socat.StandardError.ReadLine()) != null)
            {
                int at = line.IndexOf("PTY is ");
                if (at >= 0)
                {
                    return line.Substring(at + "PTY is ".Length).Trim();
                }
            }
            throw new IOException("socat made no pseudo-terminal");
        }

        /** answers Events=N with its first N records, and EraseEvents by erasing them, until unplugged*/
        static void serve(SerialPort port, string eventsFile, List<string> events)
        {
            try
            {
                while (true)
                {
                    string command = port.ReadLine();
                    Console.WriteLine(command);
                    if (command.StartsWith("Events="))
                    {
                        int count = int.Parse(command.Substring("Events=".Length));
                        List<string> lines = events.Take(count).ToList();
                        if (lines.Count < count)
                        {
                            lines.Add("End of Event List");
                        }
                        // the reader drops the first character of every line after the first
                        port.Write(string.Join("\r", lines.Select(line => line + "\r\n")));
                    }
                    else if (command == "EraseEvents")
                    {
                        events.Clear();
                        File.WriteAllText(eventsFile, "");
                    }
                }
            }
            catch (Exception) when (!port.IsOpen)
            {
                // unplugged
            }
        }
    }
}
