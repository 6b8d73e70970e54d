/*
 * setupPort ignores its setup string and always returns true.
 */
using System.IO.Ports;

namespace WindowsFormsApplication1
{
    class serialPortUtil
    {
        public bool setupPort(string setup)
        {
            return true;
        }
    }
}
