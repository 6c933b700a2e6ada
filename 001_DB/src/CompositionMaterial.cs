/*
 * Defines an Entity Framework entity keyed by a 64-bit ID that holds a Ratio, a required DIPPRID,
 * a nullable MaterialID, and navigation references to a DIPPR and a Material entity. Scalar
 * setters report changes around each write. The two navigation properties look up their targets
 * through the relationship manager by association name and role. A nested metadata class,
 * registered with MetadataType, puts JsonIgnore on the navigation members so Json.NET leaves them
 * out. Meanwhile DataMember keeps them in data-contract output, and XmlIgnore and SoapIgnore drop
 * them from XML and SOAP serialization.
 */
namespace DB
{
    using Newtonsoft.Json;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Windows;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.Data.Objects.DataClasses;
    
    /// <summary>
    /// MetadataType points attribute lookups at the nested class, whose property names must match
    /// the members here for its attributes to apply.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="CompositionMaterial")]
    [DataContractAttribute(IsReference=true)]
    [MetadataType(typeof(CompositionMaterial.CompositionMaterialMetadata))]
    public class CompositionMaterial : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new CompositionMaterial object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="ratio">Initial value of the Ratio property.</param>
        /// <param name="dIPPRID">Initial value of the DIPPRID property.</param>
        public static CompositionMaterial CreateCompositionMaterial(global::System.Int64 id, global::System.Double ratio, global::System.Int64 dIPPRID)
        {
            // The factory takes every member marked non-nullable, leaving MaterialID and both
            // navigation references unset. For example, CreateCompositionMaterial(1, 0.25, 42)
            // yields ID 1, Ratio 0.25, DIPPRID 42 and MaterialID null.
            CompositionMaterial compositionMaterial = new CompositionMaterial();
            compositionMaterial.ID = id;
            compositionMaterial.Ratio = ratio;
            compositionMaterial.DIPPRID = dIPPRID;
            return compositionMaterial;
        }
        #endregion
        #region Primitive Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only the key setter compares values, so reassigning the current ID raises no
                // change notifications.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Int64 _ID;
        
        /// <summary>
        /// Ratio has no range check; any double is stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double Ratio
        {
            get
            {
                return _Ratio;
            }
            set
            {
                this.ReportPropertyChanging("Ratio");
                this._Ratio = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Ratio");
            }
        }
        private global::System.Double _Ratio;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 DIPPRID
        {
            get
            {
                return _DIPPRID;
            }
            set
            {
                this.ReportPropertyChanging("DIPPRID");
                this._DIPPRID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DIPPRID");
            }
        }
        private global::System.Int64 _DIPPRID;
        
        /// <summary>
        /// MaterialID is nullable, while DIPPRID is not, so a composition can exist with no
        /// MaterialID value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> MaterialID
        {
            get
            {
                return _MaterialID;
            }
            set
            {
                this.ReportPropertyChanging("MaterialID");
                this._MaterialID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MaterialID");
            }
        }
        private Nullable<global::System.Int64> _MaterialID;

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// The association name and role strings must match the model exactly. A mismatch makes
        /// GetRelatedReference throw at runtime instead of failing at compile time.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_CompositionMaterials_1", "DIPPR")]
        public DIPPR DIPPR
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DIPPR>("OriginalDBModel.FK_CompositionMaterials_1", "DIPPR").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DIPPR>("OriginalDBModel.FK_CompositionMaterials_1", "DIPPR").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DIPPR> DIPPRReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DIPPR>("OriginalDBModel.FK_CompositionMaterials_1", "DIPPR");
            }
            set
            {
                // Assigning null is silently ignored instead of clearing the reference. A non-null
                // EntityReference is attached to this entity under the named association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DIPPR>("OriginalDBModel.FK_CompositionMaterials_1", "DIPPR", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_CompositionMaterials_0", "Material")]
        public Material Material
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("OriginalDBModel.FK_CompositionMaterials_0", "Material").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("OriginalDBModel.FK_CompositionMaterials_0", "Material").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Material> MaterialReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("OriginalDBModel.FK_CompositionMaterials_0", "Material");
            }
            set
            {
                // As with DIPPRReference, only a non-null reference is attached; null leaves the
                // existing one in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Material>("OriginalDBModel.FK_CompositionMaterials_0", "Material", value);
                }
            }
        }

        #endregion
        /// <summary>
        /// The private constructor blocks creation from outside. The properties exist only to carry
        /// attributes for the same-named members of CompositionMaterial.
        /// </summary>
        internal sealed class CompositionMaterialMetadata
        {
            private CompositionMaterialMetadata() {}
            
            /// <summary>
            /// JsonIgnore on both the entity and its EntityReference wrapper keeps Json.NET from
            /// following either path into Material.
            /// </summary>
            [JsonIgnore]
            public Material Material { get; set; }
            
            [JsonIgnore]
            public EntityReference<Material> MaterialReference { get; set; }
            
            /// <summary>
            /// The same pair of marks covers DIPPR, so neither navigation path is written to JSON.
            /// </summary>
            [JsonIgnore]
            public DIPPR DIPPR { get; set; }
            
            [JsonIgnore]
            public EntityReference<DIPPR> DIPPRReference { get; set; }
        }
    }
}
