using System.Collections.Generic;
using System.Threading.Tasks;

using MelveDex.Engine.Domain.EFT;
using MelveDex.Engine.Domain.Printer;
using MelveDex.Engine.Domain.Services;

namespace MelveDex.Engine.Plugin.Mock
{
	/// <summary>
	/// Simulated printer. Every operation only logs, waits delayTime milliseconds and reports true.
	/// Nothing reaches a device, and the text, bitmap and buffer arguments are never read, so null
	/// input is accepted.
	/// </summary>
	public class Printer
       : IPrinterService
	{
        #region Printer Service Implementation

		/// <summary>
		/// Passed straight to Task.Delay. A value of 0 completes at once, -1 waits forever, and any
		/// other negative value makes each call fault with ArgumentOutOfRangeException.
		/// </summary>
		private int delayTime;
		private bool finishOnLineFeed;

		public Printer(int delayTime)
       	{
			this.delayTime = delayTime;
			// Starts as true until FinishOnLineFeed changes it.
			this.finishOnLineFeed = true;
		}
		
		public event PrintingStatus PrintingEvent;
		
		public void FinishOnLineFeed(bool activate = true)
		{
			finishOnLineFeed = activate;
		}

		/// <summary>
        /// Open printer connection async
        /// </summary>
        /// <returns>Task</returns>
		public async Task<bool> OpenPrinterConnection()
        {
            Logger.Log(LoggingLevel.Trace, "Open printer connection");
			// The delay stands in for device latency so callers see real asynchronous completion
			// rather than an already finished task.
			await Task.Delay(delayTime);
            return true;
        }

		/// <summary>
        /// Print text async
        /// </summary>
        /// <param name="text">Text to be printed</param>
        /// <returns>Task to true if there was no problem, else false</returns>
		public async Task<bool> Print(string text)
        {
            Logger.Log(LoggingLevel.Trace, "Print text");
			await Task.Delay(delayTime);
            return true;
        }

		/// <summary>
        /// Prints the provided bitmap
        /// </summary>
        /// <param name="bitmap">To print.  The type depends on the "BitmapType" parameter</param>
        /// <param name="bitmapType">The type of "bitmap"</param>
        /// <returns>Task to true if there was no problem, else false</returns>
        public async Task<bool> PrintBitmap(object bitmap, BitmapType bitmapType)
        {
            Logger.Log(LoggingLevel.Trace, "Print bitmap");
			await Task.Delay(delayTime);
            return true;
        }
		
		/// <summary>
        /// Print receipt async
        /// </summary>
        /// <param name="printBuffer">List of lines to be printed</param>
        /// <returns>Task to true if there was no problem, else false</returns>
		public async Task<bool> PrintReceipt(List<ReceiptLine> printBuffer)
        {
            Logger.Log(LoggingLevel.Trace, "Print receipt");
			await Task.Delay(delayTime);
            return true;
        }

		/// <summary>
        /// Forces a line feed
        /// </summary>
		public async Task<bool> LineFeed()
        {
            Logger.Log(LoggingLevel.Trace, "Line feed");
			await Task.Delay(delayTime);
            return true;
        }
		
		/// <summary>
        /// Returns the printer font family name
        /// </summary>
		public string GetFontFamily()
		{
			// Fixed placeholder. It stays the same whatever path SetAbsolutePath receives.
			return "FontFamily";
		}
		
		/// <summary>
        /// Sets the printer font absolute path
        /// </summary>
		public void SetAbsolutePath(string absoluteFilePath)
		{
            // The path is only logged, not stored.
            Logger.Log(LoggingLevel.Trace, "Set absolute path");
		}

        #endregion
	}
}
