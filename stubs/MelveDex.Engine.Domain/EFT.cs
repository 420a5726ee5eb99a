// Stand-in for the point-of-sale engine's domain contracts: only the members the plug-in uses.
using System;
using System.Collections.Generic;

namespace MelveDex.Engine.Domain.EFT
{
	public class ReceiptLine
	{
		public string Line { get; set; }
	}

	public class Receipt
	{
		public enum ReceiptType
		{
			Customer,
			Merchant,
		}

		public Receipt(ReceiptType type)
		{
			Type = type;
		}

		public ReceiptType Type { get; }

		public List<ReceiptLine> Lines { get; set; }

		public List<IAdditionalData> AdditionalData { get; set; }
	}

	public interface IAdditionalData
	{
	}

	public class Tags : IAdditionalData
	{
		public string Id { get; set; }

		public string Value { get; set; }
	}

	public class AmountBreakdown
	{
		public decimal TotalAmount { get; set; }

		public decimal TipAmount { get; set; }
	}

	public class BaseRequest
	{
		public string TransactionId { get; set; }

		public AmountBreakdown AmountBreakdown { get; set; }
	}

	public class EFTResponse
	{
		public AuthorizationStatus AuthorizationStatus { get; set; }

		public EFTVerificationMethod VerificationMethod { get; set; }

		public List<Receipt> Receipts { get; set; }
	}

	public enum AuthorizationStatus
	{
		Approved,
		Decline,
		PickUpCard,
		Off,
	}

	public enum EFTVerificationMethod
	{
		Signature,
		Pin,
		SignatureAuto,
		SignatureCapture,
		DefaultSignatureElectronic,
		ManualSignature,
	}

	public enum ParamName
	{
		Amount,
	}

	public class EFTException : Exception
	{
		public enum EFTErrorCode
		{
			NullOrEmptyTransaction,
			InvalidParameter,
			NoUserInput,
			Cancel,
			CashbackExceedsLimit,
			DuplicateRequest,
			TransactionIsNull,
			ParameterIsNull,
			TerminalBusy,
		}

		public EFTException(EFTErrorCode errorCode, string message)
			: base(message)
		{
			ErrorCode = errorCode;
		}

		public EFTException(EFTErrorCode errorCode, string message, Exception innerException)
			: base(message, innerException)
		{
			ErrorCode = errorCode;
		}

		public EFTErrorCode ErrorCode { get; }
	}
}
