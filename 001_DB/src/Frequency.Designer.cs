namespace DB
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// There are no comments for Frequency in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="Frequency")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Frequency : EntityObject
    {
        private long _아이디;
        private string _명칭;
        private string _설명;
        private Nullable<double> _빈도;
        private string _출처;
        private string _구분;
        private string _세부구분;
        private int _순서;
        private Nullable<long> _모델아이디;
        private string _시나리오구분;
        private Nullable<int> _갯수;
        private bool _시스템여부;
        private double _보정계수;
        private Nullable<long> _시나리오아이디;
        private Nullable<long> _부모아이디;
        private string _코드;

        /// <summary>
        /// Create a new Frequency object.
        /// </summary>
        /// <param name="아이디">Initial value of 아이디.</param>
        /// <param name="명칭">Initial value of 명칭.</param>
        /// <param name="구분">Initial value of 구분.</param>
        /// <param name="순서">Initial value of 순서.</param>
        /// <param name="시스템여부">Initial value of 시스템여부.</param>
        /// <param name="보정계수">Initial value of 보정계수.</param>
        public static Frequency CreateFrequency(long 아이디, string 명칭, string 구분, int 순서, bool 시스템여부, double 보정계수)
        {
            Frequency frequency = new Frequency();
            frequency.아이디 = 아이디;
            frequency.명칭 = 명칭;
            frequency.구분 = 구분;
            frequency.순서 = 순서;
            frequency.시스템여부 = 시스템여부;
            frequency.보정계수 = 보정계수;
            return frequency;
        }

        /// <summary>
        /// There are no comments for Property 아이디 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long 아이디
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
        #region 아이디 Partial Methods
    
        partial void On아이디Changing(long value);
        partial void On아이디Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 명칭 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string 명칭
        {
            get
            {
                return _명칭;
            }
            set
            {
                On명칭Changing(value);
                ReportPropertyChanging("명칭");
                _명칭 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("명칭");
                On명칭Changed();
            }
        }
        #region 명칭 Partial Methods
    
        partial void On명칭Changing(string value);
        partial void On명칭Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 설명 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 설명
        {
            get
            {
                return _설명;
            }
            set
            {
                On설명Changing(value);
                ReportPropertyChanging("설명");
                _설명 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("설명");
                On설명Changed();
            }
        }
        #region 설명 Partial Methods
    
        partial void On설명Changing(string value);
        partial void On설명Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 빈도 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> 빈도
        {
            get
            {
                return _빈도;
            }
            set
            {
                On빈도Changing(value);
                ReportPropertyChanging("빈도");
                _빈도 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("빈도");
                On빈도Changed();
            }
        }
        #region 빈도 Partial Methods
    
        partial void On빈도Changing(Nullable<double> value);
        partial void On빈도Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 출처 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 출처
        {
            get
            {
                return _출처;
            }
            set
            {
                On출처Changing(value);
                ReportPropertyChanging("출처");
                _출처 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("출처");
                On출처Changed();
            }
        }
        #region 출처 Partial Methods
    
        partial void On출처Changing(string value);
        partial void On출처Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 구분 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string 구분
        {
            get
            {
                return _구분;
            }
            set
            {
                On구분Changing(value);
                ReportPropertyChanging("구분");
                _구분 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("구분");
                On구분Changed();
            }
        }
        #region 구분 Partial Methods
    
        partial void On구분Changing(string value);
        partial void On구분Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 세부구분 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 세부구분
        {
            get
            {
                return _세부구분;
            }
            set
            {
                On세부구분Changing(value);
                ReportPropertyChanging("세부구분");
                _세부구분 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("세부구분");
                On세부구분Changed();
            }
        }
        #region 세부구분 Partial Methods
    
        partial void On세부구분Changing(string value);
        partial void On세부구분Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 순서 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int 순서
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
        #region 순서 Partial Methods
    
        partial void On순서Changing(int value);
        partial void On순서Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 모델아이디 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> 모델아이디
        {
            get
            {
                return _모델아이디;
            }
            set
            {
                On모델아이디Changing(value);
                ReportPropertyChanging("모델아이디");
                _모델아이디 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("모델아이디");
                On모델아이디Changed();
            }
        }
        #region 모델아이디 Partial Methods
    
        partial void On모델아이디Changing(Nullable<long> value);
        partial void On모델아이디Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 시나리오구분 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 시나리오구분
        {
            get
            {
                return _시나리오구분;
            }
            set
            {
                On시나리오구분Changing(value);
                ReportPropertyChanging("시나리오구분");
                _시나리오구분 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("시나리오구분");
                On시나리오구분Changed();
            }
        }
        #region 시나리오구분 Partial Methods
    
        partial void On시나리오구분Changing(string value);
        partial void On시나리오구분Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 갯수 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> 갯수
        {
            get
            {
                return _갯수;
            }
            set
            {
                On갯수Changing(value);
                ReportPropertyChanging("갯수");
                _갯수 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("갯수");
                On갯수Changed();
            }
        }
        #region 갯수 Partial Methods
    
        partial void On갯수Changing(Nullable<int> value);
        partial void On갯수Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 시스템여부 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool 시스템여부
        {
            get
            {
                return _시스템여부;
            }
            set
            {
                On시스템여부Changing(value);
                ReportPropertyChanging("시스템여부");
                _시스템여부 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("시스템여부");
                On시스템여부Changed();
            }
        }
        #region 시스템여부 Partial Methods
    
        partial void On시스템여부Changing(bool value);
        partial void On시스템여부Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 보정계수 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public double 보정계수
        {
            get
            {
                return _보정계수;
            }
            set
            {
                On보정계수Changing(value);
                ReportPropertyChanging("보정계수");
                _보정계수 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("보정계수");
                On보정계수Changed();
            }
        }
        #region 보정계수 Partial Methods
    
        partial void On보정계수Changing(double value);
        partial void On보정계수Changed();
        #endregion
    
        /// <summary>
        /// There are no comments for Property 시나리오아이디 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> 시나리오아이디
        {
            get
            {
                return _시나리오아이디;
            }
            set
            {
                On시나리오아이디Changing(value);
                ReportPropertyChanging("시나리오아이디");
                _시나리오아이디 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("시나리오아이디");
                On시나리오아이디Changed();
            }
        }
        #region 시나리오아이디 Partial Methods
    
        partial void On시나리오아이디Changing(Nullable<long> value);
        partial void On시나리오아이디Changed();
        #endregion
    
        /// <summary>
        /// There are no comments for Property 부모아이디 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> 부모아이디
        {
            get
            {
                return _부모아이디;
            }
            set
            {
                On부모아이디Changing(value);
                ReportPropertyChanging("부모아이디");
                _부모아이디 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("부모아이디");
                On부모아이디Changed();
            }
        }
        #region 부모아이디 Partial Methods
    
        partial void On부모아이디Changing(Nullable<long> value);
        partial void On부모아이디Changed();
        #endregion
    
        /// <summary>
        /// There are no comments for Property 코드 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 코드
        {
            get
            {
                return _코드;
            }
            set
            {
                On코드Changing(value);
                ReportPropertyChanging("코드");
                _코드 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("코드");
                On코드Changed();
            }
        }
        #region 코드 Partial Methods
    
        partial void On코드Changing(string value);
        partial void On코드Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for OriginalDBModel.FK_Frequencies_0 in the schema.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_Frequencies_0", "Frequency1")]
        public EntityCollection<Frequency> Children
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Frequency>("OriginalDBModel.FK_Frequencies_0", "Frequency1");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Frequency>("OriginalDBModel.FK_Frequencies_0", "Frequency1", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for OriginalDBModel.FK_Frequencies_0 in the schema.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_Frequencies_0", "Frequency")]
        public Frequency Parent
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Frequency>("OriginalDBModel.FK_Frequencies_0", "Frequency").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Frequency>("OriginalDBModel.FK_Frequencies_0", "Frequency").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for OriginalDBModel.FK_Frequencies_0 in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Frequency> ParentReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Frequency>("OriginalDBModel.FK_Frequencies_0", "Frequency");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Frequency>("OriginalDBModel.FK_Frequencies_0", "Frequency", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for OriginalDBModel.FK_Frequencies_1 in the schema.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_Frequencies_1", "Scenario")]
        public Scenario Scenario
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Scenario>("OriginalDBModel.FK_Frequencies_1", "Scenario").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Scenario>("OriginalDBModel.FK_Frequencies_1", "Scenario").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for OriginalDBModel.FK_Frequencies_1 in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Scenario> ScenarioReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Scenario>("OriginalDBModel.FK_Frequencies_1", "Scenario");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Scenario>("OriginalDBModel.FK_Frequencies_1", "Scenario", value);
                }
            }
        }
    }
}
