/*
 * Defines the AccidentMaterial entity that an ObjectContext loads, tracks and saves. Each mapped
 * property setter reports its change to the context so that edits can be written back. A factory
 * fills the five required columns of a new instance. One extra flag only raises a property-change
 * notification and is neither mapped nor marked as a data member.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace DB {

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="AccidentMaterial")]
    public class AccidentMaterial: EntityObject {

        /// <summary>
        /// This flag is not mapped because it has no scalar-property attribute and no DataMember,
        /// so it is neither stored nor included in DataContract serialization. OnPropertyChanged
        /// only notifies listeners, and it fires on every set, even when the value is unchanged.
        /// </summary>
        private bool _AccidentCheck;
        public bool AccidentCheck {
            get { return _AccidentCheck; }
            set {
                _AccidentCheck = value;
                OnPropertyChanged("AccidentCheck");
            }
        }

        /// <summary>
        /// Sets the five non-nullable columns through their setters, while 사용수량 and 저장수량 stay null.
        /// The result is detached, so it must be passed to AddToAccidentMaterials on a context
        /// before SaveChanges can insert it.
        /// </summary>
        public static AccidentMaterial CreateAccidentMaterial(int 아이디, string 사고대비물질, string cAS번호, int 기준사용수량, int 기준저장수량) {
            AccidentMaterial accidentMaterial = new AccidentMaterial();
            accidentMaterial.아이디 = 아이디;
            accidentMaterial.사고대비물질 = 사고대비물질;
            accidentMaterial.CAS번호 = cAS번호;
            accidentMaterial.기준사용수량 = 기준사용수량;
            accidentMaterial.기준저장수량 = 기준저장수량;
            return accidentMaterial;
        }

        #region 단순 속성
    
        /// <summary>
        /// This is the entity key. The equality check keeps a reassignment of the same value out of
        /// change reporting, because the change tracker refuses key changes on an attached entity.
        /// Since the field starts at 0, passing 0 to the factory skips the reports entirely.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int 아이디 {
            get { return _아이디; }
            set {
                if (_아이디 != value) {
                    ReportPropertyChanging("아이디");
                    _아이디 = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("아이디");
                }
            }
        }
        private int _아이디;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string 사고대비물질 {
            get { return _사고대비물질; }
            set {
                // Unlike the key setter, this setter reports on every assignment. SetValidValue
                // with false rejects null with a ConstraintException, so this property and CAS번호
                // never hold null after a set.
                ReportPropertyChanging("사고대비물질");
                _사고대비물질 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("사고대비물질");
            }
        }
        private string _사고대비물질;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string CAS번호 {
            get { return _CAS번호; }
            set {
                ReportPropertyChanging("CAS번호");
                _CAS번호 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CAS번호");
            }
        }
        private string _CAS번호;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int 기준사용수량 {
            get { return _기준사용수량; }
            set {
                ReportPropertyChanging("기준사용수량");
                _기준사용수량 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("기준사용수량");
            }
        }
        private int _기준사용수량;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int 기준저장수량 {
            get { return _기준저장수량; }
            set {
                ReportPropertyChanging("기준저장수량");
                _기준저장수량 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("기준저장수량");
            }
        }
        private int _기준저장수량;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> 사용수량 {
            get { return _사용수량; }
            set {
                ReportPropertyChanging("사용수량");
                _사용수량 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("사용수량");
            }
        }
        private Nullable<int> _사용수량;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> 저장수량 {
            get { return _저장수량; }
            set {
                ReportPropertyChanging("저장수량");
                _저장수량 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("저장수량");
            }
        }
        private Nullable<int> _저장수량;

        #endregion

    
    }
}
