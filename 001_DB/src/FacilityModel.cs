/*
 * Defines FacilityModel, an Entity Framework entity that holds one row of facility-model data: a
 * long key, a required model type, a required usage flag, and many nullable leak, pipe, distance
 * and coordinate values. Each mapped property setter goes through ReportPropertyChanging,
 * StructuralObject.SetValidValue and ReportPropertyChanged, so the owning ObjectContext can track
 * every assignment. Related Scenario rows and the parent EvaluationFacility are reached through
 * the entity's RelationshipManager. The entity has no public constructor, so the generated
 * parameterless one applies, and CreateFacilityModel fills the three non-nullable columns. A few
 * unmapped members sit on top of the mapped data: a Selected flag, two computed read-only
 * properties and a public wrapper that raises PropertyChanged by name.
 */
namespace DB {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Serializable allows binary serialization of the fields. DataContract with IsReference=true
    /// makes DataContractSerializer write shared objects once and refer back to them, so the cycles
    /// between this entity, its Scenarios and its EvaluationFacility can be serialized.
    /// EdmEntityType ties the class to the FacilityModel entity type in the OriginalDBModel
    /// conceptual model.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="FacilityModel")]
    public class FacilityModel : EntityObject {
        #region Factory Method
        /// <summary>
        /// Sets only the three properties whose columns are declared IsNullable=false. Every other
        /// property keeps its default of null, so the caller sets the rest before saving. The
        /// entity is not attached to any context; the caller adds it.
        /// </summary>
        public static FacilityModel CreateFacilityModel(long 아이디, int 모델형태, bool 사용여부) {
            FacilityModel facilitymodel = new FacilityModel();

            // The key is assigned while the object is still detached, so the change notifications
            // it raises reach no change tracker.
            facilitymodel.아이디 = 아이디;
            facilitymodel.모델형태 =  모델형태;
            facilitymodel.사용여부 =  사용여부;
            return facilitymodel;
        }
        #endregion

        /// <summary>
        /// Entity key of the type (EntityKeyProperty=true). Once the entity is attached, the key
        /// should be treated as fixed.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public long 아이디 {
            get {
                return _아이디;
            }
            set {
                // Re-assigning the same key skips the change notifications entirely. The setters
                // below have no such guard.
                if(_아이디 != value) {
                    ReportPropertyChanging("아이디");
                    // For value types, SetValidValue hands back the value unchanged. The call
                    // keeps every setter in the same notify, store, notify pattern.
                    _아이디 = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("아이디");
                }
            }
        }
        private long _아이디;
    
