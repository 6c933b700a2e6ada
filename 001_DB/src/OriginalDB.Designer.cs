namespace DB
{
    /// <summary>
    /// There are no comments for DB.Drawing in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="Drawing")]
    public partial class Drawing : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Drawing object.
        /// </summary>
        /// <param name="아이디">Initial value of the 아이디 property.</param>
        /// <param name="도면코드">Initial value of the 도면코드 property.</param>
        /// <param name="도면명칭">Initial value of the 도면명칭 property.</param>
        /// <param name="노드아이디">Initial value of the 노드아이디 property.</param>
        /// <param name="순서">Initial value of the 순서 property.</param>
        public static Drawing CreateDrawing(global::System.Int64 아이디, global::System.String 도면코드, global::System.String 도면명칭, global::System.Int64 노드아이디, global::System.Int64 순서)
        {
            Drawing drawing = new Drawing();
            drawing.아이디 = 아이디;
            drawing.도면코드 = 도면코드;
            drawing.도면명칭 = 도면명칭;
            drawing.노드아이디 = 노드아이디;
            drawing.순서 = 순서;
            return drawing;
        }

        #endregion
        #region 아이디
        /// <summary>
        /// There are no comments for 아이디 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 아이디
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
        private global::System.Int64 _아이디;
        partial void On아이디Changing(global::System.Int64 value);
        partial void On아이디Changed();
        #endregion
        #region 도면코드
        /// <summary>
        /// There are no comments for 도면코드 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 도면코드
        {
            get
            {
                return _도면코드;
            }
            set
            {
                On도면코드Changing(value);
                ReportPropertyChanging("도면코드");
                _도면코드 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("도면코드");
                On도면코드Changed();
            }
        }
        private global::System.String _도면코드;
        partial void On도면코드Changing(global::System.String value);
        partial void On도면코드Changed();
        #endregion
        #region 도면명칭
        /// <summary>
        /// There are no comments for 도면명칭 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 도면명칭
        {
            get
            {
                return _도면명칭;
            }
            set
            {
                On도면명칭Changing(value);
                ReportPropertyChanging("도면명칭");
                _도면명칭 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("도면명칭");
                On도면명칭Changed();
            }
        }
        private global::System.String _도면명칭;
        partial void On도면명칭Changing(global::System.String value);
        partial void On도면명칭Changed();
        #endregion
        #region 도면데이터
        /// <summary>
        /// There are no comments for 도면데이터 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 도면데이터
        {
            get
            {
                return _도면데이터;
            }
            set
            {
                On도면데이터Changing(value);
                ReportPropertyChanging("도면데이터");
                _도면데이터 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("도면데이터");
                On도면데이터Changed();
            }
        }
        private global::System.String _도면데이터;
        partial void On도면데이터Changing(global::System.String value);
        partial void On도면데이터Changed();
        #endregion
        #region 노드아이디
        /// <summary>
        /// There are no comments for 노드아이디 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 노드아이디
        {
            get
            {
                return _노드아이디;
            }
            set
            {
                On노드아이디Changing(value);
                ReportPropertyChanging("노드아이디");
                _노드아이디 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("노드아이디");
                On노드아이디Changed();
            }
        }
        private global::System.Int64 _노드아이디;
        partial void On노드아이디Changing(global::System.Int64 value);
        partial void On노드아이디Changed();
        #endregion
        #region 순서
        /// <summary>
        /// There are no comments for 순서 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 순서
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
        private global::System.Int64 _순서;
        partial void On순서Changing(global::System.Int64 value);
        partial void On순서Changed();
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for FK_Drawings_0 in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_Drawings_0", "Node")]
        public DB.Node Node
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DB.Node>("OriginalDBModel.FK_Drawings_0", "Node").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DB.Node>("OriginalDBModel.FK_Drawings_0", "Node").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for FK_Drawings_0 in the schema.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DB.Node> NodeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DB.Node>("OriginalDBModel.FK_Drawings_0", "Node");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DB.Node>("OriginalDBModel.FK_Drawings_0", "Node", value);
                }
            }
        }
    
        /// <summary>
        /// There are no comments for FK_DrawingFacilities_0 in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_DrawingFacilities_0", "DrawingFacility")]
        public global::System.Data.Objects.DataClasses.EntityCollection<DB.DrawingFacility> DrawingFacilities
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DB.DrawingFacility>("OriginalDBModel.FK_DrawingFacilities_0", "DrawingFacility");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DB.DrawingFacility>("OriginalDBModel.FK_DrawingFacilities_0", "DrawingFacility", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// There are no comments for DB.DrawingFacility in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="DrawingFacility")]
    public partial class DrawingFacility : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DrawingFacility object.
        /// </summary>
        /// <param name="프로젝트아이디">Initial value of the 프로젝트아이디 property.</param>
        /// <param name="도면아이디">Initial value of the 도면아이디 property.</param>
        /// <param name="설비아이디">Initial value of the 설비아이디 property.</param>
        /// <param name="설비타입">Initial value of the 설비타입 property.</param>
        public static DrawingFacility CreateDrawingFacility(global::System.Int64 프로젝트아이디, global::System.Int64 도면아이디, global::System.Int64 설비아이디, global::System.String 설비타입)
        {
            DrawingFacility drawingFacility = new DrawingFacility();
            drawingFacility.프로젝트아이디 = 프로젝트아이디;
            drawingFacility.도면아이디 = 도면아이디;
            drawingFacility.설비아이디 = 설비아이디;
            drawingFacility.설비타입 = 설비타입;
            return drawingFacility;
        }

        #endregion
        #region 프로젝트아이디
        /// <summary>
        /// There are no comments for 프로젝트아이디 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 프로젝트아이디
        {
            get
            {
                return _프로젝트아이디;
            }
            set
            {
                On프로젝트아이디Changing(value);
                ReportPropertyChanging("프로젝트아이디");
                _프로젝트아이디 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("프로젝트아이디");
                On프로젝트아이디Changed();
            }
        }
        private global::System.Int64 _프로젝트아이디;
        partial void On프로젝트아이디Changing(global::System.Int64 value);
        partial void On프로젝트아이디Changed();
        #endregion
        #region 도면아이디
        /// <summary>
        /// There are no comments for 도면아이디 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 도면아이디
        {
            get
            {
                return _도면아이디;
            }
            set
            {
                if (_도면아이디 != value)
                {
                    On도면아이디Changing(value);
                    ReportPropertyChanging("도면아이디");
                    _도면아이디 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("도면아이디");
                    On도면아이디Changed();
                }
            }
        }
        private global::System.Int64 _도면아이디;
        partial void On도면아이디Changing(global::System.Int64 value);
        partial void On도면아이디Changed();
        #endregion
        #region 설비아이디
        /// <summary>
        /// There are no comments for 설비아이디 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 설비아이디
        {
            get
            {
                return _설비아이디;
            }
            set
            {
                if (_설비아이디 != value)
                {
                    On설비아이디Changing(value);
                    ReportPropertyChanging("설비아이디");
                    _설비아이디 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("설비아이디");
                    On설비아이디Changed();
                }
            }
        }
        private global::System.Int64 _설비아이디;
        partial void On설비아이디Changing(global::System.Int64 value);
        partial void On설비아이디Changed();
        #endregion
        #region 설비타입
        /// <summary>
        /// There are no comments for 설비타입 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 설비타입
        {
            get
            {
                return _설비타입;
            }
            set
            {
                if (_설비타입 != value)
                {
                    On설비타입Changing(value);
                    ReportPropertyChanging("설비타입");
                    _설비타입 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("설비타입");
                    On설비타입Changed();
                }
            }
        }
        private global::System.String _설비타입;
        partial void On설비타입Changing(global::System.String value);
        partial void On설비타입Changed();
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for FK_DrawingFacilities_0 in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_DrawingFacilities_0", "Drawing")]
        public DB.Drawing Drawing
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DB.Drawing>("OriginalDBModel.FK_DrawingFacilities_0", "Drawing").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DB.Drawing>("OriginalDBModel.FK_DrawingFacilities_0", "Drawing").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for FK_DrawingFacilities_0 in the schema.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DB.Drawing> DrawingReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DB.Drawing>("OriginalDBModel.FK_DrawingFacilities_0", "Drawing");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DB.Drawing>("OriginalDBModel.FK_DrawingFacilities_0", "Drawing", value);
                }
            }
        }
    
        /// <summary>
        /// There are no comments for FK_DrawingFacilities_1 in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_DrawingFacilities_1", "Project")]
        public DB.Project Project
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DB.Project>("OriginalDBModel.FK_DrawingFacilities_1", "Project").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DB.Project>("OriginalDBModel.FK_DrawingFacilities_1", "Project").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for FK_DrawingFacilities_1 in the schema.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DB.Project> ProjectReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DB.Project>("OriginalDBModel.FK_DrawingFacilities_1", "Project");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DB.Project>("OriginalDBModel.FK_DrawingFacilities_1", "Project", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// There are no comments for OriginalDBModel.ETCEquipmentList in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="ETCEquipmentList")]
    public partial class ETCEquipmentList : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ETCEquipmentList object.
        /// </summary>
        /// <param name="아이디">Initial value of the 아이디 property.</param>
        /// <param name="공정아이디">Initial value of the 공정아이디 property.</param>
        /// <param name="순서">Initial value of the 순서 property.</param>
        public static ETCEquipmentList CreateETCEquipmentList(global::System.Int64 아이디, global::System.Int64 공정아이디, global::System.Int32 순서)
        {
            ETCEquipmentList etcEquipmentList = new ETCEquipmentList();
            etcEquipmentList.아이디 = 아이디;
            etcEquipmentList.공정아이디 = 공정아이디;
            etcEquipmentList.순서 = 순서;
            return etcEquipmentList;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for 아이디 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 아이디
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
        private global::System.Int64 _아이디;
        partial void On아이디Changing(global::System.Int64 value);
        partial void On아이디Changed();
    
        /// <summary>
        /// There are no comments for 공정아이디 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 공정아이디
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
        private global::System.Int64 _공정아이디;
        partial void On공정아이디Changing(global::System.Int64 value);
        partial void On공정아이디Changed();
    
        /// <summary>
        /// There are no comments for 시설명 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 시설명
        {
            get
            {
                return _시설명;
            }
            set
            {
                On시설명Changing(value);
                ReportPropertyChanging("시설명");
                _시설명 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("시설명");
                On시설명Changed();
            }
        }
        private global::System.String _시설명;
        partial void On시설명Changing(global::System.String value);
        partial void On시설명Changed();
    
        /// <summary>
        /// There are no comments for 용도 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 용도
        {
            get
            {
                return _용도;
            }
            set
            {
                On용도Changing(value);
                ReportPropertyChanging("용도");
                _용도 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("용도");
                On용도Changed();
            }
        }
        private global::System.String _용도;
        partial void On용도Changing(global::System.String value);
        partial void On용도Changed();
    
        /// <summary>
        /// There are no comments for 평균체류인원 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 평균체류인원
        {
            get
            {
                return _평균체류인원;
            }
            set
            {
                On평균체류인원Changing(value);
                ReportPropertyChanging("평균체류인원");
                _평균체류인원 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("평균체류인원");
                On평균체류인원Changed();
            }
        }
        private global::System.String _평균체류인원;
        partial void On평균체류인원Changing(global::System.String value);
        partial void On평균체류인원Changed();
    
        /// <summary>
        /// There are no comments for 양압시설 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 양압시설
        {
            get
            {
                return _양압시설;
            }
            set
            {
                On양압시설Changing(value);
                ReportPropertyChanging("양압시설");
                _양압시설 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("양압시설");
                On양압시설Changed();
            }
        }
        private global::System.String _양압시설;
        partial void On양압시설Changing(global::System.String value);
        partial void On양압시설Changed();
    
        /// <summary>
        /// There are no comments for 방폭방화시설 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 방폭방화시설
        {
            get
            {
                return _방폭방화시설;
            }
            set
            {
                On방폭방화시설Changing(value);
                ReportPropertyChanging("방폭방화시설");
                _방폭방화시설 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("방폭방화시설");
                On방폭방화시설Changed();
            }
        }
        private global::System.String _방폭방화시설;
        partial void On방폭방화시설Changing(global::System.String value);
        partial void On방폭방화시설Changed();
    
        /// <summary>
        /// There are no comments for 비고 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 비고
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
        private global::System.String _비고;
        partial void On비고Changing(global::System.String value);
        partial void On비고Changed();
    
        /// <summary>
        /// There are no comments for 순서 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 순서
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
        private global::System.Int32 _순서;
        partial void On순서Changing(global::System.Int32 value);
        partial void On순서Changed();
    
        /// <summary>
        /// There are no comments for 구분 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 구분
        {
            get
            {
                return _구분;
            }
            set
            {
                On구분Changing(value);
                ReportPropertyChanging("구분");
                _구분 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("구분");
                On구분Changed();
            }
        }
        private global::System.String _구분;
        partial void On구분Changing(global::System.String value);
        partial void On구분Changed();
    
        /// <summary>
        /// There are no comments for 도면표시여부 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> 도면표시여부
        {
            get
            {
                return _도면표시여부;
            }
            set
            {
                On도면표시여부Changing(value);
                ReportPropertyChanging("도면표시여부");
                _도면표시여부 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("도면표시여부");
                On도면표시여부Changed();
            }
        }
        private global::System.Nullable<global::System.Boolean> _도면표시여부;
        partial void On도면표시여부Changing(global::System.Nullable<global::System.Boolean> value);
        partial void On도면표시여부Changed();
    
        /// <summary>
        /// There are no comments for 유해화학물질여부 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> 유해화학물질여부
        {
            get
            {
                return _유해화학물질여부;
            }
            set
            {
                On유해화학물질여부Changing(value);
                ReportPropertyChanging("유해화학물질여부");
                _유해화학물질여부 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("유해화학물질여부");
                On유해화학물질여부Changed();
            }
        }
        private global::System.Nullable<global::System.Boolean> _유해화학물질여부;
        partial void On유해화학물질여부Changing(global::System.Nullable<global::System.Boolean> value);
        partial void On유해화학물질여부Changed();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for FK_ETCEquipmentList_0 in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_ETCEquipmentList_0", "Node")]
        public DB.Node Node
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DB.Node>("OriginalDBModel.FK_ETCEquipmentList_0", "Node").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DB.Node>("OriginalDBModel.FK_ETCEquipmentList_0", "Node").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for FK_ETCEquipmentList_0 in the schema.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DB.Node> NodeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DB.Node>("OriginalDBModel.FK_ETCEquipmentList_0", "Node");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DB.Node>("OriginalDBModel.FK_ETCEquipmentList_0", "Node", value);
                }
            }
        }

        #endregion

        #region additional props

        public bool Checked
        {
            get => _Checked;
            set
            {
                _Checked = value;
                OnPropertyChanged(nameof(Checked));
            }
        }
        bool _Checked = false;
        #endregion
    }
}
