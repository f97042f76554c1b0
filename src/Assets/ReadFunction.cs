using System.Runtime.InteropServices;

namespace SoccerMatchAI
{
    // The engine asks for a file by name; the reader answers through AI.ReadFileCallback.
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void ReadFunction(string filename);
}
