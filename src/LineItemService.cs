/*
 * Stands in for a line-item service: each of the five operations logs a trace message through the
 * shared Logger, waits delayTime milliseconds without blocking a thread, and then returns
 * LineItemResult.Success no matter what the request holds. No request is read and no state changes
 * between calls, so the operations can be called in any order and as often as needed.
 */
using System.Threading.Tasks;

using MelveDex.Engine.Domain.LineItems;
using MelveDex.Engine.Domain.Services;

namespace MelveDex.Engine.Plugin.Mock
{
	public class LineItemService
       : ILineItemService
   {
		/// <summary>
		/// Milliseconds passed to Task.Delay by every method; nothing reassigns it after
		/// initialization, so each call takes about one second before reporting success.
		/// </summary>
		private int delayTime = 1000;

		public LineItemService()
		{
		}

		public async Task<LineItemResult> AddLineItems(AddLineItemRequest request)
        {
            Logger.Log(LoggingLevel.Trace, "LineItemService.AddLineItems");

			await Task.Delay(delayTime);

			return LineItemResult.Success;
        }

		public async Task<LineItemResult> RemoveAllLineItems()
        {
            Logger.Log(LoggingLevel.Trace, "LineItemService.RemoveAllLineItems");

			await Task.Delay(delayTime);

			return LineItemResult.Success;
        }

		public async Task<LineItemResult> RemoveLineItem(RemoveLineItemRequest request)
        {
            Logger.Log(LoggingLevel.Trace, "LineItemService.RemoveLineItem");

			await Task.Delay(delayTime);

			return LineItemResult.Success;
        }


		public async Task<LineItemResult> ShowLineItemScreen()
        {
            Logger.Log(LoggingLevel.Trace, "LineItemService.ShowLineItemScreen");

			await Task.Delay(delayTime);

			return LineItemResult.Success;
        }


		public async Task<LineItemResult> UpdateLineItem(UpdateLineItemRequest request)
        {
            Logger.Log(LoggingLevel.Trace, "LineItemService.UpdateLineItem");

			await Task.Delay(delayTime);

			return LineItemResult.Success;
        }
	}	
}
