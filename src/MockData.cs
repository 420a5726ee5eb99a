/*
 * Builds canned EFT results: two switches turn a decimal amount into an authorization status or a
 * verification method, and two builders return customer and merchant Receipt objects with a fixed
 * line layout. The switches match exact values only, so choosing the amount chooses the outcome.
 * The customer builder reads the transaction id and amount breakdown from the BaseRequest, the
 * merchant builder only the amount breakdown, and every other line and tag comes from literals.
 * Nothing is cached or shared; each call makes new objects, so the methods can run in any order.
 */
using System;
using System.Collections.Generic;

using MelveDex.Engine.Domain.EFT;

namespace MelveDex.Engine.Plugin.Mock
{
	/// <summary>
	/// Stateless and internal, holding only static factory methods, so code in the same assembly
	/// calls them without creating an instance.
	/// </summary>
	internal static class MockData
	{
		/// <summary>
		/// Maps an amount to a status by exact value: 1 approves, 2 declines, 3 gives PickUpCard,
		/// and any other amount, including 0, negatives and 1.5, yields Off. Decimal equality
		/// ignores trailing zeros, so 1.00M still counts as 1 and is approved.
		/// </summary>
		public static AuthorizationStatus CreateMockAuthStatus(decimal amount)
		{
			// Matching uses decimal equality with no rounding, so 0.999M does not match 1M and
			// falls through to Off.
			switch(amount)
			{
				case 1M:
					// Only an exact 1 reaches this case, so Approved is the single successful
					// status this method can return.
					return AuthorizationStatus.Approved;
				case 2M:
					return AuthorizationStatus.Decline;
				case 3M:
					// Approved, Decline, PickUpCard and Off are the only four statuses this method
					// ever returns.
					return AuthorizationStatus.PickUpCard;
				default:
					// Off also covers the amounts 4 to 9 that the verification switch uses, so
					// those amounts never produce an approval here.
					return AuthorizationStatus.Off;
			}

		}

		/// <summary>
		/// Maps an amount to how the cardholder is verified: 4 to 9 each pick one method, and any
		/// other value returns Pin. Its amounts don't overlap those in CreateMockAuthStatus, so 2M
		/// yields Decline with Pin, while 7M yields Off with SignatureCapture.
		/// </summary>
		public static EFTVerificationMethod CreateMockEFTVerificationMethod(decimal amount)
		{
			// Like the status switch, this matches by exact decimal equality, so 6.0M selects
			// SignatureAuto but 6.01M falls back to Pin.
			switch(amount)
			{
				// There are no cases for fractions, so 4.5M skips every case and returns the
				// default Pin.
				case 4M:
					return EFTVerificationMethod.Signature;
				case 5M:
					// Because the default case also returns Pin, 5M gives the same result as an
					// unmatched amount such as 10M.
					return EFTVerificationMethod.Pin;
				case 6M:
					return EFTVerificationMethod.SignatureAuto;
				case 7M:
					return EFTVerificationMethod.SignatureCapture;
				case 8M:
					return EFTVerificationMethod.DefaultSignatureElectronic;
				case 9M:
					return EFTVerificationMethod.ManualSignature;
				default:
					// Default for every amount outside 4 to 9, so the amounts 1 to 3 that choose
					// an auth status are always paired with Pin.
					return EFTVerificationMethod.Pin;
			}
		}

