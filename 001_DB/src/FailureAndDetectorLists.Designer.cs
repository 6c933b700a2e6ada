namespace DB
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Data.Objects;
    using System.Data.EntityClient;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="Failure")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Failure : EntityObject
    {
        public static Failure CreateFailure(int 아이디, string 코드, int 그룹아이디)
        {
            Failure failure = new Failure();
            failure.아이디 = 아이디;
            failure.코드 = 코드;
            failure.그룹아이디 = 그룹아이디;
            return failure;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int 아이디
        {
            get
            {
                return _아이디;
            }
            set
            {
                if (_아이디 != value)
                {
                    On_아이디Changing(value);
                    ReportPropertyChanging("아이디");
                    _아이디 = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("아이디");
                    On_아이디Changed();
                }
            }
        }
        private int _아이디;
        partial void On_아이디Changing(int value);
        partial void On_아이디Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string 코드
        {
            get
            {
                return _코드;
            }
            set
            {
                On_코드Changing(value);
                ReportPropertyChanging("코드");
                _코드 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("코드");
                On_코드Changed();
            }
        }
        private string _코드;
        partial void On_코드Changing(string value);
        partial void On_코드Changed();
    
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
                On_설명Changing(value);
                ReportPropertyChanging("설명");
                _설명 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("설명");
                On_설명Changed();
            }
        }
        private string _설명;
        partial void On_설명Changing(string value);
        partial void On_설명Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> 고장률Min
        {
            get
            {
                return _고장률Min;
            }
            set
            {
                On_고장률MinChanging(value);
                ReportPropertyChanging("고장률Min");
                _고장률Min = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("고장률Min");
                On_고장률MinChanged();
            }
        }
        private Nullable<double> _고장률Min;
        partial void On_고장률MinChanging(Nullable<double> value);
        partial void On_고장률MinChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> 고장률Mean
        {
            get
            {
                return _고장률Mean;
            }
            set
            {
                On_고장률MeanChanging(value);
                ReportPropertyChanging("고장률Mean");
                _고장률Mean = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("고장률Mean");
                On_고장률MeanChanged();
            }
        }
        private Nullable<double> _고장률Mean;
        partial void On_고장률MeanChanging(Nullable<double> value);
        partial void On_고장률MeanChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> 고장률Max
        {
            get
            {
                return _고장률Max;
            }
            set
            {
                On_고장률MaxChanging(value);
                ReportPropertyChanging("고장률Max");
                _고장률Max = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("고장률Max");
                On_고장률MaxChanged();
            }
        }
        private Nullable<double> _고장률Max;
        partial void On_고장률MaxChanging(Nullable<double> value);
        partial void On_고장률MaxChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> 고장률HMin
        {
            get
            {
                return _고장률HMin;
            }
            set
            {
                On_고장률HMinChanging(value);
                ReportPropertyChanging("고장률HMin");
                _고장률HMin = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("고장률HMin");
                On_고장률HMinChanged();
            }
        }
        private Nullable<double> _고장률HMin;
        partial void On_고장률HMinChanging(Nullable<double> value);
        partial void On_고장률HMinChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> 고장률HMean
        {
            get
            {
                return _고장률HMean;
            }
            set
            {
                On_고장률HMeanChanging(value);
                ReportPropertyChanging("고장률HMean");
                _고장률HMean = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("고장률HMean");
                On_고장률HMeanChanged();
            }
        }
        private Nullable<double> _고장률HMean;
        partial void On_고장률HMeanChanging(Nullable<double> value);
        partial void On_고장률HMeanChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> 고장률HMax
        {
            get
            {
                return _고장률HMax;
            }
            set
            {
                On_고장률HMaxChanging(value);
                ReportPropertyChanging("고장률HMax");
                _고장률HMax = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("고장률HMax");
                On_고장률HMaxChanged();
            }
        }
        private Nullable<double> _고장률HMax;
        partial void On_고장률HMaxChanging(Nullable<double> value);
        partial void On_고장률HMaxChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int 그룹아이디
        {
            get
            {
                return _그룹아이디;
            }
            set
            {
                On_그룹아이디Changing(value);
                ReportPropertyChanging("그룹아이디");
                _그룹아이디 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("그룹아이디");
                On_그룹아이디Changed();
            }
        }
        private int _그룹아이디;
        partial void On_그룹아이디Changing(int value);
        partial void On_그룹아이디Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 고장률단위
        {
            get
            {
                return _고장률단위;
            }
            set
            {
                On_고장률단위Changing(value);
                ReportPropertyChanging("고장률단위");
                _고장률단위 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("고장률단위");
                On_고장률단위Changed();
            }
        }
        private string _고장률단위;
        partial void On_고장률단위Changing(string value);
        partial void On_고장률단위Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 수리시간단위
        {
            get
            {
                return _수리시간단위;
            }
            set
            {
                On_수리시간단위Changing(value);
                ReportPropertyChanging("수리시간단위");
                _수리시간단위 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("수리시간단위");
                On_수리시간단위Changed();
            }
        }
        private string _수리시간단위;
        partial void On_수리시간단위Changing(string value);
        partial void On_수리시간단위Changed();

        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_Failures_0", "FailureGroups")]
        public FailureGroup FailureGroup
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FailureGroup>("OriginalDBModel.FK_Failures_0", "FailureGroups").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FailureGroup>("OriginalDBModel.FK_Failures_0", "FailureGroups").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<FailureGroup> FailureGroupReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FailureGroup>("OriginalDBModel.FK_Failures_0", "FailureGroups");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<FailureGroup>("OriginalDBModel.FK_Failures_0", "FailureGroups", value);
                }
            }
        }

        #endregion

    }
    
    [EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="FailureGroup")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class FailureGroup : EntityObject
    {
        public static FailureGroup CreateFailureGroup(int 아이디, string 그룹명, bool 시스템여부)
        {
            FailureGroup failureGroup = new FailureGroup();
            failureGroup.아이디 = 아이디;
            failureGroup.그룹명 = 그룹명;
            failureGroup.시스템여부 = 시스템여부;
            return failureGroup;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int 아이디
        {
            get
            {
                return _아이디;
            }
            set
            {
                if (_아이디 != value)
                {
                    On_아이디Changing(value);
                    ReportPropertyChanging("아이디");
                    _아이디 = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("아이디");
                    On_아이디Changed();
                }
            }
        }
        private int _아이디;
        partial void On_아이디Changing(int value);
        partial void On_아이디Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string 그룹명
        {
            get
            {
                return _그룹명;
            }
            set
            {
                On_그룹명Changing(value);
                ReportPropertyChanging("그룹명");
                _그룹명 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("그룹명");
                On_그룹명Changed();
            }
        }
        private string _그룹명;
        partial void On_그룹명Changing(string value);
        partial void On_그룹명Changed();
    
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
                On_설명Changing(value);
                ReportPropertyChanging("설명");
                _설명 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("설명");
                On_설명Changed();
            }
        }
        private string _설명;
        partial void On_설명Changing(string value);
        partial void On_설명Changed();
    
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
                On_시스템여부Changing(value);
                ReportPropertyChanging("시스템여부");
                _시스템여부 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("시스템여부");
                On_시스템여부Changed();
            }
        }
        private bool _시스템여부;
        partial void On_시스템여부Changing(bool value);
        partial void On_시스템여부Changed();

        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_Failures_0", "Failures")]
        public EntityCollection<Failure> Failures
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Failure>("OriginalDBModel.FK_Failures_0", "Failures");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Failure>("OriginalDBModel.FK_Failures_0", "Failures", value);
                }
            }
        }

        #endregion

    }
    
    [EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="FailureSafety")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class FailureSafety : EntityObject
    {
        public static FailureSafety CreateFailureSafety(string 개시사건명, long 완화장치아이디)
        {
            FailureSafety failureSafety = new FailureSafety();
            failureSafety.개시사건명 = 개시사건명;
            failureSafety.완화장치아이디 = 완화장치아이디;
            return failureSafety;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string 개시사건명
        {
            get
            {
                return _개시사건명;
            }
            set
            {
                if (_개시사건명 != value)
                {
                    On_개시사건명Changing(value);
                    ReportPropertyChanging("개시사건명");
                    _개시사건명 = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("개시사건명");
                    On_개시사건명Changed();
                }
            }
        }
        private string _개시사건명;
        partial void On_개시사건명Changing(string value);
        partial void On_개시사건명Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long 완화장치아이디
        {
            get
            {
                return _완화장치아이디;
            }
            set
            {
                if (_완화장치아이디 != value)
                {
                    On_완화장치아이디Changing(value);
                    ReportPropertyChanging("완화장치아이디");
                    _완화장치아이디 = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("완화장치아이디");
                    On_완화장치아이디Changed();
                }
            }
        }
        private long _완화장치아이디;
        partial void On_완화장치아이디Changing(long value);
        partial void On_완화장치아이디Changed();

        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_FailureSafeties_0", "SafetyValue")]
        public SafetyValue SafetyValue
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SafetyValue>("OriginalDBModel.FK_FailureSafeties_0", "SafetyValue").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SafetyValue>("OriginalDBModel.FK_FailureSafeties_0", "SafetyValue").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SafetyValue> SafetyValueReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SafetyValue>("OriginalDBModel.FK_FailureSafeties_0", "SafetyValue");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SafetyValue>("OriginalDBModel.FK_FailureSafeties_0", "SafetyValue", value);
                }
            }
        }

        #endregion

    }
    
    [EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="FixedDetectorList")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class FixedDetectorList : EntityObject
    {
        public static FixedDetectorList CreateFixedDetectorList(long 아이디, long 공정아이디)
        {
            FixedDetectorList fixedDetectorList = new FixedDetectorList();
            fixedDetectorList.아이디 = 아이디;
            fixedDetectorList.공정아이디 = 공정아이디;
            return fixedDetectorList;
        }

        private bool _Checked = false;
        public bool Checked
        {
            get { return _Checked; }
            set 
            { 
                _Checked = value;
                OnPropertyChanged("Checked");
            }
        }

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
                    On_아이디Changing(value);
                    ReportPropertyChanging("아이디");
                    _아이디 = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("아이디");
                    On_아이디Changed();
                }
            }
        }
        private long _아이디;
        partial void On_아이디Changing(long value);
        partial void On_아이디Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long 공정아이디
        {
            get
            {
                return _공정아이디;
            }
            set
            {
                On_공정아이디Changing(value);
                ReportPropertyChanging("공정아이디");
                _공정아이디 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("공정아이디");
                On_공정아이디Changed();
            }
        }
        private long _공정아이디;
        partial void On_공정아이디Changing(long value);
        partial void On_공정아이디Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 구분기호
        {
            get
            {
                return _구분기호;
            }
            set
            {
                On_구분기호Changing(value);
                ReportPropertyChanging("구분기호");
                _구분기호 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("구분기호");
                On_구분기호Changed();
            }
        }
        private string _구분기호;
        partial void On_구분기호Changing(string value);
        partial void On_구분기호Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 감지대상
        {
            get
            {
                return _감지대상;
            }
            set
            {
                On_감지대상Changing(value);
                ReportPropertyChanging("감지대상");
                _감지대상 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("감지대상");
                On_감지대상Changed();
            }
        }
        private string _감지대상;
        partial void On_감지대상Changing(string value);
        partial void On_감지대상Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 설치위치
        {
            get
            {
                return _설치위치;
            }
            set
            {
                On_설치위치Changing(value);
                ReportPropertyChanging("설치위치");
                _설치위치 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("설치위치");
                On_설치위치Changed();
            }
        }
        private string _설치위치;
        partial void On_설치위치Changing(string value);
        partial void On_설치위치Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 작동시간
        {
            get
            {
                return _작동시간;
            }
            set
            {
                On_작동시간Changing(value);
                ReportPropertyChanging("작동시간");
                _작동시간 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("작동시간");
                On_작동시간Changed();
            }
        }
        private string _작동시간;
        partial void On_작동시간Changing(string value);
        partial void On_작동시간Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 측정방식
        {
            get
            {
                return _측정방식;
            }
            set
            {
                On_측정방식Changing(value);
                ReportPropertyChanging("측정방식");
                _측정방식 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("측정방식");
                On_측정방식Changed();
            }
        }
        private string _측정방식;
        partial void On_측정방식Changing(string value);
        partial void On_측정방식Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 경보설정값
        {
            get
            {
                return _경보설정값;
            }
            set
            {
                On_경보설정값Changing(value);
                ReportPropertyChanging("경보설정값");
                _경보설정값 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("경보설정값");
                On_경보설정값Changed();
            }
        }
        private string _경보설정값;
        partial void On_경보설정값Changing(string value);
        partial void On_경보설정값Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 경보기설치장소
        {
            get
            {
                return _경보기설치장소;
            }
            set
            {
                On_경보기설치장소Changing(value);
                ReportPropertyChanging("경보기설치장소");
                _경보기설치장소 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("경보기설치장소");
                On_경보기설치장소Changed();
            }
        }
        private string _경보기설치장소;
        partial void On_경보기설치장소Changing(string value);
        partial void On_경보기설치장소Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 정밀도
        {
            get
            {
                return _정밀도;
            }
            set
            {
                On_정밀도Changing(value);
                ReportPropertyChanging("정밀도");
                _정밀도 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("정밀도");
                On_정밀도Changed();
            }
        }
        private string _정밀도;
        partial void On_정밀도Changing(string value);
        partial void On_정밀도Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 유지관리
        {
            get
            {
                return _유지관리;
            }
            set
            {
                On_유지관리Changing(value);
                ReportPropertyChanging("유지관리");
                _유지관리 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("유지관리");
                On_유지관리Changed();
            }
        }
        private string _유지관리;
        partial void On_유지관리Changing(string value);
        partial void On_유지관리Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 비고
        {
            get
            {
                return _비고;
            }
            set
            {
                On_비고Changing(value);
                ReportPropertyChanging("비고");
                _비고 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("비고");
                On_비고Changed();
            }
        }
        private string _비고;
        partial void On_비고Changing(string value);
        partial void On_비고Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> 순서
        {
            get
            {
                return _순서;
            }
            set
            {
                On_순서Changing(value);
                ReportPropertyChanging("순서");
                _순서 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("순서");
                On_순서Changed();
            }
        }
        private Nullable<int> _순서;
        partial void On_순서Changing(Nullable<int> value);
        partial void On_순서Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> 유해화학물질여부
        {
            get
            {
                return _유해화학물질여부;
            }
            set
            {
                On_유해화학물질여부Changing(value);
                ReportPropertyChanging("유해화학물질여부");
                _유해화학물질여부 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("유해화학물질여부");
                On_유해화학물질여부Changed();
            }
        }
        private Nullable<bool> _유해화학물질여부;
        partial void On_유해화학물질여부Changing(Nullable<bool> value);
        partial void On_유해화학물질여부Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> 도면표시여부
        {
            get
            {
                return _도면표시여부;
            }
            set
            {
                On_도면표시여부Changing(value);
                ReportPropertyChanging("도면표시여부");
                _도면표시여부 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("도면표시여부");
                On_도면표시여부Changed();
            }
        }
        private Nullable<bool> _도면표시여부;
        partial void On_도면표시여부Changing(Nullable<bool> value);
        partial void On_도면표시여부Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 연동여부
        {
            get
            {
                return _연동여부;
            }
            set
            {
                On_연동여부Changing(value);
                ReportPropertyChanging("연동여부");
                _연동여부 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("연동여부");
                On_연동여부Changed();
            }
        }
        private string _연동여부;
        partial void On_연동여부Changing(string value);
        partial void On_연동여부Changed();

        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_FixedDetectorList_0", "Nodes")]
        public Node Node
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_FixedDetectorList_0", "Nodes").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_FixedDetectorList_0", "Nodes").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Node> NodeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_FixedDetectorList_0", "Nodes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Node>("OriginalDBModel.FK_FixedDetectorList_0", "Nodes", value);
                }
            }
        }

        #endregion

    }
    
    [EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="FixEquipmentList")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class FixEquipmentList : EntityObject
    {
        public static FixEquipmentList CreateFixEquipmentList(long 아이디)
        {
            FixEquipmentList fixEquipmentList = new FixEquipmentList();
            fixEquipmentList.아이디 = 아이디;
            return fixEquipmentList;
        }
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
                    On_아이디Changing(value);
                    ReportPropertyChanging("아이디");
                    _아이디 = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("아이디");
                    On_아이디Changed();
                }
            }
        }
        private long _아이디;
        partial void On_아이디Changing(long value);
        partial void On_아이디Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> 공정아이디
        {
            get
            {
                return _공정아이디;
            }
            set
            {
                On_공정아이디Changing(value);
                ReportPropertyChanging("공정아이디");
                _공정아이디 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("공정아이디");
                On_공정아이디Changed();
            }
        }
        private Nullable<int> _공정아이디;
        partial void On_공정아이디Changing(Nullable<int> value);
        partial void On_공정아이디Changed();

    }
}
