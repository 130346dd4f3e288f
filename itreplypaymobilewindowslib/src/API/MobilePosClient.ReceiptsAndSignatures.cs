/*
 * Receipts, signatures and client start-up against the myClientHiCredits server, using the userid
 * and password held in _accessDataHiCredits. Client_Init fills those credentials, either from
 * CredentialManager or from a login with retries, then loads the terminal settings and the sale
 * type; the other calls here read the credentials it set. SaveSignature validates the image
 * locally before uploading it and, on success, completes the pending transaction.
 * SaveSignatureWithRetry and SaveTransactionWithRetry share the same bounded retry loop.
 */
using System;
using System.Threading.Tasks;
using MPos.ConnectionLayer;

using it.reply.pay.mobile.windows.lib.Data;
using it.reply.pay.mobile.windows.lib.Enums;
using Refractored.Xam.Settings;
using Refractored.Xam.Settings.Abstractions;

using PortableImagingLibrary;
using System.IO;

namespace it.reply.pay.mobile.windows.lib.API
{
    public sealed partial class MobilePosClient
    {
        public async Task<byte[]> GetPDFReceipt(string transactionId)
        {
            logger.info("GetPDFReceipt");

            dtoReturnData result = await myClientHiCredits.GetReceiptPDF(_accessDataHiCredits.userid, _accessDataHiCredits.password, transactionId);

            byte[] bytes = null;
            // A server error and a missing response both yield null, so callers cannot tell them
            // apart from the result.
            if (result != null && !result.IsError())
            {
                bytes = result.RawData;
            }

            return bytes;
        }

        public async Task<dtoReturnData> GetSignature(string transactionId)
        {
            // Returns the server's dtoReturnData as it arrives, with no status check or error
            // mapping.
            return await myClientHiCredits.GetSignature(_accessDataHiCredits.userid, _accessDataHiCredits.password, transactionId);

        }

        public async Task<MobilePosOperationRequestCode> SaveSignature(string transactionId, byte[] signature)
        {
            logger.info("SaveSignature trId:" + transactionId);

            // The status check applies only while a signature is still required: then the POS must
            // be in POS_OCCUPATO, as set by the card payment. When no signature is required, the
            // upload is allowed in any status.
            if (_mobilePosStatusCode != MobilePosStatusCode.POS_OCCUPATO && isSignatureRequired)
            {
                return MobilePosOperationRequestCode.OPERATION_NOT_ALLOWED;
            }

            // signature must not be null. A size equal to SIGNATURE_MAX_SIZE is rejected too, not
            // only larger ones.
            if (signature.Length >= SIGNATURE_MAX_SIZE)
            {
                logger.error("Signature image size: " + signature.Length + " exceeds maximum size: " + SIGNATURE_MAX_SIZE);
                return MobilePosOperationRequestCode.OPERATION_NOT_ALLOWED;
            }

            // The PNG is decoded only to validate it and read its dimensions; the original bytes,
            // not a re-encoded image, are what get uploaded.
            var signatureImage = new Image();

            using (var stream = new MemoryStream(signature))
            {
                try { await signatureImage.LoadPngAsync(stream).ConfigureAwait(false); }
                catch (Exception e)
                {
                    logger.error("Signature is not a PNG image", e);
                    return MobilePosOperationRequestCode.OPERATION_NOT_ALLOWED;
                }
            }

            // Portrait images are rejected, while a square image (width equal to height) passes.
            if (signatureImage.Width < signatureImage.Height)
            {
                logger.error("Signature orientation is wrong. Should be provided in landscape.");
                return MobilePosOperationRequestCode.OPERATION_NOT_ALLOWED;
            }

            dtoStatus result = await SaveSignatureWithRetry(transactionId, signature);

            if(result == null)
            {
                return MobilePosOperationRequestCode.OPERATION_NETWORK_ERROR;
            }

            if (result.IsError())
            {
                return ErrorMapping.CreateOperationRequestErrorCode(result.errorCode);
            }   

            // Only a successful upload clears the signature requirement and marks the transaction
            // completed; every failure path above returns before this point.
            isSignatureRequired = false;
            SetTransactionCompleted();

            return MobilePosOperationRequestCode.OPERATION_REQUEST_SUCCESS;
        }

