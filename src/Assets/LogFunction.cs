/*
 * A log callback that native code can call through a function pointer using the cdecl calling
 * convention.
 */
using System.Runtime.InteropServices;

namespace SoccerMatchAI
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void LogFunction(string message);
}
