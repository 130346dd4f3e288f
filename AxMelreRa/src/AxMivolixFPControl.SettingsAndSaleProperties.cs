#pragma warning disable 1591

namespace AxMelreRa {
    
    
    /// <summary>
    /// Gestione dello Stampante Fiscale Mivolix FP.
    /// </summary>
    [System.ComponentModel.DesignTimeVisible(true)]
    [System.ComponentModel.DefaultEvent("FPError")]
    [System.Windows.Forms.AxHost.ClsidAttribute("{0a454fd5-91a3-4aef-9fec-07ede1da4421}")]
    public partial class AxMivolixFPControl : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Typed interface to the hosted control. Every property below reads or writes through this
        /// field and keeps no copy of its own, so each access is a fresh call into the control.
        /// While the field is null, every member throws InvalidActiveXStateException. A caller
        /// never gets a default such as 0 or an empty string from an uncreated control.
        /// </summary>
        private MelreRa._MivolixFPControl ocx;
        
        private AxMivolixFPControlEventMulticaster eventMulticaster;
        
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        private __MivolixFPControl_FPErrorEventHandler fpErrorHandler;
        
        /// <summary>
        /// The CLSID handed to AxHost decides which COM object gets created. It has to stay the
        /// same GUID as the one in the ClsidAttribute on the class. If the two differ, the wrapper
        /// hosts another control or fails to create one.
        /// </summary>
        public AxMivolixFPControl() : 
                base("0a454fd5-91a3-4aef-9fec-07ede1da4421") {
        }
        
