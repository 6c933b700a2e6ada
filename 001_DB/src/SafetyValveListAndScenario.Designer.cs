namespace DB
{
    #region EDMX 엔터티 개체

    /// <summary>
    /// <div id="DB.SafetyValveList_summary">안전 밸브 목록</div>
    /// </summary>
    /// <purpose>안전 밸브 목록을 담기 위한 목적으로 사용되는 엔터티 형식입니다.</purpose>
    /// <revisionHistory>
    /// <revision date="2022-07-18">Entity Framwork에서 자동으로 생성된 코드</revision>
    /// </revisionHistory>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "OriginalDBModel", Name = "SafetyValveList")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    public class SafetyValveList : global::System.Data.Objects.DataClasses.EntityObject
    {
        public bool Checked
        {
            get
            {
                return _Checked;
            }

            set
            {
                _Checked = value;
                OnPropertyChanged("Checked");
            }
        }
        private bool _Checked = false;
        #region 팩터리 메서드
        
        /// <summary>
        /// "SafetyValveList" EntitySet에 새 "SafetyValveList" 개체를 만듭니다.
        /// </summary>
        /// <param name="아이디">아이디 속성에 대한 초기값입니다.</param>
        /// <param name="순서">순서 속성에 대한 초기값입니다.</param>
        public static SafetyValveList CreateSafetyValveList(global::System.Int64 아이디, global::System.Int32 순서)
        {
            SafetyValveList safetyValveList = new SafetyValveList();
            safetyValveList.아이디 = 아이디;
            safetyValveList.순서 = 순서;
            return safetyValveList;
        }
        #endregion
        #region 스칼라 속성
        
        /// <summary>
        /// 아이디 속성을 가져오거나 설정합니다.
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
                    ReportPropertyChanging("아이디");
                    _아이디 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("아이디");
                }
            }
        }
        private global::System.Int64 _아이디;
        /// <summary>
        /// 공정아이디 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> 공정아이디
        {
            get
            {
                return _공정아이디;
            }
            set
            {
                ReportPropertyChanging("공정아이디");
                _공정아이디 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("공정아이디");
            }
        }
        private global::System.Nullable<global::System.Int64> _공정아이디;
        /// <summary>
        /// 연번 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 연번
        {
            get
            {
                return _연번;
            }
            set
            {
                ReportPropertyChanging("연번");
                _연번 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("연번");
            }
        }
        private global::System.String _연번;
        /// <summary>
        /// 구분기호 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 구분기호
        {
            get
            {
                return _구분기호;
            }
            set
            {
                ReportPropertyChanging("구분기호");
                _구분기호 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("구분기호");
            }
        }
        private global::System.String _구분기호;
        /// <summary>
        /// 보호기기 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 보호기기
        {
            get
            {
                return _보호기기;
            }
            set
            {
                ReportPropertyChanging("보호기기");
                _보호기기 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("보호기기");
            }
        }
        private global::System.String _보호기기;
        /// <summary>
        /// 취급물질 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 취급물질
        {
            get
            {
                return _취급물질;
            }
            set
            {
                ReportPropertyChanging("취급물질");
                _취급물질 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("취급물질");
            }
        }
        private global::System.String _취급물질;
        /// <summary>
        /// 상태 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 상태
        {
            get
            {
                return _상태;
            }
            set
            {
                ReportPropertyChanging("상태");
                _상태 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("상태");
            }
        }
        private global::System.String _상태;
        /// <summary>
        /// 노즐입구 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 노즐입구
        {
            get
            {
                return _노즐입구;
            }
            set
            {
                ReportPropertyChanging("노즐입구");
                _노즐입구 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("노즐입구");
            }
        }
        private global::System.String _노즐입구;
        /// <summary>
        /// 노즐출구 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 노즐출구
        {
            get
            {
                return _노즐출구;
            }
            set
            {
                ReportPropertyChanging("노즐출구");
                _노즐출구 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("노즐출구");
            }
        }
        private global::System.String _노즐출구;
        /// <summary>
        /// 소요배출용량 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 소요배출용량
        {
            get
            {
                return _소요배출용량;
            }
            set
            {
                ReportPropertyChanging("소요배출용량");
                _소요배출용량 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("소요배출용량");
            }
        }
        private global::System.String _소요배출용량;
        /// <summary>
        /// 정격배출용량 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 정격배출용량
        {
            get
            {
                return _정격배출용량;
            }
            set
            {
                ReportPropertyChanging("정격배출용량");
                _정격배출용량 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("정격배출용량");
            }
        }
        private global::System.String _정격배출용량;
        /// <summary>
        /// 보호기기운전압력 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 보호기기운전압력
        {
            get
            {
                return _보호기기운전압력;
            }
            set
            {
                ReportPropertyChanging("보호기기운전압력");
                _보호기기운전압력 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("보호기기운전압력");
            }
        }
        private global::System.String _보호기기운전압력;
        /// <summary>
        /// 보호기기설계압력 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 보호기기설계압력
        {
            get
            {
                return _보호기기설계압력;
            }
            set
            {
                ReportPropertyChanging("보호기기설계압력");
                _보호기기설계압력 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("보호기기설계압력");
            }
        }
        private global::System.String _보호기기설계압력;
        /// <summary>
        /// 안전밸브설정압력 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 안전밸브설정압력
        {
            get
            {
                return _안전밸브설정압력;
            }
            set
            {
                ReportPropertyChanging("안전밸브설정압력");
                _안전밸브설정압력 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("안전밸브설정압력");
            }
        }
        private global::System.String _안전밸브설정압력;
        /// <summary>
        /// 안전밸브몸체재질 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 안전밸브몸체재질
        {
            get
            {
                return _안전밸브몸체재질;
            }
            set
            {
                ReportPropertyChanging("안전밸브몸체재질");
                _안전밸브몸체재질 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("안전밸브몸체재질");
            }
        }
        private global::System.String _안전밸브몸체재질;
        /// <summary>
        /// 안전밸브취급물질접촉부 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 안전밸브취급물질접촉부
        {
            get
            {
                return _안전밸브취급물질접촉부;
            }
            set
            {
                ReportPropertyChanging("안전밸브취급물질접촉부");
                _안전밸브취급물질접촉부 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("안전밸브취급물질접촉부");
            }
        }
        private global::System.String _안전밸브취급물질접촉부;
        /// <summary>
        /// 정밀도 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 정밀도
        {
            get
            {
                return _정밀도;
            }
            set
            {
                ReportPropertyChanging("정밀도");
                _정밀도 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("정밀도");
            }
        }
        private global::System.String _정밀도;
        /// <summary>
        /// 배출연결부위 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 배출연결부위
        {
            get
            {
                return _배출연결부위;
            }
            set
            {
                ReportPropertyChanging("배출연결부위");
                _배출연결부위 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("배출연결부위");
            }
        }
        private global::System.String _배출연결부위;
        /// <summary>
        /// 비고 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 비고
        {
            get
            {
                return _비고;
            }
            set
            {
                ReportPropertyChanging("비고");
                _비고 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("비고");
            }
        }
        private global::System.String _비고;
        /// <summary>
        /// 순서 속성을 가져오거나 설정합니다.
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
                ReportPropertyChanging("순서");
                _순서 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("순서");
            }
        }
        private global::System.Int32 _순서;
        /// <summary>
        /// 도면표시여부 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> 도면표시여부
        {
            get
            {
                return _도면표시여부;
            }
            set
            {
                ReportPropertyChanging("도면표시여부");
                _도면표시여부 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("도면표시여부");
            }
        }
        private global::System.Nullable<global::System.Boolean> _도면표시여부;
        /// <summary>
        /// 유해화학물질여부 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> 유해화학물질여부
        {
            get
            {
                return _유해화학물질여부;
            }
            set
            {
                ReportPropertyChanging("유해화학물질여부");
                _유해화학물질여부 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("유해화학물질여부");
            }
        }
        private global::System.Nullable<global::System.Boolean> _유해화학물질여부;
        #endregion

        #region 탐색 속성
        
        /// <summary>
        /// Node에 대한 기본 관계를 가져오거나 설정합니다. FK_SafetyValveList_0 관계를 사용합니다.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_SafetyValveList_0", "Nodes")]
        public Node Node
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_SafetyValveList_0", "Nodes").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_SafetyValveList_0", "Nodes").Value = value;
            }
        }
        
        /// <summary>
        /// Node에 대한 기본 관계를 가져오거나 설정합니다. FK_SafetyValveList_0 관계를 사용합니다.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Node> NodeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_SafetyValveList_0", "Nodes");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Node>("OriginalDBModel.FK_SafetyValveList_0", "Nodes", value);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// <div id="DB.Scenario_summary">모델 아이디별 시나리오 엔터티</div>
    /// </summary>
    /// <revisionHistory>
    /// <revision date="2022-07-18">Entity Framwork에서 자동으로 생성된 코드</revision>
    /// </revisionHistory>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "OriginalDBModel", Name = "Scenario")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    public class Scenario : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 팩터리 메서드
        
        /// <summary>
        /// "Scenarios" EntitySet에 새 "Scenario" 개체를 만듭니다.
        /// </summary>
        /// <param name="아이디">아이디 속성에 대한 초기값입니다.</param>
        /// <param name="모델아이디">모델아이디 속성에 대한 초기값입니다.</param>
        /// <param name="구분">구분 속성에 대한 초기값입니다.</param>
        /// <param name="피해반경">피해반경 속성에 대한 초기값입니다.</param>
        /// <param name="장외거리">장외거리 속성에 대한 초기값입니다.</param>
        /// <param name="사용여부">사용여부 속성에 대한 초기값입니다.</param>
        public static Scenario CreateScenario(global::System.Int64 아이디, global::System.Int64 모델아이디, global::System.String 구분, global::System.Double 피해반경, global::System.Double 장외거리, global::System.Boolean 사용여부)
        {
            Scenario scenario = new Scenario();
            scenario.아이디 = 아이디;
            scenario.모델아이디 = 모델아이디;
            scenario.구분 = 구분;
            scenario.피해반경 = 피해반경;
            scenario.장외거리 = 장외거리;
            scenario.사용여부 = 사용여부;
            return scenario;
        }
        #endregion
        #region 스칼라 속성
        
        /// <summary>
        /// 아이디 속성을 가져오거나 설정합니다.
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
                    ReportPropertyChanging("아이디");
                    _아이디 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("아이디");
                }
            }
        }
        private global::System.Int64 _아이디;
        /// <summary>
        /// 모델아이디 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 모델아이디
        {
            get
            {
                return _모델아이디;
            }
            set
            {
                ReportPropertyChanging("모델아이디");
                _모델아이디 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("모델아이디");
            }
        }
        private global::System.Int64 _모델아이디;
        /// <summary>
        /// 구분 속성을 가져오거나 설정합니다.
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
                ReportPropertyChanging("구분");
                _구분 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("구분");
            }
        }
        private global::System.String _구분;
        /// <summary>
        /// 피해반경 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Double 피해반경
        {
            get
            {
                return _피해반경;
            }
            set
            {
                ReportPropertyChanging("피해반경");
                _피해반경 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("피해반경");
            }
        }
        private global::System.Double _피해반경;
        /// <summary>
        /// 장외거리 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Double 장외거리
        {
            get
            {
                return _장외거리;
            }
            set
            {
                ReportPropertyChanging("장외거리");
                _장외거리 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("장외거리");
            }
        }
        private global::System.Double _장외거리;
        /// <summary>
        /// 총인구수 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> 총인구수
        {
            get
            {
                return _총인구수;
            }
            set
            {
                ReportPropertyChanging("총인구수");
                _총인구수 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("총인구수");
            }
        }
        private global::System.Nullable<global::System.Int32> _총인구수;
        /// <summary>
        /// 공공수용체 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 공공수용체
        {
            get
            {
                return _공공수용체;
            }
            set
            {
                ReportPropertyChanging("공공수용체");
                _공공수용체 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("공공수용체");
            }
        }
        private global::System.String _공공수용체;
        /// <summary>
        /// 환경수용체 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 환경수용체
        {
            get
            {
                return _환경수용체;
            }
            set
            {
                ReportPropertyChanging("환경수용체");
                _환경수용체 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("환경수용체");
            }
        }
        private global::System.String _환경수용체;
        /// <summary>
        /// 수동완화 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 수동완화
        {
            get
            {
                return _수동완화;
            }
            set
            {
                ReportPropertyChanging("수동완화");
                _수동완화 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("수동완화");
            }
        }
        private global::System.String _수동완화;
        /// <summary>
        /// 능동완화 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 능동완화
        {
            get
            {
                return _능동완화;
            }
            set
            {
                ReportPropertyChanging("능동완화");
                _능동완화 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("능동완화");
            }
        }
        private global::System.String _능동완화;
        /// <summary>
        /// 위험도 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> 위험도
        {
            get
            {
                return _위험도;
            }
            set
            {
                ReportPropertyChanging("위험도");
                _위험도 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("위험도");
            }
        }
        private global::System.Nullable<global::System.Double> _위험도;
        /// <summary>
        /// 기술적대책 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 기술적대책
        {
            get
            {
                return _기술적대책;
            }
            set
            {
                ReportPropertyChanging("기술적대책");
                _기술적대책 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("기술적대책");
            }
        }
        private global::System.String _기술적대책;
        /// <summary>
        /// 관리적대책 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 관리적대책
        {
            get
            {
                return _관리적대책;
            }
            set
            {
                ReportPropertyChanging("관리적대책");
                _관리적대책 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("관리적대책");
            }
        }
        private global::System.String _관리적대책;
        /// <summary>
        /// 사용여부 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean 사용여부
        {
            get
            {
                return _사용여부;
            }
            set
            {
                ReportPropertyChanging("사용여부");
                _사용여부 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("사용여부");
            }
        }
        private global::System.Boolean _사용여부;
        /// <summary>
        /// 조업자수 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> 조업자수
        {
            get
            {
                return _조업자수;
            }
            set
            {
                ReportPropertyChanging("조업자수");
                _조업자수 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("조업자수");
            }
        }
        private global::System.Nullable<global::System.Int32> _조업자수;
        /// <summary>
        /// 행정구역 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 행정구역
        {
            get
            {
                return _행정구역;
            }
            set
            {
                ReportPropertyChanging("행정구역");
                _행정구역 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("행정구역");
            }
        }
        private global::System.String _행정구역;
        /// <summary>
        /// 개별지도 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> 개별지도
        {
            get
            {
                return _개별지도;
            }
            set
            {
                ReportPropertyChanging("개별지도");
                _개별지도 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("개별지도");
            }
        }
        private global::System.Nullable<global::System.Boolean> _개별지도;
        /// <summary>
        /// 영역 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 영역
        {
            get
            {
                return _영역;
            }
            set
            {
                ReportPropertyChanging("영역");
                _영역 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("영역");
            }
        }
        private global::System.String _영역;
        /// <summary>
        /// 줌레벨 속성을 가져오거나 설정합니다.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> 줌레벨
        {
            get
            {
                return _줌레벨;
            }
            set
            {
                ReportPropertyChanging("줌레벨");
                _줌레벨 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("줌레벨");
            }
        }
        private global::System.Nullable<global::System.Int32> _줌레벨;
        #endregion

        #region 탐색 속성
        
        /// <summary>
        /// FacilityModel에 대한 기본 관계를 가져오거나 설정합니다. FK_Scenarios_0 관계를 사용합니다.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_Scenarios_0", "FacilityModels")]
        public FacilityModel FacilityModel
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FacilityModel>("OriginalDBModel.FK_Scenarios_0", "FacilityModels").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FacilityModel>("OriginalDBModel.FK_Scenarios_0", "FacilityModels").Value = value;
            }
        }
        
        /// <summary>
        /// FacilityModel에 대한 기본 관계를 가져오거나 설정합니다. FK_Scenarios_0 관계를 사용합니다.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<FacilityModel> FacilityModelReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FacilityModel>("OriginalDBModel.FK_Scenarios_0", "FacilityModels");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<FacilityModel>("OriginalDBModel.FK_Scenarios_0", "FacilityModels", value);
                }
            }
        }
        
        /// <summary>
        /// Frequencies에 대한 기본 관계를 가져옵니다. FK_Frequencies_1 관계를 사용합니다.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_Frequencies_1", "Frequency")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Frequency> Frequencies
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Frequency>("OriginalDBModel.FK_Frequencies_1", "Frequency");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Frequency>("OriginalDBModel.FK_Frequencies_1", "Frequency", value);
                }
            }
        }


        public double ReleaseRate => 구분 == "최악" ? FacilityModel.EvaluationFacility.최악누출률 ?? 0 : FacilityModel.대안누출률 ?? 0;
        #endregion

    }

    #endregion

}
