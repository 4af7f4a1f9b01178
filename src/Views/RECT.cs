/*
 * Holds four unsigned rectangle edges, laid out in left, top, right, bottom order.
 */
using System;

namespace KTToast.Views
{
    public struct RECT
    {
        public UInt32 Left;
        public UInt32 Top;
        public UInt32 Right;
        public UInt32 Bottom;
    }
}
