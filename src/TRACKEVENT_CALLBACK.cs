/*
 * Defines a callback delegate taking an integer error code, and a pair of native-sized values.
 */
namespace KTToast;

public delegate void TRACKEVENT_CALLBACK(int errorCode);
public struct ParamPair
{
    internal nint Key;
    internal nint Value;
}
