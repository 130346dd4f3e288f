#pragma warning disable 1591

namespace AxMelreRa {
    
    
    public partial class AxMivolixFPControl : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// The dispatch id ties LastNumFlag to the COM member with the same id, so it must match
        /// the control's type information. Hidden keeps the Windows Forms designer from writing
        /// this property into InitializeComponent, so it is only ever read at run time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short LastNumFlag {
            // The property has a getter only, so assigning to it does not compile. Being virtual,
            // a derived wrapper can override the forward.
            get {
                // The guard comes before any use of ocx, because forwarding through a null
                // reference would fail with a NullReferenceException instead of the AxHost
                // exception that names the member.
                if ((this.ocx == null)) {
                    // For example, reading LastNumFlag while ocx is null throws with the name
                    // "LastNumFlag" and ActiveXInvokeKind.PropertyGet. The string is literal, so
                    // renaming the property also means updating it.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNumFlag", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The short comes back exactly as ocx reports it. No range check or default
                // applies, and no copy is kept for the next read.
                return this.ocx.LastNumFlag;
            }
        }
        
        /// <summary>
        /// LastFlag repeats the read-only pattern under its own dispatch id. The id and the name
        /// string in the exception are both specific to this member, so a copied block needs both
        /// changed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short LastFlag {
            get {
                if ((this.ocx == null)) {
                    // Only a null ocx is tested here; any non-null reference is forwarded to
                    // without further checks.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastFlag", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // If the COM property call itself fails, that exception reaches the caller
                // unchanged, because nothing in this getter catches it.
                return this.ocx.LastFlag;
            }
        }
        
