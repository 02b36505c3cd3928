// Stand-in for Xam.Plugin.Connectivity (not served by any registry here): the device's network
// state, read from this machine's interfaces. The stand-in database listens on loopback, so an
// interface that is up, loopback included, counts as connected.
using System.Linq;
using System.Net.NetworkInformation;
using Plugin.Connectivity.Abstractions;

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static IConnectivity Current { get; } = new MachineConnectivity();

        /// <summary>
        /// Switches the network off for the app, as airplane mode would.
        /// </summary>
        public static bool SwitchedOff { get; set; }

        class MachineConnectivity : IConnectivity
        {
            public bool IsConnected => !SwitchedOff
                && NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up);
        }
    }
}

namespace Plugin.Connectivity.Abstractions
{
    public interface IConnectivity
    {
        bool IsConnected { get; }
    }
}
