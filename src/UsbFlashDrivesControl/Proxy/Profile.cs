/*
 * Carries read, write and execute permission flags through the proxy, and each flag starts as
 * true.
 */
namespace UsbFlashDrivesControl.Proxy
{
    public class Profile
    {
        public Profile()
        {
            Read = true;
            Write = true;
            Execute = true;
        }

        public bool Read { get; set; }
        public bool Write { get; set; }
        public bool Execute { get; set; }
    }
}
