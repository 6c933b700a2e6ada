namespace DB
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// There are no comments for Inhabitant in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="Inhabitant")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Inhabitant : EntityObject
    {
        private string _사업장명;
        private string _주소;
        private string _대표전화;
        private string _종류;
        private string _유해성;
        private string _사고위험성;
        private string _영향범위;
        private string _방제장비;
        private string _경보전달방법;
        private string _행동요령;
        private string _비상연락;
        private long _노드아이디;

        /// <summary>
        /// Create a new Inhabitant object.
        /// </summary>
        /// <param name="노드아이디">Initial value of 노드아이디.</param>
        public static Inhabitant CreateInhabitant(long 노드아이디)
        {
            Inhabitant inhabitant = new Inhabitant();
            inhabitant.노드아이디 = 노드아이디;
            return inhabitant;
        }

        /// <summary>
        /// There are no comments for Property 사업장명 in the schema.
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
                On사업장명Changing(value);
                ReportPropertyChanging("사업장명");
                _사업장명 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("사업장명");
                On사업장명Changed();
            }
        }
        #region 사업장명 Partial Methods
    
        partial void On사업장명Changing(string value);
        partial void On사업장명Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 주소 in the schema.
        /// </summary>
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
                On주소Changing(value);
                ReportPropertyChanging("주소");
                _주소 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("주소");
                On주소Changed();
            }
        }
        #region 주소 Partial Methods
    
        partial void On주소Changing(string value);
        partial void On주소Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 대표전화 in the schema.
        /// </summary>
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
                On대표전화Changing(value);
                ReportPropertyChanging("대표전화");
                _대표전화 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("대표전화");
                On대표전화Changed();
            }
        }
        #region 대표전화 Partial Methods
    
        partial void On대표전화Changing(string value);
        partial void On대표전화Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 종류 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 종류
        {
            get
            {
                return _종류;
            }
            set
            {
                On종류Changing(value);
                ReportPropertyChanging("종류");
                _종류 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("종류");
                On종류Changed();
            }
        }
        #region 종류 Partial Methods
    
        partial void On종류Changing(string value);
        partial void On종류Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 유해성 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 유해성
        {
            get
            {
                return _유해성;
            }
            set
            {
                On유해성Changing(value);
                ReportPropertyChanging("유해성");
                _유해성 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("유해성");
                On유해성Changed();
            }
        }
        #region 유해성 Partial Methods
    
        partial void On유해성Changing(string value);
        partial void On유해성Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 사고위험성 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 사고위험성
        {
            get
            {
                return _사고위험성;
            }
            set
            {
                On사고위험성Changing(value);
                ReportPropertyChanging("사고위험성");
                _사고위험성 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("사고위험성");
                On사고위험성Changed();
            }
        }
        #region 사고위험성 Partial Methods
    
        partial void On사고위험성Changing(string value);
        partial void On사고위험성Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 영향범위 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 영향범위
        {
            get
            {
                return _영향범위;
            }
            set
            {
                On영향범위Changing(value);
                ReportPropertyChanging("영향범위");
                _영향범위 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("영향범위");
                On영향범위Changed();
            }
        }
        #region 영향범위 Partial Methods
    
        partial void On영향범위Changing(string value);
        partial void On영향범위Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 방제장비 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 방제장비
        {
            get
            {
                return _방제장비;
            }
            set
            {
                On방제장비Changing(value);
                ReportPropertyChanging("방제장비");
                _방제장비 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("방제장비");
                On방제장비Changed();
            }
        }
        #region 방제장비 Partial Methods
    
        partial void On방제장비Changing(string value);
        partial void On방제장비Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 경보전달방법 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 경보전달방법
        {
            get
            {
                return _경보전달방법;
            }
            set
            {
                On경보전달방법Changing(value);
                ReportPropertyChanging("경보전달방법");
                _경보전달방법 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("경보전달방법");
                On경보전달방법Changed();
            }
        }
        #region 경보전달방법 Partial Methods
    
        partial void On경보전달방법Changing(string value);
        partial void On경보전달방법Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 행동요령 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 행동요령
        {
            get
            {
                return _행동요령;
            }
            set
            {
                On행동요령Changing(value);
                ReportPropertyChanging("행동요령");
                _행동요령 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("행동요령");
                On행동요령Changed();
            }
        }
        #region 행동요령 Partial Methods
    
        partial void On행동요령Changing(string value);
        partial void On행동요령Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 비상연락 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 비상연락
        {
            get
            {
                return _비상연락;
            }
            set
            {
                On비상연락Changing(value);
                ReportPropertyChanging("비상연락");
                _비상연락 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("비상연락");
                On비상연락Changed();
            }
        }
        #region 비상연락 Partial Methods
    
        partial void On비상연락Changing(string value);
        partial void On비상연락Changed();
        #endregion
    
        /// <summary>
        /// There are no comments for Property 노드아이디 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long 노드아이디
        {
            get
            {
                return _노드아이디;
            }
            set
            {
                if (_노드아이디 != value)
                {
                    On노드아이디Changing(value);
                    ReportPropertyChanging("노드아이디");
                    _노드아이디 = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("노드아이디");
                    On노드아이디Changed();
                }
            }
        }
        #region 노드아이디 Partial Methods
    
        partial void On노드아이디Changing(long value);
        partial void On노드아이디Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for OriginalDBModel.FK_Inhabitants_0 in the schema.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_Inhabitants_0", "Nodes")]
        public Node Node
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_Inhabitants_0", "Nodes").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_Inhabitants_0", "Nodes").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for OriginalDBModel.FK_Inhabitants_0 in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Node> NodeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_Inhabitants_0", "Nodes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Node>("OriginalDBModel.FK_Inhabitants_0", "Nodes", value);
                }
            }
        }
    }
}
