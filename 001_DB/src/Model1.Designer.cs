namespace DB
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// There are no comments for OriginalDBModel.UserMaterial in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="UserMaterial")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class UserMaterial : EntityObject
    {
        /// <summary>
        /// Create a new UserMaterial object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="mW">Initial value of the MW property.</param>
        /// <param name="bP">Initial value of the BP property.</param>
        /// <param name="hV">Initial value of the HV property.</param>
        /// <param name="hC">Initial value of the HC property.</param>
        /// <param name="vP">Initial value of the VP property.</param>
        /// <param name="lD">Initial value of the LD property.</param>
        /// <param name="cpL">Initial value of the CpL property.</param>
        /// <param name="cpV">Initial value of the CpV property.</param>
        /// <param name="sV">Initial value of the SV property.</param>
        /// <param name="muL">Initial value of the MuL property.</param>
        /// <param name="lFL">Initial value of the LFL property.</param>
        /// <param name="uFL">Initial value of the UFL property.</param>
        public static UserMaterial CreateUserMaterial(global::System.Int64 id, global::System.Double mW, global::System.Double bP, global::System.Double hV, global::System.Double hC, global::System.Double vP, global::System.Double lD, global::System.Double cpL, global::System.Double cpV, global::System.Double sV, global::System.Double muL, global::System.Double lFL, global::System.Double uFL)
        {
            UserMaterial userMaterial = new UserMaterial();
            userMaterial.ID = id;
            userMaterial.MW = mW;
            userMaterial.BP = bP;
            userMaterial.HV = hV;
            userMaterial.HC = hC;
            userMaterial.VP = vP;
            userMaterial.LD = lD;
            userMaterial.CpL = cpL;
            userMaterial.CpV = cpV;
            userMaterial.SV = sV;
            userMaterial.MuL = muL;
            userMaterial.LFL = lFL;
            userMaterial.UFL = uFL;
            return userMaterial;
        }
        /// <summary>
        /// There are no comments for Property ID in the schema.
        /// </summary>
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
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Int64 _ID;
        
        /// <summary>
        /// There are no comments for Property MW in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double MW
        {
            get
            {
                return _MW;
            }
            set
            {
                ReportPropertyChanging("MW");
                _MW = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MW");
            }
        }
        private global::System.Double _MW;
        
        /// <summary>
        /// There are no comments for Property BP in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double BP
        {
            get
            {
                return _BP;
            }
            set
            {
                ReportPropertyChanging("BP");
                _BP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BP");
            }
        }
        private global::System.Double _BP;
        
        /// <summary>
        /// There are no comments for Property HV in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double HV
        {
            get
            {
                return _HV;
            }
            set
            {
                ReportPropertyChanging("HV");
                _HV = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HV");
            }
        }
        private global::System.Double _HV;
        
        /// <summary>
        /// There are no comments for Property HC in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double HC
        {
            get
            {
                return _HC;
            }
            set
            {
                ReportPropertyChanging("HC");
                _HC = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HC");
            }
        }
        private global::System.Double _HC;
        
        /// <summary>
        /// There are no comments for Property VP in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double VP
        {
            get
            {
                return _VP;
            }
            set
            {
                ReportPropertyChanging("VP");
                _VP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VP");
            }
        }
        private global::System.Double _VP;
        
        /// <summary>
        /// There are no comments for Property LD in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double LD
        {
            get
            {
                return _LD;
            }
            set
            {
                ReportPropertyChanging("LD");
                _LD = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LD");
            }
        }
        private global::System.Double _LD;
        
        /// <summary>
        /// There are no comments for Property CpL in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double CpL
        {
            get
            {
                return _CpL;
            }
            set
            {
                ReportPropertyChanging("CpL");
                _CpL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CpL");
            }
        }
        private global::System.Double _CpL;
        
        /// <summary>
        /// There are no comments for Property CpV in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double CpV
        {
            get
            {
                return _CpV;
            }
            set
            {
                ReportPropertyChanging("CpV");
                _CpV = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CpV");
            }
        }
        private global::System.Double _CpV;
        
        /// <summary>
        /// There are no comments for Property SV in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double SV
        {
            get
            {
                return _SV;
            }
            set
            {
                ReportPropertyChanging("SV");
                _SV = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SV");
            }
        }
        private global::System.Double _SV;
        
        /// <summary>
        /// There are no comments for Property MuL in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double MuL
        {
            get
            {
                return _MuL;
            }
            set
            {
                ReportPropertyChanging("MuL");
                _MuL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MuL");
            }
        }
        private global::System.Double _MuL;
        
        /// <summary>
        /// There are no comments for Property LFL in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double LFL
        {
            get
            {
                return _LFL;
            }
            set
            {
                ReportPropertyChanging("LFL");
                _LFL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LFL");
            }
        }
        private global::System.Double _LFL;
        
        /// <summary>
        /// There are no comments for Property UFL in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double UFL
        {
            get
            {
                return _UFL;
            }
            set
            {
                ReportPropertyChanging("UFL");
                _UFL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UFL");
            }
        }
        private global::System.Double _UFL;

        /// <summary>
        /// There are no comments for Material in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_UserMaterials_0", "Material")]
        public Material Material
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("OriginalDBModel.FK_UserMaterials_0", "Material").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("OriginalDBModel.FK_UserMaterials_0", "Material").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for Material in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Material> MaterialReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("OriginalDBModel.FK_UserMaterials_0", "Material");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Material>("OriginalDBModel.FK_UserMaterials_0", "Material", value);
                }
            }
        }
    }

    /// <summary>
    /// There are no comments for OriginalDBModel.Weather in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="Weather")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Weather : EntityObject
    {
        /// <summary>
        /// Create a new Weather object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="month">Initial value of the Month property.</param>
        public static Weather CreateWeather(global::System.Int64 id, global::System.Int32 month)
        {
            Weather weather = new Weather();
            weather.ID = id;
            weather.Month = month;
            return weather;
        }
        /// <summary>
        /// There are no comments for Property ID in the schema.
        /// </summary>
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
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Int64 _ID;
        
        /// <summary>
        /// There are no comments for Property Month in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Month
        {
            get
            {
                return _Month;
            }
            set
            {
                ReportPropertyChanging("Month");
                _Month = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Month");
            }
        }
        private global::System.Int32 _Month;
        
        /// <summary>
        /// There are no comments for Property T in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> T
        {
            get
            {
                return _T;
            }
            set
            {
                ReportPropertyChanging("T");
                _T = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("T");
            }
        }
        private Nullable<global::System.Double> _T;
        
        /// <summary>
        /// There are no comments for Property Humidity in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Humidity
        {
            get
            {
                return _Humidity;
            }
            set
            {
                ReportPropertyChanging("Humidity");
                _Humidity = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Humidity");
            }
        }
        private Nullable<global::System.Double> _Humidity;
        
        /// <summary>
        /// There are no comments for Property WindSpeed in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> WindSpeed
        {
            get
            {
                return _WindSpeed;
            }
            set
            {
                ReportPropertyChanging("WindSpeed");
                _WindSpeed = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WindSpeed");
            }
        }
        private Nullable<global::System.Double> _WindSpeed;
        
        /// <summary>
        /// There are no comments for Property DirectionIndex in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DirectionIndex
        {
            get
            {
                return _DirectionIndex;
            }
            set
            {
                ReportPropertyChanging("DirectionIndex");
                _DirectionIndex = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DirectionIndex");
            }
        }
        private Nullable<global::System.Int32> _DirectionIndex;
        
        /// <summary>
        /// There are no comments for Property Statbility in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Statbility
        {
            get
            {
                return _Statbility;
            }
            set
            {
                ReportPropertyChanging("Statbility");
                _Statbility = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Statbility");
            }
        }
        private Nullable<global::System.Int32> _Statbility;
        
        /// <summary>
        /// There are no comments for Property 노드아이디 in the schema.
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

        /// <summary>
        /// There are no comments for Node in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_Weathers_0", "Nodes")]
        public Node Node
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_Weathers_0", "Nodes").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_Weathers_0", "Nodes").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for Nodes in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Node> NodeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_Weathers_0", "Nodes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Node>("OriginalDBModel.FK_Weathers_0", "Nodes", value);
                }
            }
        }
    }
}
