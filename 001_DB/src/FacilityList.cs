/*
 * Represents one FacilityList row of the OriginalDBModel model as an Entity Framework
 * EntityObject, with a key, non-null 공정아이디 and 순서, many nullable text, number and flag columns,
 * and references to one Node and one MaterialList. Mapped setters report every change to the
 * change tracker. The unmapped members added after the navigation region (No, Added, Checked,
 * 저장계산질량, MassEnabled, MassString) live only in memory and at most raise PropertyChanged for bound
 * views. Five read-only flags compare this row's 함량 with thresholds on MaterialList.Material,
 * using 물질상태 to choose between the 기타함량 rule and the other four, so MaterialList and its Material
 * must be loaded before they are read.
 */
namespace DB
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="FacilityList")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [MetadataTypeAttribute(typeof(FacilityListMetadata))]
    public partial class FacilityList : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new FacilityList object.
        /// </summary>
        /// <param name="아이디">Initial value of the 아이디 property.</param>
        /// <param name="공정아이디">Initial value of the 공정아이디 property.</param>
        /// <param name="순서">Initial value of the 순서 property.</param>
        public static FacilityList CreateFacilityList(global::System.Int64 아이디, global::System.Int64 공정아이디, global::System.Int32 순서)
        {
            // Only the three non-null columns are set. Every nullable column starts as null, and
            // the unmapped members keep their field defaults (Checked false, MassEnabled true,
            // 저장계산질량 0.0).
            FacilityList facilityList = new FacilityList();
            facilityList.아이디 = 아이디;
            facilityList.공정아이디 = 공정아이디;
            facilityList.순서 = 순서;
            return facilityList;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 아이디
        {
            get
            {
                return this._아이디;
            }
            set
            {
                // The guard keeps a same-value key assignment from reporting a change. Entity
                // Framework raises an error when a tracked entity's key reports a change, so only
                // a real key change on an unattached object is safe.
                if (this._아이디 != value)
                {
                    this.On아이디Changing(value);
                    this.ReportPropertyChanging("아이디");
                    this._아이디 = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("아이디");
                    this.On아이디Changed();
                }
            }
        }
        private global::System.Int64 _아이디;
        partial void On아이디Changing(global::System.Int64 value);
        partial void On아이디Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 공정아이디
        {
            get
            {
                return this._공정아이디;
            }
            set
            {
                // With no equality check, re-assigning the same 공정아이디 still reports a change and
                // marks a tracked row modified.
                this.On공정아이디Changing(value);
                this.ReportPropertyChanging("공정아이디");
                this._공정아이디 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("공정아이디");
                this.On공정아이디Changed();
            }
        }
        private global::System.Int64 _공정아이디;
        partial void On공정아이디Changing(global::System.Int64 value);
        partial void On공정아이디Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> 물질목록아이디
        {
            get
            {
                return this._물질목록아이디;
            }
            set
            {
                this.On물질목록아이디Changing(value);
                this.ReportPropertyChanging("물질목록아이디");
                // For Nullable<Int64>, SetValidValue passes null through unchanged, matching
                // IsNullable=true on the attribute. This scalar is stored separately from the
                // MaterialList navigation reference further down.
                this._물질목록아이디 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("물질목록아이디");
                this.On물질목록아이디Changed();
            }
        }
        private Nullable<global::System.Int64> _물질목록아이디;
        partial void On물질목록아이디Changing(Nullable<global::System.Int64> value);
        partial void On물질목록아이디Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 구분기호
        {
            get
            {
                return this._구분기호;
            }
            set
            {
                this.On구분기호Changing(value);
                this.ReportPropertyChanging("구분기호");
                // The true argument marks the text column as nullable, so null is kept; empty
                // strings are stored as given, not turned into null.
                this._구분기호 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("구분기호");
                this.On구분기호Changed();
            }
        }
        private global::System.String _구분기호;
        partial void On구분기호Changing(global::System.String value);
        partial void On구분기호Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 설비명
        {
            get
            {
                return this._설비명;
            }
            set
            {
                this.On설비명Changing(value);
                this.ReportPropertyChanging("설비명");
                this._설비명 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("설비명");
                this.On설비명Changed();
            }
        }
        private global::System.String _설비명;
        partial void On설비명Changing(global::System.String value);
        partial void On설비명Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 취급물질
        {
            get
            {
                return this._취급물질;
            }
            set
            {
                this.On취급물질Changing(value);
                this.ReportPropertyChanging("취급물질");
                this._취급물질 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("취급물질");
                this.On취급물질Changed();
            }
        }
        private global::System.String _취급물질;
        partial void On취급물질Changing(global::System.String value);
        partial void On취급물질Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 물질상태
        {
            get
            {
                return this._물질상태;
            }
            set
            {
                this.On물질상태Changing(value);
                this.ReportPropertyChanging("물질상태");
                this._물질상태 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("물질상태");
                this.On물질상태Changed();
            }
        }
        private global::System.String _물질상태;
        partial void On물질상태Changing(global::System.String value);
        partial void On물질상태Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 연결구정보
        {
            get
            {
                return this._연결구정보;
            }
            set
            {
                this.On연결구정보Changing(value);
                this.ReportPropertyChanging("연결구정보");
                this._연결구정보 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("연결구정보");
                this.On연결구정보Changed();
            }
        }
        private global::System.String _연결구정보;
        partial void On연결구정보Changing(global::System.String value);
        partial void On연결구정보Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 설계압력
        {
            get
            {
                return this._설계압력;
            }
            set
            {
                this.On설계압력Changing(value);
                this.ReportPropertyChanging("설계압력");
                this._설계압력 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("설계압력");
                this.On설계압력Changed();
            }
        }
        private global::System.String _설계압력;
        partial void On설계압력Changing(global::System.String value);
        partial void On설계압력Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 운전압력
        {
            get
            {
                return this._운전압력;
            }
            set
            {
                this.On운전압력Changing(value);
                this.ReportPropertyChanging("운전압력");
                this._운전압력 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("운전압력");
                this.On운전압력Changed();
            }
        }
        private global::System.String _운전압력;
        partial void On운전압력Changing(global::System.String value);
        partial void On운전압력Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 설계온도
        {
            get
            {
                return this._설계온도;
            }
            set
            {
                this.On설계온도Changing(value);
                this.ReportPropertyChanging("설계온도");
                this._설계온도 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("설계온도");
                this.On설계온도Changed();
            }
        }
        private global::System.String _설계온도;
        partial void On설계온도Changing(global::System.String value);
        partial void On설계온도Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 운전온도
        {
            get
            {
                return this._운전온도;
            }
            set
            {
                this.On운전온도Changing(value);
                this.ReportPropertyChanging("운전온도");
                this._운전온도 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("운전온도");
                this.On운전온도Changed();
            }
        }
        private global::System.String _운전온도;
        partial void On운전온도Changing(global::System.String value);
        partial void On운전온도Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 설계용량
        {
            get
            {
                return this._설계용량;
            }
            set
            {
                this.On설계용량Changing(value);
                this.ReportPropertyChanging("설계용량");
                this._설계용량 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("설계용량");
                this.On설계용량Changed();
            }
        }
        private global::System.String _설계용량;
        partial void On설계용량Changing(global::System.String value);
        partial void On설계용량Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 운전용량
        {
            get
            {
                return this._운전용량;
            }
            set
            {
                this.On운전용량Changing(value);
                this.ReportPropertyChanging("운전용량");
                this._운전용량 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("운전용량");
                this.On운전용량Changed();
            }
        }
        private global::System.String _운전용량;
        partial void On운전용량Changing(global::System.String value);
        partial void On운전용량Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 사용재질
        {
            get
            {
                return this._사용재질;
            }
            set
            {
                this.On사용재질Changing(value);
                this.ReportPropertyChanging("사용재질");
                this._사용재질 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("사용재질");
                this.On사용재질Changed();
            }
        }
        private global::System.String _사용재질;
        partial void On사용재질Changing(global::System.String value);
        partial void On사용재질Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 설계표준
        {
            get
            {
                return this._설계표준;
            }
            set
            {
                this.On설계표준Changing(value);
                this.ReportPropertyChanging("설계표준");
                this._설계표준 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("설계표준");
                this.On설계표준Changed();
            }
        }
        private global::System.String _설계표준;
        partial void On설계표준Changing(global::System.String value);
        partial void On설계표준Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 비고
        {
            get
            {
                return this._비고;
            }
            set
            {
                this.On비고Changing(value);
                this.ReportPropertyChanging("비고");
                this._비고 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("비고");
                this.On비고Changed();
            }
        }
        private global::System.String _비고;
        partial void On비고Changing(global::System.String value);
        partial void On비고Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 순서
        {
            get
            {
                return this._순서;
            }
            set
            {
                this.On순서Changing(value);
                this.ReportPropertyChanging("순서");
                this._순서 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("순서");
                this.On순서Changed();
            }
        }
        private global::System.Int32 _순서;
        partial void On순서Changing(global::System.Int32 value);
        partial void On순서Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> 도면표시여부
        {
            get
            {
                return this._도면표시여부;
            }
            set
            {
                // Nullable<bool> gives three states: true, false and null for "not set". Code that
                // tests it must handle null separately, for example with == true.
                this.On도면표시여부Changing(value);
                this.ReportPropertyChanging("도면표시여부");
                this._도면표시여부 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("도면표시여부");
                this.On도면표시여부Changed();
            }
        }
        private Nullable<global::System.Boolean> _도면표시여부;
        partial void On도면표시여부Changing(Nullable<global::System.Boolean> value);
        partial void On도면표시여부Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> 유해화학물질여부
        {
            get
            {
                return this._유해화학물질여부;
            }
            set
            {
                this.On유해화학물질여부Changing(value);
                this.ReportPropertyChanging("유해화학물질여부");
                this._유해화학물질여부 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("유해화학물질여부");
                this.On유해화학물질여부Changed();
            }
        }
        private Nullable<global::System.Boolean> _유해화학물질여부;
        partial void On유해화학물질여부Changing(Nullable<global::System.Boolean> value);
        partial void On유해화학물질여부Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 함량
        {
            get
            {
                return this._함량;
            }
            set
            {
                this.On함량Changing(value);
                this.ReportPropertyChanging("함량");
                // 함량 is the value the comparison flags test against each threshold. If it is null,
                // every lifted < comparison is false, so a flag whose threshold is non-null falls
                // through to true.
                this._함량 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("함량");
                this.On함량Changed();
            }
        }
        private Nullable<global::System.Double> _함량;
        partial void On함량Changing(Nullable<global::System.Double> value);
        partial void On함량Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 설비형태
        {
            get
            {
                return this._설비형태;
            }
            set
            {
                this.On설비형태Changing(value);
                this.ReportPropertyChanging("설비형태");
                this._설비형태 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("설비형태");
                this.On설비형태Changed();
            }
        }
        private global::System.String _설비형태;
        partial void On설비형태Changing(global::System.String value);
        partial void On설비형태Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 저장질량
        {
            get
            {
                return this._저장질량;
            }
            set
            {
                this.On저장질량Changing(value);
                this.ReportPropertyChanging("저장질량");
                // 저장질량 is the mapped, persisted column. 저장계산질량 below is a separate unmapped value
                // that is never written back through this property.
                this._저장질량 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("저장질량");
                this.On저장질량Changed();
            }
        }
        private Nullable<global::System.Double> _저장질량;
        partial void On저장질량Changing(Nullable<global::System.Double> value);
        partial void On저장질량Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> R선택
        {
            get
            {
                return this._R선택;
            }
            set
            {
                this.OnR선택Changing(value);
                this.ReportPropertyChanging("R선택");
                this._R선택 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("R선택");
                this.OnR선택Changed();
            }
        }
        private Nullable<global::System.Boolean> _R선택;
        partial void OnR선택Changing(Nullable<global::System.Boolean> value);
        partial void OnR선택Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 투입순서
        {
            get
            {
                return this._투입순서;
            }
            set
            {
                this.On투입순서Changing(value);
                this.ReportPropertyChanging("투입순서");
                this._투입순서 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("투입순서");
                this.On투입순서Changed();
            }
        }
        private global::System.String _투입순서;
        partial void On투입순서Changing(global::System.String value);
        partial void On투입순서Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 비중
        {
            get
            {
                return this._비중;
            }
            set
            {
                this.On비중Changing(value);
                this.ReportPropertyChanging("비중");
                this._비중 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("비중");
                this.On비중Changed();
            }
        }
        private Nullable<global::System.Double> _비중;
        partial void On비중Changing(Nullable<global::System.Double> value);
        partial void On비중Changed();
        #endregion
    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_FacilityList_1", "Node")]
        public Node Node
        {
            get
            {
                // The role name here is "Node", while ExplosionProofList uses "Nodes" for its own
                // relationship. Each string must match its model's relationship end, or the lookup
                // fails. Value is null when no Node is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_FacilityList_1", "Node").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_FacilityList_1", "Node").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Node> NodeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_FacilityList_1", "Node");
            }
            set
            {
                // A null assignment is ignored, so the current reference stays; only a non-null
                // wrapper is attached under FK_FacilityList_0's sibling relationship
                // FK_FacilityList_1.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Node>("OriginalDBModel.FK_FacilityList_1", "Node", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_FacilityList_0", "MaterialList")]
        public MaterialList MaterialList
        {
            get
            {
                // All five comparison flags below read MaterialList.Material through this getter.
                // It returns null when no MaterialList is attached or loaded, and reading those
                // flags then throws a NullReferenceException.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MaterialList>("OriginalDBModel.FK_FacilityList_0", "MaterialList").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MaterialList>("OriginalDBModel.FK_FacilityList_0", "MaterialList").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MaterialList> MaterialListReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MaterialList>("OriginalDBModel.FK_FacilityList_0", "MaterialList");
            }
            set
            {
                // As with NodeReference, null is ignored and a non-null wrapper is attached
                // through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MaterialList>("OriginalDBModel.FK_FacilityList_0", "MaterialList", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// 순서
        /// </summary>
        public int No { get; set; }

        /// <summary>
        /// 추가여부
        /// </summary>
        public bool Added { get; set; }

        /// <summary>
        /// The backing field starts false and has no mapping attribute, so selection is never
        /// loaded from or saved to the database.
        /// </summary>
        private bool _Checked = false;

        /// <summary>
        /// 선택여부
        /// </summary>
        public bool Checked {
            get
            {
                return _Checked;
            }
            // OnPropertyChanged raises only the PropertyChanged event. Unlike the mapped setters,
            // it makes no ReportPropertyChanging call, so toggling Checked updates bound views
            // without marking the entity modified.
            set
            {
                _Checked = value;
                OnPropertyChanged("Checked");
            }
        }

        /// <summary>
        /// 급성비교가 가능한 물질여부
        /// </summary>
        public bool 급성여부
        {
            // The first rule applies only when 물질상태 exactly equals "액체" or "고체"; null, "기체" or any
            // other text skips it. If it applies and 기타함량 is set, the row is left to 기타여부.
            // Example: 물질상태 "액체" with 기타함량 0.1 returns false at once, whatever 함량 is.
            get
            {
                // 액체 또는 고체일때 기타함량이 있으면 무시
                if ((물질상태 == "액체" || 물질상태 == "고체") && MaterialList.Material.기타함량 != null)
                    return false;
                // Only strictly smaller amounts fail. Example: 함량 5.0 against 급성함량 10.0 returns
                // false, while 10.0 or 12.0 returns true. A null 급성함량 always returns false. A null
                // 함량 makes the comparison false, so it returns true.
                if (MaterialList.Material.급성함량 == null || 함량 < MaterialList.Material.급성함량)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// 만성비교가 가능한 물질여부
        /// </summary>
        public bool 만성여부
        {
            // Same two-step rule as 급성여부, checked against 만성함량. The 물질상태 and 기타함량 pre-check is
            // repeated word for word, so all four of these flags agree on when to defer to 기타여부.
            get
            {
                // 액체 또는 고체일때 기타함량이 있으면 무시
                if ((물질상태 == "액체" || 물질상태 == "고체") && MaterialList.Material.기타함량 != null)
                    return false;
                // Example: 물질상태 "기체", 만성함량 2.0 and 함량 3.0 skip the first rule; 3.0 < 2.0 is false,
                // so the result is true. With 함량 1.5 the result is false.
                if (MaterialList.Material.만성함량 == null || 함량 < MaterialList.Material.만성함량)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// 생태비교가 가능한 물질여부
        /// </summary>
        public bool 생태여부
        {
            // Same rule again, checked against 생태함량. Reading it needs MaterialList and
            // MaterialList.Material to be non-null, like the other flags.
            get
            {
                // 액체 또는 고체일때 기타함량이 있으면 무시
                if ((물질상태 == "액체" || 물질상태 == "고체") && MaterialList.Material.기타함량 != null)
                    return false;
                // A missing 생태함량 always yields false. Otherwise 함량 must be at least that
                // threshold, for example 0.5 against 0.5 gives true.
                if (MaterialList.Material.생태함량 == null || 함량 < MaterialList.Material.생태함량)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// 사대비비교가 가능한 물질여부
        /// </summary>
        public bool 사대비여부
        {
            // Same rule, checked against 사대비함량, with the identical 액체/고체 and 기타함량 pre-check.
            get
            {
                // 액체 또는 고체일때 기타함량이 있으면 무시
                if ((물질상태 == "액체" || 물질상태 == "고체") && MaterialList.Material.기타함량 != null)
                    return false;
                // Example: 사대비함량 1.0 and 함량 0.9 give false; 함량 1.0 gives true because equality is
                // not less-than.
                if (MaterialList.Material.사대비함량 == null || 함량 < MaterialList.Material.사대비함량)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// 기타유해인자비교가 가능한 물질여부
        /// </summary>
        public bool 기타여부
        {
            // This is the counterpart of the four flags above. It answers only when 물질상태 is not
            // exactly "기체" and 기타함량 is set, which is when those four step aside for "액체" or "고체".
            // Rows with a null or other 물질상태 can be true here and in the other flags at once.
            get
            {
                // 기체이거나 또는 기타유해인자기준항목이 null이면 무시
                if (물질상태 == "기체" || MaterialList.Material.기타함량 == null)
                    return false;
                // Example: 물질상태 "고체", 기타함량 1.0 and 함량 0.5 give 0.5 < 1.0, so false; 함량 2.0 gives
                // true. A null 함량 makes the comparison false, so the result is true.
                if (함량 < MaterialList.Material.기타함량)
                    return false;
                return true;
            }
        }


        /// <summary>
        /// Backing value for 저장계산질량; it starts at 0.0 and exists only on this in-memory object.
        /// </summary>
        private double _CalcMass = 0.0;
        /// <summary>
        /// Unmapped and separate from the persisted 저장질량. Whatever computes it must assign it here,
        /// and the setter raises PropertyChanged under the property's own name so bindings refresh.
        /// </summary>
        public double 저장계산질량 {
            get
            {
                return _CalcMass;
            }
            set
            {
                _CalcMass = value;
                // Only PropertyChanged is raised, not the tracker's change report, so a new
                // calculated mass never marks the entity modified.
                OnPropertyChanged("저장계산질량");
            }
        }

        /// <summary>
        /// Defaults to true, so a new or loaded row starts with mass editing enabled until code
        /// sets it false.
        /// </summary>
        private bool _MassEnabled = true;
        public bool MassEnabled
        {
            get
            {
                return _MassEnabled;
            }
            set
            {
                // The setter raises PropertyChanged with "MassEnabled", so a bound control's
                // enabled state follows each assignment.
                _MassEnabled = value;
                OnPropertyChanged("MassEnabled");
            }
        }

        /// <summary>
        /// An auto-property with no notification, so bound views do not see changes unless
        /// RaisePropertyChange("MassString") is called afterwards.
        /// </summary>
        public string MassString { get; set; }

        /// <summary>
        /// OnPropertyChanged is protected on StructuralObject, so this public wrapper lets outside
        /// code raise PropertyChanged for any name. The computed flags such as 급성여부 never notify by
        /// themselves, so a caller that changes 함량, 물질상태 or the material can raise their names here
        /// to refresh bindings.
        /// </summary>
        public void RaisePropertyChange(string PropertyName)
        {
            OnPropertyChanged(PropertyName);
        }

        /// <summary>
        /// MetadataTypeAttribute on FacilityList points to this class, and Json.NET reads
        /// attributes from it by matching member names. JsonIgnore placed here therefore applies to
        /// FacilityList's members of the same name without touching the mapped class body.
        /// </summary>
        internal sealed class FacilityListMetadata
        {
            /// <summary>
            /// The private constructor keeps the class from being created; only its member
            /// attributes are ever read.
            /// </summary>
            private FacilityListMetadata()
            {
            }

            /// <summary>
            /// Keeps the related Node out of JSON output, so serializing a FacilityList does not
            /// pull in the Node graph.
            /// </summary>
            [JsonIgnore]
            public Node Node { get; set; }
            /// <summary>
            /// The EntityReference wrapper is ignored too, so neither the entity nor its reference
            /// object appears in JSON.
            /// </summary>
            [JsonIgnore]
            public EntityReference<Node> NodeReference { get; set; }
            /// <summary>
            /// JsonIgnore is declared here for members named Material and MaterialReference,
            /// applying wherever a matching name exists on FacilityList.
            /// </summary>
            [JsonIgnore]
            public Material Material { get; set; }
            [JsonIgnore]
            public EntityReference<Material> MaterialReference { get; set; }
        }
    }
}
