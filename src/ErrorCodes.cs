/*
 * Turns chosen amounts into thrown exceptions so a caller can trigger a known failure on purpose.
 * The single method matches the amount against a fixed set of values and throws the exception tied
 * to it. Any other amount returns without effect. Amounts in the 101.xx range raise EFTException
 * with an EFT error code, except 101.07, which raises a plain ArgumentException. Amounts in the
 * 102.xx range raise EAException with an EA error code.
 */
namespace MelveDex.Engine.Plugin.Mock
{
    using System;

    using MelveDex.Engine.Domain.EFT;
    using MelveDex.Engine.Domain.ExternalAccessoryManagement;

    /// <summary>
    /// Holds no state, so the check can be called from anywhere and in any order without setup.
    /// </summary>
    internal static class ErrorCodes
    {
        /// <summary>
        /// Checks that an access to a method with given amount should throw an error.
        /// </summary>
        /// <param name="amount">
        /// The amount for exception handling test.
        /// </param>
        /// <exception cref="Engine.Domain.EFT.EFTException">
        /// These should be thrown depending on result.
        /// </exception>
        public static void CheckAmountForExceptionHandling(decimal amount)
        {
            // Matching is by decimal value, not by how the number is written. So 101.1M hits the
            // 101.10 case and 102.1M hits the 102.10 case, while 101.011M or 101M hits no case and
            // the method returns normally.
            switch (amount)
            {
                case 101.01M:
                    throw new EFTException(EFTException.EFTErrorCode.NullOrEmptyTransaction, $"EFTException thrown for amount {amount}");

                case 101.02M:
                    // Only this EFT case attaches an inner ArgumentException, named after the
                    // amount parameter through ParamName.Amount. A handler that inspects
                    // InnerException finds one here and in no other case.
                    throw new EFTException(EFTException.EFTErrorCode.InvalidParameter, $"EFTException thrown for amount {amount}", new ArgumentException("Amount exception thrown", ParamName.Amount.ToString()));

                case 101.03M:
                    throw new EFTException(EFTException.EFTErrorCode.NoUserInput, $"EFTException thrown for amount {amount}");

                case 101.04M:
                    throw new EFTException(EFTException.EFTErrorCode.Cancel, $"EFTException thrown for amount {amount}");

                case 101.05M:
                    throw new EFTException(EFTException.EFTErrorCode.CashbackExceedsLimit, $"EFTException thrown for amount {amount}");

                case 101.06M:
                    throw new EFTException(EFTException.EFTErrorCode.DuplicateRequest, $"EFTException thrown for amount {amount}");

                case 101.07M:
                    // This case throws neither EFTException nor EAException, so a handler that
                    // catches only those two types lets it pass.
                    throw new ArgumentException($"ArgumentException thrown for amount {amount}");

                case 101.08M:
                    throw new EFTException(EFTException.EFTErrorCode.TransactionIsNull, $"EFTException thrown for amount {amount}");

                case 101.09M:
                    throw new EFTException(EFTException.EFTErrorCode.ParameterIsNull, $"EFTException thrown for amount {amount}");

                case 101.10M:
                    throw new EFTException(EFTException.EFTErrorCode.TerminalBusy, $"EFTException thrown for amount {amount}");

                // The EA range starts here, and each amount from 102.01 to 102.12 maps to its own
                // EAErrorCode.
                case 102.01M:
                    throw new EAException(EAException.EAErrorCode.BtUnableShutdownService, $"EAException thrown for amount {amount}");

                case 102.02M:
                    throw new EAException(EAException.EAErrorCode.UnableToFindPayment, $"EAException thrown for amount {amount}");

                case 102.03M:
                    throw new EAException(EAException.EAErrorCode.PrintingFailed, $"EAException thrown for amount {amount}");

                case 102.04M:
                    throw new EAException(EAException.EAErrorCode.ExceptionWhenSearchForServiceSendChar, $"EAException thrown for amount {amount}");

                case 102.05M:
                    throw new EAException(EAException.EAErrorCode.MessageHandle, $"EAException thrown for amount {amount}");

                case 102.06M:
                    throw new EAException(EAException.EAErrorCode.UnableToBindToSdk, $"EAException thrown for amount {amount}");

                case 102.07M:
                    throw new EAException(EAException.EAErrorCode.SdkError, $"EAException thrown for amount {amount}");

                case 102.08M:
                    throw new EAException(EAException.EAErrorCode.UnableToReadResponseCode, $"EAException thrown for amount {amount}");

                case 102.09M:
                    throw new EAException(EAException.EAErrorCode.BtUnableToStartService, $"EAException thrown for amount {amount}");

                case 102.10M:
                    throw new EAException(EAException.EAErrorCode.ExceptionWhenSearchForServiceConnectSdk, $"EAException thrown for amount {amount}");

                case 102.11M:
                    throw new EAException(EAException.EAErrorCode.UnableToStartPayment, $"EAException thrown for amount {amount}");

                case 102.12M:
                    // This is the last case, so 102.13 and any higher amount fall through the
                    // switch and the method returns.
                    throw new EAException(EAException.EAErrorCode.Unmapped, $"EAException thrown for amount {amount}");
            }
        }
    }
}
