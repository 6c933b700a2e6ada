/*
 * DIPPR is an Entity Framework entity object for the DIPPR entity type of the OriginalDBModel
 * model. It holds a long key MaterialID, a non-nullable int CAS, a nullable Caption string and a
 * long run of nullable double and short values, plus two relationship-backed navigation
 * properties. Every scalar setter runs the same five steps in order: the OnXChanging partial hook,
 * ReportPropertyChanging, a store through StructuralObject.SetValidValue, ReportPropertyChanged,
 * then the OnXChanged hook, so the change tracker and PropertyChanging/PropertyChanged listeners
 * see each assignment. Only the MaterialID setter skips an assignment of the value it already
 * holds. CompositionMaterials and Material keep no fields of their own and read and write through
 * the entity's RelationshipManager. CreateDIPPR fills the two non-nullable scalars and leaves
 * everything else unset.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DB
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [global::System.Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="DIPPR")]
    public partial class DIPPR : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DIPPR object.
        /// </summary>
        /// <param name="materialID">Initial value of the MaterialID property.</param>
        /// <param name="cAS">Initial value of the CAS property.</param>
        public static DIPPR CreateDIPPR(global::System.Int64 materialID, global::System.Int32 cAS)
        {
            // The implicit parameterless constructor leaves the object detached, with _MaterialID
            // and _CAS at 0, Caption and every Nullable field null, and both relationships empty
            // until a query, a context or a caller fills them.
            DIPPR dIPPR = new DIPPR();
            // This assignment goes through the MaterialID setter, so that setter's equality guard
            // applies. CreateDIPPR(0, 5) leaves MaterialID at its default 0 without running the
            // hooks or the change reports, while CreateDIPPR(7, 5) runs them once.
            dIPPR.MaterialID = materialID;
            // CAS has no guard, so this line always runs OnCASChanging, both reports and
            // OnCASChanged, even when cAS is 0 and so matches the default.
            dIPPR.CAS = cAS;
            // Only the two non-nullable scalars are set here; Caption and every nullable property
            // stay null until assigned.
            return dIPPR;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 MaterialID
        {
            // Reads the backing field only. The value is whatever was last assigned through the
            // setter or placed there when a query materialized the entity.
            get
            {
                return _MaterialID;
            }
            set
            {
                // Equality guard, used by this key property alone. With MaterialID at 42,
                // assigning 42 again returns at once with no hooks and no change report, while
                // assigning 43 runs the five steps below in order.
                if (_MaterialID != value)
                {
                    // Called while _MaterialID still holds the old key, so an implementation can
                    // compare old and new, or throw to stop the change before anything is
                    // reported.
                    OnMaterialIDChanging(value);
                    // Reported before the write so the change tracker and PropertyChanging
                    // listeners act while the old key is still readable. An exception thrown here
                    // leaves _MaterialID unchanged.
                    ReportPropertyChanging("MaterialID");
                    // For a long, SetValidValue hands the value back unchanged. No range check is
                    // made, so 0 or a negative key is stored as given.
                    _MaterialID = StructuralObject.SetValidValue(value);
                    // Reported after the write, so a PropertyChanged handler that reads MaterialID
                    // sees the new key.
                    ReportPropertyChanged("MaterialID");
                    // Runs last, so an implementation sees the stored key after every notification
                    // has gone out.
                    OnMaterialIDChanged();
                }
            }
        }
        /// <summary>
        /// Key backing field. It is 0 in a new instance, which is why the guard above skips an
        /// assignment of 0 to a fresh object.
        /// </summary>
        private global::System.Int64 _MaterialID;
        /// <summary>
        /// Partial method with no body here. Unless some declaration of this partial class
        /// implements it, the call has no effect and its argument is not evaluated.
        /// </summary>
        partial void OnMaterialIDChanging(global::System.Int64 value);
        /// <summary>
        /// The after-change hook follows the same rule: with no implementing declaration, calling
        /// it does nothing.
        /// </summary>
        partial void OnMaterialIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CAS
        {
            // Plain read with no conversion, so a DIPPR built by CreateDIPPR returns the cAS it
            // was given.
            get
            {
                return _CAS;
            }
            set
            {
                // Unlike MaterialID, this setter has no equality guard. Setting CAS from 50 to 50
                // still runs both hooks and both reports, so listeners are notified even though
                // the value did not change.
                OnCASChanging(value);
                ReportPropertyChanging("CAS");
                // The int passes through SetValidValue unchanged. IsNullable=false on the
                // attribute matches the non-nullable int type, so CAS can never hold null.
                _CAS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CAS");
                OnCASChanged();
            }
        }
        /// <summary>
        /// Backing field, 0 until set. CreateDIPPR sets it right after MaterialID.
        /// </summary>
        private global::System.Int32 _CAS;
        partial void OnCASChanging(global::System.Int32 value);
        partial void OnCASChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Caption
        {
            get
            {
                // Returns the stored reference, which is null for any DIPPR whose Caption was
                // never assigned or was loaded as null.
                return _Caption;
            }
            set
            {
                // OnCaptionChanging receives the new string, possibly null, before any report is
                // made.
                OnCaptionChanging(value);
                ReportPropertyChanging("Caption");
                // The true argument declares the string nullable, so null is stored. With false,
                // SetValidValue would throw a ConstraintException on null instead.
                _Caption = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Caption");
                OnCaptionChanged();
            }
        }
        /// <summary>
        /// String backing field. CreateDIPPR never assigns it, so it starts as null.
        /// </summary>
        private global::System.String _Caption;
        partial void OnCaptionChanging(global::System.String value);
        partial void OnCaptionChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> MW
        {
            get
            {
                // Returns the nullable field as is. Reading MW.Value while it is null throws
                // InvalidOperationException, so callers test HasValue or use GetValueOrDefault.
                return _MW;
            }
            set
            {
                // Like every scalar setter except MaterialID's, this one has no equality guard.
                // Assigning MW = 18.0 twice runs OnMWChanging, both reports and OnMWChanged twice.
                OnMWChanging(value);
                ReportPropertyChanging("MW");
                // A Nullable<double> passes through SetValidValue unchanged. Null is allowed and
                // no sign or range check is made, so a negative value is stored as given.
                _MW = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MW");
                OnMWChanged();
            }
        }
        /// <summary>
        /// Null in a new instance. HasValue stays false until MW is assigned or a query fills it.
        /// </summary>
        private Nullable<global::System.Double> _MW;
        partial void OnMWChanging(Nullable<global::System.Double> value);
        partial void OnMWChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Tc
        {
            get
            {
                return _Tc;
            }
            set
            {
                // An int converts implicitly, so Tc = 300 stores 300.0. Assigning null clears the
                // value and still reports the change.
                OnTcChanging(value);
                ReportPropertyChanging("Tc");
                _Tc = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Tc");
                OnTcChanged();
            }
        }
        /// <summary>
        /// Lifted comparisons treat null specially: while _Tc is null, both Tc &gt; 0 and Tc &lt;=
        /// 0 are false, so range checks on Tc must test HasValue first.
        /// </summary>
        private Nullable<global::System.Double> _Tc;
        partial void OnTcChanging(Nullable<global::System.Double> value);
        partial void OnTcChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Pc
        {
            get
            {
                return _Pc;
            }
            set
            {
                // OnPcChanging runs while _Pc still holds the old value. If an implementation
                // throws, neither report is made and the field keeps its value.
                OnPcChanging(value);
                ReportPropertyChanging("Pc");
                _Pc = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Pc");
                OnPcChanged();
            }
        }
        /// <summary>
        /// Arithmetic on the property carries null through: with Pc null, Pc * 2 is null rather
        /// than 0, while Pc.GetValueOrDefault() gives 0.
        /// </summary>
        private Nullable<global::System.Double> _Pc;
        partial void OnPcChanging(Nullable<global::System.Double> value);
        partial void OnPcChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Vc
        {
            get
            {
                return _Vc;
            }
            set
            {
                // Notification comes in two phases around the write. A PropertyChanging handler
                // that reads Vc sees the old value, and a PropertyChanged handler sees the new
                // one.
                OnVcChanging(value);
                ReportPropertyChanging("Vc");
                _Vc = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Vc");
                OnVcChanged();
            }
        }
        /// <summary>
        /// Backing field for Vc. Nothing in this class derives it from any other property.
        /// </summary>
        private Nullable<global::System.Double> _Vc;
        partial void OnVcChanging(Nullable<global::System.Double> value);
        partial void OnVcChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> HC
        {
            get
            {
                return _HC;
            }
            set
            {
                // The reports name the member as the string "HC". That string must stay equal to
                // the property name, because the tracker and listeners identify the changed member
                // by it.
                OnHCChanging(value);
                ReportPropertyChanging("HC");
                _HC = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HC");
                OnHCChanged();
            }
        }
        /// <summary>
        /// Null until assigned. A DIPPR can carry HC without MW or any other double, since no
        /// setter here reads another field.
        /// </summary>
        private Nullable<global::System.Double> _HC;
        partial void OnHCChanging(Nullable<global::System.Double> value);
        partial void OnHCChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CCF
        {
            get
            {
                return _CCF;
            }
            set
            {
                // Setting CCF touches only _CCF. No other property, hook or relationship is
                // updated by this setter.
                OnCCFChanging(value);
                ReportPropertyChanging("CCF");
                _CCF = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CCF");
                OnCCFChanged();
            }
        }
        /// <summary>
        /// The DataMember attribute on CCF makes DataContract serialization write this value, null
        /// included.
        /// </summary>
        private Nullable<global::System.Double> _CCF;
        partial void OnCCFChanging(Nullable<global::System.Double> value);
        partial void OnCCFChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> MP
        {
            get
            {
                return _MP;
            }
            set
            {
                // double.NaN is accepted and reported like any other value. Because NaN compares
                // unequal to itself, a later test MP == MP is false when MP holds NaN.
                OnMPChanging(value);
                ReportPropertyChanging("MP");
                _MP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MP");
                OnMPChanged();
            }
        }
        /// <summary>
        /// Backing field for MP, null by default and changed only by the setter above.
        /// </summary>
        private Nullable<global::System.Double> _MP;
        partial void OnMPChanging(Nullable<global::System.Double> value);
        partial void OnMPChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TPT
        {
            get
            {
                return _TPT;
            }
            set
            {
                // TPT and TPP are separate fields with separate hooks. Setting one never reports a
                // change for the other, so code that needs both to change must assign both.
                OnTPTChanging(value);
                ReportPropertyChanging("TPT");
                _TPT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TPT");
                OnTPTChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for TPT, independent of _TPP.
        /// </summary>
        private Nullable<global::System.Double> _TPT;
        partial void OnTPTChanging(Nullable<global::System.Double> value);
        partial void OnTPTChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> TPP
        {
            get
            {
                return _TPP;
            }
            set
            {
                // As with TPT, the new value is stored without comparing it to the old one, so
                // setting TPP to its current value still raises both change events.
                OnTPPChanging(value);
                ReportPropertyChanging("TPP");
                _TPP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TPP");
                OnTPPChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for TPP, null until assigned.
        /// </summary>
        private Nullable<global::System.Double> _TPP;
        partial void OnTPPChanging(Nullable<global::System.Double> value);
        partial void OnTPPChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> BP
        {
            get
            {
                return _BP;
            }
            set
            {
                // The changing report has to come before the store so the tracker can capture the
                // old BP first. Writing the field before that report would lose the old value for
                // tracking.
                OnBPChanging(value);
                ReportPropertyChanging("BP");
                _BP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BP");
                OnBPChanged();
            }
        }
        /// <summary>
        /// Null in a fresh instance. Use GetValueOrDefault or a HasValue test to avoid the
        /// exception from .Value.
        /// </summary>
        private Nullable<global::System.Double> _BP;
        partial void OnBPChanging(Nullable<global::System.Double> value);
        partial void OnBPChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> LMV
        {
            get
            {
                return _LMV;
            }
            set
            {
                // Nothing ties LMV to any other value: LMV = -1.5 is stored and reported without
                // complaint, because SetValidValue checks no range for doubles.
                OnLMVChanging(value);
                ReportPropertyChanging("LMV");
                _LMV = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LMV");
                OnLMVChanged();
            }
        }
        /// <summary>
        /// Nullable backing field. IsNullable=true on the EdmScalarProperty attribute matches this
        /// type, so null is a legal model value.
        /// </summary>
        private Nullable<global::System.Double> _LMV;
        partial void OnLMVChanging(Nullable<global::System.Double> value);
        partial void OnLMVChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> EF
        {
            get
            {
                return _EF;
            }
            set
            {
                // An implementation of OnEFChanging must not assign EF itself. That would re-enter
                // this setter before the field is written, and with no equality guard the
                // recursion would not end.
                OnEFChanging(value);
                ReportPropertyChanging("EF");
                _EF = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EF");
                OnEFChanged();
            }
        }
        /// <summary>
        /// Backing field for EF, read only by the getter above.
        /// </summary>
        private Nullable<global::System.Double> _EF;
        partial void OnEFChanging(Nullable<global::System.Double> value);
        partial void OnEFChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> FGE
        {
            get
            {
                return _FGE;
            }
            set
            {
                // If OnFGEChanged throws, the exception reaches the caller after _FGE is already
                // stored and both reports have gone out, so the new value stays in place.
                OnFGEChanging(value);
                ReportPropertyChanging("FGE");
                _FGE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FGE");
                OnFGEChanged();
            }
        }
        /// <summary>
        /// Backing field for FGE, null until assigned.
        /// </summary>
        private Nullable<global::System.Double> _FGE;
        partial void OnFGEChanging(Nullable<global::System.Double> value);
        partial void OnFGEChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> AE
        {
            get
            {
                return _AE;
            }
            set
            {
                // On a detached DIPPR the two reports still raise PropertyChanging and
                // PropertyChanged. Recording the change for saving happens only once a context
                // tracks the entity.
                OnAEChanging(value);
                ReportPropertyChanging("AE");
                _AE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AE");
                OnAEChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for AE, holding whatever the setter last stored.
        /// </summary>
        private Nullable<global::System.Double> _AE;
        partial void OnAEChanging(Nullable<global::System.Double> value);
        partial void OnAEChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> FE
        {
            get
            {
                return _FE;
            }
            set
            {
                // Listeners such as data bindings can refresh on the PropertyChanged event named
                // "FE", since the report fires after _FE already holds the new value.
                OnFEChanging(value);
                ReportPropertyChanging("FE");
                _FE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FE");
                OnFEChanged();
            }
        }
        /// <summary>
        /// Backing field for FE, null in a new instance.
        /// </summary>
        private Nullable<global::System.Double> _FE;
        partial void OnFEChanging(Nullable<global::System.Double> value);
        partial void OnFEChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> AF
        {
            get
            {
                return _AF;
            }
            set
            {
                // Null and 0.0 are distinct here. AF = 0.0 makes HasValue true, while AF = null
                // makes it false, and both assignments are reported as changes.
                OnAFChanging(value);
                ReportPropertyChanging("AF");
                _AF = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AF");
                OnAFChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for AF.
        /// </summary>
        private Nullable<global::System.Double> _AF;
        partial void OnAFChanging(Nullable<global::System.Double> value);
        partial void OnAFChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> GR
        {
            get
            {
                return _GR;
            }
            set
            {
                // The setter keeps no copy of the previous GR. Restoring a value means assigning
                // it again, which is reported as another change.
                OnGRChanging(value);
                ReportPropertyChanging("GR");
                _GR = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GR");
                OnGRChanged();
            }
        }
        /// <summary>
        /// Backing field for GR, null until assigned.
        /// </summary>
        private Nullable<global::System.Double> _GR;
        partial void OnGRChanging(Nullable<global::System.Double> value);
        partial void OnGRChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> SP
        {
            get
            {
                return _SP;
            }
            set
            {
                // Copying a nullable copies its null too: SP = MW leaves SP null when MW is null,
                // and the change is still reported for SP.
                OnSPChanging(value);
                ReportPropertyChanging("SP");
                _SP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SP");
                OnSPChanged();
            }
        }
        /// <summary>
        /// Backing field for SP, null by default.
        /// </summary>
        private Nullable<global::System.Double> _SP;
        partial void OnSPChanging(Nullable<global::System.Double> value);
        partial void OnSPChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> DM
        {
            get
            {
                return _DM;
            }
            set
            {
                // DM ?? 0 yields 0 while DM is unset. The field itself keeps null, so a saved
                // DIPPR keeps the value absent rather than zero.
                OnDMChanging(value);
                ReportPropertyChanging("DM");
                _DM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DM");
                OnDMChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for DM.
        /// </summary>
        private Nullable<global::System.Double> _DM;
        partial void OnDMChanging(Nullable<global::System.Double> value);
        partial void OnDMChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> VDWRV
        {
            get
            {
                return _VDWRV;
            }
            set
            {
                // VDWRV and VDWA below are stored independently. Neither setter reads or updates
                // the other.
                OnVDWRVChanging(value);
                ReportPropertyChanging("VDWRV");
                _VDWRV = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VDWRV");
                OnVDWRVChanged();
            }
        }
        /// <summary>
        /// Backing field for VDWRV, null until assigned.
        /// </summary>
        private Nullable<global::System.Double> _VDWRV;
        partial void OnVDWRVChanging(Nullable<global::System.Double> value);
        partial void OnVDWRVChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> VDWA
        {
            get
            {
                return _VDWA;
            }
            set
            {
                // Same sequence as VDWRV: the hook sees the proposed value first, then the
                // changing report, the store, the changed report and the after hook.
                OnVDWAChanging(value);
                ReportPropertyChanging("VDWA");
                _VDWA = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VDWA");
                OnVDWAChanged();
            }
        }
        /// <summary>
        /// Backing field for VDWA, independent of _VDWRV.
        /// </summary>
        private Nullable<global::System.Double> _VDWA;
        partial void OnVDWAChanging(Nullable<global::System.Double> value);
        partial void OnVDWAChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> RI
        {
            get
            {
                return _RI;
            }
            set
            {
                // OnRIChanging receives a Nullable<double>, so an implementation has to handle a
                // null value as well as a number.
                OnRIChanging(value);
                ReportPropertyChanging("RI");
                _RI = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RI");
                OnRIChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for RI.
        /// </summary>
        private Nullable<global::System.Double> _RI;
        partial void OnRIChanging(Nullable<global::System.Double> value);
        partial void OnRIChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> FP
        {
            get
            {
                return _FP;
            }
            set
            {
                // Assigning FP reports the change whether or not the value differs; a tracked
                // entity then includes FP among its changed properties.
                OnFPChanging(value);
                ReportPropertyChanging("FP");
                _FP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FP");
                OnFPChanged();
            }
        }
        /// <summary>
        /// Backing field for FP, null until assigned.
        /// </summary>
        private Nullable<global::System.Double> _FP;
        partial void OnFPChanging(Nullable<global::System.Double> value);
        partial void OnFPChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> LFL
        {
            get
            {
                return _LFL;
            }
            set
            {
                // LFL and LFLT are separate members. Setting LFL neither reads nor changes LFLT,
                // and nothing in this class enforces any relation between them.
                OnLFLChanging(value);
                ReportPropertyChanging("LFL");
                _LFL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LFL");
                OnLFLChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for LFL.
        /// </summary>
        private Nullable<global::System.Double> _LFL;
        partial void OnLFLChanging(Nullable<global::System.Double> value);
        partial void OnLFLChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> LFLT
        {
            get
            {
                return _LFLT;
            }
            set
            {
                // Like LFL, the value is stored as given; assigning null clears it and still
                // raises both events.
                OnLFLTChanging(value);
                ReportPropertyChanging("LFLT");
                _LFLT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LFLT");
                OnLFLTChanged();
            }
        }
        /// <summary>
        /// Backing field for LFLT, independent of _LFL.
        /// </summary>
        private Nullable<global::System.Double> _LFLT;
        partial void OnLFLTChanging(Nullable<global::System.Double> value);
        partial void OnLFLTChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> UFL
        {
            get
            {
                return _UFL;
            }
            set
            {
                // UFL is stored with no comparison against LFL or any other field. Any ordering
                // between such values has to be checked by the caller or in the partial hooks.
                OnUFLChanging(value);
                ReportPropertyChanging("UFL");
                _UFL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UFL");
                OnUFLChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for UFL.
        /// </summary>
        private Nullable<global::System.Double> _UFL;
        partial void OnUFLChanging(Nullable<global::System.Double> value);
        partial void OnUFLChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> UFLT
        {
            get
            {
                return _UFLT;
            }
            set
            {
                // Setting UFLT reports only "UFLT"; listeners on UFL get nothing.
                OnUFLTChanging(value);
                ReportPropertyChanging("UFLT");
                _UFLT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UFLT");
                OnUFLTChanged();
            }
        }
        /// <summary>
        /// Backing field for UFLT, null until assigned.
        /// </summary>
        private Nullable<global::System.Double> _UFLT;
        partial void OnUFLTChanging(Nullable<global::System.Double> value);
        partial void OnUFLTChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> AIT
        {
            get
            {
                return _AIT;
            }
            set
            {
                // No unit conversion or rounding happens on the way in. AIT = 500.25 is stored as
                // 500.25.
                OnAITChanging(value);
                ReportPropertyChanging("AIT");
                _AIT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AIT");
                OnAITChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for AIT.
        /// </summary>
        private Nullable<global::System.Double> _AIT;
        partial void OnAITChanging(Nullable<global::System.Double> value);
        partial void OnAITChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CC
        {
            get
            {
                return _CC;
            }
            set
            {
                // As with every double here, the setter accepts any value, including infinities
                // and NaN, because SetValidValue does no range check.
                OnCCChanging(value);
                ReportPropertyChanging("CC");
                _CC = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CC");
                OnCCChanged();
            }
        }
        /// <summary>
        /// Backing field for CC, null by default.
        /// </summary>
        private Nullable<global::System.Double> _CC;
        partial void OnCCChanging(Nullable<global::System.Double> value);
        partial void OnCCChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CA
        {
            get
            {
                return _CA;
            }
            set
            {
                // CA closes the run of standalone doubles. The members that follow come in groups
                // sharing a prefix, each led by a short that ends in Eq.
                OnCAChanging(value);
                ReportPropertyChanging("CA");
                _CA = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CA");
                OnCAChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for CA.
        /// </summary>
        private Nullable<global::System.Double> _CA;
        partial void OnCAChanging(Nullable<global::System.Double> value);
        partial void OnCAChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> SDEq
        {
            get
            {
                return _SDEq;
            }
            set
            {
                // SDEq is a short?. An int outside -32768..32767 needs an explicit cast, which
                // wraps in an unchecked context: (short)40000 stores -25536. In a checked context
                // the cast throws OverflowException.
                OnSDEqChanging(value);
                ReportPropertyChanging("SDEq");
                // The Nullable<short> overload passes the value through unchanged. Null is allowed
                // and clears SDEq.
                _SDEq = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SDEq");
                OnSDEqChanged();
            }
        }
        /// <summary>
        /// Backing field for SDEq. It is declared ahead of SDa–SDe, though no setter in the group
        /// reads another member.
        /// </summary>
        private Nullable<global::System.Int16> _SDEq;
        partial void OnSDEqChanging(Nullable<global::System.Int16> value);
        partial void OnSDEqChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> SDa
        {
            get
            {
                return _SDa;
            }
            set
            {
                // SDa is set on its own. Neither SDEq nor the other SD doubles are read or
                // changed, so the group's members can be assigned in any order.
                OnSDaChanging(value);
                ReportPropertyChanging("SDa");
                _SDa = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SDa");
                OnSDaChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for SDa.
        /// </summary>
        private Nullable<global::System.Double> _SDa;
        partial void OnSDaChanging(Nullable<global::System.Double> value);
        partial void OnSDaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> SDb
        {
            get
            {
                return _SDb;
            }
            set
            {
                // Assigning SDb reports "SDb" alone, even when the whole group is being filled
                // together.
                OnSDbChanging(value);
                ReportPropertyChanging("SDb");
                _SDb = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SDb");
                OnSDbChanged();
            }
        }
        /// <summary>
        /// Backing field for SDb, null until assigned.
        /// </summary>
        private Nullable<global::System.Double> _SDb;
        partial void OnSDbChanging(Nullable<global::System.Double> value);
        partial void OnSDbChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> SDc
        {
            get
            {
                return _SDc;
            }
            set
            {
                // No equality guard: writing the same SDc twice raises both change events twice.
                OnSDcChanging(value);
                ReportPropertyChanging("SDc");
                _SDc = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SDc");
                OnSDcChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for SDc.
        /// </summary>
        private Nullable<global::System.Double> _SDc;
        partial void OnSDcChanging(Nullable<global::System.Double> value);
        partial void OnSDcChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> SDd
        {
            get
            {
                return _SDd;
            }
            set
            {
                // SDd accepts any double, or null to clear it.
                OnSDdChanging(value);
                ReportPropertyChanging("SDd");
                _SDd = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SDd");
                OnSDdChanged();
            }
        }
        /// <summary>
        /// Backing field for SDd.
        /// </summary>
        private Nullable<global::System.Double> _SDd;
        partial void OnSDdChanging(Nullable<global::System.Double> value);
        partial void OnSDdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> SDe
        {
            get
            {
                return _SDe;
            }
            set
            {
                // SDe is the last double of the SD group. Like the others, it is stored unchanged
                // by SetValidValue.
                OnSDeChanging(value);
                ReportPropertyChanging("SDe");
                _SDe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SDe");
                OnSDeChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for SDe.
        /// </summary>
        private Nullable<global::System.Double> _SDe;
        partial void OnSDeChanging(Nullable<global::System.Double> value);
        partial void OnSDeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> LDEq
        {
            get
            {
                return _LDEq;
            }
            set
            {
                // A literal within short range converts implicitly, so LDEq = 5 compiles, while an
                // int variable needs a cast such as LDEq = (short)n.
                OnLDEqChanging(value);
                ReportPropertyChanging("LDEq");
                // Stored unchanged. The short? type caps the value at 32767 before it reaches this
                // line.
                _LDEq = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LDEq");
                OnLDEqChanged();
            }
        }
        /// <summary>
        /// Backing field for LDEq, null until assigned.
        /// </summary>
        private Nullable<global::System.Int16> _LDEq;
        partial void OnLDEqChanging(Nullable<global::System.Int16> value);
        partial void OnLDEqChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> LDa
        {
            get
            {
                return _LDa;
            }
            set
            {
                // LDa is stored independently of LDEq and the other LD doubles.
                OnLDaChanging(value);
                ReportPropertyChanging("LDa");
                _LDa = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LDa");
                OnLDaChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for LDa.
        /// </summary>
        private Nullable<global::System.Double> _LDa;
        partial void OnLDaChanging(Nullable<global::System.Double> value);
        partial void OnLDaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> LDb
        {
            get
            {
                return _LDb;
            }
            set
            {
                // LDb = null clears the value and still raises both events.
                OnLDbChanging(value);
                ReportPropertyChanging("LDb");
                _LDb = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LDb");
                OnLDbChanged();
            }
        }
        /// <summary>
        /// Backing field for LDb.
        /// </summary>
        private Nullable<global::System.Double> _LDb;
        partial void OnLDbChanging(Nullable<global::System.Double> value);
        partial void OnLDbChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> LDc
        {
            get
            {
                return _LDc;
            }
            set
            {
                // Any double is stored for LDc; nothing compares it with the neighbouring members.
                OnLDcChanging(value);
                ReportPropertyChanging("LDc");
                _LDc = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LDc");
                OnLDcChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for LDc.
        /// </summary>
        private Nullable<global::System.Double> _LDc;
        partial void OnLDcChanging(Nullable<global::System.Double> value);
        partial void OnLDcChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> LDd
        {
            get
            {
                return _LDd;
            }
            set
            {
                // OnLDdChanging sees the old LDd in the field and the new one as its argument.
                OnLDdChanging(value);
                ReportPropertyChanging("LDd");
                _LDd = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LDd");
                OnLDdChanged();
            }
        }
        /// <summary>
        /// Backing field for LDd, null by default.
        /// </summary>
        private Nullable<global::System.Double> _LDd;
        partial void OnLDdChanging(Nullable<global::System.Double> value);
        partial void OnLDdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> LDe
        {
            get
            {
                return _LDe;
            }
            set
            {
                // The last LD double, set with the same five steps as the rest.
                OnLDeChanging(value);
                ReportPropertyChanging("LDe");
                _LDe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LDe");
                OnLDeChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for LDe.
        /// </summary>
        private Nullable<global::System.Double> _LDe;
        partial void OnLDeChanging(Nullable<global::System.Double> value);
        partial void OnLDeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> VPEq
        {
            get
            {
                return _VPEq;
            }
            set
            {
                // VPEq == 100 promotes both sides to int? and evaluates to false while VPEq is
                // null, never to an exception.
                OnVPEqChanging(value);
                ReportPropertyChanging("VPEq");
                // The short? value is stored as given, with no check on which values are allowed.
                _VPEq = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VPEq");
                OnVPEqChanged();
            }
        }
        /// <summary>
        /// Backing field for VPEq, null until assigned.
        /// </summary>
        private Nullable<global::System.Int16> _VPEq;
        partial void OnVPEqChanging(Nullable<global::System.Int16> value);
        partial void OnVPEqChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> VPa
        {
            get
            {
                return _VPa;
            }
            set
            {
                // VPa is stored on its own. Assigning it does not touch VPEq or the other VP
                // doubles.
                OnVPaChanging(value);
                ReportPropertyChanging("VPa");
                _VPa = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VPa");
                OnVPaChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for VPa.
        /// </summary>
        private Nullable<global::System.Double> _VPa;
        partial void OnVPaChanging(Nullable<global::System.Double> value);
        partial void OnVPaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> VPb
        {
            get
            {
                return _VPb;
            }
            set
            {
                // VPb passes through SetValidValue unchanged, so null and negative values are both
                // accepted.
                OnVPbChanging(value);
                ReportPropertyChanging("VPb");
                _VPb = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VPb");
                OnVPbChanged();
            }
        }
        /// <summary>
        /// Backing field for VPb.
        /// </summary>
        private Nullable<global::System.Double> _VPb;
        partial void OnVPbChanging(Nullable<global::System.Double> value);
        partial void OnVPbChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> VPc
        {
            get
            {
                return _VPc;
            }
            set
            {
                // Reassigning VPc with its current value still fires both events, since only
                // MaterialID has a guard.
                OnVPcChanging(value);
                ReportPropertyChanging("VPc");
                _VPc = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VPc");
                OnVPcChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for VPc.
        /// </summary>
        private Nullable<global::System.Double> _VPc;
        partial void OnVPcChanging(Nullable<global::System.Double> value);
        partial void OnVPcChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> VPd
        {
            get
            {
                return _VPd;
            }
            set
            {
                // VPd is reported under its own name only.
                OnVPdChanging(value);
                ReportPropertyChanging("VPd");
                _VPd = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VPd");
                OnVPdChanged();
            }
        }
        /// <summary>
        /// Backing field for VPd, null by default.
        /// </summary>
        private Nullable<global::System.Double> _VPd;
        partial void OnVPdChanging(Nullable<global::System.Double> value);
        partial void OnVPdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> VPe
        {
            get
            {
                return _VPe;
            }
            set
            {
                // VPe ends the VP group and follows the same pattern as its neighbours.
                OnVPeChanging(value);
                ReportPropertyChanging("VPe");
                _VPe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VPe");
                OnVPeChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for VPe.
        /// </summary>
        private Nullable<global::System.Double> _VPe;
        partial void OnVPeChanging(Nullable<global::System.Double> value);
        partial void OnVPeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> HVEq
        {
            get
            {
                return _HVEq;
            }
            set
            {
                // Adding to a short? yields an int?: HVEq + 1 has type int?, so storing it back
                // needs an explicit cast to short?.
                OnHVEqChanging(value);
                ReportPropertyChanging("HVEq");
                // The value is stored without a range or membership check.
                _HVEq = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HVEq");
                OnHVEqChanged();
            }
        }
        /// <summary>
        /// Backing field for HVEq, null until assigned.
        /// </summary>
        private Nullable<global::System.Int16> _HVEq;
        partial void OnHVEqChanging(Nullable<global::System.Int16> value);
        partial void OnHVEqChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> HVa
        {
            get
            {
                return _HVa;
            }
            set
            {
                // HVa is set independently of HVEq and the other HV members.
                OnHVaChanging(value);
                ReportPropertyChanging("HVa");
                _HVa = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HVa");
                OnHVaChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for HVa.
        /// </summary>
        private Nullable<global::System.Double> _HVa;
        partial void OnHVaChanging(Nullable<global::System.Double> value);
        partial void OnHVaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> HVb
        {
            get
            {
                return _HVb;
            }
            set
            {
                // HVb = null clears it, and both change reports still fire.
                OnHVbChanging(value);
                ReportPropertyChanging("HVb");
                _HVb = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HVb");
                OnHVbChanged();
            }
        }
        /// <summary>
        /// Backing field for HVb.
        /// </summary>
        private Nullable<global::System.Double> _HVb;
        partial void OnHVbChanging(Nullable<global::System.Double> value);
        partial void OnHVbChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> HVc
        {
            get
            {
                return _HVc;
            }
            set
            {
                // No comparison with the old value, so a repeated HVc assignment is still
                // reported.
                OnHVcChanging(value);
                ReportPropertyChanging("HVc");
                _HVc = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HVc");
                OnHVcChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for HVc.
        /// </summary>
        private Nullable<global::System.Double> _HVc;
        partial void OnHVcChanging(Nullable<global::System.Double> value);
        partial void OnHVcChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> HVd
        {
            get
            {
                return _HVd;
            }
            set
            {
                // HVd accepts any double, infinities and NaN included.
                OnHVdChanging(value);
                ReportPropertyChanging("HVd");
                _HVd = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HVd");
                OnHVdChanged();
            }
        }
        /// <summary>
        /// Backing field for HVd.
        /// </summary>
        private Nullable<global::System.Double> _HVd;
        partial void OnHVdChanging(Nullable<global::System.Double> value);
        partial void OnHVdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> HVe
        {
            get
            {
                return _HVe;
            }
            set
            {
                // HVe, the last HV double, follows the same steps as the rest of the group.
                OnHVeChanging(value);
                ReportPropertyChanging("HVe");
                _HVe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HVe");
                OnHVeChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for HVe.
        /// </summary>
        private Nullable<global::System.Double> _HVe;
        partial void OnHVeChanging(Nullable<global::System.Double> value);
        partial void OnHVeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> CpSEq
        {
            get
            {
                return _CpSEq;
            }
            set
            {
                // CpSEq heads a group whose doubles are CpSa, CpSb, CpSc, CpSe and CpSv, unlike
                // the a–e set of the other groups. Code that builds member names from letters has
                // to follow this set.
                OnCpSEqChanging(value);
                ReportPropertyChanging("CpSEq");
                // The short? is stored unchanged; null clears CpSEq.
                _CpSEq = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CpSEq");
                OnCpSEqChanged();
            }
        }
        /// <summary>
        /// Backing field for CpSEq, null until assigned.
        /// </summary>
        private Nullable<global::System.Int16> _CpSEq;
        partial void OnCpSEqChanging(Nullable<global::System.Int16> value);
        partial void OnCpSEqChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CpSa
        {
            get
            {
                return _CpSa;
            }
            set
            {
                // CpSa is stored on its own, without reading CpSEq or any other CpS member.
                OnCpSaChanging(value);
                ReportPropertyChanging("CpSa");
                _CpSa = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CpSa");
                OnCpSaChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for CpSa.
        /// </summary>
        private Nullable<global::System.Double> _CpSa;
        partial void OnCpSaChanging(Nullable<global::System.Double> value);
        partial void OnCpSaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CpSb
        {
            get
            {
                return _CpSb;
            }
            set
            {
                // Assigning CpSb reports only "CpSb".
                OnCpSbChanging(value);
                ReportPropertyChanging("CpSb");
                _CpSb = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CpSb");
                OnCpSbChanged();
            }
        }
        /// <summary>
        /// Backing field for CpSb.
        /// </summary>
        private Nullable<global::System.Double> _CpSb;
        partial void OnCpSbChanging(Nullable<global::System.Double> value);
        partial void OnCpSbChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CpSc
        {
            get
            {
                return _CpSc;
            }
            set
            {
                // No equality guard, so a repeated CpSc value still raises both events.
                OnCpScChanging(value);
                ReportPropertyChanging("CpSc");
                _CpSc = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CpSc");
                OnCpScChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for CpSc.
        /// </summary>
        private Nullable<global::System.Double> _CpSc;
        partial void OnCpScChanging(Nullable<global::System.Double> value);
        partial void OnCpScChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CpSe
        {
            get
            {
                return _CpSe;
            }
            set
            {
                // CpSe is declared right after CpSc in this group, and its setter is the same
                // five-step sequence.
                OnCpSeChanging(value);
                ReportPropertyChanging("CpSe");
                _CpSe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CpSe");
                OnCpSeChanged();
            }
        }
        /// <summary>
        /// Backing field for CpSe, null by default.
        /// </summary>
        private Nullable<global::System.Double> _CpSe;
        partial void OnCpSeChanging(Nullable<global::System.Double> value);
        partial void OnCpSeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CpSv
        {
            get
            {
                return _CpSv;
            }
            set
            {
                // CpSv is the last member of the CpS group and the only one with the suffix v. It
                // is stored through SetValidValue like the rest.
                OnCpSvChanging(value);
                ReportPropertyChanging("CpSv");
                _CpSv = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CpSv");
                OnCpSvChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for CpSv.
        /// </summary>
        private Nullable<global::System.Double> _CpSv;
        partial void OnCpSvChanging(Nullable<global::System.Double> value);
        partial void OnCpSvChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> CpLEq
        {
            get
            {
                return _CpLEq;
            }
            set
            {
                // CpLEq is a short?. Casting an int beyond 32767 wraps in an unchecked context,
                // for example (short)32768 becomes -32768.
                OnCpLEqChanging(value);
                ReportPropertyChanging("CpLEq");
                // Stored as given. Null is accepted because the property is nullable.
                _CpLEq = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CpLEq");
                OnCpLEqChanged();
            }
        }
        /// <summary>
        /// Backing field for CpLEq, null until assigned.
        /// </summary>
        private Nullable<global::System.Int16> _CpLEq;
        partial void OnCpLEqChanging(Nullable<global::System.Int16> value);
        partial void OnCpLEqChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CpLa
        {
            get
            {
                return _CpLa;
            }
            set
            {
                // CpLa is independent of CpLEq and the other CpL doubles.
                OnCpLaChanging(value);
                ReportPropertyChanging("CpLa");
                _CpLa = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CpLa");
                OnCpLaChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for CpLa.
        /// </summary>
        private Nullable<global::System.Double> _CpLa;
        partial void OnCpLaChanging(Nullable<global::System.Double> value);
        partial void OnCpLaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CpLb
        {
            get
            {
                return _CpLb;
            }
            set
            {
                // CpLb = null clears the value and reports the change.
                OnCpLbChanging(value);
                ReportPropertyChanging("CpLb");
                _CpLb = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CpLb");
                OnCpLbChanged();
            }
        }
        /// <summary>
        /// Backing field for CpLb.
        /// </summary>
        private Nullable<global::System.Double> _CpLb;
        partial void OnCpLbChanging(Nullable<global::System.Double> value);
        partial void OnCpLbChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CpLc
        {
            get
            {
                return _CpLc;
            }
            set
            {
                // CpLc accepts any double without a range check.
                OnCpLcChanging(value);
                ReportPropertyChanging("CpLc");
                _CpLc = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CpLc");
                OnCpLcChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for CpLc.
        /// </summary>
        private Nullable<global::System.Double> _CpLc;
        partial void OnCpLcChanging(Nullable<global::System.Double> value);
        partial void OnCpLcChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CpLd
        {
            get
            {
                return _CpLd;
            }
            set
            {
                // The changing hook sees the proposed CpLd while the field still holds the old
                // one.
                OnCpLdChanging(value);
                ReportPropertyChanging("CpLd");
                _CpLd = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CpLd");
                OnCpLdChanged();
            }
        }
        /// <summary>
        /// Backing field for CpLd.
        /// </summary>
        private Nullable<global::System.Double> _CpLd;
        partial void OnCpLdChanging(Nullable<global::System.Double> value);
        partial void OnCpLdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CpLe
        {
            get
            {
                return _CpLe;
            }
            set
            {
                // CpLe ends the CpL group, which uses the a–e set of letters.
                OnCpLeChanging(value);
                ReportPropertyChanging("CpLe");
                _CpLe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CpLe");
                OnCpLeChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for CpLe.
        /// </summary>
        private Nullable<global::System.Double> _CpLe;
        partial void OnCpLeChanging(Nullable<global::System.Double> value);
        partial void OnCpLeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> CpVEq
        {
            get
            {
                return _CpVEq;
            }
            set
            {
                // CpVEq is stored without a check on allowed values. A null CpVEq compares unequal
                // to every number.
                OnCpVEqChanging(value);
                ReportPropertyChanging("CpVEq");
                // The Nullable<short> overload of SetValidValue passes the value through.
                _CpVEq = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CpVEq");
                OnCpVEqChanged();
            }
        }
        /// <summary>
        /// Backing field for CpVEq, null by default.
        /// </summary>
        private Nullable<global::System.Int16> _CpVEq;
        partial void OnCpVEqChanging(Nullable<global::System.Int16> value);
        partial void OnCpVEqChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CpVa
        {
            get
            {
                return _CpVa;
            }
            set
            {
                // CpVa is set independently of the rest of the CpV group.
                OnCpVaChanging(value);
                ReportPropertyChanging("CpVa");
                _CpVa = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CpVa");
                OnCpVaChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for CpVa.
        /// </summary>
        private Nullable<global::System.Double> _CpVa;
        partial void OnCpVaChanging(Nullable<global::System.Double> value);
        partial void OnCpVaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CpVb
        {
            get
            {
                return _CpVb;
            }
            set
            {
                // Only "CpVb" is reported; the other CpV members raise no events.
                OnCpVbChanging(value);
                ReportPropertyChanging("CpVb");
                _CpVb = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CpVb");
                OnCpVbChanged();
            }
        }
        /// <summary>
        /// Backing field for CpVb.
        /// </summary>
        private Nullable<global::System.Double> _CpVb;
        partial void OnCpVbChanging(Nullable<global::System.Double> value);
        partial void OnCpVbChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CpVc
        {
            get
            {
                return _CpVc;
            }
            set
            {
                // A same-value assignment to CpVc is still reported, as for every scalar except
                // MaterialID.
                OnCpVcChanging(value);
                ReportPropertyChanging("CpVc");
                _CpVc = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CpVc");
                OnCpVcChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for CpVc.
        /// </summary>
        private Nullable<global::System.Double> _CpVc;
        partial void OnCpVcChanging(Nullable<global::System.Double> value);
        partial void OnCpVcChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CpVd
        {
            get
            {
                return _CpVd;
            }
            set
            {
                // CpVd accepts null to clear it or any double to set it.
                OnCpVdChanging(value);
                ReportPropertyChanging("CpVd");
                _CpVd = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CpVd");
                OnCpVdChanged();
            }
        }
        /// <summary>
        /// Backing field for CpVd.
        /// </summary>
        private Nullable<global::System.Double> _CpVd;
        partial void OnCpVdChanging(Nullable<global::System.Double> value);
        partial void OnCpVdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CpVe
        {
            get
            {
                return _CpVe;
            }
            set
            {
                // CpVe closes the CpV group and follows the same five steps.
                OnCpVeChanging(value);
                ReportPropertyChanging("CpVe");
                _CpVe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CpVe");
                OnCpVeChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for CpVe.
        /// </summary>
        private Nullable<global::System.Double> _CpVe;
        partial void OnCpVeChanging(Nullable<global::System.Double> value);
        partial void OnCpVeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> SVEq
        {
            get
            {
                return _SVEq;
            }
            set
            {
                // With SVEq null, SVEq.GetValueOrDefault() returns 0, so 0 and unset read the same
                // through that call.
                OnSVEqChanging(value);
                ReportPropertyChanging("SVEq");
                // Stored unchanged; no range or membership check is made here.
                _SVEq = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SVEq");
                OnSVEqChanged();
            }
        }
        /// <summary>
        /// Backing field for SVEq, null until assigned.
        /// </summary>
        private Nullable<global::System.Int16> _SVEq;
        partial void OnSVEqChanging(Nullable<global::System.Int16> value);
        partial void OnSVEqChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> SVa
        {
            get
            {
                return _SVa;
            }
            set
            {
                // SVa is stored without reading SVEq or the other SV doubles.
                OnSVaChanging(value);
                ReportPropertyChanging("SVa");
                _SVa = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SVa");
                OnSVaChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for SVa.
        /// </summary>
        private Nullable<global::System.Double> _SVa;
        partial void OnSVaChanging(Nullable<global::System.Double> value);
        partial void OnSVaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> SVb
        {
            get
            {
                return _SVb;
            }
            set
            {
                // SVb = null clears it and still raises both events.
                OnSVbChanging(value);
                ReportPropertyChanging("SVb");
                _SVb = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SVb");
                OnSVbChanged();
            }
        }
        /// <summary>
        /// Backing field for SVb.
        /// </summary>
        private Nullable<global::System.Double> _SVb;
        partial void OnSVbChanging(Nullable<global::System.Double> value);
        partial void OnSVbChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> SVc
        {
            get
            {
                return _SVc;
            }
            set
            {
                // There is no guard, so writing SVc with its current value notifies listeners
                // again.
                OnSVcChanging(value);
                ReportPropertyChanging("SVc");
                _SVc = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SVc");
                OnSVcChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for SVc.
        /// </summary>
        private Nullable<global::System.Double> _SVc;
        partial void OnSVcChanging(Nullable<global::System.Double> value);
        partial void OnSVcChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> SVd
        {
            get
            {
                return _SVd;
            }
            set
            {
                // SVd accepts any double, negatives included.
                OnSVdChanging(value);
                ReportPropertyChanging("SVd");
                _SVd = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SVd");
                OnSVdChanged();
            }
        }
        /// <summary>
        /// Backing field for SVd.
        /// </summary>
        private Nullable<global::System.Double> _SVd;
        partial void OnSVdChanging(Nullable<global::System.Double> value);
        partial void OnSVdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> SVe
        {
            get
            {
                return _SVe;
            }
            set
            {
                // SVe is the last SV double, set with the shared pattern.
                OnSVeChanging(value);
                ReportPropertyChanging("SVe");
                _SVe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SVe");
                OnSVeChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for SVe.
        /// </summary>
        private Nullable<global::System.Double> _SVe;
        partial void OnSVeChanging(Nullable<global::System.Double> value);
        partial void OnSVeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> MuLEq
        {
            get
            {
                return _MuLEq;
            }
            set
            {
                // MuLEq + MuVEq is an int? that is null when either operand is null. It is not a
                // short?, so storing the result in either property needs a cast.
                OnMuLEqChanging(value);
                ReportPropertyChanging("MuLEq");
                // The short? is stored unchanged.
                _MuLEq = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MuLEq");
                OnMuLEqChanged();
            }
        }
        /// <summary>
        /// Backing field for MuLEq, null until assigned.
        /// </summary>
        private Nullable<global::System.Int16> _MuLEq;
        partial void OnMuLEqChanging(Nullable<global::System.Int16> value);
        partial void OnMuLEqChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> MuLa
        {
            get
            {
                return _MuLa;
            }
            set
            {
                // MuLa is independent of MuLEq and the other MuL doubles.
                OnMuLaChanging(value);
                ReportPropertyChanging("MuLa");
                _MuLa = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MuLa");
                OnMuLaChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for MuLa.
        /// </summary>
        private Nullable<global::System.Double> _MuLa;
        partial void OnMuLaChanging(Nullable<global::System.Double> value);
        partial void OnMuLaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> MuLb
        {
            get
            {
                return _MuLb;
            }
            set
            {
                // Only "MuLb" is reported by this setter.
                OnMuLbChanging(value);
                ReportPropertyChanging("MuLb");
                _MuLb = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MuLb");
                OnMuLbChanged();
            }
        }
        /// <summary>
        /// Backing field for MuLb.
        /// </summary>
        private Nullable<global::System.Double> _MuLb;
        partial void OnMuLbChanging(Nullable<global::System.Double> value);
        partial void OnMuLbChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> MuLc
        {
            get
            {
                return _MuLc;
            }
            set
            {
                // A repeated MuLc value is still reported as a change.
                OnMuLcChanging(value);
                ReportPropertyChanging("MuLc");
                _MuLc = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MuLc");
                OnMuLcChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for MuLc.
        /// </summary>
        private Nullable<global::System.Double> _MuLc;
        partial void OnMuLcChanging(Nullable<global::System.Double> value);
        partial void OnMuLcChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> MuLd
        {
            get
            {
                return _MuLd;
            }
            set
            {
                // MuLd accepts null or any double.
                OnMuLdChanging(value);
                ReportPropertyChanging("MuLd");
                _MuLd = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MuLd");
                OnMuLdChanged();
            }
        }
        /// <summary>
        /// Backing field for MuLd.
        /// </summary>
        private Nullable<global::System.Double> _MuLd;
        partial void OnMuLdChanging(Nullable<global::System.Double> value);
        partial void OnMuLdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> MuLe
        {
            get
            {
                return _MuLe;
            }
            set
            {
                // MuLe ends the MuL group and follows the same steps as its neighbours.
                OnMuLeChanging(value);
                ReportPropertyChanging("MuLe");
                _MuLe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MuLe");
                OnMuLeChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for MuLe.
        /// </summary>
        private Nullable<global::System.Double> _MuLe;
        partial void OnMuLeChanging(Nullable<global::System.Double> value);
        partial void OnMuLeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> MuVEq
        {
            get
            {
                return _MuVEq;
            }
            set
            {
                // MuVEq is stored without checking it against MuLEq or any other member.
                OnMuVEqChanging(value);
                ReportPropertyChanging("MuVEq");
                // The Nullable<short> value passes through SetValidValue as is.
                _MuVEq = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MuVEq");
                OnMuVEqChanged();
            }
        }
        /// <summary>
        /// Backing field for MuVEq, null by default.
        /// </summary>
        private Nullable<global::System.Int16> _MuVEq;
        partial void OnMuVEqChanging(Nullable<global::System.Int16> value);
        partial void OnMuVEqChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> MuVa
        {
            get
            {
                return _MuVa;
            }
            set
            {
                // MuVa is set on its own; the rest of the MuV group is untouched.
                OnMuVaChanging(value);
                ReportPropertyChanging("MuVa");
                _MuVa = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MuVa");
                OnMuVaChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for MuVa.
        /// </summary>
        private Nullable<global::System.Double> _MuVa;
        partial void OnMuVaChanging(Nullable<global::System.Double> value);
        partial void OnMuVaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> MuVb
        {
            get
            {
                return _MuVb;
            }
            set
            {
                // MuVb = null clears the value and raises both events.
                OnMuVbChanging(value);
                ReportPropertyChanging("MuVb");
                _MuVb = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MuVb");
                OnMuVbChanged();
            }
        }
        /// <summary>
        /// Backing field for MuVb.
        /// </summary>
        private Nullable<global::System.Double> _MuVb;
        partial void OnMuVbChanging(Nullable<global::System.Double> value);
        partial void OnMuVbChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> MuVc
        {
            get
            {
                return _MuVc;
            }
            set
            {
                // MuVc has no equality guard, so identical assignments are still reported.
                OnMuVcChanging(value);
                ReportPropertyChanging("MuVc");
                _MuVc = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MuVc");
                OnMuVcChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for MuVc.
        /// </summary>
        private Nullable<global::System.Double> _MuVc;
        partial void OnMuVcChanging(Nullable<global::System.Double> value);
        partial void OnMuVcChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> MuVd
        {
            get
            {
                return _MuVd;
            }
            set
            {
                // MuVd accepts any double without a range check.
                OnMuVdChanging(value);
                ReportPropertyChanging("MuVd");
                _MuVd = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MuVd");
                OnMuVdChanged();
            }
        }
        /// <summary>
        /// Backing field for MuVd.
        /// </summary>
        private Nullable<global::System.Double> _MuVd;
        partial void OnMuVdChanging(Nullable<global::System.Double> value);
        partial void OnMuVdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> MuVe
        {
            get
            {
                return _MuVe;
            }
            set
            {
                // MuVe, the last MuV double, uses the same sequence.
                OnMuVeChanging(value);
                ReportPropertyChanging("MuVe");
                _MuVe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MuVe");
                OnMuVeChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for MuVe.
        /// </summary>
        private Nullable<global::System.Double> _MuVe;
        partial void OnMuVeChanging(Nullable<global::System.Double> value);
        partial void OnMuVeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> CdLEq
        {
            get
            {
                return _CdLEq;
            }
            set
            {
                // CdLEq is a short?. Values past the short range have to be cast, and an unchecked
                // cast wraps: (short)70000 stores 4464.
                OnCdLEqChanging(value);
                ReportPropertyChanging("CdLEq");
                // Stored unchanged; null clears CdLEq.
                _CdLEq = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CdLEq");
                OnCdLEqChanged();
            }
        }
        /// <summary>
        /// Backing field for CdLEq, null until assigned.
        /// </summary>
        private Nullable<global::System.Int16> _CdLEq;
        partial void OnCdLEqChanging(Nullable<global::System.Int16> value);
        partial void OnCdLEqChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CdLa
        {
            get
            {
                return _CdLa;
            }
            set
            {
                // CdLa is stored without reading CdLEq or the other CdL doubles.
                OnCdLaChanging(value);
                ReportPropertyChanging("CdLa");
                _CdLa = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CdLa");
                OnCdLaChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for CdLa.
        /// </summary>
        private Nullable<global::System.Double> _CdLa;
        partial void OnCdLaChanging(Nullable<global::System.Double> value);
        partial void OnCdLaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CdLb
        {
            get
            {
                return _CdLb;
            }
            set
            {
                // Only "CdLb" is reported by this setter.
                OnCdLbChanging(value);
                ReportPropertyChanging("CdLb");
                _CdLb = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CdLb");
                OnCdLbChanged();
            }
        }
        /// <summary>
        /// Backing field for CdLb.
        /// </summary>
        private Nullable<global::System.Double> _CdLb;
        partial void OnCdLbChanging(Nullable<global::System.Double> value);
        partial void OnCdLbChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CdLc
        {
            get
            {
                return _CdLc;
            }
            set
            {
                // A same-value CdLc assignment still fires both events.
                OnCdLcChanging(value);
                ReportPropertyChanging("CdLc");
                _CdLc = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CdLc");
                OnCdLcChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for CdLc.
        /// </summary>
        private Nullable<global::System.Double> _CdLc;
        partial void OnCdLcChanging(Nullable<global::System.Double> value);
        partial void OnCdLcChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CdLd
        {
            get
            {
                return _CdLd;
            }
            set
            {
                // CdLd accepts null or any double.
                OnCdLdChanging(value);
                ReportPropertyChanging("CdLd");
                _CdLd = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CdLd");
                OnCdLdChanged();
            }
        }
        /// <summary>
        /// Backing field for CdLd.
        /// </summary>
        private Nullable<global::System.Double> _CdLd;
        partial void OnCdLdChanging(Nullable<global::System.Double> value);
        partial void OnCdLdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CdLe
        {
            get
            {
                return _CdLe;
            }
            set
            {
                // CdLe ends the CdL group with the shared five steps.
                OnCdLeChanging(value);
                ReportPropertyChanging("CdLe");
                _CdLe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CdLe");
                OnCdLeChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for CdLe.
        /// </summary>
        private Nullable<global::System.Double> _CdLe;
        partial void OnCdLeChanging(Nullable<global::System.Double> value);
        partial void OnCdLeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> CdVEq
        {
            get
            {
                return _CdVEq;
            }
            set
            {
                // CdVEq is set independently of CdLEq. Nothing here keeps the two in step.
                OnCdVEqChanging(value);
                ReportPropertyChanging("CdVEq");
                // The short? passes through SetValidValue unchanged.
                _CdVEq = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CdVEq");
                OnCdVEqChanged();
            }
        }
        /// <summary>
        /// Backing field for CdVEq, null by default.
        /// </summary>
        private Nullable<global::System.Int16> _CdVEq;
        partial void OnCdVEqChanging(Nullable<global::System.Int16> value);
        partial void OnCdVEqChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CdVa
        {
            get
            {
                return _CdVa;
            }
            set
            {
                // CdVa is stored on its own within the CdV group.
                OnCdVaChanging(value);
                ReportPropertyChanging("CdVa");
                _CdVa = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CdVa");
                OnCdVaChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for CdVa.
        /// </summary>
        private Nullable<global::System.Double> _CdVa;
        partial void OnCdVaChanging(Nullable<global::System.Double> value);
        partial void OnCdVaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CdVb
        {
            get
            {
                return _CdVb;
            }
            set
            {
                // CdVb = null clears the value and still reports it.
                OnCdVbChanging(value);
                ReportPropertyChanging("CdVb");
                _CdVb = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CdVb");
                OnCdVbChanged();
            }
        }
        /// <summary>
        /// Backing field for CdVb.
        /// </summary>
        private Nullable<global::System.Double> _CdVb;
        partial void OnCdVbChanging(Nullable<global::System.Double> value);
        partial void OnCdVbChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CdVc
        {
            get
            {
                return _CdVc;
            }
            set
            {
                // Repeated CdVc assignments are reported each time.
                OnCdVcChanging(value);
                ReportPropertyChanging("CdVc");
                _CdVc = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CdVc");
                OnCdVcChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for CdVc.
        /// </summary>
        private Nullable<global::System.Double> _CdVc;
        partial void OnCdVcChanging(Nullable<global::System.Double> value);
        partial void OnCdVcChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CdVd
        {
            get
            {
                return _CdVd;
            }
            set
            {
                // CdVd accepts any double, NaN included.
                OnCdVdChanging(value);
                ReportPropertyChanging("CdVd");
                _CdVd = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CdVd");
                OnCdVdChanged();
            }
        }
        /// <summary>
        /// Backing field for CdVd.
        /// </summary>
        private Nullable<global::System.Double> _CdVd;
        partial void OnCdVdChanging(Nullable<global::System.Double> value);
        partial void OnCdVdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> CdVe
        {
            get
            {
                return _CdVe;
            }
            set
            {
                // CdVe, the last CdV double, follows the same pattern.
                OnCdVeChanging(value);
                ReportPropertyChanging("CdVe");
                _CdVe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CdVe");
                OnCdVeChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for CdVe.
        /// </summary>
        private Nullable<global::System.Double> _CdVe;
        partial void OnCdVeChanging(Nullable<global::System.Double> value);
        partial void OnCdVeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> STEq
        {
            get
            {
                return _STEq;
            }
            set
            {
                // STEq heads the last prefix group. Like every Eq member, it is a short? stored
                // without range or membership checks.
                OnSTEqChanging(value);
                ReportPropertyChanging("STEq");
                // The Nullable<short> overload returns the value unchanged.
                _STEq = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("STEq");
                OnSTEqChanged();
            }
        }
        /// <summary>
        /// Backing field for STEq, null until assigned.
        /// </summary>
        private Nullable<global::System.Int16> _STEq;
        partial void OnSTEqChanging(Nullable<global::System.Int16> value);
        partial void OnSTEqChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> STa
        {
            get
            {
                return _STa;
            }
            set
            {
                // STa is set without reading STEq or the other ST doubles.
                OnSTaChanging(value);
                ReportPropertyChanging("STa");
                _STa = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("STa");
                OnSTaChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for STa.
        /// </summary>
        private Nullable<global::System.Double> _STa;
        partial void OnSTaChanging(Nullable<global::System.Double> value);
        partial void OnSTaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> STb
        {
            get
            {
                return _STb;
            }
            set
            {
                // Only "STb" is reported when STb is assigned.
                OnSTbChanging(value);
                ReportPropertyChanging("STb");
                _STb = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("STb");
                OnSTbChanged();
            }
        }
        /// <summary>
        /// Backing field for STb.
        /// </summary>
        private Nullable<global::System.Double> _STb;
        partial void OnSTbChanging(Nullable<global::System.Double> value);
        partial void OnSTbChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> STc
        {
            get
            {
                return _STc;
            }
            set
            {
                // STc has no equality guard, so a repeated value is still reported.
                OnSTcChanging(value);
                ReportPropertyChanging("STc");
                _STc = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("STc");
                OnSTcChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for STc.
        /// </summary>
        private Nullable<global::System.Double> _STc;
        partial void OnSTcChanging(Nullable<global::System.Double> value);
        partial void OnSTcChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> STd
        {
            get
            {
                return _STd;
            }
            set
            {
                // STd accepts null or any double.
                OnSTdChanging(value);
                ReportPropertyChanging("STd");
                _STd = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("STd");
                OnSTdChanged();
            }
        }
        /// <summary>
        /// Backing field for STd.
        /// </summary>
        private Nullable<global::System.Double> _STd;
        partial void OnSTdChanging(Nullable<global::System.Double> value);
        partial void OnSTdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> STe
        {
            get
            {
                return _STe;
            }
            set
            {
                // STe is the last scalar of the entity. Its setter uses the same five steps as
                // every non-key property above.
                OnSTeChanging(value);
                ReportPropertyChanging("STe");
                _STe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("STe");
                OnSTeChanged();
            }
        }
        /// <summary>
        /// Nullable backing field for STe, null in a new instance.
        /// </summary>
        private Nullable<global::System.Double> _STe;
        partial void OnSTeChanging(Nullable<global::System.Double> value);
        partial void OnSTeChanged();
    
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_CompositionMaterials_1", "CompositionMaterials")]
        public EntityCollection<CompositionMaterial> CompositionMaterials
        {
            get
            {
                // Each read asks the RelationshipManager for the collection of the
                // FK_CompositionMaterials_1 relationship under the CompositionMaterials role. The
                // collection is empty until related objects are added or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompositionMaterial>("OriginalDBModel.FK_CompositionMaterials_1", "CompositionMaterials");
            }
            set
            {
                // A null value is ignored, so assigning null keeps the current collection. A
                // non-null one goes through InitializeRelatedCollection, the deserialization path
                // for this DataMember, which throws if that collection has already been
                // initialized.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompositionMaterial>("OriginalDBModel.FK_CompositionMaterials_1", "CompositionMaterials", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_DIPPR_0", "Material")]
        public Material Material
        {
            get
            {
                // Returns the Value of the FK_DIPPR_0 reference, which is null when no Material is
                // related. Whether a read triggers a load depends on the context's lazy-loading
                // setting.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("OriginalDBModel.FK_DIPPR_0", "Material").Value;
            }
            // Assigning a Material replaces the one in the FK_DIPPR_0 relationship, and assigning
            // null removes the relationship. The change is made in the RelationshipManager, not in
            // a field of this class.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("OriginalDBModel.FK_DIPPR_0", "Material").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Material> MaterialReference
        {
            get
            {
                // Exposes the EntityReference itself, giving callers Load, IsLoaded and EntityKey
                // for the Material relationship. Browsable(false) hides it from designer property
                // grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("OriginalDBModel.FK_DIPPR_0", "Material");
            }
            set
            {
                // A null value is ignored. A non-null reference is attached through
                // InitializeRelatedReference, used when a serialized DIPPR is rebuilt, which
                // throws if that reference has already been initialized.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Material>("OriginalDBModel.FK_DIPPR_0", "Material", value);
                }
            }
        }

        #endregion
    }
}