        public async Task<MobilePosSendReceiptRequestCode> SendReceipt(string transactionId, string email, string sms)
        {
            logger.info("SendReceipt " + transactionId + " " + email);

            dtoStatus result = await myClientHiCredits.SendReceiptByEmail(_accessDataHiCredits.userid, _accessDataHiCredits.password, transactionId, email, sms);

            // Errors are mapped before the null check. A non-error response must still carry
            // statusCode "201", so any other success code becomes SEND_RECEIPT_GENERIC_ERROR.
            if (result != null && result.IsError())
            {
                return ErrorMapping.CreateSendReceiptRequestErrorCode(result.errorCode);
            }

            if(result == null)
            {
                return MobilePosSendReceiptRequestCode.SEND_RECEIPT_NETWORK_ERROR;
            }

            if(!result.statusCode.Equals("201"))
            {
                return MobilePosSendReceiptRequestCode.SEND_RECEIPT_GENERIC_ERROR;
            }

            return MobilePosSendReceiptRequestCode.SEND_RECEIPT_SUCCESS;
        }

        /// <summary>
        /// Returns on the first failure and leaves earlier fields as set, so a failure after login
        /// keeps the new credentials in _accessDataHiCredits. A WebException maps to
        /// INIT_NETWORK_ERROR and any other exception to INIT_GENERIC_ERROR.
        /// </summary>
        public async Task<MobilePosInitCode> Client_Init(string username, string password, bool skipLogin)
        {
            logger.info("Client_Init Sync");
            string saleType = "all";

            try
            {
                if (!isValidConfig())
                    return MobilePosInitCode.INIT_CONFIGURATION_NOT_FOUND;

                // An existing access object is reused, so fields not assigned below keep their
                // earlier values.
                if (_accessDataHiCredits == null)
                    _accessDataHiCredits = new dtoMposInitResponse();

                // With skipLogin, no login request is made: the username, password and userid
                // stored in CredentialManager are used directly for the settings call.
                if (skipLogin)
                {
                    _accessDataHiCredits.username = CredentialManager.GetUsername();
                    _accessDataHiCredits.password = CredentialManager.GetPassword();
                    _accessDataHiCredits.userid = CredentialManager.GetUserId();
                }
                else
                {
                    _accessDataHiCredits.username = username;
                    _accessDataHiCredits.password = password;

                    _accessDataHiCredits.userid = "000";

                    // we add a simple mechanism of retry, in case of network errors
                    for (int i = 0; i < NUM_RETRY_REQUEST_HICREDITS; i++)
                    {
                        // user login at hicredits
                        dtoMposInitResponse login_result = await myClientHiCredits.InitAccessAsync(_accessDataHiCredits.username, _accessDataHiCredits.password);

                        // A null login answer is retried after DELAY_RETRY_REQUEST_HICREDITS, and
                        // on the last attempt it becomes INIT_NETWORK_ERROR. With three attempts,
                        // for example, two nulls then a success carry on normally, while three
                        // nulls return the error without a final delay.
                        if (login_result == null)
                        {
                            if (i == NUM_RETRY_REQUEST_HICREDITS - 1)
                                return MobilePosInitCode.INIT_NETWORK_ERROR;
                            await Task.Delay(DELAY_RETRY_REQUEST_HICREDITS);
                            continue;
                        }

                        // An error answer is not retried; it returns INIT_AUTHENTICATION_ERROR at
                        // once.
                        if (login_result.IsError())
                        {
                            logger.error("Client_Init - login_result: " + login_result.errorCode + " - " + login_result.errorDescription);
                            return MobilePosInitCode.INIT_AUTHENTICATION_ERROR;
                        }
                        else
                        {
                            _accessDataHiCredits.device_registration_status = login_result.status;
                            _accessDataHiCredits.userid = login_result.userid;
                            // The password from the login answer replaces the one the user
                            // entered, and later calls authenticate with it.
                            _accessDataHiCredits.password = login_result.password;
                            break;
                        }

                    }
                }
                
                // get merchant settings
                dtoPosSettingsResponse settings = await myClientHiCredits.GetPosSettingAsync(_accessDataHiCredits.userid, _accessDataHiCredits.password);
                if (settings == null)
                {
                    return MobilePosInitCode.INIT_NETWORK_ERROR;
                }
                if (settings.IsError())
                {
                    logger.error("Client_Init - settings: " + settings.errorCode + " - " + settings.errorDescription);
                    return MobilePosInitCode.INIT_CONFIGURATION_NOT_FOUND;
                }
                _posSettings = settings.terminalSettings;

                // With no scenarios, saleType stays "all". Otherwise only the first scenario's
                // typename is used; the rest are just logged.
                if ((settings.merchant_scenarios == null) || (settings.merchant_scenarios.Length == 0))
                {
                    logger.info("Client_Init: merchant has no scenario configured. Return saleType=all as default");
                }
                else
                {
                    logger.info("Client_Init: merchant scenarios:" + settings.merchant_scenarios.Length);
                    foreach (var s in settings.merchant_scenarios)
                    {
                        logger.info(s.ToString());
                    }

                    saleType = settings.merchant_scenarios[0].typename;
                }

                this.saleType = saleType;

                return MobilePosInitCode.INIT_REQUEST_SUCCESS;

            }
            catch (System.Net.WebException e)
            {
                logger.error("Client_Init", e);
                return MobilePosInitCode.INIT_NETWORK_ERROR;
            }
            catch (Exception ex)
            {
                logger.error("Client_Init", ex);
                return MobilePosInitCode.INIT_GENERIC_ERROR;
            }

        }


