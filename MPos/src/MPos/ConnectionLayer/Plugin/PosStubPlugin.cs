/*
 * Emulates a POS device without hardware: each call answers at once or after a fixed delay with
 * canned values, while a shared PosStatus object tracks the simulated state. The constructor marks
 * the device disconnected, connectPos makes it operative after three seconds, and payment passes
 * through operation-in-progress while it blocks for transactionDuration milliseconds. init reloads
 * the last payment's idtrx from a local-storage file, and payment overwrites that file on every
 * call. Calls the emulation does not cover return null, empty values or false.
 */
using System;
using System.Threading.Tasks;
using Windows.Storage;

namespace MPos.ConnectionLayer.Plugin
{
	/**
 * <summary>PosPlugin implementation for emulating the POS behaviour.</summary>
 */

	public class PosStubPlugin : PosPlugin
	{
		private const string PERSISTENT_DATA_FILENAME = "PosStubData";
		/// <summary>
		/// Starts as NONE and changes only when payment receives amount 1, and it is never reset.
		/// For example, payment(500) gives NONE, then payment(1) gives PERFORMED, and a later
		/// payment(500) or closeSession still gives PERFORMED.
		/// </summary>
		private TransactionResultCode transactionResultCode = TransactionResultCode.RESULT_TRANSACTION_NONE;
		/// <summary>
		/// Milliseconds that payment blocks before it returns.
		/// </summary>
		private int transactionDuration = 5000; // 5 secs
		public event Delegates.ConnectionDroppedEventHandler ConnectionDroppedEvent;
		public event Delegates.DataReceivedEventHandler DataReceivedEvent;


		private Logger logger = new Logger("ConnectionLayer:PosStubPlugin");
		private PosStatus posStatus = new PosStatus();

        public PosStubPlugin()
        {
            // The emulated device stays disconnected until connectPos runs.
            posStatus.setPosStatusCode(PosStatusCode.POS_STATUS_DISCONNECTED);
        }

        public void init()
		{
			logger.info("init");
			// retrievePersistentState is async and init does not wait for it, so lastOperationId
			// may still be unset right after init returns.
			retrievePersistentState();
		}

		public async Task<bool> connectPos(DeviceIdentifier deviceIdentifier)
		{
			// Simulates pairing time. The device identifier is ignored and the result is always
			// true.
			await Task.Delay(3000);
			posStatus.setPosStatusCode(PosStatusCode.POS_STATUS_OPERATIVE);
			return true;
		}

		public ConnectionErrorCode getConnectionErrorCode()
		{
			return ConnectionErrorCode.CONNECTION_ERROR_SERVICE_NONE;
		}

		public void disconnectPos()
        {
            posStatus.setPosStatusCode(PosStatusCode.POS_STATUS_DISCONNECTED);
		}

		public string getPosSoftwareVersion()
		{
			return "";
		}

		public PosInfo getPosInfo()
		{
            var posInfo = new PosInfo();
			return posInfo;
		}

		public PosStatus getPosStatus()
		{
			// Returns the same instance each time, so a caller that holds it sees later status
			// changes.
			return posStatus;
		}

		public bool isServiceOperationReceiptPresent()
		{
			return false;
		}

		public ServiceOperationReceipt getServiceOperationReceipt()
		{
			return null;
		}

		public string getPosId()
		{
			// These are the same ids that payment and closeSession put into their results.
			return "123456";
		}

		public string getTerminalId()
		{
			return "12345678";
		}


        public void showPosMenu()
        {
        }



        public TransactionResult getLastTransactionResult(){
            return null;
        }

		public DllResult dll(string terminalId, BankHost bankHost, string idtrx)
		{
			return null;
		}