        /// <summary>
        /// Required integer column, also set by the factory. Its meaning is not interpreted
        /// anywhere in this class.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public int 모델형태 {
            get {
                return _모델형태;
            }
            set {
                // Unlike the key, this setter and every later one report a change on every
                // assignment, even when the new value equals the stored one.
                ReportPropertyChanging("모델형태");
                _모델형태 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("모델형태");
            }
        }
        private int _모델형태;
    
        /// <summary>
        /// This nullable double and the following ones map columns that allow NULL. Reading an
        /// unset value gives null, not 0.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<double> 최악조건반경 {
            get {
                return _최악조건반경;
            }
            set {
                ReportPropertyChanging("최악조건반경");
                _최악조건반경 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("최악조건반경");
            }
        }
        private Nullable<double> _최악조건반경;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<double> 최악조건거리 {
            get {
                return _최악조건거리;
            }
            set {
                ReportPropertyChanging("최악조건거리");
                _최악조건거리 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("최악조건거리");
            }
        }
        private Nullable<double> _최악조건거리;
    
        /// <summary>
        /// ReleaseRate returns this value whenever 누출률직접입력 is not exactly true.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<double> 대안누출률 {
            get {
                return _대안누출률;
            }
            set {
                ReportPropertyChanging("대안누출률");
                _대안누출률 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("대안누출률");
            }
        }
        private Nullable<double> _대안누출률;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<double> 대안조건반경 {
            get {
                return _대안조건반경;
            }
            set {
                ReportPropertyChanging("대안조건반경");
                _대안조건반경 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("대안조건반경");
            }
        }
        private Nullable<double> _대안조건반경;
    
        /// <summary>
        /// A three-state flag. Null and false are stored and read back as different values.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<bool> 대안후보여부 {
            get {
                return _대안후보여부;
            }
            set {
                ReportPropertyChanging("대안후보여부");
                _대안후보여부 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("대안후보여부");
            }
        }
        private Nullable<bool> _대안후보여부;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<double> 대안거리 {
            get {
                return _대안거리;
            }
            set {
                ReportPropertyChanging("대안거리");
                _대안거리 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("대안거리");
            }
        }
        private Nullable<double> _대안거리;
    
        /// <summary>
        /// This is also a nullable flag, so code reading it must decide how to treat null.
        /// Comparing it with == true treats null like false.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<bool> 대안여부 {
            get {
                return _대안여부;
            }
            set {
                ReportPropertyChanging("대안여부");
                _대안여부 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("대안여부");
            }
        }
        private Nullable<bool> _대안여부;
    
        /// <summary>
        /// Non-nullable bool, required by the factory. A new instance created some other way holds
        /// false until set.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public bool 사용여부 {
            get {
                return _사용여부;
            }
            set {
                ReportPropertyChanging("사용여부");
                _사용여부 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("사용여부");
            }
        }
        private bool _사용여부;
    
        /// <summary>
        /// A nullable long stored as an ordinary scalar column. Nothing in this class keeps it in
        /// step with the EvaluationFacility navigation property.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<long> 설비아이디 {
            get {
                return _설비아이디;
            }
            set {
                ReportPropertyChanging("설비아이디");
                _설비아이디 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("설비아이디");
            }
        }
        private Nullable<long> _설비아이디;
    
        /// <summary>
        /// The X and Y parts of each coordinate are separate nullable columns. One can be null
        /// while the other holds a value, so readers should check both.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<double> 최악거리X {
            get {
                return _최악거리X;
            }
            set {
                ReportPropertyChanging("최악거리X");
                _최악거리X = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("최악거리X");
            }
        }
        private Nullable<double> _최악거리X;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<double> 최악거리Y {
            get {
                return _최악거리Y;
            }
            set {
                ReportPropertyChanging("최악거리Y");
                _최악거리Y = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("최악거리Y");
            }
        }
        private Nullable<double> _최악거리Y;
    
        /// <summary>
        /// The 대안거리X/Y pair has the same independent-null rule as the 최악거리X/Y pair above.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<double> 대안거리X {
            get {
                return _대안거리X;
            }
            set {
                ReportPropertyChanging("대안거리X");
                _대안거리X = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("대안거리X");
            }
        }
        private Nullable<double> _대안거리X;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<double> 대안거리Y {
            get {
                return _대안거리Y;
            }
            set {
                ReportPropertyChanging("대안거리Y");
                _대안거리Y = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("대안거리Y");
            }
        }
        private Nullable<double> _대안거리Y;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<bool> 최악추천여부 {
            get {
                return _최악추천여부;
            }
            set {
                ReportPropertyChanging("최악추천여부");
                _최악추천여부 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("최악추천여부");
            }
        }
        private Nullable<bool> _최악추천여부;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<bool> 최종최악여부 {
            get {
                return _최종최악여부;
            }
            set {
                ReportPropertyChanging("최종최악여부");
                _최종최악여부 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("최종최악여부");
            }
        }
        private Nullable<bool> _최종최악여부;
    
        /// <summary>
        /// For strings, SetValidValue is called with true, meaning the property may be set to null.
        /// This holds for every string property in the class.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string 최악사유 {
            get {
                return _최악사유;
            }
            set {
                ReportPropertyChanging("최악사유");
                _최악사유 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("최악사유");
            }
        }
        private string _최악사유;
    
        /// <summary>
        /// Nullable int column. This class assigns no meaning to its values and does not check them
        /// against any range.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<int> 누출형태인덱스 {
            get {
                return _누출형태인덱스;
            }
            set {
                ReportPropertyChanging("누출형태인덱스");
                _누출형태인덱스 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("누출형태인덱스");
            }
        }
        private Nullable<int> _누출형태인덱스;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<int> 누출공형태인덱스 {
            get {
                return _누출공형태인덱스;
            }
            set {
                ReportPropertyChanging("누출공형태인덱스");
                _누출공형태인덱스 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("누출공형태인덱스");
            }
        }
        private Nullable<int> _누출공형태인덱스;
    
        /// <summary>
        /// Several values come with a matching int? property named with 인덱스, for example 누출공크기 and
        /// 누출공크기인덱스. The class stores each one on its own and never derives one from the other.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<double> 누출공크기 {
            get {
                return _누출공크기;
            }
            set {
                ReportPropertyChanging("누출공크기");
                _누출공크기 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("누출공크기");
            }
        }
        private Nullable<double> _누출공크기;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<int> 누출공크기인덱스 {
            get {
                return _누출공크기인덱스;
            }
            set {
                ReportPropertyChanging("누출공크기인덱스");
                _누출공크기인덱스 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("누출공크기인덱스");
            }
        }
        private Nullable<int> _누출공크기인덱스;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string 누출공산정근거 {
            get {
                return _누출공산정근거;
            }
            set {
                ReportPropertyChanging("누출공산정근거");
                _누출공산정근거 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("누출공산정근거");
            }
        }
        private string _누출공산정근거;
    
        /// <summary>
        /// Plain nullable double. No range or sign check is applied here.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<double> 누출공상수 {
            get {
                return _누출공상수;
            }
            set {
                ReportPropertyChanging("누출공상수");
                _누출공상수 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("누출공상수");
            }
        }
        private Nullable<double> _누출공상수;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<double> 누출높이 {
            get {
                return _누출높이;
            }
            set {
                ReportPropertyChanging("누출높이");
                _누출높이 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("누출높이");
            }
        }
        private Nullable<double> _누출높이;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<int> 누출높이인덱스 {
            get {
                return _누출높이인덱스;
            }
            set {
                ReportPropertyChanging("누출높이인덱스");
                _누출높이인덱스 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("누출높이인덱스");
            }
        }
        private Nullable<int> _누출높이인덱스;
    
        /// <summary>
        /// Stored like the other measurements. The pairing with 누출지속시간인덱스 is kept only by whatever
        /// code assigns both.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<double> 누출지속시간 {
            get {
                return _누출지속시간;
            }
            set {
                ReportPropertyChanging("누출지속시간");
                _누출지속시간 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("누출지속시간");
            }
        }
        private Nullable<double> _누출지속시간;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<int> 누출지속시간인덱스 {
            get {
                return _누출지속시간인덱스;
            }
            set {
                ReportPropertyChanging("누출지속시간인덱스");
                _누출지속시간인덱스 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("누출지속시간인덱스");
            }
        }
        private Nullable<int> _누출지속시간인덱스;
    
        /// <summary>
        /// A free-text string column. The class does no validation of its content beyond allowing
        /// null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string 배관재질 {
            get {
                return _배관재질;
            }
            set {
                ReportPropertyChanging("배관재질");
                _배관재질 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("배관재질");
            }
        }
        private string _배관재질;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<double> 배관직경 {
            get {
                return _배관직경;
            }
            set {
                ReportPropertyChanging("배관직경");
                _배관직경 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("배관직경");
            }
        }
        private Nullable<double> _배관직경;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<int> 배관직경인덱스 {
            get {
                return _배관직경인덱스;
            }
            set {
                ReportPropertyChanging("배관직경인덱스");
                _배관직경인덱스 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("배관직경인덱스");
            }
        }
        private Nullable<int> _배관직경인덱스;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<double> 배관길이 {
            get {
                return _배관길이;
            }
            set {
                ReportPropertyChanging("배관길이");
                _배관길이 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("배관길이");
            }
        }
        private Nullable<double> _배관길이;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<int> 배관길이인덱스 {
            get {
                return _배관길이인덱스;
            }
            set {
                ReportPropertyChanging("배관길이인덱스");
                _배관길이인덱스 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("배관길이인덱스");
            }
        }
        private Nullable<int> _배관길이인덱스;
    
        /// <summary>
        /// Chooses which column ReleaseRate returns: 누출률 when true, and 대안누출률 when false or null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<bool> 누출률직접입력 {
            get {
                return _누출률직접입력;
            }
            set {
                ReportPropertyChanging("누출률직접입력");
                _누출률직접입력 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("누출률직접입력");
            }
        }
        private Nullable<bool> _누출률직접입력;
    
        /// <summary>
        /// Only read by ReleaseRate when 누출률직접입력 is true. Otherwise it is stored but ignored there.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<double> 누출률 {
            get {
                return _누출률;
            }
            set {
                ReportPropertyChanging("누출률");
                _누출률 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("누출률");
            }
        }
        private Nullable<double> _누출률;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string 누출률지정근거 {
            get {
                return _누출률지정근거;
            }
            set {
                ReportPropertyChanging("누출률지정근거");
                _누출률지정근거 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("누출률지정근거");
            }
        }
        private string _누출률지정근거;
    
        /// <summary>
        /// 화염팽창형태, 장애물밀도, 반응성 and 제트방향 are stored as nullable strings. No set of allowed values is
        /// enforced in this class.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string 화염팽창형태 {
            get {
                return _화염팽창형태;
            }
            set {
                ReportPropertyChanging("화염팽창형태");
                _화염팽창형태 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("화염팽창형태");
            }
        }
        private string _화염팽창형태;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string 장애물밀도 {
            get {
                return _장애물밀도;
            }
            set {
                ReportPropertyChanging("장애물밀도");
                _장애물밀도 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("장애물밀도");
            }
        }
        private string _장애물밀도;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string 반응성 {
            get {
                return _반응성;
            }
            set {
                ReportPropertyChanging("반응성");
                _반응성 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("반응성");
            }
        }
        private string _반응성;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string 제트방향 {
            get {
                return _제트방향;
            }
            set {
                ReportPropertyChanging("제트방향");
                _제트방향 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("제트방향");
            }
        }
        private string _제트방향;
    
        /// <summary>
        /// Nullable double with no bounds check. Any double, including 0 or a negative number, is
        /// accepted and tracked.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<double> 폭발효율 {
            get {
                return _폭발효율;
            }
            set {
                ReportPropertyChanging("폭발효율");
                _폭발효율 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("폭발효율");
            }
        }
        private Nullable<double> _폭발효율;
    
        /// <summary>
        /// This string and 대안누출상태 are separate nullable columns, set independently of each other.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string 최악누출상태 {
            get {
                return _최악누출상태;
            }
            set {
                ReportPropertyChanging("최악누출상태");
                _최악누출상태 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("최악누출상태");
            }
        }
        private string _최악누출상태;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string 대안누출상태 {
            get {
                return _대안누출상태;
            }
            set {
                ReportPropertyChanging("대안누출상태");
                _대안누출상태 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("대안누출상태");
            }
        }
        private string _대안누출상태;

        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep this collection out of XML and SOAP serialization.
        /// DataMember still includes it in data-contract serialization.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("OriginalDBModel", "FK_Scenarios_0", "Scenarios")]
        public EntityCollection<Scenario> Scenarios {
            get {
                // Returns the live collection that the RelationshipManager keeps for
                // FK_Scenarios_0. Adding or removing Scenario objects through it changes the
                // relationship itself, not a copy.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Scenario>("OriginalDBModel.FK_Scenarios_0", "Scenarios");
            }
            set {
                // Assigning null is silently ignored. A non-null collection is attached as this
                // end of the relationship through InitializeRelatedCollection.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Scenario>("OriginalDBModel.FK_Scenarios_0", "Scenarios", value);
                }
            }
        }
    
        /// <summary>
        /// Exposes the single parent EvaluationFacility through the FK_FacilityModels_0
        /// relationship, as an object instead of a reference wrapper.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("OriginalDBModel", "FK_FacilityModels_0", "EvaluationFacility")]
        public EvaluationFacility EvaluationFacility {
            get {
                // Reads Value from the EntityReference. It is null when no related
                // EvaluationFacility is present in the reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EvaluationFacility>("OriginalDBModel.FK_FacilityModels_0", "EvaluationFacility").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EvaluationFacility>("OriginalDBModel.FK_FacilityModels_0", "EvaluationFacility").Value = value;
            }
        }
        /// <summary>
        /// BrowsableAttribute(false) hides the raw EntityReference from property-grid style
        /// designers. It gives access to the same relationship end as EvaluationFacility.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<EvaluationFacility> EvaluationFacilityReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EvaluationFacility>("OriginalDBModel.FK_FacilityModels_0", "EvaluationFacility");
            }
            set {
                // As with Scenarios, null is ignored. A non-null reference is attached through
                // InitializeRelatedReference instead of replacing the value.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<EvaluationFacility>("OriginalDBModel.FK_FacilityModels_0", "EvaluationFacility", value);
                }
            }
        }

        #endregion
        /// <summary>
        /// Not mapped (it has no Edm attribute) and not marked DataMember, so it is neither saved
        /// nor written by the data-contract serializer. It lives only in memory.
        /// </summary>
        public bool Selected
        {
            get
            {
                return _Selected;                
            }
            set
            {
                _Selected = value;
                // Raises PropertyChanged for bound views but skips ReportPropertyChanging and
                // ReportPropertyChanged, so the change tracker never records a change to this
                // flag.
                this.OnPropertyChanged("Selected");
            }
        }
        private bool _Selected;
        /// <summary>
        /// Read-only and computed from 최악조건거리 on each read. It is unmapped, and it raises no
        /// notification when 최악조건거리 changes.
        /// </summary>
        public bool 장외여부  {
            get
            {
                // Example: null gives false and 0 gives false, while 12.5 or -3 give true. Only an
                // exact zero or a missing value counts as false.
                if (this.최악조건거리 == null || this.최악조건거리.Value == 0)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Computed, read-only release rate. It picks between the directly entered value and the 대안
        /// value, based on the 누출률직접입력 flag.
        /// </summary>
        public System.Nullable<double> ReleaseRate
        {
            get
            {
                try
                {
                    // This is a lifted comparison on Nullable<bool>, so null == true is false.
                    // Example: flag null with 대안누출률 4.2 returns 4.2, and flag true with 누출률 null
                    // returns null.
                    if (this.누출률직접입력 == true)
                        return this.누출률;

                    else
                        return this.대안누출률;


                }
                catch
                {
                    // Any exception raised while reading the properties above is turned into a
                    // null result instead of propagating.
                    return null;
                }
            }
        }
        /// <summary>
        /// OnPropertyChanged is protected on the base type, so this public method lets outside code
        /// raise PropertyChanged by name. The computed properties 장외여부 and ReleaseRate raise
        /// nothing themselves, so callers can use it, for example passing "ReleaseRate" after
        /// changing 누출률직접입력.
        /// </summary>
        public void RaisePropertyChanged(string PropertyName)
        {
            this.OnPropertyChanged(PropertyName);
        }
    }
}
