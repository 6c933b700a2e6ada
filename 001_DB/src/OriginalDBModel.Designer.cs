using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DB
{
    #region Entities
    
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="BasicInfo")]
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class BasicInfo : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new BasicInfo object.
        /// </summary>
        /// <param name="노드아이디">Initial value of the 노드아이디 property.</param>
        /// <param name="제조업">Initial value of the 제조업 property.</param>
        /// <param name="사용업">Initial value of the 사용업 property.</param>
        /// <param name="보관저장업">Initial value of the 보관저장업 property.</param>
        /// <param name="운반업">Initial value of the 운반업 property.</param>
        /// <param name="판매업">Initial value of the 판매업 property.</param>
        public static BasicInfo CreateBasicInfo(global::System.Int64 노드아이디, global::System.Boolean 제조업, global::System.Boolean 사용업, global::System.Boolean 보관저장업, global::System.Boolean 운반업, global::System.Boolean 판매업)
        {
            BasicInfo basicInfo = new BasicInfo();
            basicInfo.노드아이디 = 노드아이디;
            basicInfo.제조업 = 제조업;
            basicInfo.사용업 = 사용업;
            basicInfo.보관저장업 = 보관저장업;
            basicInfo.운반업 = 운반업;
            basicInfo.판매업 = 판매업;
            return basicInfo;
        }
        #endregion
        #region Simple Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 사업장명
        {
            get
            {
                return _사업장명;
            }
            set
            {
					ReportPropertyChanging("사업장명");
                _사업장명 = StructuralObject.SetValidValue(value, true);
					ReportPropertyChanged("사업장명");
            }
        }
        private global::System.String _사업장명;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 대표자
        {
            get
            {
                return _대표자;
            }
            set
            {
					ReportPropertyChanging("대표자");
                _대표자 = StructuralObject.SetValidValue(value, true);
					ReportPropertyChanged("대표자");
            }
        }
        private global::System.String _대표자;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 주소
        {
            get
            {
                return _주소;
            }
            set
            {
					ReportPropertyChanging("주소");
                _주소 = StructuralObject.SetValidValue(value, true);
					ReportPropertyChanged("주소");
            }
        }
        private global::System.String _주소;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 관할기관
        {
            get
            {
                return _관할기관;
            }
            set
            {
					ReportPropertyChanging("관할기관");
                _관할기관 = StructuralObject.SetValidValue(value, true);
					ReportPropertyChanged("관할기관");
            }
        }
        private global::System.String _관할기관;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 사업자등록번호
        {
            get
            {
                return _사업자등록번호;
            }
            set
            {
					ReportPropertyChanging("사업자등록번호");
                _사업자등록번호 = StructuralObject.SetValidValue(value, true);
					ReportPropertyChanged("사업자등록번호");
            }
        }
        private global::System.String _사업자등록번호;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 근로자수
        {
            get
            {
                return _근로자수;
            }
            set
            {
					ReportPropertyChanging("근로자수");
                _근로자수 = StructuralObject.SetValidValue(value, true);
					ReportPropertyChanged("근로자수");
            }
        }
        private global::System.String _근로자수;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 산업분류
        {
            get
            {
                return _산업분류;
            }
            set
            {
					ReportPropertyChanging("산업분류");
                _산업분류 = StructuralObject.SetValidValue(value, true);
					ReportPropertyChanged("산업분류");
            }
        }
        private global::System.String _산업분류;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 연간매출액
        {
            get
            {
                return _연간매출액;
            }
            set
            {
					ReportPropertyChanging("연간매출액");
                _연간매출액 = StructuralObject.SetValidValue(value, true);
					ReportPropertyChanged("연간매출액");
            }
        }
        private global::System.String _연간매출액;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 대표전화
        {
            get
            {
                return _대표전화;
            }
            set
            {
					ReportPropertyChanging("대표전화");
                _대표전화 = StructuralObject.SetValidValue(value, true);
					ReportPropertyChanged("대표전화");
            }
        }
        private global::System.String _대표전화;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 제출구분
        {
            get
            {
                return _제출구분;
            }
            set
            {
					ReportPropertyChanging("제출구분");
                _제출구분 = StructuralObject.SetValidValue(value, true);
					ReportPropertyChanged("제출구분");
            }
        }
        private global::System.String _제출구분;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 제출구분기타
        {
            get
            {
                return _제출구분기타;
            }
            set
            {
					ReportPropertyChanging("제출구분기타");
                _제출구분기타 = StructuralObject.SetValidValue(value, true);
					ReportPropertyChanged("제출구분기타");
            }
        }
        private global::System.String _제출구분기타;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 작성자
        {
            get
            {
                return _작성자;
            }
            set
            {
					ReportPropertyChanging("작성자");
                _작성자 = StructuralObject.SetValidValue(value, true);
					ReportPropertyChanged("작성자");
            }
        }
        private global::System.String _작성자;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 자격확인
        {
            get
            {
                return _자격확인;
            }
            set
            {
					ReportPropertyChanging("자격확인");
                _자격확인 = StructuralObject.SetValidValue(value, true);
					ReportPropertyChanged("자격확인");
            }
        }
        private global::System.String _자격확인;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 노드아이디
        {
            get
            {
                return _노드아이디;
            }
            set
            {
                if (_노드아이디 != value)
                {
					ReportPropertyChanging("노드아이디");
                    _노드아이디 = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("노드아이디");
                }
            }
        }
        private global::System.Int64 _노드아이디;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 담당자전화
        {
            get
            {
                return _담당자전화;
            }
            set
            {
					ReportPropertyChanging("담당자전화");
                _담당자전화 = StructuralObject.SetValidValue(value, true);
					ReportPropertyChanged("담당자전화");
            }
        }
        private global::System.String _담당자전화;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 연간매출전체사업장
        {
            get
            {
                return _연간매출전체사업장;
            }
            set
            {
					ReportPropertyChanging("연간매출전체사업장");
                _연간매출전체사업장 = StructuralObject.SetValidValue(value, true);
					ReportPropertyChanged("연간매출전체사업장");
            }
        }
        private global::System.String _연간매출전체사업장;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 연간매출해당공정
        {
            get
            {
                return _연간매출해당공정;
            }
            set
            {
					ReportPropertyChanging("연간매출해당공정");
                _연간매출해당공정 = StructuralObject.SetValidValue(value, true);
					ReportPropertyChanged("연간매출해당공정");
            }
        }
        private global::System.String _연간매출해당공정;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> 제출대상장외
        {
            get
            {
                return _제출대상장외;
            }
            set
            {
					ReportPropertyChanging("제출대상장외");
                _제출대상장외 = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("제출대상장외");
            }
        }
        private Nullable<global::System.Boolean> _제출대상장외;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> 제출대상위해
        {
            get
            {
                return _제출대상위해;
            }
            set
            {
					ReportPropertyChanging("제출대상위해");
                _제출대상위해 = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("제출대상위해");
            }
        }
        private Nullable<global::System.Boolean> _제출대상위해;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> 공정안전보고서여부
        {
            get
            {
                return _공정안전보고서여부;
            }
            set
            {
					ReportPropertyChanging("공정안전보고서여부");
                _공정안전보고서여부 = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("공정안전보고서여부");
            }
        }
        private Nullable<global::System.Boolean> _공정안전보고서여부;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> 안전성향계획서여부
        {
            get
            {
                return _안전성향계획서여부;
            }
            set
            {
					ReportPropertyChanging("안전성향계획서여부");
                _안전성향계획서여부 = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("안전성향계획서여부");
            }
        }
        private Nullable<global::System.Boolean> _안전성향계획서여부;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> 기타여부
        {
            get
            {
                return _기타여부;
            }
            set
            {
					ReportPropertyChanging("기타여부");
                _기타여부 = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("기타여부");
            }
        }
        private Nullable<global::System.Boolean> _기타여부;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 기타내용
        {
            get
            {
                return _기타내용;
            }
            set
            {
					ReportPropertyChanging("기타내용");
                _기타내용 = StructuralObject.SetValidValue(value, true);
					ReportPropertyChanged("기타내용");
            }
        }
        private global::System.String _기타내용;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> 영향범위주민여부
        {
            get
            {
                return _영향범위주민여부;
            }
            set
            {
					ReportPropertyChanging("영향범위주민여부");
                _영향범위주민여부 = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("영향범위주민여부");
            }
        }
        private Nullable<global::System.Boolean> _영향범위주민여부;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> 화학사고여부
        {
            get
            {
                return _화학사고여부;
            }
            set
            {
					ReportPropertyChanging("화학사고여부");
                _화학사고여부 = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("화학사고여부");
            }
        }
        private Nullable<global::System.Boolean> _화학사고여부;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> 작성수준
        {
            get
            {
                return _작성수준;
            }
            set
            {
					ReportPropertyChanging("작성수준");
                _작성수준 = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("작성수준");
            }
        }
        private Nullable<global::System.Int32> _작성수준;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> 작성수준표준여부
        {
            get
            {
                return _작성수준표준여부;
            }
            set
            {
					ReportPropertyChanging("작성수준표준여부");
                _작성수준표준여부 = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("작성수준표준여부");
            }
        }
        private Nullable<global::System.Boolean> _작성수준표준여부;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean 제조업
        {
            get
            {
                return _제조업;
            }
            set
            {
					ReportPropertyChanging("제조업");
                _제조업 = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("제조업");
            }
        }
        private global::System.Boolean _제조업;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean 사용업
        {
            get
            {
                return _사용업;
            }
            set
            {
					ReportPropertyChanging("사용업");
                _사용업 = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("사용업");
            }
        }
        private global::System.Boolean _사용업;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean 보관저장업
        {
            get
            {
                return _보관저장업;
            }
            set
            {
					ReportPropertyChanging("보관저장업");
                _보관저장업 = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("보관저장업");
            }
        }
        private global::System.Boolean _보관저장업;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean 운반업
        {
            get
            {
                return _운반업;
            }
            set
            {
					ReportPropertyChanging("운반업");
                _운반업 = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("운반업");
            }
        }
        private global::System.Boolean _운반업;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean 판매업
        {
            get
            {
                return _판매업;
            }
            set
            {
					ReportPropertyChanging("판매업");
                _판매업 = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("판매업");
            }
        }
        private global::System.Boolean _판매업;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 신규설명
        {
            get
            {
                return _신규설명;
            }
            set
            {
					ReportPropertyChanging("신규설명");
                _신규설명 = StructuralObject.SetValidValue(value, true);
					ReportPropertyChanged("신규설명");
            }
        }
        private global::System.String _신규설명;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 변경설명
        {
            get
            {
                return _변경설명;
            }
            set
            {
					ReportPropertyChanging("변경설명");
                _변경설명 = StructuralObject.SetValidValue(value, true);
					ReportPropertyChanged("변경설명");
            }
        }
        private global::System.String _변경설명;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> 제출구분신규여부
        {
            get
            {
                return _제출구분신규여부;
            }
            set
            {
					ReportPropertyChanging("제출구분신규여부");
                _제출구분신규여부 = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("제출구분신규여부");
            }
        }
        private Nullable<global::System.Boolean> _제출구분신규여부;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> 제출구분변경여부
        {
            get
            {
                return _제출구분변경여부;
            }
            set
            {
					ReportPropertyChanging("제출구분변경여부");
                _제출구분변경여부 = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("제출구분변경여부");
            }
        }
        private Nullable<global::System.Boolean> _제출구분변경여부;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> 제출구분재제출여부
        {
            get
            {
                return _제출구분재제출여부;
            }
            set
            {
					ReportPropertyChanging("제출구분재제출여부");
                _제출구분재제출여부 = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("제출구분재제출여부");
            }
        }
        private Nullable<global::System.Boolean> _제출구분재제출여부;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> 제출구분이행점검여부
        {
            get
            {
                return _제출구분이행점검여부;
            }
            set
            {
					ReportPropertyChanging("제출구분이행점검여부");
                _제출구분이행점검여부 = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("제출구분이행점검여부");
            }
        }
        private Nullable<global::System.Boolean> _제출구분이행점검여부;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 산업단지
        {
            get
            {
                return _산업단지;
            }
            set
            {
					ReportPropertyChanging("산업단지");
                _산업단지 = StructuralObject.SetValidValue(value, true);
					ReportPropertyChanged("산업단지");
            }
        }
        private global::System.String _산업단지;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> 작성수준여부
        {
            get
            {
                return _작성수준여부;
            }
            set
            {
					ReportPropertyChanging("작성수준여부");
                _작성수준여부 = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("작성수준여부");
            }
        }
        private Nullable<global::System.Boolean> _작성수준여부;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> 비상대응계획공동제출
        {
            get
            {
                return _비상대응계획공동제출;
            }
            set
            {
					ReportPropertyChanging("비상대응계획공동제출");
                _비상대응계획공동제출 = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("비상대응계획공동제출");
            }
        }
        private Nullable<global::System.Boolean> _비상대응계획공동제출;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> 비상대응계획단독제출
        {
            get
            {
                return _비상대응계획단독제출;
            }
            set
            {
					ReportPropertyChanging("비상대응계획단독제출");
                _비상대응계획단독제출 = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("비상대응계획단독제출");
            }
        }
        private Nullable<global::System.Boolean> _비상대응계획단독제출;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 담당자메일
        {
            get
            {
                return _담당자메일;
            }
            set
            {
					ReportPropertyChanging("담당자메일");
                _담당자메일 = StructuralObject.SetValidValue(value, true);
					ReportPropertyChanged("담당자메일");
            }
        }
        private global::System.String _담당자메일;

        #endregion

        #region Navigation Properties
        
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_BasicInfos_0", "Node")]
        public Node Node
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_BasicInfos_0", "Node").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_BasicInfos_0", "Node").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Node> NodeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_BasicInfos_0", "Node");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Node>("OriginalDBModel.FK_BasicInfos_0", "Node", value);
                }
            }
        }

        #endregion

    }
    
    [EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="ChargeStrength")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ChargeStrength : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ChargeStrength object.
        /// </summary>
        /// <param name="화염팽창형태">Initial value of the 화염팽창형태 property.</param>
        /// <param name="반응성">Initial value of the 반응성 property.</param>
        /// <param name="밀도">Initial value of the 밀도 property.</param>
        /// <param name="값">Initial value of the 값 property.</param>
        public static ChargeStrength CreateChargeStrength(global::System.String 화염팽창형태, global::System.String 반응성, global::System.String 밀도, global::System.Int32 값)
        {
            ChargeStrength chargeStrength = new ChargeStrength();
            chargeStrength.화염팽창형태 = 화염팽창형태;
            chargeStrength.반응성 = 반응성;
            chargeStrength.밀도 = 밀도;
            chargeStrength.값 = 값;
            return chargeStrength;
        }
        #endregion
        #region Simple Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String 화염팽창형태
        {
            get
            {
                return _화염팽창형태;
            }
            set
            {
                if (_화염팽창형태 != value)
                {
					ReportPropertyChanging("화염팽창형태");
                    _화염팽창형태 = StructuralObject.SetValidValue(value, false);
					ReportPropertyChanged("화염팽창형태");
                }
            }
        }
        private global::System.String _화염팽창형태;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String 반응성
        {
            get
            {
                return _반응성;
            }
            set
            {
                if (_반응성 != value)
                {
					ReportPropertyChanging("반응성");
                    _반응성 = StructuralObject.SetValidValue(value, false);
					ReportPropertyChanged("반응성");
                }
            }
        }
        private global::System.String _반응성;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String 밀도
        {
            get
            {
                return _밀도;
            }
            set
            {
                if (_밀도 != value)
                {
					ReportPropertyChanging("밀도");
                    _밀도 = StructuralObject.SetValidValue(value, false);
					ReportPropertyChanged("밀도");
                }
            }
        }
        private global::System.String _밀도;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 값
        {
            get
            {
                return _값;
            }
            set
            {
					ReportPropertyChanging("값");
                _값 = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("값");
            }
        }
        private global::System.Int32 _값;
        #endregion
    }

    #endregion

}
