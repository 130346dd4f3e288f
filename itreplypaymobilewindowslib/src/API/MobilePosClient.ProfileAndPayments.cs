/*
 * Account, profile and payment calls that all authenticate with the userid and password held in
 * _accessDataHiCredits. ChangePassword and GetMerchantProfileInfo are direct server calls. The
 * payment methods first create a server transaction, then either drive the card terminal through
 * clWrapper or store the transaction on the server through SaveTransactionWithRetry. Card
 * operations require POS_OPERATIVO, switch the status to POS_OCCUPATO and record the transaction
 * in transToRecover before handing the amount, in cents, to the terminal. A failed transaction
 * creation ends in CancelPayment or CancelReversal, and that method's result is returned.
 */
using MPos.ConnectionLayer;
using it.reply.pay.mobile.windows.lib.Data;
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Storage;
using it.reply.pay.mobile.windows.lib.Enums;
using Refractored.Xam.Settings;
using Refractored.Xam.Settings.Abstractions;

namespace it.reply.pay.mobile.windows.lib.API
{
    public sealed partial class MobilePosClient : AbstractClient, IDisposable
    {
        #region Public Methods HiCredits


        /// <summary>
        /// ChangePassword allows change the password for HiCredits
        /// </summary>
        /// <param name="oldPassword"></param>
        /// <param name="newPassword"></param>
        /// <param name="repeatNewPassword"></param>
        /// <returns></returns>
        public async Task<dtoStatus> ChangePassword(string oldPassword, string newPassword, string repeatNewPassword)
        {
            logger.info("ChangePassword");
            dtoStatus aStatus = null;

            // Null, empty or whitespace-only input returns null without any server call; the new
            // password and its repetition are not compared with each other here.
            if (
                string.IsNullOrWhiteSpace(oldPassword) ||
                string.IsNullOrWhiteSpace(newPassword) ||
                string.IsNullOrWhiteSpace(repeatNewPassword))
            {
                logger.info("Error in parameter for ChangePassword");

                return null;
            }

            // Change password request
            dtoChangePasswordRequest changeRequest = new dtoChangePasswordRequest();
            changeRequest.oldPassword = oldPassword;
            changeRequest.newPassword = newPassword;
            changeRequest.confirmNewPassword = repeatNewPassword;
            aStatus = await myClientHiCredits.ChangePassword(_accessDataHiCredits.userid, _accessDataHiCredits.password, changeRequest);
            // The stored password is replaced only when the caller's old password equals it. After
            // a login it holds the server-issued password set by Client_Init, so a differing old
            // password leaves the session credentials unchanged.
            if (aStatus != null && !aStatus.IsError() && _accessDataHiCredits.password == oldPassword)
                _accessDataHiCredits.password = newPassword;   // the session's later calls sign in with the new password
            return aStatus;
        }

        /// <summary>
        /// GetMerchantProfileInfo allows get the profile info for merchant
        /// </summary>
        /// <returns></returns>
        public async Task<MobilePosProfileResponse> GetMerchantProfileInfo()
        {
            logger.info("GetMerchantProfileInfo");
            dtoDetailMerchantResponse profileResponse = null;

            // Profile request
            profileResponse = await myClientHiCredits.GetProfileMerchant(_accessDataHiCredits.userid, _accessDataHiCredits.password);

            // Error responses are checked first and mapped through ErrorMapping, and a null
            // response becomes PROFILE_NETWORK_ERROR. Only a non-null, non-error response is
            // handed to the caller.
            if (profileResponse != null && profileResponse.IsError())
            {
                return new MobilePosProfileResponse(
                    ErrorMapping.CreateProfileErrorCode(profileResponse.errorCode), 
                    null);
            }

            if (profileResponse == null)
            {
                return new MobilePosProfileResponse(
                    MobilePosProfileRequestCode.PROFILE_NETWORK_ERROR,
                    null);
            }

            return new MobilePosProfileResponse(
                MobilePosProfileRequestCode.PROFILE_REQUEST_SUCCESS, 
                profileResponse);
        }
        #endregion

        #region Public Methods for EMV Payments

