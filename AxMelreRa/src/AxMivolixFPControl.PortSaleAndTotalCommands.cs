/*
 * Wraps an ActiveX fiscal printer control hosted in Windows Forms. It exposes the control's sale,
 * payment, report, port and lookup commands as overridable members of this AxHost subclass. Every
 * member first checks the shared ocx field and, when it is null, throws
 * InvalidActiveXStateException carrying its own name and MethodInvoke. Otherwise it forwards its
 * arguments to the matching method on ocx and returns that call's result. Overloads that take
 * fewer arguments fill the missing trailing ones with fixed defaults and reach the control through
 * reflection on the MelreRa._MivolixFPControl interface instead of a direct call. The wrapper
 * keeps no state besides ocx and imposes no call order, so any sequencing among port, sale and
 * total commands is decided by the control.
 */
namespace AxMelreRa {
    using System;
    
    
    public partial class AxMivolixFPControl : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// The amount travels as a decimal and reaches the control untouched. This wrapper checks
        /// neither its sign nor its range, so acceptance is decided entirely by the control, and
        /// its short result is handed back as is.
        /// </summary>
        public virtual short opAssegnoUscite(short operatorCode, decimal importoAssegno) {
            // The check runs before any argument is used. A command issued while ocx is null
            // therefore fails with InvalidActiveXStateException naming the method, rather than
            // with a NullReferenceException from the forwarded call.
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opAssegnoUscite", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The short result is not interpreted or mapped here. Any exception raised by the
            // control call propagates to the caller directly, without wrapping.
            short p_opAssegnoUscite_RetVal = ocx.opAssegnoUscite(operatorCode, importoAssegno);
            return p_opAssegnoUscite_RetVal;
        }
        
        /// <summary>
        /// Both arguments are short and are forwarded positionally. Swapping operatorCode and
        /// departmentCode still compiles, so the order at the call site is the only guard.
        /// </summary>
        public virtual short opXTotRepGior(short operatorCode, short departmentCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opXTotRepGior", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opXTotRepGior_RetVal = ocx.opXTotRepGior(operatorCode, departmentCode);
            return p_opXTotRepGior_RetVal;
        }
        
        /// <summary>
        /// Same shape as opXTotRepGior: operator first, department second, both forwarded
        /// unchanged. Only the control method invoked differs.
        /// </summary>
        public virtual short opXTotRepPer(short operatorCode, short departmentCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opXTotRepPer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opXTotRepPer_RetVal = ocx.opXTotRepPer(operatorCode, departmentCode);
            return p_opXTotRepPer_RetVal;
        }
        
        /// <summary>
        /// Only the operator code is sent. The wrapper adds no confirmation step of its own before
        /// forwarding.
        /// </summary>
        public virtual short opZChiusuraFisc(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opZChiusuraFisc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opZChiusuraFisc_RetVal = ocx.opZChiusuraFisc(operatorCode);
            return p_opZChiusuraFisc_RetVal;
        }
        
        /// <summary>
        /// Single-argument command. The operator code is forwarded as is, and the control's short
        /// result is returned without inspection.
        /// </summary>
        public virtual short opZTotFinGior(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opZTotFinGior", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opZTotFinGior_RetVal = ocx.opZTotFinGior(operatorCode);
            return p_opZTotFinGior_RetVal;
        }
        
        /// <summary>
        /// Forwards the operator code alone. No state is kept between this and the other opZTot
        /// commands, so they can be called in any order as far as this class is concerned.
        /// </summary>
        public virtual short opZTotOreGior(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opZTotOreGior", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opZTotOreGior_RetVal = ocx.opZTotOreGior(operatorCode);
            return p_opZTotOreGior_RetVal;
        }
        
