/*
 * Opens an SMB session to a UNC path through the Windows mpr.dll networking functions.
 * ConnectToSmbLink first lists the current connections with EnumOpenedNetworkRessources and
 * cancels every one that matches the target through DeleteSMBConnection. It refuses to connect if
 * any of those cancellations fails. Otherwise it fills a NETRESOURCE and calls WNetAddConnection2,
 * and each failure is shown in a message box and returned as the native error code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace NessusFilter
{
    class NetworkShare
    {
        [DllImport("mpr.dll")]
        private static extern int WNetAddConnection2(NETRESOURCE lpNetResource, string lpPassword, string lpUsername, int dwFlags);

        [DllImport("mpr.dll")]
        private static extern int WNetCancelConnection2(string lpName, int dwFlags, bool fForce);

        /// <summary>
        /// Passed to WNetAddConnection2 as a class, so it is marshalled by reference. Sequential
        /// layout keeps the fields in the order the native NETRESOURCE expects, so they must not be
        /// reordered.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private class NETRESOURCE
        {

            public ResourceScope dwScope;
            public ResourceType dwType;
            public ResourceDisplayType dwDisplayType;
            public ResourceUsage dwUsage;
            public string lpLocalName;
            public string lpRemoteName;
            public string lpComment;
            public string lpProvider;
        }

        /// <summary>
        /// Values mirror the native constants. ConnectToSmbLink sets only RESOURCETYPE_ANY.
        /// </summary>
        public enum ResourceType : int
        {
            RESOURCETYPE_ANY = 0,
            RESOURCETYPE_DISK = 0x00000001,
            RESOURCETYPE_PRINT = 0x00000002,
            RESOURCETYPE_RESERVED = 0x00000003,
        }

        /// <summary>
        /// Starts at 1, and the following members take 2 to 5 by implicit numbering.
        /// </summary>
        public enum ResourceScope : int
        {
            RESOURCE_CONNECTED = 1,
            RESOURCE_GLOBALNET,
            RESOURCE_REMEMBERED,
            RESOURCE_RECENT,
            RESOURCE_CONTEXT
        }

        public enum ResourceDisplayType : int
        {
            RESOURCEDISPLAYTYPE_GENERIC = 0x00000000,
            RESOURCEDISPLAYTYPE_DOMAIN = 0x00000001,
            RESOURCEDISPLAYTYPE_SERVER = 0x00000002,
            RESOURCEDISPLAYTYPE_SHARE = 0x00000003,
            RESOURCEDISPLAYTYPE_FILE = 0x00000004,
            RESOURCEDISPLAYTYPE_GROUP = 0x00000005,
            RESOURCEDISPLAYTYPE_NETWORK = 0x00000006,
            RESOURCEDISPLAYTYPE_ROOT = 0x00000007,
            RESOURCEDISPLAYTYPE_SHAREADMIN = 0x00000008,
            RESOURCEDISPLAYTYPE_DIRECTORY = 0x00000009,
            RESOURCEDISPLAYTYPE_TREE = 0x0000000A,
            RESOURCEDISPLAYTYPE_NDSCONTAINER = 0x0000000B
        }

        public enum ResourceUsage : int
        {
            RESOURCEUSAGE_CONNECTABLE = 0x00000001,
            RESOURCEUSAGE_CONTAINER = 0x00000002,
            RESOURCEUSAGE_NOLOCALDEVICE = 0x00000004,
            RESOURCEUSAGE_SIBLING = 0x00000008,
            RESOURCEUSAGE_ATTACHED = 0x00000010,
            RESOURCEUSAGE_ALL = 0x00000013
        }

        /// <summary>
        /// Connect to a open a smb session.
        /// </summary>
        /// <param name="smbLink">SMB link to open a session with. Example : \\192.168.0.1\share</param>
        /// <param name="user">Username. Set null if you want to open a session with current user account.</param>
        /// <param name="password">Password. Set null if you want to open a session with current user account.</param>
        /// <returns>0 if success. Other value on error. On error, a pop-up message window is put.</returns>
        public int ConnectToSmbLink(string smbLink, string user, string password)
        {

            // Test if open conection persists to remote host
            string ip = "";
            // Cuts the link at the first backslash found from index 3 onward, which is past the
            // two leading backslashes and the host's first character. Example: \\h.x.y.z\s becomes
            // \\h.x.y.z.
            if ((smbLink.Length > 2) && (smbLink.IndexOf("\\",3) > 0))
            {
                ip = smbLink.Remove(smbLink.IndexOf("\\", 3));
            }

            EnumOpenedNetworkRessources openedRessources = new EnumOpenedNetworkRessources();
            List<string> openedShares = openedRessources.DoEnumOpenedShares();

            // The cut form is used as the match key only when it has three dots after the two
            // backslashes. Otherwise the whole link is the key, so only that exact share and paths
            // below it are cancelled.
            if (ip.Length <= 0 || !Regex.Match(ip, @"\\\\.*[.].*[.].*[.].*").Success)
            {
                ip = smbLink;
            }

            int returnValue = 0;
            // Distinct keeps the same connection name from being cancelled twice.
            foreach(string item in openedShares.Distinct())
            {
                // Any failed cancellation among the matching sessions stops the reconnection.
                if (item == ip || item.StartsWith(ip + "\\")) {
                    returnValue += DeleteSMBConnection(item);
                }
            }
            if (returnValue > 0)
            {
                Console.WriteLine("Opened connection not cancelled. Do not try to reconnect.");
                return 1;
            }
            

            
            Boolean useCurrentUser = false;
            // The current logon is used only when both values are null. Otherwise both are passed
            // as given, null included.
            if ((user == null) && (password == null)) {
                useCurrentUser = true;
            }

            NETRESOURCE nr = new NETRESOURCE();
            nr.lpLocalName = null;
            nr.lpProvider = null;
            nr.dwType = ResourceType.RESOURCETYPE_ANY;
            // With lpLocalName null, no local device is redirected and the connection is made to
            // the remote name only.
            nr.lpRemoteName = smbLink;

            int result = 1;

            if (useCurrentUser)
            {
                result = WNetAddConnection2(nr, null, null, 0);
            }
            else
            {
                result = WNetAddConnection2(nr, password, user, 0);
            }

            if (result != 0)
            {

                // Each failure code gets a message box on the calling thread before the code is
                // returned, so callers see a non-zero result.
                switch (result)
                {
                    case 5:
                        MessageBox.Show("Error in connection - Access denied. Verify username/password and try 'net use <share> /delete' to delete all connection to the target IP.");
                        break;
                    case 53:
                        MessageBox.Show("Error in connection - Connection failed : bad user/password ?");
                        break;
                    case 1219:
                        MessageBox.Show("Error in connection - User or share already connected. Please try delete all connections to the share by executing 'net use <share> /delete'");
                        break;
                    case 1240:
                        MessageBox.Show("Error in connection - The account is not authorized to log in from this station");
                        break;
                    case 1326:
                        MessageBox.Show("Error in connection - Logon failure: unknown user name or bad password.");
                        break;
                    default:
                        MessageBox.Show("Error in connection : " + result.ToString());
                        break;
                }
                return result;
            }
            return 0;
        }


        /// <summary>
        /// Delete an smb session.
        /// </summary>
        /// <param name="smbLink">The smb session to delete. Example : //192.168.0.1//share</param>
        /// <returns>0 if success. 1 on error.</returns>
        public int DeleteSMBConnection(string smbLink)
        {
            // With flags 0 and force set to true, the connection is dropped even if files are open
            // and the user profile is not updated. Any failure code is reported as 1 rather than
            // passed through.
            if (WNetCancelConnection2(smbLink, 0, true) != 0)
            {
                Console.WriteLine("SMB - Error cancelling session " + smbLink);
                return 1;
            }
            Console.WriteLine("SMB - Connection Cancelled : " + smbLink);
            return 0;
        }

    }

}
