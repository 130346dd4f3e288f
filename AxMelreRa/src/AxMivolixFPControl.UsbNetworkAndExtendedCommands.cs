/*
 * Forwards printer commands from managed callers to the COM interface held in the ocx field and
 * hands the control's result back unchanged. Each public virtual method first checks that ocx is
 * set and throws InvalidActiveXStateException, naming itself and the MethodInvoke kind, when it is
 * not. It then passes its arguments to the member of the same name, with no validation, range
 * check or conversion of its own. Some members have a shorter overload that fills the trailing
 * argument. Two of them call the interface directly with a literal 0, and four build an object
 * array ending in "" and invoke the member through reflection on MelreRa._MivolixFPControl. The
 * ocx field is the only state these methods share, and no method here enforces an order of calls,
 * so any sequence a caller chooses is forwarded as issued.
 */
namespace AxMelreRa
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// Esponi l'API dello stampante Mivolix
    /// </summary>
    public partial class AxMivolixFPControl : AxHost
    {
        
        /// <summary>
        /// Emesso il buzzer sull'FP (se abilitato nella configurazione)
        /// </summary>
        public virtual short soundBuzzer(short operatorCode, short beepCycles, short beepLength, short beepFrequency)
        {
            // The guard runs before any argument reaches the control. When ocx is null, the method
            // throws InvalidActiveXStateException with "soundBuzzer" and MethodInvoke, so no beep
            // is attempted and no short is returned. Every method below repeats this check with
            // its own name.
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("soundBuzzer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // All four shorts go to the control exactly as given. No range is enforced here for
            // cycles, length or frequency, and the short the control returns comes back untouched.
            short retVal = this.ocx.soundBuzzer(operatorCode, beepCycles, beepLength, beepFrequency);
            return retVal;
        }
        
        /// <summary>
        /// Imposta nuovi parametri Fattura Layout Italia
        /// </summary>
        public virtual short SetInvoiceParametersExt(short invoiceNumber, short totalNumberOfLines, short totalNumberOfHeaderLines, bool printHeader, string taxExemptionDescription, string invoiceNumberExtension, short invoiceNumberExtensionPosition)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetInvoiceParametersExt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The seven arguments are forwarded in declared order. No check or trimming happens
            // here, so a null or empty taxExemptionDescription or invoiceNumberExtension reaches
            // the control as it is.
            short retVal = this.ocx.SetInvoiceParametersExt(invoiceNumber, totalNumberOfLines, totalNumberOfHeaderLines, printHeader, taxExemptionDescription, invoiceNumberExtension, invoiceNumberExtensionPosition);
            return retVal;
        }
        
        /// <summary>
        /// Avvio della stampa di un documento di vendita alla sola fine della 
        /// fase di rilevazione dei dati del documento. In questo modo si con-
        /// sente una rilevazione dati asincrona del documento seguita da una 
        /// stampa del documento sincrona.
        /// </summary>
        public virtual short BeginDirectInvoice(short operatorCode, int invoiceNumber)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BeginDirectInvoice", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // invoiceNumber is an int, unlike the short operatorCode, so values above 32767 can be
            // passed through. Both values go to the control unchanged.
            short retVal = this.ocx.BeginDirectInvoice(operatorCode, invoiceNumber);
            return retVal;
        }
        
        /// <summary>
        /// Avvio procedura di Fiscalizzazione dei dati IVA su stampante.
        /// </summary>
        public virtual short PrinterFiscalization(short operatorCode, short password)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrinterFiscalization", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The password is typed as short, so the caller can only supply values from -32768 to
            // 32767. The wrapper adds no further check before forwarding it.
            short retVal = this.ocx.PrinterFiscalization(operatorCode, password);
            return retVal;
        }
        
        /// <summary>
        /// Seleziona la dimensione del Giornale Elettronico in Moduli di Giornale EJ
        /// </summary>
        public virtual short EJFormatSizeSelection(short operatorCode, short sizeSelection)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EJFormatSizeSelection", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // sizeSelection is forwarded as a raw short. No mapping from values to sizes is done
            // in this wrapper, so the meaning of each value is decided by the control.
            short retVal = this.ocx.EJFormatSizeSelection(operatorCode, sizeSelection);
            return retVal;
        }
        
        /// <summary>
        /// Gestisce configurazione LAN del dispositivo
        /// </summary>
        public virtual short progLanConfiguration(short lanParameter, short ipVersion, string lanParameterValue)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("progLanConfiguration", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The arguments go in the order lanParameter, ipVersion, lanParameterValue. The string
            // value is neither parsed nor validated here.
            short retVal = this.ocx.progLanConfiguration(lanParameter, ipVersion, lanParameterValue);
            return retVal;
        }
        
        /// <summary>
        /// Gestisce configurazione della posta elettronica del dispositivo
        /// </summary>
        public virtual short progEmailConfiguration(short emailParameter, string emailParameterValue)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("progEmailConfiguration", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This has the same shape as the LAN setter above, minus the IP version: a short
            // selector plus a string value, forwarded as given. readEmailConfiguration below takes
            // the same kind of selector without a value.
            short retVal = this.ocx.progEmailConfiguration(emailParameter, emailParameterValue);
            return retVal;
        }
        
        /// <summary>
        /// Lettura configurazione LAN del dispositivo
        /// </summary>
        public virtual short readLanConfiguration(short lanParameter)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("readLanConfiguration", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Only the short returned by the control reaches the caller. This wrapper has no out
            // or ref parameter through which a read value could come back.
            short retVal = this.ocx.readLanConfiguration(lanParameter);
            return retVal;
        }
        
        /// <summary>
        /// Lettura configurazione della posta elettronica del dispositivo
        /// </summary>
        public virtual short readEmailConfiguration(short emailParameter)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("readEmailConfiguration", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This mirrors readLanConfiguration: one short selector is forwarded and the control's
            // short result is returned as it is.
            short retVal = this.ocx.readEmailConfiguration(emailParameter);
            return retVal;
        }
        
        /// <summary>
        /// Invio scontrino per email senza aggiornamento destinatari o firma email
        /// </summary>
        public virtual short SendDocumentByEmail(short operatorCode, short documentKind, short enableDisable, short destAddressSelection)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendDocumentByEmail", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The four caller values are boxed into an object array, and two empty strings are
            // appended for the email address and spare string. The call therefore carries the same
            // argument list as the six-parameter overload given "" twice. For example,
            // SendDocumentByEmail(1, 2, 1, 0) invokes the control with (1, 2, 1, 0, "", "").
            object[] paramsArray = new object[] {
                    operatorCode,
                    documentKind,
                    enableDisable,
                    destAddressSelection,
                    "",
                    ""};
            // The member is looked up on the interface type, not on the runtime type of ocx.
            // Invoke therefore calls it through that interface's declaration.
            System.Type type = typeof(MelreRa._MivolixFPControl);
            // GetMethod is given only a name and no parameter types. The lookup therefore relies
            // on the interface declaring exactly one member called SendDocumentByEmail.
            System.Reflection.MethodInfo methodInfo = type.GetMethod("SendDocumentByEmail");
            // Invoke runs the member on this.ocx with paramsArray. An exception raised inside the
            // control surfaces wrapped in TargetInvocationException, not directly as in the
            // six-argument overload. The cast unboxes, so the returned object must be a boxed
            // short.
            short retVal = ((short)(methodInfo.Invoke(this.ocx, paramsArray)));
            return retVal;
        }
        
        /// <summary>
        /// Invio scontrino per email
        /// </summary>
        public virtual short SendDocumentByEmail(short operatorCode, short documentKind, short enableDisable, short destAddressSelection, string emailAddress, string spareString)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendDocumentByEmail", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This is a direct interface call. emailAddress and spareString go through as
            // supplied, including null, and exceptions from the control are not wrapped the way
            // the reflection-based overload above wraps them.
            short retVal = this.ocx.SendDocumentByEmail(operatorCode, documentKind, enableDisable, destAddressSelection, emailAddress, spareString);
            return retVal;
        }
        
        /// <summary>
        /// Legge riga Messaggio registrato in stampante
        /// </summary>
        public virtual short ReadPrinterRecMessage(short operatorCode, short rowType, short rowIndex)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadPrinterRecMessage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Three caller values plus an empty string for the extra argument.
            // ReadPrinterRecMessage(1, 0, 3) therefore invokes the control with (1, 0, 3, "").
            object[] paramsArray = new object[] {
                    operatorCode,
                    rowType,
                    rowIndex,
                    ""};
            System.Type type = typeof(MelreRa._MivolixFPControl);
            // The name-only lookup again depends on the interface declaring a single
            // ReadPrinterRecMessage member.
            System.Reflection.MethodInfo methodInfo = type.GetMethod("ReadPrinterRecMessage");
            // Any exception from the control arrives as TargetInvocationException, and the result
            // must unbox to short.
            short retVal = ((short)(methodInfo.Invoke(this.ocx, paramsArray)));
            return retVal;
        }
        
        /// <summary>
        /// Legge riga Messaggio registrato in stampante
        /// </summary>
        public virtual short ReadPrinterRecMessage(short operatorCode, short rowType, short rowIndex, string extra)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadPrinterRecMessage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // extra is forwarded as given. This is the overload to use when the caller needs to
            // pass something other than the empty string the shorter overload supplies.
            short retVal = this.ocx.ReadPrinterRecMessage(operatorCode, rowType, rowIndex, extra);
            return retVal;
        }
        
        /// <summary>
        /// Apre la porta USB per comunicazioni con dispositivo MIVOLIX
        /// </summary>
        public virtual int UsbOpen()
        {
            // Unlike most wrappers here, this returns an int. The wrapper keeps no flag of its own
            // about the port, so the open state lives only in the control.
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UsbOpen", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.UsbOpen();
            return retVal;
        }
        
        /// <summary>
        /// Legge lo stato di apertura della porta USB per comunicazioni con dispositivo MIVOLIX
        /// </summary>
        public virtual bool UsbIsOpen()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UsbIsOpen", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The answer comes straight from the control on every call and is not cached here. It
            // reflects whatever UsbOpen and UsbClose have done through the control.
            bool retVal = this.ocx.UsbIsOpen();
            return retVal;
        }
        
        /// <summary>
        /// Chiude la porta USB per comunicazioni con dispositivo MIVOLIX
        /// </summary>
        public virtual int UsbClose()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UsbClose", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // No check is made that UsbOpen was called first. A close with no prior open is
            // forwarded like any other call, and the control's int result is returned.
            int retVal = this.ocx.UsbClose();
            return retVal;
        }
        
        /// <summary>
        /// Gestisce la configurazione dello Scontrino Sicuro
        /// </summary>
        public virtual short progScontrinoSicuroConfiguration(short scoSicuroParameter, string scoSicuroValue)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("progScontrinoSicuroConfiguration", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The setter takes a short selector and a string value.
            // readScontrinoSicuroConfiguration below takes the same selector and returns only the
            // control's short result.
            short retVal = this.ocx.progScontrinoSicuroConfiguration(scoSicuroParameter, scoSicuroValue);
            return retVal;
        }
        
        /// <summary>
        /// Verifica Disponibilità Scontrino Sicuro
        /// </summary>
        public virtual short CheckAvailabilityScontrinoSicuro(short operatorCode, string phoneNumber)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CheckAvailabilityScontrinoSicuro", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // operatorCode and phoneNumber are forwarded as given. The phone number string is
            // neither formatted nor validated in this wrapper.
            short retVal = this.ocx.CheckAvailabilityScontrinoSicuro(operatorCode, phoneNumber);
            return retVal;
        }
        
        /// <summary>
        /// Invio Scontrino Sicuro
        /// </summary>
        public virtual short SendScontrinoSicuro(short operatorCode, string phoneNumber)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendScontrinoSicuro", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This has the same argument shape as CheckAvailabilityScontrinoSicuro, but the two
            // are not linked here. Calling this without the availability check first is forwarded
            // unchanged.
            short retVal = this.ocx.SendScontrinoSicuro(operatorCode, phoneNumber);
            return retVal;
        }
        
        /// <summary>
        /// Lettura configurazione dello Scontrino Sicuro
        /// </summary>
        public virtual short readScontrinoSicuroConfiguration(short scoSicuroParameter)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("readScontrinoSicuroConfiguration", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // One selector is passed, and the control's short result is returned unchanged.
            short retVal = this.ocx.readScontrinoSicuroConfiguration(scoSicuroParameter);
            return retVal;
        }
        
        /// <summary>
        /// Gestisce la configurazione della stampa codice a barre immagine scontrino
        /// </summary>
        public virtual short progReceiptImageConfiguration(short receiptImageParameter, string receiptImageParameterValue)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("progReceiptImageConfiguration", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This is another selector-and-string setter. It pairs with
            // readReceiptImageConfiguration, which takes the same short selector.
            short retVal = this.ocx.progReceiptImageConfiguration(receiptImageParameter, receiptImageParameterValue);
            return retVal;
        }
        
        /// <summary>
        /// Lettura della configurazione della stampa codice a barre immagine scontrino
        /// </summary>
        public virtual short readReceiptImageConfiguration(short receiptImageParameter)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("readReceiptImageConfiguration", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Only the control's short result is returned. There is no out parameter for a read
            // value.
            short retVal = this.ocx.readReceiptImageConfiguration(receiptImageParameter);
            return retVal;
        }
        
        /// <summary>
        /// Stampa Reversale
        /// </summary>
        public virtual short CashIncoming(short operatorCode, decimal amount)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CashIncoming", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The decimal amount is forwarded without rounding or a sign check. CashOutcoming
            // below has the identical shape and differs only in the control member it calls.
            short retVal = this.ocx.CashIncoming(operatorCode, amount);
            return retVal;
        }
        
        /// <summary>
        /// Stampa Pagamento
        /// </summary>
        public virtual short CashOutcoming(short operatorCode, decimal amount)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CashOutcoming", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This mirrors CashIncoming. Any sign or range rules for the amount are left to the
            // control.
            short retVal = this.ocx.CashOutcoming(operatorCode, amount);
            return retVal;
        }
        
        /// <summary>
        /// Stampa X report
        /// </summary>
        public virtual short PrintXReport(short operatorCode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintXReport", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Only the operator code is sent. Nothing here tracks whether a report was printed
            // beyond the short the control returns.
            short retVal = this.ocx.PrintXReport(operatorCode);
            return retVal;
        }
        
        /// <summary>
        /// Imposta le caratteristiche di un operatore
        /// </summary>
        public virtual short SetOperatorParameters(short operatorCode, string description20, short codOprSegr, float percentage)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetOperatorParameters", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // description20 is not truncated here, whatever its length. percentage is a float and
            // reaches the control without any rounding in this code.
            short retVal = this.ocx.SetOperatorParameters(operatorCode, description20, codOprSegr, percentage);
            return retVal;
        }
        
        /// <summary>
        /// Legge le caratteristiche di un operatore
        /// </summary>
        public virtual short ReadOperatorParameters(short operatorCode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadOperatorParameters", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This is the read side of SetOperatorParameters for one operator code. Only the
            // control's short result comes back to the caller.
            short retVal = this.ocx.ReadOperatorParameters(operatorCode);
            return retVal;
        }
        
        /// <summary>
        /// This has the same single-argument shape as PrintXReport and ReadOperatorParameters. The
        /// operator code is forwarded and the control's short is returned as it is.
        /// </summary>
        public virtual short GetPrinterInformation(short operatorCode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPrinterInformation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal = this.ocx.GetPrinterInformation(operatorCode);
            return retVal;
        }
        
        /// <summary>
        /// Esegue la funzione di programmazione dei tasti funzionali da PS2Keyboard collegata allo stampante
        /// </summary>
        public virtual short SetPS2Key(short pS2Key, short pS2Function)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetPS2Key", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Both the key number and the function number are raw shorts. This wrapper has no
            // table linking them, so any pairing is passed to the control.
            short retVal = this.ocx.SetPS2Key(pS2Key, pS2Function);
            return retVal;
        }
        
        /// <summary>
        /// Esegue la funzione di lettura della configurazione tasti funzionali del PS2Keyboard collegata allo stampante
        /// </summary>
        public virtual short ReadPS2Key(short pS2Key)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadPS2Key", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This is the read counterpart of SetPS2Key for a single key number. Only the
            // control's short result reaches the caller.
            short retVal = this.ocx.ReadPS2Key(pS2Key);
            return retVal;
        }
        
        /// <summary>
        /// Aggiornamento totali delle tasse senza lo stampaggio di alcun report.
        /// </summary>
        public virtual short UpdateTaxTotals(short operatorCode, decimal grosAmount1, decimal vatAmount1, decimal grosAmount2, decimal vatAmount2, decimal grosAmount3, decimal vatAmount3, decimal grosAmount4, decimal vatAmount4, decimal grosAmount5, decimal vatAmount5, decimal grosAmount6, decimal vatAmount6)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UpdateTaxTotals", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The thirteen arguments keep their declared order: operatorCode, then gross and VAT
            // amounts alternating for slots 1 to 6. The control therefore receives grosAmount1,
            // vatAmount1, grosAmount2, and so on. Swapping any two would pair a VAT amount with
            // the wrong gross amount.
            short retVal = this.ocx.UpdateTaxTotals(operatorCode, grosAmount1, vatAmount1, grosAmount2, vatAmount2, grosAmount3, vatAmount3, grosAmount4, vatAmount4, grosAmount5, vatAmount5, grosAmount6, vatAmount6);
            return retVal;
        }
        
        /// <summary>
        /// Estrazione dati dal giornale elettronico in base ai numeri di documento
        /// </summary>
        public virtual short QueryContentByNumbers(short operatorCode, MelreRa.enumTipologiaScontrinoDGFE receiptType, short dDStart, short mMStart, short yYYYStart, short startNumber, short endNumber, string ejContentFile)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("QueryContentByNumbers", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The start date is split into three shorts for day, month and year, and a four-digit
            // year fits in a short. startNumber and endNumber bound the range, but this code does
            // not check that start is not after end. ejContentFile is forwarded as a plain string
            // with no path check.
            short retVal = this.ocx.QueryContentByNumbers(operatorCode, receiptType, dDStart, mMStart, yYYYStart, startNumber, endNumber, ejContentFile);
            return retVal;
        }
        
        /// <summary>
        /// This takes the same date and number arguments as QueryContentByNumbers, but ends with
        /// the bool firstRead instead of a file name. All values are forwarded in that order.
        /// </summary>
        public virtual short opReadDGFEByNumbers(short operatorCode, MelreRa.enumTipologiaScontrinoDGFE receiptType, short dDStart, short mMStart, short yYYYStart, short startNumber, short endNumber, bool firstRead)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadDGFEByNumbers", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal = this.ocx.opReadDGFEByNumbers(operatorCode, receiptType, dDStart, mMStart, yYYYStart, startNumber, endNumber, firstRead);
            return retVal;
        }
        
        /// <summary>
        /// This is the same argument list as opReadDGFEByNumbers, minus firstRead. Nothing is
        /// validated before the call.
        /// </summary>
        public virtual short opZDGFEByNumbers(short operatorCode, MelreRa.enumTipologiaScontrinoDGFE receiptType, short dDStart, short mMStart, short yYYYStart, short startNumber, short endNumber)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opZDGFEByNumbers", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal = this.ocx.opZDGFEByNumbers(operatorCode, receiptType, dDStart, mMStart, yYYYStart, startNumber, endNumber);
            return retVal;
        }
        
        /// <summary>
        /// This adds operationType ahead of receiptType; otherwise the arguments match
        /// opReadDGFEByNumbers. The enum values are passed to the control as given.
        /// </summary>
        public virtual short Get_PrintEJDataByNumbers(short operatorCode, MelreRa.enumTipologiaRichiestaDGFE operationType, MelreRa.enumTipologiaScontrinoDGFE receiptType, short dDStart, short mMStart, short yYYYStart, short startNumber, short endNumber, bool firstRead)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Get_PrintEJDataByNumbers", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal = this.ocx.Get_PrintEJDataByNumbers(operatorCode, operationType, receiptType, dDStart, mMStart, yYYYStart, startNumber, endNumber, firstRead);
            return retVal;
        }
        
        /// <summary>
        /// Stampa i dati di configurazione e stato HW dello stampante
        /// </summary>
        public virtual short GetPrinterConfigAndStatus(short operatorCode, short parameter, short index)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPrinterConfigAndStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // parameter and index are forwarded as raw shorts. Their meaning and valid ranges are
            // decided by the control, not here.
            short retVal = this.ocx.GetPrinterConfigAndStatus(operatorCode, parameter, index);
            return retVal;
        }
        
        /// <summary>
        /// The input string goes to the control unchanged. This wrapper neither builds nor parses
        /// its content.
        /// </summary>
        public virtual short DirectIO(string inputString)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DirectIO", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal = this.ocx.DirectIO(inputString);
            return retVal;
        }
        
        /// <summary>
        /// Imposta o cancella Intestazione aggiuntiva da stampare su scontrino o fattura.
        /// </summary>
        public virtual short AdditionalFiscalDocumentHeader(short operatorCode, MelreRa.enumEPS_ADDITIONAL_FISCAL_DOCUMENT_HEADER_LOCATION additionalHeaderLocation, short rowIndex, short rowFont, string rowText)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AdditionalFiscalDocumentHeader", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The enum value is boxed with its own enum type, and an empty string is appended for
            // the extra argument. A call such as (1, location, 2, 0, "text") therefore invokes the
            // control with (1, location, 2, 0, "text", "").
            object[] paramsArray = new object[] {
                    operatorCode,
                    additionalHeaderLocation,
                    rowIndex,
                    rowFont,
                    rowText,
                    ""};
            System.Type type = typeof(MelreRa._MivolixFPControl);
            // This lookup also uses the name alone, so it depends on the interface declaring one
            // AdditionalFiscalDocumentHeader member.
            System.Reflection.MethodInfo methodInfo = type.GetMethod("AdditionalFiscalDocumentHeader");
            // Exceptions from the control come back wrapped in TargetInvocationException, and the
            // unboxing cast expects a boxed short result.
            short retVal = ((short)(methodInfo.Invoke(this.ocx, paramsArray)));
            return retVal;
        }
        
        /// <summary>
        /// Imposta o cancella Intestazione aggiuntiva da stampare su scontrino o fattura.
        /// </summary>
        public virtual short AdditionalFiscalDocumentHeader(short operatorCode, MelreRa.enumEPS_ADDITIONAL_FISCAL_DOCUMENT_HEADER_LOCATION additionalHeaderLocation, short rowIndex, short rowFont, string rowText, string extra)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AdditionalFiscalDocumentHeader", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This direct call passes extra exactly as supplied, and any exception from the
            // control surfaces unwrapped.
            short retVal = this.ocx.AdditionalFiscalDocumentHeader(operatorCode, additionalHeaderLocation, rowIndex, rowFont, rowText, extra);
            return retVal;
        }
        
        /// <summary>
        /// Estrazione dati dal giornale elettronico in base alle date.
        /// </summary>
        public virtual short QueryContent(short operatorCode, MelreRa.enumTipologiaScontrinoDGFE receiptType, short dDStart, short mMStart, short yYYYStart, short dDEnd, short mMEnd, short yYYYEnd, string ejContentFile)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("QueryContent", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The range is given as two dates, each split into day, month and year shorts. This
            // code does not check that the end comes after the start. QueryContentByNumbers
            // selects by document number instead.
            short retVal = this.ocx.QueryContent(operatorCode, receiptType, dDStart, mMStart, yYYYStart, dDEnd, mMEnd, yYYYEnd, ejContentFile);
            return retVal;
        }
        
        /// <summary>
        /// Stampa una riga di Reso/Annullo
        /// </summary>
        public virtual short PrintRecRefundVoid(short operatorCode, string description32, float quantity, decimal price, short departmentCode, MelreRa.enumEPS_ALIGNLIGHT textAlignment)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintRecRefundVoid", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // quantity is a float and price a decimal, forwarded without rounding. description32
            // is not cut to any length here.
            short retVal = this.ocx.PrintRecRefundVoid(operatorCode, description32, quantity, price, departmentCode, textAlignment);
            return retVal;
        }
        
        /// <summary>
        /// Stampa una riga di PLU
        /// </summary>
        public virtual short PrintRecPlu(short operatorCode, short operationKind, int codPLU, string ean13, float quantity, MelreRa.enumEPS_ALIGNLIGHT textAlignment, string spare)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintRecPlu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // codPLU is an int here, while the Ext PLU methods below use a short code. ean13 is
            // passed as a string and its digits are not checked.
            short retVal = this.ocx.PrintRecPlu(operatorCode, operationKind, codPLU, ean13, quantity, textAlignment, spare);
            return retVal;
        }
        
        /// <summary>
        /// Imposta la stampante nella modalità Client Server moviolina
        /// </summary>
        public virtual short opClientServerMode()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opClientServerMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This takes no arguments and forwards the call. Any mode change happens only inside
            // the control.
            short retVal = this.ocx.opClientServerMode();
            return retVal;
        }
        
        /// <summary>
        /// Invio al server i dati dell'articolo da memorizzare
        /// </summary>
        public virtual short opProductData(string productCode, string description20, short priceKind, decimal price, short departmentCode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opProductData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The five values are forwarded in order. priceKind is a raw short with no mapping
            // here, and price is sent as a decimal.
            short retVal = this.ocx.opProductData(productCode, description20, priceKind, price, departmentCode);
            return retVal;
        }
        
        /// <summary>
        /// modalità Moviola inserimento PLU o Reparto mancante
        /// </summary>
        public virtual short opMissingProductData()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opMissingProductData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // There are no arguments; the control's short result is returned as it is.
            short retVal = this.ocx.opMissingProductData();
            return retVal;
        }
        
        /// <summary>
        /// Visualizza una riga prezzo sul display
        /// </summary>
        public virtual short opProductDataForDisplay(string description20, short priceKind, decimal price)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opProductDataForDisplay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This has the same price fields as opProductData, minus the product code and
            // department. Nothing is stored in this wrapper.
            short retVal = this.ocx.opProductDataForDisplay(description20, priceKind, price);
            return retVal;
        }
        
        /// <summary>
        /// Imposta i parametri di configurazione stampante
        /// </summary>
        public virtual short SetConfiguration(short confIdx, short confValue)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetConfiguration", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Index and value are raw shorts. This wrapper does not know which indices exist, so
            // any pair is forwarded.
            short retVal = this.ocx.SetConfiguration(confIdx, confValue);
            return retVal;
        }
        
        /// <summary>
        /// Legge i parametri di configurazione stampante
        /// </summary>
        public virtual short GetConfiguration(short confIdx)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetConfiguration", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This reads back a configuration index and returns only the control's short result.
            short retVal = this.ocx.GetConfiguration(confIdx);
            return retVal;
        }
        
        /// <summary>
        /// Imposta il Numero di Matricola del Terminale
        /// </summary>
        public virtual short SetSerialNumber_Greece(short operatorCode, string serialNumber, string productionYear)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSerialNumber_Greece", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // serialNumber and productionYear are both strings and reach the control unparsed.
            short retVal = this.ocx.SetSerialNumber_Greece(operatorCode, serialNumber, productionYear);
            return retVal;
        }
        
        /// <summary>
        /// Test di comunicazione col server (solo Client Server moviolina)
        /// </summary>
        public virtual void CommunicationTest()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CommunicationTest", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This is the only void wrapper in this class part. The caller gets no status value
            // from it, only a possible exception from the control call.
            this.ocx.CommunicationTest();
        }
        
        /// <summary>
        /// Legge Totale Generale Netto
        /// </summary>
        public virtual short ReadGrandTotal()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadGrandTotal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This takes no arguments; the control's short result is returned directly.
            short retVal = this.ocx.ReadGrandTotal();
            return retVal;
        }
        
        /// <summary>
        /// Imposta descrizione di una Categoria
        /// </summary>
        public virtual short SetCategory(short catNumber, string description20)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCategory", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The category number and description are forwarded as given. No length limit is
            // applied to description20 here.
            short retVal = this.ocx.SetCategory(catNumber, description20);
            return retVal;
        }
        
        /// <summary>
        /// Legge Descrizione di una Categoria
        /// </summary>
        public virtual short ReadCategory(short catNumber)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadCategory", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This is the read counterpart of SetCategory, keyed by the same short number.
            short retVal = this.ocx.ReadCategory(catNumber);
            return retVal;
        }
        
        /// <summary>
        /// Legge Totale Generale Corrente
        /// </summary>
        public virtual short GetGrandTotal(short grandTotalCode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetGrandTotal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The literal 0 fills the spare argument. GetGrandTotal(3) therefore makes the same
            // interface call as GetGrandTotal(3, 0), directly rather than through reflection.
            short retVal = this.ocx.GetGrandTotal(grandTotalCode, 0);
            return retVal;
        }
        
        /// <summary>
        /// Legge Totale Generale Corrente
        /// </summary>
        public virtual short GetGrandTotal(short grandTotalCode, short spare)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetGrandTotal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // spare is forwarded as given. This lets a caller send a value other than the 0 the
            // one-argument overload supplies.
            short retVal = this.ocx.GetGrandTotal(grandTotalCode, spare);
            return retVal;
        }
        
        /// <summary>
        /// Stampa una riga di Aggiornamento/Storno
        /// </summary>
        public virtual short PrintRecAdjustment(short operatorCode, string description32, decimal adjustmentAmount, short adjustmentKind, short departmentCode, MelreRa.enumEPS_ALIGNLIGHT textAlignment)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintRecAdjustment", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // adjustmentKind is a raw short that this wrapper does not interpret. The amount is
            // forwarded as a decimal with no sign check.
            short retVal = this.ocx.PrintRecAdjustment(operatorCode, description32, adjustmentAmount, adjustmentKind, departmentCode, textAlignment);
            return retVal;
        }
        
        /// <summary>
        /// Legge i dati di una Moneta Estera
        /// </summary>
        public virtual short GetForeignCurrency(short currencyCode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetForeignCurrency", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The currency code is forwarded, and the control's short result is the only value
            // returned.
            short retVal = this.ocx.GetForeignCurrency(currencyCode);
            return retVal;
        }
        
        /// <summary>
        /// Imposta i dati di una Moneta Estera
        /// </summary>
        public virtual short SetForeignCurrency(short currencyCode, string currencyDescription, double currencyChangeRate, string spare)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetForeignCurrency", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // currencyChangeRate is a double, so it crosses without the decimal precision used by
            // the amount methods. spare is passed as given.
            short retVal = this.ocx.SetForeignCurrency(currencyCode, currencyDescription, currencyChangeRate, spare);
            return retVal;
        }
        
        /// <summary>
        /// Imposta o cancella i dati di una Riga Cliente
        /// </summary>
        public virtual short SetInvoiceCustomerHeaderLine(short operatorCode, short rowIndex, short rowFont, string rowText)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetInvoiceCustomerHeaderLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Four caller values plus an empty string for the extra argument are boxed into the
            // array. A call with (1, 2, 0, "text") becomes (1, 2, 0, "text", "") at the control.
            object[] paramsArray = new object[] {
                    operatorCode,
                    rowIndex,
                    rowFont,
                    rowText,
                    ""};
            System.Type type = typeof(MelreRa._MivolixFPControl);
            // This name-only lookup requires the interface to declare a single
            // SetInvoiceCustomerHeaderLine member.
            System.Reflection.MethodInfo methodInfo = type.GetMethod("SetInvoiceCustomerHeaderLine");
            // A failure inside the control arrives as TargetInvocationException, and the result
            // must unbox to short.
            short retVal = ((short)(methodInfo.Invoke(this.ocx, paramsArray)));
            return retVal;
        }
        
        /// <summary>
        /// Imposta o cancella i dati di una Riga Cliente
        /// </summary>
        public virtual short SetInvoiceCustomerHeaderLine(short operatorCode, short rowIndex, short rowFont, string rowText, string extra)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetInvoiceCustomerHeaderLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This direct call passes extra as supplied, and exceptions surface unwrapped.
            short retVal = this.ocx.SetInvoiceCustomerHeaderLine(operatorCode, rowIndex, rowFont, rowText, extra);
            return retVal;
        }
        
        /// <summary>
        /// Legge totale finanziario con primo/ultimo numero e totale Fiscale
        /// </summary>
        public virtual short opReadTotaleFinanziarioPrimoNrUltimoNrFattura(MelreRa.enumEPS_PERIODO period)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioPrimoNrUltimoNrFattura", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The period enum is the only argument and is forwarded as it is.
            short retVal = this.ocx.opReadTotaleFinanziarioPrimoNrUltimoNrFattura(period);
            return retVal;
        }
        
        /// <summary>
        /// Legge totale finanziario tasse/Fatture
        /// </summary>
        public virtual short opReadTotaleFinanziarioTasseFatture(MelreRa.enumEPS_PERIODO period, short vatCode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioTasseFatture", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This takes the same period enum plus a short VAT code, both forwarded unchanged.
            short retVal = this.ocx.opReadTotaleFinanziarioTasseFatture(period, vatCode);
            return retVal;
        }
        
        /// <summary>
        /// Legge info sull'ultimo scontrino Fiscale. Legge numero totale fattura dal trasporto. Legge info sull'ultimo scontrino Fiscale stornato.
        /// </summary>
        public virtual short GetData(MelreRa.enumEPS_PERIODO period, short index)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The literal 0 fills the number argument. GetData(p, 5) therefore makes the same call
            // as GetData(p, 5, 0).
            short retVal = this.ocx.GetData(period, index, 0);
            return retVal;
        }
        
        /// <summary>
        /// Legge info sull'ultimo scontrino Fiscale. Legge numero totale fattura dal trasporto. Legge info sull'ultimo scontrino Fiscale stornato.
        /// </summary>
        public virtual short GetData(MelreRa.enumEPS_PERIODO period, short index, short number)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // number is forwarded as given, so callers can ask for something other than the 0
            // supplied by the shorter overload.
            short retVal = this.ocx.GetData(period, index, number);
            return retVal;
        }
        
        /// <summary>
        /// Programma un Pluextended.
        /// </summary>
        public virtual short SetPluExt(short codPLUExt, string ean13, string description20, decimal price, short departmentCode, short catNumber)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetPluExt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // codPLUExt is a short, unlike the int codPLU used by PrintRecPlu. All six values are
            // forwarded, and nothing here checks that the department or category exists.
            short retVal = this.ocx.SetPluExt(codPLUExt, ean13, description20, price, departmentCode, catNumber);
            return retVal;
        }
        
        /// <summary>
        /// Modifica il prezzo di un Pluextended.
        /// </summary>
        public virtual short EditPluPriceExt(short codPLUExt, string ean13, decimal price)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EditPluPriceExt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The PLU is identified by both codPLUExt and ean13, and both are sent as given. Only
            // the price is supplied as new data.
            short retVal = this.ocx.EditPluPriceExt(codPLUExt, ean13, price);
            return retVal;
        }
        
        /// <summary>
        /// Cancella un Pluextended.
        /// </summary>
        public virtual short ErasePluExt(short codPLUExt, string ean13)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ErasePluExt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This takes the same pair of identifiers as EditPluPriceExt. The wrapper does not
            // confirm the PLU exists before forwarding.
            short retVal = this.ocx.ErasePluExt(codPLUExt, ean13);
            return retVal;
        }
    }
}
