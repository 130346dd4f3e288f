/*
 * Exposes properties of the hosted ActiveX control through the AxHost-derived wrapper: five can be
 * read and written, and the rest are read-only. Every accessor follows the same path. It reads the
 * shared ocx field and, when that is null, throws AxHost.InvalidActiveXStateException naming the
 * property and whether a get or a set was attempted. Otherwise it forwards to the member of ocx
 * with the same name. Nothing is cached, checked or converted here apart from one explicit Int32
 * cast, so each read shows the control's state at the moment of the call.
 */
namespace AxMelreRa{


	///<summary>
	///A managed wrapper for the ActiveX Control "MivolixFPControl Class"  supporting  "AxMelreRa.dll"
	///</summary>
	public partial class AxMivolixFPControl: System.Windows.Forms.AxHost
	{
		
		//Properties
		
		[System.Runtime.InteropServices.DispId(1745027763)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Int16 LastNKey	 {
		
			// Read-only, like most properties in this file: with no setter, assigning to it is a
			// compile-time error rather than a runtime failure.
			get 
			{
				// Every accessor in this file starts with this guard, so a null ocx fails here
				// with a descriptive exception instead of a NullReferenceException inside the
				// forwarding call.
				if (this.ocx == null)
				{
					// The string passed must match the property's own name, and the kind must be
					// PropertyGet for a getter and PropertySet for a setter. A catch handler can
					// then tell which member and which direction failed.
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNKey",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				// The wrapper stores no copy. Two reads separated by activity on the control can
				// return different numbers, so a caller that needs a stable value should read it
				// once into a local.
				return this.ocx.LastNKey ;
			}
		

			}
		
		/// <summary>
		/// The DispId links this wrapper property to the control member with that dispatch ID.
		/// Across the first block of properties the IDs count down by one from 1745027763 to
		/// 1745027742, and later members use scattered values, so a new property needs the
		/// control's real ID rather than the next number in sequence.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027762)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual MelreRa.enumSubRim LastTipoRichiestaSubTotal	 {
		
			// The guard comes before the forwarding call, so the exception carries this property's
			// name and PropertyGet kind.
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastTipoRichiestaSubTotal",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				// An enum value is never validated. If the control reports a code with no named member
				// in enumSubRim, it comes back as a bare number rather than throwing, so a switch
				// over this value needs a default branch.
				return this.ocx.LastTipoRichiestaSubTotal;
			}
		

			}
		
		/// <summary>
		/// The Hidden serialization attribute stops the Windows Forms designer from writing this
		/// property into generated InitializeComponent code. Values like this one are therefore
		/// only read at run time, never restored from the form definition.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027761)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Decimal LastSubRim	 {
		