        /// <summary>
        /// DoPayment
        /// </summary>
        /// <param name="fullprice"></param>
        /// <param name="total"></param>
        /// <param name="discountType"></param>
        /// <param name="discountAmount"></param>
        /// <param name="description"></param>
        /// <returns></returns>
        public async Task<MobilePosPaymentRequestCode> DoPayment(decimal fullprice, decimal total, discountType? discountType, decimal? discountAmount, string description, bool emvOnlineFlag)
        {
            // Nullable ToString yields an empty string when discountType or discountAmount has no
            // value, so logging a payment without a discount does not throw.
            logger.info(
                "DoPayment FullPrice:" + fullprice + 
                " Total:" + total +
                " DiscType:" + discountType.ToString() +
                " DiscAmount:" + discountAmount.ToString() +
                " Descr:" + description +
                " emvOnline:" + emvOnlineFlag);

            dtoMposNewTransactionResponse aTransResponse;

            // Check POS is active otherwise cannot do payments
            if (_mobilePosStatusCode != MobilePosStatusCode.POS_OPERATIVO)
            {
                // The status and amount checks run before any state change, so a rejected call
                // leaves the status and isSignatureRequired untouched.
                return MobilePosPaymentRequestCode.PAYMENT_NOT_ENABLED;
            }

            // Negative or zero amount avoid process
            if (total <= 0)
            {
                return MobilePosPaymentRequestCode.PAYMENT_INVALID_DATA;
            }

            // The flag is cleared so that a value from the previous transaction cannot carry over;
            // it is set again only after the terminal answers.
            this.isSignatureRequired = false;
            NotifyAndSetStatus(MobilePosStatusCode.POS_OCCUPATO, true);
            // 1 - Create a new transaction on server
            // Create newTransaction Request
            dtoMposNewTransactionRequest aTransRequest = new dtoMposNewTransactionRequest();

            // Set data for request
            aTransRequest.fullPrice = fullprice;
            aTransRequest.total = total;
            aTransRequest.discountType = discountType;
            aTransRequest.discountAmount = discountAmount;
            aTransRequest.note = description;

            aTransResponse = await myClientHiCredits.CreateNewTransaction(_accessDataHiCredits.userid,
                                                                            _accessDataHiCredits.password,
                                                                            aTransRequest);

            // A server error passes its errorCode to CancelPayment, and a missing response passes
            // null; in both cases no amount reaches the terminal.
            if (aTransResponse != null && aTransResponse.IsError())
            {
                return CancelPayment(aTransResponse.errorCode);
            }

            if (aTransResponse == null)
            {
                return CancelPayment(null);
            }

            // The terminal takes an integer amount in cents. The cast truncates, so 12.50 becomes
            // 1250 and 9.999 becomes 999.
            int aOriginalNetAmount = (int)(total * 100);
            // Store the transaction so it can be recovered if the POS does not answer
            await transToRecover.Set(aTransResponse.transactionId, aOriginalNetAmount, operationType.PAYMENT);

            var payment = await clWrapper.Payment(aOriginalNetAmount, aTransResponse.transactionId, emvOnlineFlag);
            if (payment != null)
            {
                // A signature is required only when the transaction was performed, a receipt is
                // present and that receipt asks for one; SaveSignature clears the flag later.
                this.isSignatureRequired = (payment.getTransactionResult() == TransactionResultCode.RESULT_TRANSACTION_PERFORMED && payment.isReceiptPresent() && payment.getReceipt().isSignatureRequired());
            }

            // This code reports that the request was made, not the card outcome; it is returned
            // even when clWrapper.Payment gives null.
            return MobilePosPaymentRequestCode.PAYMENT_REQUEST_SUCCESS;
        }

        /// <summary>
        /// QuickTransaction
        /// </summary>
        /// <param name="aTransRequest"></param>
        /// <returns></returns>
        public async Task<MobilePosPaymentRequestCode> DoPayment(dtoMposNewTransactionRequest aTransRequest)
        {
            dtoMposNewTransactionResponse aTransResponse;

            // This overload neither checks nor changes the POS status and never calls clWrapper.
            // It only creates the server transaction and stores it as a PAGAMENTO of type QUICK
            // with status PAGATO. aTransRequest must not be null, because its total is read first.
            if (aTransRequest.total <= 0)
            {
                return MobilePosPaymentRequestCode.PAYMENT_INVALID_DATA;
            }

            this.isSignatureRequired = false;

            aTransResponse = await myClientHiCredits.CreateNewTransaction(_accessDataHiCredits.userid,
                                                                          _accessDataHiCredits.password,
                                                                          aTransRequest);

            if (aTransResponse != null && aTransResponse.IsError())
            {
                return CancelPayment(aTransResponse.errorCode);
            }

            if (aTransResponse == null)
            {
                return CancelPayment(null);
            }

            // The stored record takes the id of the newly created transaction and is saved with
            // retries; on success, SaveTransactionWithRetry also updates LastTransactionId.
            dtoMposTransactionDataToStoreRequest requestStore = GenerateNewDtoMposTransactionDataToStoreRequest();
            requestStore.operationType = Enums.operationType.PAGAMENTO;
            requestStore.paymentType = Enums.paymentType.QUICK;
            requestStore.paymentTypeSpecified = true;
            requestStore.total = aTransRequest.total;
            requestStore.totalSpecified = true;
            requestStore.transactionId = aTransResponse.transactionId;
            requestStore.transactionStatus = Enums.transactionStatus.PAGATO;

            dtoStatus responseStore = await SaveTransactionWithRetry(requestStore);
            // Control the response
            if (responseStore == null)
            {
                return MobilePosPaymentRequestCode.PAYMENT_NETWORK_ERROR;
            }
            else if (responseStore.IsError() && !responseStore.statusCode.Equals("201"))
            {
                // Reached only for an error whose statusCode is not "201"; an error carrying "201"
                // falls through to success.
                return MobilePosPaymentRequestCode.PAYMENT_GENERIC_ERROR;
            }

            return MobilePosPaymentRequestCode.PAYMENT_REQUEST_SUCCESS;
        }

