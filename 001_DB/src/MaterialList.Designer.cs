namespace DB
{
    #region Entities
    
    /// <summary>
    /// 취급물질정보
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="MaterialList")]
    public partial class MaterialList : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new MaterialList object.
        /// </summary>
        /// <param name="아이디">Initial value of the 아이디 property.</param>
        /// <param name="공정아이디">Initial value of the 공정아이디 property.</param>
        /// <param name="순서">Initial value of the 순서 property.</param>
        public static MaterialList CreateMaterialList(long 아이디, long 공정아이디, int 순서)
        {
            MaterialList materialList = new MaterialList();
            materialList.아이디 = 아이디;
            materialList.공정아이디 = 공정아이디;
            materialList.순서 = 순서;
            return materialList;
        }

        #endregion

        #region 기본 속성Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long 아이디
        {
            get
            {
                return _아이디;
            }
            set
            {
                if (_아이디 != value)
                {
                    On아이디Changing(value);
                    ReportPropertyChanging("아이디");
                    _아이디 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("아이디");
                    On아이디Changed();
                }
            }
        }
        private long _아이디;
        partial void On아이디Changing(long value);
        partial void On아이디Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long 공정아이디
        {
            get
            {
                return _공정아이디;
            }
            set
            {
                On공정아이디Changing(value);
                ReportPropertyChanging("공정아이디");
                _공정아이디 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("공정아이디");
                On공정아이디Changed();
            }
        }
        private long _공정아이디;
        partial void On공정아이디Changing(long value);
        partial void On공정아이디Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string 공정구분
        {
            get
            {
                return _공정구분;
            }
            set
            {
                On공정구분Changing(value);
                ReportPropertyChanging("공정구분");
                _공정구분 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("공정구분");
                On공정구분Changed();
            }
        }
        private string _공정구분;
        partial void On공정구분Changing(string value);
        partial void On공정구분Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string 취급물질명
        {
            get
            {
                return _취급물질명;
            }
            set
            {
                On취급물질명Changing(value);
                ReportPropertyChanging("취급물질명");
                _취급물질명 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("취급물질명");
                On취급물질명Changed();
            }
        }
        private string _취급물질명;
        partial void On취급물질명Changing(string value);
        partial void On취급물질명Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CASNo
        {
            get
            {
                return _CASNo;
            }
            set
            {
                OnCASNoChanging(value);
                ReportPropertyChanging("CASNo");
                _CASNo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CASNo");
                OnCASNoChanged();
            }
        }
        private string _CASNo;
        partial void OnCASNoChanging(string value);
        partial void OnCASNoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string 분자식
        {
            get
            {
                return _분자식;
            }
            set
            {
                On분자식Changing(value);
                ReportPropertyChanging("분자식");
                _분자식 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("분자식");
                On분자식Changed();
            }
        }
        private string _분자식;
        partial void On분자식Changing(string value);
        partial void On분자식Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string 물질상태
        {
            get
            {
                return _물질상태;
            }
            set
            {
                On물질상태Changing(value);
                ReportPropertyChanging("물질상태");
                _물질상태 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("물질상태");
                On물질상태Changed();
            }
        }
        private string _물질상태;
        partial void On물질상태Changing(string value);
        partial void On물질상태Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string 농도
        {
            get
            {
                return _농도;
            }
            set
            {
                On농도Changing(value);
                ReportPropertyChanging("농도");
                _농도 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("농도");
                On농도Changed();
            }
        }
        private string _농도;
        partial void On농도Changing(string value);
        partial void On농도Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string 폭팔한계상한
        {
            get
            {
                return _폭팔한계상한;
            }
            set
            {
                On폭팔한계상한Changing(value);
                ReportPropertyChanging("폭팔한계상한");
                _폭팔한계상한 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("폭팔한계상한");
                On폭팔한계상한Changed();
            }
        }
        private string _폭팔한계상한;
        partial void On폭팔한계상한Changing(string value);
        partial void On폭팔한계상한Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string 폭팔한계하한
        {
            get
            {
                return _폭팔한계하한;
            }
            set
            {
                On폭팔한계하한Changing(value);
                ReportPropertyChanging("폭팔한계하한");
                _폭팔한계하한 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("폭팔한계하한");
                On폭팔한계하한Changed();
            }
        }
        private string _폭팔한계하한;
        partial void On폭팔한계하한Changing(string value);
        partial void On폭팔한계하한Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string 독성항목
        {
            get
            {
                return _독성항목;
            }
            set
            {
                On독성항목Changing(value);
                ReportPropertyChanging("독성항목");
                _독성항목 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("독성항목");
                On독성항목Changed();
            }
        }
        private string _독성항목;
        partial void On독성항목Changing(string value);
        partial void On독성항목Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string 독성구분
        {
            get
            {
                return _독성구분;
            }
            set
            {
                On독성구분Changing(value);
                ReportPropertyChanging("독성구분");
                _독성구분 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("독성구분");
                On독성구분Changed();
            }
        }
        private string _독성구분;
        partial void On독성구분Changing(string value);
        partial void On독성구분Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string 인화점
        {
            get
            {
                return _인화점;
            }
            set
            {
                On인화점Changing(value);
                ReportPropertyChanging("인화점");
                _인화점 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("인화점");
                On인화점Changed();
            }
        }
        private string _인화점;
        partial void On인화점Changing(string value);
        partial void On인화점Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string 발화점
        {
            get
            {
                return _발화점;
            }
            set
            {
                On발화점Changing(value);
                ReportPropertyChanging("발화점");
                _발화점 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("발화점");
                On발화점Changed();
            }
        }
        private string _발화점;
        partial void On발화점Changing(string value);
        partial void On발화점Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string 끓는점
        {
            get
            {
                return _끓는점;
            }
            set
            {
                On끓는점Changing(value);
                ReportPropertyChanging("끓는점");
                _끓는점 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("끓는점");
                On끓는점Changed();
            }
        }
        private string _끓는점;
        partial void On끓는점Changing(string value);
        partial void On끓는점Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string 증기압
        {
            get
            {
                return _증기압;
            }
            set
            {
                On증기압Changing(value);
                ReportPropertyChanging("증기압");
                _증기압 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("증기압");
                On증기압Changed();
            }
        }
        private string _증기압;
        partial void On증기압Changing(string value);
        partial void On증기압Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string 부식성
        {
            get
            {
                return _부식성;
            }
            set
            {
                On부식성Changing(value);
                ReportPropertyChanging("부식성");
                _부식성 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("부식성");
                On부식성Changed();
            }
        }
        private string _부식성;
        partial void On부식성Changing(string value);
        partial void On부식성Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string 취급량
        {
            get
            {
                return _취급량;
            }
            set
            {
                On취급량Changing(value);
                ReportPropertyChanging("취급량");
                _취급량 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("취급량");
                On취급량Changed();
            }
        }
        private string _취급량;
        partial void On취급량Changing(string value);
        partial void On취급량Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string 연간취급량
        {
            get
            {
                return _연간취급량;
            }
            set
            {
                On연간취급량Changing(value);
                ReportPropertyChanging("연간취급량");
                _연간취급량 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("연간취급량");
                On연간취급량Changed();
            }
        }
        private string _연간취급량;
        partial void On연간취급량Changing(string value);
        partial void On연간취급량Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string 최대저장량
        {
            get
            {
                return _최대저장량;
            }
            set
            {
                On최대저장량Changing(value);
                ReportPropertyChanging("최대저장량");
                _최대저장량 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("최대저장량");
                On최대저장량Changed();
            }
        }
        private string _최대저장량;
        partial void On최대저장량Changing(string value);
        partial void On최대저장량Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string 취급형태
        {
            get
            {
                return _취급형태;
            }
            set
            {
                On취급형태Changing(value);
                ReportPropertyChanging("취급형태");
                _취급형태 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("취급형태");
                On취급형태Changed();
            }
        }
        private string _취급형태;
        partial void On취급형태Changing(string value);
        partial void On취급형태Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string 비고
        {
            get
            {
                return _비고;
            }
            set
            {
                On비고Changing(value);
                ReportPropertyChanging("비고");
                _비고 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("비고");
                On비고Changed();
            }
        }
        private string _비고;
        partial void On비고Changing(string value);
        partial void On비고Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int 순서
        {
            get
            {
                return _순서;
            }
            set
            {
                On순서Changing(value);
                ReportPropertyChanging("순서");
                _순서 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("순서");
                On순서Changed();
            }
        }
        private int _순서;
        partial void On순서Changing(int value);
        partial void On순서Changed();
    
        /// <summary>
        /// 고유번호
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string 고유번호
        {
            get
            {
                return _고유번호;
            }
            set
            {
                On고유번호Changing(value);
                ReportPropertyChanging("고유번호");
                _고유번호 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("고유번호");
                On고유번호Changed();
            }
        }
        private string _고유번호;
        partial void On고유번호Changing(string value);
        partial void On고유번호Changed();
    
        /// <summary>
        /// 비중
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> 비중
        {
            get
            {
                return _비중;
            }
            set
            {
                On비중Changing(value);
                ReportPropertyChanging("비중");
                _비중 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("비중");
                On비중Changed();
            }
        }
        private global::System.Nullable<double> _비중;
        partial void On비중Changing(global::System.Nullable<double> value);
        partial void On비중Changed();
    
        /// <summary>
        /// 위험노출수준
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string 위험노출수준
        {
            get
            {
                return _위험노출수준;
            }
            set
            {
                On위험노출수준Changing(value);
                ReportPropertyChanging("위험노출수준");
                _위험노출수준 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("위험노출수준");
                On위험노출수준Changed();
            }
        }
        private string _위험노출수준;
        partial void On위험노출수준Changing(string value);
        partial void On위험노출수준Changed();
    
        /// <summary>
        /// 허용농도값
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string 허용농도값
        {
            get
            {
                return _허용농도값;
            }
            set
            {
                On허용농도값Changing(value);
                ReportPropertyChanging("허용농도값");
                _허용농도값 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("허용농도값");
                On허용농도값Changed();
            }
        }
        private string _허용농도값;
        partial void On허용농도값Changing(string value);
        partial void On허용농도값Changed();
    
        /// <summary>
        /// 물질아이디
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> 물질아이디
        {
            get
            {
                return _물질아이디;
            }
            set
            {
                On물질아이디Changing(value);
                ReportPropertyChanging("물질아이디");
                _물질아이디 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("물질아이디");
                On물질아이디Changed();
            }
        }
        private global::System.Nullable<long> _물질아이디;
        partial void On물질아이디Changing(global::System.Nullable<long> value);
        partial void On물질아이디Changed();

        #endregion

        #region 탐색 속성Navigation Properties
    
        /// <summary>
        /// 관련설비정보
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_FacilityList_0", "FacilityList")]
        public global::System.Data.Objects.DataClasses.EntityCollection<FacilityList> FacilityLists
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FacilityList>("OriginalDBModel.FK_FacilityList_0", "FacilityList");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FacilityList>("OriginalDBModel.FK_FacilityList_0", "FacilityList", value);
                }
            }
        }
    
        /// <summary>
        /// 공정
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_MaterialList_1", "Node")]
        public Node Node
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_MaterialList_1", "Node").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_MaterialList_1", "Node").Value = value;
            }
        }
        /// <summary>
        /// 공정
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Node> NodeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_MaterialList_1", "Node");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Node>("OriginalDBModel.FK_MaterialList_1", "Node", value);
                }
            }
        }
    
        /// <summary>
        /// 취급물질
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_MaterialList_0", "Material")]
        public Material Material
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("OriginalDBModel.FK_MaterialList_0", "Material").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("OriginalDBModel.FK_MaterialList_0", "Material").Value = value;
            }
        }
        /// <summary>
        /// 취급물질
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Material> MaterialReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Material>("OriginalDBModel.FK_MaterialList_0", "Material");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Material>("OriginalDBModel.FK_MaterialList_0", "Material", value);
                }
            }
        }

        #endregion

    	public void RaisePropertyChange(string PropertyName)
    	{
    		OnPropertyChanged(PropertyName);
    	}
   }

    #endregion

    
}
