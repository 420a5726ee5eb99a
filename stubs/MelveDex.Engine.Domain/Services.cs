// Stand-in for the point-of-sale engine's domain contracts: only the members the plug-in uses.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using MelveDex.Engine.Domain.EFT;
using MelveDex.Engine.Domain.LineItems;
using MelveDex.Engine.Domain.Printer;

namespace MelveDex.Engine.Domain.Services
{
	public enum LoggingLevel
	{
		Trace,
	}

	/// <summary>
	/// The engine's log, handed to the plug-in.
	/// </summary>
	public interface ILogService
	{
		void Log(DateTime time, LoggingLevel level, string message);
	}

	public interface IPrinterService
	{
		event PrintingStatus PrintingEvent;

		void FinishOnLineFeed(bool activate = true);

		Task<bool> OpenPrinterConnection();

		Task<bool> Print(string text);

		Task<bool> PrintBitmap(object bitmap, BitmapType bitmapType);

		Task<bool> PrintReceipt(List<ReceiptLine> printBuffer);

		Task<bool> LineFeed();

		string GetFontFamily();

		void SetAbsolutePath(string absoluteFilePath);
	}

	public interface ILineItemService
	{
		Task<LineItemResult> AddLineItems(AddLineItemRequest request);

		Task<LineItemResult> RemoveAllLineItems();

		Task<LineItemResult> RemoveLineItem(RemoveLineItemRequest request);

		Task<LineItemResult> ShowLineItemScreen();

		Task<LineItemResult> UpdateLineItem(UpdateLineItemRequest request);
	}

	public interface IEFTService
	{
		Task<EFTResponse> Sale(BaseRequest request);
	}
}