        /// <summary>
        /// Effettua l&apos;impostazione su tutti i parametri principali della stampante fiscale tramite
        /// una stringa. La stringa è composta da più parametri separati dal simbolo ";" . L&apos;impostazione
        /// avviene attraverso tag, ad esempio il tag "fp" per impostare il tipo di giornale su cui stampare
        /// la diagnostica della stampante fiscale. La sintassi è dunque stampafiscale.Settings = "fp=J2;....;....;"
        /// <para>Di seguito sono elencati i tag che possono essere impostati tramite setting.</para>
        /// <para><list type="bullet"><item>
        /// <description>fp (types of printer for journal print): J1|J2|NONE</description>
        /// </item><item>
        /// <description>pm (set dual precision): TRUE|FALSE</description>
        /// </item><item>
        /// <description>pq (quantity decimals): 0|2|3</description>
        /// </item><item>
        /// <description>sn (set scale number): numero generico (0,1,2,3,4,5,6,9)</description>
        /// </item><item>
        /// <description>oc (set restore operator change): TRUE | FALSE</description>
        /// </item><item>
        /// <description>as (set station to print): 0|1|2</description>
        /// </item><item>
        /// <description>dp (set '.' O ',' decimal point): TRUE | FALSE</description>
        /// </item><item>
        /// <description>em (set support decimal print): TRUE | FALSE</description>
        /// </item><item>
        /// <description>ru (set name units of measure): string</description>
        /// </item></list><list type="bullet"><item>
        /// <description>tl (set type of language): string</description>
        /// </item><item>
        /// <description>so (set function receive printer status): TRUE | FALSE</description>
        /// </item><item>
        /// <description>bt (set function operation printer default): TRUE | FALSE</description>
        /// </item><item>
        /// <description>pv (set position of decimals print for sell price): TRUE | FALSE</description>
        /// </item><item>
        /// <description>vt (set position of decimals print for value of ticket): TRUE | FALSE</description>
        /// </item><item>
        /// <description>co (set control open opr): TRUE | FALSE</description>
        /// </item><item>
        /// <description>rs (set restore undefined id of datecs): TRUE | FALSE</description>
        /// </item><item>
        /// <description>cl (set change language of printer): TRUE | FALSE</description>
        /// </item><item>
        /// <description>st (set station for datecs printer): 1|2|3 </description>
        /// </item></list></para>
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027139)]
        public virtual string Settings {
            // The DispId on this property, and on each property below, descends by one, from
            // 1745027139 here to 1745027082 on LastPerOpr. Each id ties the property to the
            // control's member with the same dispatch id, so the ids must stay matched to the
            // control.
            get {
                if ((ocx == null)) {
                    // The exception carries the property name and whether a get or a set failed,
                    // so the message alone shows which access came while the control was missing.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Settings", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The tag string comes back exactly as the control holds it. Nothing here splits
                // the "tag=value;" list, so callers must parse it themselves.
                return this.ocx.Settings;
            }
            // The string is passed on unchanged, with no check of tag names, values or ";"
            // separators; a malformed string reaches the control as written. Per the summary,
            // "fp=J2;pq=2;dp=TRUE;" sets the journal printer to J2, two quantity decimals and the
            // dp option in one assignment. The property is marked
            // DesignerSerializationVisibility.Hidden, so a value entered in the designer is not
            // written into InitializeComponent. It has to be assigned in code once the control
            // exists.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Settings", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Settings = value;
            }
        }
        
        /// <summary>
        /// Restituisce e setta il numero porta dalla quale è configurata la stampante fiscale.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027138)]
        public virtual short COMPORT {
            // The port number is a bare short with no range check in this wrapper, so any value,
            // including 0 or a negative number, is handed to the control.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("COMPORT", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.COMPORT;
            }
            // The new port goes straight to the control. Like Settings, it is hidden from designer
            // serialization and must be set at run time.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("COMPORT", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.COMPORT = value;
            }
        }
        
        /// <summary>
        /// Restituisce e impostà le impostazioni euro ad accessi multipli..
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027137)]
        public virtual MelreRa.enumEPS_EUROSETTINGS EuroSettings {
            // Typed as the control's own enum. A C# enum accepts any value of its underlying type,
            // so a value cast from an integer may be one the enum does not define.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EuroSettings", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EuroSettings;
            }
            // Assigned unchanged to the control, with no check that the value is a defined member
            // of enumEPS_EUROSETTINGS.
            set {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EuroSettings", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EuroSettings = value;
            }
        }
        
        /// <summary>
        /// Restituisce la composizione del <I>LastEERR</I>.<br />
        /// Indica il codice di ritorno che deriva dai due campi seguenti:<br />
        /// campo [<I>LastOP</I>] + campo [<I>LastOPCode</I>] <br />
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027136)]
        public virtual short LastEERR {
            // Per its summary, this value is built from LastOP and LastOPCode. The three are
            // separate getters and separate calls, so read them after the same operation if they
            // are to be compared. There is no setter, so assigning any Last... property does not
            // compile.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastEERR", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastEERR;
            }
        }
        
        /// <summary>
        /// Restituisce il Parametro che specifica a quale gruppo di codici di ritorno appartiene
        /// il codice restituito.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027135)]
        public virtual short LastOP {
            // The group that LastOPCode belongs to. Per the summaries, a code from LastOPCode is
            // only meaningful together with the group read here.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastOP", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastOP;
            }
        }
        
        /// <summary>
        /// Restituisce il codice derivato dall&apos;esito dell&apos;operazione eseguita.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027134)]
        public virtual short LastOPCode {
            // Meaningful only together with LastOP, which gives the group this code belongs to.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastOPCode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastOPCode;
            }
        }
        
        /// <summary>
        /// Restituisce il codice prodotto della vendita appena avvenuta.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027133)]
        public virtual string LastCodProd {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastCodProd", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastCodProd;
            }
        }
        
        /// <summary>
        /// Restituisce la quantità dell&apos;ultima vendita fatta.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027132)]
        public virtual float LastQta {
            // The quantity is a float, while the prices and amounts nearby are decimal. Combining
            // them needs an explicit cast, for example (decimal)LastQta * LastPre: 1.5 times 2.40
            // gives 3.60. A float cannot hold every decimal fraction exactly. Per the Settings
            // summary, the pq tag selects 0, 2 or 3 quantity decimals.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastQta", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastQta;
            }
        }
        
        /// <summary>
        /// Restituisce la tipologia di prezzo applicato alla vendita fatta.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
        public virtual short LastTipoPre {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastTipoPre", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastTipoPre;
            }
        }
        
        /// <summary>
        /// Restituisce il valore unitario del prodotto venduto.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027130)]
        public virtual decimal LastPre {
            // The unit price as a decimal, the type used for every money value in this class
            // except LastValoreValuta.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastPre", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastPre;
            }
        }
        
        /// <summary>
        /// Restituisce l&apos;importo venduto o pagato nell&apos;ultima transazione.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027129)]
        public virtual decimal LastImp {
            // Per its summary, this is the amount of either a sale or a payment. Check which
            // operation ran before treating it as a sale amount.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastImp", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastImp;
            }
        }
        
        /// <summary>
        /// Restituisce il controvalore nella valuta dell&apos;ultima operazione eseguita.<br />
        /// (è il prodotto tra il tasso di cambio, impostato nella stampante, e l&apos;importo)
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027128)]
        public virtual decimal LastImportoValuta {
            // The control computes this value, not the wrapper. Per the summary, it is the
            // exchange rate set in the printer times the amount: a rate of 1.10 on an amount of
            // 10.00 gives 11.00.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastImportoValuta", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastImportoValuta;
            }
        }
        
        /// <summary>
        /// Restituisce il reparto dell&apos;ultima vendita eseguita.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
        public virtual short LastRep {
            // Separate from LastNReparto, with its own DispId; neither is derived from the other
            // here.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastRep", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastRep;
            }
        }
        
        /// <summary>
        /// Restituisce il valore totalizzato nell&apos;ultima transazione.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027126)]
        public virtual decimal LastSubT {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastSubT", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastSubT;
            }
        }
        
        /// <summary>
        /// Restituisce la percentuale della transazione eseguita.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027125)]
        public virtual float LastPerc {
            // A percentage returned as float, like LastPercReparto, LastAliquota and LastPerOpr.
            // Applying it to a decimal amount needs an explicit conversion.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastPerc", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastPerc;
            }
        }
        
        /// <summary>
        /// Restituisce il totale fiscale nell&apos;ultima transazione eseguita.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027124)]
        public virtual decimal LastTotFisc {
            // The fiscal and non-fiscal totals and subtotals are four distinct getters. LastSubT
            // is a fifth value, the total of the last transaction per its summary.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastTotFisc", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastTotFisc;
            }
        }
        
        /// <summary>
        /// Restituisce il totale non fiscale nell&apos;ultima transazione eseguita.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027123)]
        public virtual decimal LastTotNFisc {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastTotNFisc", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastTotNFisc;
            }
        }
        
        /// <summary>
        /// Restituisce il valore del Giorno dall&apos;ultima data stampata.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027122)]
        public virtual short LastGG {
            // Day, month (LastMM), year (LastAA), hour (LastHH) and minute (LastMin) are five
            // separate getters and five separate calls. Read all five after the same operation
            // before combining them. new DateTime(year, month, day, hour, minute, 0) throws
            // ArgumentOutOfRangeException if any part is out of range, for example a month of 0.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastGG", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastGG;
            }
        }
        
        /// <summary>
        /// Restituisce il valore del Mese dall&apos;ultima data stampata.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027121)]
        public virtual short LastMM {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastMM", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastMM;
            }
        }
        
        /// <summary>
        /// Restituisce il parziale imponibile del reparto precedente.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027120)]
        public virtual decimal LastNettoPrecedente {
            // Per its summary, this refers to the department before the last one, not to the
            // department of the last sale.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNettoPrecedente", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastNettoPrecedente;
            }
        }
        
        /// <summary>
        /// Restituisce il valore dell&apos;Anno dell&apos;ultima data stampata.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027119)]
        public virtual short LastAA {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastAA", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastAA;
            }
        }
        
        /// <summary>
        /// Restituisce il valore dell&apos;Ora dell&apos;ultima data stampata.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027118)]
        public virtual short LastHH {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastHH", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastHH;
            }
        }
        
        /// <summary>
        /// Restituisce il valore dei Minuti dell&apos;ultima data stampata.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027117)]
        public virtual short LastMin {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastMin", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastMin;
            }
        }
        
        /// <summary>
        /// Restituisce la data interna della stampante fiscale prelevata
        /// dalla stampante.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027116)]
        public virtual System.DateTime LastDate {
            // Already a DateTime, taken from the printer's internal clock per the summary. It is a
            // separate value from the five date parts above and is not built from them here.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastDate", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastDate;
            }
        }
        
        /// <summary>
        /// Restituisce il numero di scontrino fiscale dell&apos;ultima data stampata.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027115)]
        public virtual int LastNumSF {
            // Receipt numbers are int, while the day's receipt count in LastNumTick is a short and
            // tops out at 32767.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNumSF", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastNumSF;
            }
        }
        
        /// <summary>
        /// Restituisce il numero di scontrino non fiscale dell&apos;ultima data stampata.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027114)]
        public virtual int LastNumSNF {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNumSNF", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastNumSNF;
            }
        }
        
        /// <summary>
        /// Restituisce il rimanente all&apos;ultima transazione eseguita.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027113)]
        public virtual decimal LastRim {
            // The remaining amount. It is distinct from LastRest, which per its summary is the
            // change given.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastRim", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastRim;
            }
        }
        
        /// <summary>
        /// Restituisce il resto all&apos;ultima transazione eseguita.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027112)]
        public virtual decimal LastRest {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastRest", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastRest;
            }
        }
        
        /// <summary>
        /// Restituisce il numero cassa che ha effettuato l&apos;ultima operazione.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027111)]
        public virtual short LastCC {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastCC", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastCC;
            }
        }
        
        /// <summary>
        /// Restituisce il numero di scontrini effettuati nella giornata nell&apos;ultima transazione.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027110)]
        public virtual short LastNumTick {
            // The day's ticket count as a short, so its largest possible value is 32767.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNumTick", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastNumTick;
            }
        }
        
        /// <summary>
        /// Restituisce il numero della valuta di pagamento corrente.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027109)]
        public virtual short LastNValuta {
            // Currency number as a short. Its description is in LastDescValuta and its value in
            // LastValoreValuta.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNValuta", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastNValuta;
            }
        }
        
        /// <summary>
        /// Restituisce il sotto totale fiscale nell&apos;ultima transazione eseguita.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027108)]
        public virtual decimal LastSubTotFisc {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastSubTotFisc", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastSubTotFisc;
            }
        }
        
        /// <summary>
        /// Restituisce il sotto totale non fiscale nell&apos;ultima transazione eseguita.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027107)]
        public virtual decimal LastSubTotNFisc {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastSubTotNFisc", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastSubTotNFisc;
            }
        }
        
        /// <summary>
        /// Restituisce il numero di reparto dell&apos;ultima vendita eseguita.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027106)]
        public virtual short LastNReparto {
            // The department number of the last sale, kept apart from LastRep and LastDescReparto.
            // Each is read with its own call.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNReparto", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastNReparto;
            }
        }
        
        /// <summary>
        /// Restituisce la descrizione del reparto dell&apos;ultima vendita.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027105)]
        public virtual string LastDescReparto {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastDescReparto", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastDescReparto;
            }
        }
        
        /// <summary>
        /// Restituisce il prezzo1 del del ticket appena emesso.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027104)]
        public virtual decimal LastPrezzo1 {
            // Prezzo1, Prezzo2 and Prezzo3 are three independent decimal getters for the ticket
            // just issued. None is computed from another here.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastPrezzo1", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastPrezzo1;
            }
        }
        
        /// <summary>
        /// Restituisce il prezzo2 del ticket appena emesso.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
        public virtual decimal LastPrezzo2 {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastPrezzo2", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastPrezzo2;
            }
        }
        
        /// <summary>
        /// Restituisce il prezzo3 del ticket appena emesso.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
        public virtual decimal LastPrezzo3 {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastPrezzo3", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastPrezzo3;
            }
        }
        
        /// <summary>
        /// Restituisce il numero item dell&apos;ultima vendita eseguita.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027101)]
        public virtual short LastItem {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastItem", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastItem;
            }
        }
        
        /// <summary>
        /// Restituisce il numero della tassa del reparto dell&apos;ultima vendita.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
        public virtual short LastNTassaRep {
            // The tax number of the department. LastNTassa below is the tax number of the product,
            // and the two can be read separately.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNTassaRep", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastNTassaRep;
            }
        }
        
        /// <summary>
        /// Restituisce il limite di vendita del prodotto venduto.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
        public virtual decimal LastLimite {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastLimite", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastLimite;
            }
        }
        
        /// <summary>
        /// Restituisce il gruppo di stampa del prodotto venduto.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
        public virtual short LastGruppoStampa {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastGruppoStampa", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastGruppoStampa;
            }
        }
        
        /// <summary>
        /// Restituisce il super gruppo merceologico del prodotto venduto.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
        public virtual short LastSuperGruppoMerceologico {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastSuperGruppoMerceologico", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastSuperGruppoMerceologico;
            }
        }
        
        /// <summary>
        /// Restituisce l&apos;unità di misura per ft del prodotto venduto.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
        public virtual string LastUMFattura {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastUMFattura", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastUMFattura;
            }
        }
        
        /// <summary>
        /// Restituisce il numero della tassa del prodotto venduto.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
        public virtual short LastNTassa {
            // The tax number of the product sold, as opposed to LastNTassaRep, which belongs to
            // the department.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNTassa", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastNTassa;
            }
        }
        
        /// <summary>
        /// Restituisce l&apos;Aliquota della Tassa del reparto dell&apos;ultima vendita.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
        public virtual float LastAliquota {
            // The department tax rate as a float. Convert it explicitly before using it with
            // decimal amounts.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastAliquota", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastAliquota;
            }
        }
        
        /// <summary>
        /// Restituisce il valore percentuale con il quale il prezzo dei prodotti è legato ai reparti
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
        public virtual float LastPercReparto {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastPercReparto", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastPercReparto;
            }
        }
        
        /// <summary>
        /// Restituisce il numero di CartaCC del ticket appena emesso.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
        public virtual short LastNCartaCC {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNCartaCC", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastNCartaCC;
            }
        }
        
        /// <summary>
        /// Restituisce la descrizione di Carta C/C del ticket appena emesso.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
        public virtual string LastDescCartaCC {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastDescCartaCC", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastDescCartaCC;
            }
        }
        
        /// <summary>
        /// Restituisce il numero di Tipo del ticket appena emesso.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        public virtual short LastNTipoTicket {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNTipoTicket", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastNTipoTicket;
            }
        }
        
        /// <summary>
        /// Restituisce la descrizione del Tipo del ticket appena emesso.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        public virtual string LastDescTicket {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastDescTicket", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastDescTicket;
            }
        }
        
        /// <summary>
        /// Restituisce il valore del ticket appena emesso.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        public virtual decimal LastValoreTicket {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastValoreTicket", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastValoreTicket;
            }
        }
        
        /// <summary>
        /// Restituisce la descrizione della valuta di pagamento corrente.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        public virtual string LastDescValuta {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastDescValuta", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastDescValuta;
            }
        }
        
        /// <summary>
        /// Restituisce il valore della valuta di pagamento corrente.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        public virtual double LastValoreValuta {
            // The only double in this class. An explicit (decimal) conversion throws
            // OverflowException for NaN, infinity, or a magnitude beyond decimal's range.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastValoreValuta", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastValoreValuta;
            }
        }
        
        /// <summary>
        /// Restituisce il numero dell&apos;operatore dell&apos;ultimo ticket.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        public virtual short LastNumeroOperatore {
            // Per the summaries, the operator number refers to the last ticket, while LastDescOpr
            // and LastCodOprSegr refer to the last request. The three are not guaranteed to
            // describe the same operation.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNumeroOperatore", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastNumeroOperatore;
            }
        }
        
        /// <summary>
        /// Restituisce la descrizione operatore dell&apos;ultima richiesta.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        public virtual string LastDescOpr {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastDescOpr", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastDescOpr;
            }
        }
        
        /// <summary>
        /// Restituisce il codice dell&apos;operatore segretario dell&apos;ultima richiesta.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        public virtual short LastCodOprSegr {
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastCodOprSegr", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastCodOprSegr;
            }
        }
        
        /// <summary>
        /// Restituisce la percentuale di rimodulazione applicata all&apos;operatore dell&apos;ultimo ticket.
        /// </summary>
        /// <remarks>Auto-generated property.</remarks>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        public virtual float LastPerOpr {
            // The remodulation percentage for the operator of the last ticket, as a float. Convert
            // it explicitly before applying it to decimal amounts.
            get {
                if ((ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastPerOpr", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastPerOpr;
            }
        }
    }
}
#pragma warning restore 1591
