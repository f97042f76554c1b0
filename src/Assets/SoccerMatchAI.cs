/*
 * Exposes a native match-simulation library named "SoccerMatchAI" to managed code through
 * P/Invoke. The nested __Internal struct declares the cdecl entry points, and the static methods
 * of AI forward to them one by one. Along the way they check the lengths of fixed-size arrays, pin
 * ref arguments so native code can write through a pointer into the caller's variable, and convert
 * bool arrays to bytes. Parameters are read and written by string key, and each call reports
 * success through its bool result. The only state held on the managed side is the registered
 * file-reader and logger delegates.
 */
using System;
using System.Runtime.InteropServices;

namespace SoccerMatchAI
{
    /// <summary>
    /// The class is marked unsafe because several wrappers take or pass raw pointers (float*, int*,
    /// bool*, sbyte*) to the native functions.
    /// </summary>
    public unsafe class AI
    {
        /// <summary>
        /// Raw declarations only. Each one binds to the export named in EntryPoint. String
        /// parameters marked LPStr are sent as null-terminated ANSI strings, and bool returns
        /// carrying MarshalAs I1 are read as a single byte.
        /// </summary>
        public struct __Internal
        {
            /// <summary>
            /// The length travels as its own argument and is not derived from the string here, so
            /// the caller must pass a value consistent with path.
            /// </summary>
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "set_assets_path")]
            internal static extern void SetAssetsPath([MarshalAs(UnmanagedType.LPStr)] string path, int length);

