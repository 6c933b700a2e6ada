#pragma warning disable 1591

namespace DB
{
    #region 엔터티
    
    /// <summary>
    /// 고장안전설계 목록
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="SafetyValue")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class SafetyValue : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 팩터리 메서드
        /// <summary>
        /// 데이터 정의 이미지의 모든 필수 속성을 사용하여 새 SafetyValue 개체를 만듭니다.
        /// </summary>
        /// <param name="아이디">아이디 속성의 초기 값입니다.</param>
        /// <param name="구분">구분 속성의 초기 값입니다.</param>
        /// <param name="장치">장치 속성의 초기 값입니다.</param>
        /// <param name="내용">내용 속성의 초기 값입니다.</param>
        /// <param name="감소율">감소율 속성의 초기 값입니다.</param>
        /// <param name="순서">순서 속성의 초기 값입니다.</param>
        /// <param name="시스템여부">시스템여부 속성의 초기 값입니다.</param>
        public static SafetyValue CreateSafetyValue(global::System.Int64 아이디, global::System.String 구분, global::System.String 장치, global::System.String 내용, global::System.Double 감소율, global::System.Int32 순서, global::System.Boolean 시스템여부)
        {
            SafetyValue safetyValue = new SafetyValue();
            safetyValue.아이디 = 아이디;
            safetyValue.구분 = 구분;
            safetyValue.장치 = 장치;
            safetyValue.내용 = 내용;
            safetyValue.감소율 = 감소율;
            safetyValue.순서 = 순서;
            safetyValue.시스템여부 = 시스템여부;
            return safetyValue;
        }
        #endregion
        #region 기본 속성
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _아이디 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 구분
        {
            get
            {
                return _구분;
            }
            set
            {
                On구분Changing(value);
                ReportPropertyChanging("구분");
                _구분 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("구분");
                On구분Changed();
            }
        }
        private global::System.String _구분;
        partial void On구분Changing(global::System.String value);
        partial void On구분Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 장치
        {
            get
            {
                return _장치;
            }
            set
            {
                On장치Changing(value);
                ReportPropertyChanging("장치");
                _장치 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("장치");
                On장치Changed();
            }
        }
        private global::System.String _장치;
        partial void On장치Changing(global::System.String value);
        partial void On장치Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 내용
        {
            get
            {
                return _내용;
            }
            set
            {
                On내용Changing(value);
                ReportPropertyChanging("내용");
                _내용 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("내용");
                On내용Changed();
            }
        }
        private global::System.String _내용;
        partial void On내용Changing(global::System.String value);
        partial void On내용Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Double 감소율
        {
            get
            {
                return _감소율;
            }
            set
            {
                On감소율Changing(value);
                ReportPropertyChanging("감소율");
                _감소율 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("감소율");
                On감소율Changed();
            }
        }
        private global::System.Double _감소율;
        partial void On감소율Changing(global::System.Double value);
        partial void On감소율Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _순서 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean 시스템여부
        {
            get
            {
                return _시스템여부;
            }
            set
            {
                On시스템여부Changing(value);
                ReportPropertyChanging("시스템여부");
                _시스템여부 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("시스템여부");
                On시스템여부Changed();
            }
        }
        private global::System.Boolean _시스템여부;
        partial void On시스템여부Changing(global::System.Boolean value);
        partial void On시스템여부Changed();
        #endregion
    
    
        #region 탐색 속성
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_FailureSafeties_0", "FailureSafety")]
        public global::System.Data.Objects.DataClasses.EntityCollection<FailureSafety> FailureSafeties
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FailureSafety>("OriginalDBModel.FK_FailureSafeties_0", "FailureSafety");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FailureSafety>("OriginalDBModel.FK_FailureSafeties_0", "FailureSafety", value);
                }
            }
        }
        #endregion
    }
    #endregion

	/// <summary>
	/// 고장안전설계 목록
	/// </summary>
	public partial class SafetyValue
    {
        /// <summary>
        /// 코드
        /// </summary>
		public string Code { get; set; }
        /// <summary>
        /// 항목 선택여부
        /// </summary>
        public bool Selected { get; set; }
        public string[] SafetyCode { get; set; }
    }
}
#pragma warning restore 1591
