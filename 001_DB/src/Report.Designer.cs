#pragma warning disable 1591

using System;

namespace DB
{
    #region 엔터티
    
    /// <summary>
    /// 문제목
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="ReportQuestion")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ReportQuestion : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 팩터리 메서드
        /// <summary>
        /// 데이터 정의 이미지의 모든 필수 속성을 사용하여 새 ReportQuestion 개체를 만듭니다.
        /// </summary>
        /// <param name="questionID">QuestionID 속성의 초기 값입니다.</param>
        public static ReportQuestion CreateReportQuestion(global::System.Int64 questionID)
        {
            ReportQuestion reportQuestion = new ReportQuestion();
            reportQuestion.QuestionID = questionID;
            return reportQuestion;
        }
        #endregion
        #region 기본 속성
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 QuestionID
        {
            get
            {
                return _QuestionID;
            }
            set
            {
                if (_QuestionID != value)
                {
                    OnQuestionIDChanging(value);
                    ReportPropertyChanging("QuestionID");
                    _QuestionID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("QuestionID");
                    OnQuestionIDChanged();
                }
            }
        }
        private global::System.Int64 _QuestionID;
        private void OnQuestionIDChanging(global::System.Int64 value)
        {
        }
        private void OnQuestionIDChanged()
        {
        }
    
        /// <summary>
        /// 문제목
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
                OnDescChanging(value);
                ReportPropertyChanging("Desc");
                _Desc = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Desc");
                OnDescChanged();
            }
        }
        private global::System.String _Desc;
        partial void OnDescChanging(global::System.String value);
        partial void OnDescChanged();
    
        /// <summary>
        /// 구분
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String GroupName
        {
            get
            {
                return _GroupName;
            }
            set
            {
                OnGroupNameChanging(value);
                ReportPropertyChanging("GroupName");
                _GroupName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("GroupName");
                OnGroupNameChanged();
            }
        }
        private global::System.String _GroupName;
        partial void OnGroupNameChanging(global::System.String value);
        partial void OnGroupNameChanged();
    
        /// <summary>
        /// 추가설명
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AdditionalDesc
        {
            get
            {
                return _AdditionalDesc;
            }
            set
            {
                OnAdditionalDescChanging(value);
                ReportPropertyChanging("AdditionalDesc");
                _AdditionalDesc = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AdditionalDesc");
                OnAdditionalDescChanged();
            }
        }
        private global::System.String _AdditionalDesc;
        partial void OnAdditionalDescChanging(global::System.String value);
        partial void OnAdditionalDescChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String QuestionFunc
        {
            get
            {
                return _QuestionFunc;
            }
            set
            {
                OnQuestionFuncChanging(value);
                ReportPropertyChanging("QuestionFunc");
                _QuestionFunc = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("QuestionFunc");
                OnQuestionFuncChanged();
            }
        }
        private global::System.String _QuestionFunc;
        partial void OnQuestionFuncChanging(global::System.String value);
        partial void OnQuestionFuncChanged();
    
        /// <summary>
        /// 출력순서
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
                OnOrderChanging(value);
                ReportPropertyChanging("Order");
                _Order = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Order");
                OnOrderChanged();
            }
        }
        private Nullable<global::System.Int32> _Order;
        partial void OnOrderChanging(Nullable<global::System.Int32> value);
        partial void OnOrderChanged();
        #endregion
    
    
        #region 탐색 속성
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_ReportAnswers_0", "ReportAnswers")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ReportAnswer> ReportAnswers11
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ReportAnswer>("OriginalDBModel.FK_ReportAnswers_0", "ReportAnswers");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ReportAnswer>("OriginalDBModel.FK_ReportAnswers_0", "ReportAnswers", value);
                }
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_ReportAnswers_1", "ReportAnswers")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ReportAnswer> ReportAnswers
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ReportAnswer>("OriginalDBModel.FK_ReportAnswers_1", "ReportAnswers");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ReportAnswer>("OriginalDBModel.FK_ReportAnswers_1", "ReportAnswers", value);
                }
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_ReportResults_1", "ReportResults")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ReportResult> ReportResults
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ReportResult>("OriginalDBModel.FK_ReportResults_1", "ReportResults");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ReportResult>("OriginalDBModel.FK_ReportResults_1", "ReportResults", value);
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// 결과(설비별로 연결가능)
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="ReportResult")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ReportResult : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 팩터리 메서드
        /// <summary>
        /// 데이터 정의 이미지의 모든 필수 속성을 사용하여 새 ReportResult 개체를 만듭니다.
        /// </summary>
        /// <param name="reportID">ReportID 속성의 초기 값입니다.</param>
        /// <param name="questionID">QuestionID 속성의 초기 값입니다.</param>
        /// <param name="answerID">AnswerID 속성의 초기 값입니다.</param>
        public static ReportResult CreateReportResult(global::System.Int64 reportID, global::System.Int64 questionID, global::System.Int64 answerID)
        {
            ReportResult reportResult = new ReportResult();
            reportResult.ReportID = reportID;
            reportResult.QuestionID = questionID;
            reportResult.AnswerID = answerID;
            return reportResult;
        }
        #endregion
        #region 기본 속성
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
                    OnReportIDChanging(value);
                    ReportPropertyChanging("ReportID");
                    _ReportID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ReportID");
                    OnReportIDChanged();
                }
            }
        }
        private global::System.Int64 _ReportID;
        private void OnReportIDChanging(global::System.Int64 value)
        {
        }
        private void OnReportIDChanged()
        {
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 QuestionID
        {
            get
            {
                return _QuestionID;
            }
            set
            {
                if (_QuestionID != value)
                {
                    OnQuestionIDChanging(value);
                    ReportPropertyChanging("QuestionID");
                    _QuestionID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("QuestionID");
                    OnQuestionIDChanged();
                }
            }
        }
        private global::System.Int64 _QuestionID;
        private void OnQuestionIDChanging(global::System.Int64 value)
        {
        }
        private void OnQuestionIDChanged()
        {
        }
    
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
                    OnAnswerIDChanging(value);
                    ReportPropertyChanging("AnswerID");
                    _AnswerID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AnswerID");
                    OnAnswerIDChanged();
                }
            }
        }
        private global::System.Int64 _AnswerID;
        private void OnAnswerIDChanging(global::System.Int64 value)
        {
        }
        private void OnAnswerIDChanged()
        {
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> Desc
        {
            get
            {
                return _Desc;
            }
            set
            {
                OnDescChanging(value);
                ReportPropertyChanging("Desc");
                _Desc = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Desc");
                OnDescChanged();
            }
        }
        private Nullable<global::System.Boolean> _Desc;
        partial void OnDescChanging(Nullable<global::System.Boolean> value);
        partial void OnDescChanged();
        #endregion
    
        #region 탐색 속성
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_ReportResults_0", "ReportAnswers")]
        public ReportAnswer ReportAnswer
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReportAnswer>("OriginalDBModel.FK_ReportResults_0", "ReportAnswers").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReportAnswer>("OriginalDBModel.FK_ReportResults_0", "ReportAnswers").Value = value;
            }
        }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ReportAnswer> ReportAnswerReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReportAnswer>("OriginalDBModel.FK_ReportResults_0", "ReportAnswers");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ReportAnswer>("OriginalDBModel.FK_ReportResults_0", "ReportAnswers", value);
                }
            }
        }
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_ReportResults_1", "ReportQuestions")]
        public ReportQuestion ReportQuestion
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReportQuestion>("OriginalDBModel.FK_ReportResults_1", "ReportQuestions").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReportQuestion>("OriginalDBModel.FK_ReportResults_1", "ReportQuestions").Value = value;
            }
        }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ReportQuestion> ReportQuestionReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReportQuestion>("OriginalDBModel.FK_ReportResults_1", "ReportQuestions");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ReportQuestion>("OriginalDBModel.FK_ReportResults_1", "ReportQuestions", value);
                }
            }
        }
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_ReportResults_2", "Reports")]
        public Report Report
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Report>("OriginalDBModel.FK_ReportResults_2", "Reports").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Report>("OriginalDBModel.FK_ReportResults_2", "Reports").Value = value;
            }
        }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Report> ReportReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Report>("OriginalDBModel.FK_ReportResults_2", "Reports");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Report>("OriginalDBModel.FK_ReportResults_2", "Reports", value);
                }
            }
        }
    
        #endregion
    }
    #endregion
}
#pragma warning restore 1591
