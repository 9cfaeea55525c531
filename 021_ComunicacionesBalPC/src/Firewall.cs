/*
 * Adds or removes Windows Firewall exceptions through the COM firewall API in NetFwTypeLib.
 * GetFirewallManager creates the manager from its CLSID. Each public method builds or targets an
 * exception and applies it to the current profile of the local policy. Any exception, including a
 * failure to create the COM object, makes the method return false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NetFwTypeLib;
using System.Runtime.InteropServices;

namespace ComunicacionesBalPC
{
    public class Firewall
    {
        /// <summary>
        /// CLSID of the firewall manager class; the two ProgIDs create the authorized-application
        /// and open-port objects.
        /// </summary>
        private const string CLSID_FIREWALL_MANAGER = "{304CE942-6E39-40D8-943A-B913C40C9CD4}";
        private const string PROGID_AUTHORIZED_APPLICATION = "HNetCfg.FwAuthorizedApplication";
        private const string PROGID_OPEN_PORT = "HNetCfg.FWOpenPort";

        /// <summary>
        /// The as cast yields null if the object does not implement INetFwMgr. The callers would
        /// then fail on the dereference inside their own try blocks and return false.
        /// </summary>
        private static INetFwMgr GetFirewallManager()
        {
            Type objectType;
            INetFwMgr firewallManager;

            objectType = Type.GetTypeFromCLSID(new Guid(CLSID_FIREWALL_MANAGER));
            firewallManager = Activator.CreateInstance(objectType) as INetFwMgr;

            return firewallManager;
        }

        /// <summary>
        /// Registers the executable at applicationPath as an enabled exception, with the given
        /// scope and IP version, under the name title.
        /// </summary>
        public static bool AuthorizeApplication(string title, string applicationPath,
            NET_FW_SCOPE_ scope, NET_FW_IP_VERSION_ ipVersion)
        {
            Type type;
            INetFwAuthorizedApplication authorizedApplication;

            try
            {
                type = Type.GetTypeFromProgID(PROGID_AUTHORIZED_APPLICATION);
                authorizedApplication = Activator.CreateInstance(type) as INetFwAuthorizedApplication;
                authorizedApplication.Name = title;
                authorizedApplication.ProcessImageFileName = applicationPath;
                authorizedApplication.Scope = scope;
                authorizedApplication.IpVersion = ipVersion;
                authorizedApplication.Enabled = true;

                // The exception is added only to the current profile, not to every profile.
                GetFirewallManager().LocalPolicy.CurrentProfile.AuthorizedApplications.Add(authorizedApplication);
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Always opens a TCP port for every scope and any IP version; only the name and number
        /// come from the caller.
        /// </summary>
        public static bool OpenPort(string title, int portNo)
        {
            // Open a Port
            //  title: the name of the port that will be stored as an exception
            //  portNo: the number of the port, such as 21 for FTP / TCP negotiations

            NET_FW_SCOPE_ scope = NET_FW_SCOPE_.NET_FW_SCOPE_ALL;
            NET_FW_IP_PROTOCOL_ protocol = NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP;
            NET_FW_IP_VERSION_ ipVersion = NET_FW_IP_VERSION_.NET_FW_IP_VERSION_ANY;
            Type type;
            INetFwOpenPort openPort;

            try
            {
                type = Type.GetTypeFromProgID(PROGID_OPEN_PORT);
                openPort = Activator.CreateInstance(type) as INetFwOpenPort;


                openPort.Name = title;
                openPort.Port = portNo;
                openPort.Scope = scope;
                openPort.Protocol = protocol;
                openPort.IpVersion = ipVersion;
                // Like applications, the port is opened in the current profile only.
                GetFirewallManager().LocalPolicy.CurrentProfile.GloballyOpenPorts.Add(openPort);

            }
            catch (Exception ex)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Removes only the TCP entry for portNo, matching what OpenPort creates; a UDP entry on
        /// the same number is left in place.
        /// </summary>
        public static bool ClosePort(int portNo)
        {
            //  portNo: the number of the port, such as 21 for FTP / TCP negotiations

            NET_FW_IP_PROTOCOL_ protocol = NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP;

            try
            {
                GetFirewallManager().LocalPolicy.CurrentProfile.GloballyOpenPorts.Remove(portNo, protocol);

            }
            catch (Exception ex)
            {

                return false;
            }

            return true;
        }
    }
}
