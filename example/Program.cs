using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using MelveDex.Engine.Domain.EFT;
using MelveDex.Engine.Domain.LineItems;
using MelveDex.Engine.Domain.Services;

namespace MelveDex.Engine.Plugin.Mock.Example
{
	/// <summary>
	/// Does the engine's part: writes each log entry to the console.
	/// </summary>
	internal class ConsoleLogService
		: ILogService
	{
		public void Log(DateTime time, LoggingLevel level, string message)
		{
			Console.WriteLine($"{time:HH:mm:ss.fff} {level} {message}");
		}
	}

	/// <summary>
	/// Does the engine's part: creates the plug-in and runs one sale through its services.
	/// </summary>
	internal static class Program
	{
		private static async Task Main(string[] args)
		{
			var plugin = new MockPlugin(new ConsoleLogService(), 100);
			var printer = plugin.PrinterService;
			var lineItems = plugin.LineItemService;

			Console.WriteLine("OpenPrinterConnection: " + await printer.OpenPrinterConnection());
			Console.WriteLine("ShowLineItemScreen: " + await lineItems.ShowLineItemScreen());
			Console.WriteLine("AddLineItems: " + await lineItems.AddLineItems(new AddLineItemRequest()));
			var receiptLines = new List<ReceiptLine> { new ReceiptLine { Line = "Merchandise" } };
			Console.WriteLine("PrintReceipt: " + await printer.PrintReceipt(receiptLines));
			Console.WriteLine("LineFeed: " + await printer.LineFeed());
			Console.WriteLine("RemoveAllLineItems: " + await lineItems.RemoveAllLineItems());
		}
	}
}
