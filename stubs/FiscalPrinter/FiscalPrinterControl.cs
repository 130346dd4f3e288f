// Stand-in for the fiscal printer's ActiveX control (MelreRa.MivolixFPControl) together with the printer
// behind it, a device that is not on this machine. It implements the control's interface as a plain
// object: it keeps what is set, answers 0 for success, keeps the link (serial, USB or TCP) open or closed
// and a fiscal receipt in progress, and raises FPError for a printer command while the link is closed.
// Members not needed for that answer 0 (or give back the stored value) and print nothing.
using MelreRa;

namespace FiscalPrinter
{
    public class FiscalPrinterControl : _MivolixFPControl, __MivolixFPControl_Event
    {
        // Error codes raised through FPError (errorLevel 1: the command was refused).
        public const int LinkClosed = 1, NoReceipt = 2, ReceiptOpen = 3, NotPaid = 4;

        public event __MivolixFPControl_FPErrorEventHandler FPError;

        private string link;          // "COM", "USB" or "TCP" while open, else null
        private int handle;           // number of the last TCP link opened
        private bool inReceipt;
        private decimal paid, dailyTotal;

        // A printer command: 0 when it may run, else the error code that FPError's handlers leave.
        private short Op(bool receipt = false)
        {
            if (link == null) return Error(LinkClosed);
            if (receipt != inReceipt) return Error(receipt ? NoReceipt : ReceiptOpen);
            return 0;
        }

        private short Error(int code)
        {
            short level = 1;
            FPError?.Invoke(ref level, ref code);
            LastEERR = (short)code;
            return (short)code;
        }

        public string GetLastErrorDescription(short errorLevel, int errorCode) =>
            errorCode == LinkClosed ? "link closed" : errorCode == NoReceipt ? "no receipt open" :
            errorCode == ReceiptOpen ? "receipt in progress" : errorCode == NotPaid ? "receipt not paid" : "error " + errorCode;

        // Link
        public void PortOpen() => link = "COM";
        public void PortClose() => link = link == "COM" ? null : link;
        public bool PortIsOpen() => link == "COM";
        public int UsbOpen() { link = "USB"; return 0; }
        public int UsbClose() { link = link == "USB" ? null : link; return 0; }
        public bool UsbIsOpen() => link == "USB";
        public int socketOpen() { link = "TCP"; handle++; return 0; }
        public int SocketClose() { link = link == "TCP" ? null : link; return 0; }
        public bool socketIsOpen(ref int handleSocket) { handleSocket = link == "TCP" ? handle : 0; return link == "TCP"; }

        // Fiscal receipt: begin, sale lines, subtotal, payments, end (or void); Z report closes the day.
        private short Begin()
        {
            short r = Op();
            if (r == 0) { inReceipt = true; paid = 0; LastSubT = 0; LastRim = 0; LastRest = 0; }
            return r;
        }

        private short Sale(float quantity, decimal price, short departmentCode, short priceKind, string productCode)
        {
            short r = Op(true);
            if (r != 0) return r;
            LastQta = quantity; LastPre = price; LastRep = departmentCode; LastTipoPre = priceKind; LastCodProd = productCode;
            LastImp = price * (decimal)quantity;
            LastSubT += LastImp;
            LastRim = LastSubT - paid;
            return 0;
        }

        private short Pay(decimal amount)
        {
            short r = Op(true);
            if (r != 0) return r;
            paid += amount;
            LastRim = paid < LastSubT ? LastSubT - paid : 0;
            LastRest = paid > LastSubT ? paid - LastSubT : 0;
            return 0;
        }

        private short End()
        {
            short r = Op(true);
            if (r == 0 && paid < LastSubT) r = Error(NotPaid);
            if (r != 0) return r;
            inReceipt = false;
            LastNumSF++;
            dailyTotal += LastSubT;
            LastTotFisc = dailyTotal;
            return 0;
        }

        private short Void()
        {
            short r = Op(true);
            if (r == 0) inReceipt = false;
            return r;
        }

        private short ZReport()
        {
            short r = Op();
            if (r == 0) { LastTotFisc = dailyTotal; dailyTotal = 0; LastNumAzzeramenti++; }
            return r;
        }

