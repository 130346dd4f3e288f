/*
 * Handles the terminal's results: payments, reversals and service receipts. It also drives the
 * terminal configuration step. Payment and reversal handlers turn a terminal result into a
 * back-end store request, save it, reset the recovery record, notify the outcome and free the
 * library. When the result is a communication error or a connection error is pending, they only
 * free the library. Configure fetches settings from the back-end, marks the library busy, and
 * records a CONFIGURATION entry for recovery before sending the settings to the terminal. The
 * handlers are async void, so callers cannot await their completion.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using MPos.ConnectionLayer;
using it.reply.pay.mobile.windows.lib.Data;
using it.reply.pay.mobile.windows.lib.Events;
using it.reply.pay.mobile.windows.lib.Enums;

namespace it.reply.pay.mobile.windows.lib.API
{
	public sealed partial class MobilePosClient {

		private async void OnPaymentCompletedEvent(object wrapper, TransactionResultEventArgs eventResult)
		{
			logger.info("OnPaymentCompletedEvent " + eventResult);
			// On a communication error or a pending connection error, nothing is saved or
			// notified; the library is only returned to operative.
			if ((eventResult.TransactResult.getTransactionResult().Equals(TransactionResultCode.RESULT_POS_COMMUNICATION_ERROR)) || (connErrStatus.IsError()))
			{
				this.SetTransactionCompleted();
			}
			else
			{
				// The cast relies on payment events always carrying a PaymentResult.
				PaymentResult paymentResult = (PaymentResult) eventResult.TransactResult;
                    dtoMposTransactionDataToStoreRequest dtoMposTransactionData = GenerateNewDtoMposTransactionDataToStoreRequest();
				dtoMposTransactionData.acquirerId = paymentResult.getAcquirerId();
				dtoMposTransactionData.acquirerName = paymentResult.getAcquirerName();
				dtoMposTransactionData.approvalCode = paymentResult.getApprovalCode();
				dtoMposTransactionData.actionCode = paymentResult.getActionCode();
                // Only PAGOBANCOMAT cards map to DEBIT; every other card type is stored as CREDIT.
                dtoMposTransactionData.cardType = paymentResult.getCardType().Equals(CardTypeCode.CARD_TYPE_PAGOBANCOMAT) ? Enums.cardType.DEBIT : Enums.cardType.CREDIT;
				dtoMposTransactionData.cardTypeSpecified = true;
				dtoMposTransactionData.emvAppID = paymentResult.getEmvApplicationId();
				dtoMposTransactionData.merchantId = paymentResult.getMerchantId();
				dtoMposTransactionData.operationType = CL_HiCredits_EnumMappings.CreateOperationType(paymentResult.getOperationType());
				dtoMposTransactionData.pan = paymentResult.getPan();
				dtoMposTransactionData.posId = paymentResult.getPosId();
				dtoMposTransactionData.posMessage = paymentResult.getPosMessage();
                dtoMposTransactionData.paymentType = Enums.paymentType.CP;
				dtoMposTransactionData.paymentTypeSpecified = true;
				if (paymentResult.isReceiptPresent()) {
					dtoMposTransactionData.cb2ReceiptRow = CL_HiCredits_DataMappings.createCb2ReceiptRow(paymentResult.getReceipt());
				}
				dtoMposTransactionData.stan = paymentResult.getStan();
				dtoMposTransactionData.technologyType = CL_HiCredits_EnumMappings.CreateTechnologyType(paymentResult.getTechnologyType());
				dtoMposTransactionData.technologyTypeSpecified = true;
				dtoMposTransactionData.terminalId = paymentResult.getTerminalId();
				// Amounts arrive in hundredths. Casting to decimal before dividing keeps the
				// fraction, so 1250 becomes 12.50 rather than 12.
				dtoMposTransactionData.total = ((decimal) paymentResult.getAmount()) / 100;
				dtoMposTransactionData.totalSpecified = true;
				dtoMposTransactionData.transactionId = paymentResult.getTransactionId();
				dtoMposTransactionData.transactionStatus = CL_HiCredits_EnumMappings.CreateTransactionStatus(paymentResult.getTransactionResult());
                // Se operazione e' andata a buon fine e sono presenti i dati della ricevuta nel risultato impostiamo lo stato della transazione a signatureRequired
                if (paymentResult.getTransactionResult() == TransactionResultCode.RESULT_TRANSACTION_PERFORMED && paymentResult.isReceiptPresent() && paymentResult.getReceipt().isSignatureRequired())
                {
                    // Overrides the mapped status when the payment was performed and its receipt
                    // asks for a signature.
                    dtoMposTransactionData.transactionStatus = Enums.transactionStatus.SIGNATURE_REQUIRED;
                }
				dtoMposTransactionData.transactionResult = CL_HiCredits_EnumMappings.CreateTransactionResult(paymentResult.getTransactionResult());

				string transactionDate = paymentResult.getTransactionDate();
				string transactionTime = paymentResult.getTransactionTime();
				// The date string must be eight digits (yyyyMMdd) and the time six (HHmmss). Any
				// other format makes ParseExact throw, and then nothing below runs, including the
				// save and the recovery reset.
				dtoMposTransactionData.transactionTime = DateTime.ParseExact(transactionDate + transactionTime, "yyyyMMddHHmmss",CultureInfo.InvariantCulture);

                dtoStatus saveResult = await this.SaveTransactionWithRetry(dtoMposTransactionData);
				
                // Create notification of save status to Hi-Credits BE
                MobilePosSaveTransactionCode saveStatus = MobilePosSaveTransactionCode.SAVE_SUCCESS;
                // A null result means no answer (network error). An error flag or any status code
                // other than the string "201" means the save failed. Otherwise the save succeeded.
                if (saveResult == null)
                {
                    saveStatus = MobilePosSaveTransactionCode.SAVE_NETWORK_ERROR;
                }
                else if (saveResult.IsError() || !saveResult.statusCode.Equals("201"))
				{
                    saveStatus = MobilePosSaveTransactionCode.SAVE_FAILED;
				}

				// The recovery record is reset whatever the save outcome, because the terminal
				// result has now been handled; NotifyTransactionRecover works only from that
				// record.
				await this.transToRecover.Reset();

				// The outcome is notified before the signature check, so listeners learn the
				// result even when the library stays busy.
				this.NotifyPaymentStatus(saveStatus, paymentResult);

                // Se sono presenti i dati della ricevuta nel risultato verifichiamo se e' necessaria la firma sulla ricevuta.
                // In caso di risposta positiva settiamo il flag isSignatureRequired a true.
                // In caso di risposta negativa eseguiamo la procedura di completamento per resettare i flag di stato e rendere nuovamente disponibile all'utilizzo la libreria.
                if(paymentResult.isReceiptPresent() && paymentResult.getReceipt().isSignatureRequired()){
                    // The library stays occupied with TransactOpInProgress still set.
                    // SetTransactionCompleted is not called on this branch.
                    this.isSignatureRequired = true;
                }
                else
                {
                    this.SetTransactionCompleted();
                }
			}
		}

		private async void OnReversalCompletedEvent(object wrapper, TransactionResultEventArgs eventResult) 
		{
			logger.info("OnReversalCompletedEvent "+ eventResult);
			if((eventResult.TransactResult.getTransactionResult().Equals(TransactionResultCode.RESULT_POS_COMMUNICATION_ERROR)) || this.connErrStatus.IsError()) {
				this.SetTransactionCompleted();
			}else{
				ReversalResult reversalResult = (ReversalResult) eventResult.TransactResult;
                dtoMposTransactionDataToStoreRequest dtoMposTransactionData = GenerateNewDtoMposTransactionDataToStoreRequest();
				// A reversal that was not performed carries no card data. Only the total is taken
				// from the pending target, and if there is no target the total keeps its default
				// while still being marked as specified.
				if (!reversalResult.getTransactionResult().Equals(TransactionResultCode.RESULT_TRANSACTION_PERFORMED)){
					if(this._transactionToReverse != null)
						dtoMposTransactionData.total =  this._transactionToReverse.total;
					dtoMposTransactionData.totalSpecified = true;
				}else{
					dtoMposTransactionData.pan = reversalResult.getPan();
					dtoMposTransactionData.total = ((decimal) reversalResult.getAmount()) /100;
					dtoMposTransactionData.totalSpecified = true;
					dtoMposTransactionData.acquirerId = reversalResult.getAcquirerId();
					dtoMposTransactionData.acquirerName = reversalResult.getAcquirerName();
					dtoMposTransactionData.actionCode = reversalResult.getActionCode();
					dtoMposTransactionData.merchantId = reversalResult.getMerchantId();
					dtoMposTransactionData.stan = reversalResult.getStan();
				}
				// These fields are filled from the result for every reversal, performed or not.
				dtoMposTransactionData.posId = reversalResult.getPosId();
				dtoMposTransactionData.terminalId = reversalResult.getTerminalId();
                dtoMposTransactionData.paymentType = Enums.paymentType.CP;
				dtoMposTransactionData.paymentTypeSpecified = true;
				dtoMposTransactionData.transactionId = reversalResult.getTransactionId();
				dtoMposTransactionData.transactionStatus = CL_HiCredits_EnumMappings.CreateTransactionStatus(reversalResult.getTransactionResult());
				dtoMposTransactionData.transactionResult = CL_HiCredits_EnumMappings.CreateTransactionResult(reversalResult.getTransactionResult());

				string transactionDate = reversalResult.getTransactionDate();
				string transactionTime = reversalResult.getTransactionTime();
				dtoMposTransactionData.transactionTime = DateTime.ParseExact(transactionDate + transactionTime, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
				if(reversalResult.isReceiptPresent()){
					dtoMposTransactionData.cb2ReceiptRow =  CL_HiCredits_DataMappings.createCb2ReceiptRow(reversalResult.getReceipt());
				}
                dtoMposTransactionData.cardType = (reversalResult.getCardType().Equals(CardTypeCode.CARD_TYPE_PAGOBANCOMAT))? Enums.cardType.DEBIT : Enums.cardType.CREDIT;
				dtoMposTransactionData.cardTypeSpecified = true;
				dtoMposTransactionData.technologyType = CL_HiCredits_EnumMappings.CreateTechnologyType(reversalResult.getTechnologyType());
				dtoMposTransactionData.technologyTypeSpecified = true;
				dtoMposTransactionData.operationType = CL_HiCredits_EnumMappings.CreateOperationType(reversalResult.getOperationType());

				dtoStatus saveResult = await this.SaveTransactionWithRetry(dtoMposTransactionData);

				// Create notification of save status to Hi-Credits BE
               MobilePosSaveTransactionCode saveStatus = MobilePosSaveTransactionCode.SAVE_SUCCESS;
				if(saveResult == null){
					saveStatus = MobilePosSaveTransactionCode.SAVE_NETWORK_ERROR;
				}else if(saveResult.IsError() || !saveResult.statusCode.Equals("201")){
					saveStatus = MobilePosSaveTransactionCode.SAVE_FAILED;
				}
				
				await this.transToRecover.Reset();

				// The pending target is dropped before notifying. Reversals have no signature
				// branch, so the library is always freed.
				this._transactionToReverse = null;
				this.NotifyReversalStatus(saveStatus, reversalResult);
				this.SetTransactionCompleted();
			}
		}

        private async void OnReceiptReceptionEvent(object wrapper, ReceiptResultEventArgs e)
        {
            logger.info("OnReceiptReceptionEvent " + e);
			// The cast relies on receipt events always carrying a ServiceOperationReceipt.
			ServiceOperationReceipt receiptResult = (ServiceOperationReceipt) e.ReceiptResult;
			dtoReceipt receipt = new dtoReceipt();
			receipt.operationType = CL_HiCredits_EnumMappings.CreateOperationType(receiptResult.getOperationType());
			receipt.cb2ReceiptRow = CL_HiCredits_DataMappings.createCb2ReceiptRow(receiptResult);

            dtoStatus checkResult = await this.myClientHiCredits.SaveServiceReceipt(this._accessDataHiCredits.userid, this._accessDataHiCredits.password, receipt);
            // A null answer is ignored, and an error answer only writes to the debug output. The
            // status is never changed here.
            if (checkResult != null && checkResult.IsError())
            {
                System.Diagnostics.Debug.WriteLine("Si &egrave; verificato un errore durante il salvataggio della ricevuta service.");
            }
        }

		private async Task Configure()
		{
			logger.info("Configure");
			// Acts only while the status is POS_DA_CONFIGURARE; in any other status the task
			// completes without doing anything.
			if(this._mobilePosStatusCode == MobilePosStatusCode.POS_DA_CONFIGURARE) {
				string termId = this.clWrapper.PosId;

				dtoPosConfigurationRequest deviceInfo = new dtoPosConfigurationRequest();
				deviceInfo.infoDev = new deviceInfoType();
				// The product release, product code and software release come from three separate
				// GetPosInfo calls.
				deviceInfo.infoDev.firmwareVersion = this.clWrapper.GetPosInfo().getProductRelease();
				deviceInfo.infoDev.productName = this.clWrapper.GetPosInfo().getProductCode();
				deviceInfo.infoDev.cb2Name = this.clWrapper.GetPosInfo().getSoftwareRelease();

				dtoPosConfigurationResponse posConfiguration = await this.myClientHiCredits.GetPosConfiguration(this._accessDataHiCredits.userid, this._accessDataHiCredits.password, termId, deviceInfo);

				// A back-end error is handed to CancelConfiguration. A null answer is reported as
				// CONFIG_NETWORK_ERROR and frees the library.
				if(posConfiguration != null && posConfiguration.IsError()){
					this.CancelConfiguration (posConfiguration.errorCode);
					return;
				}else if(posConfiguration == null){
                    this.NotifyConfigurationError(MobilePosConfigErrorCode.CONFIG_NETWORK_ERROR);
					this.SetTransactionCompleted();
					return;
				}
				
				// Set on recovery
				this.NotifyAndSetStatus(MobilePosStatusCode.POS_OCCUPATO, true);
				// The record is written before the terminal is contacted, with the configuration's
				// transaction id and a total of 0. If the step is interrupted,
				// NotifyTransactionRecover finds a CONFIGURATION entry.
				await this.transToRecover.Set(posConfiguration.transactionId, 0, operationType.CONFIGURATION); 

				BankHost host = new BankHost();
                HostTransportProtocol hostProtocol = CL_HiCredits_EnumMappings.CreateHostTransportProtocol(posConfiguration.transportProtocol);
                HostConnectionType hostConnection = CL_HiCredits_EnumMappings.CreateHostConnectionType(posConfiguration.connection);

				host.setTransportProtocol(hostProtocol);
				host.setConnectionType(hostConnection);
				host.setGtId(posConfiguration.gtId);
				host.setIpAddress(posConfiguration.ipServer);
				// int.Parse throws if the back-end sends a port that is not a whole number.
				host.setTcpPort(int.Parse(posConfiguration.tcpPort));
                    
				// Sends the back-end's termid, not the PosId read into termId above.
				await this.clWrapper.Configure(posConfiguration.termid, host, posConfiguration.transactionId);
			}
		}
	}
}