        /// <summary>
        /// The second short names the operator whose totals are requested, separate from the
        /// operator issuing the command. Both are passed in that order.
        /// </summary>
        public virtual short opZTotOprGior(short operatorCode, short requiredOperator) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opZTotOprGior", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opZTotOprGior_RetVal = ocx.opZTotOprGior(operatorCode, requiredOperator);
            return p_opZTotOprGior_RetVal;
        }
        
        /// <summary>
        /// Forwards only the operator code. As with every command here, the null check on ocx is
        /// the only precondition tested locally.
        /// </summary>
        public virtual short opZTotFinPer(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opZTotFinPer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opZTotFinPer_RetVal = ocx.opZTotFinPer(operatorCode);
            return p_opZTotFinPer_RetVal;
        }
        
        /// <summary>
        /// One-argument pass-through. The result is returned unchanged for the caller to evaluate.
        /// </summary>
        public virtual short opZTotOrePer(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opZTotOrePer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opZTotOrePer_RetVal = ocx.opZTotOrePer(operatorCode);
            return p_opZTotOrePer_RetVal;
        }
        
        /// <summary>
        /// issuing operator first, requiredOperator second. Both shorts go to the control in that
        /// order with no validation of either.
        /// </summary>
        public virtual short opZTotOprPer(short operatorCode, short requiredOperator) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opZTotOprPer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opZTotOprPer_RetVal = ocx.opZTotOprPer(operatorCode, requiredOperator);
            return p_opZTotOprPer_RetVal;
        }
        
        /// <summary>
        /// Single operator-code command forwarded directly. Control errors surface as exceptions
        /// from the call or through the returned short.
        /// </summary>
        public virtual short opZFiscMem(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opZFiscMem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opZFiscMem_RetVal = ocx.opZFiscMem(operatorCode);
            return p_opZFiscMem_RetVal;
        }
        
        /// <summary>
        /// The control method returns nothing, so a failed open can reach the caller only as an
        /// exception from the call. No status value is produced here.
        /// </summary>
        public virtual void PortOpen() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PortOpen", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.PortOpen();
        }
        
        /// <summary>
        /// Like PortOpen, this returns nothing. The wrapper does not check whether the port was
        /// open beforehand.
        /// </summary>
        public virtual void PortClose() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PortClose", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.PortClose();
        }
        
        /// <summary>
        /// Each call queries the control afresh, because nothing about the port state is cached in
        /// this class.
        /// </summary>
        public virtual bool PortIsOpen() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PortIsOpen", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool p_PortIsOpen_RetVal = ocx.PortIsOpen();
            return p_PortIsOpen_RetVal;
        }
        
        /// <summary>
        /// Reads by department code. What the control does with the read data is not exposed
        /// through this return value, which is only the control's short result.
        /// </summary>
        public virtual short opReadReparto(short departmentCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadReparto", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opReadReparto_RetVal = ocx.opReadReparto(departmentCode);
            return p_opReadReparto_RetVal;
        }
        
        /// <summary>
        /// Forwards the VAT code unchanged. No bounds check is applied before the call.
        /// </summary>
        public virtual short opReadTassa(short vatCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTassa", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opReadTassa_RetVal = ocx.opReadTassa(vatCode);
            return p_opReadTassa_RetVal;
        }
        
        /// <summary>
        /// The ticket type number is passed straight through. Its valid range is defined only by
        /// the control.
        /// </summary>
        public virtual short opReadTicket(short nTipoTicket) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTicket", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opReadTicket_RetVal = ocx.opReadTicket(nTipoTicket);
            return p_opReadTicket_RetVal;
        }
        
        /// <summary>
        /// Forwards the currency code. The result is the control's short, returned as is.
        /// </summary>
        public virtual short opReadValuta(short currencyCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadValuta", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opReadValuta_RetVal = ocx.opReadValuta(currencyCode);
            return p_opReadValuta_RetVal;
        }
        
        /// <summary>
        /// headerRowIndex is sent without any range check. Out-of-range indexes are left for the
        /// control to handle.
        /// </summary>
        public virtual short opReadTipoRigaInt(short headerRowIndex) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadTipoRigaInt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opReadTipoRigaInt_RetVal = ocx.opReadTipoRigaInt(headerRowIndex);
            return p_opReadTipoRigaInt_RetVal;
        }
        
        /// <summary>
        /// Short overload. It supplies priceKind 1 and a fixed forty-character string of '0' digits
        /// as productCode, then calls the six-argument interface method by reflection. For example,
        /// opReparto(1, "ITEM", 2.50m, 3) sends (1, "ITEM", 2.50, 3, 1, that string).
        /// </summary>
        public virtual short opReparto(short operatorCode, string description20, decimal price, short departmentCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReparto", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // MethodInfo.Invoke binds the array positionally, so the element order must match the
            // interface method's parameters exactly. The (short) cast boxes the default as Int16,
            // the same type as the priceKind parameter.
            object[] paramArray = new object[] {
                    operatorCode,
                    description20,
                    price,
                    departmentCode,
                    ((short)(1)),
                    "0000000000000000000000000000000000000000"};
            // The lookup targets the interface type, not the runtime class of ocx. Invoke then
            // dispatches through that interface on the control object.
            System.Type type = typeof(MelreRa._MivolixFPControl);
            // The method is looked up by name on every call, with no caching. GetMethod(string,
            // BindingFlags) would throw AmbiguousMatchException if the interface declared more
            // than one method with this name.
            System.Reflection.MethodInfo method = type.GetMethod("opReparto", ((System.Reflection.BindingFlags)((System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))));
            // Unlike the direct-call overload, Invoke wraps an exception thrown by the control in
            // TargetInvocationException. The unboxing cast also requires the returned object to be
            // a boxed Int16.
            short ocxReturnVal = ((short)(method.Invoke(this.ocx, paramArray)));
            return ocxReturnVal;
        }
        
        /// <summary>
        /// Full overload. It calls the interface directly with the caller's priceKind and
        /// productCode, so neither reflection nor the fixed defaults are involved.
        /// </summary>
        public virtual short opReparto(short operatorCode, string description20, decimal price, short departmentCode, short priceKind, string productCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReparto", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opReparto_RetVal = ocx.opReparto(operatorCode, description20, price, departmentCode, priceKind, productCode);
            return p_opReparto_RetVal;
        }
        
        /// <summary>
        /// The percentage is a float, so it reaches the control in single precision. No sign or
        /// range check happens here.
        /// </summary>
        public virtual short opRepartoPercPlus(short operatorCode, float percReparto) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opRepartoPercPlus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opRepartoPercPlus_RetVal = ocx.opRepartoPercPlus(operatorCode, percReparto);
            return p_opRepartoPercPlus_RetVal;
        }
        
        /// <summary>
        /// Mirrors opRepartoPercPlus with the same float argument. Only the control method called
        /// differs.
        /// </summary>
        public virtual short opRepartoPercMinus(short operatorCode, float percReparto) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opRepartoPercMinus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opRepartoPercMinus_RetVal = ocx.opRepartoPercMinus(operatorCode, percReparto);
            return p_opRepartoPercMinus_RetVal;
        }
        
        /// <summary>
        /// Defaults as in the four-argument opReparto: priceKind 1 and the '0'-filled productCode.
        /// They are inserted after departmentCode, with intQuantity kept in the third slot.
        /// </summary>
        public virtual short opRepartoQInt(short operatorCode, string description20, short intQuantity, decimal price, short departmentCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opRepartoQInt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Seven elements in interface order: operator, description, quantity, price,
            // department, then the two defaults.
            object[] paramArray = new object[] {
                    operatorCode,
                    description20,
                    intQuantity,
                    price,
                    departmentCode,
                    ((short)(1)),
                    "0000000000000000000000000000000000000000"};
            System.Type type = typeof(MelreRa._MivolixFPControl);
            System.Reflection.MethodInfo method = type.GetMethod("opRepartoQInt", ((System.Reflection.BindingFlags)((System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))));
            // Exceptions arrive wrapped in TargetInvocationException, as in the other reflective
            // overloads. The result must unbox as a short.
            short ocxReturnVal = ((short)(method.Invoke(this.ocx, paramArray)));
            return ocxReturnVal;
        }
        
        /// <summary>
        /// Direct-call counterpart taking the caller's own priceKind and productCode.
        /// </summary>
        public virtual short opRepartoQInt(short operatorCode, string description20, short intQuantity, decimal price, short departmentCode, short priceKind, string productCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opRepartoQInt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opRepartoQInt_RetVal = ocx.opRepartoQInt(operatorCode, description20, intQuantity, price, departmentCode, priceKind, productCode);
            return p_opRepartoQInt_RetVal;
        }
        
        /// <summary>
        /// Same defaults as opRepartoQInt, but the quantity is a float, so fractional quantities
        /// can be expressed. It is boxed as Single to match the parameter type.
        /// </summary>
        public virtual short opRepartoQDec(short operatorCode, string description20, float quantity, decimal price, short departmentCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opRepartoQDec", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramArray = new object[] {
                    operatorCode,
                    description20,
                    quantity,
                    price,
                    departmentCode,
                    ((short)(1)),
                    "0000000000000000000000000000000000000000"};
            System.Type type = typeof(MelreRa._MivolixFPControl);
            System.Reflection.MethodInfo method = type.GetMethod("opRepartoQDec", ((System.Reflection.BindingFlags)((System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))));
            // Invoked reflectively. A control failure therefore appears as
            // TargetInvocationException, not as the original exception.
            short ocxReturnVal = ((short)(method.Invoke(this.ocx, paramArray)));
            return ocxReturnVal;
        }
        
        /// <summary>
        /// Direct forwarding of all seven arguments with no defaults applied.
        /// </summary>
        public virtual short opRepartoQDec(short operatorCode, string description20, float quantity, decimal price, short departmentCode, short priceKind, string productCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opRepartoQDec", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opRepartoQDec_RetVal = ocx.opRepartoQDec(operatorCode, description20, quantity, price, departmentCode, priceKind, productCode);
            return p_opRepartoQDec_RetVal;
        }
        
        /// <summary>
        /// Reflective short form. It appends priceKind 1 and the '0'-filled productCode to the four
        /// caller arguments, exactly as opReparto does.
        /// </summary>
        public virtual short opRepartoStorno(short operatorCode, string description20, decimal price, short departmentCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opRepartoStorno", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramArray = new object[] {
                    operatorCode,
                    description20,
                    price,
                    departmentCode,
                    ((short)(1)),
                    "0000000000000000000000000000000000000000"};
            System.Type type = typeof(MelreRa._MivolixFPControl);
            System.Reflection.MethodInfo method = type.GetMethod("opRepartoStorno", ((System.Reflection.BindingFlags)((System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))));
            // The cast requires a boxed short result. Any other return type would throw
            // InvalidCastException here rather than inside the control.
            short ocxReturnVal = ((short)(method.Invoke(this.ocx, paramArray)));
            return ocxReturnVal;
        }
        
        /// <summary>
        /// Six-argument direct call. The caller's priceKind and productCode replace the fixed
        /// defaults.
        /// </summary>
        public virtual short opRepartoStorno(short operatorCode, string description20, decimal price, short departmentCode, short priceKind, string productCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opRepartoStorno", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opRepartoStorno_RetVal = ocx.opRepartoStorno(operatorCode, description20, price, departmentCode, priceKind, productCode);
            return p_opRepartoStorno_RetVal;
        }
        
        /// <summary>
        /// Float-quantity variant of the short form, using the same two trailing defaults and the
        /// same reflective dispatch.
        /// </summary>
        public virtual short opRepartoStornoQDec(short operatorCode, string description20, float quantity, decimal price, short departmentCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opRepartoStornoQDec", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramArray = new object[] {
                    operatorCode,
                    description20,
                    quantity,
                    price,
                    departmentCode,
                    ((short)(1)),
                    "0000000000000000000000000000000000000000"};
            System.Type type = typeof(MelreRa._MivolixFPControl);
            System.Reflection.MethodInfo method = type.GetMethod("opRepartoStornoQDec", ((System.Reflection.BindingFlags)((System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))));
            // Looked up and invoked per call. Wrapped exceptions apply as for every reflective
            // overload in this class.
            short ocxReturnVal = ((short)(method.Invoke(this.ocx, paramArray)));
            return ocxReturnVal;
        }
        
        /// <summary>
        /// All seven values are forwarded directly to the interface.
        /// </summary>
        public virtual short opRepartoStornoQDec(short operatorCode, string description20, float quantity, decimal price, short departmentCode, short priceKind, string productCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opRepartoStornoQDec", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opRepartoStornoQDec_RetVal = ocx.opRepartoStornoQDec(operatorCode, description20, quantity, price, departmentCode, priceKind, productCode);
            return p_opRepartoStornoQDec_RetVal;
        }
        
        /// <summary>
        /// Integer-quantity short form. intQuantity is boxed as Int16 in the third slot, followed
        /// by the price, the department and the two defaults.
        /// </summary>
        public virtual short opRepartoStornoQInt(short operatorCode, string description20, short intQuantity, decimal price, short departmentCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opRepartoStornoQInt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramArray = new object[] {
                    operatorCode,
                    description20,
                    intQuantity,
                    price,
                    departmentCode,
                    ((short)(1)),
                    "0000000000000000000000000000000000000000"};
            System.Type type = typeof(MelreRa._MivolixFPControl);
            System.Reflection.MethodInfo method = type.GetMethod("opRepartoStornoQInt", ((System.Reflection.BindingFlags)((System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))));
            // Result unboxed to short and returned unchanged.
            short ocxReturnVal = ((short)(method.Invoke(this.ocx, paramArray)));
            return ocxReturnVal;
        }
        
        /// <summary>
        /// Direct seven-argument call with caller-supplied priceKind and productCode.
        /// </summary>
        public virtual short opRepartoStornoQInt(short operatorCode, string description20, short intQuantity, decimal price, short departmentCode, short priceKind, string productCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opRepartoStornoQInt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opRepartoStornoQInt_RetVal = ocx.opRepartoStornoQInt(operatorCode, description20, intQuantity, price, departmentCode, priceKind, productCode);
            return p_opRepartoStornoQInt_RetVal;
        }
        
        /// <summary>
        /// Same default filling as the other short forms. Unlike them, the description parameter is
        /// named description, though it still occupies the second slot.
        /// </summary>
        public virtual short opRepartoReso(short operatorCode, string description, decimal price, short departmentCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opRepartoReso", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramArray = new object[] {
                    operatorCode,
                    description,
                    price,
                    departmentCode,
                    ((short)(1)),
                    "0000000000000000000000000000000000000000"};
            System.Type type = typeof(MelreRa._MivolixFPControl);
            System.Reflection.MethodInfo method = type.GetMethod("opRepartoReso", ((System.Reflection.BindingFlags)((System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))));
            // A control exception here is wrapped by Invoke, unlike in the direct six-argument
            // overload.
            short ocxReturnVal = ((short)(method.Invoke(this.ocx, paramArray)));
            return ocxReturnVal;
        }
        
        /// <summary>
        /// Direct call carrying the caller's priceKind and productCode.
        /// </summary>
        public virtual short opRepartoReso(short operatorCode, string description, decimal price, short departmentCode, short priceKind, string productCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opRepartoReso", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opRepartoReso_RetVal = ocx.opRepartoReso(operatorCode, description, price, departmentCode, priceKind, productCode);
            return p_opRepartoReso_RetVal;
        }
        
        /// <summary>
        /// Integer-quantity short form using priceKind 1 and the '0'-filled productCode, invoked by
        /// reflection.
        /// </summary>
        public virtual short opRepartoResoQInt(short operatorCode, string description20, short intQuantity, decimal price, short departmentCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opRepartoResoQInt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramArray = new object[] {
                    operatorCode,
                    description20,
                    intQuantity,
                    price,
                    departmentCode,
                    ((short)(1)),
                    "0000000000000000000000000000000000000000"};
            System.Type type = typeof(MelreRa._MivolixFPControl);
            System.Reflection.MethodInfo method = type.GetMethod("opRepartoResoQInt", ((System.Reflection.BindingFlags)((System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))));
            short ocxReturnVal = ((short)(method.Invoke(this.ocx, paramArray)));
            return ocxReturnVal;
        }
        
        /// <summary>
        /// All seven arguments are passed straight to the interface method.
        /// </summary>
        public virtual short opRepartoResoQInt(short operatorCode, string description20, short intQuantity, decimal price, short departmentCode, short priceKind, string productCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opRepartoResoQInt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opRepartoResoQInt_RetVal = ocx.opRepartoResoQInt(operatorCode, description20, intQuantity, price, departmentCode, priceKind, productCode);
            return p_opRepartoResoQInt_RetVal;
        }
        
        /// <summary>
        /// Here departmentCode is a ref parameter, so the control may change it. The short form
        /// must copy the value back out of the argument array after Invoke.
        /// </summary>
        public virtual short opRepartoResoQDec(short operatorCode, string description20, float quantity, decimal price, ref short departmentCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opRepartoResoQDec", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramArray = new object[] {
                    operatorCode,
                    description20,
                    quantity,
                    price,
                    departmentCode,
                    ((short)(1)),
                    "0000000000000000000000000000000000000000"};
            System.Type type = typeof(MelreRa._MivolixFPControl);
            System.Reflection.MethodInfo method = type.GetMethod("opRepartoResoQDec", ((System.Reflection.BindingFlags)((System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))));
            short ocxReturnVal = ((short)(method.Invoke(this.ocx, paramArray)));
            // Reflection writes by-reference results back into the argument array, and slot 4
            // holds departmentCode. Copying it back gives the caller the value the control left
            // there. For example, passing 2 and having the control set 5 leaves the caller's
            // variable at 5, while an untouched slot leaves it at 2.
            departmentCode = ((short)(paramArray[4]));
            return ocxReturnVal;
        }
        
        /// <summary>
        /// The direct call passes departmentCode by ref, so any change the control makes reaches
        /// the caller without the manual copy-back used in the short form.
        /// </summary>
        public virtual short opRepartoResoQDec(short operatorCode, string description20, float quantity, decimal price, ref short departmentCode, short priceKind, string productCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opRepartoResoQDec", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opRepartoResoQDec_RetVal = ocx.opRepartoResoQDec(operatorCode, description20, quantity, price, ref departmentCode, priceKind, productCode);
            return p_opRepartoResoQDec_RetVal;
        }
        
        /// <summary>
        /// Forwards only the operator code. The result is the control's short, returned unchanged.
        /// </summary>
        public virtual short opRiavvioStampaDaFineCarta(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opRiavvioStampaDaFineCarta", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opRiavvioStampaDaFineCarta_RetVal = ocx.opRiavvioStampaDaFineCarta(operatorCode);
            return p_opRiavvioStampaDaFineCarta_RetVal;
        }
        
        /// <summary>
        /// rowNumber and description are forwarded without checking that the row number is in range
        /// or that the text fits.
        /// </summary>
        public virtual short opRigheAgg(short operatorCode, short rowNumber, string description) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opRigheAgg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opRigheAgg_RetVal = ocx.opRigheAgg(operatorCode, rowNumber, description);
            return p_opRigheAgg_RetVal;
        }
        
        /// <summary>
        /// Single operator-code command. The wrapper keeps no record of earlier receipts.
        /// </summary>
        public virtual short opRistampaScontr(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opRistampaScontr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opRistampaScontr_RetVal = ocx.opRistampaScontr(operatorCode);
            return p_opRistampaScontr_RetVal;
        }
        
        /// <summary>
        /// Forwarded as is. It is independent of opBloccoTastiera at this level, since no lock
        /// state is tracked here.
        /// </summary>
        public virtual short opSBloccoTastiera(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opSBloccoTastiera", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opSBloccoTastiera_RetVal = ocx.opSBloccoTastiera(operatorCode);
            return p_opSBloccoTastiera_RetVal;
        }
        
        /// <summary>
        /// One-argument pass-through returning the control's short.
        /// </summary>
        public virtual short opSubTot(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opSubTot", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opSubTot_RetVal = ocx.opSubTot(operatorCode);
            return p_opSubTot_RetVal;
        }
        
        /// <summary>
        /// The adjustment is a decimal forwarded without a sign check. Whether the amount is
        /// accepted is decided by the control.
        /// </summary>
        public virtual short opSubTotAbbuono(short operatorCode, decimal adjustmentAmount) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opSubTotAbbuono", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opSubTotAbbuono_RetVal = ocx.opSubTotAbbuono(operatorCode, adjustmentAmount);
            return p_opSubTotAbbuono_RetVal;
        }
        
        /// <summary>
        /// The percentage goes to the control as a float, unchanged. It shares that type with
        /// opRepartoPercPlus.
        /// </summary>
        public virtual short opSubTotPercPlus(short operatorCode, float percentage) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opSubTotPercPlus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opSubTotPercPlus_RetVal = ocx.opSubTotPercPlus(operatorCode, percentage);
            return p_opSubTotPercPlus_RetVal;
        }
        
        /// <summary>
        /// Counterpart to opSubTotPercPlus with the same float argument and pass-through behaviour.
        /// </summary>
        public virtual short opSubTotPercMinus(short operatorCode, float percentage) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opSubTotPercMinus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opSubTotPercMinus_RetVal = ocx.opSubTotPercMinus(operatorCode, percentage);
            return p_opSubTotPercMinus_RetVal;
        }
        
        /// <summary>
        /// The ticket type and decimal value are forwarded in that order after the operator code.
        /// Neither is validated here.
        /// </summary>
        public virtual short opTicket(short operatorCode, short nTipoTicket, decimal valoreTicket) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opTicket", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opTicket_RetVal = ocx.opTicket(operatorCode, nTipoTicket, valoreTicket);
            return p_opTicket_RetVal;
        }
        
        /// <summary>
        /// Forwarded directly. The wrapper asks for no confirmation before passing the command on.
        /// </summary>
        public virtual short opVoidTot(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opVoidTot", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opVoidTot_RetVal = ocx.opVoidTot(operatorCode);
            return p_opVoidTot_RetVal;
        }
        
        /// <summary>
        /// Single-argument X-series command, forwarded unchanged.
        /// </summary>
        public virtual short opXTotFinGior(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opXTotFinGior", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opXTotFinGior_RetVal = ocx.opXTotFinGior(operatorCode);
            return p_opXTotFinGior_RetVal;
        }
        
        /// <summary>
        /// Operator code only, with the result returned as given by the control.
        /// </summary>
        public virtual short opXTotFinPer(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opXTotFinPer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opXTotFinPer_RetVal = ocx.opXTotFinPer(operatorCode);
            return p_opXTotFinPer_RetVal;
        }
        
        /// <summary>
        /// Issuing operator, then requiredOperator. Both shorts are passed positionally, as in
        /// opZTotOprGior.
        /// </summary>
        public virtual short opXTotOprGior(short operatorCode, short requiredOperator) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opXTotOprGior", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opXTotOprGior_RetVal = ocx.opXTotOprGior(operatorCode, requiredOperator);
            return p_opXTotOprGior_RetVal;
        }
        
        /// <summary>
        /// Same argument order as opXTotOprGior. Only the control method differs.
        /// </summary>
        public virtual short opXTotOprPer(short operatorCode, short requiredOperator) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opXTotOprPer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opXTotOprPer_RetVal = ocx.opXTotOprPer(operatorCode, requiredOperator);
            return p_opXTotOprPer_RetVal;
        }
        
        /// <summary>
        /// Single operator-code pass-through.
        /// </summary>
        public virtual short opXTotOreGior(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opXTotOreGior", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opXTotOreGior_RetVal = ocx.opXTotOreGior(operatorCode);
            return p_opXTotOreGior_RetVal;
        }
        
        /// <summary>
        /// Single operator-code pass-through, returning the control's short.
        /// </summary>
        public virtual short opXTotOrePer(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opXTotOrePer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opXTotOrePer_RetVal = ocx.opXTotOrePer(operatorCode);
            return p_opXTotOrePer_RetVal;
        }
        
        /// <summary>
        /// The only command in this group that returns text. errorCode is an int, so a short status
        /// from another command can be passed here through implicit widening.
        /// </summary>
        public virtual string GetLastErrorDescription(short errorLevel, int errorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLastErrorDescription", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string p_GetLastErrorDescription_RetVal = ocx.GetLastErrorDescription(errorLevel, errorCode);
            return p_GetLastErrorDescription_RetVal;
        }
        
        /// <summary>
        /// Forwards the operator code. The result is the control's short, returned unchanged.
        /// </summary>
        public virtual short opApriCassetto(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opApriCassetto", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opApriCassetto_RetVal = ocx.opApriCassetto(operatorCode);
            return p_opApriCassetto_RetVal;
        }
        
        /// <summary>
        /// tipoCarta is typed as MelreRa.enumEPS_PAPER, so callers pass an enum member, or an
        /// explicit cast, rather than a bare number.
        /// </summary>
        public virtual short opAlzoCarta(short operatorCode, MelreRa.enumEPS_PAPER tipoCarta) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opAlzoCarta", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opAlzoCarta_RetVal = ocx.opAlzoCarta(operatorCode, tipoCarta);
            return p_opAlzoCarta_RetVal;
        }
        
        /// <summary>
        /// Decimal amount passed straight through. It has the same shape as opAssegnoUscite but
        /// calls a different control method.
        /// </summary>
        public virtual short opAssegno(short operatorCode, decimal importoAssegno) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opAssegno", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opAssegno_RetVal = ocx.opAssegno(operatorCode, importoAssegno);
            return p_opAssegno_RetVal;
        }
        
        /// <summary>
        /// One-argument command forwarded unchanged.
        /// </summary>
        public virtual short opAttivazioneEuro(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opAttivazioneEuro", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opAttivazioneEuro_RetVal = ocx.opAttivazioneEuro(operatorCode);
            return p_opAttivazioneEuro_RetVal;
        }
        
        /// <summary>
        /// Forwarded as is. Unlocking is a separate call, opSBloccoTastiera, and no lock state is
        /// tracked locally.
        /// </summary>
        public virtual short opBloccoTastiera(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opBloccoTastiera", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opBloccoTastiera_RetVal = ocx.opBloccoTastiera(operatorCode);
            return p_opBloccoTastiera_RetVal;
        }
        
        /// <summary>
        /// Short form that sends an amount of decimal 0 through reflection. The amount reaching the
        /// control is therefore always exactly zero.
        /// </summary>
        public virtual short opContante(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opContante", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The explicit (decimal) cast boxes zero as Decimal, matching the type of the importo
            // parameter in the direct overload.
            object[] paramArray = new object[] {
                    operatorCode,
                    ((decimal)(0))};
            System.Type type = typeof(MelreRa._MivolixFPControl);
            System.Reflection.MethodInfo method = type.GetMethod("opContante", ((System.Reflection.BindingFlags)((System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))));
            // Reflective dispatch. Exceptions come wrapped in TargetInvocationException, and the
            // result must unbox as a short.
            short ocxReturnVal = ((short)(method.Invoke(this.ocx, paramArray)));
            return ocxReturnVal;
        }
        
        /// <summary>
        /// Direct call with the caller's amount. This is the path to use when a non-zero cash
        /// amount must be sent.
        /// </summary>
        public virtual short opContante(short operatorCode, decimal importo) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opContante", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opContante_RetVal = ocx.opContante(operatorCode, importo);
            return p_opContante_RetVal;
        }
        
        /// <summary>
        /// Short form passing operator, currency and a zero decimal amount, invoked reflectively
        /// like opContante(short).
        /// </summary>
        public virtual short opContanteVal(short operatorCode, short currencyCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opContanteVal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Three elements in interface order, with the amount fixed at decimal 0 in the last
            // slot.
            object[] paramArray = new object[] {
                    operatorCode,
                    currencyCode,
                    ((decimal)(0))};
            System.Type type = typeof(MelreRa._MivolixFPControl);
            System.Reflection.MethodInfo method = type.GetMethod("opContanteVal", ((System.Reflection.BindingFlags)((System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))));
            short ocxReturnVal = ((short)(method.Invoke(this.ocx, paramArray)));
            return ocxReturnVal;
        }
        
        /// <summary>
        /// Direct call with the caller's currencyAmount in place of the zero default.
        /// </summary>
        public virtual short opContanteVal(short operatorCode, short currencyCode, decimal currencyAmount) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opContanteVal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opContanteVal_RetVal = ocx.opContanteVal(operatorCode, currencyCode, currencyAmount);
            return p_opContanteVal_RetVal;
        }
        
        /// <summary>
        /// Single operator-code command forwarded unchanged.
        /// </summary>
        public virtual short opCorr(short operatorCode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opCorr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opCorr_RetVal = ocx.opCorr(operatorCode);
            return p_opCorr_RetVal;
        }
        
        /// <summary>
        /// The card number follows the operator code. Both are shorts forwarded without checks.
        /// </summary>
        public virtual short opCredCC(short operatorCode, short nCartaCC) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opCredCC", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opCredCC_RetVal = ocx.opCredCC(operatorCode, nCartaCC);
            return p_opCredCC_RetVal;
        }
        
        /// <summary>
        /// rowFont and rowText are forwarded as given. The wrapper does not check the font value or
        /// the text length.
        /// </summary>
        public virtual short opDatiSNoFisc(short operatorCode, short rowFont, string rowText) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opDatiSNoFisc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short p_opDatiSNoFisc_RetVal = ocx.opDatiSNoFisc(operatorCode, rowFont, rowText);
            return p_opDatiSNoFisc_RetVal;
        }
    }
}