        public short opApriScontrinoFiscale(short operatorCode) => Begin();
        public short BeginFiscalReceipt(short operatorCode) => Begin();
        public short opReparto(short operatorCode, string description20, decimal price, short departmentCode, short priceKind, string productCode) => Sale(1, price, departmentCode, priceKind, productCode);
        public short opRepartoQInt(short operatorCode, string description20, short intQuantity, decimal price, short departmentCode, short priceKind, string productCode) => Sale(intQuantity, price, departmentCode, priceKind, productCode);
        public short opRepartoQDec(short operatorCode, string description20, float quantity, decimal price, short departmentCode, short priceKind, string productCode) => Sale(quantity, price, departmentCode, priceKind, productCode);
        public short opRepartoLight(short operatorCode, float quantity, string description32, decimal price, short departmentCode, enumEPS_ALIGNLIGHT textAlignment) => Sale(quantity, price, departmentCode, 1, "");
        public short PrintRecItem(short operatorCode, float quantity, string description32, decimal price, short departmentCode, enumEPS_ALIGNLIGHT textAlignment) => Sale(quantity, price, departmentCode, 1, "");
        public short opSubTot(short operatorCode) => Op(true);
        public short PrintRecSubtotal(short operatorCode, enumTipoStampaVisSubTotale typePrint, string spareWord) => Op(true);
        public short opContante(short operatorCode, decimal importo) => Pay(importo);
        public short PrintRecTotal(short operatorCode, string description32, decimal amount, enumPAYMENT_TYPE typePayment, short indexPayment, enumEPS_ALIGNLIGHT textAlignment) => Pay(amount);
        public short opPaymentLight(short operatorCode, string description32, decimal amount, enumPAYMENT_TYPE typePayment, short indexPayment, short textAlignment) => Pay(amount);
        public short opChiudiScontrinoFiscale(short operatorCode) => End();
        public short CloseFiscalReceipt(short operatorCode) => End();
        public short opVoidTot(short operatorCode) => Void();
        public short PrintRecVoid(short operatorCode) => Void();
        public short opZChiusuraFisc(short operatorCode) => ZReport();
        public short PrintZReport(short operatorCode) => ZReport();

