/*
 * Drives the printer service through MockPlugin with a 50 ms delay. It checks that each awaited
 * call answers true, that the delays add up, and which Trace messages are logged.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

using MelveDex.Engine.Domain.EFT;
using MelveDex.Engine.Domain.Printer;
using MelveDex.Engine.Domain.Services;

using Xunit;

namespace MelveDex.Engine.Plugin.Mock.Tests
{
	public class PrinterTests
	{
		[Fact]
		public async Task EachCallWaitsTheDelayAnswersTrueAndLogsAtTrace()
		{
			var log = new RecordingLogService();
			var printer = new MockPlugin(log, 50).PrinterService;
			var watch = Stopwatch.StartNew();

			Assert.True(await printer.OpenPrinterConnection());
			Assert.True(await printer.Print("text"));
			Assert.True(await printer.PrintBitmap(null, BitmapType.Image));
			Assert.True(await printer.PrintReceipt(new List<ReceiptLine>()));
			Assert.True(await printer.LineFeed());
			// Five delayed calls at 50 ms would take 250 ms. The 225 ms bound lets each delay come
			// in up to 5 ms short.
			Assert.True(watch.ElapsedMilliseconds >= 5 * 45);
			printer.SetAbsolutePath("/fonts/receipt.ttf");
			Assert.Equal("FontFamily", printer.GetFontFamily());

			// "Set absolute path" appears but nothing for GetFontFamily, so GetFontFamily must not
			// log. The test also requires it to return "FontFamily".
			var expected = new[] { "Open printer connection", "Print text", "Print bitmap", "Print receipt", "Line feed", "Set absolute path" };
			Assert.Equal(expected.Select(message => (LoggingLevel.Trace, message)), log.Entries);
		}
	}
}