        /// <summary>
        /// A reversal is recorded as a new server transaction that copies the original's fullPrice,
        /// total and discount, but not its note. CP reversals go to the terminal with both the
        /// original and the new transaction ids. Other payment types are stored on the server as
        /// STORNO with the original payment type.
        /// </summary>
        public async Task<MobilePosReversalRequestCode> DoReversal(dtoMposTransactionResponse transaction)
        {
            logger.info("DoReversal " + transaction);

            // Check transaction is not empty
            if (transaction == null)
            {
                return MobilePosReversalRequestCode.REVERSAL_NOT_ENABLED;
            }

            // Check the payment is a card payment (CP, as the payment handler saves it) and the MobilePos is active otherwise cannot create reversal
            if (_mobilePosStatusCode != MobilePosStatusCode.POS_OPERATIVO && transaction.paymentType.Equals(Enums.paymentType.CP))
            {
                // Only CP reversals are blocked outside POS_OPERATIVO; other payment types go
                // ahead in any POS status.
                return MobilePosReversalRequestCode.REVERSAL_NOT_ENABLED;
            }

            // Set before any server call, so it holds this transaction even when a later step
            // returns early.
            _transactionToReverse = transaction;


            // Create newTransaction Request
            dtoMposNewTransactionRequest aTransRequest = new dtoMposNewTransactionRequest();

            // Set data for request
            aTransRequest.fullPrice = transaction.fullPrice;
            aTransRequest.total = transaction.total;
            aTransRequest.discountType = transaction.discountType;
            aTransRequest.discountAmount = transaction.discountAmount;

            dtoMposNewTransactionResponse aTransResponse = await myClientHiCredits.CreateNewTransaction(_accessDataHiCredits.userid,
                                                                                                           _accessDataHiCredits.password,
                                                                                                           aTransRequest);

            if (aTransResponse != null && aTransResponse.IsError())
            {
                return CancelReversal(aTransResponse.errorCode);
            }

            if (aTransResponse == null)
            {
                // Unlike DoPayment, a missing response passes an empty string, not null, to
                // CancelReversal.
                return CancelReversal("");
            }

            if (transaction.paymentType == paymentType.CP)
            {
                NotifyAndSetStatus(MobilePosStatusCode.POS_OCCUPATO, true);
                // Uses the same cents conversion as a payment, so a total of 7.25 gives 725; only
                // this card path sets POS_OCCUPATO.
                int aOriginalNetAmount = (int)(transaction.total * 100);
                // Store the transaction so it can be recovered if the POS does not answer
                await transToRecover.Set(aTransResponse.transactionId, aOriginalNetAmount, operationType.REVERSAL);

                // The result of clWrapper.Reversal is awaited but not inspected;
                // REVERSAL_REQUEST_SUCCESS only means the request was issued.
                await clWrapper.Reversal(transaction.transactionId, aTransResponse.transactionId);
                return MobilePosReversalRequestCode.REVERSAL_REQUEST_SUCCESS;
            }
            else
            {
                // We have to save data on server
                dtoMposTransactionDataToStoreRequest requestStore = GenerateNewDtoMposTransactionDataToStoreRequest();
                requestStore.operationType = Enums.operationType.STORNO;
                requestStore.paymentType = transaction.paymentType;
                requestStore.paymentTypeSpecified = true;
                requestStore.total = transaction.total;
                requestStore.totalSpecified = true;
                requestStore.transactionId = aTransResponse.transactionId;
                requestStore.transactionStatus = Enums.transactionStatus.PAGATO;

                dtoStatus responseStore = await SaveTransactionWithRetry(requestStore);
                // Control the response
                if (responseStore == null)
                {
                    // Unlike the quick payment path, there is no "201" exception here: a null or
                    // any error status gives REVERSAL_GENERIC_ERROR.
                    return MobilePosReversalRequestCode.REVERSAL_GENERIC_ERROR;
                }
                else if (responseStore.IsError())
                {
                    return MobilePosReversalRequestCode.REVERSAL_GENERIC_ERROR;
                }

                return MobilePosReversalRequestCode.REVERSAL_REQUEST_SUCCESS;
            }
        }
        #endregion
    }
}
