/*
 * Defines Project, an Entity Framework entity in the OriginalDBModel model. Its key is the Int64
 * 아이디, it carries many nullable scalar columns, and it links to Node, DrawingFacility and
 * ConsequenceCompare entities. Every scalar setter wraps its store between ReportPropertyChanging
 * and ReportPropertyChanged, so the change tracker and property-change subscribers see each
 * assignment, while StructuralObject.SetValidValue enforces each column's nullability. Navigation
 * properties keep no fields of their own: they read and write through the RelationshipManager.
 * CreateProject fills the three non-nullable columns, and the unmapped ProjectType turns the 보고서형태
 * string into an enum value.
 */
namespace DB {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="Project")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Project : EntityObject
    {
        #region 팩터리 메서드
        /// <summary>
        /// 필수 속성을 사용하여 새 Project 개체를 만듭니다.
        /// </summary>
        /// <param name="아이디">아이디 속성의 초기값입니다.</param>
        /// <param name="설명">설명 속성의 초기값입니다.</param>
        /// <param name="생성날짜">생성날짜 속성의 초기값입니다.</param>
        public static Project CreateProject(global::System.Int64 아이디, global::System.String 설명, global::System.DateTime 생성날짜)
        {
            // CreateProject assigns through the public setters rather than the fields, so the same
            // validation runs. A null 설명 makes SetValidValue throw ConstraintException before any
            // object is returned, and every optional column starts out null.
            Project project = new Project();
            // _아이디 starts at 0 and the key setter reports only a real change. So CreateProject(0,
            // ...) raises no change events for the key, while CreateProject(5, ...) raises one
            // Changing/Changed pair.
            project.아이디 = 아이디;
            project.설명 = 설명;
            // 생성날짜 is a non-nullable DateTime. An instance that skips this factory and never sets
            // it keeps default(DateTime), which is DateTime.MinValue, and the setter would not
            // reject that value.
            project.생성날짜 = 생성날짜;
            // The returned entity is detached. Nothing here adds it to a context, so it is tracked
            // only after a caller attaches or adds it.
            return project;
        }
        #endregion
        #region 기본 속성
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
                // Only the key setter compares before reporting. Assigning the current key again,
                // for example 7 over 7, skips both notifications, whereas every other setter in
                // this class reports even an equal value.
                if (_아이디 != value)
                {
                    // Changing is raised before the store so the tracker can note the old value.
                    // The matching ReportPropertyChanged after the store completes the pair.
                    ReportPropertyChanging("아이디");
                    // SetValidValue has no null check to make for a value type and hands the value
                    // back unchanged.
                    _아이디 = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("아이디");
                }
            }
        }
        /// <summary>
        /// This backing field holds the entity key. It is zero on a new instance until the setter
        /// writes it.
        /// </summary>
        private global::System.Int64 _아이디;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 보고서형태
        {
            get
            {
                return _보고서형태;
            }
            set
            {
                // Unlike the key, this column has no equality check, so reassigning the same text
                // still goes through the change notifications.
                ReportPropertyChanging("보고서형태");
                // Passing true marks the column nullable, so null is stored as is instead of
                // throwing. The stored text is also what ProjectType compares, so writing here
                // changes which enum member ProjectType returns.
                _보고서형태 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("보고서형태");
            }
        }
        /// <summary>
        /// ProjectType reads this field directly rather than through the getter above.
        /// </summary>
        private global::System.String _보고서형태;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 작성수준
        {
            get
            {
                return _작성수준;
            }
            set
            {
                ReportPropertyChanging("작성수준");
                // The column is a nullable string. Null is accepted, and no format or length check
                // is made on any other text.
                _작성수준 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("작성수준");
            }
        }
        private global::System.String _작성수준;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> 해당연도
        {
            get
            {
                return _해당연도;
            }
            set
            {
                // Null stands for no value. For a Nullable<Int32>, SetValidValue returns its
                // argument, so any Int32, negative values included, is stored without a range
                // check.
                ReportPropertyChanging("해당연도");
                _해당연도 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("해당연도");
            }
        }
        private Nullable<global::System.Int32> _해당연도;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String 설명
        {
            get
            {
                return _설명;
            }
            set
            {
                ReportPropertyChanging("설명");
                // Passing false makes the column required. A null value throws ConstraintException
                // from SetValidValue after ReportPropertyChanging has already run, so the field
                // keeps its old text and ReportPropertyChanged is not raised.
                _설명 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("설명");
            }
        }
        private global::System.String _설명;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime 생성날짜
        {
            get
            {
                return _생성날짜;
            }
            set
            {
                ReportPropertyChanging("생성날짜");
                // The DateTime is passed through unchanged; its Kind is neither converted nor
                // normalized here.
                _생성날짜 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("생성날짜");
            }
        }
        private global::System.DateTime _생성날짜;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> X
        {
            get
            {
                return _X;
            }
            set
            {
                ReportPropertyChanging("X");
                // X takes any double or null. NaN and infinities are not rejected by this setter.
                _X = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("X");
            }
        }
        /// <summary>
        /// X and Y are stored independently, so one can be null while the other holds a value.
        /// </summary>
        private Nullable<global::System.Double> _X;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Y
        {
            get
            {
                return _Y;
            }
            set
            {
                ReportPropertyChanging("Y");
                // Like X, this setter accepts any double or null, with no check that the pair is
                // complete.
                _Y = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Y");
            }
        }
        private Nullable<global::System.Double> _Y;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 영역
        {
            get
            {
                return _영역;
            }
            set
            {
                ReportPropertyChanging("영역");
                // The column is a nullable string and its text is not parsed or validated here.
                _영역 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("영역");
            }
        }
        private global::System.String _영역;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> 줌레벨
        {
            get
            {
                return _줌레벨;
            }
            set
            {
                ReportPropertyChanging("줌레벨");
                // 줌레벨 is a nullable Int32 with no range limit enforced by the setter.
                _줌레벨 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("줌레벨");
            }
        }
        private Nullable<global::System.Int32> _줌레벨;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 보고서X
        {
            get
            {
                return _보고서X;
            }
            set
            {
                ReportPropertyChanging("보고서X");
                // 보고서X, 보고서Y, 보고서W and 보고서H are four separate nullable doubles. None of these
                // setters checks the others or requires the widths and heights to be positive.
                _보고서X = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("보고서X");
            }
        }
        private Nullable<global::System.Double> _보고서X;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 보고서Y
        {
            get
            {
                return _보고서Y;
            }
            set
            {
                ReportPropertyChanging("보고서Y");
                // As with 보고서X, the value is stored as given, including null.
                _보고서Y = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("보고서Y");
            }
        }
        private Nullable<global::System.Double> _보고서Y;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 보고서W
        {
            get
            {
                return _보고서W;
            }
            set
            {
                ReportPropertyChanging("보고서W");
                // No sign or size check is made, so a negative width is stored as is.
                _보고서W = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("보고서W");
            }
        }
        private Nullable<global::System.Double> _보고서W;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 보고서H
        {
            get
            {
                return _보고서H;
            }
            set
            {
                ReportPropertyChanging("보고서H");
                // No sign or size check is made, so a negative height is stored as is.
                _보고서H = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("보고서H");
            }
        }
        private Nullable<global::System.Double> _보고서H;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> 보고서Level
        {
            get
            {
                return _보고서Level;
            }
            set
            {
                ReportPropertyChanging("보고서Level");
                // 보고서Level is a nullable Int32, set independently of 줌레벨.
                _보고서Level = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("보고서Level");
            }
        }
        private Nullable<global::System.Int32> _보고서Level;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 보고서영역
        {
            get
            {
                return _보고서영역;
            }
            set
            {
                ReportPropertyChanging("보고서영역");
                // The column is a nullable string. Its content is not checked against 영역 or any
                // other property.
                _보고서영역 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("보고서영역");
            }
        }
        private global::System.String _보고서영역;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 총인구수
        {
            get
            {
                return _총인구수;
            }
            set
            {
                ReportPropertyChanging("총인구수");
                // 총인구수 is held as text, not as a number, so nothing here parses it or enforces a
                // numeric range.
                _총인구수 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("총인구수");
            }
        }
        private global::System.String _총인구수;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 총가구수
        {
            get
            {
                return _총가구수;
            }
            set
            {
                ReportPropertyChanging("총가구수");
                // Like 총인구수, 총가구수 is a nullable string, and numeric content is not verified.
                _총가구수 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("총가구수");
            }
        }
        private global::System.String _총가구수;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 사업체현황
        {
            get
            {
                return _사업체현황;
            }
            set
            {
                ReportPropertyChanging("사업체현황");
                // The column is a nullable string, stored as given.
                _사업체현황 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("사업체현황");
            }
        }
        private global::System.String _사업체현황;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 농작지현황
        {
            get
            {
                return _농작지현황;
            }
            set
            {
                ReportPropertyChanging("농작지현황");
                // The column is a nullable string, stored as given.
                _농작지현황 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("농작지현황");
            }
        }
        private global::System.String _농작지현황;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 상수원
        {
            get
            {
                return _상수원;
            }
            set
            {
                ReportPropertyChanging("상수원");
                // The column is a nullable string, stored as given.
                _상수원 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("상수원");
            }
        }
        private global::System.String _상수원;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 기타현황
        {
            get
            {
                return _기타현황;
            }
            set
            {
                ReportPropertyChanging("기타현황");
                // The column is a nullable string, stored as given.
                _기타현황 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("기타현황");
            }
        }
        private global::System.String _기타현황;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 지역
        {
            get
            {
                return _지역;
            }
            set
            {
                ReportPropertyChanging("지역");
                // 지역 is a nullable string with no validation beyond what SetValidValue allows for
                // a nullable column.
                _지역 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("지역");
            }
        }
        private global::System.String _지역;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> 지표면굴곡도
        {
            get
            {
                return _지표면굴곡도;
            }
            set
            {
                ReportPropertyChanging("지표면굴곡도");
                // 지표면굴곡도 is a nullable Int32. The setter does not limit it to any set of allowed
                // values.
                _지표면굴곡도 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("지표면굴곡도");
            }
        }
        private Nullable<global::System.Int32> _지표면굴곡도;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> 기상정보타입
        {
            get
            {
                return _기상정보타입;
            }
            set
            {
                ReportPropertyChanging("기상정보타입");
                // 기상정보타입 is a nullable Int32 whose allowed values are not enforced here.
                _기상정보타입 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("기상정보타입");
            }
        }
        private Nullable<global::System.Int32> _기상정보타입;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 기온
        {
            get
            {
                return _기온;
            }
            set
            {
                ReportPropertyChanging("기온");
                // 기온 accepts any double or null.
                _기온 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("기온");
            }
        }
        private Nullable<global::System.Double> _기온;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 습도
        {
            get
            {
                return _습도;
            }
            set
            {
                ReportPropertyChanging("습도");
                // 습도 accepts any double or null. No percentage range is checked here.
                _습도 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("습도");
            }
        }
        private Nullable<global::System.Double> _습도;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 풍속
        {
            get
            {
                return _풍속;
            }
            set
            {
                ReportPropertyChanging("풍속");
                // 풍속 accepts any double or null, negative values included.
                _풍속 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("풍속");
            }
        }
        private Nullable<global::System.Double> _풍속;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> 풍향인덱스
        {
            get
            {
                return _풍향인덱스;
            }
            set
            {
                ReportPropertyChanging("풍향인덱스");
                // 풍향인덱스 is a nullable Int32. It is not checked against any list of directions, so
                // out-of-range indexes are stored.
                _풍향인덱스 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("풍향인덱스");
            }
        }
        private Nullable<global::System.Int32> _풍향인덱스;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> 대기안정도인덱스
        {
            get
            {
                return _대기안정도인덱스;
            }
            set
            {
                ReportPropertyChanging("대기안정도인덱스");
                // 대기안정도인덱스 is a nullable Int32 with no bounds check here.
                _대기안정도인덱스 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("대기안정도인덱스");
            }
        }
        private Nullable<global::System.Int32> _대기안정도인덱스;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 지정근거
        {
            get
            {
                return _지정근거;
            }
            set
            {
                ReportPropertyChanging("지정근거");
                // 지정근거 is a nullable string, stored as given.
                _지정근거 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("지정근거");
            }
        }
        private global::System.String _지정근거;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 통계기온
        {
            get
            {
                return _통계기온;
            }
            set
            {
                ReportPropertyChanging("통계기온");
                // 통계기온 mirrors the type of 기온 but is a separate column. Nothing in this class
                // copies one into the other.
                _통계기온 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("통계기온");
            }
        }
        private Nullable<global::System.Double> _통계기온;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 통계습도
        {
            get
            {
                return _통계습도;
            }
            set
            {
                ReportPropertyChanging("통계습도");
                // 통계습도 is a separate nullable double that is set independently of 습도.
                _통계습도 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("통계습도");
            }
        }
        private Nullable<global::System.Double> _통계습도;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 통계풍속
        {
            get
            {
                return _통계풍속;
            }
            set
            {
                ReportPropertyChanging("통계풍속");
                // 통계풍속 is a separate nullable double that is set independently of 풍속.
                _통계풍속 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("통계풍속");
            }
        }
        private Nullable<global::System.Double> _통계풍속;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> 통계풍향인덱스
        {
            get
            {
                return _통계풍향인덱스;
            }
            set
            {
                ReportPropertyChanging("통계풍향인덱스");
                // 통계풍향인덱스 is a nullable Int32, unchecked like 풍향인덱스.
                _통계풍향인덱스 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("통계풍향인덱스");
            }
        }
        private Nullable<global::System.Int32> _통계풍향인덱스;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> 통계대기안정도인덱스
        {
            get
            {
                return _통계대기안정도인덱스;
            }
            set
            {
                ReportPropertyChanging("통계대기안정도인덱스");
                // 통계대기안정도인덱스 is a nullable Int32, unchecked like 대기안정도인덱스.
                _통계대기안정도인덱스 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("통계대기안정도인덱스");
            }
        }
        private Nullable<global::System.Int32> _통계대기안정도인덱스;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> 공정압력단위인덱스
        {
            get
            {
                return _공정압력단위인덱스;
            }
            set
            {
                ReportPropertyChanging("공정압력단위인덱스");
                // 공정압력단위인덱스 is a nullable Int32 with no range validation here.
                _공정압력단위인덱스 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("공정압력단위인덱스");
            }
        }
        private Nullable<global::System.Int32> _공정압력단위인덱스;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 총괄공정정보
        {
            get
            {
                return _총괄공정정보;
            }
            set
            {
                ReportPropertyChanging("총괄공정정보");
                // 총괄공정정보 is a nullable string. Any text, however long, is accepted by this setter.
                _총괄공정정보 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("총괄공정정보");
            }
        }
        private global::System.String _총괄공정정보;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> 구글지도
        {
            get
            {
                return _구글지도;
            }
            set
            {
                ReportPropertyChanging("구글지도");
                // 구글지도 is a Nullable<Boolean>, so it has three states: true, false and null.
                // Callers testing it must handle null separately from false.
                _구글지도 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("구글지도");
            }
        }
        private Nullable<global::System.Boolean> _구글지도;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 장치설비입력방식
        {
            get
            {
                return _장치설비입력방식;
            }
            set
            {
                ReportPropertyChanging("장치설비입력방식");
                // 장치설비입력방식 is a nullable string with no check against a fixed set of values.
                _장치설비입력방식 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("장치설비입력방식");
            }
        }
        private global::System.String _장치설비입력방식;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 작성수준판단결과
        {
            get
            {
                return _작성수준판단결과;
            }
            set
            {
                ReportPropertyChanging("작성수준판단결과");
                // 작성수준판단결과 is a nullable string, independent of 작성수준; nothing here keeps the two
                // consistent.
                _작성수준판단결과 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("작성수준판단결과");
            }
        }
        private global::System.String _작성수준판단결과;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 환경수용체
        {
            get
            {
                return _환경수용체;
            }
            set
            {
                ReportPropertyChanging("환경수용체");
                // 환경수용체 is a nullable string, stored as given.
                _환경수용체 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("환경수용체");
            }
        }
        private global::System.String _환경수용체;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 공공수용체
        {
            get
            {
                return _공공수용체;
            }
            set
            {
                ReportPropertyChanging("공공수용체");
                // 공공수용체 is a nullable string, stored as given.
                _공공수용체 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("공공수용체");
            }
        }
        private global::System.String _공공수용체;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> 조업자수
        {
            get
            {
                return _조업자수;
            }
            set
            {
                ReportPropertyChanging("조업자수");
                // 조업자수 is a nullable Int32. Zero and negative counts are both accepted.
                _조업자수 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("조업자수");
            }
        }
        private Nullable<global::System.Int32> _조업자수;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 단위공장명
        {
            get
            {
                return _단위공장명;
            }
            set
            {
                ReportPropertyChanging("단위공장명");
                // 단위공장명 is a nullable string, stored as given.
                _단위공장명 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("단위공장명");
            }
        }
        private global::System.String _단위공장명;

        #endregion

        #region 탐색 속성
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_Nodes_1", "Nodes")]
        public EntityCollection<Node> Nodes
        {
            // XmlIgnore and SoapIgnore keep this relationship out of XML and SOAP serialization,
            // while DataMember keeps it in DataContract serialization. The class-level
            // IsReference=true lets that serializer handle the cycles such links can form.
            get
            {
                // The collection is held by the RelationshipManager under relationship FK_Nodes_1
                // and role "Nodes", not in a field of this class. Adding or removing items through
                // it changes the relationship itself.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Node>("OriginalDBModel.FK_Nodes_1", "Nodes");
            }
            set
            {
                // A null assignment is ignored rather than clearing the relationship. Linked Node
                // entities are removed through the collection's own Remove or Clear.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Node>("OriginalDBModel.FK_Nodes_1", "Nodes", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_Projects_0", "Nodes")]
        public Node Node
        {
            get
            {
                // Node uses FK_Projects_0, a different relationship from the FK_Nodes_1 behind
                // Nodes, so this single Node and the Nodes collection are separate links. Value is
                // null when no Node is related or the related one has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_Projects_0", "Nodes").Value;
            }
            // Assigning here replaces the related Node through the same EntityReference that
            // NodeReference returns. Assigning null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_Projects_0", "Nodes").Value = value;
            }
        }
        /// <summary>
        /// 이 모델이 성능 관리에 사용하는 지연로드 참조를 사용할 때 이 속성을 사용할 수도 있습니다.
        /// 일반적으로 이 속성은 XmlSerializer같은 특별한 시리얼라이저가 속성을 선택해야 할 때만 사용됩니다.
        /// 이 속성은 응용 프로그램에 사용할 권장 속성이 아닙니다.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Node> NodeReference
        {
            get
            {
                // This returns the EntityReference object itself rather than its Value. Through it
                // a caller can reach Load, IsLoaded and EntityKey for the same FK_Projects_0 link
                // that Node uses.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_Projects_0", "Nodes");
            }
            set
            {
                // A null assignment is ignored, so the existing reference object stays in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Node>("OriginalDBModel.FK_Projects_0", "Nodes", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_DrawingFacilities_1", "DrawingFacility")]
        public EntityCollection<DrawingFacility> DrawingFacilities
        {
            get
            {
                // The DrawingFacility collection lives in the RelationshipManager under
                // FK_DrawingFacilities_1 and role "DrawingFacility".
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DrawingFacility>("OriginalDBModel.FK_DrawingFacilities_1", "DrawingFacility");
            }
            set
            {
                // As with Nodes, assigning null leaves the current collection and its links
                // untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DrawingFacility>("OriginalDBModel.FK_DrawingFacilities_1", "DrawingFacility", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_ConsequenceCompares_0", "ConsequenceCompare")]
        public EntityCollection<ConsequenceCompare> ConsequenceCompares
        {
            get
            {
                // The ConsequenceCompare collection comes from the RelationshipManager under
                // FK_ConsequenceCompares_0 and role "ConsequenceCompare".
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConsequenceCompare>("OriginalDBModel.FK_ConsequenceCompares_0", "ConsequenceCompare");
            }
            set
            {
                // A null assignment is ignored, so links are removed only through the collection's
                // own members.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConsequenceCompare>("OriginalDBModel.FK_ConsequenceCompares_0", "ConsequenceCompare", value);
                }
            }
        }
        #endregion

        #region 사용자 코드
        /// <summary>
        /// ProjectType has no Edm or DataMember attribute and no setter, so it is not mapped to a
        /// column and not part of the data contract. It is recomputed on every read and raises no
        /// change notification when 보고서형태 changes. The full name DB.보고서형태 names the enum, because
        /// inside this class the bare name 보고서형태 is the string property.
        /// </summary>
        public DB.보고서형태 ProjectType
        {
            get
            {
                // The comparison is an exact ordinal match. "장외" yields 장외, while null, any other
                // text, or "장외" with extra spaces all fall through to 위해관리.
                if (_보고서형태 == "장외")
                    return DB.보고서형태.장외;
                return DB.보고서형태.위해관리;
            }
        }
        #endregion
    }
}