        /// <summary>
        /// Builds a customer Receipt whose Lines list is a fixed layout: each ReceiptLine is one
        /// line in list order, and entries with no Line value keep ReceiptLine's default and act as
        /// spacing. Only three fields come from the request: TransactionId on the ClientID line,
        /// and TotalAmount and TipAmount from AmountBreakdown. A null request or AmountBreakdown
        /// throws NullReferenceException while the list is built; a null TransactionId leaves
        /// nothing after the ClientID label, because string concatenation treats null as empty.
        /// </summary>
        public static Receipt CreateMockCustomerReceipt(BaseRequest request)
        {
            // The object initializer sets Lines and AdditionalData right after the Receipt
            // constructor runs with the Customer type. A new Receipt and new lists are built on
            // every call, so changes one caller makes to them are never seen by another.
            return new Receipt(Receipt.ReceiptType.Customer)
            {
                Lines = new List<ReceiptLine>
                {
                     new ReceiptLine
                     {
                         // Amount and Total both print TotalAmount, while TipAmount appears only
                         // on its own Tip line and is not added in. The gratuity lines multiply
                         // TotalAmount by 0.1M, 0.15M and 0.2M without rounding, and decimal
                         // multiplication adds the operands' scales, so a total of 50.00M prints
                         // 10%=5.000, 15%=7.5000 and 20%=10.000. The timestamp line uses
                         // DateTime.Now.ToString(), so it changes on every call and, like the
                         // amounts, is formatted by the current culture.
                         Line = " Mock EFT Test ",
                     },

                     new ReceiptLine
                     {
                         Line = " 123 ABC st ",
                     },

                     new ReceiptLine
                     {
                         Line = " ALPHARETTA, GA 30022 ",
                     },

                     new ReceiptLine
                     {
                         Line = " MID: 700000011018 ",
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                         Line = "TID: 001 ",
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                         Line = "ClientID: " + request.TransactionId,
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                         Line = DateTime.Now.ToString(),
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                         Line = " SALE ",
                     },

                     new ReceiptLine
                     {
                         Line = " Invoice: 42 ",
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                         Line = "Payment Type: CREDIT ",
                     },

                     new ReceiptLine
                     {
                         Line = "MASTERCARD ",
                     },

                     new ReceiptLine
                     {
                         Line = "MAG STRIPE SWIPE ",
                     },

                     new ReceiptLine
                     {
                         Line = "************1612 ",
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                         Line = "Auth Code: 191078 ",
                     },

                     new ReceiptLine
                     {
                         Line = "Result: CAPTURED ",
                     },

                     new ReceiptLine
                     {
                         Line = "CTroutD: 2776 ",
                     },

                     new ReceiptLine
                     {
                         Line = "Batch #: 0765 ",
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                         Line = "DESCRIPTION: Merchandise ",
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                         Line = 
                         "Amount: $ " +
                         request.AmountBreakdown.TotalAmount,
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                         Line = "Tip: $ " + request.AmountBreakdown.TipAmount,
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                         Line = "Total: USD $ " + request.AmountBreakdown.TotalAmount,
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                         Line = "Gratuity Guidelines: ",
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                         Line = "10%=" + request.AmountBreakdown.TotalAmount * 0.1M
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                         Line = "15%=" + request.AmountBreakdown.TotalAmount * 0.15M
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                         Line = "20%=" + request.AmountBreakdown.TotalAmount * 0.2M
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                         Line = "x ",
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                         Line = " No Refunds ",
                     },

                     new ReceiptLine
                     {
                         Line = " Store Credit Only ",
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                         Line = " Merchant Copy ",
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                     },
                },
                AdditionalData = new List<IAdditionalData>
                {
                    new Tags
                    {
                        // Every tag Id and Value is a literal, and none is derived from the
                        // request, so the same AdditionalData comes back whatever amount or
                        // transaction id is passed. A caller that changes the amount sees the
                        // receipt lines change but not these tags. Each entry is a separate Tags
                        // object added to the IAdditionalData list in the order written.
                        Id = "EMV_TAG_4F",
                        Value = "A000000025010801"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_50",
                        Value = "AMERICAN EXPRESS"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_5F2A",
                        Value = "0840"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_5F34",
                        Value = "00"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_82",
                        Value = "3C00"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_8A",
                        Value = "00"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_95",
                        Value = "0000008000"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_9A",
                        Value = "151007"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_9B",
                        Value = "F800"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_9C",
                        Value = "00"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_9F02",
                        Value = "50.00"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_9F03",
                        Value = "0.00"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_9F07",
                        Value = "FF00"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_9F0D",
                        Value = "FC50ECA800"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_9F0E",
                        Value = "0000000000"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_9F0F",
                        Value = "FC78FCF800"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_9F10",
                        Value = "06020103600002"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_9F1A",
                        Value = "0840"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_9F26",
                        Value = "5C221DC28EB72FCF"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_9F27",
                        Value = "40"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_9F34",
                        Value = "5E0300"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_9F36",
                        Value = "0001"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_9F37",
                        Value = "DF646E2C"
                    },

                    new Tags
                    {
                        Id = "EMV_MODE",
                        Value = "ISSUER"
                    },

                    new Tags
                    {
                        Id = "EMV_CVM",
                        Value = "SIGNATURE"
                    },

                    new Tags
                    {
                        Id = "EMV_CHIP_INDICATOR",
                        Value = "CONTACT"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_84",
                        Value = "A000000025010801"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_9F21",
                        Value = "132723"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_9F08",
                        Value = "0001"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_9F09",
                        Value = "0001"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_9F33",
                        Value = "E0F8C8"
                    },

                    new Tags
                    {
                        Id = "EMV_TAG_9F35",
                        Value = "22"
                    },
                },
            };
        }

