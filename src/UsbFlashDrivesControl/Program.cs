/*
 * Hosts ProxyService as a WCF service over net.tcp on localhost port 8735; OpenHost is also used
 * by the tests.
 */
using System;
using System.ServiceModel;
using UsbFlashDrivesControl.Proxy;

namespace UsbFlashDrivesControl
{
    public static class Program
    {
        private const string Address = "net.tcp://localhost:8735/UsbFlashDrivesControl";

        public static ServiceHost OpenHost()
        {
            var host = new ServiceHost(typeof(ProxyService));
            host.AddServiceEndpoint(typeof(IProxy), new NetTcpBinding(), Address);
            host.Open();
            return host;
        }

        public static void Main()
        {
            // Disposing the host closes it, so the service runs until Enter is pressed.
            using (OpenHost())
            {
                Console.WriteLine(Address);
                Console.ReadLine();
            }
        }
    }
}
