/*
 * Declares the whole surface of the fiscal printer control as one interface: read-write options,
 * get-only Last* values and commands. The link is chosen through read-write members (COMPORT,
 * COMM_Modality, RemotePrinterIPAddress, RemotePrinterTCPPortNumber, UsbPrinterId, UsbAddress,
 * PortNumber) and opened through three families: PortOpen/PortClose/PortIsOpen,
 * UsbOpen/UsbClose/UsbIsOpen and socketOpen/SocketClose/socketIsOpen. Commands take flat scalar
 * parameters: money as decimal, quantities and percentages as float, exchange rates as double, and
 * dates as separate day, month and four-digit-year shorts. Many setting commands come as pairs
 * with identical parameter lists, one name prefixed op and one not. Groups of Last* properties
 * repeat, in order, the parameter types of the matching setting command.
 */
namespace MelreRa {
    
    
    /// <summary>
    /// The fiscal printer control's own interface: every property and method that the wrapper
    /// AxMelreRa.AxMivolixFPControl forwards to. Methods answer a short status code (0 for success)
    /// unless typed otherwise; the data a command produces is read back from the Last* properties.
    /// Each method name stands once: the wrapper reaches some of them by name through reflection.
    /// </summary>
    public interface _MivolixFPControl {
        
        /// <summary>
        /// Settings is the only free-form string option. The other read-write options are typed
        /// separately as short, bool, string or one of the enum types.
        /// </summary>
        string Settings { get; set; }
        short COMPORT { get; set; }
        /// <summary>
        /// enumEPS_EUROSETTINGS names no members, so a value is assigned as an integer cast.
        /// </summary>
        enumEPS_EUROSETTINGS EuroSettings { get; set; }
        /// <summary>
        /// Every Last* member is get-only: callers can only read these values, and the interface
        /// offers no way to set or clear them.
        /// </summary>
        short LastEERR { get; }
        short LastOP { get; }
        short LastOPCode { get; }
        string LastCodProd { get; }
        /// <summary>
        /// Quantities come back as float, while prices and amounts next to it are decimal. A float
        /// keeps only about seven significant decimal digits.
        /// </summary>
        float LastQta { get; }
        short LastTipoPre { get; }
        decimal LastPre { get; }
        decimal LastImp { get; }
        decimal LastImportoValuta { get; }
        short LastRep { get; }
        decimal LastSubT { get; }
        float LastPerc { get; }
        decimal LastTotFisc { get; }
        decimal LastTotNFisc { get; }
        /// <summary>
        /// The date and time come split into shorts here (day, month, year, hour, minute, and
        /// LastSec further down) and also whole as the DateTime LastDate.
        /// </summary>
        short LastGG { get; }
        short LastMM { get; }
        decimal LastNettoPrecedente { get; }
        short LastAA { get; }
        short LastHH { get; }
        short LastMin { get; }
        System.DateTime LastDate { get; }
        /// <summary>
        /// Receipt counts are int, while LastNumTick below is a short, whose range ends at 32767.
        /// </summary>
        int LastNumSF { get; }
        int LastNumSNF { get; }
        decimal LastRim { get; }
        decimal LastRest { get; }
        short LastCC { get; }
        short LastNumTick { get; }
        short LastNValuta { get; }
        decimal LastSubTotFisc { get; }
        decimal LastSubTotNFisc { get; }
        /// <summary>
        /// These eleven properties have, in order, the types of the eleven parameters of
        /// SetDepartment and opProgReparto: a short code, a string, three decimal prices, two
        /// shorts, a decimal limit, two shorts and a string.
        /// </summary>
        short LastNReparto { get; }
        string LastDescReparto { get; }
        decimal LastPrezzo1 { get; }
        decimal LastPrezzo2 { get; }
        decimal LastPrezzo3 { get; }
        short LastItem { get; }
        short LastNTassaRep { get; }
        decimal LastLimite { get; }
        short LastGruppoStampa { get; }
        short LastSuperGruppoMerceologico { get; }
        string LastUMFattura { get; }
        /// <summary>
        /// LastNTassa (short) and LastAliquota (float) match the parameter types of SetVatTable and
        /// opProgTassa.
        /// </summary>
        short LastNTassa { get; }
        float LastAliquota { get; }
        float LastPercReparto { get; }
        /// <summary>
        /// These two match opProgCredCC(short, string).
        /// </summary>
        short LastNCartaCC { get; }
        string LastDescCartaCC { get; }
        /// <summary>
        /// These three match opProgTicket(short, string, decimal).
        /// </summary>
        short LastNTipoTicket { get; }
        string LastDescTicket { get; }
        decimal LastValoreTicket { get; }
        /// <summary>
        /// With LastNValuta above, these match opProgValuta(short, string, double): the exchange
        /// rate is a double, unlike the decimal ticket value.
        /// </summary>
        string LastDescValuta { get; }
        double LastValoreValuta { get; }
        /// <summary>
        /// These four match the parameters of opProgOpr and SetOperatorParameters: short, string,
        /// short, float.
        /// </summary>
        short LastNumeroOperatore { get; }
        string LastDescOpr { get; }
        short LastCodOprSegr { get; }
        float LastPerOpr { get; }
        /// <summary>
        /// Each flag and configuration value comes back as an index and value pair of shorts, the
        /// same types that SetFlags and opProgFlag take, and SetConfigurazion, SetConfiguration and
        /// opProgConf take.
        /// </summary>
        short LastNumFlag { get; }
        short LastFlag { get; }
        short LastNumConf { get; }
        short LastConf { get; }
        short LastNumRiga { get; }
        short LastTipoStampa { get; }
        int LastMatrFisc { get; }
        /// <summary>
        /// Major, Minor and Revision are the only get-only shorts without the Last prefix.
        /// </summary>
        short Major { get; }
        short Minor { get; }
        short Revision { get; }
        /// <summary>
        /// Paired with opProgContanteConDesc(short, string); the decimal LastImportoContanteDesc
        /// further down pairs with opProgContanteConDescPredefinito(short, decimal).
        /// </summary>
        short LastNContanteDesc { get; }
        string LastDescContante { get; }
        /// <summary>
        /// These five have, in order, the types of the first five parameters of
        /// SetInvoiceParameters, SetInvoiceParametersExt and opProgParFatt: three shorts, a bool
        /// and a string.
        /// </summary>
        short LastNumFatt { get; }
        short LastNRigheFatt { get; }
        short LastNRigheBiancheFatt { get; }
        bool LastStampaIntestazione { get; }
        string LastDescEsenzione { get; }
        int LastNum { get; }
        short LastParametroDaLeggere { get; }
        short LastDatoLetto { get; }
        int LastTotalePezziLetti { get; }
        decimal LastTotaleImportiLetti { get; }
        int LastTotaleConteggiLetti { get; }
        decimal LastImponibileLetto { get; }
        /// <summary>
        /// This piece total is a double, while LastTotalePezziLetti above is an int.
        /// </summary>
        double LastTotalePezziRepartoLetti { get; }
        string LastModel { get; }
        string LastOEM { get; }
        string LastMatrFiscExtended { get; }
        bool LastTotAC { get; }
        string LastCPUsw { get; }
        string LastMFsw { get; }
        string LastState { get; }
        int LastNS { get; }
        int LastNR { get; }
        string LastDGFE { get; }
        /// <summary>
        /// Retry is a read-write bool. It is one of the few options here that is not tied to a
        /// command parameter.
        /// </summary>
        bool Retry { get; set; }
        bool OCXBusy { get; }
        /// <summary>
        /// The timeouts can be written, and the LastTimeoutOP and LastTimeoutACK pair below can
        /// only be read. As shorts they cannot exceed 32767 in whatever unit the control uses.
        /// </summary>
        short TimeoutOP { get; set; }
        short TimeoutACK { get; set; }
        short LastTimeoutOP { get; }
        short LastTimeoutACK { get; }
        string ExtendedLicenseGraphic { get; set; }
        string ExtendedLicenseTicketing { get; set; }
        decimal LastGranTotale { get; }
        int LastNumAzzeramenti { get; }
        short LastDGFEState { get; }
        short LastDGFEUtil { get; }
        short LastDGFENum { get; }
        bool LastIsPaymentLightGlobal { get; }
        string LastDescrRigaIntestazione { get; }
        /// <summary>
        /// These seven have, in order, the types of SetPLU's and opProgPLUTable's parameters: short
        /// code, string, three decimal prices, short department, string barcode.
        /// </summary>
        short LastCodPLU { get; }
        string LastDescPLU { get; }
        decimal LastPrice1PLU { get; }
        decimal LastPrice2PLU { get; }
        decimal LastPrice3PLU { get; }
        short LastNRepPLU { get; }
        string LastBarcodePLU { get; }
        short LastNKey { get; }
        /// <summary>
        /// Typed by enumSubRim, an enum with no named members, so it reads as a plain integer cast.
        /// </summary>
        enumSubRim LastTipoRichiestaSubTotal { get; }
        decimal LastSubRim { get; }
        double LastTotItemPLU { get; }
        decimal LastTotAmountPLU { get; }
        /// <summary>
        /// These eight match, in order, the first eight parameters of opProgSalesPromotionTable.
        /// Its trailing dummyBytes string has no counterpart property.
        /// </summary>
        short LastNumPromo { get; }
        enumEPS_PROMO_TYPE LastTypePromo { get; }
        short LastCodKeyPromo { get; }
        string LastBarcodePromo { get; }
        string LastDescPromo { get; }
        decimal LastPricePromo { get; }
        short LastNRepPromo { get; }
        short LastCodPLUPromo { get; }
        /// <summary>
        /// COMM_Modality and OPERATING_Mode below are typed by enums with no named members, so they
        /// are set with integer casts.
        /// </summary>
        enumEPS_COMM_MODALITY COMM_Modality { get; set; }
        string RemotePrinterIPAddress { get; set; }
        /// <summary>
        /// Being a short, the port number holds values from -32768 to 32767.
        /// </summary>
        short RemotePrinterTCPPortNumber { get; set; }
        short LastPS2Key { get; }
        short LastPS2Fun { get; }
        /// <summary>
        /// Two operation and amount pairs: short counts with decimal amounts.
        /// </summary>
        short LastTotOp1 { get; }
        decimal LastTotImp1 { get; }
        short LastTotOp2 { get; }
        decimal LastTotImp2 { get; }
        short TCPConnTimeOut { get; set; }
        string ExtendedLicenseProgramming { get; set; }
        decimal LastGranTotaleNoteDiCredito { get; }
        decimal LastImportoContanteDesc { get; }
        /// <summary>
        /// An int, the same type that socketOpen returns and that socketIsOpen takes by ref, so
        /// these values can be compared directly.
        /// </summary>
        int INVALID_SOCKET { get; }
        /// <summary>
        /// Read back as a DateTime, while opProgDatePeriodicalCheck and opReadDatePeriodicalCheck
        /// work with day, month and year shorts.
        /// </summary>
        System.DateTime LastDatePeriodicalCheck { get; }
        bool LastMaintenanceCounterReset { get; }
        enum_EPS_MAINTENANCE_COUNTER LastMaintenanceCounterType { get; }
        int LastMaintenanceCounterValue { get; }
        /// <summary>
        /// These echo the three parameter types of opMemoryDump (enum, string address, short byte
        /// count), and LastMemoryDump holds the result as a string.
        /// </summary>
        enum_EPS_MEMORY_DUMP LastMemoryDumpType { get; }
        string LastMemoryDumpHexInitAddressToRead { get; }
        short LastMemoryDumpBytesToRead { get; }
        string LastMemoryDump { get; }
        /// <summary>
        /// These five have, in order, the types of SetFiscalDocParameters' five parameters: three
        /// shorts and two bools.
        /// </summary>
        short LastFiscalDocNumber { get; }
        short LastFiscalDocNumberOfLines { get; }
        short LastFiscalDocNumberOfHeaderLines { get; }
        bool LastFiscalDocPrintHeader { get; }
        bool LastFiscalDocDefaultPrintFiscalDoc { get; }
        /// <summary>
        /// These match SetInvoiceTrailerLine(short, string).
        /// </summary>
        short LastTrailerLineNumber { get; }
        string LastTrailerLineDescription { get; }
        string LastFSN { get; }
        string LastAPPROVAL { get; }
        string LastAREAID { get; }
        short LastSec { get; }
        short LastZReportNumber { get; }
        short LastTicketNumber { get; }
        short LastDocType { get; }
        short LastRowFont { get; }
        short LastOperationType { get; }
        short LastEJRowNumber { get; }
        System.DateTime LastTimeStamp { get; }
        string LastFMData { get; }
        string LastReportData { get; }
        bool OEMStringConversion { get; set; }
        /// <summary>
        /// These match the first three parameters of SetForeignCurrency: short, string, double.
        /// </summary>
        short LastForeignCurrencyCode { get; }
        string LastForeignCurrencyDescription { get; }
        double LastForeignCurrencyChangeRate { get; }
        short LastNCategoryPLU { get; }
        enumEPS_OPERATING_MODE OPERATING_Mode { get; set; }
        /// <summary>
        /// A string result that sits beside OPERATING_Mode and opClientServerMode.
        /// </summary>
        string LastRxDataInClientServerMode { get; }
        short LastNCategory { get; }
        string LastDescCategory { get; }
        short LastGrandTotalCode { get; }
        int LastInvoiceStartNumber { get; }
        int LastInvoiceEndNumber { get; }
        int LastTotalDocumentClassI { get; }
        int LastTotalDocumentClassIII { get; }
        decimal LastAmountFromScale { get; }
        int LastWeightFromScale { get; }
        decimal LastTotalDiscountDep { get; }
        decimal LastTotalDiscountSubtotal { get; }
        int LastTotalItemRead { get; }
        decimal LastTotalGrossAmount { get; }
        decimal LastTotalVatAmount { get; }
        decimal LastTotalAmountRead { get; }
        string LastPrinterModel { get; }
        string LastPrinterVersion { get; }
        string LastPrinterCountry { get; }
        string LastPrFontCodePage { get; }
        string LastEjFontCodePage { get; }
        string LastKernelVersion { get; }
        string LastFiscalEngineVersion { get; }
        string LastConfigurationCode { get; }
        string LastCustomizationCode { get; }
        string LastCountryDependentField { get; }
        short LastDGFESize { get; }
        string LastParameter { get; }
        string LastIndex { get; }
        string LastConfigAndStatus { get; }
        /// <summary>
        /// The string counterpart of DirectIO, which sends a single string and answers a short.
        /// </summary>
        string LastRxFrameInDirectIoMode { get; }
        /// <summary>
        /// These match progLanConfiguration(short, short, string). The email pair below matches
        /// progEmailConfiguration(short, string).
        /// </summary>
        short LastLanParameter { get; }
        short LastIpVersion { get; }
        string LastLanParameterValue { get; }
        short LastEmailParameter { get; }
        string LastEmailParameterValue { get; }
        string LastDescrMessage { get; }
        short LastTipoRiga { get; }
        /// <summary>
        /// The USB and port options are read-write, unlike the Last* values around them.
        /// </summary>
        string UsbPrinterId { get; set; }
        short UsbAddress { get; set; }
        short PortNumber { get; set; }
        /// <summary>
        /// These two string-valued pairs match progScontrinoSicuroConfiguration and
        /// progReceiptImageConfiguration, each (short, string).
        /// </summary>
        short LastScoSicuroParameter { get; }
        string LastScoSicuroParameterValue { get; }
        short LastReceiptImageParameter { get; }
        string LastReceiptImageParameterValue { get; }
        /// <summary>
        /// Matches the two trailing parameters of SetInvoiceParametersExt: a string extension and
        /// its short position.
        /// </summary>
        string LastDescrSuffPrefNumFatture { get; }
        short LastDescrSuffPrefNumFatturePos { get; }
        /// <summary>
        /// Both receipt-image commands take the same operator code and customer string.
        /// </summary>
        short checkAvailabilityReceiptImage(short operatorCode, string customerID);
        short sendReceiptImage(short operatorCode, string customerID);
        /// <summary>
        /// The Ext PLU commands identify a PLU by both a short code and an ean13 string, unlike
        /// GetPLU, which takes only a short.
        /// </summary>
        short GetPLUExt(short codPLUExt, string ean13);
        short GetPLUPriceExt(short codPLUExt, string ean13);
        short GetPrintResetPluTotalsExt(short operatorCode, short registerOperation, short codPLUExt, string ean13);
        /// <summary>
        /// These three have the same parameter lists as opBeginFiscalDocument,
        /// opPrintTotalAmountFiscalDocument and opEndFiscalDocument further down.
        /// </summary>
        short BeginFiscalDocument(short operatorCode, decimal totalAmount, short invoiceType, string spare);
        short PrintTotalAmountFiscalDocument(short operatorCode, string spare);
        short EndFiscalDocument(short operatorCode, bool confirmed, string spare);
        /// <summary>
        /// The timeout here is an int, while the timeout properties are shorts.
        /// </summary>
        short BeginInsertion(short operatorCode, int timeOut, string spare);
        short EndInsertion(short operatorCode, string spare);
        short BeginRemoval(short operatorCode, int timeOut, string spare);
        short EndRemoval(short operatorCode, string spare);
        short GetPLU(short codePLU);
        /// <summary>
        /// Same parameter list as opProgTassa. GetVatTable's single short matches opReadTassa.
        /// </summary>
        short SetVatTable(short vatCode, float vatPercentage);
        short GetVatTable(short vatCode);
        /// <summary>
        /// SetFlags and opProgFlag share one signature. SetConfigurazion, SetConfiguration and
        /// opProgConf share another, and their Get counterparts match opReadConf.
        /// </summary>
        short SetFlags(short flagIdx, short flagValue);
        short GetFlags(short flagIdx);
        short SetConfigurazion(short confIdx, short confValue);
        short GetConfigurazion(short confIdx);
        /// <summary>
        /// Same parameter list as opProgTipoRigaInt.
        /// </summary>
        short SetHeaderFont(short headerRowIndex, short rowFont);
        short GetHeaderFont(short headerRowIndex);
        /// <summary>
        /// The Void variants take enum_EPS_DISPLAY_ALIGNMENT, whereas PrintRecAdjustment and
        /// PrintRecTotal take enumEPS_ALIGNLIGHT with otherwise matching parameters.
        /// </summary>
        short PrintRecAdjustmentVoid(short operatorCode, string description32, decimal adjustmentAmount, short adjustmentKind, short departmentCode, enum_EPS_DISPLAY_ALIGNMENT textAlignment);
        short PrintRecTotalVoid(short operatorCode, string description32, decimal amount, enumPAYMENT_TYPE paymentType, short paymentIndex, enum_EPS_DISPLAY_ALIGNMENT textAlignment);
        short PrinterStatus(short operatorCode);
        short PrinterReset(short operatorCode);
        short DisplayText(short operatorCode, string text, short displayType, short cursorPosition);
        short EJStatus(short operatorCode);
        /// <summary>
        /// Dates are passed as separate shorts, with the year as a four-digit value such as 2024,
        /// which fits in a short.
        /// </summary>
        short Get_PrintEJData(short operatorCode, enumTipologiaRichiestaDGFE operationType, enumTipologiaScontrinoDGFE receiptType, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd, bool firstRead);
        short EJFormat(short operatorCode);
        short OpenDrawer(short operatorCode);
        short DisableKeyboard(short operatorCode);
        short EnableKeyboard(short operatorCode);
        /// <summary>
        /// GetDailyData and GetHistoricData take index and number, and GetData further down adds an
        /// enumEPS_PERIODO ahead of the same pair.
        /// </summary>
        short GetDailyData(short index, short number);
        short GetHistoricData(short index, short number);
        /// <summary>
        /// ReadGranTotal, ReadGrandTotal and opReadGranTotale all take no parameters and answer a
        /// short.
        /// </summary>
        short ReadGranTotal();
        short PrintZReport(short operatorCode);
        short PrintZReport_FinancialData(short operatorCode);
        /// <summary>
        /// The FM reports select by a Z report number range or by a split date range.
        /// </summary>
        short PrintFMReportByNumber(short operatorCode, short zRepStart, short zRepEnd);
        short PrintFMReportByDate(short operatorCode, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd);
        short PrintFMReportSummingByDate(short operatorCode, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd);
        short PrintFMReportAll(short operatorCode);
        short SetHeaderLine(short headerRowIndex, string rowText);
        short GetHeaderLine(short headerRowIndex);
        short SetFiscalManufacturingSerialNumber(short operatorCode, string serialNumber, string printerModel);
        short GetFiscalManufacturingSerialNumber(short operatorCode);
        short SetFiscalSerialNumber(short operatorCode, string fiscalSerialNumber, string printerModel, string areaID, string spare);
        short GetFiscalSerialNumber(short operatorCode);
        short Get_PrintReport(short operatorCode, enum_EPS_REPORT operationType, short reportType, short dataIndex, string spare, bool firstRead);
        /// <summary>
        /// Takes both a split date range and a Z report number range in one call.
        /// </summary>
        short Get_PrintFMReport(short operatorCode, enum_EPS_FM_REPORT operationType, short reportAmountType, short accessFmMode, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd, short zRepStart, short zRepEnd, bool firstRead);
        /// <summary>
        /// The widest call here, with twenty-one parameters: a date range, a Z report range, a
        /// ticket range and a start and end time down to seconds, then firstRead.
        /// </summary>
        short Get_PrintEJReport(short operatorCode, enum_EPS_DGFE_REPORT operationType, short documentType, short accessDataMode, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd, short zRepStart, short zRepEnd, short ticketStart, short ticketEnd, short timeHHStart, short timeMMStart, short timeSSStart, short timeHHEnd, short timeMMEnd, short timeSSEnd, bool firstRead);
        /// <summary>
        /// Same parameter list as opProgDataOra. There is no seconds parameter, although LastSec
        /// exists.
        /// </summary>
        short SetDate(short dateDD, short dateMM, short dateYYYY, short timeHH, short timeMM);
        short GetDate();
        /// <summary>
        /// Same eleven parameters as opProgReparto; GetDepartment and opReadReparto each take only
        /// the department code.
        /// </summary>
        short SetDepartment(short departmentCode, string description20, decimal price1, decimal price2, decimal price3, short singleItem, short vatCode, decimal priceLimit, short printoutGroup, short goodsTypologyCollection, string measureUnit);
        short GetDepartment(short departmentCode);
        /// <summary>
        /// Same parameter list as opProgPLUTable.
        /// </summary>
        short SetPLU(short codePLU, string description20, decimal price1, decimal price2, decimal price3, short departmentCode, string barcode);
        short opMemoryDump(enum_EPS_MEMORY_DUMP memoryType, string initAddress, short bytesToRead);
        short opChiudiScontrinoFiscale(short operatorCode);
        short opBeginFiscalDocument(short operatorCode, decimal totalAmount, short invoiceType, string spare);
        short opPrintTotalAmountFiscalDocument(short operatorCode, string spare);
        short opEndFiscalDocument(short operatorCode, bool confirmed, string spare);
        /// <summary>
        /// SetInvoiceParametersExt further down takes the same five parameters plus a string
        /// extension and a short position.
        /// </summary>
        short SetInvoiceParameters(short invoiceNumber, short totalNumberOfLines, short totalNumberOfHeaderLines, bool printHeader, string taxExemptionDescription);
        short SetFiscalDocParameters(short fiscalDocumentNumber, short totalNumberOfLines, short totalNumberOfHeaderLines, bool printHeader, bool defaultPrintInvoiceOrFiscalDoc);
        short SetInvoiceManagement(short operatorCode, short invoiceType, short operationType, decimal operationAmount, short vatIndex, decimal vatAmount, string spare1, string spare2);
        /// <summary>
        /// Takes six gross and VAT amount pairs, the same count as UpdateTaxTotals, plus an
        /// adjustment amount and type.
        /// </summary>
        short FiscalDocumentRecord(short operatorCode, short invoiceType, decimal amount1, decimal vatAmount1, decimal grosAmount2, decimal vatAmount2, decimal grosAmount3, decimal vatAmount3, decimal grosAmount4, decimal vatAmount4, decimal grosAmount5, decimal vatAmount5, decimal grosAmount6, decimal vatAmount6, decimal adjustmentAmount, short adjustmentType, string spare);
        short SetInvoiceTrailerLine(short trailerLineNumber, string trailerLineDescription);
        short GetInvoiceTrailerLine(short trailerLineNumber);
        short opReadMaintenanceCounter(enum_EPS_MAINTENANCE_COUNTER counterType, bool resetCounter);
        short GetInvoiceParameters();
        short GetFiscalDocParameters();
        short opAssegnoUscite(short operatorCode, decimal importoAssegno);
        short opXTotRepGior(short operatorCode, short departmentCode);
        short opXTotRepPer(short operatorCode, short departmentCode);
        short opZChiusuraFisc(short operatorCode);
        short opZTotFinGior(short operatorCode);
        short opZTotOreGior(short operatorCode);
        short opZTotOprGior(short operatorCode, short requiredOperator);
        short opZTotFinPer(short operatorCode);
        short opZTotOrePer(short operatorCode);
        short opZTotOprPer(short operatorCode, short requiredOperator);
        short opZFiscMem(short operatorCode);
        /// <summary>
        /// The Port family returns nothing from open and close, while UsbOpen, UsbClose, socketOpen
        /// and SocketClose return an int.
        /// </summary>
        void PortOpen();
        void PortClose();
        bool PortIsOpen();
        short opReadReparto(short departmentCode);
        short opReadTassa(short vatCode);
        short opReadTicket(short nTipoTicket);
        short opReadValuta(short currencyCode);
        short opReadTipoRigaInt(short headerRowIndex);
        /// <summary>
        /// Within the opReparto family, the Q variants insert either a short intQuantity or a float
        /// quantity after the description, ahead of the price.
        /// </summary>
        short opReparto(short operatorCode, string description20, decimal price, short departmentCode, short priceKind, string productCode);
        short opRepartoPercPlus(short operatorCode, float percReparto);
        short opRepartoPercMinus(short operatorCode, float percReparto);
        short opRepartoQInt(short operatorCode, string description20, short intQuantity, decimal price, short departmentCode, short priceKind, string productCode);
        short opRepartoQDec(short operatorCode, string description20, float quantity, decimal price, short departmentCode, short priceKind, string productCode);
        short opRepartoStorno(short operatorCode, string description20, decimal price, short departmentCode, short priceKind, string productCode);
        short opRepartoStornoQDec(short operatorCode, string description20, float quantity, decimal price, short departmentCode, short priceKind, string productCode);
        short opRepartoStornoQInt(short operatorCode, string description20, short intQuantity, decimal price, short departmentCode, short priceKind, string productCode);
        short opRepartoReso(short operatorCode, string description, decimal price, short departmentCode, short priceKind, string productCode);
        short opRepartoResoQInt(short operatorCode, string description20, short intQuantity, decimal price, short departmentCode, short priceKind, string productCode);
        /// <summary>
        /// Unlike every other Reso and Storno variant, this one takes departmentCode by ref: the
        /// caller must pass a variable, and the callee can write to it.
        /// </summary>
        short opRepartoResoQDec(short operatorCode, string description20, float quantity, decimal price, ref short departmentCode, short priceKind, string productCode);
        short opRiavvioStampaDaFineCarta(short operatorCode);
        short opRigheAgg(short operatorCode, short rowNumber, string description);
        short opRistampaScontr(short operatorCode);
        short opSBloccoTastiera(short operatorCode);
        short opSubTot(short operatorCode);
        short opSubTotAbbuono(short operatorCode, decimal adjustmentAmount);
        short opSubTotPercPlus(short operatorCode, float percentage);
        short opSubTotPercMinus(short operatorCode, float percentage);
        short opTicket(short operatorCode, short nTipoTicket, decimal valoreTicket);
        short opVoidTot(short operatorCode);
        short opXTotFinGior(short operatorCode);
        short opXTotFinPer(short operatorCode);
        short opXTotOprGior(short operatorCode, short requiredOperator);
        short opXTotOprPer(short operatorCode, short requiredOperator);
        short opXTotOreGior(short operatorCode);
        short opXTotOrePer(short operatorCode);
        /// <summary>
        /// Takes the same short level and int code as the FPError event's arguments and turns them
        /// into a string.
        /// </summary>
        string GetLastErrorDescription(short errorLevel, int errorCode);
        short opApriCassetto(short operatorCode);
        short opAlzoCarta(short operatorCode, enumEPS_PAPER tipoCarta);
        short opAssegno(short operatorCode, decimal importoAssegno);
        short opAttivazioneEuro(short operatorCode);
        short opBloccoTastiera(short operatorCode);
        short opContante(short operatorCode, decimal importo);
        short opContanteVal(short operatorCode, short currencyCode, decimal currencyAmount);
        short opCorr(short operatorCode);
        short opCredCC(short operatorCode, short nCartaCC);
        short opDatiSNoFisc(short operatorCode, short rowFont, string rowText);
        short opDescAgg(short operatorCode, string descr);
        /// <summary>
        /// Returns object, while opIniSNoFisc, which starts the same non-fiscal sequence by name,
        /// returns a short. The boxed type is not fixed by the interface, so callers must check it
        /// before unboxing.
        /// </summary>
        object opEndSNoFisc(short operatorCode);
        short opIniSNoFisc(short operatorCode);
        short opMsgVisoreCortesia(short operatorCode, string text, short displayType, short cursorPosition);
        short opProgConf(short confIdx, short confValue);
        short opProgCredCC(short nCartaCC, string description20);
        /// <summary>
        /// Same parameter list as SetDate.
        /// </summary>
        short opProgDataOra(short dateDD, short dateMM, short dateYYYY, short timeHH, short timeMM);
        short opProgFlag(short flagIdx, short flagValue);
        short opProgOpr(short operatorCode, string description20, short codOprSegr, float percentage);
        short opProgReparto(short departmentCode, string description20, decimal price1, decimal price2, decimal price3, short singleItem, short vatCode, decimal priceLimit, short printoutGroup, short goodsTypologyCollection, string measureUnit);
        short opProgRigaInt(short headerRowIndex, string rowText);
        short opProgTassa(short vatCode, float vatPercentage);
        short opProgTicket(short nTipoTicket, string description20, decimal valoreTicket);
        short opProgValuta(short currencyCode, string descValuta, double currencyChangeRate);
        short opProgTipoRigaInt(short headerRowIndex, short rowFont);
        short opReadConf(short confIdx);
        short opReadCredCC(short nCartaCC);
        short opReadDataOra();
        short opReadFlag(short flagIdx);
        short opReadMatrFisc(short operatorCode);
        short opReadOpr(short operatorCode);
        short soundBuzzer(short operatorCode, short beepCycles, short beepLength, short beepFrequency);
        short SetInvoiceParametersExt(short invoiceNumber, short totalNumberOfLines, short totalNumberOfHeaderLines, bool printHeader, string taxExemptionDescription, string invoiceNumberExtension, short invoiceNumberExtensionPosition);
        /// <summary>
        /// invoiceNumber is an int here and in opFattura and PrintInvoice, but a short in
        /// SetInvoiceParameters.
        /// </summary>
        short BeginDirectInvoice(short operatorCode, int invoiceNumber);
        short PrinterFiscalization(short operatorCode, short password);
        short EJFormatSizeSelection(short operatorCode, short sizeSelection);
        short progLanConfiguration(short lanParameter, short ipVersion, string lanParameterValue);
        short progEmailConfiguration(short emailParameter, string emailParameterValue);
        short readLanConfiguration(short lanParameter);
        short readEmailConfiguration(short emailParameter);
        short SendDocumentByEmail(short operatorCode, short documentKind, short enableDisable, short destAddressSelection, string emailAddress, string spareString);
        short ReadPrinterRecMessage(short operatorCode, short rowType, short rowIndex, string extra);
        /// <summary>
        /// UsbIsOpen answers a bool, while UsbOpen and UsbClose answer an int.
        /// </summary>
        int UsbOpen();
        bool UsbIsOpen();
        int UsbClose();
        short progScontrinoSicuroConfiguration(short scoSicuroParameter, string scoSicuroValue);
        short CheckAvailabilityScontrinoSicuro(short operatorCode, string phoneNumber);
        short SendScontrinoSicuro(short operatorCode, string phoneNumber);
        short readScontrinoSicuroConfiguration(short scoSicuroParameter);
        short progReceiptImageConfiguration(short receiptImageParameter, string receiptImageParameterValue);
        short readReceiptImageConfiguration(short receiptImageParameter);
        short CashIncoming(short operatorCode, decimal amount);
        short CashOutcoming(short operatorCode, decimal amount);
        short PrintXReport(short operatorCode);
        short SetOperatorParameters(short operatorCode, string description20, short codOprSegr, float percentage);
        short ReadOperatorParameters(short operatorCode);
        short GetPrinterInformation(short operatorCode);
        short SetPS2Key(short pS2Key, short pS2Function);
        short ReadPS2Key(short pS2Key);
        short UpdateTaxTotals(short operatorCode, decimal grosAmount1, decimal vatAmount1, decimal grosAmount2, decimal vatAmount2, decimal grosAmount3, decimal vatAmount3, decimal grosAmount4, decimal vatAmount4, decimal grosAmount5, decimal vatAmount5, decimal grosAmount6, decimal vatAmount6);
        /// <summary>
        /// Both QueryContent calls take an ejContentFile string, unlike the Get_Print calls, which
        /// take a firstRead flag.
        /// </summary>
        short QueryContentByNumbers(short operatorCode, enumTipologiaScontrinoDGFE receiptType, short dDStart, short mMStart, short yYYYStart, short startNumber, short endNumber, string ejContentFile);
        /// <summary>
        /// The ByNumbers calls take one start date plus a start and end number, with no end date.
        /// </summary>
        short opReadDGFEByNumbers(short operatorCode, enumTipologiaScontrinoDGFE receiptType, short dDStart, short mMStart, short yYYYStart, short startNumber, short endNumber, bool firstRead);
        short opZDGFEByNumbers(short operatorCode, enumTipologiaScontrinoDGFE receiptType, short dDStart, short mMStart, short yYYYStart, short startNumber, short endNumber);
        short Get_PrintEJDataByNumbers(short operatorCode, enumTipologiaRichiestaDGFE operationType, enumTipologiaScontrinoDGFE receiptType, short dDStart, short mMStart, short yYYYStart, short startNumber, short endNumber, bool firstRead);
        short GetPrinterConfigAndStatus(short operatorCode, short parameter, short index);
        short DirectIO(string inputString);
        short AdditionalFiscalDocumentHeader(short operatorCode, enumEPS_ADDITIONAL_FISCAL_DOCUMENT_HEADER_LOCATION additionalHeaderLocation, short rowIndex, short rowFont, string rowText, string extra);
        short QueryContent(short operatorCode, enumTipologiaScontrinoDGFE receiptType, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd, string ejContentFile);
        short PrintRecRefundVoid(short operatorCode, string description32, float quantity, decimal price, short departmentCode, enumEPS_ALIGNLIGHT textAlignment);
        /// <summary>
        /// codPLU is an int here, while every other PLU code parameter is a short.
        /// </summary>
        short PrintRecPlu(short operatorCode, short operationKind, int codPLU, string ean13, float quantity, enumEPS_ALIGNLIGHT textAlignment, string spare);
        short opClientServerMode();
        short opProductData(string productCode, string description20, short priceKind, decimal price, short departmentCode);
        short opMissingProductData();
        short opProductDataForDisplay(string description20, short priceKind, decimal price);
        short SetConfiguration(short confIdx, short confValue);
        short GetConfiguration(short confIdx);
        short SetSerialNumber_Greece(short operatorCode, string serialNumber, string productionYear);
        /// <summary>
        /// Returns nothing, so it gives no status code.
        /// </summary>
        void CommunicationTest();
        short ReadGrandTotal();
        short SetCategory(short catNumber, string description20);
        short ReadCategory(short catNumber);
        short GetGrandTotal(short grandTotalCode, short spare);
        short PrintRecAdjustment(short operatorCode, string description32, decimal adjustmentAmount, short adjustmentKind, short departmentCode, enumEPS_ALIGNLIGHT textAlignment);
        short GetForeignCurrency(short currencyCode);
        short SetForeignCurrency(short currencyCode, string currencyDescription, double currencyChangeRate, string spare);
        short SetInvoiceCustomerHeaderLine(short operatorCode, short rowIndex, short rowFont, string rowText, string extra);
        /// <summary>
        /// Each opReadTotaleFinanziario call takes an enumEPS_PERIODO first, and some add a short
        /// code for the currency, VAT rate, ticket, card, department or cash description.
        /// </summary>
        short opReadTotaleFinanziarioPrimoNrUltimoNrFattura(enumEPS_PERIODO period);
        short opReadTotaleFinanziarioTasseFatture(enumEPS_PERIODO period, short vatCode);
        short GetData(enumEPS_PERIODO period, short index, short number);
        short SetPluExt(short codPLUExt, string ean13, string description20, decimal price, short departmentCode, short catNumber);
        short EditPluPriceExt(short codPLUExt, string ean13, decimal price);
        short ErasePluExt(short codPLUExt, string ean13);
        /// <summary>
        /// Parameter order is quantity then description, the same as PrintRecItem, whereas the
        /// Storno and Reso Light calls put the description first.
        /// </summary>
        short opRepartoLight(short operatorCode, float quantity, string description32, decimal price, short departmentCode, enumEPS_ALIGNLIGHT textAlignment);
        short opReadStato(short operatorCode);
        short opProgLogoGrafico(string fullFilePath);
        short opZDGFENumPro(short operatorCode, short dDStart, short mMStart, short yYYYStart, short ticketStart, short ticketEnd);
        short opZDGFEDate(short operatorCode, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd);
        short opReadDGFENumPro(short operatorCode, short dDStart, short mMStart, short yYYYStart, short ticketStart, short ticketEnd, bool firstRead);
        short opReadDGFEDate(short operatorCode, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd, bool firstRead);
        /// <summary>
        /// lenCommands is an int.
        /// </summary>
        short opActivateESCPOSCommand(short operatorCode, int lenCommands, bool notUsed, string extra);
        short opReadTotaleFinanziarioEntrateAssegni(enumEPS_PERIODO period, short currencyCode);
        short opReadTotaleFinanziarioUsciteAssegni(enumEPS_PERIODO period, short currencyCode);
        short opReadTotaleFinanziarioAssegni(enumEPS_PERIODO period, short currencyCode);
        short opReadTotaleFinanziarioCredCC(enumEPS_PERIODO period, short nCartaCC);
        short opReadTotaleFinanziarioTicket(enumEPS_PERIODO period, short ticketNumber);
        short opReadTotaleFinanziarioTasse(enumEPS_PERIODO period, short vatCode);
        short opReadTotaleFinanziarioApertureCassetto(enumEPS_PERIODO period);
        short opReadTotaleFinanziarioFatture(enumEPS_PERIODO period);
        short opReadTotaleFinanziarioRicevute(enumEPS_PERIODO period);
        short opReadTotaleFinanziarioScontriniFiscali(enumEPS_PERIODO period);
        short opReadTotaleFinanziarioScontriniMemoriaFiscale(enumEPS_PERIODO period);
        short opReadTotaleFinanziarioScontriniNonFiscali(enumEPS_PERIODO period);
        short opReadTotaleFinanziarioContantiConDesc(enumEPS_PERIODO period, short nContante);
        short opFattura(short operatorCode, int invoiceNumber);
        short opRicFiscale(short operatorCode, int fiscalDocumentNumber);
        short opPromoAgg(short operatorCode, short rowNumber, string description);
        short opReadTotaleFinanziarioChiusureGiornaliere(enumEPS_PERIODO period);
        short opReadTotaleFinanziarioFiscaleGiornaliero(enumEPS_PERIODO period);
        short opAssegnoEntrateVal(short operatorCode, short currencyCode, decimal currencyAmount);
        short opAssegnoUsciteVal(short operatorCode, short currencyCode, decimal currencyAmount);
        short opAssegnoVal(short operatorCode, short currencyCode, decimal currencyAmount);
        short opNonCalcola(short operatorCode, int numero);
        short opContanteEntrateVal(short operatorCode, short currencyCode, decimal currencyAmount);
        short opContanteUsciteVal(short operatorCode, short currencyCode, decimal currencyAmount);
        short opPartitaIVA(short operatorCode, string partitaIVA);
        short opCodFiscale(short operatorCode, string codiceFiscale);
        short opProgParFatt(short invoiceNumber, short totalNumberOfLines, short totalNumberOfHeaderLines, bool printHeader, string taxExemptionDescription);
        short opReadParFatt();
        short opReadContDesc(short nContante);
        short opXTotPLUGior(short operatorCode, short codPLU);
        short opXTotPLUPer(short operatorCode, short codPLU);
        short opZTotPLUGior(short operatorCode, short codPLU);
        short opZTotPLUPer(short operatorCode, short codPLU);
        short opZFNumPro(short operatorCode, short zRepStart, short zRepEnd);
        short opZFDate(short operatorCode, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd);
        short opZSommaSFDate(short operatorCode, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd);
        short opReadTotaleFinanziarioReparto(enumEPS_PERIODO period, short departmentCode);
        short opReadTotaleFinanziarioResi(enumEPS_PERIODO period);
        short opReadTotaleFinanziarioStorni(enumEPS_PERIODO period);
        short opReadTotaleFinanziarioCorrezioni(enumEPS_PERIODO period);
        short opReadTotaleFinanziarioAnnulliScontrino(enumEPS_PERIODO period);
        short opReadTotaleFinanziarioScontiVal(enumEPS_PERIODO period);
        short opReadTotaleFinanziarioScontiPerc(enumEPS_PERIODO period);
        short opReadTotaleFinanziarioMaggiorazioniPerc(enumEPS_PERIODO period);
        short opReadTotaleFinanziarioRecCreditiContanti(enumEPS_PERIODO period);
        short opReadTotaleFinanziarioEntrateCont(enumEPS_PERIODO period, short currencyCode);
        short opReadTotaleFinanziarioUsciteCont(enumEPS_PERIODO period, short currencyCode);
        short opReadTotaleFinanziarioContantiVal(enumEPS_PERIODO period, short currencyCode);
        short opReadTotaleFinanziarioContanti(enumEPS_PERIODO period);
        short opReadTotaleFinanziarioRecCreditiAssegni(enumEPS_PERIODO period);
        short opContanteEntrate(short operatorCode, decimal importo);
        short opContanteUscite(short operatorCode, decimal importo);
        short opContanteConDesc(short operatorCode, short nContante, decimal importoContante);
        short opMsgPromo(short operatorCode, string descrMsg);
        short opProgContanteConDesc(short nContante, string description20);
        short opRepartoAbbuono(short operatorCode, decimal adjustmentAmount);
        short opScontrino(short operatorCode);
        short opContanteRecCredito(short operatorCode, decimal importo);
        short opAssegnoRecCredito(short operatorCode, decimal importoAssegno);
        short opAssegnoEntrate(short operatorCode, decimal importoAssegno);
        short PrintInvoice(short operatorCode, int invoiceNumber);
        short PrintFiscalDocument(short operatorCode, int fiscalDocumentNumber);
        short BeginFiscalReceipt(short operatorCode);
        short CloseFiscalReceipt(short operatorCode);
        short PrintRecVoid(short operatorCode);
        short PrintRecItem(short operatorCode, float quantity, string description32, decimal price, short departmentCode, enumEPS_ALIGNLIGHT textAlignment);
        /// <summary>
        /// PrintRecRefund and PrintRecVoidItem take the description before the quantity, while
        /// PrintRecItem takes the quantity first, so arguments must follow each signature's own
        /// order.
        /// </summary>
        short PrintRecRefund(short operatorCode, string description32, float quantity, decimal price, short departmentCode, enumEPS_ALIGNLIGHT textAlignment);
        short PrintRecVoidItem(short operatorCode, string description32, float quantity, decimal price, short departmentCode, enumEPS_ALIGNLIGHT textAlignment);
        short PrintRecAjustment(short operatorCode, string description32, decimal adjustmentAmount, short adjustmentKind, short departmentCode, enumEPS_ALIGNLIGHT textAlignment);
        short PrintRecTotal(short operatorCode, string description32, decimal amount, enumPAYMENT_TYPE typePayment, short indexPayment, enumEPS_ALIGNLIGHT textAlignment);
        /// <summary>
        /// Same parameter list as opStampaVisSubtotale.
        /// </summary>
        short PrintRecSubtotal(short operatorCode, enumTipoStampaVisSubTotale typePrint, string spareWord);
        /// <summary>
        /// Same parameter list as opAddRowDesc.
        /// </summary>
        short PrintRecText(short operatorCode, short rowType, short rowIndex, short rowFont, string rowText, string extra);
        /// <summary>
        /// Same parameter list as opReadNumeroScontrino.
        /// </summary>
        short GetFiscalReceiptNumber(short operatorCode);
        short BeginNoFiscalReceipt(short operatorCode);
        /// <summary>
        /// Same parameter list as opDatiSNoFisc.
        /// </summary>
        short PrintRecNormal(short operatorCode, short rowFont, string rowText);
        /// <summary>
        /// Returns object, like opEndSNoFisc.
        /// </summary>
        object EndNoFiscalReceipt(short operatorCode);
        short PrintBarcode(short operatorCode, short position, short width, short height, short hRI, short hRIF, string extra1, string extra2, short barcodeType, string barcode);
        /// <summary>
        /// The handle is passed by ref, so the argument must be a variable, and the callee can
        /// write to it.
        /// </summary>
        bool socketIsOpen(ref int handleSocket);
        short opReadTotaleFinanziarioNoteDiCredito(enumEPS_PERIODO period);
        short opProgMatricolaFiscale(short operatorCode, string matricolaFiscale);
        short opResetPrinter(short operatorCode);
        short opReadGranTotaleNdc();
        short opTestPrinter(short operatorCode);
        short opProgContanteConDescPredefinito(short nContante, decimal importo);
        short opReadContanteConDescrizionePredefinito(short nContante);
        short opProgDatePeriodicalCheck(short dateDD, short dateMM, short dateYYYY);
        short opReadDatePeriodicalCheck();
        short opZDGFEDate2(short operatorCode, enumTipologiaScontrinoDGFE receiptType, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd);
        short opReadDGFEDate2(short operatorCode, enumTipologiaScontrinoDGFE receiptType, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd, bool firstRead);
        short opProgDirectPLUKey(short nPluKey, short codPLU);
        short opProgPS2Key(short pS2Key, short pS2Function);
        short opProgSalesPromotionTable(short numPromotion, enumEPS_PROMO_TYPE typePromotion, short keyboardCode, string barcode, string description20, decimal price, short departmentCode, short codPLU, string dummyBytes);
        short opReadPLUTable(short codPLU);
        short opReadDirectPLUKey(short nPluKey);
        short opReadPS2Key(short pS2Key);
        short opResetTotItemAmountPLU(short codPLU);
        short opReadSalesPromotionTable(short numPromotion);
        short opResetSalesPromotionTableAmount(enumEPS_PROMO_TYPE typePromotion, short numPromotion);
        short opReadSalesPromotionTableAmount(enumEPS_PROMO_TYPE typePromotion, short numPromotion);
        short opReadTotItemAmountPLU(short codPLU);
        int socketOpen();
        int SocketClose();
        /// <summary>
        /// The Light calls take textAlignment as a plain short rather than enumEPS_ALIGNLIGHT.
        /// </summary>
        short opPaymentLight(short operatorCode, string description32, decimal amount, enumPAYMENT_TYPE typePayment, short indexPayment, short textAlignment);
        short opHeaderAggiuntivo(short operatorCode, string descHeader);
        short opReadGranTotale();
        short opValMinusLight(short operatorCode, string description, decimal adjustmentAmount, short adjustmentKind, short departmentCode, short textAlignment);
        short opRepartoStornoLight(short operatorCode, string description32, float quantity, decimal price, short departmentCode, short textAlignment);
        short opRepartoResoLight(short operatorCode, string description32, float quantity, decimal price, short departmentCode, short textAlignment);
        /// <summary>
        /// Same parameter list as PrintBarcode.
        /// </summary>
        short opPrintBarcodeExtended(short operatorCode, short position, short width, short height, short hRI, short hRIF, string extra1, string extra2, short typeBarcode, string barcode);
        short opReadDGFEState(short operatorCode);
        short opDGFEFormat(short operatorCode);
        /// <summary>
        /// All six ticket-mode calls start with the same randomNumber and keyword shorts.
        /// opTPrintTicket adds a print type, a font and the row text.
        /// </summary>
        short opTActiveTicketMode(short randomNumber, short keyword);
        short opTOpenTicket(short randomNumber, short keyword);
        short opTPrintTicket(short randomNumber, short keyword, short typePrint, short fontRow, string rowToPrint);
        short opTCloseTicket(short randomNumber, short keyword);
        short opTCancelTicket(short randomNumber, short keyword);
        short opTDeactiveTicketMode(short randomNumber, short keyword);
        short opAddRowDesc(short operatorCode, short rowType, short rowIndex, short rowFont, string rowText, string extra);
        short opReadRigaInt(short headerRowIndex);
        short OutputStr(string outputSt);
        /// <summary>
        /// opApriScontrinoFiscale and opChiudiScontrinoFiscale have the same single-short signature
        /// as BeginFiscalReceipt and CloseFiscalReceipt.
        /// </summary>
        short opApriScontrinoFiscale(short operatorCode);
        short opStampaVisSubtotale(short operatorCode, enumTipoStampaVisSubTotale typePrint, string spareWord);
        short opProgPLUTable(short codPLU, string description20, decimal price1, decimal price2, decimal price3, short departmentCode, string barcode);
        short opReadTotaleFinanziarioMaggiorazioniVal(enumEPS_PERIODO period);
        short opReadNumeroScontrino(short operatorCode);
        /// <summary>
        /// A short form with only a type and a barcode, whereas opPrintBarcodeExtended and
        /// PrintBarcode take ten parameters.
        /// </summary>
        short opPrintBarcode(short operatorCode, short tipoBarcode, string barcode);
        /// <summary>
        /// Both take a single decimal amount, like opRepartoAbbuono and opSubTotAbbuono.
        /// </summary>
        short opRepartoValPlus(short operatorCode, decimal adjustmentAmount);
        short opSubTotValPlus(short operatorCode, decimal adjustmentAmount);
    }
}
