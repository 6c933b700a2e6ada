#pragma warning disable 1591

using System;

namespace DB
{
    #region 엔터티
    
    /// <summary>
    /// 전개도 목록
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="ROTList")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ROTList : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 팩터리 메서드
        /// <summary>
        /// 데이터 정의 이미지의 모든 필수 속성을 사용하여 새 ROTList 개체를 만듭니다.
        /// </summary>
        /// <param name="아이디">아이디 속성의 초기 값입니다.</param>
        /// <param name="공정아이디">공정아이디 속성의 초기 값입니다.</param>
        /// <param name="순서">순서 속성의 초기 값입니다.</param>
        public static ROTList CreateROTList(global::System.Int64 아이디, global::System.Int64 공정아이디, global::System.Int32 순서)
        {
            ROTList rOTList = new ROTList();
            rOTList.아이디 = 아이디;
            rOTList.공정아이디 = 공정아이디;
            rOTList.순서 = 순서;
            return rOTList;
        }
        #endregion
        #region 기본 속성
        /// <summary>
        /// No Metadata Documentation available.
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
        /// No Metadata Documentation available.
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
        /// No Metadata Documentation available.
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
                On연번Changing(value);
                ReportPropertyChanging("연번");
                _연번 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("연번");
                On연번Changed();
            }
        }
        private global::System.String _연번;
        partial void On연번Changing(global::System.String value);
        partial void On연번Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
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
                On구분기호Changing(value);
                ReportPropertyChanging("구분기호");
                _구분기호 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("구분기호");
                On구분기호Changed();
            }
        }
        private global::System.String _구분기호;
        partial void On구분기호Changing(global::System.String value);
        partial void On구분기호Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 동력기계명
        {
            get
            {
                return _동력기계명;
            }
            set
            {
                On동력기계명Changing(value);
                ReportPropertyChanging("동력기계명");
                _동력기계명 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("동력기계명");
                On동력기계명Changed();
            }
        }
        private global::System.String _동력기계명;
        partial void On동력기계명Changing(global::System.String value);
        partial void On동력기계명Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 인입측
        {
            get
            {
                return _인입측;
            }
            set
            {
                On인입측Changing(value);
                ReportPropertyChanging("인입측");
                _인입측 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("인입측");
                On인입측Changed();
            }
        }
        private global::System.String _인입측;
        partial void On인입측Changing(global::System.String value);
        partial void On인입측Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 토출측
        {
            get
            {
                return _토출측;
            }
            set
            {
                On토출측Changing(value);
                ReportPropertyChanging("토출측");
                _토출측 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("토출측");
                On토출측Changed();
            }
        }
        private global::System.String _토출측;
        partial void On토출측Changing(global::System.String value);
        partial void On토출측Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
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
                On취급물질Changing(value);
                ReportPropertyChanging("취급물질");
                _취급물질 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("취급물질");
                On취급물질Changed();
            }
        }
        private global::System.String _취급물질;
        partial void On취급물질Changing(global::System.String value);
        partial void On취급물질Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 토출압력
        {
            get
            {
                return _토출압력;
            }
            set
            {
                On토출압력Changing(value);
                ReportPropertyChanging("토출압력");
                _토출압력 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("토출압력");
                On토출압력Changed();
            }
        }
        private global::System.String _토출압력;
        partial void On토출압력Changing(global::System.String value);
        partial void On토출압력Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 토출온도
        {
            get
            {
                return _토출온도;
            }
            set
            {
                On토출온도Changing(value);
                ReportPropertyChanging("토출온도");
                _토출온도 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("토출온도");
                On토출온도Changed();
            }
        }
        private global::System.String _토출온도;
        partial void On토출온도Changing(global::System.String value);
        partial void On토출온도Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 토출유량
        {
            get
            {
                return _토출유량;
            }
            set
            {
                On토출유량Changing(value);
                ReportPropertyChanging("토출유량");
                _토출유량 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("토출유량");
                On토출유량Changed();
            }
        }
        private global::System.String _토출유량;
        partial void On토출유량Changing(global::System.String value);
        partial void On토출유량Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 전동기용량
        {
            get
            {
                return _전동기용량;
            }
            set
            {
                On전동기용량Changing(value);
                ReportPropertyChanging("전동기용량");
                _전동기용량 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("전동기용량");
                On전동기용량Changed();
            }
        }
        private global::System.String _전동기용량;
        partial void On전동기용량Changing(global::System.String value);
        partial void On전동기용량Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 주요재질
        {
            get
            {
                return _주요재질;
            }
            set
            {
                On주요재질Changing(value);
                ReportPropertyChanging("주요재질");
                _주요재질 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("주요재질");
                On주요재질Changed();
            }
        }
        private global::System.String _주요재질;
        partial void On주요재질Changing(global::System.String value);
        partial void On주요재질Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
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
        /// No Metadata Documentation available.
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
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> 도면표시여부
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
        private Nullable<global::System.Boolean> _도면표시여부;
        partial void On도면표시여부Changing(Nullable<global::System.Boolean> value);
        partial void On도면표시여부Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> 유해화학물질여부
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
        private Nullable<global::System.Boolean> _유해화학물질여부;
        partial void On유해화학물질여부Changing(Nullable<global::System.Boolean> value);
        partial void On유해화학물질여부Changed();
        #endregion
    
    
        #region 탐색 속성
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_ROTList_0", "Nodes")]
        public Node Node
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_ROTList_0", "Nodes").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_ROTList_0", "Nodes").Value = value;
            }
        }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Node> NodeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_ROTList_0", "Nodes");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Node>("OriginalDBModel.FK_ROTList_0", "Nodes", value);
                }
            }
        }
        #endregion
    }
    #endregion


	public partial class ROTList
	{
		public bool New { get; set; }

		private bool _Checked = false;
		/// <summary>
		/// 추출공정산정서
		/// </summary>
		public bool Checked
		{
			get
			{
				return _Checked;
			}
			set
			{
				_Checked = value;
				OnPropertyChanged("Checked");
			}
		}
	}
}
#pragma warning restore 1591
