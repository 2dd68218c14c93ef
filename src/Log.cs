using System.Diagnostics;

namespace LordaLia.Logging
{
    /// <summary>
    /// Writes the services' error messages to the process's trace listeners.
    /// </summary>
    public static class Log
    {
        public static void Error(string format, params object[] args)
        {
            Trace.TraceError(format, args);
        }
    }
}
