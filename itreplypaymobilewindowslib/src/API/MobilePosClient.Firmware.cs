/*
 * Checks for and installs POS firmware updates in two public steps that share the client's status
 * field. CheckFirmwareUpdate and StartFirmwareUpdate each refuse to run in certain states, set
 * POS_OCCUPATO while they work and then put back the state they found. Both rely on
 * DoCheckFirmwareUpdate, which asks the server first and the terminal second, and records the
 * outcome in Settings.IsNewFirmwareAvailable. When the server has the update,
 * DownloadFirmwareFileToLocalFolder writes it under FIRMWARE_FILENAME in the app's local folder,
 * and clWrapper.UpdateSoftware is then called with that same name; a completed install is
 * confirmed back through myClientHiCredits.
 */
using MPos.ConnectionLayer;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Windows.Storage;
using it.reply.pay.mobile.windows.lib.Data;
using it.reply.pay.mobile.windows.lib.Enums;
using it.reply.pay.mobile.windows.lib.Helpers;

namespace it.reply.pay.mobile.windows.lib.API
{
    public sealed partial class MobilePosClient
    {
        public async Task<MobilePosCheckUpdateResult> CheckFirmwareUpdate()
        {
            this.logger.info("CheckFirmwareUpdate");

            // POS_NON_AUTORIZZATO, POS_OCCUPATO and POS_SCONOSCIUTO are rejected before any status
            // change or network call, so a check never starts while another operation holds
            // POS_OCCUPATO.
            if (_mobilePosStatusCode == MobilePosStatusCode.POS_NON_AUTORIZZATO
                || _mobilePosStatusCode == MobilePosStatusCode.POS_OCCUPATO
                || _mobilePosStatusCode == MobilePosStatusCode.POS_SCONOSCIUTO)
            {
                return new MobilePosCheckUpdateResult(MobilePosCheckUpdateRequestCode.UPDATE_CHECK_FAILED);
            }
            else
            {
                // Saving the state first lets the method hand back exactly the status it found:
                // POS_OPERATIVO, for example, goes to POS_OCCUPATO for the check and back to
                // POS_OPERATIVO afterwards.
                var previousStatusCode = _mobilePosStatusCode;
                NotifyAndSetStatus(MobilePosStatusCode.POS_OCCUPATO, false);

                var checkUpdateRequestCode = await DoCheckFirmwareUpdate();

                NotifyAndSetStatus(previousStatusCode, false);

                return new MobilePosCheckUpdateResult(checkUpdateRequestCode);
            }
        }

        /// <summary>
        /// The server answer decides first. FAILED and NEW_UPDATE_AVAILABLE return at once, while
        /// NO_UPDATE_AVAILABLE or any other value falls through to ask the terminal through
        /// clWrapper.CheckUpdateSoftware. Every return path calls NotifyCheckSoftwareUpdateStatus
        /// once, with the code it returns. Example: the server says NO_UPDATE_AVAILABLE and the
        /// terminal reports a new update, so the flag is set false, then true, and the result is
        /// UPDATE_AVAILABLE_FROM_POS.
        /// </summary>
        private async Task<MobilePosCheckUpdateRequestCode> DoCheckFirmwareUpdate()
        {
            this.logger.info("DoCheckFirmwareUpdate");

            // These five terminal values are read from clWrapper on each call and passed in the
            // same order to every myClientHiCredits firmware request in this file; description
            // carries the software release.
            string posId = clWrapper.PosId;
            string terminalId = clWrapper.TerminalId;
            string description = clWrapper.GetPosInfo().getSoftwareRelease();
            string productCode = clWrapper.GetPosInfo().getProductCode();
            string productRelease = clWrapper.GetPosInfo().getProductRelease();

            var result = await myClientHiCredits.checkForUpdate(_accessDataHiCredits.userid, _accessDataHiCredits.password, productCode, productRelease, posId, terminalId, description);

            if (result == checkUpdateResult.FAILED)
            {
                NotifyCheckSoftwareUpdateStatus(MobilePosCheckUpdateRequestCode.UPDATE_CHECK_FAILED);
                return MobilePosCheckUpdateRequestCode.UPDATE_CHECK_FAILED;
            }
            else if (result == checkUpdateResult.NEW_UPDATE_AVAILABLE)
            {
                Settings.IsNewFirmwareAvailable = true;

                NotifyCheckSoftwareUpdateStatus(MobilePosCheckUpdateRequestCode.UPDATE_AVAILABLE_FROM_SERVER);
                return MobilePosCheckUpdateRequestCode.UPDATE_AVAILABLE_FROM_SERVER;
            }
            else if (result == checkUpdateResult.NO_UPDATE_AVAILABLE)
            {
                // Only a definite NO_UPDATE_AVAILABLE clears the flag, and the terminal check
                // below may set it again.
                Settings.IsNewFirmwareAvailable = false;
            }

            var resultCheckSoftware = await this.clWrapper.CheckUpdateSoftware();

            // A null answer from the terminal is handled like "no update" and ends in
            // UPDATE_NOT_AVAILABLE.
            if (resultCheckSoftware != null)
            {
                if (resultCheckSoftware.getResult() == CheckSoftwareUpdateResultCode.CHECK_SOFTWARE_UPDATE_RESULT_NEW_UPDATE_AVAILABLE)
                {
                    Settings.IsNewFirmwareAvailable = true;

                    NotifyCheckSoftwareUpdateStatus(MobilePosCheckUpdateRequestCode.UPDATE_AVAILABLE_FROM_POS);
                    return MobilePosCheckUpdateRequestCode.UPDATE_AVAILABLE_FROM_POS;
                }
            }

            NotifyCheckSoftwareUpdateStatus(MobilePosCheckUpdateRequestCode.UPDATE_NOT_AVAILABLE);
            return MobilePosCheckUpdateRequestCode.UPDATE_NOT_AVAILABLE;

        }


