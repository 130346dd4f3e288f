/*
 * Declares the COM event contract of the fiscal printer control and the enum types that its
 * interface's signatures use. __MivolixFPControl is the sink with FPError.
 * __MivolixFPControl_Event carries the same callback as a .NET event, and its ComEventInterface
 * attribute pairs it with the sink interface and a provider type.
 */
namespace MelreRa {
    
    
    /// <summary>The control's event interface: a sink that implements it receives FPError.</summary>
    public interface __MivolixFPControl {
        
        /// <summary>
        /// Both arguments are by reference, with the same types (short level, int code) as the
        /// parameters of _MivolixFPControl.GetLastErrorDescription, so a handler can pass them
        /// straight to it.
        /// </summary>
        void FPError(ref short errorLevel, ref int errorCode);
    }
    
    /// <summary>The control's events as .NET events; __MivolixFPControl_EventProvider connects them to a COM control.</summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(__MivolixFPControl), typeof(__MivolixFPControl_EventProvider))]
    public interface __MivolixFPControl_Event {
        
        event __MivolixFPControl_FPErrorEventHandler FPError;
    }
    
    /// <summary>
    /// Because the parameters are ref, a handler can write to errorLevel and errorCode, and the
    /// raiser sees those values once the handler returns.
    /// </summary>
    public delegate void __MivolixFPControl_FPErrorEventHandler(ref short errorLevel, ref int errorCode);
    
    /// <summary>
    /// None of these enums names a member, so each value is written as a cast from an integer and
    /// defaults to 0. Each of these types appears in at least one _MivolixFPControl signature.
    /// </summary>
    public enum enumEPS_ADDITIONAL_FISCAL_DOCUMENT_HEADER_LOCATION { }
    public enum enumEPS_ALIGNLIGHT { }
    public enum enumEPS_COMM_MODALITY { }
    public enum enumEPS_EUROSETTINGS { }
    public enum enumEPS_OPERATING_MODE { }
    public enum enumEPS_PAPER { }
    public enum enumEPS_PERIODO { }
    public enum enumEPS_PROMO_TYPE { }
    public enum enumPAYMENT_TYPE { }
    public enum enumSubRim { }
    public enum enumTipoStampaVisSubTotale { }
    public enum enumTipologiaRichiestaDGFE { }
    public enum enumTipologiaScontrinoDGFE { }
    public enum enum_EPS_DGFE_REPORT { }
    public enum enum_EPS_DISPLAY_ALIGNMENT { }
    public enum enum_EPS_FM_REPORT { }
    public enum enum_EPS_MAINTENANCE_COUNTER { }
    public enum enum_EPS_MEMORY_DUMP { }
    public enum enum_EPS_REPORT { }
}
