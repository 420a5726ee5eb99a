/*
 * Calls each of the five line-item methods once through MockPlugin. Each call must return Success
 * and add exactly one Trace entry, "LineItemService." followed by the method name.
 */
using System.Linq;
using System.Threading.Tasks;

using MelveDex.Engine.Domain.LineItems;
using MelveDex.Engine.Domain.Services;

using Xunit;

namespace MelveDex.Engine.Plugin.Mock.Tests
{
	public class LineItemServiceTests
	{
		[Fact]
		public async Task EachCallSucceedsAndLogsAtTrace()
		{
			var log = new RecordingLogService();
			var lineItems = new MockPlugin(log, 0).LineItemService;

			Assert.Equal(LineItemResult.Success, await lineItems.ShowLineItemScreen());
			Assert.Equal(LineItemResult.Success, await lineItems.AddLineItems(new AddLineItemRequest()));
			Assert.Equal(LineItemResult.Success, await lineItems.UpdateLineItem(new UpdateLineItemRequest()));
			Assert.Equal(LineItemResult.Success, await lineItems.RemoveLineItem(new RemoveLineItemRequest()));
			Assert.Equal(LineItemResult.Success, await lineItems.RemoveAllLineItems());

			var expected = new[] { "ShowLineItemScreen", "AddLineItems", "UpdateLineItem", "RemoveLineItem", "RemoveAllLineItems" };
			// The sequence comparison checks count and order. Any logging from another test would
			// break it, which is why the assembly turns off parallel test runs.
			Assert.Equal(expected.Select(name => (LoggingLevel.Trace, "LineItemService." + name)), log.Entries);
		}
	}
}
