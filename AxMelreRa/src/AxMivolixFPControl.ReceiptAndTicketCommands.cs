/*
 * Forwards receipt, refund, payment, barcode, PLU and promotion table, ticket-mode, socket and
 * DGFE commands from .NET callers to the COM control held in ocx. Each method first checks ocx and
 * throws InvalidActiveXStateException with its own name when no control is attached. It then
 * passes its arguments, in the same order, to the same-named interface member and returns that
 * member's result unchanged. The five-argument overloads of PrintRecText and opAddRowDesc instead
 * look the member up by reflection and supply an empty sixth string. No method keeps state or
 * checks ordering, so a sequence such as BeginFiscalReceipt, item lines and CloseFiscalReceipt is
 * driven by the caller and enforced, if at all, by the control.
 */
using System;
using AxHost = System.Windows.Forms.AxHost;

namespace AxMelreRa
{
    public partial class AxMivolixFPControl : AxHost
    {
        /// <summary>
        /// invoiceNumber is an int while the returned status is a short. The wrapper does no range
        /// check, so any int value reaches the control.
        /// </summary>
        public virtual short PrintInvoice(short operatorCode, int invoiceNumber)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintInvoice", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.PrintInvoice(operatorCode, invoiceNumber);
            return result;
        }
        /// <summary>
        /// As with PrintInvoice, the document number is forwarded as an int, and the control's
        /// short status is returned without interpretation.
        /// </summary>
        public virtual short PrintFiscalDocument(short operatorCode, int fiscalDocumentNumber)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintFiscalDocument", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.PrintFiscalDocument(operatorCode, fiscalDocumentNumber);
            return result;
        }
        /// <summary>
        /// Opening and closing are separate forwarding calls. The wrapper does not track whether a
        /// receipt is open, so calling CloseFiscalReceipt without BeginFiscalReceipt is passed to
        /// the control as it stands.
        /// </summary>
        public virtual short BeginFiscalReceipt(short operatorCode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BeginFiscalReceipt", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.BeginFiscalReceipt(operatorCode);
            return result;
        }
        public virtual short CloseFiscalReceipt(short operatorCode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CloseFiscalReceipt", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.CloseFiscalReceipt(operatorCode);
            return result;
        }
        /// <summary>
        /// Only operatorCode is passed. The wrapper supplies no receipt or item reference of its
        /// own.
        /// </summary>
        public virtual short PrintRecVoid(short operatorCode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintRecVoid", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.PrintRecVoid(operatorCode);
            return result;
        }
        /// <summary>
        /// The argument order here is quantity, then description32, whereas PrintRecRefund and
        /// PrintRecVoidItem take description32 first. Each wrapper mirrors its own interface
        /// member, so take care when copying calls between them. quantity is a float, so 1.5 is
        /// held exactly but 0.1 only approximately.
        /// </summary>
        public virtual short PrintRecItem(short operatorCode, float quantity, string description32, decimal price, short departmentCode, MelreRa.enumEPS_ALIGNLIGHT textAlignment)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintRecItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.PrintRecItem(operatorCode, quantity, description32, price, departmentCode, textAlignment);
            return result;
        }
        /// <summary>
        /// Takes the same six values as PrintRecItem, with description and quantity swapped, and
        /// forwards them in this order.
        /// </summary>
        public virtual short PrintRecRefund(short operatorCode, string description32, float quantity, decimal price, short departmentCode, MelreRa.enumEPS_ALIGNLIGHT textAlignment)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintRecRefund", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.PrintRecRefund(operatorCode, description32, quantity, price, departmentCode, textAlignment);
            return result;
        }
        /// <summary>
        /// Forwards the same fields as PrintRecRefund. The wrapper does not look up or match any
        /// earlier PrintRecItem call.
        /// </summary>
        public virtual short PrintRecVoidItem(short operatorCode, string description32, float quantity, decimal price, short departmentCode, MelreRa.enumEPS_ALIGNLIGHT textAlignment)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintRecVoidItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.PrintRecVoidItem(operatorCode, description32, quantity, price, departmentCode, textAlignment);
            return result;
        }
        /// <summary>
        /// adjustmentAmount and adjustmentKind pass through untouched. No sign, rounding or limit
        /// is applied here.
        /// </summary>
        public virtual short PrintRecAjustment(short operatorCode, string description32, decimal adjustmentAmount, short adjustmentKind, short departmentCode, MelreRa.enumEPS_ALIGNLIGHT textAlignment)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintRecAjustment", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.PrintRecAjustment(operatorCode, description32, adjustmentAmount, adjustmentKind, departmentCode, textAlignment);
            return result;
        }
        /// <summary>
        /// typePayment (an enum) and indexPayment (a short) are forwarded unchanged. amount keeps
        /// its full decimal scale: 12.345 is not rounded to 12.35 by the wrapper.
        /// </summary>
        public virtual short PrintRecTotal(short operatorCode, string description32, decimal amount, MelreRa.enumPAYMENT_TYPE typePayment, short indexPayment, MelreRa.enumEPS_ALIGNLIGHT textAlignment)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintRecTotal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.PrintRecTotal(operatorCode, description32, amount, typePayment, indexPayment, textAlignment);
            return result;
        }
        /// <summary>
        /// Same parameters and forwarding as opStampaVisSubtotale further down, but each calls its
        /// own interface member.
        /// </summary>
        public virtual short PrintRecSubtotal(short operatorCode, MelreRa.enumTipoStampaVisSubTotale typePrint, string spareWord)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintRecSubtotal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.PrintRecSubtotal(operatorCode, typePrint, spareWord);
            return result;
        }
        /// <summary>
        /// This short overload packs the five arguments, plus an empty string as the sixth, into an
        /// object array and invokes the interface's PrintRecText through reflection. Type.GetMethod
        /// with only a name throws AmbiguousMatchException if the interface declares more than one
        /// PrintRecText. Any exception from the control arrives wrapped in
        /// TargetInvocationException, unlike the direct call in the six-argument overload.
        /// </summary>
        public virtual short PrintRecText(short operatorCode, short rowType, short rowIndex, short rowFont, string rowText)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintRecText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[6];
            paramsArray[0] = operatorCode;
            paramsArray[1] = rowType;
            paramsArray[2] = rowIndex;
            paramsArray[3] = rowFont;
            paramsArray[4] = rowText;
            // The sixth argument is an empty string, so this overload gives the control the same
            // values as the six-argument overload called with extra set to "".
            paramsArray[5] = "";
            System.Type type = typeof(MelreRa._MivolixFPControl);
            System.Reflection.MethodInfo methodInfo = type.GetMethod("PrintRecText");
            // The boxed return value is unboxed straight to short. This works only while the
            // interface member returns short; any other boxed type would throw
            // InvalidCastException here.
            short result = (short)(methodInfo.Invoke(this.ocx, paramsArray));
            return result;
        }
        public virtual short PrintRecText(short operatorCode, short rowType, short rowIndex, short rowFont, string rowText, string extra)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintRecText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This is a direct call, so exceptions from the control propagate unwrapped.
            short result = this.ocx.PrintRecText(operatorCode, rowType, rowIndex, rowFont, rowText, extra);
            return result;
        }
        /// <summary>
        /// Returns the control's short result. The wrapper neither reads nor caches a receipt
        /// number itself.
        /// </summary>
        public virtual short GetFiscalReceiptNumber(short operatorCode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetFiscalReceiptNumber", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.GetFiscalReceiptNumber(operatorCode);
            return result;
        }
        /// <summary>
        /// Pairs by name with EndNoFiscalReceipt, which returns object rather than short. The
        /// wrapper does nothing to link the two calls.
        /// </summary>
        public virtual short BeginNoFiscalReceipt(short operatorCode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BeginNoFiscalReceipt", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.BeginNoFiscalReceipt(operatorCode);
            return result;
        }
        public virtual short PrintRecNormal(short operatorCode, short rowFont, string rowText)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintRecNormal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.PrintRecNormal(operatorCode, rowFont, rowText);
            return result;
        }
        /// <summary>
        /// The object result is handed back as received, so callers must cast or inspect it.
        /// </summary>
        public virtual object EndNoFiscalReceipt(short operatorCode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EndNoFiscalReceipt", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object result = this.ocx.EndNoFiscalReceipt(operatorCode);
            return result;
        }
        /// <summary>
        /// There are ten arguments, six of them shorts (position, width, height, hRI, hRIF, then
        /// barcodeType after the two strings). Passing shorts out of order still compiles, so match
        /// the interface order exactly. opPrintBarcodeExtended takes the same list.
        /// </summary>
        public virtual short PrintBarcode(short operatorCode, short position, short width, short height, short hRI, short hRIF, string extra1, string extra2, short barcodeType, string barcode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintBarcode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.PrintBarcode(operatorCode, position, width, height, hRI, hRIF, extra1, extra2, barcodeType, barcode);
            return result;
        }
        /// <summary>
        /// handleSocket is passed by reference, so any value the control writes into it is visible
        /// in the caller's variable after return. The bool result is returned as it stands.
        /// </summary>
        public virtual bool socketIsOpen(ref int handleSocket)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("socketIsOpen", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool result = this.ocx.socketIsOpen(ref handleSocket);
            return result;
        }
        /// <summary>
        /// period is forwarded as the enum value given. Only the short status comes back, and
        /// nothing read is stored here.
        /// </summary>
        public virtual short opReadTotaleFinanziarioNoteDiCredito(MelreRa.enumEPS_PERIODO period)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioNoteDiCredito", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opReadTotaleFinanziarioNoteDiCredito(period);
            return result;
        }
        public virtual short opProgMatricolaFiscale(short operatorCode, string matricolaFiscale)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opProgMatricolaFiscale", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opProgMatricolaFiscale(operatorCode, matricolaFiscale);
            return result;
        }
        /// <summary>
        /// Like opTestPrinter, this takes only operatorCode and returns the control's status
        /// unchanged.
        /// </summary>
        public virtual short opResetPrinter(short operatorCode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opResetPrinter", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opResetPrinter(operatorCode);
            return result;
        }
        public virtual short opReadGranTotaleNdc()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opReadGranTotaleNdc", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opReadGranTotaleNdc();
            return result;
        }
        public virtual short opTestPrinter(short operatorCode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opTestPrinter", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opTestPrinter(operatorCode);
            return result;
        }
        /// <summary>
        /// nContante and importo are forwarded unchanged. opReadContanteConDescrizionePredefinito
        /// below takes the same nContante to read the entry back.
        /// </summary>
        public virtual short opProgContanteConDescPredefinito(short nContante, decimal importo)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opProgContanteConDescPredefinito", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opProgContanteConDescPredefinito(nContante, importo);
            return result;
        }
        public virtual short opReadContanteConDescrizionePredefinito(short nContante)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opReadContanteConDescrizionePredefinito", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opReadContanteConDescrizionePredefinito(nContante);
            return result;
        }
        /// <summary>
        /// The three date parts are separate shorts with no range check here, so out-of-range
        /// values reach the control unchanged.
        /// </summary>
        public virtual short opProgDatePeriodicalCheck(short dateDD, short dateMM, short dateYYYY)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opProgDatePeriodicalCheck", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opProgDatePeriodicalCheck(dateDD, dateMM, dateYYYY);
            return result;
        }
        public virtual short opReadDatePeriodicalCheck()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opReadDatePeriodicalCheck", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opReadDatePeriodicalCheck();
            return result;
        }
        /// <summary>
        /// The start and end dates are six separate shorts. The wrapper does not check that the
        /// start comes before the end, so a reversed range is forwarded unchanged.
        /// </summary>
        public virtual short opZDGFEDate2(short operatorCode, MelreRa.enumTipologiaScontrinoDGFE receiptType, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opZDGFEDate2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opZDGFEDate2(operatorCode, receiptType, dDStart, mMStart, yYYYStart, dDEnd, mMEnd, yYYYEnd);
            return result;
        }
        /// <summary>
        /// firstRead is forwarded as a bool on each call. No read position is kept here, so any
        /// continuation across calls depends on the value the caller sets.
        /// </summary>
        public virtual short opReadDGFEDate2(short operatorCode, MelreRa.enumTipologiaScontrinoDGFE receiptType, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd, bool firstRead)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opReadDGFEDate2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opReadDGFEDate2(operatorCode, receiptType, dDStart, mMStart, yYYYStart, dDEnd, mMEnd, yYYYEnd, firstRead);
            return result;
        }
        /// <summary>
        /// Both values are forwarded unchanged. There is no check here that codPLU was programmed
        /// with opProgPLUTable first.
        /// </summary>
        public virtual short opProgDirectPLUKey(short nPluKey, short codPLU)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opProgDirectPLUKey", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opProgDirectPLUKey(nPluKey, codPLU);
            return result;
        }
        public virtual short opProgPS2Key(short pS2Key, short pS2Function)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opProgPS2Key", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opProgPS2Key(pS2Key, pS2Function);
            return result;
        }
        /// <summary>
        /// Nine arguments mixing strings, shorts and a decimal. dummyBytes is forwarded as given,
        /// like barcode and description20, with no padding or length check.
        /// </summary>
        public virtual short opProgSalesPromotionTable(short numPromotion, MelreRa.enumEPS_PROMO_TYPE typePromotion, short keyboardCode, string barcode, string description20, decimal price, short departmentCode, short codPLU, string dummyBytes)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opProgSalesPromotionTable", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opProgSalesPromotionTable(numPromotion, typePromotion, keyboardCode, barcode, description20, price, departmentCode, codPLU, dummyBytes);
            return result;
        }
        public virtual short opReadPLUTable(short codPLU)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opReadPLUTable", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opReadPLUTable(codPLU);
            return result;
        }
        public virtual short opReadDirectPLUKey(short nPluKey)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opReadDirectPLUKey", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opReadDirectPLUKey(nPluKey);
            return result;
        }
        public virtual short opReadPS2Key(short pS2Key)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opReadPS2Key", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opReadPS2Key(pS2Key);
            return result;
        }
        /// <summary>
        /// Pairs by name with opReadTotItemAmountPLU. The wrapper keeps no totals, so both calls
        /// depend on the control alone.
        /// </summary>
        public virtual short opResetTotItemAmountPLU(short codPLU)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opResetTotItemAmountPLU", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opResetTotItemAmountPLU(codPLU);
            return result;
        }
        public virtual short opReadSalesPromotionTable(short numPromotion)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opReadSalesPromotionTable", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opReadSalesPromotionTable(numPromotion);
            return result;
        }
        /// <summary>
        /// typePromotion comes before numPromotion here, the reverse of the numPromotion-first
        /// order in opProgSalesPromotionTable.
        /// </summary>
        public virtual short opResetSalesPromotionTableAmount(MelreRa.enumEPS_PROMO_TYPE typePromotion, short numPromotion)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opResetSalesPromotionTableAmount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opResetSalesPromotionTableAmount(typePromotion, numPromotion);
            return result;
        }
        public virtual short opReadSalesPromotionTableAmount(MelreRa.enumEPS_PROMO_TYPE typePromotion, short numPromotion)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opReadSalesPromotionTableAmount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opReadSalesPromotionTableAmount(typePromotion, numPromotion);
            return result;
        }
        public virtual short opReadTotItemAmountPLU(short codPLU)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opReadTotItemAmountPLU", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opReadTotItemAmountPLU(codPLU);
            return result;
        }
        /// <summary>
        /// socketOpen and SocketClose return int rather than short. Their names differ in
        /// capitalisation to match the interface members they call.
        /// </summary>
        public virtual int socketOpen()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("socketOpen", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.socketOpen();
            return result;
        }
        public virtual int SocketClose()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SocketClose", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int result = this.ocx.SocketClose();
            return result;
        }
        /// <summary>
        /// textAlignment is a plain short here, whereas PrintRecTotal takes it as
        /// enumEPS_ALIGNLIGHT. opValMinusLight, opRepartoStornoLight and opRepartoResoLight take
        /// the same short form.
        /// </summary>
        public virtual short opPaymentLight(short operatorCode, string description32, decimal amount, MelreRa.enumPAYMENT_TYPE typePayment, short indexPayment, short textAlignment)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opPaymentLight", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opPaymentLight(operatorCode, description32, amount, typePayment, indexPayment, textAlignment);
            return result;
        }
        public virtual short opHeaderAggiuntivo(short operatorCode, string descHeader)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opHeaderAggiuntivo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opHeaderAggiuntivo(operatorCode, descHeader);
            return result;
        }
        public virtual short opReadGranTotale()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opReadGranTotale", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opReadGranTotale();
            return result;
        }
        /// <summary>
        /// description is forwarded unchanged, just like description32 in PrintRecAjustment. The
        /// wrapper enforces no length.
        /// </summary>
        public virtual short opValMinusLight(short operatorCode, string description, decimal adjustmentAmount, short adjustmentKind, short departmentCode, short textAlignment)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opValMinusLight", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opValMinusLight(operatorCode, description, adjustmentAmount, adjustmentKind, departmentCode, textAlignment);
            return result;
        }
        public virtual short opRepartoStornoLight(short operatorCode, string description32, float quantity, decimal price, short departmentCode, short textAlignment)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opRepartoStornoLight", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opRepartoStornoLight(operatorCode, description32, quantity, price, departmentCode, textAlignment);
            return result;
        }
        /// <summary>
        /// Same parameter order as opRepartoStornoLight (description32 before quantity), but it
        /// calls opRepartoResoLight on the control.
        /// </summary>
        public virtual short opRepartoResoLight(short operatorCode, string description32, float quantity, decimal price, short departmentCode, short textAlignment)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opRepartoResoLight", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opRepartoResoLight(operatorCode, description32, quantity, price, departmentCode, textAlignment);
            return result;
        }
        /// <summary>
        /// Same parameter list as PrintBarcode, except the last short is named typeBarcode. It
        /// calls opPrintBarcodeExtended on the control, not PrintBarcode.
        /// </summary>
        public virtual short opPrintBarcodeExtended(short operatorCode, short position, short width, short height, short hRI, short hRIF, string extra1, string extra2, short typeBarcode, string barcode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opPrintBarcodeExtended", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opPrintBarcodeExtended(operatorCode, position, width, height, hRI, hRIF, extra1, extra2, typeBarcode, barcode);
            return result;
        }
        public virtual short opReadDGFEState(short operatorCode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opReadDGFEState", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opReadDGFEState(operatorCode);
            return result;
        }
        public virtual short opDGFEFormat(short operatorCode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opDGFEFormat", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opDGFEFormat(operatorCode);
            return result;
        }
        /// <summary>
        /// Each of the six opT* ticket-mode calls takes randomNumber and keyword, and the wrapper
        /// stores neither value. Every call forwards exactly what the caller passes.
        /// </summary>
        public virtual short opTActiveTicketMode(short randomNumber, short keyword)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opTActiveTicketMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opTActiveTicketMode(randomNumber, keyword);
            return result;
        }
        public virtual short opTOpenTicket(short randomNumber, short keyword)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opTOpenTicket", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opTOpenTicket(randomNumber, keyword);
            return result;
        }
        /// <summary>
        /// Only this ticket-mode call adds typePrint, fontRow and rowToPrint to the randomNumber
        /// and keyword pair.
        /// </summary>
        public virtual short opTPrintTicket(short randomNumber, short keyword, short typePrint, short fontRow, string rowToPrint)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opTPrintTicket", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opTPrintTicket(randomNumber, keyword, typePrint, fontRow, rowToPrint);
            return result;
        }
        public virtual short opTCloseTicket(short randomNumber, short keyword)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opTCloseTicket", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opTCloseTicket(randomNumber, keyword);
            return result;
        }
        public virtual short opTCancelTicket(short randomNumber, short keyword)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opTCancelTicket", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opTCancelTicket(randomNumber, keyword);
            return result;
        }
        public virtual short opTDeactiveTicketMode(short randomNumber, short keyword)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opTDeactiveTicketMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opTDeactiveTicketMode(randomNumber, keyword);
            return result;
        }
        /// <summary>
        /// Takes the same reflection route as the five-argument PrintRecText: an empty string is
        /// appended as the sixth argument, and opAddRowDesc is found by name alone. A second
        /// overload on the interface would make GetMethod throw AmbiguousMatchException, and errors
        /// from the control come back inside TargetInvocationException.
        /// </summary>
        public virtual short opAddRowDesc(short operatorCode, short rowType, short rowIndex, short rowFont, string rowText)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opAddRowDesc", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[6];
            paramsArray[0] = operatorCode;
            paramsArray[1] = rowType;
            paramsArray[2] = rowIndex;
            paramsArray[3] = rowFont;
            paramsArray[4] = rowText;
            paramsArray[5] = "";
            System.Type type = typeof(MelreRa._MivolixFPControl);
            System.Reflection.MethodInfo methodInfo = type.GetMethod("opAddRowDesc");
            short result = (short)(methodInfo.Invoke(this.ocx, paramsArray));
            return result;
        }
        /// <summary>
        /// This overload calls the member directly with the caller's extra string, so exceptions
        /// are not wrapped.
        /// </summary>
        public virtual short opAddRowDesc(short operatorCode, short rowType, short rowIndex, short rowFont, string rowText, string extra)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opAddRowDesc", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opAddRowDesc(operatorCode, rowType, rowIndex, rowFont, rowText, extra);
            return result;
        }
        public virtual short opReadRigaInt(short headerRowIndex)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opReadRigaInt", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opReadRigaInt(headerRowIndex);
            return result;
        }
        /// <summary>
        /// outputSt is forwarded verbatim; no encoding, framing or length check happens in the
        /// wrapper.
        /// </summary>
        public virtual short OutputStr(string outputSt)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("OutputStr", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.OutputStr(outputSt);
            return result;
        }
        public virtual short opApriScontrinoFiscale(short operatorCode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opApriScontrinoFiscale", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opApriScontrinoFiscale(operatorCode);
            return result;
        }
        /// <summary>
        /// Same signature as PrintRecSubtotal, but it calls the control's opStampaVisSubtotale.
        /// </summary>
        public virtual short opStampaVisSubtotale(short operatorCode, MelreRa.enumTipoStampaVisSubTotale typePrint, string spareWord)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opStampaVisSubtotale", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opStampaVisSubtotale(operatorCode, typePrint, spareWord);
            return result;
        }
        /// <summary>
        /// Three decimal prices come in a row, then a short and a string. Swapping prices compiles
        /// silently, so keep their order matched to the interface.
        /// </summary>
        public virtual short opProgPLUTable(short codPLU, string description20, decimal price1, decimal price2, decimal price3, short departmentCode, string barcode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opProgPLUTable", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opProgPLUTable(codPLU, description20, price1, price2, price3, departmentCode, barcode);
            return result;
        }
        public virtual short opReadTotaleFinanziarioMaggiorazioniVal(MelreRa.enumEPS_PERIODO period)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioMaggiorazioniVal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opReadTotaleFinanziarioMaggiorazioniVal(period);
            return result;
        }
        /// <summary>
        /// Like GetFiscalReceiptNumber, this takes operatorCode and returns a short, but it calls a
        /// different interface member.
        /// </summary>
        public virtual short opReadNumeroScontrino(short operatorCode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opReadNumeroScontrino", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opReadNumeroScontrino(operatorCode);
            return result;
        }
        /// <summary>
        /// This short form takes only tipoBarcode and barcode, unlike the ten-argument PrintBarcode
        /// and opPrintBarcodeExtended.
        /// </summary>
        public virtual short opPrintBarcode(short operatorCode, short tipoBarcode, string barcode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opPrintBarcode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opPrintBarcode(operatorCode, tipoBarcode, barcode);
            return result;
        }
        /// <summary>
        /// opRepartoValPlus and opSubTotValPlus take the same two parameters but call different
        /// members. adjustmentAmount is forwarded with no sign change or rounding.
        /// </summary>
        public virtual short opRepartoValPlus(short operatorCode, decimal adjustmentAmount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opRepartoValPlus", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opRepartoValPlus(operatorCode, adjustmentAmount);
            return result;
        }
        public virtual short opSubTotValPlus(short operatorCode, decimal adjustmentAmount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("opSubTotValPlus", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short result = this.ocx.opSubTotValPlus(operatorCode, adjustmentAmount);
            return result;
        }
    }
}