        public async Task<MobilePosDownloadUpdateResult> StartFirmwareUpdate()
        {
            this.logger.info("StartFirmwareUpdate");

            // Unlike CheckFirmwareUpdate, this method allows POS_NON_AUTORIZZATO; only
            // POS_OCCUPATO and POS_SCONOSCIUTO fail early. The previous status is restored in the
            // finally block, so it comes back even when the download, the install or the
            // confirmation throws.
            if (_mobilePosStatusCode == MobilePosStatusCode.POS_OCCUPATO
                || _mobilePosStatusCode == MobilePosStatusCode.POS_SCONOSCIUTO)
            {
                return new MobilePosDownloadUpdateResult(MobilePosDownloadUpdateRequestCode.UPDATE_FAILED);
            }
            else
            {
                var previousStatusCode = _mobilePosStatusCode;
                NotifyAndSetStatus(MobilePosStatusCode.POS_OCCUPATO, false);

                try
                {
                    var downloadUpdateRequestCode = await DoStartFirmwareUpdate();

                    if (downloadUpdateRequestCode == MobilePosDownloadUpdateRequestCode.UPDATE_DONE)
                    {
                        // Operazione di conferma update dello stato dei dati al Service 

                        string posId = clWrapper.PosId;
                        string terminalId = clWrapper.TerminalId;
                        string description = clWrapper.GetPosInfo().getSoftwareRelease();
                        string productCode = clWrapper.GetPosInfo().getProductCode();
                        string productRelease = clWrapper.GetPosInfo().getProductRelease();

                        // After the terminal reports UPDATE_DONE, the server must also accept the
                        // confirmation. If it answers false, the caller gets UPDATE_FAILED,
                        // although the terminal install has already run and
                        // Settings.IsNewFirmwareAvailable is already false.
                        var confirmDownload = await myClientHiCredits.ConfirmUpdateAsync(_accessDataHiCredits.userid, _accessDataHiCredits.password, productCode, productRelease, posId, terminalId, description);

                        if (!confirmDownload)
                        {
                            downloadUpdateRequestCode = MobilePosDownloadUpdateRequestCode.UPDATE_FAILED;
                        }
                    }

                    return new MobilePosDownloadUpdateResult(downloadUpdateRequestCode);
                }
                finally
                {
                    NotifyAndSetStatus(previousStatusCode, false);
                }
            }
        }


