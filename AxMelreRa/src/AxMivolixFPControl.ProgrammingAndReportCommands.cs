/*
 * Exposes the control's programming, document and report commands on the Windows Forms host as
 * thin pass-throughs to the instance held in ocx. Each method throws InvalidActiveXStateException
 * naming itself when ocx is null, otherwise forwards its arguments in order to the same-named
 * control method and returns that short result unchanged. The methods share no state but ocx and
 * keep nothing between calls, so any order the device needs, such as beginning a fiscal document
 * before ending it, rests with the caller and the control. A few overloads fill omitted trailing
 * arguments with zero or false.
 */
namespace AxMelreRa {
    
    
    /// This class contains the Windows Forms wrapper class for the ActiveX control
    /// MelreRa.MivolixFPControl. This class provides the Windows Forms design-time support and
    /// runtime behavior for the ActiveX control.
    public partial class AxMivolixFPControl : System.Windows.Forms.AxHost {
        
        /// Return the value of the Property GetPLUExt.
        public virtual short GetPLUExt(short codPLUExt, string ean13) {
            // The null check turns a call made with no underlying control instance into
            // InvalidActiveXStateException carrying the member name and MethodInvoke, rather than
            // a NullReferenceException from the forwarding line below.
            if ((this.ocx == null)) {
                // The string passed here is this method's own name; keep it in step if the method
                // is renamed so the exception message still points at the right member.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPLUExt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // codPLUExt and ean13 reach the control unchanged; no length or digit check on the
            // string happens in this wrapper, so any validation and the meaning of the short
            // result come from the control.
            short pRetVal = this.ocx.GetPLUExt(codPLUExt, ean13);
            // The result is handed back as is; this wrapper adds no translation of the short
            // value, so callers must read it exactly as the control defines it.
            return pRetVal;
        }
        
        /// Return the value of the Property GetPLUPriceExt.
        public virtual short GetPLUPriceExt(short codPLUExt, string ean13) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPLUPriceExt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Takes the same two arguments as GetPLUExt but forwards them to a different control
            // method; the wrapper does not tie the two calls together.
            short pRetVal = this.ocx.GetPLUPriceExt(codPLUExt, ean13);
            return pRetVal;
        }
        
        /// Return the value of the Property GetPrintResetPluTotalsExt.
        public virtual short GetPrintResetPluTotalsExt(short operatorCode, short registerOperation, short codPLUExt, string ean13) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPrintResetPluTotalsExt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // All four arguments go through in declaration order with no range check on
            // registerOperation; the wrapper leaves its accepted values to the control.
            short pRetVal = this.ocx.GetPrintResetPluTotalsExt(operatorCode, registerOperation, codPLUExt, ean13);
            return pRetVal;
        }
        