			// The null check and the read are separate steps with no lock. Code that touches ocx
			// from more than one thread gets no protection from this guard.
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastSubRim",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				// Exposed as Decimal, so sums built from it keep exact base-10 fractions. For
				// example, 0.10m added three times gives exactly 0.30m.
				return this.ocx.LastSubRim ;
			}
		

			}
		
		/// <summary>
		/// Unlike the Decimal amounts around it, this value is a Double. C# has no implicit
		/// conversion between double and decimal, so combining it with LastTotAmountPLU needs an
		/// explicit cast.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027760)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Double LastTotItemPLU	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastTotItemPLU",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				// As a Double, fractional values may not be exact. For example, 0.1 + 0.2
				// evaluates to 0.30000000000000004, so comparisons against exact quantities need a
				// tolerance or a conversion first.
				return this.ocx.LastTotItemPLU ;
			}
		

			}
		
		/// <summary>
		/// Decimal, like the other money-style totals here. Returned unchanged, with no rounding or
		/// scaling applied by the wrapper.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027759)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Decimal LastTotAmountPLU	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastTotAmountPLU",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastTotAmountPLU ;
			}
		

			}
		
		/// <summary>
		/// Int16 limits the value to the range -32768..32767, and the wrapper does not widen it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027758)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Int16 LastNumPromo	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNumPromo",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastNumPromo ;
			}
		

			}
		
		/// <summary>
		/// The property is virtual, like every member in this file. A subclass can override it, for
		/// example to add validation, but it must keep the null-ocx check itself or call base.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027757)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual MelreRa.enumEPS_PROMO_TYPE LastTypePromo	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastTypePromo",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				// As with the other enum getters, a promotion
				// type the enum does not name is returned as its raw number.
				return this.ocx.LastTypePromo;
			}
		

			}
		
		/// <summary>
		/// Another Int16 code passed through unchanged. Its meaning is defined by the control, not
		/// by anything in this wrapper.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027756)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Int16 LastCodKeyPromo	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastCodKeyPromo",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastCodKeyPromo ;
			}
		

			}
		
		/// <summary>
		/// Strings are passed back exactly as the control returns them, with no trimming or length
		/// check. Whether an empty or null string can appear depends only on the control.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027755)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.String LastBarcodePromo	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastBarcodePromo",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastBarcodePromo ;
			}
		

			}
		
		/// <summary>
		/// Same forwarding pattern as LastBarcodePromo. Any text formatting is left to the caller.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027754)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.String LastDescPromo	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastDescPromo",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastDescPromo ;
			}
		

			}
		
		/// <summary>
		/// Decimal, returned unchanged. If the value is combined with LastTotItemPLU, the Double
		/// value needs an explicit conversion.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027753)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Decimal LastPricePromo	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastPricePromo",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastPricePromo ;
			}
		

			}
		
		/// <summary>
		/// Int16, returned unchanged. A count above 32767 cannot be represented by this property's
		/// type.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027752)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Int16 LastNRepPromo	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNRepPromo",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastNRepPromo ;
			}
		

			}
		
		/// <summary>
		/// Int16, like LastCodKeyPromo. The two are separate reads, so they can reflect different
		/// moments if the control changes in between.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027751)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Int16 LastCodPLUPromo	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastCodPLUPromo",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastCodPLUPromo ;
			}
		

			}
		
		/// <summary>
		/// One of the five read-write properties. Both accessors carry the same DispId, and the
		/// designer attribute applies to the property as a whole.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027750)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual MelreRa.enumEPS_COMM_MODALITY COMM_Modality	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("COMM_Modality",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				// As with the other enum getters, the mode
				// returned is whatever the control currently holds.
				return this.ocx.COMM_Modality;
			}
			// Assigning while ocx is null throws before anything is forwarded. A value set at that
			// point is not kept anywhere for later.
			set 
			{
				// The setter's guard reports PropertySet, so an exception from this line can be
				// told apart from one raised by the getter.
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("COMM_Modality",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				
// The value is not checked against the members of
// enumEPS_COMM_MODALITY. Any integer a caller casts to that enum reaches the control unchanged,
// and whatever the control does with an unknown mode applies.
this.ocx.COMM_Modality = value;
				}
		

			}
		
		/// <summary>
		/// Read-write string property. The getter returns whatever the control currently holds,
		/// which need not be the last string assigned through this wrapper if the control changes
		/// it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027749)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.String RemotePrinterIPAddress	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemotePrinterIPAddress",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.RemotePrinterIPAddress ;
			}
			// Fails with PropertySet kind when ocx is null, so the address is lost rather than
			// deferred.
			set 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemotePrinterIPAddress",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				
// The string goes to the control exactly as given, null or
// empty included, and no address format is checked here.
this.ocx.RemotePrinterIPAddress = value;
				}
		

			}
		
		/// <summary>
		/// Int16 caps the value at 32767. A port number above that must be cast by the caller. In
		/// an unchecked context, (short)50000 becomes -15536, and that negative number is what
		/// reaches the control.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027748)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Int16 RemotePrinterTCPPortNumber	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemotePrinterTCPPortNumber",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.RemotePrinterTCPPortNumber ;
			}
			// The same null guard as the getter. The assignment is not attempted when ocx is
			// absent.
			set 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemotePrinterTCPPortNumber",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				
// The value is forwarded without a range check, so zero or negative numbers reach the control
// unchanged.
this.ocx.RemotePrinterTCPPortNumber = value;
				}
		

			}
		
		/// <summary>
		/// Int16 code from the control, returned unchanged.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027747)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Int16 LastPS2Key	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastPS2Key",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastPS2Key ;
			}
		

			}
		
		[System.Runtime.InteropServices.DispId(1745027746)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Int16 LastPS2Fun	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastPS2Fun",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastPS2Fun ;
			}
		

			}
		
		/// <summary>
		/// The Op and Imp properties come in pairs, Int16 with Decimal. Each is a separate call to
		/// the control, so reading a pair is not atomic.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027745)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Int16 LastTotOp1	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastTotOp1",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastTotOp1 ;
			}
		

			}
		
		/// <summary>
		/// Decimal partner of LastTotOp1, returned unchanged.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027744)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Decimal LastTotImp1	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastTotImp1",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastTotImp1 ;
			}
		

			}
		
		[System.Runtime.InteropServices.DispId(1745027743)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Int16 LastTotOp2	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastTotOp2",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastTotOp2 ;
			}
		

			}
		
		[System.Runtime.InteropServices.DispId(1745027742)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Decimal LastTotImp2	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastTotImp2",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastTotImp2 ;
			}
		

			}
		
		/// <summary>
		/// Read-write Int16, so the largest value it can hold is 32767. The unit is whatever the
		/// control uses, since nothing here converts it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027962)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Int16 TCPConnTimeOut	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TCPConnTimeOut",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.TCPConnTimeOut ;
			}
			// The setter forwards at once and keeps no local copy. Reading the property back
			// queries the control again.
			set 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TCPConnTimeOut",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				
