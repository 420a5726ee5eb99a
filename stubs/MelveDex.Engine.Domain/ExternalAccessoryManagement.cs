// Stand-in for the point-of-sale engine's domain contracts: only the members the plug-in uses.
using System;

namespace MelveDex.Engine.Domain.ExternalAccessoryManagement
{
	public class EAException : Exception
	{
		public enum EAErrorCode
		{
			BtUnableShutdownService,
			UnableToFindPayment,
			PrintingFailed,
			ExceptionWhenSearchForServiceSendChar,
			MessageHandle,
			UnableToBindToSdk,
			SdkError,
			UnableToReadResponseCode,
			BtUnableToStartService,
			ExceptionWhenSearchForServiceConnectSdk,
			UnableToStartPayment,
			Unmapped,
		}

		public EAException(EAErrorCode errorCode, string message)
			: base(message)
		{
			ErrorCode = errorCode;
		}

		public EAErrorCode ErrorCode { get; }
	}
}