        // Settings and the Last* values that the printer reports.
        public string Settings { get; set; }
        public short COMPORT { get; set; }
        public enumEPS_EUROSETTINGS EuroSettings { get; set; }
        public short LastEERR { get; set; }
        public short LastOP { get; set; }
        public short LastOPCode { get; set; }
        public string LastCodProd { get; set; }
        public float LastQta { get; set; }
        public short LastTipoPre { get; set; }
        public decimal LastPre { get; set; }
        public decimal LastImp { get; set; }
        public decimal LastImportoValuta { get; set; }
        public short LastRep { get; set; }
        public decimal LastSubT { get; set; }
        public float LastPerc { get; set; }
        public decimal LastTotFisc { get; set; }
        public decimal LastTotNFisc { get; set; }
        public short LastGG { get; set; }
        public short LastMM { get; set; }
        public decimal LastNettoPrecedente { get; set; }
        public short LastAA { get; set; }
        public short LastHH { get; set; }
        public short LastMin { get; set; }
        public System.DateTime LastDate { get; set; }
        public int LastNumSF { get; set; }
        public int LastNumSNF { get; set; }
        public decimal LastRim { get; set; }
        public decimal LastRest { get; set; }
        public short LastCC { get; set; }
        public short LastNumTick { get; set; }
        public short LastNValuta { get; set; }
        public decimal LastSubTotFisc { get; set; }
        public decimal LastSubTotNFisc { get; set; }
        public short LastNReparto { get; set; }
        public string LastDescReparto { get; set; }
        public decimal LastPrezzo1 { get; set; }
        public decimal LastPrezzo2 { get; set; }
        public decimal LastPrezzo3 { get; set; }
        public short LastItem { get; set; }
        public short LastNTassaRep { get; set; }
        public decimal LastLimite { get; set; }
        public short LastGruppoStampa { get; set; }
        public short LastSuperGruppoMerceologico { get; set; }
        public string LastUMFattura { get; set; }
        public short LastNTassa { get; set; }
        public float LastAliquota { get; set; }
        public float LastPercReparto { get; set; }
        public short LastNCartaCC { get; set; }
        public string LastDescCartaCC { get; set; }
        public short LastNTipoTicket { get; set; }
        public string LastDescTicket { get; set; }
        public decimal LastValoreTicket { get; set; }
        public string LastDescValuta { get; set; }
        public double LastValoreValuta { get; set; }
        public short LastNumeroOperatore { get; set; }
        public string LastDescOpr { get; set; }
        public short LastCodOprSegr { get; set; }
        public float LastPerOpr { get; set; }
        public short LastNumFlag { get; set; }
        public short LastFlag { get; set; }
        public short LastNumConf { get; set; }
        public short LastConf { get; set; }
        public short LastNumRiga { get; set; }
        public short LastTipoStampa { get; set; }
        public int LastMatrFisc { get; set; }
        public short Major { get; set; }
        public short Minor { get; set; }
        public short Revision { get; set; }
        public short LastNContanteDesc { get; set; }
        public string LastDescContante { get; set; }
        public short LastNumFatt { get; set; }
        public short LastNRigheFatt { get; set; }
        public short LastNRigheBiancheFatt { get; set; }
        public bool LastStampaIntestazione { get; set; }
        public string LastDescEsenzione { get; set; }
        public int LastNum { get; set; }
        public short LastParametroDaLeggere { get; set; }
        public short LastDatoLetto { get; set; }
        public int LastTotalePezziLetti { get; set; }
        public decimal LastTotaleImportiLetti { get; set; }
        public int LastTotaleConteggiLetti { get; set; }
        public decimal LastImponibileLetto { get; set; }
        public double LastTotalePezziRepartoLetti { get; set; }
        public string LastModel { get; set; }
        public string LastOEM { get; set; }
        public string LastMatrFiscExtended { get; set; }
        public bool LastTotAC { get; set; }
        public string LastCPUsw { get; set; }
        public string LastMFsw { get; set; }
        public string LastState { get; set; }
        public int LastNS { get; set; }
        public int LastNR { get; set; }
        public string LastDGFE { get; set; }
        public bool Retry { get; set; }
        public bool OCXBusy { get; set; }
        public short TimeoutOP { get; set; }
        public short TimeoutACK { get; set; }
        public short LastTimeoutOP { get; set; }
        public short LastTimeoutACK { get; set; }
        public string ExtendedLicenseGraphic { get; set; }
        public string ExtendedLicenseTicketing { get; set; }
        public decimal LastGranTotale { get; set; }
        public int LastNumAzzeramenti { get; set; }
        public short LastDGFEState { get; set; }
        public short LastDGFEUtil { get; set; }
        public short LastDGFENum { get; set; }
        public bool LastIsPaymentLightGlobal { get; set; }
        public string LastDescrRigaIntestazione { get; set; }
        public short LastCodPLU { get; set; }
        public string LastDescPLU { get; set; }
        public decimal LastPrice1PLU { get; set; }
        public decimal LastPrice2PLU { get; set; }
        public decimal LastPrice3PLU { get; set; }
        public short LastNRepPLU { get; set; }
        public string LastBarcodePLU { get; set; }
        public short LastNKey { get; set; }
        public enumSubRim LastTipoRichiestaSubTotal { get; set; }
        public decimal LastSubRim { get; set; }
        public double LastTotItemPLU { get; set; }
        public decimal LastTotAmountPLU { get; set; }
        public short LastNumPromo { get; set; }
        public enumEPS_PROMO_TYPE LastTypePromo { get; set; }
        public short LastCodKeyPromo { get; set; }
        public string LastBarcodePromo { get; set; }
        public string LastDescPromo { get; set; }
        public decimal LastPricePromo { get; set; }
        public short LastNRepPromo { get; set; }
        public short LastCodPLUPromo { get; set; }
        public enumEPS_COMM_MODALITY COMM_Modality { get; set; }
        public string RemotePrinterIPAddress { get; set; }
        public short RemotePrinterTCPPortNumber { get; set; }
        public short LastPS2Key { get; set; }
        public short LastPS2Fun { get; set; }
        public short LastTotOp1 { get; set; }
        public decimal LastTotImp1 { get; set; }
        public short LastTotOp2 { get; set; }
        public decimal LastTotImp2 { get; set; }
        public short TCPConnTimeOut { get; set; }
        public string ExtendedLicenseProgramming { get; set; }
        public decimal LastGranTotaleNoteDiCredito { get; set; }
        public decimal LastImportoContanteDesc { get; set; }
        public int INVALID_SOCKET { get; set; }
        public System.DateTime LastDatePeriodicalCheck { get; set; }
        public bool LastMaintenanceCounterReset { get; set; }
        public enum_EPS_MAINTENANCE_COUNTER LastMaintenanceCounterType { get; set; }
        public int LastMaintenanceCounterValue { get; set; }
        public enum_EPS_MEMORY_DUMP LastMemoryDumpType { get; set; }
        public string LastMemoryDumpHexInitAddressToRead { get; set; }
        public short LastMemoryDumpBytesToRead { get; set; }
        public string LastMemoryDump { get; set; }
        public short LastFiscalDocNumber { get; set; }
        public short LastFiscalDocNumberOfLines { get; set; }
        public short LastFiscalDocNumberOfHeaderLines { get; set; }
        public bool LastFiscalDocPrintHeader { get; set; }
        public bool LastFiscalDocDefaultPrintFiscalDoc { get; set; }
        public short LastTrailerLineNumber { get; set; }
        public string LastTrailerLineDescription { get; set; }
        public string LastFSN { get; set; }
        public string LastAPPROVAL { get; set; }
        public string LastAREAID { get; set; }
        public short LastSec { get; set; }
        public short LastZReportNumber { get; set; }
        public short LastTicketNumber { get; set; }
        public short LastDocType { get; set; }
        public short LastRowFont { get; set; }
        public short LastOperationType { get; set; }
        public short LastEJRowNumber { get; set; }
        public System.DateTime LastTimeStamp { get; set; }
        public string LastFMData { get; set; }
        public string LastReportData { get; set; }
        public bool OEMStringConversion { get; set; }
        public short LastForeignCurrencyCode { get; set; }
        public string LastForeignCurrencyDescription { get; set; }
        public double LastForeignCurrencyChangeRate { get; set; }
        public short LastNCategoryPLU { get; set; }
        public enumEPS_OPERATING_MODE OPERATING_Mode { get; set; }
        public string LastRxDataInClientServerMode { get; set; }
        public short LastNCategory { get; set; }
        public string LastDescCategory { get; set; }
        public short LastGrandTotalCode { get; set; }
        public int LastInvoiceStartNumber { get; set; }
        public int LastInvoiceEndNumber { get; set; }
        public int LastTotalDocumentClassI { get; set; }
        public int LastTotalDocumentClassIII { get; set; }
        public decimal LastAmountFromScale { get; set; }
        public int LastWeightFromScale { get; set; }
        public decimal LastTotalDiscountDep { get; set; }
        public decimal LastTotalDiscountSubtotal { get; set; }
        public int LastTotalItemRead { get; set; }
        public decimal LastTotalGrossAmount { get; set; }
        public decimal LastTotalVatAmount { get; set; }
        public decimal LastTotalAmountRead { get; set; }
        public string LastPrinterModel { get; set; }
        public string LastPrinterVersion { get; set; }
        public string LastPrinterCountry { get; set; }
        public string LastPrFontCodePage { get; set; }
        public string LastEjFontCodePage { get; set; }
        public string LastKernelVersion { get; set; }
        public string LastFiscalEngineVersion { get; set; }
        public string LastConfigurationCode { get; set; }
        public string LastCustomizationCode { get; set; }
        public string LastCountryDependentField { get; set; }
        public short LastDGFESize { get; set; }
        public string LastParameter { get; set; }
        public string LastIndex { get; set; }
        public string LastConfigAndStatus { get; set; }
        public string LastRxFrameInDirectIoMode { get; set; }
        public short LastLanParameter { get; set; }
        public short LastIpVersion { get; set; }
        public string LastLanParameterValue { get; set; }
        public short LastEmailParameter { get; set; }
        public string LastEmailParameterValue { get; set; }
        public string LastDescrMessage { get; set; }
        public short LastTipoRiga { get; set; }
        public string UsbPrinterId { get; set; }
        public short UsbAddress { get; set; }
        public short PortNumber { get; set; }
        public short LastScoSicuroParameter { get; set; }
        public string LastScoSicuroParameterValue { get; set; }
        public short LastReceiptImageParameter { get; set; }
        public string LastReceiptImageParameterValue { get; set; }
        public string LastDescrSuffPrefNumFatture { get; set; }
        public short LastDescrSuffPrefNumFatturePos { get; set; }