		public PaymentResult payment(int amount, string idtrx, bool onlineFlag)
		{
			logger.info("payment amount=" + amount + " idtrx=" + idtrx);

			if (amount == 1)
			{
				transactionResultCode = TransactionResultCode.RESULT_TRANSACTION_PERFORMED;
				transactionDuration = 5000;
			}

			lastOperationId = idtrx;
			lastAmount = amount;
			// The save is started but not awaited, so the file write runs alongside the wait
			// below.
			savePersistentState();

			posStatus.setPosStatusCode(PosStatusCode.POS_STATUS_OPERATION_IN_PROGRESS);

			// Blocks the calling thread for transactionDuration ms. Status reads from other
			// threads see OPERATION_IN_PROGRESS during this time.
			Task.Delay(transactionDuration).Wait();

			posStatus.setPosStatusCode(PosStatusCode.POS_STATUS_OPERATIVE);


			PaymentResult paymentResult = new PaymentResult();

			paymentResult.setPosId("123456");
			paymentResult.setTerminalId("12345678");
			paymentResult.setTransactionId("1");

			paymentResult.setTransactionResult(transactionResultCode);
			paymentResult.setTransactionDate("20130821");
			paymentResult.setTransactionTime("150000");
			paymentResult.setStan("000001");
			// lastAmount was just set to amount, so the result echoes the requested amount.
			paymentResult.setAmount(lastAmount);
			paymentResult.setPan("************3456");
			paymentResult.setCardType(CardTypeCode.CARD_TYPE_PAGOBANCOMAT);
			paymentResult.setTechnologyType(TechnologyTypeCode.TECHNOLOGY_TYPE_CONTACT_CHIP);
			paymentResult.setAcquirerId("12345678901");
			paymentResult.setAcquirerName("NOME ACQUIRER   ");
			paymentResult.setApprovalCode("123456");
			paymentResult.setMerchantId("123456789012345");

			paymentResult.setActionCode("000");
			paymentResult.setPosMessage("");

			// The receipt text is fixed and does not reflect this call's amount, date or idtrx.
			Receipt receipt = new Receipt();
			receipt.addReceiptRow(new ReceiptRow("      Gruppo Tecnico    ", 0));
			receipt.addReceiptRow(new ReceiptRow("        Acquirer 1      ", 0));
			receipt.addReceiptRow(new ReceiptRow("       PagoBANCOMAT     ", 0));
			receipt.addReceiptRow(new ReceiptRow("         ACQUISTO       ", 0));
			receipt.addReceiptRow(new ReceiptRow("  Progetto Microcircuito", 0));
			receipt.addReceiptRow(new ReceiptRow("   Piazza del Gesù, 46  ", 0));
			receipt.addReceiptRow(new ReceiptRow("       Roma Italia      ", 0));
			receipt.addReceiptRow(new ReceiptRow("     < riga bianca >    ", 0));
			receipt.addReceiptRow(new ReceiptRow("Eserc.  1020304050607080", 0));
			receipt.addReceiptRow(new ReceiptRow("A.I.I.C.     12345678910", 0));
			receipt.addReceiptRow(new ReceiptRow("Data 11/10/05  Ora 15:20", 0));
			receipt.addReceiptRow(new ReceiptRow("TML 08100001 STAN 000011", 0));
			receipt.addReceiptRow(new ReceiptRow("Mod. Online     B.C. ICC", 0));
			receipt.addReceiptRow(new ReceiptRow("AUT. 548754             ", 0));
			receipt.addReceiptRow(new ReceiptRow("     < riga bianca >    ", 0));
			receipt.addReceiptRow(new ReceiptRow("   IMPORTO  € 180,50    ", 0));
			receipt.addReceiptRow(new ReceiptRow("     < riga bianca >    ", 0));
			receipt.addReceiptRow(new ReceiptRow("   TRANSAZIONE ESEGUITA ", 0));
			receipt.addReceiptRow(new ReceiptRow("     < riga bianca >    ", 0));
			receipt.addReceiptRow(new ReceiptRow("   ARRIVEDERCI E GRAZIE ", 0));
			receipt.addReceiptRow(new ReceiptRow("     Coda scontrino\t  ", 0));
			paymentResult.setReceipt(receipt);

			return paymentResult;
		}

		public ReversalResult reversePayment(string paymentIdTrx, string idtrx)
		{
			return null;
		}


		public PosSoftwareUpdateResult posSoftwareUpdate(string updateKitFilename)
        {
            return null;
		}

		


		public CheckSoftwareUpdateResult checkSoftwareUpdate()
		{
			return null;
		}

		public CloseSessionResult closeSession()
		{
			// Status goes to in-progress and straight back to operative with no delay, so a poller
			// will normally see only OPERATIVE.
			posStatus.setPosStatusCode(PosStatusCode.POS_STATUS_OPERATION_IN_PROGRESS);
			posStatus.setPosStatusCode(PosStatusCode.POS_STATUS_OPERATIVE);
			CloseSessionResult closeSessionResult = new CloseSessionResult();
			closeSessionResult.setPosId("123456");
			closeSessionResult.setTerminalId("12345678");
			closeSessionResult.setTransactionId("1");
			closeSessionResult.setTransactionResult(transactionResultCode);
			closeSessionResult.setTransactionDate("20130821");
			closeSessionResult.setTransactionTime("150000");
			closeSessionResult.setStan("000001");
			closeSessionResult.setRemoteTotals("0000000000000100");
			return closeSessionResult;
		}

		private void sleep(int milliseconds)
		{
			// Blocks the calling thread for the given milliseconds.
			Task.Delay(milliseconds).Wait();
		}

		private async Task savePersistentState()
		{
			try
			{

				StorageFile sampleFile =
					await Windows.Storage.ApplicationData.Current.LocalFolder.CreateFileAsync(
						PERSISTENT_DATA_FILENAME, CreationCollisionOption.ReplaceExisting);

				await FileIO.WriteTextAsync(sampleFile, lastOperationId);

				logger.info("saved lastOperationId=" + lastOperationId);

			}
			catch (Exception e)
			{
				// Write failures are logged and swallowed, so payment still returns its result.
				logger.error("error by writing lastOperationId to file: " + e.Message);
			}
		}

		private async Task retrievePersistentState()
		{
			try
			{


				StorageFile file = await Windows.Storage.ApplicationData.Current.LocalFolder.GetFileAsync(PERSISTENT_DATA_FILENAME);

				lastOperationId = await FileIO.ReadTextAsync(file);

				logger.info("retrieved lastOperationId=" + lastOperationId);

			}
			catch (Exception)
			{
				// Any failure, including a missing file on first run, sets lastOperationId to null
				// and is not rethrown.
				logger.info("lastOperationId not found: set to nul");
				lastOperationId = null;
			}
		}

		/// <summary>
		/// idtrx of the most recent payment, kept across runs in PERSISTENT_DATA_FILENAME. It is
		/// null when nothing could be read.
		/// </summary>
		private string lastOperationId;
		/// <summary>
		/// Held in memory only and never written to the file.
		/// </summary>
		private int lastAmount;

		public ReversalInfoResult reverseInfoPayment()
		{
			return null;
		}



	}
}