        /// <summary>
        /// Tries up to NUM_RETRY_REQUEST_HICREDITS times and stops at the first non-null, non-error
        /// status. It waits DELAY_RETRY_REQUEST_HICREDITS after every failed attempt, including the
        /// last. It returns the last status received, which may be null or an error; with zero
        /// retries it returns null.
        /// </summary>
        private async Task<dtoStatus> SaveSignatureWithRetry(string transactionId, byte[] signature)
        {
            logger.info("SaveSignatureWithRetry " + transactionId);

            dtoStatus status = null;

            // add retry mechanism
            for (int i = 0; i < NUM_RETRY_REQUEST_HICREDITS; i++)
            {
                    status = await myClientHiCredits.SaveSignature(_accessDataHiCredits.userid, _accessDataHiCredits.password, transactionId, signature);
                    if (status != null && !status.IsError())
                    {
                        break;
                    }

                await Task.Delay(DELAY_RETRY_REQUEST_HICREDITS);
            }

            return status;
        }
        
        
        /// <summary>
        /// Uses the same retry pattern as SaveSignatureWithRetry. LastTransactionId changes only on
        /// a successful save, so a failed save keeps the previous id.
        /// </summary>
        private async Task<dtoStatus> SaveTransactionWithRetry(dtoMposTransactionDataToStoreRequest trans)
        {
            logger.info("SaveTransactionWithRetry "+trans);

            dtoStatus status = null;

			// add retry mechanism
			for (int i = 0; i < NUM_RETRY_REQUEST_HICREDITS; i++)
			{
            	status = await myClientHiCredits.SaveTransaction(_accessDataHiCredits.userid, _accessDataHiCredits.password, trans);
            	if (status != null && !status.IsError())
            	{
            		LastTransactionId = trans.transactionId;
            		break;
            	}
            	
            	await Task.Delay(DELAY_RETRY_REQUEST_HICREDITS);
            }
            
            return  status;
        }
    }
}