        /// <summary>
        /// Builds the merchant receipt with the same line layout as CreateMockCustomerReceipt, line
        /// for line. It differs in the header text, a literal ClientID value and a literal
        /// timestamp in place of DateTime.Now, so only the amount, tip and gratuity lines depend on
        /// the request. TransactionId is not read here, yet a null request or AmountBreakdown still
        /// throws NullReferenceException. AdditionalData is never assigned, so it keeps whatever
        /// the Receipt constructor gives it.
        /// </summary>
        public static Receipt CreateMockMerchantReceipt(BaseRequest request)
        {
            // The Merchant type is passed to the Receipt constructor. Writing new ReceiptLine with
            // or without parentheses below makes the same parameterless constructor call. The
            // amount lines format as on the customer receipt; for example, a TotalAmount of 12.5M
            // gives 10%=1.25, since scales 1 and 1 add to 2.
            return new Receipt(Receipt.ReceiptType.Merchant)
            {
                Lines = new List<ReceiptLine>
                {
                     new ReceiptLine
                     {
                         // Only this header line differs in wording from the customer receipt; the
                         // other literal lines and the spacing entries match it in the same order.
                         // Changing the layout in one builder therefore needs the same change in
                         // the other to keep the two receipts aligned.
                         Line = " DEMO EFT Test ",
                     },

                     new ReceiptLine
                     {
                         Line = " 123 ABC st ",
                     },

                     new ReceiptLine
                     {
                         Line = " ALPHARETTA, GA 30022 ",
                     },

                     new ReceiptLine
                     {
                         Line = " MID: 700000011018 ",
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                         Line = "TID: 001 ",
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                         Line = "ClientID: " + "14505200010001 ",
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                         Line = "01/24/17 05:16:23",
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                         Line = " SALE ",
                     },

                     new ReceiptLine
                     {
                         Line = " Invoice: 42 ",
                     },

                     new ReceiptLine
                     {
                     },

                     new ReceiptLine
                     {
                         Line = "Payment Type: CREDIT ",
                     },

                     new ReceiptLine
                     {
                         Line = "MASTERCARD ",
                     },

                     new ReceiptLine
                     {
                         Line = "MAG STRIPE SWIPE ",
                     },

                     new ReceiptLine
                     {
                         Line = "************1612 ",
                     },

                     new ReceiptLine()
                     {
                     },

                     new ReceiptLine
                     {
                         Line = "Auth Code: 191078 ",
                     },

                     new ReceiptLine()
                     {
                         Line = "Result: CAPTURED ",
                     },

                     new ReceiptLine()
                     {
                         Line = "CTroutD: 2776 ",
                     },

                     new ReceiptLine()
                     {
                         Line = "Batch #: 0765 ",
                     },

                     new ReceiptLine()
                     {
                     },

                     new ReceiptLine()
                     {
                     },

                     new ReceiptLine()
                     {
                         Line = "DESCRIPTION: Merchandise ",
                     },

                     new ReceiptLine()
                     {
                     },

                     new ReceiptLine()
                     {
                         Line = "Amount: $ " + request.AmountBreakdown.TotalAmount,
                     },

                     new ReceiptLine()
                     {
                     },

                     new ReceiptLine()
                     {
                     },
                     new ReceiptLine()
                     {
                     },

                     new ReceiptLine()
                     {
                         Line = "Tip: $ " + request.AmountBreakdown.TipAmount,
                     },

                     new ReceiptLine()
                     {
                     },

                     new ReceiptLine
                     {
                         Line = "Total: USD $ " + request.AmountBreakdown.TotalAmount,
                     },

                     new ReceiptLine()
                     {
                     },
                     new ReceiptLine()
                     {
                         Line = "Gratuity Guidelines: ",
                     },
                     new ReceiptLine()
                     {
                     },
                     new ReceiptLine
                     {
                         Line = "10%=" + request.AmountBreakdown.TotalAmount * 0.1M
                     },
                     new ReceiptLine()
                     {
                     },

                     new ReceiptLine()
                     {
                         Line = "15%=" + request.AmountBreakdown.TotalAmount * 0.15M
                     },

                     new ReceiptLine()
                     {
                     },

                     new ReceiptLine()
                     {
                         Line = "20%=" + request.AmountBreakdown.TotalAmount * 0.2M
                     },

                     new ReceiptLine()
                     {
                     },

                     new ReceiptLine()
                     {
                     },

                     new ReceiptLine()
                     {
                     },

                     new ReceiptLine()
                     {
                     },

                     new ReceiptLine()
                     {
                     },

                     new ReceiptLine()
                     {
                     },

                     new ReceiptLine()
                     {
                         Line = "x ",
                     },

                     new ReceiptLine()
                     {
                     },

                     new ReceiptLine()
                     {
                     },

                     new ReceiptLine()
                     {
                     },

                     new ReceiptLine()
                     {
                     },

                     new ReceiptLine()
                     {
                         Line = " No Refunds ",
                     },

                     new ReceiptLine()
                     {
                         Line = " Store Credit Only ",
                     },

                     new ReceiptLine()
                     {
                     },

                     new ReceiptLine()
                     {
                     },

                     new ReceiptLine()
                     {
                         Line = " Merchant Copy ",
                     },

                     new ReceiptLine()
                     {
                     },

                     new ReceiptLine()
                     {
                     },
                     new ReceiptLine()
                     {
                     },

                     new ReceiptLine()
                     {
                     },
                },
            };
        }
	}
}
