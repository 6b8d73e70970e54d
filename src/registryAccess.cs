/*
 * Looks up the COM port name Windows has mapped to the \Device\USBSER000 serial device by reading
 * the SERIALCOMM device map under HKEY_LOCAL_MACHINE.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    class registryAccess
    {
        public string searchforPro4Entry()
        {
            string resultString = "";
            try
            {
                RegistryKey regKey = Registry.LocalMachine;
                RegistryKey serial_port_key = regKey.OpenSubKey("HARDWARE\\DEVICEMAP\\SERIALCOMM");
                if (serial_port_key == null)
                {
                    MessageBox.Show("FAILED TO OPEN REGISTRY");
                    return resultString;
                }
                // GetValue returns null when the value is absent, so the result may be null
                // instead of empty; failures are reported in a message box.
                resultString = (string)serial_port_key.GetValue(@"\Device\USBSER000");
                serial_port_key.Close();
            }
            catch(Exception ex)
            {
               MessageBox.Show(ex.Message);
            }
            return resultString;
        }


    }
}
