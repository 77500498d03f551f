using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NessusFilter
{
    /// <summary>
    /// Lists the network resources (SMB shares) this computer is connected to, through the
    /// mpr.dll WNet enumeration API.
    /// </summary>
    class EnumOpenedNetworkRessources
    {
        private const int RESOURCE_CONNECTED = 1;
        private const int RESOURCETYPE_ANY = 0;
        private const int ERROR_MORE_DATA = 234;
        private const int ERROR_NO_MORE_ITEMS = 259;

        [DllImport("mpr.dll")]
        private static extern int WNetOpenEnum(int dwScope, int dwType, int dwUsage, IntPtr lpNetResource, out IntPtr lphEnum);

        [DllImport("mpr.dll")]
        private static extern int WNetEnumResource(IntPtr hEnum, ref int lpcCount, IntPtr lpBuffer, ref int lpBufferSize);

        [DllImport("mpr.dll")]
        private static extern int WNetCloseEnum(IntPtr hEnum);

        /// <summary>
        /// Same layout as the NETRESOURCE class of NetworkShare: four ints, then four ANSI string
        /// pointers. It is read from the buffer filled by WNetEnumResource.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private class NETRESOURCE
        {
            public int dwScope;
            public int dwType;
            public int dwDisplayType;
            public int dwUsage;
            public string lpLocalName;
            public string lpRemoteName;
            public string lpComment;
            public string lpProvider;
        }

        /// <summary>
        /// Returns the remote names (for example \\192.168.0.1\share) of the connected resources.
        /// The list is empty when the enumeration cannot be opened.
        /// </summary>
        public List<string> DoEnumOpenedShares()
        {
            List<string> openedShares = new List<string>();
            IntPtr handle;

            if (WNetOpenEnum(RESOURCE_CONNECTED, RESOURCETYPE_ANY, 0, IntPtr.Zero, out handle) != 0)
                return openedShares;

            int bufferSize = 16384;
            IntPtr buffer = Marshal.AllocHGlobal(bufferSize);
            try
            {
                while (true)
                {
                    // A count of -1 asks for as many entries as fit in the buffer. The call returns
                    // the number written in count, and ERROR_NO_MORE_ITEMS once all were returned.
                    int count = -1;
                    int size = bufferSize;
                    int result = WNetEnumResource(handle, ref count, buffer, ref size);
                    if (result == ERROR_MORE_DATA)
                    {
                        // Not even one entry fits: size now holds the size needed.
                        Marshal.FreeHGlobal(buffer);
                        bufferSize = size;
                        buffer = Marshal.AllocHGlobal(bufferSize);
                        continue;
                    }
                    if (result != 0)
                        break;

                    // The structures come one after the other at the start of the buffer; the
                    // strings they point to follow them in the same buffer.
                    IntPtr current = buffer;
                    for (int i = 0; i < count; i++)
                    {
                        NETRESOURCE nr = (NETRESOURCE)Marshal.PtrToStructure(current, typeof(NETRESOURCE));
                        if (nr.lpRemoteName != null)
                            openedShares.Add(nr.lpRemoteName);
                        current = IntPtr.Add(current, Marshal.SizeOf(typeof(NETRESOURCE)));
                    }
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
                WNetCloseEnum(handle);
            }
            return openedShares;
        }
    }
}
