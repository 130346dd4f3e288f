/*
 * Wraps a COM object, held in the ocx field, inside an AxHost-derived Windows Forms control so
 * that .NET code can subscribe to its FPError event, read and write its properties and call two of
 * its methods. Every property accessor and method here follows one pattern: check ocx, throw
 * InvalidActiveXStateException naming the member and the access kind if it is null, and otherwise
 * forward the call unchanged and return the result. Nothing is cached, converted or validated in
 * this file, so every read and write reaches the COM object. The FPError event keeps its
 * subscribers in the fpErrorHandler delegate field, and its add and remove accessors are
 * synchronized on the instance.
 */
namespace AxMelreRa
{
    using MelreRa;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class AxMivolixFPControl : AxHost
    {
        // Events
        public event __MivolixFPControl_FPErrorEventHandler FPError
        {
            // Synchronized on an instance accessor locks on this, so concurrent add and remove
            // calls are serialized and cannot both read the old delegate and lose one subscriber
            // when they write the field back.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Delegate.Combine builds a new multicast delegate and leaves the old one
                // untouched; when fpErrorHandler is still null it returns value itself. The cast
                // is needed because Combine is typed to return Delegate, and subscribing the same
                // handler twice puts it in the invocation list twice.
                this.fpErrorHandler = (__MivolixFPControl_FPErrorEventHandler) Delegate.Combine(this.fpErrorHandler, value);
            }
            // Takes the same lock as add, so a removal cannot slip between the read and the write
            // of a concurrent subscription.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove drops only the last matching entry, so a handler added twice
                // needs two removals. Removing the final subscriber leaves the field null, and
                // removing a handler that was never added leaves the field unchanged.
                this.fpErrorHandler = (__MivolixFPControl_FPErrorEventHandler) Delegate.Remove(this.fpErrorHandler, value);
            }
        }

        // Properties
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x680305c2)]
        public virtual bool OEMStringConversion
        {
            // Read-write property: the getter returns whatever the COM object reports at that
            // moment, since this wrapper keeps no copy of the flag.
            get
            {
                // A null ocx means there is no COM interface to call; checking first turns what
                // would otherwise be a NullReferenceException into an InvalidActiveXStateException
                // that names the member.
                if (this.ocx == null)
                {
                    // The member name and ActiveXInvokeKind.PropertyGet travel with the exception,
                    // so the message shows which property failed and that it was a read.
                    throw new AxHost.InvalidActiveXStateException("OEMStringConversion", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OEMStringConversion;
            }
            // The setter needs the same guard as the getter, because assigning through a null ocx
            // would otherwise fail with an unrelated NullReferenceException.
            set
            {
                if (this.ocx == null)
                {
                    // PropertySet rather than PropertyGet lets a caller tell a failed write from a
                    // failed read of the same property.
                    throw new AxHost.InvalidActiveXStateException("OEMStringConversion", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The bool is handed over as given; any effect of changing it happens inside the
                // COM object, not in this class.
                this.ocx.OEMStringConversion = value;
            }
        }

        /// <summary>
        /// DispId ties the property to the dispatch identifier of the matching COM member, and
        /// DesignerSerializationVisibility.Hidden stops the Windows Forms designer from writing the
        /// runtime value into generated form code. Both attributes recur on every property below.
        /// </summary>
        [DispId(0x680305c5), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short LastForeignCurrencyCode
        {
            // Get-only: with no setter, the value can be read back from the control but never
            // assigned through this wrapper.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastForeignCurrencyCode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Typed as short, so whatever the control reports fits in -32768 to 32767; no
                // mapping to names or other types is done here.
                return this.ocx.LastForeignCurrencyCode;
            }
        }

        [DispId(0x680305c4), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LastForeignCurrencyDescription
        {
            // The string comes back exactly as the COM object supplies it; this getter makes no
            // null or empty check, so callers must handle both.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastForeignCurrencyDescription", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastForeignCurrencyDescription;
            }
        }

        [DispId(0x680305c3), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double LastForeignCurrencyChangeRate
        {
            // Exposed as double, unlike the decimal amount properties further down, so binary
            // floating-point rounding applies to whatever the control returns.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastForeignCurrencyChangeRate", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastForeignCurrencyChangeRate;
            }
        }

        [DispId(0x680306a2), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short LastNCategoryPLU
        {
            // Short, read-only pass-through, independent of the LastNCategory property further
            // down; each is a separate COM read.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastNCategoryPLU", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastNCategoryPLU;
            }
        }

        /// <summary>
        /// The property type is the enumEPS_OPERATING_MODE enum from the MelreRa namespace, so the
        /// COM value surfaces as that enum rather than as a raw number.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x68030aff)]
        public virtual enumEPS_OPERATING_MODE OPERATING_Mode
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OPERATING_Mode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // If the control reports a number that has no named member in the enum, the cast
                // value is still returned, because C# enums do not restrict their underlying
                // values.
                return this.ocx.OPERATING_Mode;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OPERATING_Mode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The setter forwards any enumEPS_OPERATING_MODE value, including undefined ones
                // produced by a cast; rejecting them, if at all, is left to the COM object.
                this.ocx.OPERATING_Mode = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x68030afe)]
        public virtual string LastRxDataInClientServerMode
        {
            // Read-only string handed over unchanged; the wrapper does not parse it, trim it or
            // split it into fields.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastRxDataInClientServerMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastRxDataInClientServerMode;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x68030dc6)]
        public virtual short LastNCategory
        {
            // LastNCategory and LastDescCategory are two separate COM reads; reading one and then
            // the other is not atomic, so the pair matches only if the control does not change
            // them in between.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastNCategory", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastNCategory;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x68030dc5)]
        public virtual string LastDescCategory
        {
            // Returns the control's string as-is, with no check for null or empty.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastDescCategory", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastDescCategory;
            }
        }

        [DispId(0x68030e3b), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short LastGrandTotalCode
        {
            // Short read-only value; the guard above is the only logic, so a null ocx is the one
            // failure raised from this class.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastGrandTotalCode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastGrandTotalCode;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x68030eb2)]
        public virtual int LastInvoiceStartNumber
        {
            // LastInvoiceStartNumber and LastInvoiceEndNumber are typed as int and read one at a
            // time; the wrapper never checks that the start number is less than or equal to the
            // end number.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastInvoiceStartNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastInvoiceStartNumber;
            }
        }

        [DispId(0x68030eb1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int LastInvoiceEndNumber
        {
            // Separate COM read from LastInvoiceStartNumber, so the two values come from two
            // distinct calls on ocx.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastInvoiceEndNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastInvoiceEndNumber;
            }
        }

        [DispId(0x68030eb6), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int LastTotalDocumentClassI
        {
            // Int pass-through; the neighbouring LastTotalDocumentClassIII property reads a
            // different COM member, with its own dispatch identifier.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastTotalDocumentClassI", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastTotalDocumentClassI;
            }
        }

        [DispId(0x68030eb5), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int LastTotalDocumentClassIII
        {
            // Int pass-through, read independently of LastTotalDocumentClassI.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastTotalDocumentClassIII", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastTotalDocumentClassIII;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x68030eb4)]
        public virtual decimal LastAmountFromScale
        {
            // Held as decimal in .NET, so the amount is carried as a base-10 value rather than a
            // binary double.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastAmountFromScale", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastAmountFromScale;
            }
        }

        [DispId(0x68030eb3), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int LastWeightFromScale
        {
            // The weight is an int while the amount above it is a decimal; no unit conversion or
            // scaling is applied between them here.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastWeightFromScale", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastWeightFromScale;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x68030eb9)]
        public virtual decimal LastTotalDiscountDep
        {
            // Decimal pass-through; like every other total here, the value is read fresh from ocx
            // on each access.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastTotalDiscountDep", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastTotalDiscountDep;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x68030eb8)]
        public virtual decimal LastTotalDiscountSubtotal
        {
            // Decimal, read-only; it is not combined with LastTotalDiscountDep or any other total
            // in this wrapper.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastTotalDiscountSubtotal", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastTotalDiscountSubtotal;
            }
        }

        [DispId(0x68030eb7), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int LastTotalItemRead
        {
            // Int count returned unchanged; nothing in this class ties it to the decimal totals
            // that follow.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastTotalItemRead", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastTotalItemRead;
            }
        }

        [DispId(0x68030ebb), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual decimal LastTotalGrossAmount
        {
            // Decimal gross amount forwarded as reported; no sum or check against
            // LastTotalVatAmount is performed.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastTotalGrossAmount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastTotalGrossAmount;
            }
        }

        [DispId(0x68030eba), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual decimal LastTotalVatAmount
        {
            // Decimal VAT amount, read separately from the gross amount, so the two come from two
            // distinct COM calls.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastTotalVatAmount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastTotalVatAmount;
            }
        }

        [DispId(0x68030ebc), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual decimal LastTotalAmountRead
        {
            // Last of the decimal totals; like the others, it has no setter.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastTotalAmountRead", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastTotalAmountRead;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x680310b2)]
        public virtual string LastPrinterModel
        {
            // String returned as reported; together with the version, country and code properties
            // below it forms a group of read-only strings, each fetched with its own COM call.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastPrinterModel", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastPrinterModel;
            }
        }

        [DispId(0x680310b1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LastPrinterVersion
        {
            // Version text is returned verbatim; the wrapper does not parse or compare it.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastPrinterVersion", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastPrinterVersion;
            }
        }

        [DispId(0x680310b0), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LastPrinterCountry
        {
            // Read-only string forwarded without change.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastPrinterCountry", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastPrinterCountry;
            }
        }

        [DispId(0x680310af), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LastPrFontCodePage
        {
            // Returned as a string, not as a number, exactly as the COM member exposes it.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastPrFontCodePage", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastPrFontCodePage;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x680310ae)]
        public virtual string LastEjFontCodePage
        {
            // Same shape as LastPrFontCodePage but a different COM member, with its own dispatch
            // identifier.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastEjFontCodePage", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastEjFontCodePage;
            }
        }

        [DispId(0x680310ad), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LastKernelVersion
        {
            // Version string passed through; no formatting is applied.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastKernelVersion", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastKernelVersion;
            }
        }

        [DispId(0x680310ac), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LastFiscalEngineVersion
        {
            // Read-only string handed back unchanged.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastFiscalEngineVersion", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastFiscalEngineVersion;
            }
        }

        [DispId(0x680310ab), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LastConfigurationCode
        {
            // The code is exposed as a string, so leading zeros or other formatting in the
            // control's value are kept.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastConfigurationCode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastConfigurationCode;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x680310aa)]
        public virtual string LastCustomizationCode
        {
            // String pass-through, read independently of LastConfigurationCode.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastCustomizationCode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastCustomizationCode;
            }
        }

        [DispId(0x680310a9), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LastCountryDependentField
        {
            // Read-only string; its content is whatever the COM object reports.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastCountryDependentField", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastCountryDependentField;
            }
        }

        [DispId(0x68031129), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short LastDGFESize
        {
            // Short read-only value returned without scaling or unit conversion.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastDGFESize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastDGFESize;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x68031380)]
        public virtual string LastParameter
        {
            // LastParameter, LastIndex and LastConfigAndStatus are all exposed as strings and read
            // one at a time; nothing here groups them into a single snapshot.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastParameter", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastParameter;
            }
        }

        [DispId(0x6803137f), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LastIndex
        {
            // Although the name suggests a position, the property is typed as string, so callers
            // get text and must parse it themselves.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastIndex", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastIndex;
            }
        }

        [DispId(0x6803137e), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LastConfigAndStatus
        {
            // String returned unchanged; any flags packed into it are left for the caller to
            // interpret.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastConfigAndStatus", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastConfigAndStatus;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x68031381)]
        public virtual string LastRxFrameInDirectIoMode
        {
            // Returns the frame as a string as given by the control; the wrapper does not decode
            // it.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastRxFrameInDirectIoMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastRxFrameInDirectIoMode;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x680314fa)]
        public virtual short LastLanParameter
        {
            // Short value read on its own; LastLanParameterValue below holds a separate string and
            // is fetched by a separate call.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastLanParameter", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastLanParameter;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x680314f9)]
        public virtual short LastIpVersion
        {
            // Short read-only pass-through.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastIpVersion", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastIpVersion;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x680314f8)]
        public virtual string LastLanParameterValue
        {
            // String counterpart of the short LastLanParameter; the two are not read together
            // atomically.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastLanParameterValue", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastLanParameterValue;
            }
        }

        [DispId(0x680314f7), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short LastEmailParameter
        {
            // Short read-only pass-through, paired by name with LastEmailParameterValue.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastEmailParameter", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastEmailParameter;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x680314f6)]
        public virtual string LastEmailParameterValue
        {
            // String value read independently of LastEmailParameter.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastEmailParameterValue", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastEmailParameterValue;
            }
        }

        [DispId(0x680315fa), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LastDescrMessage
        {
            // Read-only string returned as reported.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastDescrMessage", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastDescrMessage;
            }
        }

        [DispId(0x680315f9), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short LastTipoRiga
        {
            // Short read-only pass-through; no mapping from the number to a name is done here.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastTipoRiga", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastTipoRiga;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x680315fb)]
        public virtual string UsbPrinterId
        {
            // Read-write string: the getter returns the control's current identifier, not a copy
            // held by this class.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UsbPrinterId", AxHost.ActiveXInvokeKind.PropertyGet);
                }

                return this.ocx.UsbPrinterId;
            }
            // Any string, including null or empty, is forwarded unchanged; this setter performs no
            // validation before the COM call.
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UsbPrinterId", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UsbPrinterId = value;
            }
        }

        [DispId(0x6803167f), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short UsbAddress
        {
            // Read-write short; the getter reflects the control's value at the time of the call.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UsbAddress", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UsbAddress;
            }
            // The short type bounds the value to -32768 to 32767, but no narrower range is
            // enforced here; out-of-range handling is up to the COM object.
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UsbAddress", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UsbAddress = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x68031680)]
        public virtual short PortNumber
        {
            // Read-write short, handled the same way as UsbAddress: it is read fresh on each
            // access.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PortNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PortNumber;
            }
            // Negative or zero values pass straight through, because this setter only checks that
            // ocx exists.
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PortNumber", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PortNumber = value;
            }
        }

        /// <summary>
        /// Browsable(false) also hides this property from the Properties window, on top of being
        /// excluded from designer serialization.
        /// </summary>
        [Browsable(false), DispId(0x68031682), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short LastScoSicuroParameter
        {
            // Short pass-through, read independently of LastScoSicuroParameterValue.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastScoSicuroParameter", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastScoSicuroParameter;
            }
        }

        [Browsable(false), DispId(0x68031681), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LastScoSicuroParameterValue
        {
            // Also Browsable(false); the string is returned exactly as the control supplies it.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastScoSicuroParameterValue", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastScoSicuroParameterValue;
            }
        }

        [DispId(0x6803178b), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short LastReceiptImageParameter
        {
            // Short read-only value, paired by name with LastReceiptImageParameterValue.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastReceiptImageParameter", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastReceiptImageParameter;
            }
        }

        [DispId(0x6803178a), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LastReceiptImageParameterValue
        {
            // String read in a separate COM call from LastReceiptImageParameter.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastReceiptImageParameterValue", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastReceiptImageParameterValue;
            }
        }

        [DispId(0x68031819), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LastDescrSuffPrefNumFatture
        {
            // String returned verbatim; LastDescrSuffPrefNumFatturePos below is a separate short
            // read.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastDescrSuffPrefNumFatture", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastDescrSuffPrefNumFatture;
            }
        }

        [DispId(0x68031818), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short LastDescrSuffPrefNumFatturePos
        {
            // Short read-only value, fetched independently of LastDescrSuffPrefNumFatture.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastDescrSuffPrefNumFatturePos", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastDescrSuffPrefNumFatturePos;
            }
        }

        // Methods
        public virtual short checkAvailabilityReceiptImage(short operatorCode, string customerID)
        {
            // Methods use ActiveXInvokeKind.MethodInvoke in the exception, so a failure here is
            // reported as a call rather than as a property access.
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("checkAvailabilityReceiptImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Both arguments go to the COM method unchanged, and its short return value is passed
            // back without interpretation; a null customerID is forwarded as-is.
            return this.ocx.checkAvailabilityReceiptImage(operatorCode, customerID);
        }

        /// <summary>
        /// Same signature and guard as checkAvailabilityReceiptImage, but forwards to a different
        /// COM method; the wrapper does not require the availability check to be called first.
        /// </summary>
        public virtual short sendReceiptImage(short operatorCode, string customerID)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("sendReceiptImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The short result is returned unchanged, so the caller must read success or failure
            // from it; no exception is raised here for a failing return code.
            return this.ocx.sendReceiptImage(operatorCode, customerID);
        }
    }
}
