/*
 * Holds configuration values in a fixed native layout: fields marshal in declaration order with no
 * padding, and each string is copied into an inline UTF-16 buffer of set length.
 */
using System;
using System.Runtime.InteropServices;

namespace KTToast
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    public struct LUDP_CONFIG
    {
        /// <summary>
        /// Each ByValTStr size counts characters including the terminator, so text beyond 127
        /// characters here is truncated when marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        internal string AppToken;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        internal string AppVersionName;
        internal UInt32 AppVersionCode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        internal string CacheDir;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        internal string Channel;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        internal string ProxyServer;
        internal bool CustomProxy;   // bool在非托管中是四字长，即4个字节
        internal Int32 LogLevel;
        internal UInt32 CacheMaxSize;
    }
}
