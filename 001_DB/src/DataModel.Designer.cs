using System;

namespace DB
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="ProtectTarget")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class ProtectTarget : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ProtectTarget object.
        /// </summary>
        /// <param name="아이디">Initial value of the 아이디 property.</param>
        /// <param name="구분">Initial value of the 구분 property.</param>
        /// <param name="노드아이디">Initial value of the 노드아이디 property.</param>
        /// <param name="갑을종">Initial value of the 갑을종 property.</param>
        /// <param name="근거">Initial value of the 근거 property.</param>
        public static ProtectTarget CreateProtectTarget(global::System.Int64 아이디, global::System.String 구분, global::System.Int64 노드아이디, global::System.String 갑을종, global::System.String 근거)
        {
            ProtectTarget protectTarget = new ProtectTarget();
            protectTarget.아이디 = 아이디;
            protectTarget.구분 = 구분;
            protectTarget.노드아이디 = 노드아이디;
            protectTarget.갑을종 = 갑을종;
            protectTarget.근거 = 근거;
            return protectTarget;
        }

        #endregion
        #region Primitive Properties
    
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
                    ReportPropertyChanging("아이디");
                    _아이디 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("아이디");
                }
            }
        }
        private global::System.Int64 _아이디;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 구분
        {
            get
            {
                return _구분;
            }
            set
            {
                ReportPropertyChanging("구분");
                _구분 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("구분");
            }
        }
        private global::System.String _구분;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 보호대상
        {
            get
            {
                return _보호대상;
            }
            set
            {
                ReportPropertyChanging("보호대상");
                _보호대상 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("보호대상");
            }
        }
        private global::System.String _보호대상;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 명칭
        {
            get
            {
                return _명칭;
            }
            set
            {
                ReportPropertyChanging("명칭");
                _명칭 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("명칭");
            }
        }
        private global::System.String _명칭;
    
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
                ReportPropertyChanging("비고");
                _비고 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("비고");
            }
        }
        private global::System.String _비고;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Double> X
        {
            get
            {
                return _X;
            }
            set
            {
                ReportPropertyChanging("X");
                _X = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("X");
            }
        }
        private Nullable<global::System.Double> _X;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Double> Y
        {
            get
            {
                return _Y;
            }
            set
            {
                ReportPropertyChanging("Y");
                _Y = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Y");
            }
        }
        private Nullable<global::System.Double> _Y;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Double> 교차점X
        {
            get
            {
                return _교차점X;
            }
            set
            {
                ReportPropertyChanging("교차점X");
                _교차점X = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("교차점X");
            }
        }
        private Nullable<global::System.Double> _교차점X;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Double> 교차점Y
        {
            get
            {
                return _교차점Y;
            }
            set
            {
                ReportPropertyChanging("교차점Y");
                _교차점Y = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("교차점Y");
            }
        }
        private Nullable<global::System.Double> _교차점Y;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Double> 거리
        {
            get
            {
                return _거리;
            }
            set
            {
                ReportPropertyChanging("거리");
                _거리 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("거리");
            }
        }
        private Nullable<global::System.Double> _거리;
    
        /// <summary>
        /// No Metadata Documentation available.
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
                ReportPropertyChanging("노드아이디");
                _노드아이디 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("노드아이디");
            }
        }
        private global::System.Int64 _노드아이디;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 갑을종
        {
            get
            {
                return _갑을종;
            }
            set
            {
                ReportPropertyChanging("갑을종");
                _갑을종 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("갑을종");
            }
        }
        private global::System.String _갑을종;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 근거
        {
            get
            {
                return _근거;
            }
            set
            {
                ReportPropertyChanging("근거");
                _근거 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("근거");
            }
        }
        private global::System.String _근거;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 영역
        {
            get
            {
                return _영역;
            }
            set
            {
                ReportPropertyChanging("영역");
                _영역 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("영역");
            }
        }
        private global::System.String _영역;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String 건물영역
        {
            get
            {
                return _건물영역;
            }
            set
            {
                ReportPropertyChanging("건물영역");
                _건물영역 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("건물영역");
            }
        }
        private global::System.String _건물영역;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_ProtectTargets_0", "Node")]
        public Node Node
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_ProtectTargets_0", "Node").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_ProtectTargets_0", "Node").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Node> NodeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_ProtectTargets_0", "Node");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Node>("OriginalDBModel.FK_ProtectTargets_0", "Node", value);
                }
            }
        }

        #endregion
    
        public bool Checked { get { return _Checked; } set { _Checked = value; OnPropertyChanged("Checked"); } }

        public string[] 보호대상목록 
        { get
        {
            if (구분=="공공수용체") return new string[12] { "학교", "병원", "공공건물", "주택", "빌딩", "다중이용시설", "교정시설",
                "공공휴양지", "운송시설", "공업시설", "주유소 충전소", "기타"};
            else if (구분 == "환경수용체") return new string[8] { "국립공원", "산림 및 유적지", "상수원", "취수원", "하천",
                "농경지", "생태 경관보호지역", "기타" };
            else return null;
        }
        
        
        set { _보호대상목록 = value; OnPropertyChanged("보호대상목록"); } }

        public int No { get; set; }

        public void SetPropertyChange(string PropertyName) { OnPropertyChanged(PropertyName); }
        public bool Selected { get { return _Selected; } set { _Selected = value; OnPropertyChanged("Selected"); } }
        public double Dist { get { return _Dist; } set { _Dist = value; } }
        bool _Checked = false, _Selected = false;
        public string[] _보호대상목록;
        double _Dist = 0;
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="Report")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class Report : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Report object.
        /// </summary>
        /// <param name="reportID">Initial value of the ReportID property.</param>
        public static Report CreateReport(global::System.Int64 reportID)
        {
            Report report = new Report();
            report.ReportID = reportID;
            return report;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 ReportID
        {
            get
            {
                return _ReportID;
            }
            set
            {
                if (_ReportID != value)
                {
                    ReportPropertyChanging("ReportID");
                    _ReportID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ReportID");
                }
            }
        }
        private global::System.Int64 _ReportID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> CreationDate
        {
            get
            {
                return _CreationDate;
            }
            set
            {
                ReportPropertyChanging("CreationDate");
                _CreationDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreationDate");
            }
        }
        private Nullable<global::System.DateTime> _CreationDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ReportType
        {
            get
            {
                return _ReportType;
            }
            set
            {
                ReportPropertyChanging("ReportType");
                _ReportType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ReportType");
            }
        }
        private global::System.String _ReportType;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_ReportResults_2", "ReportResults")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ReportResult> ReportResults
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ReportResult>("OriginalDBModel.FK_ReportResults_2", "ReportResults");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ReportResult>("OriginalDBModel.FK_ReportResults_2", "ReportResults", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="ReportAnswer")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class ReportAnswer : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ReportAnswer object.
        /// </summary>
        /// <param name="answerID">Initial value of the AnswerID property.</param>
        public static ReportAnswer CreateReportAnswer(global::System.Int64 answerID)
        {
            ReportAnswer reportAnswer = new ReportAnswer();
            reportAnswer.AnswerID = answerID;
            return reportAnswer;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 AnswerID
        {
            get
            {
                return _AnswerID;
            }
            set
            {
                if (_AnswerID != value)
                {
                    ReportPropertyChanging("AnswerID");
                    _AnswerID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AnswerID");
                }
            }
        }
        private global::System.Int64 _AnswerID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> QuestionID
        {
            get
            {
                return _QuestionID;
            }
            set
            {
                ReportPropertyChanging("QuestionID");
                _QuestionID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("QuestionID");
            }
        }
        private Nullable<global::System.Int64> _QuestionID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> Order
        {
            get
            {
                return _Order;
            }
            set
            {
                ReportPropertyChanging("Order");
                _Order = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Order");
            }
        }
        private Nullable<global::System.Int32> _Order;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Desc
        {
            get
            {
                return _Desc;
            }
            set
            {
                ReportPropertyChanging("Desc");
                _Desc = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Desc");
            }
        }
        private global::System.String _Desc;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String QuestionSummaryDesc
        {
            get
            {
                return _QuestionSummaryDesc;
            }
            set
            {
                ReportPropertyChanging("QuestionSummaryDesc");
                _QuestionSummaryDesc = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("QuestionSummaryDesc");
            }
        }
        private global::System.String _QuestionSummaryDesc;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> NextQuestionID
        {
            get
            {
                return _NextQuestionID;
            }
            set
            {
                ReportPropertyChanging("NextQuestionID");
                _NextQuestionID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NextQuestionID");
            }
        }
        private Nullable<global::System.Int64> _NextQuestionID;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_ReportAnswers_0", "ReportQuestions")]
        public ReportQuestion ReportQuestion
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReportQuestion>("OriginalDBModel.FK_ReportAnswers_0", "ReportQuestions").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReportQuestion>("OriginalDBModel.FK_ReportAnswers_0", "ReportQuestions").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ReportQuestion> ReportQuestionReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReportQuestion>("OriginalDBModel.FK_ReportAnswers_0", "ReportQuestions");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ReportQuestion>("OriginalDBModel.FK_ReportAnswers_0", "ReportQuestions", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_ReportAnswers_1", "ReportQuestions")]
        public ReportQuestion ReportQuestion1
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReportQuestion>("OriginalDBModel.FK_ReportAnswers_1", "ReportQuestions").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReportQuestion>("OriginalDBModel.FK_ReportAnswers_1", "ReportQuestions").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ReportQuestion> ReportQuestion1Reference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReportQuestion>("OriginalDBModel.FK_ReportAnswers_1", "ReportQuestions");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ReportQuestion>("OriginalDBModel.FK_ReportAnswers_1", "ReportQuestions", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_ReportCompleteMessages_0", "ReportCompleteMessages")]
        public ReportCompleteMessage ReportCompleteMessage
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReportCompleteMessage>("OriginalDBModel.FK_ReportCompleteMessages_0", "ReportCompleteMessages").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReportCompleteMessage>("OriginalDBModel.FK_ReportCompleteMessages_0", "ReportCompleteMessages").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ReportCompleteMessage> ReportCompleteMessageReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReportCompleteMessage>("OriginalDBModel.FK_ReportCompleteMessages_0", "ReportCompleteMessages");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ReportCompleteMessage>("OriginalDBModel.FK_ReportCompleteMessages_0", "ReportCompleteMessages", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_ReportResults_0", "ReportResults")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ReportResult> ReportResults
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ReportResult>("OriginalDBModel.FK_ReportResults_0", "ReportResults");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ReportResult>("OriginalDBModel.FK_ReportResults_0", "ReportResults", value);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="ReportCompleteMessage")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class ReportCompleteMessage : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ReportCompleteMessage object.
        /// </summary>
        /// <param name="answerID">Initial value of the AnswerID property.</param>
        public static ReportCompleteMessage CreateReportCompleteMessage(global::System.Int64 answerID)
        {
            ReportCompleteMessage reportCompleteMessage = new ReportCompleteMessage();
            reportCompleteMessage.AnswerID = answerID;
            return reportCompleteMessage;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 AnswerID
        {
            get
            {
                return _AnswerID;
            }
            set
            {
                if (_AnswerID != value)
                {
                    ReportPropertyChanging("AnswerID");
                    _AnswerID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AnswerID");
                }
            }
        }
        private global::System.Int64 _AnswerID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CompleteMessage
        {
            get
            {
                return _CompleteMessage;
            }
            set
            {
                ReportPropertyChanging("CompleteMessage");
                _CompleteMessage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CompleteMessage");
            }
        }
        private global::System.String _CompleteMessage;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AdditionalMesage
        {
            get
            {
                return _AdditionalMesage;
            }
            set
            {
                ReportPropertyChanging("AdditionalMesage");
                _AdditionalMesage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AdditionalMesage");
            }
        }
        private global::System.String _AdditionalMesage;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_ReportCompleteMessages_0", "ReportAnswers")]
        public ReportAnswer ReportAnswer
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReportAnswer>("OriginalDBModel.FK_ReportCompleteMessages_0", "ReportAnswers").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReportAnswer>("OriginalDBModel.FK_ReportCompleteMessages_0", "ReportAnswers").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ReportAnswer> ReportAnswerReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReportAnswer>("OriginalDBModel.FK_ReportCompleteMessages_0", "ReportAnswers");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ReportAnswer>("OriginalDBModel.FK_ReportCompleteMessages_0", "ReportAnswers", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
}
