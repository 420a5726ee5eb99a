/*
 * Runs one simulated sale from the command line against the mock plug-in and prints the result of
 * each step. It builds a request from TOTAL and an optional TIP, creates MockPlugin with a console
 * logger, and then calls the printer and line-item services before and after EFTService.Sale. The
 * sale's receipts are echoed and sent to the printer. An EFTException, EAException or
 * ArgumentException from the sale is reported with its code, and the closing calls still run. The
 * program returns 1 only when no argument is given.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;

using MelveDex.Engine.Domain.EFT;
using MelveDex.Engine.Domain.ExternalAccessoryManagement;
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
			// HH:mm:ss.fff gives a 24-hour time with milliseconds, so an entry reads like
			// "14:05:09.123 Trace Open printer connection".
			Console.WriteLine($"{time:HH:mm:ss.fff} {level} {message}");
		}
	}

	/// <summary>
	/// Does the engine's part: creates the plug-in and runs one sale of the total and optional
	/// tip given on the command line.
	/// </summary>
	internal static class Program
	{
		private static async Task<int> Main(string[] args)
		{
			if (args.Length == 0)
			{
				Console.WriteLine("usage: dotnet run --project example -- TOTAL [TIP]");
				return 1;
			}

			// Parsing happens outside the try block, so text that is not a number throws a
			// FormatException that is not caught. InvariantCulture makes "12.50" read the same on
			// every machine. TIP defaults to 0 when it is absent.
			var request = new BaseRequest
			{
				TransactionId = "EXAMPLE-0001",
				AmountBreakdown = new AmountBreakdown
				{
					TotalAmount = decimal.Parse(args[0], CultureInfo.InvariantCulture),
					TipAmount = args.Length > 1 ? decimal.Parse(args[1], CultureInfo.InvariantCulture) : 0M,
				},
			};
			// The 100 is the printer delay, which PrinterTests treats as milliseconds per call.
			// The constructor also points the static Logger at the console service, so it must run
			// before any service call.
			var plugin = new MockPlugin(new ConsoleLogService(), 100);
			var printer = plugin.PrinterService;
			var lineItems = plugin.LineItemService;

			Console.WriteLine("OpenPrinterConnection: " + await printer.OpenPrinterConnection());
			Console.WriteLine("ShowLineItemScreen: " + await lineItems.ShowLineItemScreen());
			Console.WriteLine("AddLineItems: " + await lineItems.AddLineItems(new AddLineItemRequest()));
			try
			{
				// Sale is inside the try block because trigger totals such as 101.04 or 102.01
				// throw instead of answering.
				var response = await plugin.EFTService.Sale(request);
				Console.WriteLine("AuthorizationStatus: " + response.AuthorizationStatus);
				Console.WriteLine("VerificationMethod: " + response.VerificationMethod);
				foreach (var receipt in response.Receipts)
				{
					Console.WriteLine($"Receipt {receipt.Type}:");
					receipt.Lines.ForEach(line => Console.WriteLine("  " + line.Line));
					Console.WriteLine("PrintReceipt: " + await printer.PrintReceipt(receipt.Lines));
				}
			}
			catch (Exception e) when (e is EFTException || e is EAException || e is ArgumentException)
			{
				// The result is boxed as object because it holds either enum type or a string. An
				// ArgumentException carries no code, so it prints as "no code".
				object code = e is EFTException eft ? eft.ErrorCode : e is EAException ea ? ea.ErrorCode : "no code";
				Console.WriteLine($"{e.GetType().Name} {code}: {e.Message}");
			}
			// This runs after the catch, so the line feed and line-item cleanup also happen when
			// the sale threw.
			Console.WriteLine("LineFeed: " + await printer.LineFeed());
			Console.WriteLine("RemoveAllLineItems: " + await lineItems.RemoveAllLineItems());
			return 0;
		}
	}
}
