/*
 * Defines an Entity Framework entity whose scalar properties map to the Company entity type in the
 * model namespace named by the attribute, with ID as its entity key. Each setter wraps the field
 * write between ReportPropertyChanging and ReportPropertyChanged, so the EntityObject base class
 * sees the value before and after the change. Each value also passes through
 * StructuralObject.SetValidValue, which checks it against the nullability declared on the
 * property. CreateCompany takes every property the attributes mark as non-nullable; the nullable
 * string and numeric members start as null and are set afterwards. Serializable and the
 * DataContract and DataMember attributes let the same object go through binary and data-contract
 * serialization.
 */
namespace DB
{
    using Newtonsoft.Json;
    using System;
    using System.Windows;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.Data.Objects.DataClasses;
    
    /// <summary>
    /// NamespaceName and Name tie this class to its entity type in the model, so they must stay in
    /// step with the model's names. IsReference=true makes the data contract serializer write
    /// references instead of copies, so an entity reached twice in one graph is written once.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="Company")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Company : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new Company object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="제조업">Initial value of the 제조업 property.</param>
        /// <param name="사용업">Initial value of the 사용업 property.</param>
        /// <param name="보관저장업">Initial value of the 보관저장업 property.</param>
        /// <param name="운반업">Initial value of the 운반업 property.</param>
        /// <param name="판매업">Initial value of the 판매업 property.</param>
        public static Company CreateCompany(int id, bool 제조업, bool 사용업, bool 보관저장업, bool 운반업, bool 판매업)
        {
            // The new instance starts with default fields: null for every string and nullable
            // number, false for the flags, and 0 for the key. Each assignment below goes through
            // the property setter, so validation and change reporting work the same as for later
            // edits. For example, CreateCompany(7, true, false, false, false, false) yields ID 7,
            // 제조업 true, the other four flags false, and Name, X, Y and the rest null.
            Company company = new Company();
            company.ID = id;
            company.제조업 = 제조업;
            company.사용업 = 사용업;
            company.보관저장업 = 보관저장업;
            company.운반업 = 운반업;
            company.판매업 = 판매업;
            return company;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// EntityKeyProperty=true makes ID the value the object context uses to identify this
        /// entity, and IsNullable=false is why CreateCompany requires it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Unlike the other setters in this class, the key setter compares first. Assigning
                // the value it already holds raises no change notifications. For a fresh instance
                // _ID is 0, so CreateCompany(0, ...) leaves the key as it is without reporting.
                if (_ID != value)
                {
                    // Changing must come before the write and Changed after it, so the base class
                    // sees the old value and then the new one. Dropping or swapping either call
                    // puts the tracked state out of step with the field.
                    this.ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;
        
        /// <summary>
        /// Name and every later string member pass true to SetValidValue, which accepts null. With
        /// false, a null would throw a ConstraintException. These setters do not compare values, so
        /// assigning the same text again still reports a change.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;
        
        /// <summary>
        /// Nullable double: SetValidValue passes any value through unchanged, null included, so
        /// assigning null clears it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> X
        {
            get
            {
                return _X;
            }
            set
            {
                this.ReportPropertyChanging("X");
                _X = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("X");
            }
        }
        private Nullable<double> _X;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> Y
        {
            get
            {
                return _Y;
            }
            set
            {
                this.ReportPropertyChanging("Y");
                _Y = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Y");
            }
        }
        private Nullable<double> _Y;
        
        /// <summary>
        /// No range is checked, so zero, negative and very large values are all stored as given,
        /// and null clears the setting.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> ZoomLevel
        {
            get
            {
                return _ZoomLevel;
            }
            set
            {
                this.ReportPropertyChanging("ZoomLevel");
                _ZoomLevel = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ZoomLevel");
            }
        }
        private Nullable<int> _ZoomLevel;
        
        /// <summary>
        /// Bound is stored as plain text. No format is checked here, so any string, including an
        /// empty one, is kept as assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Bound
        {
            get
            {
                return _Bound;
            }
            set
            {
                this.ReportPropertyChanging("Bound");
                _Bound = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Bound");
            }
        }
        private string _Bound;
        
        /// <summary>
        /// 사업장명 through 연간매출해당공정 all follow the same nullable-string pattern: report, validate with
        /// null allowed, store.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 사업장명
        {
            get
            {
                return _사업장명;
            }
            set
            {
                this.ReportPropertyChanging("사업장명");
                _사업장명 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("사업장명");
            }
        }
        private string _사업장명;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 대표자
        {
            get
            {
                return _대표자;
            }
            set
            {
                this.ReportPropertyChanging("대표자");
                _대표자 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("대표자");
            }
        }
        private string _대표자;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 주소
        {
            get
            {
                return _주소;
            }
            set
            {
                this.ReportPropertyChanging("주소");
                _주소 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("주소");
            }
        }
        private string _주소;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 관할기관
        {
            get
            {
                return _관할기관;
            }
            set
            {
                this.ReportPropertyChanging("관할기관");
                _관할기관 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("관할기관");
            }
        }
        private string _관할기관;
        
        /// <summary>
        /// Nothing checks the layout of 사업자등록번호; the setter stores whatever text arrives.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 사업자등록번호
        {
            get
            {
                return _사업자등록번호;
            }
            set
            {
                this.ReportPropertyChanging("사업자등록번호");
                _사업자등록번호 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("사업자등록번호");
            }
        }
        private string _사업자등록번호;
        
        /// <summary>
        /// 근로자수 is typed as string, so assigned text is stored without parsing, and an empty string
        /// is kept distinct from null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 근로자수
        {
            get
            {
                return _근로자수;
            }
            set
            {
                this.ReportPropertyChanging("근로자수");
                _근로자수 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("근로자수");
            }
        }
        private string _근로자수;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 산업분류
        {
            get
            {
                return _산업분류;
            }
            set
            {
                this.ReportPropertyChanging("산업분류");
                _산업분류 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("산업분류");
            }
        }
        private string _산업분류;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 대표전화
        {
            get
            {
                return _대표전화;
            }
            set
            {
                this.ReportPropertyChanging("대표전화");
                _대표전화 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("대표전화");
            }
        }
        private string _대표전화;
        
        /// <summary>
        /// No setter relates 제출구분 to 제출구분기타; each is stored on its own, whatever the other holds.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 제출구분
        {
            get
            {
                return _제출구분;
            }
            set
            {
                this.ReportPropertyChanging("제출구분");
                _제출구분 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("제출구분");
            }
        }
        private string _제출구분;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 담당자전화
        {
            get
            {
                return _담당자전화;
            }
            set
            {
                this.ReportPropertyChanging("담당자전화");
                _담당자전화 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("담당자전화");
            }
        }
        private string _담당자전화;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 제출구분기타
        {
            get
            {
                return _제출구분기타;
            }
            set
            {
                this.ReportPropertyChanging("제출구분기타");
                _제출구분기타 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("제출구분기타");
            }
        }
        private string _제출구분기타;
        
        /// <summary>
        /// 연간매출전체사업장 and 연간매출해당공정 are independent strings. Nothing compares them or parses their
        /// text.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 연간매출전체사업장
        {
            get
            {
                return _연간매출전체사업장;
            }
            set
            {
                this.ReportPropertyChanging("연간매출전체사업장");
                _연간매출전체사업장 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("연간매출전체사업장");
            }
        }
        private string _연간매출전체사업장;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 연간매출해당공정
        {
            get
            {
                return _연간매출해당공정;
            }
            set
            {
                this.ReportPropertyChanging("연간매출해당공정");
                _연간매출해당공정 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("연간매출해당공정");
            }
        }
        private string _연간매출해당공정;
        
        /// <summary>
        /// The five bool flags are IsNullable=false, which is why CreateCompany takes all of them.
        /// Unlike the string members, they cannot be null and default to false. Any combination may
        /// be true at once, since no setter looks at the other flags.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool 제조업
        {
            get
            {
                return _제조업;
            }
            set
            {
                // A change is reported even when the flag is set to the value it already holds,
                // because only the ID setter checks for equality.
                this.ReportPropertyChanging("제조업");
                _제조업 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("제조업");
            }
        }
        private bool _제조업;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool 사용업
        {
            get
            {
                return _사용업;
            }
            set
            {
                this.ReportPropertyChanging("사용업");
                _사용업 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("사용업");
            }
        }
        private bool _사용업;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool 보관저장업
        {
            get
            {
                return _보관저장업;
            }
            set
            {
                this.ReportPropertyChanging("보관저장업");
                _보관저장업 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("보관저장업");
            }
        }
        private bool _보관저장업;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool 운반업
        {
            get
            {
                return _운반업;
            }
            set
            {
                this.ReportPropertyChanging("운반업");
                _운반업 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("운반업");
            }
        }
        private bool _운반업;
        
        /// <summary>
        /// 판매업 is the last required member. Any further non-nullable property would need a matching
        /// CreateCompany parameter for the factory to keep producing a complete entity.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool 판매업
        {
            get
            {
                return _판매업;
            }
            set
            {
                this.ReportPropertyChanging("판매업");
                _판매업 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("판매업");
            }
        }
        private bool _판매업;

        #endregion
    
    }
}