        // Other printer commands: refused on a closed link, else 0.
        public short checkAvailabilityReceiptImage(short a, string b) => Op();
        public short sendReceiptImage(short a, string b) => Op();
        public short GetPLUExt(short a, string b) => Op();
        public short GetPLUPriceExt(short a, string b) => Op();
        public short GetPrintResetPluTotalsExt(short a, short b, short c, string d) => Op();
        public short BeginFiscalDocument(short a, decimal b, short c, string d) => Op();
        public short PrintTotalAmountFiscalDocument(short a, string b) => Op();
        public short EndFiscalDocument(short a, bool b, string c) => Op();
        public short BeginInsertion(short a, int b, string c) => Op();
        public short EndInsertion(short a, string b) => Op();
        public short BeginRemoval(short a, int b, string c) => Op();
        public short EndRemoval(short a, string b) => Op();
        public short GetPLU(short a) => Op();
        public short SetVatTable(short a, float b) => Op();
        public short GetVatTable(short a) => Op();
        public short SetFlags(short a, short b) => Op();
        public short GetFlags(short a) => Op();
        public short SetConfigurazion(short a, short b) => Op();
        public short GetConfigurazion(short a) => Op();
        public short SetHeaderFont(short a, short b) => Op();
        public short GetHeaderFont(short a) => Op();
        public short PrintRecAdjustmentVoid(short a, string b, decimal c, short d, short e, enum_EPS_DISPLAY_ALIGNMENT f) => Op();
        public short PrintRecTotalVoid(short a, string b, decimal c, enumPAYMENT_TYPE d, short e, enum_EPS_DISPLAY_ALIGNMENT f) => Op();
        public short PrinterStatus(short a) => Op();
        public short PrinterReset(short a) => Op();
        public short DisplayText(short a, string b, short c, short d) => Op();
        public short EJStatus(short a) => Op();
        public short Get_PrintEJData(short a, enumTipologiaRichiestaDGFE b, enumTipologiaScontrinoDGFE c, short d, short e, short f, short g, short h, short i, bool j) => Op();
        public short EJFormat(short a) => Op();
        public short OpenDrawer(short a) => Op();
        public short DisableKeyboard(short a) => Op();
        public short EnableKeyboard(short a) => Op();
        public short GetDailyData(short a, short b) => Op();
        public short GetHistoricData(short a, short b) => Op();
        public short ReadGranTotal() => Op();
        public short PrintZReport_FinancialData(short a) => Op();
        public short PrintFMReportByNumber(short a, short b, short c) => Op();
        public short PrintFMReportByDate(short a, short b, short c, short d, short e, short f, short g) => Op();
        public short PrintFMReportSummingByDate(short a, short b, short c, short d, short e, short f, short g) => Op();
        public short PrintFMReportAll(short a) => Op();
        public short SetHeaderLine(short a, string b) => Op();
        public short GetHeaderLine(short a) => Op();
        public short SetFiscalManufacturingSerialNumber(short a, string b, string c) => Op();
        public short GetFiscalManufacturingSerialNumber(short a) => Op();
        public short SetFiscalSerialNumber(short a, string b, string c, string d, string e) => Op();
        public short GetFiscalSerialNumber(short a) => Op();
        public short Get_PrintReport(short a, enum_EPS_REPORT b, short c, short d, string e, bool f) => Op();
        public short Get_PrintFMReport(short a, enum_EPS_FM_REPORT b, short c, short d, short e, short f, short g, short h, short i, short j, short k, short l, bool m) => Op();
        public short Get_PrintEJReport(short a, enum_EPS_DGFE_REPORT b, short c, short d, short e, short f, short g, short h, short i, short j, short k, short l, short m, short n, short o, short p, short q, short r, short s, short t, bool u) => Op();
        public short SetDate(short a, short b, short c, short d, short e) => Op();
        public short GetDate() => Op();
        public short SetDepartment(short a, string b, decimal c, decimal d, decimal e, short f, short g, decimal h, short i, short j, string k) => Op();
        public short GetDepartment(short a) => Op();
        public short SetPLU(short a, string b, decimal c, decimal d, decimal e, short f, string g) => Op();
        public short opMemoryDump(enum_EPS_MEMORY_DUMP a, string b, short c) => Op();
        public short opBeginFiscalDocument(short a, decimal b, short c, string d) => Op();
        public short opPrintTotalAmountFiscalDocument(short a, string b) => Op();
        public short opEndFiscalDocument(short a, bool b, string c) => Op();
        public short SetInvoiceParameters(short a, short b, short c, bool d, string e) => Op();
        public short SetFiscalDocParameters(short a, short b, short c, bool d, bool e) => Op();
        public short SetInvoiceManagement(short a, short b, short c, decimal d, short e, decimal f, string g, string h) => Op();
        public short FiscalDocumentRecord(short a, short b, decimal c, decimal d, decimal e, decimal f, decimal g, decimal h, decimal i, decimal j, decimal k, decimal l, decimal m, decimal n, decimal o, short p, string q) => Op();
        public short SetInvoiceTrailerLine(short a, string b) => Op();
        public short GetInvoiceTrailerLine(short a) => Op();
        public short opReadMaintenanceCounter(enum_EPS_MAINTENANCE_COUNTER a, bool b) => Op();
        public short GetInvoiceParameters() => Op();
        public short GetFiscalDocParameters() => Op();
        public short opAssegnoUscite(short a, decimal b) => Op();
        public short opXTotRepGior(short a, short b) => Op();
        public short opXTotRepPer(short a, short b) => Op();
        public short opZTotFinGior(short a) => Op();
        public short opZTotOreGior(short a) => Op();
        public short opZTotOprGior(short a, short b) => Op();
        public short opZTotFinPer(short a) => Op();
        public short opZTotOrePer(short a) => Op();
        public short opZTotOprPer(short a, short b) => Op();
        public short opZFiscMem(short a) => Op();
        public short opReadReparto(short a) => Op();
        public short opReadTassa(short a) => Op();
        public short opReadTicket(short a) => Op();
        public short opReadValuta(short a) => Op();
        public short opReadTipoRigaInt(short a) => Op();
        public short opRepartoPercPlus(short a, float b) => Op();
        public short opRepartoPercMinus(short a, float b) => Op();
        public short opRepartoStorno(short a, string b, decimal c, short d, short e, string f) => Op();
        public short opRepartoStornoQDec(short a, string b, float c, decimal d, short e, short f, string g) => Op();
        public short opRepartoStornoQInt(short a, string b, short c, decimal d, short e, short f, string g) => Op();
        public short opRepartoReso(short a, string b, decimal c, short d, short e, string f) => Op();
        public short opRepartoResoQInt(short a, string b, short c, decimal d, short e, short f, string g) => Op();
        public short opRepartoResoQDec(short a, string b, float c, decimal d, ref short e, short f, string g) => Op();
        public short opRiavvioStampaDaFineCarta(short a) => Op();
        public short opRigheAgg(short a, short b, string c) => Op();
        public short opRistampaScontr(short a) => Op();
        public short opSBloccoTastiera(short a) => Op();
        public short opSubTotAbbuono(short a, decimal b) => Op();
        public short opSubTotPercPlus(short a, float b) => Op();
        public short opSubTotPercMinus(short a, float b) => Op();
        public short opTicket(short a, short b, decimal c) => Op();
        public short opXTotFinGior(short a) => Op();
        public short opXTotFinPer(short a) => Op();
        public short opXTotOprGior(short a, short b) => Op();
        public short opXTotOprPer(short a, short b) => Op();
        public short opXTotOreGior(short a) => Op();
        public short opXTotOrePer(short a) => Op();
        public short opApriCassetto(short a) => Op();
        public short opAlzoCarta(short a, enumEPS_PAPER b) => Op();
        public short opAssegno(short a, decimal b) => Op();
        public short opAttivazioneEuro(short a) => Op();
        public short opBloccoTastiera(short a) => Op();
        public short opContanteVal(short a, short b, decimal c) => Op();
        public short opCorr(short a) => Op();
        public short opCredCC(short a, short b) => Op();
        public short opDatiSNoFisc(short a, short b, string c) => Op();
        public short opDescAgg(short a, string b) => Op();
        public object opEndSNoFisc(short a) => Op();
        public short opIniSNoFisc(short a) => Op();
        public short opMsgVisoreCortesia(short a, string b, short c, short d) => Op();
        public short opProgConf(short a, short b) => Op();
        public short opProgCredCC(short a, string b) => Op();
        public short opProgDataOra(short a, short b, short c, short d, short e) => Op();
        public short opProgFlag(short a, short b) => Op();
        public short opProgOpr(short a, string b, short c, float d) => Op();
        public short opProgReparto(short a, string b, decimal c, decimal d, decimal e, short f, short g, decimal h, short i, short j, string k) => Op();
        public short opProgRigaInt(short a, string b) => Op();
        public short opProgTassa(short a, float b) => Op();
        public short opProgTicket(short a, string b, decimal c) => Op();
        public short opProgValuta(short a, string b, double c) => Op();
        public short opProgTipoRigaInt(short a, short b) => Op();
        public short opReadConf(short a) => Op();
        public short opReadCredCC(short a) => Op();
        public short opReadDataOra() => Op();
        public short opReadFlag(short a) => Op();
        public short opReadMatrFisc(short a) => Op();
        public short opReadOpr(short a) => Op();
        public short soundBuzzer(short a, short b, short c, short d) => Op();
        public short SetInvoiceParametersExt(short a, short b, short c, bool d, string e, string f, short g) => Op();
        public short BeginDirectInvoice(short a, int b) => Op();
        public short PrinterFiscalization(short a, short b) => Op();
        public short EJFormatSizeSelection(short a, short b) => Op();
        public short progLanConfiguration(short a, short b, string c) => Op();
        public short progEmailConfiguration(short a, string b) => Op();
        public short readLanConfiguration(short a) => Op();
        public short readEmailConfiguration(short a) => Op();
        public short SendDocumentByEmail(short a, short b, short c, short d, string e, string f) => Op();
        public short ReadPrinterRecMessage(short a, short b, short c, string d) => Op();
        public short progScontrinoSicuroConfiguration(short a, string b) => Op();
        public short CheckAvailabilityScontrinoSicuro(short a, string b) => Op();
        public short SendScontrinoSicuro(short a, string b) => Op();
        public short readScontrinoSicuroConfiguration(short a) => Op();
        public short progReceiptImageConfiguration(short a, string b) => Op();
        public short readReceiptImageConfiguration(short a) => Op();
        public short CashIncoming(short a, decimal b) => Op();
        public short CashOutcoming(short a, decimal b) => Op();
        public short PrintXReport(short a) => Op();
        public short SetOperatorParameters(short a, string b, short c, float d) => Op();
        public short ReadOperatorParameters(short a) => Op();
        public short GetPrinterInformation(short a) => Op();
        public short SetPS2Key(short a, short b) => Op();
        public short ReadPS2Key(short a) => Op();
        public short UpdateTaxTotals(short a, decimal b, decimal c, decimal d, decimal e, decimal f, decimal g, decimal h, decimal i, decimal j, decimal k, decimal l, decimal m) => Op();
        public short QueryContentByNumbers(short a, enumTipologiaScontrinoDGFE b, short c, short d, short e, short f, short g, string h) => Op();
        public short opReadDGFEByNumbers(short a, enumTipologiaScontrinoDGFE b, short c, short d, short e, short f, short g, bool h) => Op();
        public short opZDGFEByNumbers(short a, enumTipologiaScontrinoDGFE b, short c, short d, short e, short f, short g) => Op();
        public short Get_PrintEJDataByNumbers(short a, enumTipologiaRichiestaDGFE b, enumTipologiaScontrinoDGFE c, short d, short e, short f, short g, short h, bool i) => Op();
        public short GetPrinterConfigAndStatus(short a, short b, short c) => Op();
        public short DirectIO(string a) => Op();
        public short AdditionalFiscalDocumentHeader(short a, enumEPS_ADDITIONAL_FISCAL_DOCUMENT_HEADER_LOCATION b, short c, short d, string e, string f) => Op();
        public short QueryContent(short a, enumTipologiaScontrinoDGFE b, short c, short d, short e, short f, short g, short h, string i) => Op();
        public short PrintRecRefundVoid(short a, string b, float c, decimal d, short e, enumEPS_ALIGNLIGHT f) => Op();
        public short PrintRecPlu(short a, short b, int c, string d, float e, enumEPS_ALIGNLIGHT f, string g) => Op();
        public short opClientServerMode() => Op();
        public short opProductData(string a, string b, short c, decimal d, short e) => Op();
        public short opMissingProductData() => Op();
        public short opProductDataForDisplay(string a, short b, decimal c) => Op();
        public short SetConfiguration(short a, short b) => Op();
        public short GetConfiguration(short a) => Op();
        public short SetSerialNumber_Greece(short a, string b, string c) => Op();
        public void CommunicationTest() { Op(); }
        public short ReadGrandTotal() => Op();
        public short SetCategory(short a, string b) => Op();
        public short ReadCategory(short a) => Op();
        public short GetGrandTotal(short a, short b) => Op();
        public short PrintRecAdjustment(short a, string b, decimal c, short d, short e, enumEPS_ALIGNLIGHT f) => Op();
        public short GetForeignCurrency(short a) => Op();
        public short SetForeignCurrency(short a, string b, double c, string d) => Op();
        public short SetInvoiceCustomerHeaderLine(short a, short b, short c, string d, string e) => Op();
        public short opReadTotaleFinanziarioPrimoNrUltimoNrFattura(enumEPS_PERIODO a) => Op();
        public short opReadTotaleFinanziarioTasseFatture(enumEPS_PERIODO a, short b) => Op();
        public short GetData(enumEPS_PERIODO a, short b, short c) => Op();
        public short SetPluExt(short a, string b, string c, decimal d, short e, short f) => Op();
        public short EditPluPriceExt(short a, string b, decimal c) => Op();
        public short ErasePluExt(short a, string b) => Op();
        public short opReadStato(short a) => Op();
        public short opProgLogoGrafico(string a) => Op();
        public short opZDGFENumPro(short a, short b, short c, short d, short e, short f) => Op();
        public short opZDGFEDate(short a, short b, short c, short d, short e, short f, short g) => Op();
        public short opReadDGFENumPro(short a, short b, short c, short d, short e, short f, bool g) => Op();
        public short opReadDGFEDate(short a, short b, short c, short d, short e, short f, short g, bool h) => Op();
        public short opActivateESCPOSCommand(short a, int b, bool c, string d) => Op();
        public short opReadTotaleFinanziarioEntrateAssegni(enumEPS_PERIODO a, short b) => Op();
        public short opReadTotaleFinanziarioUsciteAssegni(enumEPS_PERIODO a, short b) => Op();
        public short opReadTotaleFinanziarioAssegni(enumEPS_PERIODO a, short b) => Op();
        public short opReadTotaleFinanziarioCredCC(enumEPS_PERIODO a, short b) => Op();
        public short opReadTotaleFinanziarioTicket(enumEPS_PERIODO a, short b) => Op();
        public short opReadTotaleFinanziarioTasse(enumEPS_PERIODO a, short b) => Op();
        public short opReadTotaleFinanziarioApertureCassetto(enumEPS_PERIODO a) => Op();
        public short opReadTotaleFinanziarioFatture(enumEPS_PERIODO a) => Op();
        public short opReadTotaleFinanziarioRicevute(enumEPS_PERIODO a) => Op();
        public short opReadTotaleFinanziarioScontriniFiscali(enumEPS_PERIODO a) => Op();
        public short opReadTotaleFinanziarioScontriniMemoriaFiscale(enumEPS_PERIODO a) => Op();
        public short opReadTotaleFinanziarioScontriniNonFiscali(enumEPS_PERIODO a) => Op();
        public short opReadTotaleFinanziarioContantiConDesc(enumEPS_PERIODO a, short b) => Op();
        public short opFattura(short a, int b) => Op();
        public short opRicFiscale(short a, int b) => Op();
        public short opPromoAgg(short a, short b, string c) => Op();
        public short opReadTotaleFinanziarioChiusureGiornaliere(enumEPS_PERIODO a) => Op();
        public short opReadTotaleFinanziarioFiscaleGiornaliero(enumEPS_PERIODO a) => Op();
        public short opAssegnoEntrateVal(short a, short b, decimal c) => Op();
        public short opAssegnoUsciteVal(short a, short b, decimal c) => Op();
        public short opAssegnoVal(short a, short b, decimal c) => Op();
        public short opNonCalcola(short a, int b) => Op();
        public short opContanteEntrateVal(short a, short b, decimal c) => Op();
        public short opContanteUsciteVal(short a, short b, decimal c) => Op();
        public short opPartitaIVA(short a, string b) => Op();
        public short opCodFiscale(short a, string b) => Op();
        public short opProgParFatt(short a, short b, short c, bool d, string e) => Op();
        public short opReadParFatt() => Op();
        public short opReadContDesc(short a) => Op();
        public short opXTotPLUGior(short a, short b) => Op();
        public short opXTotPLUPer(short a, short b) => Op();
        public short opZTotPLUGior(short a, short b) => Op();
        public short opZTotPLUPer(short a, short b) => Op();
        public short opZFNumPro(short a, short b, short c) => Op();
        public short opZFDate(short a, short b, short c, short d, short e, short f, short g) => Op();
        public short opZSommaSFDate(short a, short b, short c, short d, short e, short f, short g) => Op();
        public short opReadTotaleFinanziarioReparto(enumEPS_PERIODO a, short b) => Op();
        public short opReadTotaleFinanziarioResi(enumEPS_PERIODO a) => Op();
        public short opReadTotaleFinanziarioStorni(enumEPS_PERIODO a) => Op();
        public short opReadTotaleFinanziarioCorrezioni(enumEPS_PERIODO a) => Op();
        public short opReadTotaleFinanziarioAnnulliScontrino(enumEPS_PERIODO a) => Op();
        public short opReadTotaleFinanziarioScontiVal(enumEPS_PERIODO a) => Op();
        public short opReadTotaleFinanziarioScontiPerc(enumEPS_PERIODO a) => Op();
        public short opReadTotaleFinanziarioMaggiorazioniPerc(enumEPS_PERIODO a) => Op();
        public short opReadTotaleFinanziarioRecCreditiContanti(enumEPS_PERIODO a) => Op();
        public short opReadTotaleFinanziarioEntrateCont(enumEPS_PERIODO a, short b) => Op();
        public short opReadTotaleFinanziarioUsciteCont(enumEPS_PERIODO a, short b) => Op();
        public short opReadTotaleFinanziarioContantiVal(enumEPS_PERIODO a, short b) => Op();
        public short opReadTotaleFinanziarioContanti(enumEPS_PERIODO a) => Op();
        public short opReadTotaleFinanziarioRecCreditiAssegni(enumEPS_PERIODO a) => Op();
        public short opContanteEntrate(short a, decimal b) => Op();
        public short opContanteUscite(short a, decimal b) => Op();
        public short opContanteConDesc(short a, short b, decimal c) => Op();
        public short opMsgPromo(short a, string b) => Op();
        public short opProgContanteConDesc(short a, string b) => Op();
        public short opRepartoAbbuono(short a, decimal b) => Op();
        public short opScontrino(short a) => Op();
        public short opContanteRecCredito(short a, decimal b) => Op();
        public short opAssegnoRecCredito(short a, decimal b) => Op();
        public short opAssegnoEntrate(short a, decimal b) => Op();
        public short PrintInvoice(short a, int b) => Op();
        public short PrintFiscalDocument(short a, int b) => Op();
        public short PrintRecRefund(short a, string b, float c, decimal d, short e, enumEPS_ALIGNLIGHT f) => Op();
        public short PrintRecVoidItem(short a, string b, float c, decimal d, short e, enumEPS_ALIGNLIGHT f) => Op();
        public short PrintRecAjustment(short a, string b, decimal c, short d, short e, enumEPS_ALIGNLIGHT f) => Op();
        public short PrintRecText(short a, short b, short c, short d, string e, string f) => Op();
        public short GetFiscalReceiptNumber(short a) => Op();
        public short BeginNoFiscalReceipt(short a) => Op();
        public short PrintRecNormal(short a, short b, string c) => Op();
        public object EndNoFiscalReceipt(short a) => Op();
        public short PrintBarcode(short a, short b, short c, short d, short e, short f, string g, string h, short i, string j) => Op();
        public short opReadTotaleFinanziarioNoteDiCredito(enumEPS_PERIODO a) => Op();
        public short opProgMatricolaFiscale(short a, string b) => Op();
        public short opResetPrinter(short a) => Op();
        public short opReadGranTotaleNdc() => Op();
        public short opTestPrinter(short a) => Op();
        public short opProgContanteConDescPredefinito(short a, decimal b) => Op();
        public short opReadContanteConDescrizionePredefinito(short a) => Op();
        public short opProgDatePeriodicalCheck(short a, short b, short c) => Op();
        public short opReadDatePeriodicalCheck() => Op();
        public short opZDGFEDate2(short a, enumTipologiaScontrinoDGFE b, short c, short d, short e, short f, short g, short h) => Op();
        public short opReadDGFEDate2(short a, enumTipologiaScontrinoDGFE b, short c, short d, short e, short f, short g, short h, bool i) => Op();
        public short opProgDirectPLUKey(short a, short b) => Op();
        public short opProgPS2Key(short a, short b) => Op();
        public short opProgSalesPromotionTable(short a, enumEPS_PROMO_TYPE b, short c, string d, string e, decimal f, short g, short h, string i) => Op();
        public short opReadPLUTable(short a) => Op();
        public short opReadDirectPLUKey(short a) => Op();
        public short opReadPS2Key(short a) => Op();
        public short opResetTotItemAmountPLU(short a) => Op();
        public short opReadSalesPromotionTable(short a) => Op();
        public short opResetSalesPromotionTableAmount(enumEPS_PROMO_TYPE a, short b) => Op();
        public short opReadSalesPromotionTableAmount(enumEPS_PROMO_TYPE a, short b) => Op();
        public short opReadTotItemAmountPLU(short a) => Op();
        public short opHeaderAggiuntivo(short a, string b) => Op();
        public short opReadGranTotale() => Op();
        public short opValMinusLight(short a, string b, decimal c, short d, short e, short f) => Op();
        public short opRepartoStornoLight(short a, string b, float c, decimal d, short e, short f) => Op();
        public short opRepartoResoLight(short a, string b, float c, decimal d, short e, short f) => Op();
        public short opPrintBarcodeExtended(short a, short b, short c, short d, short e, short f, string g, string h, short i, string j) => Op();
        public short opReadDGFEState(short a) => Op();
        public short opDGFEFormat(short a) => Op();
        public short opTActiveTicketMode(short a, short b) => Op();
        public short opTOpenTicket(short a, short b) => Op();
        public short opTPrintTicket(short a, short b, short c, short d, string e) => Op();
        public short opTCloseTicket(short a, short b) => Op();
        public short opTCancelTicket(short a, short b) => Op();
        public short opTDeactiveTicketMode(short a, short b) => Op();
        public short opAddRowDesc(short a, short b, short c, short d, string e, string f) => Op();
        public short opReadRigaInt(short a) => Op();
        public short OutputStr(string a) => Op();
        public short opStampaVisSubtotale(short a, enumTipoStampaVisSubTotale b, string c) => Op();
        public short opProgPLUTable(short a, string b, decimal c, decimal d, decimal e, short f, string g) => Op();
        public short opReadTotaleFinanziarioMaggiorazioniVal(enumEPS_PERIODO a) => Op();
        public short opReadNumeroScontrino(short a) => Op();
        public short opPrintBarcode(short a, short b, string c) => Op();
        public short opRepartoValPlus(short a, decimal b) => Op();
        public short opSubTotValPlus(short a, decimal b) => Op();
    }
}
