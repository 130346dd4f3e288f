/*
 * Exposes members of an ActiveX control to .NET callers through an AxHost subclass. Each public
 * method takes typed arguments and checks that the wrapped COM object in the field ocx is present.
 * It then passes the arguments, unchanged and in the same order, to the same-named member of that
 * object and returns the result as a short. The only state shared between the methods is ocx,
 * which they read but never set, so every call throws InvalidActiveXStateException until ocx has
 * been attached. No method here validates, converts or caches its arguments or results. The
 * two-argument opAssegnoVal overload is the one exception to the direct-call pattern: it reaches
 * the control through reflection.
 */
namespace AxMelreRa
{


    public partial class AxMivolixFPControl : System.Windows.Forms.AxHost
    {


        /// <summary>
        /// Forwards six arguments in declaration order. quantity is a single-precision float, so a
        /// value such as 0.1 is held only approximately before it reaches the control. price is a
        /// decimal and keeps its exact digits. textAlignment is a MelreRa.enumEPS_ALIGNLIGHT value
        /// passed as is, so any member of that enum is accepted without a check here.
        /// </summary>
        public virtual short opRepartoLight([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] float quantity, [System.Runtime.InteropServices.InAttribute( )] string description32, [System.Runtime.InteropServices.InAttribute( )] decimal price, [System.Runtime.InteropServices.InAttribute( )] short departmentCode, [System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_ALIGNLIGHT textAlignment)
        {
            // The null guard runs before anything is sent, so a missing control object never
            // receives partial arguments. The exception carries the method name and MethodInvoke,
            // which tells the caller which member failed and that the failure was a method call
            // rather than a property access. Every method in this file opens with the same guard.
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opRepartoLight", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The cast keeps the public signature fixed at short. The value comes from the control
            // and is returned without any interpretation, so callers must read its meaning from
            // the control's own conventions.
            short returnValue = (short)(this.ocx.opRepartoLight(operatorCode, quantity, description32, price, departmentCode, textAlignment));

            return returnValue;
        }

        /// <summary>
        /// Takes only the operator code. The short result is the only thing that comes back through
        /// this method. The wrapper stores nothing from the call.
        /// </summary>
        public virtual short opReadStato([System.Runtime.InteropServices.InAttribute( )] short operatorCode)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadStato", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadStato(operatorCode));
            return returnValue;
        }

        /// <summary>
        /// The path string is passed verbatim. This method neither checks that the file exists nor
        /// turns a relative path into an absolute one, so any path resolution happens inside the
        /// control.
        /// </summary>
        public virtual short opProgLogoGrafico([System.Runtime.InteropServices.InAttribute( )] string fullFilePath)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opProgLogoGrafico", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opProgLogoGrafico(fullFilePath));
            return returnValue;
        }

