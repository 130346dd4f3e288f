// The example's terminal calls: the connection layer wrapper's own calls and the firmware update.
using System;
using System.Threading.Tasks;
using it.reply.pay.mobile.windows.lib.API;

static class TerminalCalls
{
    public static async Task Run(MobilePosClient client)
    {
        var pos = client.ConnectionLayerWrapper;
        var info = pos.GetPosInfo();
        Console.WriteLine("PosId " + pos.PosId + ", TerminalId " + pos.TerminalId + ", PosSoftwareVersion " + pos.PosSoftwareVersion +
                          ", ConnectionLayerSoftwareVersion " + pos.ConnectionLayerSoftwareVersion);
        Console.WriteLine("GetPosInfo: product " + info.getProductCode() + " release " + info.getProductRelease() + " software " + info.getSoftwareRelease());
        var last = pos.GetLastTransactionResult();
        // last and reversal may be null, so every getter is reached null-conditionally.
        Console.WriteLine("GetLastTransactionResult: " + last?.getOperationType() + " " + last?.getTransactionId() + " " + last?.getTransactionResult());
        var reversal = await pos.GetReverseInfoResult();
        Console.WriteLine("GetReverseInfoResult: " + reversal?.getTransactionResult() + " stan " + reversal?.getStan() + " amount " + reversal?.Amount);
        pos.ShowPosMenu();
        // The ?? applies to the whole chain, so a null CloseSession result prints nothing to
        // close.
        Console.WriteLine("ShowPosMenu sent; CloseSession: " + ((await pos.CloseSession())?.getTransactionResult().ToString() ?? "nothing to close"));

        // The handlers are attached before the firmware calls, so events raised during them are
        // printed; they stay attached for the rest of the run.
        client.MobilePosCheckSofwareUpdateEvent += r => Console.WriteLine("  firmware check event: " + r.Code);
        client.MobilePosSofwareUpdateEvent += r => Console.WriteLine("  firmware update event: " + r.Code);
        Console.WriteLine("CheckFirmwareUpdate: " + (await client.CheckFirmwareUpdate()).Code + ", IsNewFirmwareAvailable " + client.IsNewFirmwareAvailable);
        // The product release is read again after the update to show the terminal's release; the
        // second StartFirmwareUpdate shows the answer to a repeated call.
        Console.WriteLine("StartFirmwareUpdate: " + (await client.StartFirmwareUpdate()).Code + ", IsNewFirmwareAvailable " + client.IsNewFirmwareAvailable +
                          ", terminal release " + pos.GetPosInfo().getProductRelease());
        Console.WriteLine("StartFirmwareUpdate again: " + (await client.StartFirmwareUpdate()).Code);
    }
}