            /// <summary>
            /// Receives a raw function pointer rather than a delegate, so the public wrapper is
            /// responsible for converting the delegate and keeping it reachable.
            /// </summary>
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "set_file_reader")]

            internal static extern void SetFileReader(global::System.IntPtr reader);

            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "set_logger")]
            internal static extern void SetLogger(global::System.IntPtr logger);

            /// <summary>
            /// Sends file content to the native side as an ANSI string, with its size given
            /// separately by the caller.
            /// </summary>
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "read_file_callback")]
            internal static extern void ReadFileCallback([MarshalAs(UnmanagedType.LPStr)]string content, int size);

            /// <summary>
            /// Takes a seed and a type name as a string and returns the native int result
            /// unchanged.
            /// </summary>
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_create")]
            internal static extern int Create(int seed, [MarshalAs(UnmanagedType.LPStr)]string type);

            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_team_count")]
            internal static extern int TeamCount();

            // C++ - int match_team_player_count();
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_team_player_count")]
            internal static extern int TeamPlayerCount();

            // C++ - bool match_update();
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_update")]
            [return: MarshalAsAttribute(UnmanagedType.I1)]
            internal static extern bool Update();

            // C++ - int match_frame();
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_frame")]
            internal static extern int Frame();

            // C++ - bool match_set_vector(const char* paramname, double setting[3]);
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_set_vector")]
            [return: MarshalAsAttribute(UnmanagedType.I1)]
            internal static extern bool SetVector([MarshalAs(UnmanagedType.LPStr)] string paramname, double[] setting);

            // C++ -  bool match_set_float(const char* paramname, double setting);
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_set_float")]
            [return: MarshalAsAttribute(UnmanagedType.I1)]
            internal static extern bool SetFloat([MarshalAs(UnmanagedType.LPStr)] string paramname, double setting);

            /// <summary>
            /// Same pattern as the other setters: a key names the parameter, and the one-byte bool
            /// result reports whether native code accepted it.
            /// </summary>
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_set_integer")]
            [return: MarshalAsAttribute(UnmanagedType.I1)]
            internal static extern bool SetInteger([MarshalAs(UnmanagedType.LPStr)] string paramname, int setting);

            // C++ -  bool match_set_bool(const char* paramname, bool setting);
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_set_bool")]
            [return: MarshalAsAttribute(UnmanagedType.I1)]
            internal static extern bool SetBool([MarshalAs(UnmanagedType.LPStr)] string paramname, bool setting);

            // C++ -  bool match_try_get_vector(const char* key, float value[3]);
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_try_get_vector")]
            [return: MarshalAsAttribute(UnmanagedType.I1)]
            internal static extern bool TryGetVector([MarshalAs(UnmanagedType.LPStr)] string key, float[] v);

            // C++ -  bool match_try_get_float(const char* key, float& value);
            [return: MarshalAsAttribute(UnmanagedType.I1)]
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_try_get_float")]
            internal static extern bool TryGetFloat([MarshalAs(UnmanagedType.LPStr)] string key, float* v);

            // C++ -  bool match_try_get_integer(const char* key, int& value);
            [return: MarshalAsAttribute(UnmanagedType.I1)]
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_try_get_integer")]
            internal static extern bool TryGetInteger([MarshalAs(UnmanagedType.LPStr)] string key, int* v);

            // C++ -  bool match_try_get_boolean(const char* key, bool& value);
            [return: MarshalAsAttribute(UnmanagedType.I1)]
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_try_get_boolean")]
            internal static extern bool TryGetBoolean([MarshalAs(UnmanagedType.LPStr)] string key, bool* v);

            // C++ -  void match_ball_pos(float poses[3]);
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_ball_pos")]
            internal static extern void BallPos(float[] poses);

            // C++ - void match_ball_rotation(float rotate[4]);
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_ball_rotation")]
            internal static extern void BallRotation(float[] rotate);

            // C++ - int match_ball_future_poses(int size, float x[], float y[], float z[]);
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_ball_future_poses")]
            internal static extern int BallFuturePoses(int size, float[] x, float[] y, float[] z);

            // C++ - int match_ball_capture();
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_ball_capture")]
            internal static extern int BallCapture();

            // C++ - void match_player_pos(int team, int player, float poses[3]);
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_player_pos")]
            internal static extern void PlayerPos(int team, int player, float[] poses);

            // C++ - void match_set_player_pos(int teamid, int playerid, float pos[]);
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_set_player_pos")]
            internal static extern void SetPlayerPos(int teamid, int playerid, float[] poses);

            /// <summary>
            /// The quaternion goes out as a plain float array. This layer does not check its
            /// length.
            /// </summary>
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_player_rotation")]
            internal static extern void PlayerRotation(int team, int player, float[] quat);

            // C++ - void match_player_velocity(int team, int player, float speed[3]);
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_player_velocity")]
            internal static extern void PlayerVelocity(int team, int player, float[] speed);

            // C++ - void match_player_animation(int team, int player, const char* name, float* time, bool* forceApplyTime);
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_player_animation")]
            internal static extern void PlayerAnimation(int team, int player, sbyte* name, float* time, bool* forceApplyTime);

            // C++ - void match_set_player_animation_info(int teamid, int playerid, const char* name, double length, double time);
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_set_player_animation_info")]
            internal static extern void SetPlayerAnimationInfo(int teamid, int playerid, [MarshalAs(UnmanagedType.LPStr)] string name, double length,double time);

            // C++ - void match_player_command(int team, int player, const char* command);
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_player_command")]
            internal static extern void PlayerCommand(int team, int player, sbyte* command);

            // C++ - void match_backup(int id);
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_backup")]
            internal static extern void Backup(int id);

            // C++ - void match_restore(int id);
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_restore")]
            internal static extern void Restore(int id);

            // C++ - bool match_get_bestscore_player(int teamid, int playerid, int &result);
            [DllImport("SoccerMatchAI", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_get_bestscore_player")]
            [return: MarshalAsAttribute(UnmanagedType.I1)]
            internal static extern bool GetBestscorePlayer(int teamid, int playerid, int* result);

            /// <summary>
            /// The bool values cross the boundary as a byte array of 1-byte elements, and len tells
            /// native code how many elements it may touch.
            /// </summary>
            [DllImport("SoccerMatchAI", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl,
                EntryPoint = "match_try_get_booleans")]
            [return: MarshalAs(UnmanagedType.I1)]
            internal static extern bool TryGetBooleans([MarshalAs(UnmanagedType.LPStr)] string key, int len, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1)] byte[] bs);
        }

        /// <summary>
        /// Forwards as-is, so a length that does not match path is not caught here.
        /// </summary>
        public static void SetAssetsPath(string path, int length)
        {
            __Internal.SetAssetsPath(path, length);
        }

        // the native side keeps these pointers: keep the delegates alive as long
        static ReadFunction _reader;
        /// <summary>
        /// Each SetLogger call overwrites this field, so the delegate registered before becomes
        /// collectable once it is replaced.
        /// </summary>
        static LogFunction _logger;

        /// <summary>
        /// Stores the delegate first so it stays reachable after its function pointer is handed to
        /// native code.
        /// </summary>
        public static void SetFileReader(ReadFunction reader)
        {
            _reader = reader;
            // A null reader becomes a zero pointer. Marshal.GetFunctionPointerForDelegate would
            // throw on null.
            IntPtr __readerPtr = reader == null ? IntPtr.Zero : Marshal.GetFunctionPointerForDelegate(reader);
            __Internal.SetFileReader(__readerPtr);
        }

        /// <summary>
        /// Same pattern as SetFileReader: keep the delegate in a static field, then pass its
        /// pointer, or zero for null.
        /// </summary>
        public static void SetLogger(LogFunction logger)
        {
            _logger = logger;
            IntPtr __loggerPtr = logger == null ? IntPtr.Zero : Marshal.GetFunctionPointerForDelegate(logger);
            __Internal.SetLogger(__loggerPtr);
        }

        /// <summary>
        /// Pushes content into the native side and returns nothing, so any failure there is not
        /// visible to the caller.
        /// </summary>
        public static void ReadFileCallback(string content, int size)
        {
            __Internal.ReadFileCallback(content, size);
        }

        /// <summary>
        /// Returns the native int as-is. Its meaning is defined by the native library.
        /// </summary>
        public static int Create(int seed, string type)
        {
            var __ret = __Internal.Create(seed, type);
            return __ret;
        }

        public static int TeamCount()
        {
            var __ret = __Internal.TeamCount();
            return __ret;
        }

        public static int TeamPlayerCount()
        {
            var __ret = __Internal.TeamPlayerCount();
            return __ret;
        }

        /// <summary>
        /// Returns the native one-byte bool result.
        /// </summary>
        public static bool Update()
        {
            var __ret = __Internal.Update();
            return __ret;
        }

        /// <summary>
        /// Returns the native frame value unchanged.
        /// </summary>
        public static int Frame()
        {
            var __ret = __Internal.Frame();
            return __ret;
        }

        public static bool SetVector(string paramname, double[] setting)
        {
            // Native code takes exactly double[3]. A null array or one of any other length, for
            // example 2 or 4, throws ArgumentOutOfRangeException before the call, and null raises
            // that same exception rather than ArgumentNullException.
            if (setting == null || setting.Length != 3)
                throw new ArgumentOutOfRangeException("setting",
                    "The dimensions of the provided array don't match the required size.");
            var __ret = __Internal.SetVector(paramname, setting);
            return __ret;
        }

        /// <summary>
        /// The value is passed as a double, matching the double parameter of match_set_float.
        /// </summary>
        public static bool SetFloat(string paramname, double setting)
        {
            var __ret = __Internal.SetFloat(paramname, setting);
            return __ret;
        }

        public static bool SetInteger(string paramname, int setting)
        {
            var __ret = __Internal.SetInteger(paramname, setting);
            return __ret;
        }

        public static bool SetBool(string paramname, bool setting)
        {
            var __ret = __Internal.SetBool(paramname, setting);
            return __ret;
        }

        /// <summary>
        /// The caller supplies the three-element buffer that receives the vector.
        /// </summary>
        public static bool TryGetVector(string key, float[] v)
        {
            // Same rule as SetVector: null or a length other than 3 throws
            // ArgumentOutOfRangeException before native code is reached.
            if (v == null || v.Length != 3)
                throw new ArgumentOutOfRangeException("v",
                    "The dimensions of the provided array don't match the required size.");
            var __ret = __Internal.TryGetVector(key, v);
            return __ret;
        }

        /// <summary>
        /// The result comes back through ref v, and the return value tells whether the key was
        /// found.
        /// </summary>
        public static bool TryGetFloat(string key, ref float v)
        {
            // fixed pins the caller's variable so its address stays valid while native code writes
            // through the pointer. Without pinning, a ref into a heap object could move during the
            // call.
            fixed (float* __v = &v)
            {
                var __arg0 = __v;
                var __ret = __Internal.TryGetFloat(key, __arg0);
                return __ret;
            }
        }

        /// <summary>
        /// Same pinning scheme as TryGetFloat, for an int out-value.
        /// </summary>
        public static bool TryGetInteger(string key, ref int v)
        {
            fixed (int* __v = &v)
            {
                var __arg0 = __v;
                var __ret = __Internal.TryGetInteger(key, __arg0);
                return __ret;
            }
        }

        /// <summary>
        /// Same pinning scheme, passing the address of the caller's one-byte C# bool.
        /// </summary>
        public static bool TryGetBoolean(string key, ref bool v)
        {
            fixed (bool* __v = &v)
            {
                var __arg0 = __v;
                var __ret = __Internal.TryGetBoolean(key, __arg0);
                return __ret;
            }
        }

        /// <summary>
        /// Native code fills a three-element array. A null array or one whose length is not 3 is
        /// rejected here with ArgumentOutOfRangeException.
        /// </summary>
        public static void BallPos(float[] poses)
        {
            if (poses == null || poses.Length != 3)
                throw new ArgumentOutOfRangeException("poses",
                    "The dimensions of the provided array don't match the required size.");
            __Internal.BallPos(poses);
        }

        /// <summary>
        /// The rotation needs exactly four floats, matching the native rotate[4]. Any other length,
        /// or null, throws.
        /// </summary>
        public static void BallRotation(float[] rotate)
        {
            if (rotate == null || rotate.Length != 4)
                throw new ArgumentOutOfRangeException("rotate",
                    "The dimensions of the provided array don't match the required size.");
            __Internal.BallRotation(rotate);
        }

        /// <summary>
        /// size goes with the three coordinate arrays, and this layer checks neither their lengths
        /// nor null. The return value is the native int result.
        /// </summary>
        public static int BallFuturePoses(int size, float[] x, float[] y, float[] z)
        {
            var __ret = __Internal.BallFuturePoses(size, x, y, z);
            return __ret;
        }

        /// <summary>
        /// Returns the native int unchanged.
        /// </summary>
        public static int BallCapture()
        {
            var __ret = __Internal.BallCapture();
            return __ret;
        }

        /// <summary>
        /// The array goes straight through with no length check here. The native declaration above
        /// takes three floats.
        /// </summary>
        public static void PlayerPos(int team, int player, float[] poses)
        {
            __Internal.PlayerPos(team, player, poses);
        }

        /// <summary>
        /// Passes the array unchecked to match_set_player_pos.
        /// </summary>
        public static void SetPlayerPos(int teamid, int playerid, float[] poses)
        {
            __Internal.SetPlayerPos(teamid, playerid, poses);
        }

        public static void PlayerRotation(int team, int player, float[] quat)
        {
            __Internal.PlayerRotation(team, player, quat);
        }

        /// <summary>
        /// The speed array is forwarded unchecked. The native declaration takes three floats.
        /// </summary>
        public static void PlayerVelocity(int team, int player, float[] speed)
        {
            __Internal.PlayerVelocity(team, player, speed);
        }

        /// <summary>
        /// name is a raw sbyte pointer passed through unchanged, so the caller owns that buffer and
        /// its lifetime. time and forceApplyTime are ref values pinned for the duration of the
        /// call.
        /// </summary>
        public static void PlayerAnimation(int team, int player, sbyte* name, ref float time, ref bool forceApplyTime)
        {
            fixed (float* __time = &time)
            {
                var __arg3 = __time;
                // The second fixed is nested inside the first so both pointers stay pinned at the
                // same time while native code runs.
                fixed (bool* __forceApplyTime = &forceApplyTime)
                {
                    var __arg4 = __forceApplyTime;
                    __Internal.PlayerAnimation(team, player, name, __arg3, __arg4);
                }
            }
        }

        /// <summary>
        /// The animation name is marshalled as an ANSI string, and length and time are passed as
        /// doubles.
        /// </summary>
        public static void SetPlayerAnimationInfo(int teamid, int playerid, string name, double length, double time)
        {
            __Internal.SetPlayerAnimationInfo(teamid, playerid, name, length, time);
        }

        /// <summary>
        /// command is a raw pointer forwarded unchanged, so the caller must supply a valid,
        /// null-terminated char buffer as the C++ signature expects.
        /// </summary>
        public static void PlayerCommand(int team, int player, sbyte* command)
        {
            __Internal.PlayerCommand(team, player, command);
        }

        /// <summary>
        /// Passes the id straight to match_backup.
        /// </summary>
        public static void Backup(int id)
        {
            __Internal.Backup(id);
        }

        /// <summary>
        /// Passes the id straight to match_restore.
        /// </summary>
        public static void Restore(int id)
        {
            __Internal.Restore(id);
        }

        /// <summary>
        /// Pins result so native code can write the chosen value into the caller's int. The bool
        /// return reports whether it did.
        /// </summary>
        public static bool GetBestscorePlayer(int teamid, int playerid, ref int result)
        {
            fixed (int* __result = &result)
            {
                var __arg2 = __result;
                var __ret = __Internal.GetBestscorePlayer(teamid, playerid, __arg2);
                return __ret;
            }
        }
        
        /// <summary>
        /// The caller sizes the array, and that length is what native code is told to fill.
        /// </summary>
        public static bool TryGetBooleans(string key, bool[] bools)
        {
            // An empty array, as well as null, throws, because there would be nothing to pass as
            // len.
            if (bools == null || bools.Length == 0)
            {
                throw new ArgumentOutOfRangeException("bools","array need initial by call side");
            }
            // The bools are copied into a byte array so each element is exactly one byte with
            // value 0 or 1. Convert.ToByte maps true to 1 and false to 0, so native code also sees
            // the caller's starting values.
            byte[] convert = new byte[bools.Length];
            for (int i = 0; i < convert.Length;i++ )
            {
                convert[i] = System.Convert.ToByte(bools[i]);
            }

            // len is taken from bools.Length, which equals convert.Length.
            bool ret = __Internal.TryGetBooleans(key, bools.Length, convert);
            // Results are copied back only on success, so when native code returns false the
            // caller's array keeps its original values.
            if (ret)
            {
                for (int i = 0; i < bools.Length; i++)
                {
                    // Any nonzero byte reads as true. For example, bytes {0, 1, 2} become {false,
                    // true, true}.
                    bools[i] = System.Convert.ToBoolean( convert[i]);
                }
            }

            return ret;
        }
    }
}