        /// <summary>
        /// LastNumConf is a read-only short. Its value can be anything from -32768 to 32767,
        /// whatever the control reports.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short LastNumConf {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNumConf", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Two reads in a row each cross to the control, so they return whatever ocx holds
                // at each moment rather than one snapshot.
                return this.ocx.LastNumConf;
            }
        }
        
        /// <summary>
        /// LastConf, like every property here, is hidden from designer serialization, so a form
        /// cannot preset it in design view.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short LastConf {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastConf", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The returned value is not cached on the wrapper; the next read of LastConf
                // queries ocx again.
                return this.ocx.LastConf;
            }
        }
        
        /// <summary>
        /// LastNumRiga is a read-only short forwarded under its own dispatch id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short LastNumRiga {
            get {
                // Before ocx is available, this throws with the name "LastNumRiga" and
                // PropertyGet, so the error says which member was read too early.
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNumRiga", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastNumRiga;
            }
        }
        
        /// <summary>
        /// LastTipoStampa is a read-only short; the wrapper attaches no meaning to its values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short LastTipoStampa {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastTipoStampa", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The value is passed through untouched, so any interpretation belongs to the
                // caller.
                return this.ocx.LastTipoStampa;
            }
        }
        
        /// <summary>
        /// LastMatrFisc is an int, not a short like the members around it, so values above 32767
        /// pass through unchanged. LastMatrFiscExtended further down returns the same kind of name
        /// as a string instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int LastMatrFisc {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastMatrFisc", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // A caller that needs text must format this int itself. For example, 1234 becomes
                // "1234", with no padding added here.
                return this.ocx.LastMatrFisc;
            }
        }
        
        /// <summary>
        /// Major, Minor and Revision are three separate read-only shorts, each fetched by its own
        /// call to ocx.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short Major {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Major", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // A caller that wants a combined string, such as building "1.2.3" from 1, 2 and 3,
                // must read all three itself. Nothing here joins them or guarantees they come from
                // one instant.
                return this.ocx.Major;
            }
        }
        
        /// <summary>
        /// Minor uses the same guard and forward as Major, with its own dispatch id and its own
        /// name in the exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short Minor {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Minor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Minor;
            }
        }
        
        /// <summary>
        /// Revision is the last of the three read-only shorts; reading it does not read Major or
        /// Minor.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short Revision {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Revision", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Revision;
            }
        }
        
        /// <summary>
        /// LastNContanteDesc is a read-only short whose dispatch id is not adjacent to the members
        /// above. Each attribute value must simply match the control, not follow any sequence.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027267)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short LastNContanteDesc {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNContanteDesc", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The short is forwarded as reported, with no lookup against LastDescContante
                // below.
                return this.ocx.LastNContanteDesc;
            }
        }
        
        /// <summary>
        /// LastDescContante returns a string reference from the control, passed on without trimming
        /// or substitution.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027342)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string LastDescContante {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastDescContante", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Callers must handle whatever ocx returns, including null or an empty string,
                // because this getter does not replace either.
                return this.ocx.LastDescContante;
            }
        }
        
        /// <summary>
        /// LastNumFatt is a read-only short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027341)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short LastNumFatt {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNumFatt", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastNumFatt;
            }
        }
        
        /// <summary>
        /// LastNRigheFatt and LastNRigheBiancheFatt are separate reads; no relation between their
        /// values is checked here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027340)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short LastNRigheFatt {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNRigheFatt", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The returned count is not compared with LastNumFatt or any other member.
                return this.ocx.LastNRigheFatt;
            }
        }
        
        /// <summary>
        /// LastNRigheBiancheFatt is another read-only short under its own dispatch id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027339)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short LastNRigheBiancheFatt {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNRigheBiancheFatt", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastNRigheBiancheFatt;
            }
        }
        
        /// <summary>
        /// LastStampaIntestazione is the first bool here. The wrapper returns the control's bool
        /// directly, with no three-state or null form.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027338)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool LastStampaIntestazione {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastStampaIntestazione", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // True or false reaches the caller exactly as ocx reports it.
                return this.ocx.LastStampaIntestazione;
            }
        }
        
        /// <summary>
        /// LastDescEsenzione is a read-only string, returned the same way as LastDescContante.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027337)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string LastDescEsenzione {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastDescEsenzione", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastDescEsenzione;
            }
        }
        
        /// <summary>
        /// LastNum is an int, so unlike the short counters above it can go past 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027336)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int LastNum {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNum", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // A caller narrowing this to short must range-check first. In an unchecked
                // context, 40000 cast to short becomes -25536.
                return this.ocx.LastNum;
            }
        }
        
        /// <summary>
        /// LastParametroDaLeggere is a read-only short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027335)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short LastParametroDaLeggere {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastParametroDaLeggere", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Writing to this name is not possible through the wrapper; any value has to come
                // from ocx.
                return this.ocx.LastParametroDaLeggere;
            }
        }
        
        /// <summary>
        /// LastDatoLetto is a read-only short forwarded under its own dispatch id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027334)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short LastDatoLetto {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastDatoLetto", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastDatoLetto;
            }
        }
        
        /// <summary>
        /// LastTotalePezziLetti is an int. It and the members below belong to one block of dispatch
        /// ids, but each one is still read with its own call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027333)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int LastTotalePezziLetti {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastTotalePezziLetti", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastTotalePezziLetti;
            }
        }
        
        /// <summary>
        /// LastTotaleImportiLetti is a decimal, which keeps base-ten digits exact. For example,
        /// 0.10 plus 0.20 sums to exactly 0.30 in caller arithmetic, where double would not.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027332)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual decimal LastTotaleImportiLetti {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastTotaleImportiLetti", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The decimal is returned as ocx reports it, with no rounding here.
                return this.ocx.LastTotaleImportiLetti;
            }
        }
        
        /// <summary>
        /// LastTotaleConteggiLetti is a read-only int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027331)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int LastTotaleConteggiLetti {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastTotaleConteggiLetti", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastTotaleConteggiLetti;
            }
        }
        
        /// <summary>
        /// LastImponibileLetto is another decimal, read with its own call rather than derived from
        /// LastTotaleImportiLetti.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027330)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual decimal LastImponibileLetto {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastImponibileLetto", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastImponibileLetto;
            }
        }
        
        /// <summary>
        /// LastTotalePezziRepartoLetti is a double, while LastTotalePezziLetti is an int. Code that
        /// combines them must convert explicitly, and casting a double such as 2.7 to int truncates
        /// it to 2.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027329)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual double LastTotalePezziRepartoLetti {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastTotalePezziRepartoLetti", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The double is forwarded unchanged, so NaN or infinity, if ocx reports one,
                // reaches the caller as is.
                return this.ocx.LastTotalePezziRepartoLetti;
            }
        }
        
        /// <summary>
        /// LastModel is a read-only string; callers should expect null or empty as possible
        /// results, since nothing here substitutes a value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027469)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string LastModel {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastModel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastModel;
            }
        }
        
        /// <summary>
        /// LastOEM is a read-only string forwarded under its own dispatch id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027468)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string LastOEM {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastOEM", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastOEM;
            }
        }
        
        /// <summary>
        /// LastMatrFiscExtended returns a string, while LastMatrFisc above returns an int. Code
        /// switching between the two has to convert, and the string keeps any leading zeros the
        /// control supplies.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027467)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string LastMatrFiscExtended {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastMatrFiscExtended", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastMatrFiscExtended;
            }
        }
        
        /// <summary>
        /// LastTotAC is a read-only bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027466)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool LastTotAC {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastTotAC", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastTotAC;
            }
        }
        
        /// <summary>
        /// LastCPUsw and LastMFsw are two independent read-only strings, each fetched by its own
        /// call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027465)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string LastCPUsw {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastCPUsw", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastCPUsw;
            }
        }
        
        /// <summary>
        /// LastMFsw is the second of the pair; reading it does not refresh LastCPUsw.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027464)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string LastMFsw {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastMFsw", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastMFsw;
            }
        }
        
        /// <summary>
        /// LastState is returned as a string, not a number, so callers compare it as text.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027463)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string LastState {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastState", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastState;
            }
        }
        
        /// <summary>
        /// LastNS and LastNR are separate read-only ints.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027462)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int LastNS {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNS", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastNS;
            }
        }
        
        /// <summary>
        /// LastNR is read on its own call, so it and LastNS may reflect different moments if the
        /// control changes between the reads.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027461)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int LastNR {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNR", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastNR;
            }
        }
        
        /// <summary>
        /// LastDGFE is a string. The related-looking LastDGFEState, LastDGFEUtil and LastDGFENum
        /// further down are separate shorts with their own dispatch ids.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027460)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string LastDGFE {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastDGFE", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastDGFE;
            }
        }
        
        /// <summary>
        /// Retry is the first read-write member here: both the getter and the setter forward to
        /// ocx.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027459)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool Retry {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Retry", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Retry;
            }
            // The setter repeats the null guard but reports ActiveXInvokeKind.PropertySet, so the
            // exception shows that an assignment, not a read, came too early.
            set {
                if ((this.ocx == null)) {
                    // A value assigned while ocx is null is not stored anywhere. Setting Retry to
                    // true at that point throws and must be repeated once the control exists.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Retry", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The assignment goes straight to the control. A later read of Retry returns what
                // ocx then reports, not a copy held by this wrapper.
                this.ocx.Retry = value;
            }
        }
        
        /// <summary>
        /// OCXBusy is read-only. Checking it and then calling another member are two separate calls
        /// to ocx, so this wrapper makes no single step of the two.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027560)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool OCXBusy {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OCXBusy", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OCXBusy;
            }
        }
        
        /// <summary>
        /// TimeoutOP is read-write. Both accessors share the guard, each naming "TimeoutOP" with
        /// its own invoke kind.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027559)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short TimeoutOP {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TimeoutOP", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TimeoutOP;
            }
            // The setter forwards any short, including zero and negative values; no range check
            // happens here.
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TimeoutOP", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Whatever the control does with the value, this wrapper neither echoes it nor
                // keeps it.
                this.ocx.TimeoutOP = value;
            }
        }
        
        /// <summary>
        /// TimeoutACK has the same get-and-set pattern as TimeoutOP under a different dispatch id,
        /// so setting one does not touch the other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027558)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short TimeoutACK {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TimeoutACK", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TimeoutACK;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TimeoutACK", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The assigned short is passed through unchanged; out-of-range handling, if any,
                // is up to ocx.
                this.ocx.TimeoutACK = value;
            }
        }
        
        /// <summary>
        /// LastTimeoutOP is a different dispatch member from TimeoutOP and is read-only. Writing
        /// TimeoutOP does not go through this getter, and nothing here makes the two equal.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027557)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short LastTimeoutOP {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastTimeoutOP", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastTimeoutOP;
            }
        }
        
        /// <summary>
        /// LastTimeoutACK is likewise a separate read-only short, distinct from the writable
        /// TimeoutACK.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027556)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short LastTimeoutACK {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastTimeoutACK", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastTimeoutACK;
            }
        }
        
        /// <summary>
        /// ExtendedLicenseGraphic is a read-write string. The value is forwarded as given, with no
        /// format check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027568)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string ExtendedLicenseGraphic {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExtendedLicenseGraphic", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ExtendedLicenseGraphic;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExtendedLicenseGraphic", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // An assigned null or empty string is passed to ocx as is; this setter does not
                // replace or reject it.
                this.ocx.ExtendedLicenseGraphic = value;
            }
        }
        
        /// <summary>
        /// ExtendedLicenseTicketing follows the same read-write string pattern, with its own
        /// dispatch id and its own exception name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027567)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string ExtendedLicenseTicketing {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExtendedLicenseTicketing", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ExtendedLicenseTicketing;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExtendedLicenseTicketing", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // As with the other setters, the value is forwarded only when ocx exists and is
                // never buffered for later.
                this.ocx.ExtendedLicenseTicketing = value;
            }
        }
        
        /// <summary>
        /// LastGranTotale is a read-only decimal, so caller sums keep exact decimal digits.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027566)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual decimal LastGranTotale {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastGranTotale", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastGranTotale;
            }
        }
        
        /// <summary>
        /// LastNumAzzeramenti is an int, so it is not limited to 32767 the way the short members
        /// are.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027565)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int LastNumAzzeramenti {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNumAzzeramenti", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastNumAzzeramenti;
            }
        }
        
        /// <summary>
        /// LastDGFEState, LastDGFEUtil and LastDGFENum are three independent read-only shorts, each
        /// queried with its own call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027564)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short LastDGFEState {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastDGFEState", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastDGFEState;
            }
        }
        
        /// <summary>
        /// LastDGFEUtil is forwarded as reported; it is not checked against LastDGFENum.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027563)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short LastDGFEUtil {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastDGFEUtil", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastDGFEUtil;
            }
        }
        
        /// <summary>
        /// LastDGFENum is the last of the three shorts; a consistent set needs all three read in
        /// sequence by the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027562)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short LastDGFENum {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastDGFENum", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastDGFENum;
            }
        }
        
        /// <summary>
        /// LastIsPaymentLightGlobal is a read-only bool passed straight through.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027561)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool LastIsPaymentLightGlobal {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastIsPaymentLightGlobal", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastIsPaymentLightGlobal;
            }
        }
        
        /// <summary>
        /// LastDescrRigaIntestazione is a read-only string under a dispatch id from a separate
        /// block.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027661)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string LastDescrRigaIntestazione {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastDescrRigaIntestazione", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastDescrRigaIntestazione;
            }
        }
        
        /// <summary>
        /// LastCodPLU is a short. It and the members that follow each fetch one value, and no
        /// method here reads them together.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027770)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short LastCodPLU {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastCodPLU", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The code is returned as a short, so any value above 32767 could not be
                // represented by this property.
                return this.ocx.LastCodPLU;
            }
        }
        
        /// <summary>
        /// LastDescPLU is a read-only string, returned untrimmed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027769)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string LastDescPLU {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastDescPLU", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastDescPLU;
            }
        }
        
        /// <summary>
        /// LastPrice1PLU, LastPrice2PLU and LastPrice3PLU are separate decimals. Reading one does
        /// not fetch the others.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027768)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual decimal LastPrice1PLU {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastPrice1PLU", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastPrice1PLU;
            }
        }
        
        /// <summary>
        /// LastPrice2PLU forwards its own dispatch member and is not derived from LastPrice1PLU.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027767)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual decimal LastPrice2PLU {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastPrice2PLU", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastPrice2PLU;
            }
        }
        
        /// <summary>
        /// LastPrice3PLU completes the three prices; each is read on its own call to ocx.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027766)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual decimal LastPrice3PLU {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastPrice3PLU", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastPrice3PLU;
            }
        }
        
        /// <summary>
        /// LastNRepPLU is a read-only short forwarded unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027765)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short LastNRepPLU {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastNRepPLU", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LastNRepPLU;
            }
        }
        
        /// <summary>
        /// LastBarcodePLU is a string, so any leading zeros the control returns survive. For
        /// example, "0012" stays four characters, where a numeric type would drop the zeros.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027764)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string LastBarcodePLU {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastBarcodePLU", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Like every getter here, it forwards ocx's current value with no caching.
                return this.ocx.LastBarcodePLU;
            }
        }
    }
}
#pragma warning restore 1591
