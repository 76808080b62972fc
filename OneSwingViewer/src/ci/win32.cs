/*
 * Declares GlobalMemoryStatusEx with its MEMORYSTATUSEX structure as a sequential class, so the
 * buffer goes by reference and [In, Out] copies the filled fields back.
 */
using System.Runtime.InteropServices;

namespace ci
{
    /// <summary>
    /// Win32 API
    /// </summary>
    public class win32
    {
        /// <summary>
        /// メモリの状態（GlobalMemoryStatusEx の引数）
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class MEMORYSTATUSEX
        {
            /// <summary>
            /// Windows requires dwLength to hold the structure's size before the call; the
            /// initializer sets it on every new instance.
            /// </summary>
            public uint dwLength = (uint)Marshal.SizeOf(typeof(MEMORYSTATUSEX));
            public uint dwMemoryLoad;
            public ulong ullTotalPhys;
            public ulong ullAvailPhys;
            public ulong ullTotalPageFile;
            public ulong ullAvailPageFile;
            public ulong ullTotalVirtual;
            public ulong ullAvailVirtual;
            public ulong ullAvailExtendedVirtual;
        }

        [DllImport("kernel32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GlobalMemoryStatusEx([In, Out] MEMORYSTATUSEX lpBuffer);
    }
}
