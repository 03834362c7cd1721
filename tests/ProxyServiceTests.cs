/*
 * Starts the service in-process and calls it through a WCF channel to check logging, registry
 * round-trips and shortcut saving.
 */
using System.IO;
using System.ServiceModel;
using UsbFlashDrivesControl.Log;
using UsbFlashDrivesControl.Proxy;
using Xunit;

namespace UsbFlashDrivesControl.Tests
{
    public class ProxyServiceTests
    {
        /// <summary>
        /// Opened once for the class: the channel uses the net.tcp endpoint that OpenHost added,
        /// and the host stays open for all tests.
        /// </summary>
        private static readonly IProxy Proxy = new ChannelFactory<IProxy>(Program.OpenHost().Description.Endpoints[0]).CreateChannel();

        [Fact]
        public void SubscribeIsLogged()
        {
            // Deleting the log first makes this subscription the last entry checked.
            File.Delete(Write.LogFile);
            Proxy.Subscribe();
            Assert.EndsWith("INFO - Client subscribed", File.ReadAllText(Write.LogFile).TrimEnd());
        }

        [Fact]
        public void SettingsAreReadBack()
        {
            // The setters' return values are ignored; a failed write shows up in the following Get
            // assertions. The test expects Read and Execute, left unset here, to come back
            // allowed.
            Proxy.SetProfile(new Profile { Write = false });
            var profile = Proxy.GetProfile();
            Assert.True(profile.Read && !profile.Write && profile.Execute);
            Proxy.SetProfile(new Profile());
            Assert.True(Proxy.GetProfile().Write);
            Proxy.SetAutoStart("usbc", true);
            Assert.True(Proxy.GetAutoStart());
            Proxy.SetAutoStart("usbc", false);
            Assert.False(Proxy.GetAutoStart());
            Proxy.SetInvertColor(true);
            Assert.True(Proxy.GetInvertColor());
            Proxy.SetInvertColor(false);
            Assert.False(Proxy.GetInvertColor());
        }

        [Fact]
        public void ShortcutIsSaved()
        {
            var folder = Path.GetRandomFileName();
            // The folder does not exist yet, so saving throws and Attempt reports false.
            Assert.False(Proxy.CreateShortcut("/usbc.exe", folder));
            Directory.CreateDirectory(folder);
            Assert.True(Proxy.CreateShortcut("/usbc.exe", folder));
            Assert.Equal(new[] { "/usbc.exe", "/", "UsbFlashDrivesControl" }, File.ReadAllLines(Path.Combine(folder, "usbc.lnk")));
        }
    }
}
