/*
 * Defines the Material entity for an Entity Framework ObjectContext model. It is an EntityObject
 * whose scalar properties wrap private fields and report each write to the change tracker. Its
 * navigation properties reach the related LanrinoSolution, DIPPR and UserMaterial entities, and
 * the CompositionMaterial, EvaluationFacility and MaterialList collections, through the
 * RelationshipManager by association name. CreateMaterial fills in the key and the one required
 * column, and every other column starts out null. A static list of WaterReactivityMaterial entries
 * is built once when the type is first used and is shared by all instances. IsWaterReactivity and
 * WaterReactivityMaterial look up the current CASNo in that list, and NAME chooses a display name
 * from KNAME or ENAME.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

using System.Data.Sql;
using System.Data.SqlClient;

namespace DB
{
    /// <summary>
    /// These attributes map the class to the Material entity type in the OriginalDBModel conceptual
    /// model. DataContract with IsReference = true makes the DataContractSerializer keep object
    /// identity, so the back-and-forth navigation references between related entities serialize
    /// without endless recursion. MetadataType points data-annotation lookups at the nested
    /// MaterialMetadata class.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "OriginalDBModel", Name = "Material")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    [MetadataType(typeof(Material.MaterialMetadata))]
    public class Material : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new Material object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="materialType">Initial value of the MaterialType property.</param>
        public static Material CreateMaterial(global::System.Int64 id, global::System.Int32 materialType)
        {
            // The object is created detached from any context. Only the key and the non-nullable
            // MaterialType are set here, so the strings and nullable columns stay null until a
            // caller assigns them. Adding the object to a context is a separate step for the
            // caller.
            Material material = new Material();
            material.ID = id;
            material.MaterialType = materialType;
            return material;
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// EntityKeyProperty = true makes ID the identity the object context uses to tell Material
        /// objects apart. Two attached objects with the same ID count as the same row.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The value is compared before any notification, so assigning the key it already
                // holds raises no change events. The other setters in this class have no such
                // check.
                if (_ID != value)
                {
                    // Changing is reported before the field is written and Changed after it. This
                    // lets the tracker see the old value first and then the new one. The string
                    // must equal the property name, because the tracker finds the member by that
                    // name.
                    ReportPropertyChanging("ID");
                    // For a non-nullable value type there is nothing to validate, so SetValidValue
                    // hands the value back as is.
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// These backing fields are read and written only through the properties. Code that writes
        /// a field directly skips ReportPropertyChanging and ReportPropertyChanged, so the context
        /// would never learn the column changed and would not save it.
        /// </summary>
        private global::System.Int64 _ID;
        private string _KNAME;
        private string _ENAME;
        private string _CASNo;
        private string _고유번호;
        private string _그룹;
        /// <summary>
        /// This is a plain int that is never null. It defaults to 0 unless CreateMaterial or the
        /// setter assigns it, which matches IsNullable = false on its property.
        /// </summary>
        private int _MaterialType;
        private Nullable<int> _CompositionType;
        /// <summary>
        /// The Nullable&lt;bool&gt; flags have three states. Null is separate from false, so a test
        /// such as `x.Toxic == true` treats an unset flag as false, while `!x.Toxic.Value` throws
        /// when the flag is unset.
        /// </summary>
        private Nullable<bool> _Eval;
        private Nullable<bool> _OCA;
        private Nullable<bool> _LANRINO;
        private Nullable<bool> _Combustible;
        private Nullable<bool> _Toxic;
        /// <summary>
        /// The Nullable&lt;double&gt; fields likewise keep null apart from 0.0. An unknown value
        /// stays null instead of becoming zero.
        /// </summary>
        private Nullable<double> _ERPG2;
        private Nullable<double> _AEGL2;
        private Nullable<double> _PAC2;
        private Nullable<double> _분자량;
        private Nullable<double> _급성함량;
        private Nullable<double> _급성LT;
        private Nullable<double> _급성UT;
        private Nullable<double> _만성함량;
        private Nullable<double> _만성LT;
        private Nullable<double> _만성UT;
        private Nullable<double> _생태함량;
        private Nullable<double> _생태LT;
        private Nullable<double> _생태UT;
        private Nullable<double> _사대비LT;
        private Nullable<double> _사대비함량;
        private Nullable<double> _사대비UT;
        private Nullable<double> _기타함량;
        private Nullable<double> _기타LT;
        private Nullable<double> _기타UT;
        private Nullable<bool> _신규추가;

        /// <summary>
        /// IsNullable = true here agrees with SetValidValue(value, true) in the setter. Both allow
        /// a null string.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string KNAME
        {
            get
            {
                return _KNAME;
            }
            set
            {
                // Unlike ID, this setter has no equality check, so the change notifications fire
                // even when the same text is assigned again.
                ReportPropertyChanging("KNAME");
                // The second argument, true, lets null through. With false, SetValidValue would
                // reject a null string.
                _KNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("KNAME");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string ENAME
        {
            get
            {
                return _ENAME;
            }
            set
            {
                ReportPropertyChanging("ENAME");
                _ENAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ENAME");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string CASNo
        {
            get
            {
                return _CASNo;
            }
            set
            {
                ReportPropertyChanging("CASNo");
                _CASNo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CASNo");
            }
        }

        /// <summary>
        /// The property name is a non-ASCII identifier. The same exact string has to appear in both
        /// Report calls, and any rename must keep the two in step with the property and the model.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string 고유번호
        {
            get
            {
                return _고유번호;
            }
            set
            {
                ReportPropertyChanging("고유번호");
                _고유번호 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("고유번호");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string 그룹
        {
            get
            {
                return _그룹;
            }
            set
            {
                ReportPropertyChanging("그룹");
                _그룹 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("그룹");
            }
        }

        /// <summary>
        /// This is the only non-key column declared non-nullable in this class, which is why
        /// CreateMaterial takes it as a parameter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public int MaterialType
        {
            get
            {
                return _MaterialType;
            }
            set
            {
                ReportPropertyChanging("MaterialType");
                // An int cannot be null, so this overload of SetValidValue has nothing to check
                // and returns the value unchanged.
                _MaterialType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MaterialType");
            }
        }

        /// <summary>
        /// CompositionType is an optional integer column, and null means no value has been stored.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<int> CompositionType
        {
            get
            {
                return _CompositionType;
            }
            set
            {
                ReportPropertyChanging("CompositionType");
                // For Nullable<int> this overload of SetValidValue accepts null and returns it, so
                // clearing the column is allowed.
                _CompositionType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CompositionType");
            }
        }

        /// <summary>
        /// Eval and the flags that follow each keep a separate nullable value and are validated the
        /// same way. None of them depends on another.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<bool> Eval
        {
            get
            {
                return _Eval;
            }
            set
            {
                ReportPropertyChanging("Eval");
                _Eval = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Eval");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<bool> OCA
        {
            get
            {
                return _OCA;
            }
            set
            {
                ReportPropertyChanging("OCA");
                _OCA = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OCA");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<bool> LANRINO
        {
            get
            {
                return _LANRINO;
            }
            set
            {
                ReportPropertyChanging("LANRINO");
                _LANRINO = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LANRINO");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<bool> Combustible
        {
            get
            {
                return _Combustible;
            }
            set
            {
                ReportPropertyChanging("Combustible");
                _Combustible = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Combustible");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<bool> Toxic
        {
            get
            {
                return _Toxic;
            }
            set
            {
                ReportPropertyChanging("Toxic");
                _Toxic = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Toxic");
            }
        }

        /// <summary>
        /// ERPG2, AEGL2 and PAC2 are independent nullable doubles. The setters put no range limit
        /// on them, so negative numbers and NaN are stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> ERPG2
        {
            get
            {
                return _ERPG2;
            }
            set
            {
                ReportPropertyChanging("ERPG2");
                _ERPG2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ERPG2");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> AEGL2
        {
            get
            {
                return _AEGL2;
            }
            set
            {
                ReportPropertyChanging("AEGL2");
                _AEGL2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AEGL2");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> PAC2
        {
            get
            {
                return _PAC2;
            }
            set
            {
                ReportPropertyChanging("PAC2");
                _PAC2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PAC2");
            }
        }

        /// <summary>
        /// 분자량 is a nullable double like the columns above, with no range check in its setter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> 분자량
        {
            get
            {
                return _분자량;
            }
            set
            {
                ReportPropertyChanging("분자량");
                _분자량 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("분자량");
            }
        }

        /// <summary>
        /// The 함량, LT and UT properties come in sets that share a prefix: 급성, 만성, 생태, 사대비 and 기타.
        /// Each set member is stored and tracked on its own. Nothing here checks that the 함량 value
        /// lies between LT and UT, or that LT is below UT.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> 급성함량
        {
            get
            {
                return _급성함량;
            }
            set
            {
                ReportPropertyChanging("급성함량");
                _급성함량 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("급성함량");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> 급성LT
        {
            get
            {
                return _급성LT;
            }
            set
            {
                ReportPropertyChanging("급성LT");
                _급성LT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("급성LT");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> 급성UT
        {
            get
            {
                return _급성UT;
            }
            set
            {
                ReportPropertyChanging("급성UT");
                _급성UT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("급성UT");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> 만성함량
        {
            get
            {
                return _만성함량;
            }
            set
            {
                ReportPropertyChanging("만성함량");
                _만성함량 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("만성함량");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> 만성LT
        {
            get
            {
                return _만성LT;
            }
            set
            {
                ReportPropertyChanging("만성LT");
                _만성LT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("만성LT");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> 만성UT
        {
            get
            {
                return _만성UT;
            }
            set
            {
                ReportPropertyChanging("만성UT");
                _만성UT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("만성UT");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> 생태함량
        {
            get
            {
                return _생태함량;
            }
            set
            {
                ReportPropertyChanging("생태함량");
                _생태함량 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("생태함량");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> 생태LT
        {
            get
            {
                return _생태LT;
            }
            set
            {
                ReportPropertyChanging("생태LT");
                _생태LT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("생태LT");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> 생태UT
        {
            get
            {
                return _생태UT;
            }
            set
            {
                ReportPropertyChanging("생태UT");
                _생태UT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("생태UT");
            }
        }

        /// <summary>
        /// In the 사대비 set the LT property comes before 함량. Declaration order does not change how
        /// the values are stored or tracked.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> 사대비LT
        {
            get
            {
                return _사대비LT;
            }
            set
            {
                ReportPropertyChanging("사대비LT");
                _사대비LT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("사대비LT");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> 사대비함량
        {
            get
            {
                return _사대비함량;
            }
            set
            {
                ReportPropertyChanging("사대비함량");
                _사대비함량 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("사대비함량");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> 사대비UT
        {
            get
            {
                return _사대비UT;
            }
            set
            {
                ReportPropertyChanging("사대비UT");
                _사대비UT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("사대비UT");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> 기타함량
        {
            get
            {
                return _기타함량;
            }
            set
            {
                ReportPropertyChanging("기타함량");
                _기타함량 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("기타함량");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> 기타LT
        {
            get
            {
                return _기타LT;
            }
            set
            {
                ReportPropertyChanging("기타LT");
                _기타LT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("기타LT");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<double> 기타UT
        {
            get
            {
                return _기타UT;
            }
            set
            {
                ReportPropertyChanging("기타UT");
                _기타UT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("기타UT");
            }
        }

        /// <summary>
        /// 신규추가 is another three-state flag, where null means unset and is not the same as false.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<bool> 신규추가
        {
            get
            {
                return _신규추가;
            }
            set
            {
                ReportPropertyChanging("신규추가");
                _신규추가 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("신규추가");
            }
        }

        #endregion
        #region Navigation Properties

        /// <summary>
        /// Gets or sets the LanrinoSolution that is related to this Material.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_LanrinoSolutions_0", "LanrinoSolution")]
        public LanrinoSolution LanrinoSolution
        {
            // The getter reads the related entity through the RelationshipManager, using the
            // association name and role strings. It returns null when no LanrinoSolution is
            // attached to this Material. The strings must match the model's association exactly,
            // or the lookup fails at run time.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LanrinoSolution>("OriginalDBModel.FK_LanrinoSolutions_0", "LanrinoSolution").Value;
            }
            // Assigning through Value changes the relationship itself. A non-null value links the
            // entity, and null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LanrinoSolution>("OriginalDBModel.FK_LanrinoSolutions_0", "LanrinoSolution").Value = value;
            }
        }
        /// <summary>
        /// Gets a reference to LanrinoSolution that is related to this Material.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<LanrinoSolution> LanrinoSolutionReference
        {
            get
            {
                // This returns the EntityReference wrapper itself rather than its Value. Callers
                // can use it to check IsLoaded or call Load on it explicitly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LanrinoSolution>("OriginalDBModel.FK_LanrinoSolutions_0", "LanrinoSolution");
            }
            set
            {
                // A null assignment is ignored rather than clearing the relationship. This lets
                // deserializers that set the reference property to null leave the existing
                // relationship intact. To remove the related entity, assign null to LanrinoSolution
                // instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LanrinoSolution>("OriginalDBModel.FK_LanrinoSolutions_0", "LanrinoSolution", value);
                }
            }
        }
    
        /// <summary>
        /// Gets or sets the CompositionMaterial that is related to this Material.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_CompositionMaterials_0", "CompositionMaterial")]
        public EntityCollection<CompositionMaterial> CompositionMaterials
        {
            // This is the many side of FK_CompositionMaterials_0. The getter always returns the
            // collection object kept by the RelationshipManager, even when it holds no items, so
            // callers can call Add without first checking for null.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompositionMaterial>("OriginalDBModel.FK_CompositionMaterials_0", "CompositionMaterial");
            }
            set
            {
                // A null assignment is ignored. A non-null collection is handed to
                // InitializeRelatedCollection as a whole rather than copied item by item. To
                // change the contents, add or remove items on the collection from the getter.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompositionMaterial>("OriginalDBModel.FK_CompositionMaterials_0", "CompositionMaterial", value);
                }
            }
        }
    
        /// <summary>
        /// Gets or sets the DIPPR that is related to this Material.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_DIPPR_0", "DIPPR")]
        public DIPPR DIPPR
        {
            // This works like LanrinoSolution but on the FK_DIPPR_0 association. It returns null
            // when no DIPPR row is related.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DIPPR>("OriginalDBModel.FK_DIPPR_0", "DIPPR").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DIPPR>("OriginalDBModel.FK_DIPPR_0", "DIPPR").Value = value;
            }
        }
        /// <summary>
        /// Gets a reference to DIPPR that is related to this Material.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<DIPPR> DIPPRReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DIPPR>("OriginalDBModel.FK_DIPPR_0", "DIPPR");
            }
            set
            {
                // A null assignment is ignored here, for the same reason as in
                // LanrinoSolutionReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DIPPR>("OriginalDBModel.FK_DIPPR_0", "DIPPR", value);
                }
            }
        }
    
        /// <summary>
        /// Gets or sets the EvaluationFacility that is related to this Material.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_EvaluationFacilities_2", "EvaluationFacility")]
        public EntityCollection<EvaluationFacility> EvaluationFacilities
        {
            // The EvaluationFacility collection for this Material follows the same pattern as
            // CompositionMaterials. The getter always yields a collection object, and the setter
            // ignores null.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EvaluationFacility>("OriginalDBModel.FK_EvaluationFacilities_2", "EvaluationFacility");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EvaluationFacility>("OriginalDBModel.FK_EvaluationFacilities_2", "EvaluationFacility", value);
                }
            }
        }
    
        /// <summary>
        /// Gets or sets the MaterialList that is related to this Material.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_MaterialList_0", "MaterialList")]
        public EntityCollection<MaterialList> MaterialLists
        {
            // The MaterialList collection follows the same pattern on FK_MaterialList_0.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MaterialList>("OriginalDBModel.FK_MaterialList_0", "MaterialList");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MaterialList>("OriginalDBModel.FK_MaterialList_0", "MaterialList", value);
                }
            }
        }
    
        /// <summary>
        /// Gets or sets the UserMaterial that is related to this Material.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_UserMaterials_0", "UserMaterial")]
        public UserMaterial UserMaterial
        {
            // This is the single UserMaterial on FK_UserMaterials_0. It returns null when none is
            // related, and assigning null through Value clears the link.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserMaterial>("OriginalDBModel.FK_UserMaterials_0", "UserMaterial").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserMaterial>("OriginalDBModel.FK_UserMaterials_0", "UserMaterial").Value = value;
            }
        }
        /// <summary>
        /// Gets a reference to UserMaterial that is related to this Material.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<UserMaterial> UserMaterialReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserMaterial>("OriginalDBModel.FK_UserMaterials_0", "UserMaterial");
            }
            set
            {
                // A null assignment is ignored here, for the same reason as in
                // LanrinoSolutionReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UserMaterial>("OriginalDBModel.FK_UserMaterials_0", "UserMaterial", value);
                }
            }
        }

        #endregion

        #region CAMEO Data

        /// <summary>
        /// This is a static, public and mutable list, so one instance is shared by every Material
        /// object. IsWaterReactivity and the WaterReactivityMaterial property read it on each call.
        /// Anything added to or removed from it later changes their answers for all instances at
        /// once.
        /// </summary>
        public static List<WaterReactivityMaterial> WaterReactivityMaterials = new List<WaterReactivityMaterial>();

        /// <summary>
        /// The static constructor runs once, before the first use of any Material member or
        /// instance. It fills the list with eleven fixed entries, and nothing in this class reloads
        /// the list or checks it against the database.
        /// </summary>
        static Material()
        {
            // Each entry is built from two CAS-style strings, an int, an optional string and a
            // second int. The entries on this line and most of the others pass null and 0 for the
            // last two arguments.
            WaterReactivityMaterials.Add(new WaterReactivityMaterial("10294-34-5", "7647-01-0", 3, null, 0));
            // This entry is the only one that passes its second string again as the fourth
            // argument and the same int, 5, in both int positions.
            WaterReactivityMaterials.Add(new WaterReactivityMaterial("7789-30-2", "7664-39-3", 5, "7664-39-3", 5));
            WaterReactivityMaterials.Add(new WaterReactivityMaterial("7719-09-7", "7647-01-0", 2, null, 0));
            WaterReactivityMaterials.Add(new WaterReactivityMaterial("7550-45-0", "7647-01-0", 4, null, 0));
            WaterReactivityMaterials.Add(new WaterReactivityMaterial("10025-78-2", "7647-01-0", 3, null, 0));
            WaterReactivityMaterials.Add(new WaterReactivityMaterial("75-54-7", "7647-01-0", 2, null, 0));
            WaterReactivityMaterials.Add(new WaterReactivityMaterial("75-79-6", "7647-01-0", 3, null, 0));
            WaterReactivityMaterials.Add(new WaterReactivityMaterial("75-94-5", "7647-01-0", 3, null, 0));
            WaterReactivityMaterials.Add(new WaterReactivityMaterial("115-21-9", "7647-01-0", 3, null, 0));
            WaterReactivityMaterials.Add(new WaterReactivityMaterial("10026-04-7", "7647-01-0", 4, null, 0));
            WaterReactivityMaterials.Add(new WaterReactivityMaterial("7783-61-1", "7664-39-3", 4, null, 0));
        }

        /// <summary>
        /// NAME is a computed, read-only property. It has no Edm or DataMember attribute, so it is
        /// not mapped to a column, tracked or serialized by the data contract. It returns KNAME
        /// when KNAME is neither null nor empty, and otherwise returns ENAME.
        /// </summary>
        public string NAME
        {
            get
            {
                // For example, KNAME "" with ENAME "ABC" gives "ABC". KNAME null with ENAME null
                // gives null, so callers must still handle a null result.
                if (!string.IsNullOrEmpty(KNAME))
                    return string.Format("{0}", KNAME);

                // ENAME is returned as stored, with no check of its own, so an empty or null ENAME
                // passes straight through.
                return this.ENAME;
            }
        }

        /// <summary>
        /// This makes a linear pass over the static list, comparing each entry's CASNo with
        /// this.CASNo using ordinary case-sensitive string equality. There is no trimming, so a
        /// stored value with a trailing space does not match. For example, "7647-01-0 " does not
        /// equal "7647-01-0".
        /// </summary>
        public bool IsWaterReactivity
        {
            get
            {
                return WaterReactivityMaterials.Select(t => t.CASNo).Contains(this.CASNo);
            }
        }

        public WaterReactivityMaterial WaterReactivityMaterial
        {
            get
            {
                // SingleOrDefault returns null when no entry matches. It throws
                // InvalidOperationException if two entries share the same CASNo, so each CASNo in
                // the list has to stay unique. As long as that holds, this property is non-null
                // exactly when IsWaterReactivity is true.
                var result = WaterReactivityMaterials.SingleOrDefault(t => t.CASNo == this.CASNo);
                return result;
            }
        }

        #endregion CAMEO Data
        #region Nested type for metadata

        /// <summary>
        /// MaterialMetadata is the class named by the MetadataType attribute on Material. Data
        /// annotations placed on members of the same name here would apply to Material's
        /// properties. It declares no members, so Material currently gets no extra annotations from
        /// it, and the private constructor keeps it from being instantiated.
        /// </summary>
        internal sealed class MaterialMetadata
        {
            // Metadata classes are not meant to be instantiated.
            private MaterialMetadata()
            { 
            }
        }

        #endregion

    }
}
