/*
 * Calls a TRACKEVENT_CALLBACK through its native function pointer, then prints a RECT's size and
 * LUDP_CONFIG's native size.
 */
#:project ../src/KTToast.csproj
#:property AllowUnsafeBlocks=true
using System.Runtime.InteropServices;
using KTToast;
using KTToast.Views;

TRACKEVENT_CALLBACK onEvent = code => Console.WriteLine($"callback got error code {code}");
unsafe { ((delegate* unmanaged<int, void>)Marshal.GetFunctionPointerForDelegate(onEvent))(3); }
// Keeps the delegate reachable until the native call has returned.
GC.KeepAlive(onEvent);
var rect = new RECT { Left = 10, Top = 20, Right = 110, Bottom = 70 };
Console.WriteLine($"rect {rect.Right - rect.Left}x{rect.Bottom - rect.Top}, LUDP_CONFIG {Marshal.SizeOf<LUDP_CONFIG>()} bytes native");
