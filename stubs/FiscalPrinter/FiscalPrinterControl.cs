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
        public short checkAvailabilityReceiptImage(short operatorCode, string customerID) => Op();
        public short sendReceiptImage(short operatorCode, string customerID) => Op();
        public short GetPLUExt(short codPLUExt, string ean13) => Op();
        public short GetPLUPriceExt(short codPLUExt, string ean13) => Op();
        public short GetPrintResetPluTotalsExt(short operatorCode, short registerOperation, short codPLUExt, string ean13) => Op();
        public short BeginFiscalDocument(short operatorCode, decimal totalAmount, short invoiceType, string spare) => Op();
        public short PrintTotalAmountFiscalDocument(short operatorCode, string spare) => Op();
        public short EndFiscalDocument(short operatorCode, bool confirmed, string spare) => Op();
        public short BeginInsertion(short operatorCode, int timeOut, string spare) => Op();
        public short EndInsertion(short operatorCode, string spare) => Op();
        public short BeginRemoval(short operatorCode, int timeOut, string spare) => Op();
        public short EndRemoval(short operatorCode, string spare) => Op();
        public short GetPLU(short codePLU) => Op();
        public short SetVatTable(short vatCode, float vatPercentage) => Op();
        public short GetVatTable(short vatCode) => Op();
        public short SetFlags(short flagIdx, short flagValue) => Op();
        public short GetFlags(short flagIdx) => Op();
        public short SetConfigurazion(short confIdx, short confValue) => Op();
        public short GetConfigurazion(short confIdx) => Op();
        public short SetHeaderFont(short headerRowIndex, short rowFont) => Op();
        public short GetHeaderFont(short headerRowIndex) => Op();
        public short PrintRecAdjustmentVoid(short operatorCode, string description32, decimal adjustmentAmount, short adjustmentKind, short departmentCode, enum_EPS_DISPLAY_ALIGNMENT textAlignment) => Op();
        public short PrintRecTotalVoid(short operatorCode, string description32, decimal amount, enumPAYMENT_TYPE paymentType, short paymentIndex, enum_EPS_DISPLAY_ALIGNMENT textAlignment) => Op();
        public short PrinterStatus(short operatorCode) => Op();
        public short PrinterReset(short operatorCode) => Op();
        public short DisplayText(short operatorCode, string text, short displayType, short cursorPosition) => Op();
        public short EJStatus(short operatorCode) => Op();
        public short Get_PrintEJData(short operatorCode, enumTipologiaRichiestaDGFE operationType, enumTipologiaScontrinoDGFE receiptType, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd, bool firstRead) => Op();
        public short EJFormat(short operatorCode) => Op();
        public short OpenDrawer(short operatorCode) => Op();
        public short DisableKeyboard(short operatorCode) => Op();
        public short EnableKeyboard(short operatorCode) => Op();
        public short GetDailyData(short index, short number) => Op();
        public short GetHistoricData(short index, short number) => Op();
        public short ReadGranTotal() => Op();
        public short PrintZReport_FinancialData(short operatorCode) => Op();
        public short PrintFMReportByNumber(short operatorCode, short zRepStart, short zRepEnd) => Op();
        public short PrintFMReportByDate(short operatorCode, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd) => Op();
        public short PrintFMReportSummingByDate(short operatorCode, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd) => Op();
        public short PrintFMReportAll(short operatorCode) => Op();
        public short SetHeaderLine(short headerRowIndex, string rowText) => Op();
        public short GetHeaderLine(short headerRowIndex) => Op();
        public short SetFiscalManufacturingSerialNumber(short operatorCode, string serialNumber, string printerModel) => Op();
        public short GetFiscalManufacturingSerialNumber(short operatorCode) => Op();
        public short SetFiscalSerialNumber(short operatorCode, string fiscalSerialNumber, string printerModel, string areaID, string spare) => Op();
        public short GetFiscalSerialNumber(short operatorCode) => Op();
        public short Get_PrintReport(short operatorCode, enum_EPS_REPORT operationType, short reportType, short dataIndex, string spare, bool firstRead) => Op();
        public short Get_PrintFMReport(short operatorCode, enum_EPS_FM_REPORT operationType, short reportAmountType, short accessFmMode, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd, short zRepStart, short zRepEnd, bool firstRead) => Op();
        public short Get_PrintEJReport(short operatorCode, enum_EPS_DGFE_REPORT operationType, short documentType, short accessDataMode, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd, short zRepStart, short zRepEnd, short ticketStart, short ticketEnd, short timeHHStart, short timeMMStart, short timeSSStart, short timeHHEnd, short timeMMEnd, short timeSSEnd, bool firstRead) => Op();
        public short SetDate(short dateDD, short dateMM, short dateYYYY, short timeHH, short timeMM) => Op();
        public short GetDate() => Op();
        public short SetDepartment(short departmentCode, string description20, decimal price1, decimal price2, decimal price3, short singleItem, short vatCode, decimal priceLimit, short printoutGroup, short goodsTypologyCollection, string measureUnit) => Op();
        public short GetDepartment(short departmentCode) => Op();
        public short SetPLU(short codePLU, string description20, decimal price1, decimal price2, decimal price3, short departmentCode, string barcode) => Op();
        public short opMemoryDump(enum_EPS_MEMORY_DUMP memoryType, string initAddress, short bytesToRead) => Op();
        public short opBeginFiscalDocument(short operatorCode, decimal totalAmount, short invoiceType, string spare) => Op();
        public short opPrintTotalAmountFiscalDocument(short operatorCode, string spare) => Op();
        public short opEndFiscalDocument(short operatorCode, bool confirmed, string spare) => Op();
        public short SetInvoiceParameters(short invoiceNumber, short totalNumberOfLines, short totalNumberOfHeaderLines, bool printHeader, string taxExemptionDescription) => Op();
        public short SetFiscalDocParameters(short fiscalDocumentNumber, short totalNumberOfLines, short totalNumberOfHeaderLines, bool printHeader, bool defaultPrintInvoiceOrFiscalDoc) => Op();
        public short SetInvoiceManagement(short operatorCode, short invoiceType, short operationType, decimal operationAmount, short vatIndex, decimal vatAmount, string spare1, string spare2) => Op();
        public short FiscalDocumentRecord(short operatorCode, short invoiceType, decimal amount1, decimal vatAmount1, decimal grosAmount2, decimal vatAmount2, decimal grosAmount3, decimal vatAmount3, decimal grosAmount4, decimal vatAmount4, decimal grosAmount5, decimal vatAmount5, decimal grosAmount6, decimal vatAmount6, decimal adjustmentAmount, short adjustmentType, string spare) => Op();
        public short SetInvoiceTrailerLine(short trailerLineNumber, string trailerLineDescription) => Op();
        public short GetInvoiceTrailerLine(short trailerLineNumber) => Op();
        public short opReadMaintenanceCounter(enum_EPS_MAINTENANCE_COUNTER counterType, bool resetCounter) => Op();
        public short GetInvoiceParameters() => Op();
        public short GetFiscalDocParameters() => Op();
        public short opAssegnoUscite(short operatorCode, decimal importoAssegno) => Op();
        public short opXTotRepGior(short operatorCode, short departmentCode) => Op();
        public short opXTotRepPer(short operatorCode, short departmentCode) => Op();
        public short opZTotFinGior(short operatorCode) => Op();
        public short opZTotOreGior(short operatorCode) => Op();
        public short opZTotOprGior(short operatorCode, short requiredOperator) => Op();
        public short opZTotFinPer(short operatorCode) => Op();
        public short opZTotOrePer(short operatorCode) => Op();
        public short opZTotOprPer(short operatorCode, short requiredOperator) => Op();
        public short opZFiscMem(short operatorCode) => Op();
        public short opReadReparto(short departmentCode) => Op();
        public short opReadTassa(short vatCode) => Op();
        public short opReadTicket(short nTipoTicket) => Op();
        public short opReadValuta(short currencyCode) => Op();
        public short opReadTipoRigaInt(short headerRowIndex) => Op();
        public short opRepartoPercPlus(short operatorCode, float percReparto) => Op();
        public short opRepartoPercMinus(short operatorCode, float percReparto) => Op();
        public short opRepartoStorno(short operatorCode, string description20, decimal price, short departmentCode, short priceKind, string productCode) => Op();
        public short opRepartoStornoQDec(short operatorCode, string description20, float quantity, decimal price, short departmentCode, short priceKind, string productCode) => Op();
        public short opRepartoStornoQInt(short operatorCode, string description20, short intQuantity, decimal price, short departmentCode, short priceKind, string productCode) => Op();
        public short opRepartoReso(short operatorCode, string description, decimal price, short departmentCode, short priceKind, string productCode) => Op();
        public short opRepartoResoQInt(short operatorCode, string description20, short intQuantity, decimal price, short departmentCode, short priceKind, string productCode) => Op();
        public short opRepartoResoQDec(short operatorCode, string description20, float quantity, decimal price, ref short departmentCode, short priceKind, string productCode) => Op();
        public short opRiavvioStampaDaFineCarta(short operatorCode) => Op();
        public short opRigheAgg(short operatorCode, short rowNumber, string description) => Op();
        public short opRistampaScontr(short operatorCode) => Op();
        public short opSBloccoTastiera(short operatorCode) => Op();
        public short opSubTotAbbuono(short operatorCode, decimal adjustmentAmount) => Op();
        public short opSubTotPercPlus(short operatorCode, float percentage) => Op();
        public short opSubTotPercMinus(short operatorCode, float percentage) => Op();
        public short opTicket(short operatorCode, short nTipoTicket, decimal valoreTicket) => Op();
        public short opXTotFinGior(short operatorCode) => Op();
        public short opXTotFinPer(short operatorCode) => Op();
        public short opXTotOprGior(short operatorCode, short requiredOperator) => Op();
        public short opXTotOprPer(short operatorCode, short requiredOperator) => Op();
        public short opXTotOreGior(short operatorCode) => Op();
        public short opXTotOrePer(short operatorCode) => Op();
        public short opApriCassetto(short operatorCode) => Op();
        public short opAlzoCarta(short operatorCode, enumEPS_PAPER tipoCarta) => Op();
        public short opAssegno(short operatorCode, decimal importoAssegno) => Op();
        public short opAttivazioneEuro(short operatorCode) => Op();
        public short opBloccoTastiera(short operatorCode) => Op();
        public short opContanteVal(short operatorCode, short currencyCode, decimal currencyAmount) => Op();
        public short opCorr(short operatorCode) => Op();
        public short opCredCC(short operatorCode, short nCartaCC) => Op();
        public short opDatiSNoFisc(short operatorCode, short rowFont, string rowText) => Op();
        public short opDescAgg(short operatorCode, string descr) => Op();
        public object opEndSNoFisc(short operatorCode) => Op();
        public short opIniSNoFisc(short operatorCode) => Op();
        public short opMsgVisoreCortesia(short operatorCode, string text, short displayType, short cursorPosition) => Op();
        public short opProgConf(short confIdx, short confValue) => Op();
        public short opProgCredCC(short nCartaCC, string description20) => Op();
        public short opProgDataOra(short dateDD, short dateMM, short dateYYYY, short timeHH, short timeMM) => Op();
        public short opProgFlag(short flagIdx, short flagValue) => Op();
        public short opProgOpr(short operatorCode, string description20, short codOprSegr, float percentage) => Op();
        public short opProgReparto(short departmentCode, string description20, decimal price1, decimal price2, decimal price3, short singleItem, short vatCode, decimal priceLimit, short printoutGroup, short goodsTypologyCollection, string measureUnit) => Op();
        public short opProgRigaInt(short headerRowIndex, string rowText) => Op();
        public short opProgTassa(short vatCode, float vatPercentage) => Op();
        public short opProgTicket(short nTipoTicket, string description20, decimal valoreTicket) => Op();
        public short opProgValuta(short currencyCode, string descValuta, double currencyChangeRate) => Op();
        public short opProgTipoRigaInt(short headerRowIndex, short rowFont) => Op();
        public short opReadConf(short confIdx) => Op();
        public short opReadCredCC(short nCartaCC) => Op();
        public short opReadDataOra() => Op();
        public short opReadFlag(short flagIdx) => Op();
        public short opReadMatrFisc(short operatorCode) => Op();
        public short opReadOpr(short operatorCode) => Op();
        public short soundBuzzer(short operatorCode, short beepCycles, short beepLength, short beepFrequency) => Op();
        public short SetInvoiceParametersExt(short invoiceNumber, short totalNumberOfLines, short totalNumberOfHeaderLines, bool printHeader, string taxExemptionDescription, string invoiceNumberExtension, short invoiceNumberExtensionPosition) => Op();
        public short BeginDirectInvoice(short operatorCode, int invoiceNumber) => Op();
        public short PrinterFiscalization(short operatorCode, short password) => Op();
        public short EJFormatSizeSelection(short operatorCode, short sizeSelection) => Op();
        public short progLanConfiguration(short lanParameter, short ipVersion, string lanParameterValue) => Op();
        public short progEmailConfiguration(short emailParameter, string emailParameterValue) => Op();
        public short readLanConfiguration(short lanParameter) => Op();
        public short readEmailConfiguration(short emailParameter) => Op();
        public short SendDocumentByEmail(short operatorCode, short documentKind, short enableDisable, short destAddressSelection, string emailAddress, string spareString) => Op();
        public short ReadPrinterRecMessage(short operatorCode, short rowType, short rowIndex, string extra) => Op();
        public short progScontrinoSicuroConfiguration(short scoSicuroParameter, string scoSicuroValue) => Op();
        public short CheckAvailabilityScontrinoSicuro(short operatorCode, string phoneNumber) => Op();
        public short SendScontrinoSicuro(short operatorCode, string phoneNumber) => Op();
        public short readScontrinoSicuroConfiguration(short scoSicuroParameter) => Op();
        public short progReceiptImageConfiguration(short receiptImageParameter, string receiptImageParameterValue) => Op();
        public short readReceiptImageConfiguration(short receiptImageParameter) => Op();
        public short CashIncoming(short operatorCode, decimal amount) => Op();
        public short CashOutcoming(short operatorCode, decimal amount) => Op();
        public short PrintXReport(short operatorCode) => Op();
        public short SetOperatorParameters(short operatorCode, string description20, short codOprSegr, float percentage) => Op();
        public short ReadOperatorParameters(short operatorCode) => Op();
        public short GetPrinterInformation(short operatorCode) => Op();
        public short SetPS2Key(short pS2Key, short pS2Function) => Op();
        public short ReadPS2Key(short pS2Key) => Op();
        public short UpdateTaxTotals(short operatorCode, decimal grosAmount1, decimal vatAmount1, decimal grosAmount2, decimal vatAmount2, decimal grosAmount3, decimal vatAmount3, decimal grosAmount4, decimal vatAmount4, decimal grosAmount5, decimal vatAmount5, decimal grosAmount6, decimal vatAmount6) => Op();
        public short QueryContentByNumbers(short operatorCode, enumTipologiaScontrinoDGFE receiptType, short dDStart, short mMStart, short yYYYStart, short startNumber, short endNumber, string ejContentFile) => Op();
        public short opReadDGFEByNumbers(short operatorCode, enumTipologiaScontrinoDGFE receiptType, short dDStart, short mMStart, short yYYYStart, short startNumber, short endNumber, bool firstRead) => Op();
        public short opZDGFEByNumbers(short operatorCode, enumTipologiaScontrinoDGFE receiptType, short dDStart, short mMStart, short yYYYStart, short startNumber, short endNumber) => Op();
        public short Get_PrintEJDataByNumbers(short operatorCode, enumTipologiaRichiestaDGFE operationType, enumTipologiaScontrinoDGFE receiptType, short dDStart, short mMStart, short yYYYStart, short startNumber, short endNumber, bool firstRead) => Op();
        public short GetPrinterConfigAndStatus(short operatorCode, short parameter, short index) => Op();
        public short DirectIO(string inputString) => Op();
        public short AdditionalFiscalDocumentHeader(short operatorCode, enumEPS_ADDITIONAL_FISCAL_DOCUMENT_HEADER_LOCATION additionalHeaderLocation, short rowIndex, short rowFont, string rowText, string extra) => Op();
        public short QueryContent(short operatorCode, enumTipologiaScontrinoDGFE receiptType, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd, string ejContentFile) => Op();
        public short PrintRecRefundVoid(short operatorCode, string description32, float quantity, decimal price, short departmentCode, enumEPS_ALIGNLIGHT textAlignment) => Op();
        public short PrintRecPlu(short operatorCode, short operationKind, int codPLU, string ean13, float quantity, enumEPS_ALIGNLIGHT textAlignment, string spare) => Op();
        public short opClientServerMode() => Op();
        public short opProductData(string productCode, string description20, short priceKind, decimal price, short departmentCode) => Op();
        public short opMissingProductData() => Op();
        public short opProductDataForDisplay(string description20, short priceKind, decimal price) => Op();
        public short SetConfiguration(short confIdx, short confValue) => Op();
        public short GetConfiguration(short confIdx) => Op();
        public short SetSerialNumber_Greece(short operatorCode, string serialNumber, string productionYear) => Op();
        public void CommunicationTest() { Op(); }
        public short ReadGrandTotal() => Op();
        public short SetCategory(short catNumber, string description20) => Op();
        public short ReadCategory(short catNumber) => Op();
        public short GetGrandTotal(short grandTotalCode, short spare) => Op();
        public short PrintRecAdjustment(short operatorCode, string description32, decimal adjustmentAmount, short adjustmentKind, short departmentCode, enumEPS_ALIGNLIGHT textAlignment) => Op();
        public short GetForeignCurrency(short currencyCode) => Op();
        public short SetForeignCurrency(short currencyCode, string currencyDescription, double currencyChangeRate, string spare) => Op();
        public short SetInvoiceCustomerHeaderLine(short operatorCode, short rowIndex, short rowFont, string rowText, string extra) => Op();
        public short opReadTotaleFinanziarioPrimoNrUltimoNrFattura(enumEPS_PERIODO period) => Op();
        public short opReadTotaleFinanziarioTasseFatture(enumEPS_PERIODO period, short vatCode) => Op();
        public short GetData(enumEPS_PERIODO period, short index, short number) => Op();
        public short SetPluExt(short codPLUExt, string ean13, string description20, decimal price, short departmentCode, short catNumber) => Op();
        public short EditPluPriceExt(short codPLUExt, string ean13, decimal price) => Op();
        public short ErasePluExt(short codPLUExt, string ean13) => Op();
        public short opReadStato(short operatorCode) => Op();
        public short opProgLogoGrafico(string fullFilePath) => Op();
        public short opZDGFENumPro(short operatorCode, short dDStart, short mMStart, short yYYYStart, short ticketStart, short ticketEnd) => Op();
        public short opZDGFEDate(short operatorCode, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd) => Op();
        public short opReadDGFENumPro(short operatorCode, short dDStart, short mMStart, short yYYYStart, short ticketStart, short ticketEnd, bool firstRead) => Op();
        public short opReadDGFEDate(short operatorCode, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd, bool firstRead) => Op();
        public short opActivateESCPOSCommand(short operatorCode, int lenCommands, bool notUsed, string extra) => Op();
        public short opReadTotaleFinanziarioEntrateAssegni(enumEPS_PERIODO period, short currencyCode) => Op();
        public short opReadTotaleFinanziarioUsciteAssegni(enumEPS_PERIODO period, short currencyCode) => Op();
        public short opReadTotaleFinanziarioAssegni(enumEPS_PERIODO period, short currencyCode) => Op();
        public short opReadTotaleFinanziarioCredCC(enumEPS_PERIODO period, short nCartaCC) => Op();
        public short opReadTotaleFinanziarioTicket(enumEPS_PERIODO period, short ticketNumber) => Op();
        public short opReadTotaleFinanziarioTasse(enumEPS_PERIODO period, short vatCode) => Op();
        public short opReadTotaleFinanziarioApertureCassetto(enumEPS_PERIODO period) => Op();
        public short opReadTotaleFinanziarioFatture(enumEPS_PERIODO period) => Op();
        public short opReadTotaleFinanziarioRicevute(enumEPS_PERIODO period) => Op();
        public short opReadTotaleFinanziarioScontriniFiscali(enumEPS_PERIODO period) => Op();
        public short opReadTotaleFinanziarioScontriniMemoriaFiscale(enumEPS_PERIODO period) => Op();
        public short opReadTotaleFinanziarioScontriniNonFiscali(enumEPS_PERIODO period) => Op();
        public short opReadTotaleFinanziarioContantiConDesc(enumEPS_PERIODO period, short nContante) => Op();
        public short opFattura(short operatorCode, int invoiceNumber) => Op();
        public short opRicFiscale(short operatorCode, int fiscalDocumentNumber) => Op();
        public short opPromoAgg(short operatorCode, short rowNumber, string description) => Op();
        public short opReadTotaleFinanziarioChiusureGiornaliere(enumEPS_PERIODO period) => Op();
        public short opReadTotaleFinanziarioFiscaleGiornaliero(enumEPS_PERIODO period) => Op();
        public short opAssegnoEntrateVal(short operatorCode, short currencyCode, decimal currencyAmount) => Op();
        public short opAssegnoUsciteVal(short operatorCode, short currencyCode, decimal currencyAmount) => Op();
        public short opAssegnoVal(short operatorCode, short currencyCode, decimal currencyAmount) => Op();
        public short opNonCalcola(short operatorCode, int numero) => Op();
        public short opContanteEntrateVal(short operatorCode, short currencyCode, decimal currencyAmount) => Op();
        public short opContanteUsciteVal(short operatorCode, short currencyCode, decimal currencyAmount) => Op();
        public short opPartitaIVA(short operatorCode, string partitaIVA) => Op();
        public short opCodFiscale(short operatorCode, string codiceFiscale) => Op();
        public short opProgParFatt(short invoiceNumber, short totalNumberOfLines, short totalNumberOfHeaderLines, bool printHeader, string taxExemptionDescription) => Op();
        public short opReadParFatt() => Op();
        public short opReadContDesc(short nContante) => Op();
        public short opXTotPLUGior(short operatorCode, short codPLU) => Op();
        public short opXTotPLUPer(short operatorCode, short codPLU) => Op();
        public short opZTotPLUGior(short operatorCode, short codPLU) => Op();
        public short opZTotPLUPer(short operatorCode, short codPLU) => Op();
        public short opZFNumPro(short operatorCode, short zRepStart, short zRepEnd) => Op();
        public short opZFDate(short operatorCode, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd) => Op();
        public short opZSommaSFDate(short operatorCode, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd) => Op();
        public short opReadTotaleFinanziarioReparto(enumEPS_PERIODO period, short departmentCode) => Op();
        public short opReadTotaleFinanziarioResi(enumEPS_PERIODO period) => Op();
        public short opReadTotaleFinanziarioStorni(enumEPS_PERIODO period) => Op();
        public short opReadTotaleFinanziarioCorrezioni(enumEPS_PERIODO period) => Op();
        public short opReadTotaleFinanziarioAnnulliScontrino(enumEPS_PERIODO period) => Op();
        public short opReadTotaleFinanziarioScontiVal(enumEPS_PERIODO period) => Op();
        public short opReadTotaleFinanziarioScontiPerc(enumEPS_PERIODO period) => Op();
        public short opReadTotaleFinanziarioMaggiorazioniPerc(enumEPS_PERIODO period) => Op();
        public short opReadTotaleFinanziarioRecCreditiContanti(enumEPS_PERIODO period) => Op();
        public short opReadTotaleFinanziarioEntrateCont(enumEPS_PERIODO period, short currencyCode) => Op();
        public short opReadTotaleFinanziarioUsciteCont(enumEPS_PERIODO period, short currencyCode) => Op();
        public short opReadTotaleFinanziarioContantiVal(enumEPS_PERIODO period, short currencyCode) => Op();
        public short opReadTotaleFinanziarioContanti(enumEPS_PERIODO period) => Op();
        public short opReadTotaleFinanziarioRecCreditiAssegni(enumEPS_PERIODO period) => Op();
        public short opContanteEntrate(short operatorCode, decimal importo) => Op();
        public short opContanteUscite(short operatorCode, decimal importo) => Op();
        public short opContanteConDesc(short operatorCode, short nContante, decimal importoContante) => Op();
        public short opMsgPromo(short operatorCode, string descrMsg) => Op();
        public short opProgContanteConDesc(short nContante, string description20) => Op();
        public short opRepartoAbbuono(short operatorCode, decimal adjustmentAmount) => Op();
        public short opScontrino(short operatorCode) => Op();
        public short opContanteRecCredito(short operatorCode, decimal importo) => Op();
        public short opAssegnoRecCredito(short operatorCode, decimal importoAssegno) => Op();
        public short opAssegnoEntrate(short operatorCode, decimal importoAssegno) => Op();
        public short PrintInvoice(short operatorCode, int invoiceNumber) => Op();
        public short PrintFiscalDocument(short operatorCode, int fiscalDocumentNumber) => Op();
        public short PrintRecRefund(short operatorCode, string description32, float quantity, decimal price, short departmentCode, enumEPS_ALIGNLIGHT textAlignment) => Op();
        public short PrintRecVoidItem(short operatorCode, string description32, float quantity, decimal price, short departmentCode, enumEPS_ALIGNLIGHT textAlignment) => Op();
        public short PrintRecAjustment(short operatorCode, string description32, decimal adjustmentAmount, short adjustmentKind, short departmentCode, enumEPS_ALIGNLIGHT textAlignment) => Op();
        public short PrintRecText(short operatorCode, short rowType, short rowIndex, short rowFont, string rowText, string extra) => Op();
        public short GetFiscalReceiptNumber(short operatorCode) => Op();
        public short BeginNoFiscalReceipt(short operatorCode) => Op();
        public short PrintRecNormal(short operatorCode, short rowFont, string rowText) => Op();
        public object EndNoFiscalReceipt(short operatorCode) => Op();
        public short PrintBarcode(short operatorCode, short position, short width, short height, short hRI, short hRIF, string extra1, string extra2, short barcodeType, string barcode) => Op();
        public short opReadTotaleFinanziarioNoteDiCredito(enumEPS_PERIODO period) => Op();
        public short opProgMatricolaFiscale(short operatorCode, string matricolaFiscale) => Op();
        public short opResetPrinter(short operatorCode) => Op();
        public short opReadGranTotaleNdc() => Op();
        public short opTestPrinter(short operatorCode) => Op();
        public short opProgContanteConDescPredefinito(short nContante, decimal importo) => Op();
        public short opReadContanteConDescrizionePredefinito(short nContante) => Op();
        public short opProgDatePeriodicalCheck(short dateDD, short dateMM, short dateYYYY) => Op();
        public short opReadDatePeriodicalCheck() => Op();
        public short opZDGFEDate2(short operatorCode, enumTipologiaScontrinoDGFE receiptType, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd) => Op();
        public short opReadDGFEDate2(short operatorCode, enumTipologiaScontrinoDGFE receiptType, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd, bool firstRead) => Op();
        public short opProgDirectPLUKey(short nPluKey, short codPLU) => Op();
        public short opProgPS2Key(short pS2Key, short pS2Function) => Op();
        public short opProgSalesPromotionTable(short numPromotion, enumEPS_PROMO_TYPE typePromotion, short keyboardCode, string barcode, string description20, decimal price, short departmentCode, short codPLU, string dummyBytes) => Op();
        public short opReadPLUTable(short codPLU) => Op();
        public short opReadDirectPLUKey(short nPluKey) => Op();
        public short opReadPS2Key(short pS2Key) => Op();
        public short opResetTotItemAmountPLU(short codPLU) => Op();
        public short opReadSalesPromotionTable(short numPromotion) => Op();
        public short opResetSalesPromotionTableAmount(enumEPS_PROMO_TYPE typePromotion, short numPromotion) => Op();
        public short opReadSalesPromotionTableAmount(enumEPS_PROMO_TYPE typePromotion, short numPromotion) => Op();
        public short opReadTotItemAmountPLU(short codPLU) => Op();
        public short opHeaderAggiuntivo(short operatorCode, string descHeader) => Op();
        public short opReadGranTotale() => Op();
        public short opValMinusLight(short operatorCode, string description, decimal adjustmentAmount, short adjustmentKind, short departmentCode, short textAlignment) => Op();
        public short opRepartoStornoLight(short operatorCode, string description32, float quantity, decimal price, short departmentCode, short textAlignment) => Op();
        public short opRepartoResoLight(short operatorCode, string description32, float quantity, decimal price, short departmentCode, short textAlignment) => Op();
        public short opPrintBarcodeExtended(short operatorCode, short position, short width, short height, short hRI, short hRIF, string extra1, string extra2, short typeBarcode, string barcode) => Op();
        public short opReadDGFEState(short operatorCode) => Op();
        public short opDGFEFormat(short operatorCode) => Op();
        public short opTActiveTicketMode(short randomNumber, short keyword) => Op();
        public short opTOpenTicket(short randomNumber, short keyword) => Op();
        public short opTPrintTicket(short randomNumber, short keyword, short typePrint, short fontRow, string rowToPrint) => Op();
        public short opTCloseTicket(short randomNumber, short keyword) => Op();
        public short opTCancelTicket(short randomNumber, short keyword) => Op();
        public short opTDeactiveTicketMode(short randomNumber, short keyword) => Op();
        public short opAddRowDesc(short operatorCode, short rowType, short rowIndex, short rowFont, string rowText, string extra) => Op();
        public short opReadRigaInt(short headerRowIndex) => Op();
        public short OutputStr(string outputSt) => Op();
        public short opStampaVisSubtotale(short operatorCode, enumTipoStampaVisSubTotale typePrint, string spareWord) => Op();
        public short opProgPLUTable(short codPLU, string description20, decimal price1, decimal price2, decimal price3, short departmentCode, string barcode) => Op();
        public short opReadTotaleFinanziarioMaggiorazioniVal(enumEPS_PERIODO period) => Op();
        public short opReadNumeroScontrino(short operatorCode) => Op();
        public short opPrintBarcode(short operatorCode, short tipoBarcode, string barcode) => Op();
        public short opRepartoValPlus(short operatorCode, decimal adjustmentAmount) => Op();
        public short opSubTotValPlus(short operatorCode, decimal adjustmentAmount) => Op();
    }
}
