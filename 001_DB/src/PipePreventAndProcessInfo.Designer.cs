namespace DB
{
    #region 루트
    /// <summary>
    /// There are no comments for PipeList in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="PipeList")]
    public class PipeList : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 팩터리 메소드
        /// <summary>
        /// Create a new PipeList object.
        /// </summary>
        /// <param name="아이디">Initial value of the 아이디 property.</param>
        /// <param name="공정아이디">Initial value of the 공정아이디 property.</param>
        /// <param name="순서">Initial value of the 순서 property.</param>
        public static PipeList CreatePipeList(global::System.Int64 아이디, global::System.Int64 공정아이디, global::System.Int32 순서)
        {
            PipeList pipeList = new PipeList();
            pipeList.아이디 = 아이디;
            pipeList.공정아이디 = 공정아이디;
            pipeList.순서 = 순서;
            return pipeList;
        }
        #endregion
        #region 기본 속성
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
                    ReportPropertyChanging("아이디");
                    _아이디 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("아이디");
                }
            }
        }
        private global::System.Int64 _아이디;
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
                ReportPropertyChanging("공정아이디");
                _공정아이디 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("공정아이디");
            }
        }
        private global::System.Int64 _공정아이디;
        /// <summary>
        /// There are no comments for 연번 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 연번
        {
            get
            {
                return _연번;
            }
            set
            {
                ReportPropertyChanging("연번");
                _연번 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("연번");
            }
        }
        private global::System.String _연번;
        /// <summary>
        /// There are no comments for 구분기호 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 구분기호
        {
            get
            {
                return _구분기호;
            }
            set
            {
                ReportPropertyChanging("구분기호");
                _구분기호 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("구분기호");
            }
        }
        private global::System.String _구분기호;
        /// <summary>
        /// There are no comments for 취급물질 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 취급물질
        {
            get
            {
                return _취급물질;
            }
            set
            {
                ReportPropertyChanging("취급물질");
                _취급물질 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("취급물질");
            }
        }
        private global::System.String _취급물질;
        /// <summary>
        /// There are no comments for 설계압력 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 설계압력
        {
            get
            {
                return _설계압력;
            }
            set
            {
                ReportPropertyChanging("설계압력");
                _설계압력 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("설계압력");
            }
        }
        private global::System.String _설계압력;
        /// <summary>
        /// There are no comments for 설계온도 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 설계온도
        {
            get
            {
                return _설계온도;
            }
            set
            {
                ReportPropertyChanging("설계온도");
                _설계온도 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("설계온도");
            }
        }
        private global::System.String _설계온도;
        /// <summary>
        /// There are no comments for 배관명세 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 배관명세
        {
            get
            {
                return _배관명세;
            }
            set
            {
                ReportPropertyChanging("배관명세");
                _배관명세 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("배관명세");
            }
        }
        private global::System.String _배관명세;
        /// <summary>
        /// There are no comments for 개스킷명세 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 개스킷명세
        {
            get
            {
                return _개스킷명세;
            }
            set
            {
                ReportPropertyChanging("개스킷명세");
                _개스킷명세 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("개스킷명세");
            }
        }
        private global::System.String _개스킷명세;
        /// <summary>
        /// There are no comments for 개스킷재질 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 개스킷재질
        {
            get
            {
                return _개스킷재질;
            }
            set
            {
                ReportPropertyChanging("개스킷재질");
                _개스킷재질 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("개스킷재질");
            }
        }
        private global::System.String _개스킷재질;
        /// <summary>
        /// There are no comments for 개스킷형태 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 개스킷형태
        {
            get
            {
                return _개스킷형태;
            }
            set
            {
                ReportPropertyChanging("개스킷형태");
                _개스킷형태 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("개스킷형태");
            }
        }
        private global::System.String _개스킷형태;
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
                ReportPropertyChanging("비고");
                _비고 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("비고");
            }
        }
        private global::System.String _비고;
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
                ReportPropertyChanging("순서");
                _순서 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("순서");
            }
        }
        private global::System.Int32 _순서;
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
                ReportPropertyChanging("도면표시여부");
                _도면표시여부 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("도면표시여부");
            }
        }
        private global::System.Nullable<global::System.Boolean> _도면표시여부;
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
                ReportPropertyChanging("유해화학물질여부");
                _유해화학물질여부 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("유해화학물질여부");
            }
        }
        private global::System.Nullable<global::System.Boolean> _유해화학물질여부;
        #endregion
    
        private bool _Checked = false;
        public bool Checked
        {
            get { return _Checked; }
            set { _Checked = value; OnPropertyChanged("Checked"); }
        }
        #region 탐색 속성
        /// <summary>
        /// There are no comments for Node in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_PipeList_0", "Nodes")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DB.Node Node
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DB.Node>("OriginalDBModel.FK_PipeList_0", "Nodes").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DB.Node>("OriginalDBModel.FK_PipeList_0", "Nodes").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for NodeReference in the schema.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DB.Node> NodeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DB.Node>("OriginalDBModel.FK_PipeList_0", "Nodes");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DB.Node>("OriginalDBModel.FK_PipeList_0", "Nodes", value);
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// There are no comments for PreventEquipmentList in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="PreventEquipmentList")]
    public class PreventEquipmentList : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 팩터리 메소드
        /// <summary>
        /// Create a new PreventEquipmentList object.
        /// </summary>
        /// <param name="아이디">Initial value of the 아이디 property.</param>
        public static PreventEquipmentList CreatePreventEquipmentList(global::System.Int64 아이디)
        {
            PreventEquipmentList preventEquipmentList = new PreventEquipmentList();
            preventEquipmentList.아이디 = 아이디;
            return preventEquipmentList;
        }
        #endregion
        #region 기본 속성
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
                    ReportPropertyChanging("아이디");
                    _아이디 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("아이디");
                }
            }
        }
        private global::System.Int64 _아이디;
        /// <summary>
        /// There are no comments for 공정아이디 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> 공정아이디
        {
            get
            {
                return _공정아이디;
            }
            set
            {
                ReportPropertyChanging("공정아이디");
                _공정아이디 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("공정아이디");
            }
        }
        private global::System.Nullable<global::System.Int64> _공정아이디;
        /// <summary>
        /// There are no comments for 방제장비및도구명 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 방제장비및도구명
        {
            get
            {
                return _방제장비및도구명;
            }
            set
            {
                ReportPropertyChanging("방제장비및도구명");
                _방제장비및도구명 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("방제장비및도구명");
            }
        }
        private global::System.String _방제장비및도구명;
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
                ReportPropertyChanging("용도");
                _용도 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("용도");
            }
        }
        private global::System.String _용도;
        /// <summary>
        /// There are no comments for 설치및보관위치 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 설치및보관위치
        {
            get
            {
                return _설치및보관위치;
            }
            set
            {
                ReportPropertyChanging("설치및보관위치");
                _설치및보관위치 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("설치및보관위치");
            }
        }
        private global::System.String _설치및보관위치;
        /// <summary>
        /// There are no comments for 기준 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 기준
        {
            get
            {
                return _기준;
            }
            set
            {
                ReportPropertyChanging("기준");
                _기준 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("기준");
            }
        }
        private global::System.String _기준;
        /// <summary>
        /// There are no comments for 현황 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 현황
        {
            get
            {
                return _현황;
            }
            set
            {
                ReportPropertyChanging("현황");
                _현황 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("현황");
            }
        }
        private global::System.String _현황;
        /// <summary>
        /// There are no comments for 성능및규격 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 성능및규격
        {
            get
            {
                return _성능및규격;
            }
            set
            {
                ReportPropertyChanging("성능및규격");
                _성능및규격 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("성능및규격");
            }
        }
        private global::System.String _성능및규격;
        /// <summary>
        /// There are no comments for 점검주기또는유효기간 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 점검주기또는유효기간
        {
            get
            {
                return _점검주기또는유효기간;
            }
            set
            {
                ReportPropertyChanging("점검주기또는유효기간");
                _점검주기또는유효기간 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("점검주기또는유효기간");
            }
        }
        private global::System.String _점검주기또는유효기간;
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
                ReportPropertyChanging("비고");
                _비고 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("비고");
            }
        }
        private global::System.String _비고;
        /// <summary>
        /// There are no comments for 순서 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> 순서
        {
            get
            {
                return _순서;
            }
            set
            {
                ReportPropertyChanging("순서");
                _순서 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("순서");
            }
        }
        private global::System.Nullable<global::System.Int32> _순서;
        #endregion
    
        #region 탐색 속성
        /// <summary>
        /// There are no comments for Node in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_PreventEquipmentList_0", "Nodes")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DB.Node Node
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DB.Node>("OriginalDBModel.FK_PreventEquipmentList_0", "Nodes").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DB.Node>("OriginalDBModel.FK_PreventEquipmentList_0", "Nodes").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for NodeReference in the schema.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DB.Node> NodeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DB.Node>("OriginalDBModel.FK_PreventEquipmentList_0", "Nodes");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DB.Node>("OriginalDBModel.FK_PreventEquipmentList_0", "Nodes", value);
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// There are no comments for ProcessInfo in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="ProcessInfo")]
    public class ProcessInfo : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 팩터리 메소드
        /// <summary>
        /// Create a new ProcessInfo object.
        /// </summary>
        /// <param name="아이디">Initial value of the 아이디 property.</param>
        public static ProcessInfo CreateProcessInfo(global::System.Int64 아이디)
        {
            ProcessInfo processInfo = new ProcessInfo();
            processInfo.아이디 = 아이디;
            return processInfo;
        }
        #endregion
        #region 기본 속성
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
                    ReportPropertyChanging("아이디");
                    _아이디 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("아이디");
                }
            }
        }
        private global::System.Int64 _아이디;
        /// <summary>
        /// There are no comments for 취급시설개요 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 취급시설개요
        {
            get
            {
                return _취급시설개요;
            }
            set
            {
                ReportPropertyChanging("취급시설개요");
                _취급시설개요 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("취급시설개요");
            }
        }
        private global::System.String _취급시설개요;
        #endregion
    
        #region 탐색 속성
        /// <summary>
        /// There are no comments for Node in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_ProcessInfos_0", "Nodes")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DB.Node Node
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DB.Node>("OriginalDBModel.FK_ProcessInfos_0", "Nodes").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DB.Node>("OriginalDBModel.FK_ProcessInfos_0", "Nodes").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for NodeReference in the schema.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DB.Node> NodeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DB.Node>("OriginalDBModel.FK_ProcessInfos_0", "Nodes");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DB.Node>("OriginalDBModel.FK_ProcessInfos_0", "Nodes", value);
                }
            }
        }
        #endregion
    }
    #endregion
    
}
