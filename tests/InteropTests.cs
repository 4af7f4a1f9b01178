/*
 * Copies KTToast interop types into unmanaged memory and reads them back by byte offset, pinning
 * down their native sizes, field order, string truncation and callback marshalling; ToNative
 * writes a value to a fresh buffer and Read pulls 32-bit integers from given offsets.
 */
using System.Runtime.InteropServices;
using KTToast;
using KTToast.Views;
using Xunit;

public class InteropTests
{
    static nint ToNative<T>(T value)
    {
        var ptr = Marshal.AllocHGlobal(Marshal.SizeOf<T>());
        Marshal.StructureToPtr(value!, ptr, false);
        return ptr;
    }

    static int[] Read(nint ptr, params int[] offsets) => offsets.Select(o => Marshal.ReadInt32(ptr, o)).ToArray();

    [Fact]
    public void ConfigIsPackedCutAndReadBack()
    {
        var config = new LUDP_CONFIG { AppToken = new string('t', 130), AppVersionName = "1.2", AppVersionCode = 7,
            CacheDir = "c", Channel = "", ProxyServer = "p", CustomProxy = true, LogLevel = -1, CacheMaxSize = 9 };
        var ptr = ToNative(config);
        Assert.Equal(1808, Marshal.SizeOf<LUDP_CONFIG>());
        // String fields are 256 bytes apart, room for 127 UTF-16 chars plus a terminator, so the
        // 130-char token reads back cut to 127.
        config.AppToken = config.AppToken[..127];
        Assert.Equal([config.AppToken, "1.2", "c", "", "p"], new[] { 0, 256, 516, 1028, 1284 }.Select(o => Marshal.PtrToStringUni(ptr + o)));
        // The bool CustomProxy takes four bytes and reads back as 1.
        Assert.Equal([7, 1, -1, 9], Read(ptr, 512, 1796, 1800, 1804));
        Assert.Equal(config, Marshal.PtrToStructure<LUDP_CONFIG>(ptr));
    }

    [Fact]
    public unsafe void CallbackGetsCodesThroughNativePointer()
    {
        var codes = new List<int>();
        TRACKEVENT_CALLBACK callback = codes.Add;
        var native = (delegate* unmanaged<int, void>)Marshal.GetFunctionPointerForDelegate(callback);
        native(0);
        native(-42);
        GC.KeepAlive(callback);
        Assert.Equal([0, -42], codes);
    }

    [Fact]
    public void PairAndRectKeepFieldOrder()
    {
        var pair = ToNative(new ParamPair { Key = 11, Value = 22 });
        Assert.Equal([11, 22], new[] { Marshal.ReadIntPtr(pair), Marshal.ReadIntPtr(pair, nint.Size) });
        Assert.Equal(2 * nint.Size, Marshal.SizeOf<ParamPair>());
        // uint.MaxValue reads back as -1 because ReadInt32 reinterprets the same bits.
        Assert.Equal([1, 2, 3, -1], Read(ToNative(new RECT { Left = 1, Top = 2, Right = 3, Bottom = uint.MaxValue }), 0, 4, 8, 12));
        Assert.Equal(16, Marshal.SizeOf<RECT>());
    }
}
