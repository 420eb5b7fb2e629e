/*
 * Holds a fixed fallback error message and a process-wide window handle, starting at IntPtr.Zero,
 * in static members.
 */
using System;

namespace Translator
{
    public static class Environments
    {
        public const string UnknowMessageString = "Lỗi chưa xác định!";
        static IntPtr _MainFrameHandle = IntPtr.Zero;

        public static IntPtr MainFrameHandle
        {
            get { return _MainFrameHandle; }
            set { _MainFrameHandle = value; }
        }
    }
}
