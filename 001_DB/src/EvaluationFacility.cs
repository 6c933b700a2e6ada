/*
 * Maps one row of the EvaluationFacility entity set onto an Entity Framework EntityObject. Each
 * mapped scalar property is backed by a private field and reports every write to the object's
 * change tracker, calling ReportPropertyChanging before storing the value and
 * ReportPropertyChanged after. The four relationships (Node, ConsequenceCompare and Material as
 * single references, FacilityModels as a collection) are looked up through the RelationshipManager
 * by association name on each access, so no related object is cached in a field here. Alongside
 * the mapped state sit members the model never sees: a Selected flag that raises PropertyChanged
 * on its own, CrossPoint, Dist and CanUpdate. Volume is recomputed on every read from the vessel
 * shape, diameter and length fields, and a nested metadata class hides Material from Json.NET.
 */
using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Windows;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace DB
{
    /// <summary>
    /// MetadataType points attribute readers such as Json.NET at EvaluationFacilityMetadata, so the
    /// JsonIgnore marks declared there apply to the Material members below. DataContract with
    /// IsReference true makes DataContractSerializer write each object once and refer back to it by
    /// id, which lets graphs that loop through the navigation properties serialize. Only members
    /// carrying DataMember take part, and Json.NET follows the same opt-in rule when a class
    /// carries DataContract, so Selected, CrossPoint, Dist, CanUpdate and Volume are left out of
    /// both.
    /// </summary>
    [MetadataType(typeof(EvaluationFacility.EvaluationFacilityMetadata))]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName = "OriginalDBModel", Name = "EvaluationFacility")]
    [DataContract(IsReference = true)]
    public class EvaluationFacility : EntityObject
    {
        /// <summary>
        /// Backing store for Selected. It starts false on every new or materialized instance and,
        /// having no EdmScalarProperty attribute, is never written to the database.
        /// </summary>
        private bool _Selected = false;

        #region Factory Method
    
        /// <summary>
        /// Create a new EvaluationFacility object.
        /// </summary>
        /// <param name="아이디">Initial value of the 아이디 property.</param>
        /// <param name="기기명">Initial value of the 기기명 property.</param>
        /// <param name="위험요인">Initial value of the 위험요인 property.</param>
        /// <param name="저장온도">Initial value of the 저장온도 property.</param>
        /// <param name="저장온도인덱스">Initial value of the 저장온도인덱스 property.</param>
        /// <param name="저장압력">Initial value of the 저장압력 property.</param>
        /// <param name="저장압력인덱스">Initial value of the 저장압력인덱스 property.</param>
        /// <param name="저장용량">Initial value of the 저장용량 property.</param>
        /// <param name="저장용량인덱스">Initial value of the 저장용량인덱스 property.</param>
        /// <param name="배관직경">Initial value of the 배관직경 property.</param>
        /// <param name="배관직경인덱스">Initial value of the 배관직경인덱스 property.</param>
        /// <param name="물질아이디">Initial value of the 물질아이디 property.</param>
        /// <param name="실내여부">Initial value of the 실내여부 property.</param>
        /// <param name="다이크여부">Initial value of the 다이크여부 property.</param>
        /// <param name="독성">Initial value of the 독성 property.</param>
        /// <param name="폭발">Initial value of the 폭발 property.</param>
        /// <param name="화구">Initial value of the 화구 property.</param>
        /// <param name="풀화재">Initial value of the 풀화재 property.</param>
        /// <param name="제트화재">Initial value of the 제트화재 property.</param>
        /// <param name="평가여부">Initial value of the 평가여부 property.</param>
        /// <param name="용기형태인덱스">Initial value of the 용기형태인덱스 property.</param>
        /// <param name="용기직경">Initial value of the 용기직경 property.</param>
        /// <param name="용기직경인덱스">Initial value of the 용기직경인덱스 property.</param>
        /// <param name="용기길이">Initial value of the 용기길이 property.</param>
        /// <param name="용기길이인덱스">Initial value of the 용기길이인덱스 property.</param>
        /// <param name="용량여부">Initial value of the 용량여부 property.</param>
        /// <param name="방호설비여부">Initial value of the 방호설비여부 property.</param>
        public static EvaluationFacility CreateEvaluationFacility(global::System.Int64 아이디, global::System.String 기기명, global::System.String 위험요인, global::System.Double 저장온도, global::System.Int32 저장온도인덱스, global::System.Double 저장압력, global::System.Int32 저장압력인덱스, global::System.Double 저장용량, global::System.Int32 저장용량인덱스, global::System.Double 배관직경, global::System.Int32 배관직경인덱스, global::System.Int64 물질아이디, global::System.Boolean 실내여부, global::System.Boolean 다이크여부, global::System.Boolean 독성, global::System.Boolean 폭발, global::System.Boolean 화구, global::System.Boolean 풀화재, global::System.Boolean 제트화재, global::System.Boolean 평가여부, global::System.Int32 용기형태인덱스, global::System.Double 용기직경, global::System.Int32 용기직경인덱스, global::System.Double 용기길이, global::System.Int32 용기길이인덱스, global::System.Boolean 용량여부, global::System.Boolean 방호설비여부)
        {
            // Builds a detached entity holding every column the model marks non-nullable, while
            // nullable columns such as 설명, X, Y or the distance fields stay null until set. Each
            // assignment goes through the public setter, so the same validation runs here as on
            // later edits. Passing null for 기기명 or 위험요인 throws ConstraintException partway
            // through, and the half-filled object is dropped because it is never returned.
            EvaluationFacility evaluationFacility = new EvaluationFacility();
            // The key is set first. Since _아이디 starts at 0, passing 0 makes the key setter skip
            // its notifications, while any other value reports a change on an object that has no
            // handlers attached yet.
            evaluationFacility.아이디 = 아이디;
            evaluationFacility.기기명 = 기기명;
            evaluationFacility.위험요인 = 위험요인;
            // Each numeric value is followed by its Int32 index argument, in the same order as the
            // columns are declared below. Swapping two index arguments, or two Double arguments,
            // still compiles because they share a type.
            evaluationFacility.저장온도 = 저장온도;
            evaluationFacility.저장온도인덱스 = 저장온도인덱스;
            evaluationFacility.저장압력 = 저장압력;
            evaluationFacility.저장압력인덱스 = 저장압력인덱스;
            evaluationFacility.저장용량 = 저장용량;
            evaluationFacility.저장용량인덱스 = 저장용량인덱스;
            evaluationFacility.배관직경 = 배관직경;
            evaluationFacility.배관직경인덱스 = 배관직경인덱스;
            // 물질아이디 is stored as a plain number and the Material navigation property is not
            // touched, so the returned object has no related Material until one is assigned or
            // loaded through MaterialReference.
            evaluationFacility.물질아이디 = 물질아이디;
            evaluationFacility.실내여부 = 실내여부;
            evaluationFacility.다이크여부 = 다이크여부;
            // The five hazard flags 독성, 폭발, 화구, 풀화재 and 제트화재 are positional Boolean arguments next
            // to 실내여부 and 다이크여부, so mixing up their order gives no compile error.
            evaluationFacility.독성 = 독성;
            evaluationFacility.폭발 = 폭발;
            evaluationFacility.화구 = 화구;
            evaluationFacility.풀화재 = 풀화재;
            evaluationFacility.제트화재 = 제트화재;
            evaluationFacility.평가여부 = 평가여부;
            // 용기형태인덱스 later selects the formula in Volume. A value outside 0 to 3 is accepted
            // here, but it makes every read of Volume throw.
            evaluationFacility.용기형태인덱스 = 용기형태인덱스;
            evaluationFacility.용기직경 = 용기직경;
            evaluationFacility.용기직경인덱스 = 용기직경인덱스;
            evaluationFacility.용기길이 = 용기길이;
            evaluationFacility.용기길이인덱스 = 용기길이인덱스;
            evaluationFacility.용량여부 = 용량여부;
            evaluationFacility.방호설비여부 = 방호설비여부;
            // The returned object is not added to any context, so the caller must add it to an
            // ObjectContext before SaveChanges will insert it.
            return evaluationFacility;
        }

        #endregion

        #region 기본 속성(Primitive Properties)
    
        /// <summary>
        /// Entity key of the row. EntityKeyProperty true makes this the identity the ObjectContext
        /// uses to find, attach and update the entity, so it must be unique within the set and stay
        /// stable once the entity is tracked.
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
                // Only an actual change is reported, so reassigning the current key on a tracked
                // entity does nothing. Entity Framework refuses a real key change on an entity it
                // already tracks as unchanged or modified.
                if (_아이디 != value)
                {
                    ReportPropertyChanging("아이디");
                    // SetValidValue for an Int64 returns its argument unchanged, so any long,
                    // including 0 or a negative value, is stored as given.
                    _아이디 = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("아이디");
                }
            }
        }
        private global::System.Int64 _아이디;
    
        /// <summary>
        /// Required name column. IsNullable false means both the model and the setter refuse null,
        /// but an empty string passes because only null is checked.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String 기기명
        {
            get
            {
                return _기기명;
            }
            set
            {
                // Unlike the key, this setter has no equality guard. Assigning the same text still
                // raises both notifications and, on a tracked entity, marks the property modified
                // so SaveChanges includes it in the update.
                ReportPropertyChanging("기기명");
                // With false, SetValidValue throws ConstraintException on null. Because
                // ReportPropertyChanging has already run, a null leaves a Changing notification
                // with no matching Changed, and the old name stays in the field.
                _기기명 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("기기명");
            }
        }
        private global::System.String _기기명;
    
        /// <summary>
        /// Optional free-text column. The factory never sets it, so new objects start with null
        /// here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
                // Passing true lets null through, and null and an empty string are stored as
                // different values.
                _설명 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("설명");
            }
        }
        private global::System.String _설명;
    
        /// <summary>
        /// Required string like 기기명: the factory must receive a non-null value, and a later
        /// assignment of null throws after the Changing notification has gone out.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String 위험요인
        {
            get
            {
                return _위험요인;
            }
            set
            {
                ReportPropertyChanging("위험요인");
                _위험요인 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("위험요인");
            }
        }
        private global::System.String _위험요인;
    
        /// <summary>
        /// Non-nullable double. SetValidValue for Double does no range check, so negative values,
        /// infinities and NaN are stored as given. Nothing in this class ties the number to
        /// 저장온도인덱스, which is stored separately below.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double 저장온도
        {
            get
            {
                return _저장온도;
            }
            set
            {
                ReportPropertyChanging("저장온도");
                _저장온도 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("저장온도");
            }
        }
        private global::System.Double _저장온도;
    
        /// <summary>
        /// Int32 stored beside 저장온도. It is not checked against any list here, so any value is saved
        /// unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 저장온도인덱스
        {
            get
            {
                return _저장온도인덱스;
            }
            set
            {
                ReportPropertyChanging("저장온도인덱스");
                _저장온도인덱스 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("저장온도인덱스");
            }
        }
        private global::System.Int32 _저장온도인덱스;
    
        /// <summary>
        /// Same layout as 저장온도: a required value with its own Int32 index column, both written
        /// through unguarded setters that report every assignment.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double 저장압력
        {
            get
            {
                return _저장압력;
            }
            set
            {
                ReportPropertyChanging("저장압력");
                _저장압력 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("저장압력");
            }
        }
        private global::System.Double _저장압력;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 저장압력인덱스
        {
            get
            {
                return _저장압력인덱스;
            }
            set
            {
                ReportPropertyChanging("저장압력인덱스");
                _저장압력인덱스 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("저장압력인덱스");
            }
        }
        private global::System.Int32 _저장압력인덱스;
    
        /// <summary>
        /// Required double. It is unrelated to Volume, which is computed from the vessel diameter,
        /// length and shape rather than read from this column.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double 저장용량
        {
            get
            {
                return _저장용량;
            }
            set
            {
                ReportPropertyChanging("저장용량");
                _저장용량 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("저장용량");
            }
        }
        private global::System.Double _저장용량;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 저장용량인덱스
        {
            get
            {
                return _저장용량인덱스;
            }
            set
            {
                ReportPropertyChanging("저장용량인덱스");
                _저장용량인덱스 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("저장용량인덱스");
            }
        }
        private global::System.Int32 _저장용량인덱스;
    
        /// <summary>
        /// Another value and index pair stored without validation. The factory takes them as
        /// consecutive Double and Int32 arguments.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double 배관직경
        {
            get
            {
                return _배관직경;
            }
            set
            {
                ReportPropertyChanging("배관직경");
                _배관직경 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("배관직경");
            }
        }
        private global::System.Double _배관직경;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 배관직경인덱스
        {
            get
            {
                return _배관직경인덱스;
            }
            set
            {
                ReportPropertyChanging("배관직경인덱스");
                _배관직경인덱스 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("배관직경인덱스");
            }
        }
        private global::System.Int32 _배관직경인덱스;
    
        /// <summary>
        /// Required Int64 that the factory sets directly. This class never copies it to or from the
        /// Material reference declared further down, so any link between the two comes from the
        /// model mapping rather than from code here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 물질아이디
        {
            get
            {
                return _물질아이디;
            }
            set
            {
                ReportPropertyChanging("물질아이디");
                _물질아이디 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("물질아이디");
            }
        }
        private global::System.Int64 _물질아이디;
    
        /// <summary>
        /// Optional string. SetValidValue with true stores null unchanged, and the factory never
        /// assigns it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 저장상태
        {
            get
            {
                return _저장상태;
            }
            set
            {
                ReportPropertyChanging("저장상태");
                _저장상태 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("저장상태");
            }
        }
        private global::System.String _저장상태;
    
        /// <summary>
        /// Nullable double paired with 저장액위인덱스. Both start null, and HasValue false is the only way
        /// this class represents an unset reading.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 저장액위
        {
            get
            {
                return _저장액위;
            }
            set
            {
                ReportPropertyChanging("저장액위");
                _저장액위 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("저장액위");
            }
        }
        private Nullable<global::System.Double> _저장액위;
    
        /// <summary>
        /// Null and 0 are distinct here. Code reading this must check HasValue before Value,
        /// because Value throws InvalidOperationException when it is null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> 저장액위인덱스
        {
            get
            {
                return _저장액위인덱스;
            }
            set
            {
                ReportPropertyChanging("저장액위인덱스");
                _저장액위인덱스 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("저장액위인덱스");
            }
        }
        private Nullable<global::System.Int32> _저장액위인덱스;
    
        /// <summary>
        /// Required flag set by the factory. Its nullable companions 실내부피 and 실내부피인덱스 are neither
        /// required nor cleared when it changes, and the class keeps no rule linking them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean 실내여부
        {
            get
            {
                return _실내여부;
            }
            set
            {
                ReportPropertyChanging("실내여부");
                _실내여부 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("실내여부");
            }
        }
        private global::System.Boolean _실내여부;
    
        /// <summary>
        /// Optional double that stays null until assigned, even when 실내여부 is true.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 실내부피
        {
            get
            {
                return _실내부피;
            }
            set
            {
                ReportPropertyChanging("실내부피");
                _실내부피 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("실내부피");
            }
        }
        private Nullable<global::System.Double> _실내부피;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> 실내부피인덱스
        {
            get
            {
                return _실내부피인덱스;
            }
            set
            {
                ReportPropertyChanging("실내부피인덱스");
                _실내부피인덱스 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("실내부피인덱스");
            }
        }
        private Nullable<global::System.Int32> _실내부피인덱스;
    
        /// <summary>
        /// Required flag. Like 실내여부, it neither forces nor clears 다이크직경 and 다이크직경인덱스 below.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean 다이크여부
        {
            get
            {
                return _다이크여부;
            }
            set
            {
                ReportPropertyChanging("다이크여부");
                _다이크여부 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("다이크여부");
            }
        }
        private global::System.Boolean _다이크여부;
    
        /// <summary>
        /// Nullable value and index pair. Each is set on its own, so one can hold a value while the
        /// other is null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 다이크직경
        {
            get
            {
                return _다이크직경;
            }
            set
            {
                ReportPropertyChanging("다이크직경");
                _다이크직경 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("다이크직경");
            }
        }
        private Nullable<global::System.Double> _다이크직경;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> 다이크직경인덱스
        {
            get
            {
                return _다이크직경인덱스;
            }
            set
            {
                ReportPropertyChanging("다이크직경인덱스");
                _다이크직경인덱스 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("다이크직경인덱스");
            }
        }
        private Nullable<global::System.Int32> _다이크직경인덱스;
    
        /// <summary>
        /// First of five required hazard flags (독성, 폭발, 화구, 풀화재, 제트화재). Each has a pair of nullable
        /// distances declared later, such as 독성최악거리 and 독성대안거리, which this class neither fills nor
        /// clears when the flag changes.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean 독성
        {
            get
            {
                return _독성;
            }
            set
            {
                ReportPropertyChanging("독성");
                _독성 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("독성");
            }
        }
        private global::System.Boolean _독성;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean 폭발
        {
            get
            {
                return _폭발;
            }
            set
            {
                ReportPropertyChanging("폭발");
                _폭발 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("폭발");
            }
        }
        private global::System.Boolean _폭발;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean 화구
        {
            get
            {
                return _화구;
            }
            set
            {
                ReportPropertyChanging("화구");
                _화구 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("화구");
            }
        }
        private global::System.Boolean _화구;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean 풀화재
        {
            get
            {
                return _풀화재;
            }
            set
            {
                ReportPropertyChanging("풀화재");
                _풀화재 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("풀화재");
            }
        }
        private global::System.Boolean _풀화재;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean 제트화재
        {
            get
            {
                return _제트화재;
            }
            set
            {
                ReportPropertyChanging("제트화재");
                _제트화재 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("제트화재");
            }
        }
        private global::System.Boolean _제트화재;
    
        /// <summary>
        /// X and Y are plain optional nullable doubles. This class does not combine them into a
        /// Point, and the unmapped CrossPoint further down is stored separately from them.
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
                _X = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("X");
            }
        }
        private Nullable<global::System.Double> _X;
    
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
                _Y = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Y");
            }
        }
        private Nullable<global::System.Double> _Y;
    
        /// <summary>
        /// 교차점X, 교차점Y, 교차거리 and 교차점각도 are persisted nullable columns. The unmapped CrossPoint and
        /// Dist members near the end of the class are separate storage, and nothing here copies
        /// between them, so values held only in those members are not saved.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 교차점X
        {
            get
            {
                return _교차점X;
            }
            set
            {
                ReportPropertyChanging("교차점X");
                _교차점X = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("교차점X");
            }
        }
        private Nullable<global::System.Double> _교차점X;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 교차점Y
        {
            get
            {
                return _교차점Y;
            }
            set
            {
                ReportPropertyChanging("교차점Y");
                _교차점Y = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("교차점Y");
            }
        }
        private Nullable<global::System.Double> _교차점Y;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 교차거리
        {
            get
            {
                return _교차거리;
            }
            set
            {
                ReportPropertyChanging("교차거리");
                _교차거리 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("교차거리");
            }
        }
        private Nullable<global::System.Double> _교차거리;
    
        /// <summary>
        /// Nullable Int64 kept as a plain column. It is set independently of the Node navigation
        /// property, and nothing in this class keeps the two in step.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> 노드아이디
        {
            get
            {
                return _노드아이디;
            }
            set
            {
                ReportPropertyChanging("노드아이디");
                _노드아이디 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("노드아이디");
            }
        }
        private Nullable<global::System.Int64> _노드아이디;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 교차점각도
        {
            get
            {
                return _교차점각도;
            }
            set
            {
                ReportPropertyChanging("교차점각도");
                _교차점각도 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("교차점각도");
            }
        }
        private Nullable<global::System.Double> _교차점각도;
    
        /// <summary>
        /// Nullable double that stays null until assigned, with null distinct from 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 최악누출률
        {
            get
            {
                return _최악누출률;
            }
            set
            {
                ReportPropertyChanging("최악누출률");
                _최악누출률 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("최악누출률");
            }
        }
        private Nullable<global::System.Double> _최악누출률;
    
        /// <summary>
        /// Required flag passed to the factory. Like the other Boolean columns, every assignment is
        /// reported even when the value does not change.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean 평가여부
        {
            get
            {
                return _평가여부;
            }
            set
            {
                ReportPropertyChanging("평가여부");
                _평가여부 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("평가여부");
            }
        }
        private global::System.Boolean _평가여부;
    
        /// <summary>
        /// Selects the formula in Volume: 0 gives the sphere volume, 1 and 2 the cylinder volume, 3
        /// gives 0, and any other value makes Volume throw. The setter accepts any Int32, so an
        /// invalid shape is only found when Volume is read.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 용기형태인덱스
        {
            get
            {
                return _용기형태인덱스;
            }
            set
            {
                ReportPropertyChanging("용기형태인덱스");
                _용기형태인덱스 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("용기형태인덱스");
            }
        }
        private global::System.Int32 _용기형태인덱스;
    
        /// <summary>
        /// Volume passes this value, with 용기직경인덱스 and 0, to DravaLor.CUnitCnv.Length and halves the
        /// result to get the radius. It is therefore treated as a diameter, not a radius.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double 용기직경
        {
            get
            {
                return _용기직경;
            }
            set
            {
                ReportPropertyChanging("용기직경");
                _용기직경 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("용기직경");
            }
        }
        private global::System.Double _용기직경;
    
        /// <summary>
        /// Index passed beside 용기직경 into CUnitCnv.Length. Changing it changes Volume, but no Volume
        /// notification is raised.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 용기직경인덱스
        {
            get
            {
                return _용기직경인덱스;
            }
            set
            {
                ReportPropertyChanging("용기직경인덱스");
                _용기직경인덱스 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("용기직경인덱스");
            }
        }
        private global::System.Int32 _용기직경인덱스;
    
        /// <summary>
        /// Volume uses this only for shape indexes 1 and 2. For shapes 0 and 3 it is still passed
        /// to CUnitCnv.Length, but the result is ignored.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double 용기길이
        {
            get
            {
                return _용기길이;
            }
            set
            {
                ReportPropertyChanging("용기길이");
                _용기길이 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("용기길이");
            }
        }
        private global::System.Double _용기길이;
    
        /// <summary>
        /// Index passed with 용기길이 into CUnitCnv.Length inside Volume.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 용기길이인덱스
        {
            get
            {
                return _용기길이인덱스;
            }
            set
            {
                ReportPropertyChanging("용기길이인덱스");
                _용기길이인덱스 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("용기길이인덱스");
            }
        }
        private global::System.Int32 _용기길이인덱스;
    
        /// <summary>
        /// Required flag passed to the factory. Volume does not consult it, so capacity is computed
        /// from shape and dimensions whatever its value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean 용량여부
        {
            get
            {
                return _용량여부;
            }
            set
            {
                ReportPropertyChanging("용량여부");
                _용량여부 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("용량여부");
            }
        }
        private global::System.Boolean _용량여부;
    
        /// <summary>
        /// 독성기준, 독성농도 and 독성근거 are optional columns that stay null until set. They are not cleared
        /// when the 독성 flag is turned off.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 독성기준
        {
            get
            {
                return _독성기준;
            }
            set
            {
                ReportPropertyChanging("독성기준");
                _독성기준 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("독성기준");
            }
        }
        private global::System.String _독성기준;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 독성농도
        {
            get
            {
                return _독성농도;
            }
            set
            {
                ReportPropertyChanging("독성농도");
                _독성농도 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("독성농도");
            }
        }
        private Nullable<global::System.Double> _독성농도;
    
        /// <summary>
        /// Nullable string stored with SetValidValue(value, true), so null passes.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 독성근거
        {
            get
            {
                return _독성근거;
            }
            set
            {
                ReportPropertyChanging("독성근거");
                _독성근거 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("독성근거");
            }
        }
        private global::System.String _독성근거;
    
        /// <summary>
        /// Required flag. 누출률감소율 and 누출률감소근거 below are optional, and this flag neither requires nor
        /// clears them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean 방호설비여부
        {
            get
            {
                return _방호설비여부;
            }
            set
            {
                ReportPropertyChanging("방호설비여부");
                _방호설비여부 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("방호설비여부");
            }
        }
        private global::System.Boolean _방호설비여부;
    
        /// <summary>
        /// Nullable double with no range check, so negative values and values above any expected
        /// limit are stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 누출률감소율
        {
            get
            {
                return _누출률감소율;
            }
            set
            {
                ReportPropertyChanging("누출률감소율");
                _누출률감소율 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("누출률감소율");
            }
        }
        private Nullable<global::System.Double> _누출률감소율;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 누출률감소근거
        {
            get
            {
                return _누출률감소근거;
            }
            set
            {
                ReportPropertyChanging("누출률감소근거");
                _누출률감소근거 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("누출률감소근거");
            }
        }
        private global::System.String _누출률감소근거;
    
        /// <summary>
        /// Nullable Boolean with three states (true, false and null), and null is the starting
        /// value. Callers treating it as a flag must decide how null counts.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> 외부평가여부
        {
            get
            {
                return _외부평가여부;
            }
            set
            {
                ReportPropertyChanging("외부평가여부");
                _외부평가여부 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("외부평가여부");
            }
        }
        private Nullable<global::System.Boolean> _외부평가여부;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 외부평가설명
        {
            get
            {
                return _외부평가설명;
            }
            set
            {
                ReportPropertyChanging("외부평가설명");
                _외부평가설명 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("외부평가설명");
            }
        }
        private global::System.String _외부평가설명;
    
        /// <summary>
        /// Optional distance. There is one 최악 and 대안 pair for each of the five hazard flags, each
        /// stored independently and null until assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 독성최악거리
        {
            get
            {
                return _독성최악거리;
            }
            set
            {
                ReportPropertyChanging("독성최악거리");
                _독성최악거리 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("독성최악거리");
            }
        }
        private Nullable<global::System.Double> _독성최악거리;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 독성대안거리
        {
            get
            {
                return _독성대안거리;
            }
            set
            {
                ReportPropertyChanging("독성대안거리");
                _독성대안거리 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("독성대안거리");
            }
        }
        private Nullable<global::System.Double> _독성대안거리;
    
        /// <summary>
        /// Same optional distance pattern for 폭발, with no link to the value of the 폭발 flag.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 폭발최악거리
        {
            get
            {
                return _폭발최악거리;
            }
            set
            {
                ReportPropertyChanging("폭발최악거리");
                _폭발최악거리 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("폭발최악거리");
            }
        }
        private Nullable<global::System.Double> _폭발최악거리;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 폭발대안거리
        {
            get
            {
                return _폭발대안거리;
            }
            set
            {
                ReportPropertyChanging("폭발대안거리");
                _폭발대안거리 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("폭발대안거리");
            }
        }
        private Nullable<global::System.Double> _폭발대안거리;
    
        /// <summary>
        /// Same optional distance pattern for 화구.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 화구최악거리
        {
            get
            {
                return _화구최악거리;
            }
            set
            {
                ReportPropertyChanging("화구최악거리");
                _화구최악거리 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("화구최악거리");
            }
        }
        private Nullable<global::System.Double> _화구최악거리;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 화구대안거리
        {
            get
            {
                return _화구대안거리;
            }
            set
            {
                ReportPropertyChanging("화구대안거리");
                _화구대안거리 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("화구대안거리");
            }
        }
        private Nullable<global::System.Double> _화구대안거리;
    
        /// <summary>
        /// Same optional distance pattern for 풀화재.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 풀화재최악거리
        {
            get
            {
                return _풀화재최악거리;
            }
            set
            {
                ReportPropertyChanging("풀화재최악거리");
                _풀화재최악거리 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("풀화재최악거리");
            }
        }
        private Nullable<global::System.Double> _풀화재최악거리;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 풀화재대안거리
        {
            get
            {
                return _풀화재대안거리;
            }
            set
            {
                ReportPropertyChanging("풀화재대안거리");
                _풀화재대안거리 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("풀화재대안거리");
            }
        }
        private Nullable<global::System.Double> _풀화재대안거리;
    
        /// <summary>
        /// Same optional distance pattern for 제트화재.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 제트화재최악거리
        {
            get
            {
                return _제트화재최악거리;
            }
            set
            {
                ReportPropertyChanging("제트화재최악거리");
                _제트화재최악거리 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("제트화재최악거리");
            }
        }
        private Nullable<global::System.Double> _제트화재최악거리;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 제트화재대안거리
        {
            get
            {
                return _제트화재대안거리;
            }
            set
            {
                ReportPropertyChanging("제트화재대안거리");
                _제트화재대안거리 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("제트화재대안거리");
            }
        }
        private Nullable<global::System.Double> _제트화재대안거리;
    
        /// <summary>
        /// Optional value and index pair, both null by default and set independently.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 지면거리
        {
            get
            {
                return _지면거리;
            }
            set
            {
                ReportPropertyChanging("지면거리");
                _지면거리 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("지면거리");
            }
        }
        private Nullable<global::System.Double> _지면거리;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> 지면거리인덱스
        {
            get
            {
                return _지면거리인덱스;
            }
            set
            {
                ReportPropertyChanging("지면거리인덱스");
                _지면거리인덱스 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("지면거리인덱스");
            }
        }
        private Nullable<global::System.Int32> _지면거리인덱스;
    
        /// <summary>
        /// Three-state flag like 외부평가여부. 수동완화율 and 수동완화장치 below are independent columns that stay
        /// as they are when it changes.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> 수동완화여부
        {
            get
            {
                return _수동완화여부;
            }
            set
            {
                ReportPropertyChanging("수동완화여부");
                _수동완화여부 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("수동완화여부");
            }
        }
        private Nullable<global::System.Boolean> _수동완화여부;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 수동완화율
        {
            get
            {
                return _수동완화율;
            }
            set
            {
                ReportPropertyChanging("수동완화율");
                _수동완화율 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("수동완화율");
            }
        }
        private Nullable<global::System.Double> _수동완화율;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 수동완화장치
        {
            get
            {
                return _수동완화장치;
            }
            set
            {
                ReportPropertyChanging("수동완화장치");
                _수동완화장치 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("수동완화장치");
            }
        }
        private global::System.String _수동완화장치;
    
        /// <summary>
        /// Nullable double with no range check, null until assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 수용액농도
        {
            get
            {
                return _수용액농도;
            }
            set
            {
                ReportPropertyChanging("수용액농도");
                _수용액농도 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("수용액농도");
            }
        }
        private Nullable<global::System.Double> _수용액농도;
    
        /// <summary>
        /// Optional ordering number. Nothing here enforces uniqueness or a starting value, so
        /// duplicates and gaps are stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> 순서
        {
            get
            {
                return _순서;
            }
            set
            {
                ReportPropertyChanging("순서");
                _순서 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("순서");
            }
        }
        private Nullable<global::System.Int32> _순서;
    
        /// <summary>
        /// Nullable double kept beside 독성농도. Setting one does not change the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 입력독성농도
        {
            get
            {
                return _입력독성농도;
            }
            set
            {
                ReportPropertyChanging("입력독성농도");
                _입력독성농도 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("입력독성농도");
            }
        }
        private Nullable<global::System.Double> _입력독성농도;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> 독성농도인덱스
        {
            get
            {
                return _독성농도인덱스;
            }
            set
            {
                ReportPropertyChanging("독성농도인덱스");
                _독성농도인덱스 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("독성농도인덱스");
            }
        }
        private Nullable<global::System.Int32> _독성농도인덱스;
    
        /// <summary>
        /// Three-state flag. 입력독성농도 and 독성농도인덱스 above are stored the same way whether it is true,
        /// false or null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> 사용자정의독성
        {
            get
            {
                return _사용자정의독성;
            }
            set
            {
                ReportPropertyChanging("사용자정의독성");
                _사용자정의독성 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("사용자정의독성");
            }
        }
        private Nullable<global::System.Boolean> _사용자정의독성;
    
        /// <summary>
        /// This nullable Int64 and the string 변경타입 below are plain columns, and no navigation
        /// property in this class refers to them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> 변경제출아이디
        {
            get
            {
                return _변경제출아이디;
            }
            set
            {
                ReportPropertyChanging("변경제출아이디");
                _변경제출아이디 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("변경제출아이디");
            }
        }
        private Nullable<global::System.Int64> _변경제출아이디;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 변경타입
        {
            get
            {
                return _변경타입;
            }
            set
            {
                ReportPropertyChanging("변경타입");
                _변경타입 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("변경타입");
            }
        }
        private global::System.String _변경타입;
    
        /// <summary>
        /// Nullable Int32 with no range check, null until assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> 밀폐등급
        {
            get
            {
                return _밀폐등급;
            }
            set
            {
                ReportPropertyChanging("밀폐등급");
                _밀폐등급 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("밀폐등급");
            }
        }
        private Nullable<global::System.Int32> _밀폐등급;
    
        /// <summary>
        /// Nullable double, null until assigned, and not used by Volume.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 설비반경
        {
            get
            {
                return _설비반경;
            }
            set
            {
                ReportPropertyChanging("설비반경");
                _설비반경 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("설비반경");
            }
        }
        private Nullable<global::System.Double> _설비반경;
    
        /// <summary>
        /// Nullable Int64 with no navigation property declared for it in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> 장치설비아이디
        {
            get
            {
                return _장치설비아이디;
            }
            set
            {
                ReportPropertyChanging("장치설비아이디");
                _장치설비아이디 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("장치설비아이디");
            }
        }
        private Nullable<global::System.Int64> _장치설비아이디;
    
        /// <summary>
        /// Three-state flag that starts null, not false.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> 미완성
        {
            get
            {
                return _미완성;
            }
            set
            {
                ReportPropertyChanging("미완성");
                _미완성 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("미완성");
            }
        }
        private Nullable<global::System.Boolean> _미완성;
    
        /// <summary>
        /// Declared before 용기상부면적 even though it is that value's index. Volume uses neither of
        /// them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> 용기상부면적인덱스
        {
            get
            {
                return _용기상부면적인덱스;
            }
            set
            {
                ReportPropertyChanging("용기상부면적인덱스");
                _용기상부면적인덱스 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("용기상부면적인덱스");
            }
        }
        private Nullable<global::System.Int32> _용기상부면적인덱스;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> 용기상부면적
        {
            get
            {
                return _용기상부면적;
            }
            set
            {
                ReportPropertyChanging("용기상부면적");
                _용기상부면적 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("용기상부면적");
            }
        }
        private Nullable<global::System.Double> _용기상부면적;

        #endregion

        #region 탐색 속성(Navigation Properties)
    
        /// <summary>
        /// Single related Node over association FK_EvaluationFacilities_1. The getter looks the
        /// reference up by name on each call and returns its Value, which is null when no Node is
        /// attached or loaded, and whether a read triggers a database load depends on the context's
        /// lazy-loading option. XmlIgnore and SoapIgnore keep it out of XML and SOAP output, while
        /// DataMember still lets DataContractSerializer and Json.NET include it.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_EvaluationFacilities_1", "Node")]
        public Node Node
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_EvaluationFacilities_1", "Node").Value;
            }
            // Assigning sets the reference's Value, which on a tracked entity adds or changes the
            // relationship, and assigning null removes it. The association and role strings must
            // match the model exactly or RelationshipManager throws.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_EvaluationFacilities_1", "Node").Value = value;
            }
        }
        /// <summary>
        /// Exposes the underlying EntityReference, for example to call Load or check IsLoaded.
        /// Browsable false hides it from property grids and designers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Node> NodeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_EvaluationFacilities_1", "Node");
            }
            set
            {
                // A null assignment is ignored. A non-null one is handed to
                // InitializeRelatedReference, the call deserialization uses to restore the
                // reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Node>("OriginalDBModel.FK_EvaluationFacilities_1", "Node", value);
                }
            }
        }
    
        /// <summary>
        /// One-to-many side over FK_FacilityModels_0. GetRelatedCollection creates the
        /// EntityCollection on first use and returns it on later calls, so this getter does not
        /// return null, and adding to or removing from it changes the relationship.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_FacilityModels_0", "FacilityModel")]
        public EntityCollection<FacilityModel> FacilityModels
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FacilityModel>("OriginalDBModel.FK_FacilityModels_0", "FacilityModel");
            }
            set
            {
                // Null is ignored. A non-null collection goes to InitializeRelatedCollection, the
                // path deserialization uses to restore the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FacilityModel>("OriginalDBModel.FK_FacilityModels_0", "FacilityModel", value);
                }
            }
        }
    
        /// <summary>
        /// Single related ConsequenceCompare over FK_EvaluationFacilities_01, resolved on every
        /// read and write in the same way as Node.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_EvaluationFacilities_01", "ConsequenceCompare")]
        public ConsequenceCompare ConsequenceCompare
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ConsequenceCompare>("OriginalDBModel.FK_EvaluationFacilities_01", "ConsequenceCompare").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ConsequenceCompare>("OriginalDBModel.FK_EvaluationFacilities_01", "ConsequenceCompare").Value = value;
            }
        }
        /// <summary>
        /// EntityReference behind ConsequenceCompare. As with NodeReference, a null assignment to
        /// it is ignored.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ConsequenceCompare> ConsequenceCompareReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ConsequenceCompare>("OriginalDBModel.FK_EvaluationFacilities_01", "ConsequenceCompare");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ConsequenceCompare>("OriginalDBModel.FK_EvaluationFacilities_01", "ConsequenceCompare", value);
                }
            }
        }
    
        /// <summary>
        /// Single related Material over FK_EvaluationFacilities_2. Besides XmlIgnore and SoapIgnore
        /// here, the metadata class marks it JsonIgnore, so Json.NET skips it while
        /// DataContractSerializer still writes it.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_EvaluationFacilities_2", "Material")]
        public Material Material
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("OriginalDBModel.FK_EvaluationFacilities_2", "Material").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("OriginalDBModel.FK_EvaluationFacilities_2", "Material").Value = value;
            }
        }
        /// <summary>
        /// EntityReference for Material, also marked JsonIgnore through the metadata class, so
        /// Json.NET writes neither Material nor its reference.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Material> MaterialReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("OriginalDBModel.FK_EvaluationFacilities_2", "Material");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Material>("OriginalDBModel.FK_EvaluationFacilities_2", "Material", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Unmapped selection state. It has no EdmScalarProperty or DataMember attribute, so it is
        /// neither saved nor serialized, and every materialized entity starts with it false.
        /// </summary>
        public bool Selected 
        {
            get { return _Selected; }
            // OnPropertyChanged raises PropertyChanged without going through
            // ReportPropertyChanging, so toggling Selected never marks the entity modified. The
            // event fires on every assignment, even when the value does not change.
            set { _Selected = value; OnPropertyChanged("Selected"); }
        }

        /// <summary>
        /// Unmapped System.Windows.Point. As a struct it reads (0, 0) until set, and it raises no
        /// change notification.
        /// </summary>
        public Point CrossPoint { get; set; }
        /// <summary>
        /// Unmapped nullable double with no notification. It is null until assigned and separate
        /// from the persisted 교차거리.
        /// </summary>
        public double? Dist { get; set; }

        /// <summary>
        /// Raises PropertyChanged with the name Material so listeners re-read that property. The
        /// relationship and the change tracker are left untouched.
        /// </summary>
        public void UpdateMaterial()
        {
            OnPropertyChanged("Material");
        }

        /// <summary>
        /// Plain unmapped auto-property: it raises no notification, is neither saved nor
        /// serialized, and is false until set.
        /// </summary>
        public bool CanUpdate { get; set; }

        /// <summary>
        /// Class that only carries attributes. MetadataType on EvaluationFacility links it, and
        /// readers that follow that link, Json.NET among them, apply the JsonIgnore marks on
        /// matching member names to the entity. Its members are never used as storage.
        /// </summary>
        internal sealed class EvaluationFacilityMetadata
        {
            // Metadata classes are not meant to be instantiated.
            private EvaluationFacilityMetadata()
            { }

            /// <summary>
            /// The link is matched by member name, so this must keep the exact name of the entity's
            /// Material property; renaming either side drops the JsonIgnore.
            /// </summary>
            [JsonIgnore]
            public Material Material { get; set; }
            /// <summary>
            /// Keeps MaterialReference out of Json.NET output. NodeReference and
            /// ConsequenceCompareReference have no such entry and are still written.
            /// </summary>
            [JsonIgnore]
            public EntityReference<Material> MaterialReference { get; set; }
        }

        /// <summary>
        /// Parameterless public constructor that leaves every field at its default. Entity
        /// Framework materialization and the serializers need it, and the factory calls it before
        /// assigning the required columns.
        /// </summary>
        public EvaluationFacility() 
        {
        }

        /// <summary>
        /// Computed on every read and not mapped, notified or serialized, so bindings are not told
        /// when 용기형태인덱스, 용기직경, 용기길이 or their indexes change. For example, if CUnitCnv.Length
        /// returns 2 for the diameter and 3 for the length, r is 1, so shape 0 gives 4/3·π·1³ ≈
        /// 4.18879 and shapes 1 and 2 give π·1²·3 ≈ 9.42478.
        /// </summary>
        public double Volume
        {
            get
            {
                // Dividing by 2 turns the diameter into a radius. The division is on doubles, so 3
                // gives 1.5, not 1.
                double r = DravaLor.CUnitCnv.Length(용기직경, 용기직경인덱스, 0)/2;
                // Computed before the switch, so the length is evaluated for every shape even
                // though only shapes 1 and 2 use it, and anything Length throws surfaces here for
                // spheres too.
                double l = DravaLor.CUnitCnv.Length(용기길이, 용기길이인덱스, 0);
                switch (용기형태인덱스)
                {
                    // Shape 0 uses the sphere volume from the radius alone and ignores the length.
                    // With r = 0.5, 4/3·π·0.125 ≈ 0.5236.
                    case 0:
                        return 4.0 / 3.0 * Math.PI * Math.Pow(r, 3);
                    // Shapes 1 and 2 fall through to the same cylinder formula π·r²·l, so
                    // switching between them never changes Volume. With r = 1 and l = 2 the result
                    // is 2π ≈ 6.2832.
                    case 1:
                    case 2:
                        return Math.PI * r * r * l;
                    // Shape 3 returns zero without using either dimension.
                    case 3:
                        return 0;
                    // Any other index, negative ones included, throws a plain Exception. A caller
                    // that reads Volume across many facilities stops at the first one with an
                    // unrecognised shape unless it catches the exception.
                    default:
                        throw new Exception("Invalid Vessel Type");
                }
            }
        }
    }
}
