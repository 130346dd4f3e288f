/*
 * Wraps a COM control's programming and read commands so they can be used inside a Windows Forms
 * AxHost, and routes the control's FPError event back to .NET handlers. AttachInterfaces, or
 * AttachOcx for a control made elsewhere, stores the control in ocx. Each op* method checks ocx,
 * forwards its arguments unchanged and returns the control's result. CreateSink builds an
 * AxMivolixFPControlEventMulticaster and registers it at the control's connection point. When the
 * control fires FPError, the multicaster wraps the two values in a
 * __MivolixFPControl_FPErrorEvent, calls RaiseOnFPError, and copies any changes a handler made
 * back into the control's by-reference arguments.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxMelreRa
{
	public partial class AxMivolixFPControl : System.Windows.Forms.AxHost
	{
		/// <summary>
		/// Every wrapper follows the same pattern. ocx is assigned in AttachInterfaces and
		/// AttachOcx, and while it is null the call throws InvalidActiveXStateException naming the
		/// method with MethodInvoke, instead of failing with a null reference. The short status
		/// comes straight from the control; the wrapper neither checks nor translates it.
		/// </summary>
		public virtual short opDescAgg(short operatorCode, string descr)
		{
			if( ocx == null )
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opDescAgg", ActiveXInvokeKind.MethodInvoke);

			short ret = this.ocx.opDescAgg(operatorCode, descr);
			return ret;
		}

		/// <summary>
		/// Unlike its neighbours, this returns object and passes on whatever the control returns
		/// without unboxing or converting it, so callers must cast it themselves.
		/// </summary>
		public virtual object opEndSNoFisc(short operatorCode)
		{
			if( ocx == null )
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opEndSNoFisc", ActiveXInvokeKind.MethodInvoke);

			object ret = this.ocx.opEndSNoFisc(operatorCode);
			return ret;
		}

		public virtual short opIniSNoFisc(short operatorCode)
		{
			if( ocx == null )
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opIniSNoFisc", ActiveXInvokeKind.MethodInvoke);

			short ret = this.ocx.opIniSNoFisc(operatorCode);
			return ret;
		}

		/// <summary>
		/// This overload forwards to the control with displayType and cursorPosition both set to 0.
		/// It is the same as calling the four-argument overload with (short)0, (short)0.
		/// </summary>
		public virtual short opMsgVisoreCortesia(short operatorCode, string text)
		{
			if( ocx == null )
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opMsgVisoreCortesia", ActiveXInvokeKind.MethodInvoke);

			short ret = this.ocx.opMsgVisoreCortesia(operatorCode, text, (short)0, (short)0);
			return ret;
		}

		public virtual short opMsgVisoreCortesia(short operatorCode, string text, short displayType, short cursorPosition)
		{
			if( ocx == null )
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opMsgVisoreCortesia", ActiveXInvokeKind.MethodInvoke);

			short ret = this.ocx.opMsgVisoreCortesia(operatorCode, text, displayType, cursorPosition);
			return ret;
		}

		public virtual short opProgConf(short confIdx, short confValue)
		{
			if( ocx == null )
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opProgConf", ActiveXInvokeKind.MethodInvoke);

			short ret = this.ocx.opProgConf(confIdx, confValue);
			return ret;
		}

		public virtual short opProgCredCC(short nCartaCC, string description20)
		{
			if( ocx == null )
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opProgCredCC", ActiveXInvokeKind.MethodInvoke);

			short ret = this.ocx.opProgCredCC(nCartaCC, description20);
			return ret;
		}

		/// <summary>
		/// The date and time travel as five separate shorts with no range check here. A day of 31
		/// with month 2 reaches the control as given, and any rejection shows only in the returned
		/// status.
		/// </summary>
		public virtual short opProgDataOra(short dateDD, short dateMM, short dateYYYY, short timeHH, short timeMM)
		{
			if( ocx == null )
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opProgDataOra", ActiveXInvokeKind.MethodInvoke);

			short ret = this.ocx.opProgDataOra(dateDD, dateMM, dateYYYY, timeHH, timeMM);
			return ret;
		}

		public virtual short opProgFlag(short flagIdx, short flagValue)
		{
			if( ocx == null )
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opProgFlag", ActiveXInvokeKind.MethodInvoke);

			short ret = this.ocx.opProgFlag(flagIdx, flagValue);
			return ret;
		}

		public virtual short opProgOpr(short operatorCode, string description20, short codOprSegr, float percentage)
		{
			if( ocx == null )
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opProgOpr", ActiveXInvokeKind.MethodInvoke);

			short ret = this.ocx.opProgOpr(operatorCode, description20, codOprSegr, percentage);
			return ret;
		}

		/// <summary>
		/// The eleven arguments are forwarded in exactly this order. Several neighbours share a
		/// type (three decimal prices in a row, then shorts such as singleItem and vatCode), so
		/// swapping two of them still compiles; keep the order matched to the control's signature.
		/// </summary>
		public virtual short opProgReparto(short departmentCode, string description20, decimal price1, decimal price2, decimal price3, short singleItem, short vatCode, decimal priceLimit, short printoutGroup, short goodsTypologyCollection, string measureUnit)
		{
			if( ocx == null )
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opProgReparto", ActiveXInvokeKind.MethodInvoke);

			short ret = this.ocx.opProgReparto(departmentCode, description20, price1, price2, price3, singleItem, vatCode, priceLimit, printoutGroup, goodsTypologyCollection, measureUnit);
			return ret;
		}

		public virtual short opProgRigaInt(short headerRowIndex, string rowText)
		{
			if( ocx == null )
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opProgRigaInt", ActiveXInvokeKind.MethodInvoke);

			short ret = this.ocx.opProgRigaInt(headerRowIndex, rowText);
			return ret;
		}

		/// <summary>
		/// vatPercentage is a float, so a value such as 22.5 is held exactly but 0.1 is held only
		/// approximately before it reaches the control.
		/// </summary>
		public virtual short opProgTassa(short vatCode, float vatPercentage)
		{
			if( ocx == null )
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opProgTassa", ActiveXInvokeKind.MethodInvoke);

			short ret = this.ocx.opProgTassa(vatCode, vatPercentage);
			return ret;
		}

		public virtual short opProgTicket(short nTipoTicket, string description20, decimal valoreTicket)
		{
			if( ocx == null )
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opProgTicket", ActiveXInvokeKind.MethodInvoke);

			short ret = this.ocx.opProgTicket(nTipoTicket, description20, valoreTicket);
			return ret;
		}

		/// <summary>
		/// The rate is a double, unlike the float percentages taken by opProgOpr and opProgTassa,
		/// so more precision is kept in the value passed on.
		/// </summary>
		public virtual short opProgValuta(short currencyCode, string descValuta, double currencyChangeRate)
		{
			if( ocx == null )
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opProgValuta", ActiveXInvokeKind.MethodInvoke);

			short ret = this.ocx.opProgValuta(currencyCode, descValuta, currencyChangeRate);
			return ret;
		}

		public virtual short opProgTipoRigaInt(short headerRowIndex, short rowFont)
		{
			if( ocx == null )
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opProgTipoRigaInt", ActiveXInvokeKind.MethodInvoke);

			short ret = this.ocx.opProgTipoRigaInt(headerRowIndex, rowFont);
			return ret;
		}

		/// <summary>
		/// Read methods such as this take only an index and return the control's short result.
		/// Nothing read is stored on the wrapper.
		/// </summary>
		public virtual short opReadConf(short confIdx)
		{
			if( ocx == null )
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadConf", ActiveXInvokeKind.MethodInvoke);

			short ret = this.ocx.opReadConf(confIdx);
			return ret;
		}

		public virtual short opReadCredCC(short nCartaCC)
		{
			if( ocx == null )
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadCredCC", ActiveXInvokeKind.MethodInvoke);

			short ret = this.ocx.opReadCredCC(nCartaCC);
			return ret;
		}

		public virtual short opReadDataOra()
		{
			if( ocx == null )
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadDataOra", ActiveXInvokeKind.MethodInvoke);

			short ret = this.ocx.opReadDataOra();
			return ret;
		}

		public virtual short opReadFlag(short flagIdx)
		{
			if( ocx == null )
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadFlag", ActiveXInvokeKind.MethodInvoke);

			short ret = this.ocx.opReadFlag(flagIdx);
			return ret;
		}

		public virtual short opReadMatrFisc(short operatorCode)
		{
			if( ocx == null )
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadMatrFisc", ActiveXInvokeKind.MethodInvoke);

			short ret = this.ocx.opReadMatrFisc(operatorCode);
			return ret;
		}

		public virtual short opReadOpr(short operatorCode)
		{
			if( ocx == null )
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("opReadOpr", ActiveXInvokeKind.MethodInvoke);

			short ret = this.ocx.opReadOpr(operatorCode);
			return ret;
		}

		/// <summary>
		/// Any exception here is discarded, which leaves eventMulticaster or cookie unset. After a
		/// failure, FPError handlers are not reached through this connection point.
		/// </summary>
		protected override void CreateSink()
		{
			// Create and connect the Sink COM object for control events.
			try
			{
				eventMulticaster = new AxMivolixFPControlEventMulticaster(this);
				// ConnectionPointCookie connects eventMulticaster to ocx for the
				// __MivolixFPControl source interface. The cookie is built from ocx, so this step
				// needs ocx to be assigned first.
				cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(MelreRa.__MivolixFPControl));
			}
			catch(Exception) {}
		}

		protected override void DetachSink()
		{
			// Detach the Sink COM object from the connection point.
			try
			{
				// Disconnect releases the connection made in CreateSink. Failures, including a
				// cookie that was never created, are swallowed so that teardown goes on.
				cookie.Disconnect();
			}
			catch(Exception) {}
		}

		protected override void AttachInterfaces()
		{
			// Attach Component Interfaces.
			try
			{
				// The cast to _MivolixFPControl throws if the object from GetOcx lacks that
				// interface. The catch then leaves ocx unchanged, so while it is null every
				// wrapper call throws InvalidActiveXStateException.
				ocx = (MelreRa._MivolixFPControl) this.GetOcx();
			}
			catch(Exception) {}
		}

		public virtual void AttachOcx(object control)
		{
			// Attach a control object made outside AxHost (where AxHost cannot create the ActiveX
			// control) and connect its events to this wrapper.
			ocx = (MelreRa._MivolixFPControl) control;
			// Here the multicaster's FPError is attached directly to the control's event rather
			// than through a ConnectionPointCookie, so this path does not set cookie.
			eventMulticaster = new AxMivolixFPControlEventMulticaster(this);
			((MelreRa.__MivolixFPControl_Event) control).FPError += eventMulticaster.FPError;
		}

		#region MivolixFPControl Events

		internal void RaiseOnFPError(object sender, __MivolixFPControl_FPErrorEvent e)
		{
			// Handlers run synchronously inside the control's callback. With none subscribed, the
			// event object stays as created, so the control gets its own values back.
			if (fpErrorHandler != null)
			{
				fpErrorHandler(sender, e);
			}
		}
		#endregion

	}

	#region MivolixFPControl Delegates

	/// <summary>
	/// Its public mutable fields let a handler overwrite errorLevel or errorCode. The multicaster's
	/// FPError copies them back to the control after the handlers return.
	/// </summary>
	public class __MivolixFPControl_FPErrorEvent
	{
		public short errorLevel;
		public int errorCode;

		public __MivolixFPControl_FPErrorEvent(short errorLevel, int errorCode)
		{
			this.errorLevel = errorLevel;
			this.errorCode = errorCode;
		}
	}

	/// <summary>
	/// ClassInterfaceType.None stops a class interface from being generated, so COM sees this
	/// object only through the __MivolixFPControl interface it implements.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AxMivolixFPControlEventMulticaster : MelreRa.__MivolixFPControl
	{
		private AxMivolixFPControl parent;

		public AxMivolixFPControlEventMulticaster(AxMivolixFPControl parent)
		{
			this.parent = parent;			
		}

		/// <summary>
		/// Example: the control raises errorLevel 2 and errorCode 17, and a handler sets
		/// e.errorCode to 0. After RaiseOnFPError returns, the ref arguments hold 2 and 0, which is
		/// what the control reads back. parent is passed as sender, so handlers see the
		/// AxMivolixFPControl, not the COM object.
		/// </summary>
		public virtual void FPError(ref short errorLevel, ref int errorCode)
		{
			__MivolixFPControl_FPErrorEvent e = new __MivolixFPControl_FPErrorEvent(errorLevel, errorCode);
			parent.RaiseOnFPError(parent, e);
			errorLevel = e.errorLevel;
			errorCode = e.errorCode;
		}

	}

	/// <summary>
	/// The signature matches the call in RaiseOnFPError: sender is the wrapper control, and e
	/// carries the writable error values.
	/// </summary>
	public delegate void __MivolixFPControl_FPErrorEventHandler(object sender, __MivolixFPControl_FPErrorEvent e);

	#endregion
}
