// Stand-in for Unity's engine: the members that the game's scripts and the start call.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        /// <summary>
        /// Writes to standard error, so that the log stays off the screen that the start prints.
        /// </summary>
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
