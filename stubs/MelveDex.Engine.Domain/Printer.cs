// Stand-in for the point-of-sale engine's domain contracts: only the members the plug-in uses.
namespace MelveDex.Engine.Domain.Printer
{
	public enum BitmapType
	{
		Image,
	}

	public delegate void PrintingStatus();
}
