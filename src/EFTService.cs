using System.Collections.Generic;
using System.Threading.Tasks;

using MelveDex.Engine.Domain.EFT;
using MelveDex.Engine.Domain.Services;

namespace MelveDex.Engine.Plugin.Mock
{
	/// <summary>
	/// Simulated card payment. A trigger amount from ErrorCodes throws; any other amount logs,
	/// waits delayTime and answers from the MockData tables with both sample receipts.
	/// </summary>
	public class EFTService
		: IEFTService
	{
		/// <summary>
		/// Fixed at one second, as in LineItemService.
		/// </summary>
		private int delayTime = 1000;

		public async Task<EFTResponse> Sale(BaseRequest request)
		{
			Logger.Log(LoggingLevel.Trace, "EFTService.Sale");

			var amount = request.AmountBreakdown.TotalAmount;
			ErrorCodes.CheckAmountForExceptionHandling(amount);

			await Task.Delay(delayTime);

			return new EFTResponse
			{
				AuthorizationStatus = MockData.CreateMockAuthStatus(amount),
				VerificationMethod = MockData.CreateMockEFTVerificationMethod(amount),
				Receipts = new List<Receipt>
				{
					MockData.CreateMockCustomerReceipt(request),
					MockData.CreateMockMerchantReceipt(request),
				},
			};
		}
	}
}
