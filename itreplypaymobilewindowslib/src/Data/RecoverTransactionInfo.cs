/*
 * Keeps the id, total and operation of the last started transaction so it can be recovered after
 * an interruption, and mirrors them to "transactionActive.txt" in the given folder as three lines.
 * Set, Reset and FinishRecovering change the fields under a lock and then rewrite the file, and
 * ReadFromFile restores them at startup. CheckActivateRecover lets one caller claim the recovery,
 * IsToRecover matches incoming ids against the stored one, and FinishRecovering clears both the
 * data and the claim.
 */
using it.reply.pay.mobile.windows.lib.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.Storage;

namespace it.reply.pay.mobile.windows.lib.Data
{
    public class RecoverTransactionInfo
    {
        public string LastNewTransactionId { get; set; }
        public int LastNewTransactionTotal { get; set; }
        public operationType? Operation { get; set; }

        /// <summary>
        /// The file is always replaced as a whole, never appended to.
        /// </summary>
        private string filenameTrID = "transactionActive.txt";
        StorageFolder folder;
        /// <summary>
        /// This lock is static, so it is shared by every instance, not just this one.
        /// </summary>
        private static readonly Object recover_synch = new Object();
        /// <summary>
        /// Set by CheckActivateRecover and cleared only by FinishRecovering, so Reset alone does
        /// not release a claimed recovery.
        /// </summary>
        private bool recovering = false;

        public RecoverTransactionInfo(StorageFolder storageFolder)
        {
            this.folder = storageFolder;
            LastNewTransactionId = null;
            LastNewTransactionTotal = 0;
            Operation = null;
        }

        private void ResetValue()
        {
            this.LastNewTransactionId = null;
            this.LastNewTransactionTotal = 0;
            this.Operation = null;
        }

        /// <summary>
        /// Returns true to just one caller per pending transaction; later calls get false until
        /// FinishRecovering runs.
        /// </summary>
        public bool CheckActivateRecover()
        {
            lock (recover_synch)
            {
                if (LastNewTransactionId != null && !recovering)
                {
                    recovering = true;
                    return true;
                }
                return false;
            }
        }

        public bool IsToRecover(string id)
        {
            lock (recover_synch)
            {
                // Leading zeros are stripped from the incoming id only, so "000123" matches a
                // stored "123", but a stored "0123" never matches.
                if (LastNewTransactionId.Equals(id.TrimStart('0')))
                    return true;
                else
                    return false;
            }
        }

        public async Task FinishRecovering()
        {
            lock (recover_synch)
            {
                ResetValue();
                this.recovering = false;
            }
            // The file is written after the lock is released, so it may capture values from a
            // concurrent Set or Reset.
            await SaveOnFile();
        }

        public async Task Set(string id, int total, operationType? op)
        {
            lock (recover_synch)
            {
                LastNewTransactionId = id;
                LastNewTransactionTotal = total;
                this.Operation = op;
            }
            await SaveOnFile();
        }

        public async Task Reset()
        {
            lock (recover_synch)
            {
                ResetValue();
            }
            await SaveOnFile();
        }

        public async Task SaveOnFile()
        {
            try
            {
                // With a null folder the state lives only in memory.
                if (folder != null)
                {
                    StorageFile file = await folder.CreateFileAsync(filenameTrID, CreationCollisionOption.ReplaceExisting);

                    if (LastNewTransactionId != null)
                    {
                        List<string> data = new List<string>();
                        data.Add(LastNewTransactionId);
                        data.Add(LastNewTransactionTotal.ToString());
                        // A null operation is written as an empty line, which CreateOperationType
                        // reads back as null.
                        data.Add(Operation?.ToString() ?? String.Empty);
                        await FileIO.WriteLinesAsync(file, data);
                    }
                    else
                    {
                        // An empty file reads back as fewer than three lines, so ReadFromFile
                        // treats it as nothing to recover.
                        await FileIO.WriteTextAsync(file, string.Empty);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        public async Task<bool> ReadFromFile()
        {
            if (folder == null)
                return false;

            try
            {
                StorageFile file = await folder.GetFileAsync(filenameTrID);

                var read = await FileIO.ReadLinesAsync(file);

                // Any other line count leaves the fields untouched and returns false.
                if (read.Count == 3)
                {
                    this.LastNewTransactionId = read.ElementAt(0);
                    // If parsing throws here, the id already assigned keeps its new value while
                    // the method returns false.
                    this.LastNewTransactionTotal = Convert.ToInt32(read.ElementAt(1));
                    this.Operation = CreateOperationType(read.ElementAt(2));
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Compares against each enum name exactly, including case; unknown text yields null.
        /// </summary>
        private operationType? CreateOperationType(string op)
        {
            if (op.Equals(operationType.PAYMENT.ToString()))
                return operationType.PAYMENT;
            if (op.Equals(operationType.REVERSAL.ToString()))
                return operationType.REVERSAL;
            if (op.Equals(operationType.CONFIGURATION.ToString()))
                return operationType.CONFIGURATION;
            if (op.Equals(operationType.VOID.ToString()))
                return operationType.VOID;
            if (op.Equals(operationType.SALE.ToString()))
                return operationType.SALE;
            if (op.Equals(operationType.REFUND.ToString()))
                return operationType.REFUND;
            if (op.Equals(operationType.PREAUTH.ToString()))
                return operationType.PREAUTH;
            if (op.Equals(operationType.AUTHCOMP_ZERO.ToString()))
                return operationType.AUTHCOMP_ZERO;

            return null;
        }

    }
}
