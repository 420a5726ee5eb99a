using MelveDex.Engine.Domain.Services;

namespace MelveDex.Engine.Plugin.Mock
{
	/// <summary>
	/// What the engine creates: hands its log service to Logger and exposes the mock services.
	/// </summary>
	public class MockPlugin
	{
		public MockPlugin(ILogService logService, int printerDelayTime)
		{
			Logger.SetLogService(logService);
			PrinterService = new Printer(printerDelayTime);
			LineItemService = new LineItemService();
			EFTService = new EFTService();
		}

		public IPrinterService PrinterService { get; }

		public ILineItemService LineItemService { get; }

		public IEFTService EFTService { get; }
	}
}
