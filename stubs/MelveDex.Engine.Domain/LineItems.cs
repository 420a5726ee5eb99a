// Stand-in for the point-of-sale engine's domain contracts: only the members the plug-in uses.
namespace MelveDex.Engine.Domain.LineItems
{
	public enum LineItemResult
	{
		Success,
	}

	public class AddLineItemRequest
	{
	}

	public class RemoveLineItemRequest
	{
	}

	public class UpdateLineItemRequest
	{
	}
}