// No range check is made, so zero or negative values reach the control exactly as given.
this.ocx.TCPConnTimeOut = value;
				}
		

			}
		
		/// <summary>
		/// Read-write string. Its DispId falls outside the descending run of the earlier properties
		/// and is kept as the control defines it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745028052)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.String ExtendedLicenseProgramming	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExtendedLicenseProgramming",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.ExtendedLicenseProgramming ;
			}
			// The null-ocx guard reports PropertySet for this property.
			set 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExtendedLicenseProgramming",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				
// The string is assigned exactly as given, and no format or length is enforced by the wrapper.
this.ocx.ExtendedLicenseProgramming = value;
				}
		

			}
		
		/// <summary>
		/// Decimal value, read live from the control on each access.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745028051)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Decimal LastGranTotaleNoteDiCredito	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastGranTotaleNoteDiCredito",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastGranTotaleNoteDiCredito ;
			}
		

			}
		
		[System.Runtime.InteropServices.DispId(1745028146)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Decimal LastImportoContanteDesc	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastImportoContanteDesc",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastImportoContanteDesc ;
			}
		

			}
		
		/// <summary>
		/// The only getter that converts its result. It exposes Int32 whatever type the underlying
		/// member has.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745028240)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Int32 INVALID_SOCKET	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("INVALID_SOCKET",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				// The explicit cast turns the control's value into Int32. In the default unchecked
				// context a narrowing cast truncates instead of throwing, so the result is taken
				// as the cast produces it.
				return (System.Int32)this.ocx.INVALID_SOCKET ;
			}
		

			}
		
		/// <summary>
		/// DateTime is a value type, so this getter always returns some date and never null. Any
		/// "no value" case has to be recognised by its date.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745028241)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.DateTime LastDatePeriodicalCheck	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastDatePeriodicalCheck",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastDatePeriodicalCheck ;
			}
		

			}
		
		/// <summary>
		/// Boolean result, returned unchanged from the control.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745028365)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Boolean LastMaintenanceCounterReset	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastMaintenanceCounterReset",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastMaintenanceCounterReset ;
			}
		

			}
		
		/// <summary>
		/// Enum-typed like LastMemoryDumpType. The two are read independently of each other.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745028364)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual MelreRa.enum_EPS_MAINTENANCE_COUNTER LastMaintenanceCounterType	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastMaintenanceCounterType",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				// The value is not checked, so a counter type code missing from
				// enum_EPS_MAINTENANCE_COUNTER is returned as a plain integer.
				return this.ocx.LastMaintenanceCounterType;
			}
		

			}
		
		/// <summary>
		/// Int32, a wider range than the Int16 counters elsewhere in this file, up to 2147483647.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745028363)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Int32 LastMaintenanceCounterValue	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastMaintenanceCounterValue",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastMaintenanceCounterValue ;
			}
		

			}
		
		/// <summary>
		/// One of the read-only enum properties whose raw numbers pass through unchecked.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745028362)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual MelreRa.enum_EPS_MEMORY_DUMP LastMemoryDumpType	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastMemoryDumpType",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				// The value is not checked, so a dump type code missing from
				// enum_EPS_MEMORY_DUMP is returned as a plain integer.
				return this.ocx.LastMemoryDumpType;
			}
		

			}
		
		/// <summary>
		/// Returned as a string. No hexadecimal parsing happens here, so turning it into a number
		/// is up to the caller, for example with a hex-aware parse.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745028361)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.String LastMemoryDumpHexInitAddressToRead	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastMemoryDumpHexInitAddressToRead",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastMemoryDumpHexInitAddressToRead ;
			}
		

			}
		
		/// <summary>
		/// Int16, so the count this property can report tops out at 32767.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745028360)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Int16 LastMemoryDumpBytesToRead	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastMemoryDumpBytesToRead",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastMemoryDumpBytesToRead ;
			}
		

			}
		
		/// <summary>
		/// String result, returned exactly as the control provides it and with no length limit
		/// applied by the wrapper.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745028359)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.String LastMemoryDump	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastMemoryDump",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastMemoryDump ;
			}
		

			}
		
		/// <summary>
		/// Int16 document number, returned unchanged. Values above 32767 cannot be represented by
		/// this type.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745028358)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Int16 LastFiscalDocNumber	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastFiscalDocNumber",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastFiscalDocNumber ;
			}
		

			}
		
		/// <summary>
		/// Separate from LastFiscalDocNumberOfHeaderLines. Each is fetched by its own call.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745028357)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Int16 LastFiscalDocNumberOfLines	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastFiscalDocNumberOfLines",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastFiscalDocNumberOfLines ;
			}
		

			}
		
		[System.Runtime.InteropServices.DispId(1745028356)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Int16 LastFiscalDocNumberOfHeaderLines	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastFiscalDocNumberOfHeaderLines",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastFiscalDocNumberOfHeaderLines ;
			}
		

			}
		
		/// <summary>
		/// Boolean read straight from the control, with no caching.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745028355)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Boolean LastFiscalDocPrintHeader	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastFiscalDocPrintHeader",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastFiscalDocPrintHeader ;
			}
		

			}
		
		[System.Runtime.InteropServices.DispId(1745028354)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Boolean LastFiscalDocDefaultPrintFiscalDoc	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastFiscalDocDefaultPrintFiscalDoc",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastFiscalDocDefaultPrintFiscalDoc ;
			}
		

			}
		
		/// <summary>
		/// Int16 line number paired by name with LastTrailerLineDescription. The two are read by
		/// separate calls.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745028353)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Int16 LastTrailerLineNumber	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastTrailerLineNumber",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastTrailerLineNumber ;
			}
		

			}
		
		[System.Runtime.InteropServices.DispId(1745028352)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.String LastTrailerLineDescription	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastTrailerLineDescription",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastTrailerLineDescription ;
			}
		

			}
		
		/// <summary>
		/// String value, passed through unchanged like the other string getters in this block.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745028351)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.String LastFSN	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastFSN",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastFSN ;
			}
		

			}
		
		[System.Runtime.InteropServices.DispId(1745028350)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.String LastAPPROVAL	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastAPPROVAL",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastAPPROVAL ;
			}
		

			}
		
		[System.Runtime.InteropServices.DispId(1745028349)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.String LastAREAID	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastAREAID",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastAREAID ;
			}
		

			}
		
		/// <summary>
		/// Int16 code, returned as the control reports it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745028348)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Int16 LastSec	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastSec",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastSec ;
			}
		

			}
		
		/// <summary>
		/// Int16 counter, limited to 32767 by its type.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745028347)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Int16 LastZReportNumber	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastZReportNumber",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastZReportNumber ;
			}
		

			}
		
		[System.Runtime.InteropServices.DispId(1745028346)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Int16 LastTicketNumber	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastTicketNumber",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastTicketNumber ;
			}
		

			}
		
		/// <summary>
		/// A plain Int16 rather than an enum, so any meaning of the number has to be applied by the
		/// caller.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745028345)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Int16 LastDocType	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastDocType",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastDocType ;
			}
		

			}
		
		/// <summary>
		/// Int16 code with no enum mapping in this wrapper.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745028344)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Int16 LastRowFont	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastRowFont",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastRowFont ;
			}
		

			}
		
		[System.Runtime.InteropServices.DispId(1745028343)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Int16 LastOperationType	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastOperationType",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastOperationType ;
			}
		

			}
		
		/// <summary>
		/// Int16, returned unchanged.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745028342)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.Int16 LastEJRowNumber	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastEJRowNumber",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastEJRowNumber ;
			}
		

			}
		
		/// <summary>
		/// DateTime value type, never null. The control's value is returned with no time-zone
		/// adjustment made here.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745028341)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.DateTime LastTimeStamp	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastTimeStamp",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastTimeStamp ;
			}
		

			}
		
		/// <summary>
		/// String result, returned as is. Parsing it is left to the caller.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745028340)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.String LastFMData	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastFMData",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastFMData ;
			}
		

			}
		
		/// <summary>
		/// The last property in this file. It follows the same guard-then-forward pattern, so a
		/// null ocx throws with the name LastReportData.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745028339)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
public virtual System.String LastReportData	 {
		
			get 
			{
				if (this.ocx == null)
				{
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastReportData",System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.LastReportData ;
			}
		

			}
	
	}//end of root class 
}//end of root namespace
