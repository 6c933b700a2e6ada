namespace DB
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    #region 엔터티
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="AbnormalEquipmentList")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class AbnormalEquipmentList : EntityObject
    {
        #region 팩터리 메서드
        /// <summary>
        /// 'AbnormalEquipmentList' EntityType의 새 개체를 만듭니다.
        /// </summary>
        /// <param name="아이디">아이디 Edm.Int64 속성의 초기값입니다.</param>
        /// <param name="공정아이디">공정아이디 Edm.Int64 속성의 초기값입니다.</param>
        /// <param name="순서">순서 Edm.Int32 속성의 초기값입니다.</param>
        public static AbnormalEquipmentList CreateAbnormalEquipmentList(global::System.Int64 아이디, global::System.Int64 공정아이디, global::System.Int32 순서)
        {
            AbnormalEquipmentList abnormalEquipmentList = new AbnormalEquipmentList();
            abnormalEquipmentList.아이디 = 아이디;
            abnormalEquipmentList.공정아이디 = 공정아이디;
            abnormalEquipmentList.순서 = 순서;
            return abnormalEquipmentList;
        }
        #endregion
        #region 원시 속성
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 아이디
        {
            get
            {
                return _아이디;
            }
            set
            {
                if (_아이디 != value)
                {
                    On아이디Changing(value);
                    ReportPropertyChanging("아이디");
                    _아이디 = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("아이디");
                    On아이디Changed();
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
                return _공정아이디;
            }
            set
            {
                On공정아이디Changing(value);
                ReportPropertyChanging("공정아이디");
                _공정아이디 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("공정아이디");
                On공정아이디Changed();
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
        public global::System.String 구분기호
        {
            get
            {
                return _구분기호;
            }
            set
            {
                On구분기호Changing(value);
                ReportPropertyChanging("구분기호");
                _구분기호 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("구분기호");
                On구분기호Changed();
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
        public global::System.String 대상시설명
        {
            get
            {
                return _대상시설명;
            }
            set
            {
                On대상시설명Changing(value);
                ReportPropertyChanging("대상시설명");
                _대상시설명 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("대상시설명");
                On대상시설명Changed();
            }
        }
        private global::System.String _대상시설명;
        partial void On대상시설명Changing(global::System.String value);
        partial void On대상시설명Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 온도
        {
            get
            {
                return _온도;
            }
            set
            {
                On온도Changing(value);
                ReportPropertyChanging("온도");
                _온도 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("온도");
                On온도Changed();
            }
        }
        private global::System.String _온도;
        partial void On온도Changing(global::System.String value);
        partial void On온도Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 압력
        {
            get
            {
                return _압력;
            }
            set
            {
                On압력Changing(value);
                ReportPropertyChanging("압력");
                _압력 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("압력");
                On압력Changed();
            }
        }
        private global::System.String _압력;
        partial void On압력Changing(global::System.String value);
        partial void On압력Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 수위
        {
            get
            {
                return _수위;
            }
            set
            {
                On수위Changing(value);
                ReportPropertyChanging("수위");
                _수위 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("수위");
                On수위Changed();
            }
        }
        private global::System.String _수위;
        partial void On수위Changing(global::System.String value);
        partial void On수위Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 기타
        {
            get
            {
                return _기타;
            }
            set
            {
                On기타Changing(value);
                ReportPropertyChanging("기타");
                _기타 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("기타");
                On기타Changed();
            }
        }
        private global::System.String _기타;
        partial void On기타Changing(global::System.String value);
        partial void On기타Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 감지기번호
        {
            get
            {
                return _감지기번호;
            }
            set
            {
                On감지기번호Changing(value);
                ReportPropertyChanging("감지기번호");
                _감지기번호 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("감지기번호");
                On감지기번호Changed();
            }
        }
        private global::System.String _감지기번호;
        partial void On감지기번호Changing(global::System.String value);
        partial void On감지기번호Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 최종작동설비
        {
            get
            {
                return _최종작동설비;
            }
            set
            {
                On최종작동설비Changing(value);
                ReportPropertyChanging("최종작동설비");
                _최종작동설비 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("최종작동설비");
                On최종작동설비Changed();
            }
        }
        private global::System.String _최종작동설비;
        partial void On최종작동설비Changing(global::System.String value);
        partial void On최종작동설비Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 가동중지범위
        {
            get
            {
                return _가동중지범위;
            }
            set
            {
                On가동중지범위Changing(value);
                ReportPropertyChanging("가동중지범위");
                _가동중지범위 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("가동중지범위");
                On가동중지범위Changed();
            }
        }
        private global::System.String _가동중지범위;
        partial void On가동중지범위Changing(global::System.String value);
        partial void On가동중지범위Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 점검주기
        {
            get
            {
                return _점검주기;
            }
            set
            {
                On점검주기Changing(value);
                ReportPropertyChanging("점검주기");
                _점검주기 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("점검주기");
                On점검주기Changed();
            }
        }
        private global::System.String _점검주기;
        partial void On점검주기Changing(global::System.String value);
        partial void On점검주기Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 비고
        {
            get
            {
                return _비고;
            }
            set
            {
                On비고Changing(value);
                ReportPropertyChanging("비고");
                _비고 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("비고");
                On비고Changed();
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
                return _순서;
            }
            set
            {
                On순서Changing(value);
                ReportPropertyChanging("순서");
                _순서 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("순서");
                On순서Changed();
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
        public global::System.String 작동시간
        {
            get
            {
                return _작동시간;
            }
            set
            {
                On작동시간Changing(value);
                ReportPropertyChanging("작동시간");
                _작동시간 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("작동시간");
                On작동시간Changed();
            }
        }
        private global::System.String _작동시간;
        partial void On작동시간Changing(global::System.String value);
        partial void On작동시간Changed();

        #endregion

        #region 탐색 속성
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_AbnormalEquipmentList_0", "Nodes")]
        public Node Node
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_AbnormalEquipmentList_0", "Nodes").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_AbnormalEquipmentList_0", "Nodes").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_AbnormalEquipmentList_0", "Nodes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Node>("OriginalDBModel.FK_AbnormalEquipmentList_0", "Nodes", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="LanrinoSolution")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [MetadataTypeAttribute(typeof(LanrinoSolution.LanrinoSolutionMetadata))]
    public partial class LanrinoSolution : EntityObject
    {
        #region 팩터리 메서드
        /// <summary>
        /// 'LanrinoSolution' EntityType의 새 개체를 만듭니다.
        /// </summary>
        /// <param name="id">Id Edm.Int64 속성의 초기값입니다.</param>
        /// <param name="mW">MW Edm.Double 속성의 초기값입니다.</param>
        /// <param name="lDEq">LDEq Edm.Int32 속성의 초기값입니다.</param>
        /// <param name="lDa">LDa Edm.Double 속성의 초기값입니다.</param>
        /// <param name="lDb">LDb Edm.Double 속성의 초기값입니다.</param>
        /// <param name="lDc">LDc Edm.Double 속성의 초기값입니다.</param>
        /// <param name="lDd">LDd Edm.Double 속성의 초기값입니다.</param>
        /// <param name="vPIndex">VPIndex Edm.Int32 속성의 초기값입니다.</param>
        /// <param name="minFraction">MinFraction Edm.Double 속성의 초기값입니다.</param>
        /// <param name="maxFraction">MaxFraction Edm.Double 속성의 초기값입니다.</param>
        /// <param name="tIndex">TIndex Edm.Int32 속성의 초기값입니다.</param>
        public static LanrinoSolution CreateLanrinoSolution(global::System.Int64 id, global::System.Double mW, global::System.Int32 lDEq, global::System.Double lDa, global::System.Double lDb, global::System.Double lDc, global::System.Double lDd, global::System.Int32 vPIndex, global::System.Double minFraction, global::System.Double maxFraction, global::System.Int32 tIndex)
        {
            LanrinoSolution lanrinoSolution = new LanrinoSolution();
            lanrinoSolution.ID = id;
            lanrinoSolution.MW = mW;
            lanrinoSolution.LDEq = lDEq;
            lanrinoSolution.LDa = lDa;
            lanrinoSolution.LDb = lDb;
            lanrinoSolution.LDc = lDc;
            lanrinoSolution.LDd = lDd;
            lanrinoSolution.VPIndex = vPIndex;
            lanrinoSolution.MinFraction = minFraction;
            lanrinoSolution.MaxFraction = maxFraction;
            lanrinoSolution.TIndex = tIndex;
            return lanrinoSolution;
        }
        #endregion

        #region 원시 속성
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Int64 _ID;
        partial void OnIDChanging(global::System.Int64 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double MW
        {
            get
            {
                return _MW;
            }
            set
            {
                OnMWChanging(value);
                ReportPropertyChanging("MW");
                _MW = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MW");
                OnMWChanged();
            }
        }
        private global::System.Double _MW;
        partial void OnMWChanging(global::System.Double value);
        partial void OnMWChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 LDEq
        {
            get
            {
                return _LDEq;
            }
            set
            {
                OnLDEqChanging(value);
                ReportPropertyChanging("LDEq");
                _LDEq = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LDEq");
                OnLDEqChanged();
            }
        }
        private global::System.Int32 _LDEq;
        partial void OnLDEqChanging(global::System.Int32 value);
        partial void OnLDEqChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double LDa
        {
            get
            {
                return _LDa;
            }
            set
            {
                OnLDaChanging(value);
                ReportPropertyChanging("LDa");
                _LDa = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LDa");
                OnLDaChanged();
            }
        }
        private global::System.Double _LDa;
        partial void OnLDaChanging(global::System.Double value);
        partial void OnLDaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double LDb
        {
            get
            {
                return _LDb;
            }
            set
            {
                OnLDbChanging(value);
                ReportPropertyChanging("LDb");
                _LDb = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LDb");
                OnLDbChanged();
            }
        }
        private global::System.Double _LDb;
        partial void OnLDbChanging(global::System.Double value);
        partial void OnLDbChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double LDc
        {
            get
            {
                return _LDc;
            }
            set
            {
                OnLDcChanging(value);
                ReportPropertyChanging("LDc");
                _LDc = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LDc");
                OnLDcChanged();
            }
        }
        private global::System.Double _LDc;
        partial void OnLDcChanging(global::System.Double value);
        partial void OnLDcChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double LDd
        {
            get
            {
                return _LDd;
            }
            set
            {
                OnLDdChanging(value);
                ReportPropertyChanging("LDd");
                _LDd = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LDd");
                OnLDdChanged();
            }
        }
        private global::System.Double _LDd;
        partial void OnLDdChanging(global::System.Double value);
        partial void OnLDdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 VPIndex
        {
            get
            {
                return _VPIndex;
            }
            set
            {
                OnVPIndexChanging(value);
                ReportPropertyChanging("VPIndex");
                _VPIndex = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VPIndex");
                OnVPIndexChanged();
            }
        }
        private global::System.Int32 _VPIndex;
        partial void OnVPIndexChanging(global::System.Int32 value);
        partial void OnVPIndexChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double MinFraction
        {
            get
            {
                return _MinFraction;
            }
            set
            {
                OnMinFractionChanging(value);
                ReportPropertyChanging("MinFraction");
                _MinFraction = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MinFraction");
                OnMinFractionChanged();
            }
        }
        private global::System.Double _MinFraction;
        partial void OnMinFractionChanging(global::System.Double value);
        partial void OnMinFractionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double MaxFraction
        {
            get
            {
                return _MaxFraction;
            }
            set
            {
                OnMaxFractionChanging(value);
                ReportPropertyChanging("MaxFraction");
                _MaxFraction = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MaxFraction");
                OnMaxFractionChanged();
            }
        }
        private global::System.Double _MaxFraction;
        partial void OnMaxFractionChanging(global::System.Double value);
        partial void OnMaxFractionChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 TIndex
        {
            get
            {
                return _TIndex;
            }
            set
            {
                OnTIndexChanging(value);
                ReportPropertyChanging("TIndex");
                _TIndex = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TIndex");
                OnTIndexChanged();
            }
        }
        private global::System.Int32 _TIndex;
        partial void OnTIndexChanging(global::System.Int32 value);
        partial void OnTIndexChanged();

        #endregion

        #region 탐색 속성
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_LanrinoSolutions_0", "Material")]
        public Material Material
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("OriginalDBModel.FK_LanrinoSolutions_0", "Material").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("OriginalDBModel.FK_LanrinoSolutions_0", "Material").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("OriginalDBModel.FK_LanrinoSolutions_0", "Material");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Material>("OriginalDBModel.FK_LanrinoSolutions_0", "Material", value);
                }
            }
        }

        #endregion
    
        internal sealed class LanrinoSolutionMetadata
        {
            private LanrinoSolutionMetadata()
            {
            }
    
            [Newtonsoft.Json.JsonIgnore]
            public Material Material { get; set; }
    
            [Newtonsoft.Json.JsonIgnore]
            public EntityReference<Material> MaterialReference { get; set; }
        }
    }

    #endregion
    
}