        /// <summary>
        /// Same guard-and-forward pattern as its neighbours; the wrapper itself does not round or
        /// convert the decimal totalAmount before the control call.
        /// </summary>
        public virtual short BeginFiscalDocument(short operatorCode, decimal totalAmount, short invoiceType, string spare) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BeginFiscalDocument", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Forwards to the control's BeginFiscalDocument; opBeginFiscalDocument further down
            // takes the identical parameter list but calls a separately named control method, so
            // switching between them changes which control entry point runs.
            short pRetVal = this.ocx.BeginFiscalDocument(operatorCode, totalAmount, invoiceType, spare);
            return pRetVal;
        }
        
        /// Return the value of the Property PrintTotalAmountFiscalDocument.
        public virtual short PrintTotalAmountFiscalDocument(short operatorCode, string spare) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintTotalAmountFiscalDocument", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // spare is passed through untouched, whatever string the caller supplies; this wrapper
            // gives it no meaning.
            short pRetVal = this.ocx.PrintTotalAmountFiscalDocument(operatorCode, spare);
            return pRetVal;
        }
        
        /// Return the value of the Property EndFiscalDocument.
        public virtual short EndFiscalDocument(short operatorCode, bool confirmed, string spare) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EndFiscalDocument", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // confirmed is forwarded as a bool; nothing here checks that BeginFiscalDocument or
            // PrintTotalAmountFiscalDocument ran first, since the wrapper holds no document state.
            short pRetVal = this.ocx.EndFiscalDocument(operatorCode, confirmed, spare);
            return pRetVal;
        }
        
        /// Return the value of the Property BeginInsertion.
        public virtual short BeginInsertion(short operatorCode, int timeOut, string spare) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BeginInsertion", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // timeOut is an int, so values above 32767 fit here while most other numeric arguments
            // in this file are limited to the short range of -32768 to 32767; its unit is defined
            // by the control.
            short pRetVal = this.ocx.BeginInsertion(operatorCode, timeOut, spare);
            return pRetVal;
        }
        
        /// Return the value of the Property EndInsertion.
        public virtual short EndInsertion(short operatorCode, string spare) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EndInsertion", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // EndInsertion keeps no record of a preceding BeginInsertion; calling it alone or
            // twice is forwarded the same way each time.
            short pRetVal = this.ocx.EndInsertion(operatorCode, spare);
            return pRetVal;
        }
        
        /// Return the value of the Property BeginRemoval.
        public virtual short BeginRemoval(short operatorCode, int timeOut, string spare) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BeginRemoval", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Mirrors BeginInsertion in shape: operator code, int timeOut and spare string are
            // forwarded in that order to a separate control method.
            short pRetVal = this.ocx.BeginRemoval(operatorCode, timeOut, spare);
            return pRetVal;
        }
        
        /// Return the value of the Property EndRemoval.
        public virtual short EndRemoval(short operatorCode, string spare) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EndRemoval", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Like EndInsertion, this holds no memory of the matching Begin call, so pairing is
            // the caller's job.
            short pRetVal = this.ocx.EndRemoval(operatorCode, spare);
            return pRetVal;
        }
        
        /// Return the value of the Property GetPLU.
        public virtual short GetPLU(short codePLU) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPLU", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Takes a single short code, unlike GetPLUExt which also takes an ean13 string; only
            // that code is sent to the control's GetPLU.
            short pRetVal = this.ocx.GetPLU(codePLU);
            return pRetVal;
        }
        
        /// Return the value of the Property SetVatTable.
        public virtual short SetVatTable(short vatCode, float vatPercentage) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetVatTable", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // vatPercentage is a float, not a decimal, so a value such as 20.0 is carried exactly
            // but 10.1 only as the nearest float; the wrapper applies no scaling or rounding.
            short pRetVal = this.ocx.SetVatTable(vatCode, vatPercentage);
            return pRetVal;
        }
        
        /// Return the value of the Property GetVatTable.
        public virtual short GetVatTable(short vatCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetVatTable", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Only vatCode is sent; the short returned is the control's result for this call with
            // no change here.
            short pRetVal = this.ocx.GetVatTable(vatCode);
            return pRetVal;
        }
        
        /// Return the value of the Property SetFlags.
        public virtual short SetFlags(short flagIdx, short flagValue) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFlags", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // flagIdx and flagValue are both shorts forwarded in that order; swapping them at a
            // call site would still compile, so argument order matters to callers.
            short pRetVal = this.ocx.SetFlags(flagIdx, flagValue);
            return pRetVal;
        }
        
        /// Return the value of the Property GetFlags.
        public virtual short GetFlags(short flagIdx) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFlags", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Read counterpart of SetFlags: same index type, no value argument, and a separate
            // control method.
            short pRetVal = this.ocx.GetFlags(flagIdx);
            return pRetVal;
        }
        
        /// Return the value of the Property SetConfigurazion.
        public virtual short SetConfigurazion(short confIdx, short confValue) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetConfigurazion", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The control call depends on the exact spelling SetConfigurazion, so only the
            // wrapper's own method name and exception string could change without touching the
            // control.
            short pRetVal = this.ocx.SetConfigurazion(confIdx, confValue);
            return pRetVal;
        }
        
        /// Return the value of the Property GetConfigurazion.
        public virtual short GetConfigurazion(short confIdx) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetConfigurazion", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Read counterpart of SetConfigurazion, forwarding just the index.
            short pRetVal = this.ocx.GetConfigurazion(confIdx);
            return pRetVal;
        }
        
        /// Return the value of the Property SetHeaderFont.
        public virtual short SetHeaderFont(short headerRowIndex, short rowFont) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHeaderFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // headerRowIndex and rowFont go to the control as given; no bounds on the row index
            // are enforced here.
            short pRetVal = this.ocx.SetHeaderFont(headerRowIndex, rowFont);
            return pRetVal;
        }
        
        /// Return the value of the Property GetHeaderFont.
        public virtual short GetHeaderFont(short headerRowIndex) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetHeaderFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short pRetVal = this.ocx.GetHeaderFont(headerRowIndex);
            return pRetVal;
        }
        
        /// Return the value of the Property PrintRecAdjustmentVoid.
        public virtual short PrintRecAdjustmentVoid(short operatorCode, string description32, decimal adjustmentAmount, short adjustmentKind, short departmentCode, MelreRa.enum_EPS_DISPLAY_ALIGNMENT textAlignment) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintRecAdjustmentVoid", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Six arguments reach the control in order: operator, description, amount, kind,
            // department and an alignment enum value; description32 is not shortened or padded
            // here.
            short pRetVal = this.ocx.PrintRecAdjustmentVoid(operatorCode, description32, adjustmentAmount, adjustmentKind, departmentCode, textAlignment);
            return pRetVal;
        }
        
        /// Return the value of the Property PrintRecTotalVoid.
        public virtual short PrintRecTotalVoid(short operatorCode, string description32, decimal amount, MelreRa.enumPAYMENT_TYPE paymentType, short paymentIndex, MelreRa.enum_EPS_DISPLAY_ALIGNMENT textAlignment) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintRecTotalVoid", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // paymentType is an enumPAYMENT_TYPE from the control's type library and passes
            // through without conversion, alongside paymentIndex and the alignment value.
            short pRetVal = this.ocx.PrintRecTotalVoid(operatorCode, description32, amount, paymentType, paymentIndex, textAlignment);
            return pRetVal;
        }
        
        /// Return the value of the Property PrinterStatus.
        public virtual short PrinterStatus(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrinterStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Only the operator code is forwarded; this method surfaces nothing beyond the short
            // result.
            short pRetVal = this.ocx.PrinterStatus(operatorCode);
            return pRetVal;
        }
        
        /// Return the value of the Property PrinterReset.
        public virtual short PrinterReset(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrinterReset", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same single-argument shape as PrinterStatus, sent to a different control method;
            // nothing on the host side is reset.
            short pRetVal = this.ocx.PrinterReset(operatorCode);
            return pRetVal;
        }
        
        /// Return the value of the Property DisplayText.
        public virtual short DisplayText(short operatorCode, string text) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DisplayText", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The two-argument overload calls the control directly with displayType and
            // cursorPosition both 0, so DisplayText(1, text) behaves like DisplayText(1, text, 0,
            // 0) but does not route through the four-argument virtual method; an override of that
            // overload will not affect this one.
            short pRetVal = this.ocx.DisplayText(operatorCode, text, ((short)(0)), ((short)(0)));
            return pRetVal;
        }
        
        /// Return the value of the Property DisplayText.
        public virtual short DisplayText(short operatorCode, string text, short displayType, short cursorPosition) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DisplayText", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The full overload forwards displayType and cursorPosition as supplied; passing 0 for
            // both matches the shorter overload.
            short pRetVal = this.ocx.DisplayText(operatorCode, text, displayType, cursorPosition);
            return pRetVal;
        }
        
        /// Return the value of the Property EJStatus.
        public virtual short EJStatus(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EJStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Forwards only the operator code; the wrapper returns the control's short without
            // inspecting it.
            short pRetVal = this.ocx.EJStatus(operatorCode);
            return pRetVal;
        }
        
        /// Return the value of the Property Get_PrintEJData.
        public virtual short Get_PrintEJData(short operatorCode,  MelreRa.enumTipologiaRichiestaDGFE operationType,  MelreRa.enumTipologiaScontrinoDGFE receiptType, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd, bool firstRead) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Get_PrintEJData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Ten arguments go through in order: operator, two enum selectors, start day, month
            // and year, end day, month and year, then firstRead; each date part is a separate
            // short with no calendar check, so day 31 with month 2 is passed on unchanged.
            short pRetVal = this.ocx.Get_PrintEJData(operatorCode, operationType, receiptType, dDStart, mMStart, yYYYStart, dDEnd, mMEnd, yYYYEnd, firstRead);
            return pRetVal;
        }
        
        /// Return the value of the Property EJFormat.
        public virtual short EJFormat(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EJFormat", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short pRetVal = this.ocx.EJFormat(operatorCode);
            return pRetVal;
        }
        
        /// Return the value of the Property OpenDrawer.
        public virtual short OpenDrawer(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenDrawer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Sends only the operator code; the wrapper does not track whether a drawer is open.
            short pRetVal = this.ocx.OpenDrawer(operatorCode);
            return pRetVal;
        }
        
        /// Return the value of the Property DisableKeyboard.
        public virtual short DisableKeyboard(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DisableKeyboard", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // DisableKeyboard and EnableKeyboard are independent pass-throughs; the host keeps no
            // flag of the keyboard state, so pairing them is up to the caller.
            short pRetVal = this.ocx.DisableKeyboard(operatorCode);
            return pRetVal;
        }
        
        /// Return the value of the Property EnableKeyboard.
        public virtual short EnableKeyboard(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableKeyboard", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Forwarded even if the keyboard was never disabled through this wrapper, since no
            // state is checked first.
            short pRetVal = this.ocx.EnableKeyboard(operatorCode);
            return pRetVal;
        }
        
        /// Return the value of the Property GetDailyData.
        public virtual short GetDailyData(short index) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDailyData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The one-argument overload supplies 0 for number, so GetDailyData(5) sends (5, 0) to
            // the control; like the other short overloads it bypasses the two-argument virtual
            // method.
            short pRetVal = this.ocx.GetDailyData(index, ((short)(0)));
            return pRetVal;
        }
        
        /// Return the value of the Property GetDailyData.
        public virtual short GetDailyData(short index, short number) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDailyData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Both index and number are passed as given; pass 0 for number to match the shorter
            // overload.
            short pRetVal = this.ocx.GetDailyData(index, number);
            return pRetVal;
        }
        
        /// Return the value of the Property GetHistoricData.
        public virtual short GetHistoricData(short index) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetHistoricData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same defaulting as GetDailyData: GetHistoricData(index) sends number 0 and does not
            // call the two-argument virtual overload.
            short pRetVal = this.ocx.GetHistoricData(index, ((short)(0)));
            return pRetVal;
        }
        
        /// Return the value of the Property GetHistoricData.
        public virtual short GetHistoricData(short index, short number) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetHistoricData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short pRetVal = this.ocx.GetHistoricData(index, number);
            return pRetVal;
        }
        
        /// Return the value of the Property ReadGranTotal.
        public virtual short ReadGranTotal() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadGranTotal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Takes no arguments, so the guard is the only host-side step before the control call.
            short pRetVal = this.ocx.ReadGranTotal();
            return pRetVal;
        }
        
        /// Return the value of the Property PrintZReport.
        public virtual short PrintZReport(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintZReport", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Only the operator code is sent; the wrapper does not sequence PrintZReport with
            // PrintZReport_FinancialData, which is a separate control method.
            short pRetVal = this.ocx.PrintZReport(operatorCode);
            return pRetVal;
        }
        
        /// Return the value of the Property PrintZReport_FinancialData.
        public virtual short PrintZReport_FinancialData(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintZReport_FinancialData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short pRetVal = this.ocx.PrintZReport_FinancialData(operatorCode);
            return pRetVal;
        }
        
        /// Return the value of the Property PrintFMReportByNumber.
        public virtual short PrintFMReportByNumber(short operatorCode, short zRepStart, short zRepEnd) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintFMReportByNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // zRepStart and zRepEnd go through as given; the wrapper does not check that start is
            // not greater than end, so (10, 5) reaches the control unchanged.
            short pRetVal = this.ocx.PrintFMReportByNumber(operatorCode, zRepStart, zRepEnd);
            return pRetVal;
        }
        
        /// Return the value of the Property PrintFMReportByDate.
        public virtual short PrintFMReportByDate(short operatorCode, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintFMReportByDate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Six date parts follow the operator code in start-then-end order, day, month and year
            // for each; reordering them at a call site would still compile.
            short pRetVal = this.ocx.PrintFMReportByDate(operatorCode, dDStart, mMStart, yYYYStart, dDEnd, mMEnd, yYYYEnd);
            return pRetVal;
        }
        
        /// Return the value of the Property PrintFMReportSummingByDate.
        public virtual short PrintFMReportSummingByDate(short operatorCode, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintFMReportSummingByDate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same parameter list as PrintFMReportByDate, forwarded to a different control method.
            short pRetVal = this.ocx.PrintFMReportSummingByDate(operatorCode, dDStart, mMStart, yYYYStart, dDEnd, mMEnd, yYYYEnd);
            return pRetVal;
        }
        
        /// Return the value of the Property PrintFMReportAll.
        public virtual short PrintFMReportAll(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintFMReportAll", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Takes no range at all, only the operator code.
            short pRetVal = this.ocx.PrintFMReportAll(operatorCode);
            return pRetVal;
        }
        
        /// Return the value of the Property SetHeaderLine.
        public virtual short SetHeaderLine(short headerRowIndex, string rowText) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHeaderLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // rowText is passed as is; any trimming, padding or length limit belongs to the
            // control.
            short pRetVal = this.ocx.SetHeaderLine(headerRowIndex, rowText);
            return pRetVal;
        }
        
        /// Return the value of the Property GetHeaderLine.
        public virtual short GetHeaderLine(short headerRowIndex) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetHeaderLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Read counterpart of SetHeaderLine taking only the row index.
            short pRetVal = this.ocx.GetHeaderLine(headerRowIndex);
            return pRetVal;
        }
        
        /// Return the value of the Property SetFiscalManufacturingSerialNumber.
        public virtual short SetFiscalManufacturingSerialNumber(short operatorCode, string serialNumber, string printerModel) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFiscalManufacturingSerialNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // serialNumber and printerModel are two separate strings forwarded in that order after
            // the operator code.
            short pRetVal = this.ocx.SetFiscalManufacturingSerialNumber(operatorCode, serialNumber, printerModel);
            return pRetVal;
        }
        
        /// Return the value of the Property GetFiscalManufacturingSerialNumber.
        public virtual short GetFiscalManufacturingSerialNumber(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFiscalManufacturingSerialNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short pRetVal = this.ocx.GetFiscalManufacturingSerialNumber(operatorCode);
            return pRetVal;
        }
        
        /// Return the value of the Property SetFiscalSerialNumber.
        public virtual short SetFiscalSerialNumber(short operatorCode, string fiscalSerialNumber, string printerModel, string areaID, string spare) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFiscalSerialNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Five arguments, four of them strings, go through in order; areaID and spare are
            // forwarded even when empty.
            short pRetVal = this.ocx.SetFiscalSerialNumber(operatorCode, fiscalSerialNumber, printerModel, areaID, spare);
            return pRetVal;
        }
        
        /// Return the value of the Property GetFiscalSerialNumber.
        public virtual short GetFiscalSerialNumber(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFiscalSerialNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short pRetVal = this.ocx.GetFiscalSerialNumber(operatorCode);
            return pRetVal;
        }
        
        /// Return the value of the Property Get_PrintReport.
        public virtual short Get_PrintReport(short operatorCode,  MelreRa.enum_EPS_REPORT operationType, short reportType, short dataIndex, string spare, bool firstRead) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Get_PrintReport", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // operationType is an enum_EPS_REPORT value while reportType and dataIndex are plain
            // shorts; firstRead is forwarded as given.
            short pRetVal = this.ocx.Get_PrintReport(operatorCode, operationType, reportType, dataIndex, spare, firstRead);
            return pRetVal;
        }
        
        /// Return the value of the Property Get_PrintFMReport.
        public virtual short Get_PrintFMReport(short operatorCode,  MelreRa.enum_EPS_FM_REPORT operationType, short reportAmountType, short accessFmMode, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd, short zRepStart, short zRepEnd, bool firstRead) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Get_PrintFMReport", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Thirteen arguments reach the control in order: operator, enum selector, two mode
            // shorts, start and end dates as day, month and year, a Z-report number range and
            // firstRead; both the date range and the number range are always sent, whatever the
            // mode.
            short pRetVal = this.ocx.Get_PrintFMReport(operatorCode, operationType, reportAmountType, accessFmMode, dDStart, mMStart, yYYYStart, dDEnd, mMEnd, yYYYEnd, zRepStart, zRepEnd, firstRead);
            return pRetVal;
        }
        
        /// Return the value of the Property Get_PrintEJReport.
        public virtual short Get_PrintEJReport(short operatorCode,  MelreRa.enum_EPS_DGFE_REPORT operationType, short documentType, short accessDataMode, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd, short zRepStart, short zRepEnd, short ticketStart, short ticketEnd, short timeHHStart, short timeMMStart, short timeSSStart, short timeHHEnd, short timeMMEnd, short timeSSEnd, bool firstRead) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Get_PrintEJReport", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Twenty-one arguments are forwarded positionally: selectors, date range, Z-report
            // range, ticket range, start and end times as hour, minute and second, then firstRead;
            // since most are shorts, a misplaced argument at the call site still compiles.
            short pRetVal = this.ocx.Get_PrintEJReport(operatorCode, operationType, documentType, accessDataMode, dDStart, mMStart, yYYYStart, dDEnd, mMEnd, yYYYEnd, zRepStart, zRepEnd, ticketStart, ticketEnd, timeHHStart, timeMMStart, timeSSStart, timeHHEnd, timeMMEnd, timeSSEnd, firstRead);
            return pRetVal;
        }
        
        /// Return the value of the Property SetDate.
        public virtual short SetDate(short dateDD, short dateMM, short dateYYYY, short timeHH, short timeMM) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Takes day, month, year, hour and minute as separate shorts; there is no seconds
            // field, and no calendar or clock validation happens before the control call.
            short pRetVal = this.ocx.SetDate(dateDD, dateMM, dateYYYY, timeHH, timeMM);
            return pRetVal;
        }
        
        /// Return the value of the Property GetDate.
        public virtual short GetDate() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Takes no arguments; only the short result comes back through this method.
            short pRetVal = this.ocx.GetDate();
            return pRetVal;
        }
        
        /// Return the value of the Property SetDepartment.
        public virtual short SetDepartment(short departmentCode, string description20, decimal price1, decimal price2, decimal price3, short singleItem, short vatCode, decimal priceLimit, short printoutGroup, short goodsTypologyCollection, string measureUnit) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDepartment", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Eleven arguments in order: code, description, three decimal prices, singleItem,
            // vatCode, decimal priceLimit, printoutGroup, goodsTypologyCollection and measureUnit;
            // prices keep decimal type, so the wrapper introduces no float rounding.
            short pRetVal = this.ocx.SetDepartment(departmentCode, description20, price1, price2, price3, singleItem, vatCode, priceLimit, printoutGroup, goodsTypologyCollection, measureUnit);
            return pRetVal;
        }
        
        /// Return the value of the Property GetDepartment.
        public virtual short GetDepartment(short departmentCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDepartment", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short pRetVal = this.ocx.GetDepartment(departmentCode);
            return pRetVal;
        }
        
        /// Return the value of the Property SetPLU.
        public virtual short SetPLU(short codePLU, string description20, decimal price1, decimal price2, decimal price3, short departmentCode, string barcode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetPLU", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Seven arguments: PLU code, description, three decimal prices, department code and
            // barcode string; the department code is not checked against anything set through
            // SetDepartment.
            short pRetVal = this.ocx.SetPLU(codePLU, description20, price1, price2, price3, departmentCode, barcode);
            return pRetVal;
        }
        
        /// Return the value of the Property opMemoryDump.
        public virtual short opMemoryDump(MelreRa.enum_EPS_MEMORY_DUMP memoryType, string initAddress, short bytesToRead) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opMemoryDump", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // initAddress is passed as a string and bytesToRead as a short, so a read length is
            // capped at 32767 by the signature; the wrapper does not parse the address.
            short pRetVal = this.ocx.opMemoryDump(memoryType, initAddress, bytesToRead);
            return pRetVal;
        }
        
        /// Return the value of the Property opChiudiScontrinoFiscale.
        public virtual short opChiudiScontrinoFiscale(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opChiudiScontrinoFiscale", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Single operator-code pass-through to the control's opChiudiScontrinoFiscale.
            short pRetVal = this.ocx.opChiudiScontrinoFiscale(operatorCode);
            return pRetVal;
        }
        
        /// Return the value of the Property opBeginFiscalDocument.
        public virtual short opBeginFiscalDocument(short operatorCode, decimal totalAmount, short invoiceType, string spare) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opBeginFiscalDocument", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Identical signature to BeginFiscalDocument near the top, yet it calls the control's
            // separately named opBeginFiscalDocument.
            short pRetVal = this.ocx.opBeginFiscalDocument(operatorCode, totalAmount, invoiceType, spare);
            return pRetVal;
        }
        
        /// Return the value of the Property opPrintTotalAmountFiscalDocument.
        public virtual short opPrintTotalAmountFiscalDocument(short operatorCode, string spare) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opPrintTotalAmountFiscalDocument", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Counterpart of PrintTotalAmountFiscalDocument with the same two arguments, routed to
            // the op-prefixed control method.
            short pRetVal = this.ocx.opPrintTotalAmountFiscalDocument(operatorCode, spare);
            return pRetVal;
        }
        
        /// Return the value of the Property opEndFiscalDocument.
        public virtual short opEndFiscalDocument(short operatorCode, bool confirmed, string spare) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opEndFiscalDocument", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Counterpart of EndFiscalDocument; confirmed and spare are forwarded unchanged to the
            // op-prefixed control method.
            short pRetVal = this.ocx.opEndFiscalDocument(operatorCode, confirmed, spare);
            return pRetVal;
        }
        
        /// Return the value of the Property SetInvoiceParameters.
        public virtual short SetInvoiceParameters(short invoiceNumber, short totalNumberOfLines, short totalNumberOfHeaderLines, bool printHeader, string taxExemptionDescription) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetInvoiceParameters", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // invoiceNumber and the two line counts are shorts, printHeader a bool and
            // taxExemptionDescription a string, forwarded in that order.
            short pRetVal = this.ocx.SetInvoiceParameters(invoiceNumber, totalNumberOfLines, totalNumberOfHeaderLines, printHeader, taxExemptionDescription);
            return pRetVal;
        }
        
        /// Return the value of the Property SetFiscalDocParameters.
        public virtual short SetFiscalDocParameters(short fiscalDocumentNumber, short totalNumberOfLines, short totalNumberOfHeaderLines, bool printHeader, bool defaultPrintInvoiceOrFiscalDoc) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFiscalDocParameters", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same shape as SetInvoiceParameters except the last argument is a bool rather than a
            // string.
            short pRetVal = this.ocx.SetFiscalDocParameters(fiscalDocumentNumber, totalNumberOfLines, totalNumberOfHeaderLines, printHeader, defaultPrintInvoiceOrFiscalDoc);
            return pRetVal;
        }
        
        /// Return the value of the Property SetInvoiceManagement.
        public virtual short SetInvoiceManagement(short operatorCode, short invoiceType, short operationType, decimal operationAmount, short vatIndex, decimal vatAmount, string spare1, string spare2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetInvoiceManagement", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Eight arguments: operator, invoice type, operation type, decimal amount, VAT index,
            // decimal VAT amount and two spare strings; no arithmetic relation between
            // operationAmount and vatAmount is checked here.
            short pRetVal = this.ocx.SetInvoiceManagement(operatorCode, invoiceType, operationType, operationAmount, vatIndex, vatAmount, spare1, spare2);
            return pRetVal;
        }
        
        /// Return the value of the Property FiscalDocumentRecord.
        public virtual short FiscalDocumentRecord(short operatorCode, short invoiceType, decimal amount1, decimal vatAmount1, decimal grosAmount2, decimal vatAmount2, decimal grosAmount3, decimal vatAmount3, decimal grosAmount4, decimal vatAmount4, decimal grosAmount5, decimal vatAmount5, decimal grosAmount6, decimal vatAmount6, decimal adjustmentAmount, short adjustmentType, string spare) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FiscalDocumentRecord", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Seventeen arguments: operator, invoice type, six amount-and-VAT pairs, an adjustment
            // amount and type, then spare; the first pair is named amount1 and the rest
            // grosAmount2 to grosAmount6, all forwarded unchanged and none summed here.
            short pRetVal = this.ocx.FiscalDocumentRecord(operatorCode, invoiceType, amount1, vatAmount1, grosAmount2, vatAmount2, grosAmount3, vatAmount3, grosAmount4, vatAmount4, grosAmount5, vatAmount5, grosAmount6, vatAmount6, adjustmentAmount, adjustmentType, spare);
            return pRetVal;
        }
        
        /// Return the value of the Property SetInvoiceTrailerLine.
        public virtual short SetInvoiceTrailerLine(short trailerLineNumber, string trailerLineDescription) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetInvoiceTrailerLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // trailerLineNumber and trailerLineDescription are forwarded without bounds or length
            // checks.
            short pRetVal = this.ocx.SetInvoiceTrailerLine(trailerLineNumber, trailerLineDescription);
            return pRetVal;
        }
        
        /// Return the value of the Property GetInvoiceTrailerLine.
        public virtual short GetInvoiceTrailerLine(short trailerLineNumber) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetInvoiceTrailerLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short pRetVal = this.ocx.GetInvoiceTrailerLine(trailerLineNumber);
            return pRetVal;
        }
        
        /// Return the value of the Property opReadMaintenanceCounter.
        public virtual short opReadMaintenanceCounter(MelreRa.enum_EPS_MAINTENANCE_COUNTER counterType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadMaintenanceCounter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The one-argument overload sends resetCounter as false, so
            // opReadMaintenanceCounter(t) equals opReadMaintenanceCounter(t, false); it calls the
            // control directly rather than the two-argument virtual overload.
            short pRetVal = this.ocx.opReadMaintenanceCounter(counterType, false);
            return pRetVal;
        }
        
        /// Return the value of the Property opReadMaintenanceCounter.
        public virtual short opReadMaintenanceCounter(MelreRa.enum_EPS_MAINTENANCE_COUNTER counterType, bool resetCounter) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadMaintenanceCounter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // resetCounter is forwarded as given; the shorter overload is the one that fixes it at
            // false.
            short pRetVal = this.ocx.opReadMaintenanceCounter(counterType, resetCounter);
            return pRetVal;
        }
        
        /// Return the value of the Property GetInvoiceParameters.
        public virtual short GetInvoiceParameters() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetInvoiceParameters", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Takes no arguments; it pairs with SetInvoiceParameters only by name, as the wrapper
            // keeps no copy of what was set.
            short pRetVal = this.ocx.GetInvoiceParameters();
            return pRetVal;
        }
        
        /// Return the value of the Property GetFiscalDocParameters.
        public virtual short GetFiscalDocParameters() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFiscalDocParameters", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Like GetInvoiceParameters, a no-argument pass-through whose short result is returned
            // unchanged.
            short pRetVal = this.ocx.GetFiscalDocParameters();
            return pRetVal;
        }
    }
}
