using System;
using System.Collections.Generic;

using MelveDex.Engine.Domain.Services;

using Xunit;

// Logger is static: a test that creates a MockPlugin redirects every service's log.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MelveDex.Engine.Plugin.Mock.Tests
{
	/// <summary>
	/// The log service a test hands to MockPlugin, keeping each entry's level and message.
	/// </summary>
	internal class RecordingLogService
		: ILogService
	{
		public List<(LoggingLevel, string)> Entries { get; } = new List<(LoggingLevel, string)>();

		public void Log(DateTime time, LoggingLevel level, string message)
		{
			Entries.Add((level, message));
		}
	}
}
