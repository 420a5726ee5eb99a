/*
 * Checks EFTService.Sale's amount tables through MockPlugin. The tests cover the status and
 * verification method each amount gives, the two receipts built from the request, and which
 * trigger amounts throw which exception with which message. The plug-in is built with printer
 * delay 0, but Sale has its own fixed wait, so each non-throwing call still takes about a second.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using MelveDex.Engine.Domain.EFT;
using MelveDex.Engine.Domain.ExternalAccessoryManagement;
using MelveDex.Engine.Domain.Services;

using Xunit;

namespace MelveDex.Engine.Plugin.Mock.Tests
{
	public class EFTServiceTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so each test gets a fresh plug-in. Building
		/// it repoints the static Logger at a new RecordingLogService.
		/// </summary>
		private readonly IEFTService eftService = new MockPlugin(new RecordingLogService(), 0).EFTService;

		private Task<EFTResponse> Sale(decimal totalAmount)
		{
			return eftService.Sale(new BaseRequest
			{
				TransactionId = "T-1",
				AmountBreakdown = new AmountBreakdown { TotalAmount = totalAmount },
			});
		}

		[Fact]
		public async Task SaleAnswersFromTheTablesWithBothReceiptsAndLogsAtTrace()
		{
			var log = new RecordingLogService();
			var request = new BaseRequest
			{
				TransactionId = "T-42",
				AmountBreakdown = new AmountBreakdown { TotalAmount = 1M, TipAmount = 2M },
			};

			// Creating this second plug-in redirects Logger to log after the field's plug-in was
			// built. As a result, log holds only this call's entries.
			var response = await new MockPlugin(log, 0).EFTService.Sale(request);

			Assert.Equal(AuthorizationStatus.Approved, response.AuthorizationStatus);
			Assert.Equal(EFTVerificationMethod.Pin, response.VerificationMethod);
			Assert.Equal(new[] { Receipt.ReceiptType.Customer, Receipt.ReceiptType.Merchant }, response.Receipts.Select(receipt => receipt.Type));
			var customerLines = response.Receipts[0].Lines.Select(line => line.Line).ToList();
			Assert.Contains("ClientID: T-42", customerLines);
			Assert.Contains("Amount: $ 1", customerLines);
			Assert.Contains("Tip: $ 2", customerLines);
			// The log must hold exactly one entry. Any other logging during Sale would break this
			// equality.
			Assert.Equal(new[] { (LoggingLevel.Trace, "EFTService.Sale") }, log.Entries);
		}

		[Fact]
		public async Task StatusFollowsTheAmountTable()
		{
			Assert.Equal(AuthorizationStatus.Approved, (await Sale(1M)).AuthorizationStatus);
			Assert.Equal(AuthorizationStatus.Decline, (await Sale(2M)).AuthorizationStatus);
			Assert.Equal(AuthorizationStatus.PickUpCard, (await Sale(3M)).AuthorizationStatus);
			// 10M also appears in the verification table (Pin), which shows that one amount is
			// looked up in both tables independently.
			Assert.Equal(AuthorizationStatus.Off, (await Sale(10M)).AuthorizationStatus);
		}

		[Fact]
		public async Task VerificationMethodFollowsTheAmountTable()
		{
			var expected = new[]
			{
				(4M, EFTVerificationMethod.Signature),
				(5M, EFTVerificationMethod.Pin),
				(6M, EFTVerificationMethod.SignatureAuto),
				(7M, EFTVerificationMethod.SignatureCapture),
				(8M, EFTVerificationMethod.DefaultSignatureElectronic),
				(9M, EFTVerificationMethod.ManualSignature),
				(10M, EFTVerificationMethod.Pin),
			};
			foreach (var (amount, method) in expected)
			{
				// Every amount here uses the same transaction "T-1". Only the total decides the
				// verification method.
				Assert.Equal(method, (await Sale(amount)).VerificationMethod);
			}
		}

		[Fact]
		public async Task PaymentTriggerAmountsThrowEFTExceptions()
		{
			// 101.07 is not in this list because it throws a bare ArgumentException, which the
			// next test checks.
			var expected = new[]
			{
				(101.01M, EFTException.EFTErrorCode.NullOrEmptyTransaction),
				(101.02M, EFTException.EFTErrorCode.InvalidParameter),
				(101.03M, EFTException.EFTErrorCode.NoUserInput),
				(101.04M, EFTException.EFTErrorCode.Cancel),
				(101.05M, EFTException.EFTErrorCode.CashbackExceedsLimit),
				(101.06M, EFTException.EFTErrorCode.DuplicateRequest),
				(101.08M, EFTException.EFTErrorCode.TransactionIsNull),
				(101.09M, EFTException.EFTErrorCode.ParameterIsNull),
				(101.10M, EFTException.EFTErrorCode.TerminalBusy),
			};
			foreach (var (amount, code) in expected)
			{
				var exception = await Assert.ThrowsAsync<EFTException>(() => Sale(amount));
				Assert.Equal(code, exception.ErrorCode);
				// Both sides format the amount with the current culture through interpolation, so
				// the comparison holds whatever the machine's decimal separator is.
				Assert.Equal($"EFTException thrown for amount {amount}", exception.Message);
				// Of the listed amounts, only 101.02 is checked for an inner ArgumentException,
				// and its ParamName must be "Amount".
				if (amount == 101.02M)
				{
					Assert.Equal("Amount", Assert.IsType<ArgumentException>(exception.InnerException).ParamName);
				}
			}
		}

		[Fact]
		public async Task Amount101_07ThrowsAPlainArgumentException()
		{
			var exception = await Assert.ThrowsAsync<ArgumentException>(() => Sale(101.07M));
			Assert.Equal($"ArgumentException thrown for amount {101.07M}", exception.Message);
		}

		[Fact]
		public async Task AccessoryTriggerAmountsThrowEAExceptions()
		{
			var codes = new[]
			{
				EAException.EAErrorCode.BtUnableShutdownService,
				EAException.EAErrorCode.UnableToFindPayment,
				EAException.EAErrorCode.PrintingFailed,
				EAException.EAErrorCode.ExceptionWhenSearchForServiceSendChar,
				EAException.EAErrorCode.MessageHandle,
				EAException.EAErrorCode.UnableToBindToSdk,
				EAException.EAErrorCode.SdkError,
				EAException.EAErrorCode.UnableToReadResponseCode,
				EAException.EAErrorCode.BtUnableToStartService,
				EAException.EAErrorCode.ExceptionWhenSearchForServiceConnectSdk,
				EAException.EAErrorCode.UnableToStartPayment,
				EAException.EAErrorCode.Unmapped,
			};
			for (var index = 0; index < codes.Length; index++)
			{
				// Decimal division is exact, so index 0 gives 102.01 and index 11 gives 102.12
				// (Unmapped). Index 9 gives 102.10, which keeps the trailing zero in the expected
				// message.
				var amount = 102.01M + index / 100M;
				var exception = await Assert.ThrowsAsync<EAException>(() => Sale(amount));
				Assert.Equal(codes[index], exception.ErrorCode);
				Assert.Equal($"EAException thrown for amount {amount}", exception.Message);
			}
		}
	}
}