        /// <summary>
        /// Runs a fresh DoCheckFirmwareUpdate, so the check notification fires again and the update
        /// source decides the path. From the server, the file is downloaded first; from the
        /// terminal, the install starts directly. Each exit calls NotifySoftwareUpdateStatus once,
        /// with the code it returns.
        /// </summary>
        private async Task<MobilePosDownloadUpdateRequestCode> DoStartFirmwareUpdate()
        {
            this.logger.info("DoStartFirmwareUpdate");

            //Se non ci sono aggiornamenti disponibili, mi restituisce direttamente il relativo stato.
            var checkFirmwareUpdateResult = await DoCheckFirmwareUpdate();

            switch (checkFirmwareUpdateResult)
            {
                case MobilePosCheckUpdateRequestCode.UPDATE_NOT_AVAILABLE:
                    NotifySoftwareUpdateStatus(MobilePosDownloadUpdateRequestCode.UPDATE_NOT_AVAILABLE);
                    return MobilePosDownloadUpdateRequestCode.UPDATE_NOT_AVAILABLE;

                case MobilePosCheckUpdateRequestCode.UPDATE_CHECK_FAILED:
                    NotifySoftwareUpdateStatus(MobilePosDownloadUpdateRequestCode.UPDATE_FAILED);
                    return MobilePosDownloadUpdateRequestCode.UPDATE_FAILED;

                case MobilePosCheckUpdateRequestCode.UPDATE_AVAILABLE_FROM_SERVER:
                    var downloadFilesResult = await DownloadFirmwareFileToLocalFolder(FIRMWARE_FILENAME);

                    if (downloadFilesResult == false)
                    {
                        NotifySoftwareUpdateStatus(MobilePosDownloadUpdateRequestCode.UPDATE_FAILED);
                        return MobilePosDownloadUpdateRequestCode.UPDATE_FAILED;
                    }
                    break;

                case MobilePosCheckUpdateRequestCode.UPDATE_AVAILABLE_FROM_POS:
                    break;

                // Any check code not named above is treated as a failure.
                default:
                    NotifySoftwareUpdateStatus(MobilePosDownloadUpdateRequestCode.UPDATE_FAILED);
                    return MobilePosDownloadUpdateRequestCode.UPDATE_FAILED;
            }

            // The server path and the terminal path both reach this call with the same
            // FIRMWARE_FILENAME; on the terminal path this method writes no file.
            var result = await this.clWrapper.UpdateSoftware(FIRMWARE_FILENAME);

            // A null result is handled like an explicit POS_SOFTWARE_UPDATE_RESULT_FAILED. Any
            // other result code counts as done and clears the availability flag.
            if (result == null || result.getResult() == PosSoftwareUpdateResultCode.POS_SOFTWARE_UPDATE_RESULT_FAILED)
            {
                NotifySoftwareUpdateStatus(MobilePosDownloadUpdateRequestCode.UPDATE_FAILED);
                return MobilePosDownloadUpdateRequestCode.UPDATE_FAILED;
            }

            Settings.IsNewFirmwareAvailable = false;
            NotifySoftwareUpdateStatus(MobilePosDownloadUpdateRequestCode.UPDATE_DONE);
            return MobilePosDownloadUpdateRequestCode.UPDATE_DONE;
        }

        /// <summary>
        /// Returns false only when the server gave no content; file system exceptions are not
        /// caught here and propagate to StartFirmwareUpdate. ReplaceExisting means a kit left by an
        /// earlier download is overwritten rather than causing a name collision.
        /// </summary>
        private async Task<bool> DownloadFirmwareFileToLocalFolder(string aFilename)
        {
            this.logger.info("DownloadFirmwareUpdate");

            string posId = clWrapper.PosId;
            string terminalId = clWrapper.TerminalId;
            string description = clWrapper.GetPosInfo().getSoftwareRelease();
            string productCode = clWrapper.GetPosInfo().getProductCode();
            string productRelease = clWrapper.GetPosInfo().getProductRelease();

            var responseContent = await this.myClientHiCredits.DownloadValoriSwAsync(this._accessDataHiCredits.userid, this._accessDataHiCredits.password, productCode, productRelease, posId, terminalId, description);

            if (responseContent != null)
            {
                //create file in the local folder, where the connection layer reads the update kit
                StorageFile file = await ApplicationData.Current.LocalFolder.CreateFileAsync(aFilename, CreationCollisionOption.ReplaceExisting);

                //write to file
                using (Stream stream = await file.OpenStreamForWriteAsync())
                using (var binaryWriter = new BinaryWriter(stream))
                {
                    // The nested using blocks dispose the writer and the stream, flushing the
                    // content to the file before true is returned.
                    binaryWriter.Write(responseContent);
                }

                return true;
            }

            return false;
        }
    }
}
