/*
 * Bridges FPError events from a COM object to .NET delegates. The provider wraps the object's
 * IConnectionPointContainer and looks up the event connection point only when the first handler is
 * added. Each added handler gets its own sink helper, which is passed to Advise and keeps the
 * cookie Advise returns. The sink's FPError passes both ref arguments to its delegate, so a
 * handler's changes reach the caller. Removing the last handler, or calling Dispose, unadvises and
 * releases the connection point, so the next add looks it up again.
 */
namespace MelreRa {
    
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class __MivolixFPControl_SinkHelper : __MivolixFPControl {
        
        /// <summary>
        /// Set by the provider only after Advise has returned, so an event that arrives before that
        /// is dropped by FPError's null check.
        /// </summary>
        public __MivolixFPControl_FPErrorEventHandler m_FPErrorDelegate;
        
        /// <summary>
        /// Cookie returned by Advise; Unadvise needs it to detach this sink.
        /// </summary>
        public int m_dwCookie = 0;
        
        internal __MivolixFPControl_SinkHelper() {
            m_dwCookie = 0;
            m_FPErrorDelegate = null;
        }
        
        public void FPError(ref short errorLevel, ref int errorCode) {
            if ((m_FPErrorDelegate != null)) {
                m_FPErrorDelegate(ref errorLevel, ref errorCode);
            }
        }
    }
}
namespace MelreRa {
    
    
    internal sealed partial class __MivolixFPControl_EventProvider : __MivolixFPControl_Event, System.IDisposable {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Sinks in the order they were added; it is null before the first add and after the last
        /// removal or Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            System.Guid eventInterfaceId = new System.Guid(new byte[] {
                        7,
                        87,
                        79,
                        79,
                        205,
                        219,
                        205,
                        76,
                        158,
                        16,
                        151,
                        64,
                        123,
                        236,
                        182,
                        169});
            m_ConnectionPointContainer.FindConnectionPoint(ref eventInterfaceId, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            // The list is recreated together with the connection point, which is why Init runs
            // only while m_ConnectionPoint is null.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_FPError(__MivolixFPControl_FPErrorEventHandler handler) {
            // Locks on the provider itself so that adds and removes cannot interleave over the
            // list and the connection point.
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                __MivolixFPControl_SinkHelper helper = new __MivolixFPControl_SinkHelper();
                int adviseCookie = 0;
                m_ConnectionPoint.Advise(helper, out adviseCookie);
                helper.m_dwCookie = adviseCookie;
                helper.m_FPErrorDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_FPError(__MivolixFPControl_FPErrorEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    int helperIndex = 0;
                    if ((0 < helperCount)) {
                        do {
                            // The search starts at the front and removes only the first sink whose
                            // delegate equals the handler, so a handler added twice must be
                            // removed twice.
                            __MivolixFPControl_SinkHelper helper = ((__MivolixFPControl_SinkHelper)(m_aEventSinkHelpers[helperIndex]));
                            if ((((helper.m_FPErrorDelegate != null) 
                                        && helper.m_FPErrorDelegate.Equals(handler)) 
                                        == true)) {
                                m_aEventSinkHelpers.RemoveAt(helperIndex);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // helperCount is the count before the removal, so a value above 1
                                // means other sinks remain and the connection point is kept.
                                if ((helperCount > 1)) {
                                    break;
                                }
                                // The last sink is gone, so the connection point is released and
                                // nulled and the next add runs Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            helperIndex = (helperIndex + 1);
                        }
                        while ((helperIndex < helperCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Explicit implementation of the event interface that routes += and -= to add_FPError and
        /// remove_FPError.
        /// </summary>
        event __MivolixFPControl_FPErrorEventHandler __MivolixFPControl_Event.FPError { add { add_FPError(value); } remove { remove_FPError(value); } }
        
        public __MivolixFPControl_EventProvider(object container) {
            // The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer.
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        public void Dispose() {
            // Does nothing if no handler was ever added or all were removed; otherwise every
            // remaining sink is unadvised before the release.
            if ((m_ConnectionPoint != null)) { foreach (__MivolixFPControl_SinkHelper helper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(helper.m_dwCookie); System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint); m_ConnectionPoint = null; m_aEventSinkHelpers = null; }
            System.GC.SuppressFinalize(this);
        }
    }
}
