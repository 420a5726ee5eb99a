/*
 * Forwards log messages to one static ILogService, stamping each with local time; the last
 * SetLogService call wins, and while none is set, or null was passed, messages are silently
 * dropped.
 */
using System;

using MelveDex.Engine.Domain.Services;

namespace MelveDex.Engine.Plugin.Mock
{
    internal static class Logger
    {
        private static ILogService logService;

        internal static void SetLogService(ILogService logServiceImplementation)
        {
            logService = logServiceImplementation;
        }

        internal static void Log(LoggingLevel logLevel, string message)
        {
            logService?.Log(DateTime.Now, logLevel, message);
        }
    }
}