        /// <summary>
        /// The start date travels as three separate shorts, day then month then four-digit year,
        /// for example 5, 3 and a four-digit year for day 5 of month 3. No DateTime is built, so an
        /// impossible day such as 31 in month 2 reaches the control unchecked. ticketStart and
        /// ticketEnd are shorts, which caps them at 32767, and nothing checks that start is not
        /// after end.
        /// </summary>
        public virtual short opZDGFENumPro([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] short dDStart, [System.Runtime.InteropServices.InAttribute( )] short mMStart, [System.Runtime.InteropServices.InAttribute( )] short yYYYStart, [System.Runtime.InteropServices.InAttribute( )] short ticketStart, [System.Runtime.InteropServices.InAttribute( )] short ticketEnd)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opZDGFENumPro", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opZDGFENumPro(operatorCode, dDStart, mMStart, yYYYStart, ticketStart, ticketEnd));
            return returnValue;
        }

        /// <summary>
        /// Uses the same day, month, year layout as opZDGFENumPro, but for both ends of the range:
        /// seven shorts with the operator code first. Because every argument is a short, swapping
        /// dDEnd and mMEnd at a call site compiles and passes silently.
        /// </summary>
        public virtual short opZDGFEDate([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] short dDStart, [System.Runtime.InteropServices.InAttribute( )] short mMStart, [System.Runtime.InteropServices.InAttribute( )] short yYYYStart, [System.Runtime.InteropServices.InAttribute( )] short dDEnd, [System.Runtime.InteropServices.InAttribute( )] short mMEnd, [System.Runtime.InteropServices.InAttribute( )] short yYYYEnd)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opZDGFEDate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opZDGFEDate(operatorCode, dDStart, mMStart, yYYYStart, dDEnd, mMEnd, yYYYEnd));
            return returnValue;
        }

        /// <summary>
        /// Takes opZDGFENumPro's parameters plus firstRead, a bool forwarded as the last argument.
        /// This class keeps no read position between calls, so whatever the control does with
        /// firstRead across successive calls is not tracked on the .NET side.
        /// </summary>
        public virtual short opReadDGFENumPro([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] short dDStart, [System.Runtime.InteropServices.InAttribute( )] short mMStart, [System.Runtime.InteropServices.InAttribute( )] short yYYYStart, [System.Runtime.InteropServices.InAttribute( )] short ticketStart, [System.Runtime.InteropServices.InAttribute( )] short ticketEnd, [System.Runtime.InteropServices.InAttribute( )] bool firstRead)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadDGFENumPro", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadDGFENumPro(operatorCode, dDStart, mMStart, yYYYStart, ticketStart, ticketEnd, firstRead));
            return returnValue;
        }

        /// <summary>
        /// Date-range counterpart of opReadDGFENumPro. It takes opZDGFEDate's seven shorts followed
        /// by firstRead, and forwards all eight arguments in declaration order.
        /// </summary>
        public virtual short opReadDGFEDate([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] short dDStart, [System.Runtime.InteropServices.InAttribute( )] short mMStart, [System.Runtime.InteropServices.InAttribute( )] short yYYYStart, [System.Runtime.InteropServices.InAttribute( )] short dDEnd, [System.Runtime.InteropServices.InAttribute( )] short mMEnd, [System.Runtime.InteropServices.InAttribute( )] short yYYYEnd, [System.Runtime.InteropServices.InAttribute( )] bool firstRead)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadDGFEDate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadDGFEDate(operatorCode, dDStart, mMStart, yYYYStart, dDEnd, mMEnd, yYYYEnd, firstRead));
            return returnValue;
        }

        /// <summary>
        /// lenCommands is an int and extra is a string, both forwarded unchanged. The wrapper does
        /// not relate lenCommands to extra in any way. notUsed is passed through whatever its
        /// value.
        /// </summary>
        public virtual short opActivateESCPOSCommand([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] int lenCommands, [System.Runtime.InteropServices.InAttribute( )] bool notUsed, [System.Runtime.InteropServices.InAttribute( )] string extra)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opActivateESCPOSCommand", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opActivateESCPOSCommand(operatorCode, lenCommands, notUsed, extra));
            return returnValue;
        }

        /// <summary>
        /// First of the reads keyed by a MelreRa.enumEPS_PERIODO period plus a short selector.
        /// period is forwarded as the enum value itself, so adding members to that enum needs no
        /// change in this wrapper.
        /// </summary>
        public virtual short opReadTotaleFinanziarioEntrateAssegni([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period, [System.Runtime.InteropServices.InAttribute( )] short currencyCode)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioEntrateAssegni", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioEntrateAssegni(period, currencyCode));
            return returnValue;
        }

        /// <summary>
        /// Same shape as the method above, with period first and currencyCode second. Only the
        /// target member on ocx differs.
        /// </summary>
        public virtual short opReadTotaleFinanziarioUsciteAssegni([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period, [System.Runtime.InteropServices.InAttribute( )] short currencyCode)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioUsciteAssegni", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioUsciteAssegni(period, currencyCode));
            return returnValue;
        }

        /// <summary>
        /// Period and currency code are forwarded in that order. The result is returned on its own
        /// and is not combined with the two reads above it.
        /// </summary>
        public virtual short opReadTotaleFinanziarioAssegni([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period, [System.Runtime.InteropServices.InAttribute( )] short currencyCode)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioAssegni", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioAssegni(period, currencyCode));
            return returnValue;
        }

        /// <summary>
        /// The selector here is nCartaCC, a short passed second, after the period.
        /// </summary>
        public virtual short opReadTotaleFinanziarioCredCC([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period, [System.Runtime.InteropServices.InAttribute( )] short nCartaCC)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioCredCC", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioCredCC(period, nCartaCC));
            return returnValue;
        }

        /// <summary>
        /// ticketNumber is a short, so on the positive side it covers at most 32767. A larger
        /// number cannot be expressed through this signature.
        /// </summary>
        public virtual short opReadTotaleFinanziarioTicket([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period, [System.Runtime.InteropServices.InAttribute( )] short ticketNumber)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioTicket", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioTicket(period, ticketNumber));
            return returnValue;
        }

        /// <summary>
        /// vatCode selects what the control reads. Like every selector in this file, it is
        /// forwarded without any range check.
        /// </summary>
        public virtual short opReadTotaleFinanziarioTasse([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period, [System.Runtime.InteropServices.InAttribute( )] short vatCode)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioTasse", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioTasse(period, vatCode));
            return returnValue;
        }

        /// <summary>
        /// Period-only read: one argument is forwarded, behind the same null guard and with the
        /// same short result as the keyed reads.
        /// </summary>
        public virtual short opReadTotaleFinanziarioApertureCassetto([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioApertureCassetto", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioApertureCassetto(period));
            return returnValue;
        }

        /// <summary>
        /// Period-only read forwarded to opReadTotaleFinanziarioFatture on ocx.
        /// </summary>
        public virtual short opReadTotaleFinanziarioFatture([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioFatture", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioFatture(period));
            return returnValue;
        }

        /// <summary>
        /// Period-only read. Its body differs from the method above only in the member name it
        /// calls.
        /// </summary>
        public virtual short opReadTotaleFinanziarioRicevute([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioRicevute", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioRicevute(period));
            return returnValue;
        }

        /// <summary>
        /// Period-only read. The enum value is forwarded without conversion, so an undefined
        /// numeric value cast to enumEPS_PERIODO also passes through.
        /// </summary>
        public virtual short opReadTotaleFinanziarioScontriniFiscali([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioScontriniFiscali", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioScontriniFiscali(period));
            return returnValue;
        }

        /// <summary>
        /// Period-only read forwarded to opReadTotaleFinanziarioScontriniMemoriaFiscale.
        /// </summary>
        public virtual short opReadTotaleFinanziarioScontriniMemoriaFiscale([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioScontriniMemoriaFiscale", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioScontriniMemoriaFiscale(period));
            return returnValue;
        }

        /// <summary>
        /// Period-only read forwarded to opReadTotaleFinanziarioScontriniNonFiscali.
        /// </summary>
        public virtual short opReadTotaleFinanziarioScontriniNonFiscali([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioScontriniNonFiscali", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioScontriniNonFiscali(period));
            return returnValue;
        }

        /// <summary>
        /// Takes the period and nContante. The parameter nContante shares its name and short type
        /// with opReadContDesc, opContanteConDesc and opProgContanteConDesc further down this file.
        /// </summary>
        public virtual short opReadTotaleFinanziarioContantiConDesc([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period, [System.Runtime.InteropServices.InAttribute( )] short nContante)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioContantiConDesc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioContantiConDesc(period, nContante));
            return returnValue;
        }

        /// <summary>
        /// invoiceNumber is an int here, while opProgParFatt takes a short parameter of the same
        /// name. A number above 32767 therefore fits this call but not that one.
        /// </summary>
        public virtual short opFattura([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] int invoiceNumber)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opFattura", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opFattura(operatorCode, invoiceNumber));
            return returnValue;
        }

        /// <summary>
        /// fiscalDocumentNumber is an int, forwarded after the operator code.
        /// </summary>
        public virtual short opRicFiscale([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] int fiscalDocumentNumber)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opRicFiscale", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opRicFiscale(operatorCode, fiscalDocumentNumber));
            return returnValue;
        }

        /// <summary>
        /// rowNumber and description are forwarded as given. No length or range check is made on
        /// either.
        /// </summary>
        public virtual short opPromoAgg([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] short rowNumber, [System.Runtime.InteropServices.InAttribute( )] string description)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opPromoAgg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opPromoAgg(operatorCode, rowNumber, description));
            return returnValue;
        }

        /// <summary>
        /// Period-only read forwarded to opReadTotaleFinanziarioChiusureGiornaliere.
        /// </summary>
        public virtual short opReadTotaleFinanziarioChiusureGiornaliere([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioChiusureGiornaliere", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioChiusureGiornaliere(period));
            return returnValue;
        }

        /// <summary>
        /// Period-only read forwarded to opReadTotaleFinanziarioFiscaleGiornaliero.
        /// </summary>
        public virtual short opReadTotaleFinanziarioFiscaleGiornaliero([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioFiscaleGiornaliero", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioFiscaleGiornaliero(period));
            return returnValue;
        }

        /// <summary>
        /// Takes three arguments, operator, currency code and a decimal amount, forwarded
        /// unchanged. A zero or negative amount is not rejected here.
        /// </summary>
        public virtual short opAssegnoEntrateVal([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] short currencyCode, [System.Runtime.InteropServices.InAttribute( )] decimal currencyAmount)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opAssegnoEntrateVal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opAssegnoEntrateVal(operatorCode, currencyCode, currencyAmount));
            return returnValue;
        }

        /// <summary>
        /// Same signature as opAssegnoEntrateVal, but targets opAssegnoUsciteVal on ocx.
        /// </summary>
        public virtual short opAssegnoUsciteVal([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] short currencyCode, [System.Runtime.InteropServices.InAttribute( )] decimal currencyAmount)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opAssegnoUsciteVal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opAssegnoUsciteVal(operatorCode, currencyCode, currencyAmount));
            return returnValue;
        }

        /// <summary>
        /// This two-argument overload supplies 0m as the amount and reaches the control's
        /// opAssegnoVal through reflection rather than a direct call. Reflection wraps any
        /// exception thrown inside the control in a TargetInvocationException. Callers catching
        /// exceptions from this overload therefore see a different outer type than they see from
        /// the direct calls elsewhere in this file.
        /// </summary>
        public virtual short opAssegnoVal([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] short currencyCode)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opAssegnoVal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The array length must equal the target's parameter count, three, or Invoke throws a
            // TargetParameterCountException. The elements follow the control's parameter order:
            // operator, currency, amount.
            object[] paramsArray = new object[3];
            paramsArray[0] = operatorCode;
            paramsArray[1] = currencyCode;
            // 0m boxes as a decimal, the same type that the three-argument overload below passes
            // for currencyAmount.
            paramsArray[2] = 0m;
            // The method is looked up on the interface type MelreRa._MivolixFPControl. Invoke then
            // runs it against this.ocx, which must be an instance of that type for the call to
            // succeed.
            System.Type controlType = typeof(MelreRa._MivolixFPControl);
            System.Reflection.MethodInfo methodToCall = controlType.GetMethod("opAssegnoVal");
            // Invoke returns object, so the cast is an unboxing conversion. It succeeds only if
            // the boxed value is exactly a short.
            short returnValue = (short)(methodToCall.Invoke(this.ocx, paramsArray));
            return returnValue;
        }

        /// <summary>
        /// Direct-call overload. Calling it with 0m as currencyAmount reaches the same control
        /// member with the same arguments as the two-argument overload, but without reflection.
        /// </summary>
        public virtual short opAssegnoVal([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] short currencyCode, [System.Runtime.InteropServices.InAttribute( )] decimal currencyAmount)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opAssegnoVal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opAssegnoVal(operatorCode, currencyCode, currencyAmount));
            return returnValue;
        }

        /// <summary>
        /// numero is an int forwarded after the operator code.
        /// </summary>
        public virtual short opNonCalcola([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] int numero)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opNonCalcola", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opNonCalcola(operatorCode, numero));
            return returnValue;
        }

        /// <summary>
        /// Takes operator, currency code and decimal amount, the same layout as
        /// opAssegnoEntrateVal, but targets opContanteEntrateVal.
        /// </summary>
        public virtual short opContanteEntrateVal([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] short currencyCode, [System.Runtime.InteropServices.InAttribute( )] decimal currencyAmount)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opContanteEntrateVal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opContanteEntrateVal(operatorCode, currencyCode, currencyAmount));
            return returnValue;
        }

        /// <summary>
        /// Outgoing counterpart of opContanteEntrateVal, with identical parameter types and order.
        /// </summary>
        public virtual short opContanteUsciteVal([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] short currencyCode, [System.Runtime.InteropServices.InAttribute( )] decimal currencyAmount)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opContanteUsciteVal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opContanteUsciteVal(operatorCode, currencyCode, currencyAmount));
            return returnValue;
        }

        /// <summary>
        /// The string is forwarded as given. Its format and length are not checked here.
        /// </summary>
        public virtual short opPartitaIVA([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] string partitaIVA)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opPartitaIVA", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opPartitaIVA(operatorCode, partitaIVA));
            return returnValue;
        }

        /// <summary>
        /// Same pattern as opPartitaIVA: the operator code and a string passed unchanged.
        /// </summary>
        public virtual short opCodFiscale([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] string codiceFiscale)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opCodFiscale", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opCodFiscale(operatorCode, codiceFiscale));
            return returnValue;
        }

        /// <summary>
        /// Forwards five arguments: three shorts, a bool and a string. Nothing here checks that
        /// totalNumberOfHeaderLines is not greater than totalNumberOfLines, and a null string is
        /// passed on as is.
        /// </summary>
        public virtual short opProgParFatt([System.Runtime.InteropServices.InAttribute( )] short invoiceNumber, [System.Runtime.InteropServices.InAttribute( )] short totalNumberOfLines, [System.Runtime.InteropServices.InAttribute( )] short totalNumberOfHeaderLines, [System.Runtime.InteropServices.InAttribute( )] bool printHeader, [System.Runtime.InteropServices.InAttribute( )] string taxExemptionDescription)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opProgParFatt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opProgParFatt(invoiceNumber, totalNumberOfLines, totalNumberOfHeaderLines, printHeader, taxExemptionDescription));
            return returnValue;
        }

        /// <summary>
        /// Takes no arguments, so only the null guard comes before the call.
        /// </summary>
        public virtual short opReadParFatt()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadParFatt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadParFatt());
            return returnValue;
        }

        /// <summary>
        /// nContante alone is forwarded. No range check is made on it.
        /// </summary>
        public virtual short opReadContDesc([System.Runtime.InteropServices.InAttribute( )] short nContante)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadContDesc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadContDesc(nContante));
            return returnValue;
        }

        /// <summary>
        /// First of four methods that share the signature (operatorCode, codPLU). The four differ
        /// only in which ocx member they call.
        /// </summary>
        public virtual short opXTotPLUGior([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] short codPLU)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opXTotPLUGior", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opXTotPLUGior(operatorCode, codPLU));
            return returnValue;
        }

        /// <summary>
        /// Same arguments as opXTotPLUGior, forwarded to opXTotPLUPer.
        /// </summary>
        public virtual short opXTotPLUPer([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] short codPLU)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opXTotPLUPer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opXTotPLUPer(operatorCode, codPLU));
            return returnValue;
        }

        /// <summary>
        /// Same arguments again, forwarded to opZTotPLUGior.
        /// </summary>
        public virtual short opZTotPLUGior([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] short codPLU)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opZTotPLUGior", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opZTotPLUGior(operatorCode, codPLU));
            return returnValue;
        }

        /// <summary>
        /// Last of the four, forwarded to opZTotPLUPer.
        /// </summary>
        public virtual short opZTotPLUPer([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] short codPLU)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opZTotPLUPer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opZTotPLUPer(operatorCode, codPLU));
            return returnValue;
        }

        /// <summary>
        /// zRepStart and zRepEnd are shorts forwarded in that order. No check confirms that start
        /// is not greater than end.
        /// </summary>
        public virtual short opZFNumPro([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] short zRepStart, [System.Runtime.InteropServices.InAttribute( )] short zRepEnd)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opZFNumPro", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opZFNumPro(operatorCode, zRepStart, zRepEnd));
            return returnValue;
        }

        /// <summary>
        /// Uses the seven-short layout of opZDGFEDate: operator, start day, month and year, then
        /// end day, month and year.
        /// </summary>
        public virtual short opZFDate([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] short dDStart, [System.Runtime.InteropServices.InAttribute( )] short mMStart, [System.Runtime.InteropServices.InAttribute( )] short yYYYStart, [System.Runtime.InteropServices.InAttribute( )] short dDEnd, [System.Runtime.InteropServices.InAttribute( )] short mMEnd, [System.Runtime.InteropServices.InAttribute( )] short yYYYEnd)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opZFDate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opZFDate(operatorCode, dDStart, mMStart, yYYYStart, dDEnd, mMEnd, yYYYEnd));
            return returnValue;
        }

        /// <summary>
        /// Same seven shorts in the same order as opZFDate. Only the target member on ocx differs.
        /// </summary>
        public virtual short opZSommaSFDate([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] short dDStart, [System.Runtime.InteropServices.InAttribute( )] short mMStart, [System.Runtime.InteropServices.InAttribute( )] short yYYYStart, [System.Runtime.InteropServices.InAttribute( )] short dDEnd, [System.Runtime.InteropServices.InAttribute( )] short mMEnd, [System.Runtime.InteropServices.InAttribute( )] short yYYYEnd)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opZSommaSFDate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opZSommaSFDate(operatorCode, dDStart, mMStart, yYYYStart, dDEnd, mMEnd, yYYYEnd));
            return returnValue;
        }

        /// <summary>
        /// Takes the period and departmentCode. departmentCode has the same name and short type as
        /// the last numeric argument of opRepartoLight.
        /// </summary>
        public virtual short opReadTotaleFinanziarioReparto([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period, [System.Runtime.InteropServices.InAttribute( )] short departmentCode)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioReparto", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioReparto(period, departmentCode));
            return returnValue;
        }

        /// <summary>
        /// Period-only read forwarded to opReadTotaleFinanziarioResi.
        /// </summary>
        public virtual short opReadTotaleFinanziarioResi([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioResi", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioResi(period));
            return returnValue;
        }

        /// <summary>
        /// Period-only read forwarded to opReadTotaleFinanziarioStorni.
        /// </summary>
        public virtual short opReadTotaleFinanziarioStorni([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioStorni", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioStorni(period));
            return returnValue;
        }

        /// <summary>
        /// Period-only read forwarded to opReadTotaleFinanziarioCorrezioni.
        /// </summary>
        public virtual short opReadTotaleFinanziarioCorrezioni([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioCorrezioni", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioCorrezioni(period));
            return returnValue;
        }

        /// <summary>
        /// Period-only read forwarded to opReadTotaleFinanziarioAnnulliScontrino.
        /// </summary>
        public virtual short opReadTotaleFinanziarioAnnulliScontrino([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioAnnulliScontrino", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioAnnulliScontrino(period));
            return returnValue;
        }

        /// <summary>
        /// Period-only read. Its body is identical to the percentage variant below except for the
        /// member called.
        /// </summary>
        public virtual short opReadTotaleFinanziarioScontiVal([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioScontiVal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioScontiVal(period));
            return returnValue;
        }

        /// <summary>
        /// Period-only read forwarded to opReadTotaleFinanziarioScontiPerc.
        /// </summary>
        public virtual short opReadTotaleFinanziarioScontiPerc([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioScontiPerc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioScontiPerc(period));
            return returnValue;
        }

        /// <summary>
        /// Period-only read forwarded to opReadTotaleFinanziarioMaggiorazioniPerc.
        /// </summary>
        public virtual short opReadTotaleFinanziarioMaggiorazioniPerc([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioMaggiorazioniPerc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioMaggiorazioniPerc(period));
            return returnValue;
        }

        /// <summary>
        /// Period-only read forwarded to opReadTotaleFinanziarioRecCreditiContanti.
        /// </summary>
        public virtual short opReadTotaleFinanziarioRecCreditiContanti([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioRecCreditiContanti", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioRecCreditiContanti(period));
            return returnValue;
        }

        /// <summary>
        /// Period then currencyCode, the same keyed shape as opReadTotaleFinanziarioEntrateAssegni.
        /// </summary>
        public virtual short opReadTotaleFinanziarioEntrateCont([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period, [System.Runtime.InteropServices.InAttribute( )] short currencyCode)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioEntrateCont", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioEntrateCont(period, currencyCode));
            return returnValue;
        }

        /// <summary>
        /// Outgoing counterpart of the read above, with identical arguments.
        /// </summary>
        public virtual short opReadTotaleFinanziarioUsciteCont([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period, [System.Runtime.InteropServices.InAttribute( )] short currencyCode)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioUsciteCont", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioUsciteCont(period, currencyCode));
            return returnValue;
        }

        /// <summary>
        /// Period and currencyCode forwarded to opReadTotaleFinanziarioContantiVal.
        /// </summary>
        public virtual short opReadTotaleFinanziarioContantiVal([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period, [System.Runtime.InteropServices.InAttribute( )] short currencyCode)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioContantiVal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioContantiVal(period, currencyCode));
            return returnValue;
        }

        /// <summary>
        /// Period-only read. Unlike the three methods above, it takes no currency code.
        /// </summary>
        public virtual short opReadTotaleFinanziarioContanti([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioContanti", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioContanti(period));
            return returnValue;
        }

        /// <summary>
        /// Period-only read forwarded to opReadTotaleFinanziarioRecCreditiAssegni.
        /// </summary>
        public virtual short opReadTotaleFinanziarioRecCreditiAssegni([System.Runtime.InteropServices.InAttribute( )] MelreRa.enumEPS_PERIODO period)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTotaleFinanziarioRecCreditiAssegni", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opReadTotaleFinanziarioRecCreditiAssegni(period));
            return returnValue;
        }

        /// <summary>
        /// Takes two arguments, with no currency code, unlike opContanteEntrateVal. The decimal
        /// importo is forwarded unchanged.
        /// </summary>
        public virtual short opContanteEntrate([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] decimal importo)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opContanteEntrate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opContanteEntrate(operatorCode, importo));
            return returnValue;
        }

        /// <summary>
        /// Counterpart of opContanteEntrate, with the same two parameters.
        /// </summary>
        public virtual short opContanteUscite([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] decimal importo)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opContanteUscite", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opContanteUscite(operatorCode, importo));
            return returnValue;
        }

        /// <summary>
        /// Forwards the operator code, the nContante index and a decimal amount, in that order.
        /// </summary>
        public virtual short opContanteConDesc([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] short nContante, [System.Runtime.InteropServices.InAttribute( )] decimal importoContante)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opContanteConDesc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opContanteConDesc(operatorCode, nContante, importoContante));
            return returnValue;
        }

        /// <summary>
        /// descrMsg is forwarded unchanged, with no length check.
        /// </summary>
        public virtual short opMsgPromo([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] string descrMsg)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opMsgPromo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opMsgPromo(operatorCode, descrMsg));
            return returnValue;
        }

        /// <summary>
        /// Takes no operator code: only nContante and the description string are sent. The string's
        /// length is not checked here.
        /// </summary>
        public virtual short opProgContanteConDesc([System.Runtime.InteropServices.InAttribute( )] short nContante, [System.Runtime.InteropServices.InAttribute( )] string description20)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opProgContanteConDesc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opProgContanteConDesc(nContante, description20));
            return returnValue;
        }

        /// <summary>
        /// adjustmentAmount is a decimal forwarded as given. Its sign is not checked.
        /// </summary>
        public virtual short opRepartoAbbuono([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] decimal adjustmentAmount)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opRepartoAbbuono", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opRepartoAbbuono(operatorCode, adjustmentAmount));
            return returnValue;
        }

        /// <summary>
        /// Takes only the operator code, the same single-argument shape as opReadStato.
        /// </summary>
        public virtual short opScontrino([System.Runtime.InteropServices.InAttribute( )] short operatorCode)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opScontrino", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opScontrino(operatorCode));
            return returnValue;
        }

        /// <summary>
        /// Two-argument form, operator code and decimal importo, forwarded to opContanteRecCredito.
        /// </summary>
        public virtual short opContanteRecCredito([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] decimal importo)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opContanteRecCredito", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opContanteRecCredito(operatorCode, importo));
            return returnValue;
        }

        /// <summary>
        /// Same shape as opContanteRecCredito, with the amount named importoAssegno.
        /// </summary>
        public virtual short opAssegnoRecCredito([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] decimal importoAssegno)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opAssegnoRecCredito", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opAssegnoRecCredito(operatorCode, importoAssegno));
            return returnValue;
        }

        /// <summary>
        /// Two-argument form without a currency code. The three-argument variant is
        /// opAssegnoEntrateVal.
        /// </summary>
        public virtual short opAssegnoEntrate([System.Runtime.InteropServices.InAttribute( )] short operatorCode, [System.Runtime.InteropServices.InAttribute( )] decimal importoAssegno)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opAssegnoEntrate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = (short)(this.ocx.opAssegnoEntrate(operatorCode, importoAssegno));
            return returnValue;
        }
    }
}
