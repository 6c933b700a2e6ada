/*
 * Represents one ExplosionProofList row of the OriginalDBModel model as an Entity Framework
 * EntityObject. It holds a key 아이디, non-null 공정아이디 and 순서, five nullable text columns and one
 * related Node. Each scalar setter runs the same chain: a partial hook, a change report to the
 * object's change tracker, value validation, a second report and a closing hook, so a tracked
 * instance records edits with no extra code. Node and NodeReference both resolve the same
 * relationship name and role through the RelationshipManager, so they read and write one shared
 * reference.
 */
namespace DB
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="ExplosionProofList")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ExplosionProofList : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ExplosionProofList object.
        /// </summary>
        /// <param name="아이디">Initial value of the 아이디 property.</param>
        /// <param name="공정아이디">Initial value of the 공정아이디 property.</param>
        /// <param name="순서">Initial value of the 순서 property.</param>
        public static ExplosionProofList CreateExplosionProofList(global::System.Int64 아이디, global::System.Int64 공정아이디, global::System.Int32 순서)
        {
            // Only the three columns that cannot be null are set here; the five text columns stay
            // null until assigned. Because _아이디 starts at 0, a call such as
            // CreateExplosionProofList(0, 7, 1) hits the key setter's equality guard, so 아이디
            // raises no change report, while 공정아이디 = 7 and 순서 = 1 both report.
            ExplosionProofList explosionProofList = new ExplosionProofList();
            explosionProofList.아이디 = 아이디;
            explosionProofList.공정아이디 = 공정아이디;
            explosionProofList.순서 = 순서;
            return explosionProofList;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 아이디
        {
            get
            {
                return this._아이디;
            }
            set
            {
                // Entity Framework raises an error when a key property of an entity it already
                // tracks reports a change. This guard means assigning the same key again, as in a
                // round trip through a serializer, reports nothing and never reaches that error; a
                // different value still goes through the full chain.
                if (this._아이디 != value)
                {
                    // Order matters: the Changing hook and ReportPropertyChanging see the old
                    // field value, and ReportPropertyChanged and the Changed hook see the new one.
                    // Reordering the assignment would give the tracker the wrong original value.
                    this.On아이디Changing(value);
                    this.ReportPropertyChanging("아이디");
                    this._아이디 = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("아이디");
                    this.On아이디Changed();
                }
            }
        }
        private global::System.Int64 _아이디;
        /// <summary>
        /// These partial hooks are optional extension points. When no other part of the class gives
        /// them a body, the calls to them in the setter disappear, so they cost nothing by default.
        /// </summary>
        partial void On아이디Changing(global::System.Int64 value);
        partial void On아이디Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 공정아이디
        {
            get
            {
                return this._공정아이디;
            }
            set
            {
                // Non-key setters have no equality guard, so assigning the current value still
                // reports a change and marks a tracked entity modified.
                this.On공정아이디Changing(value);
                this.ReportPropertyChanging("공정아이디");
                this._공정아이디 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("공정아이디");
                this.On공정아이디Changed();
            }
        }
        private global::System.Int64 _공정아이디;
        partial void On공정아이디Changing(global::System.Int64 value);
        partial void On공정아이디Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 기구품목
        {
            get
            {
                return this._기구품목;
            }
            set
            {
                this.On기구품목Changing(value);
                this.ReportPropertyChanging("기구품목");
                // Passing true to SetValidValue declares the column nullable, so null is stored as
                // is; with false, a null string would be rejected with an exception.
                this._기구품목 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("기구품목");
                this.On기구품목Changed();
            }
        }
        private global::System.String _기구품목;
        partial void On기구품목Changing(global::System.String value);
        partial void On기구품목Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 영종장소
        {
            get
            {
                return this._영종장소;
            }
            set
            {
                this.On영종장소Changing(value);
                this.ReportPropertyChanging("영종장소");
                this._영종장소 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("영종장소");
                this.On영종장소Changed();
            }
        }
        private global::System.String _영종장소;
        partial void On영종장소Changing(global::System.String value);
        partial void On영종장소Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 일종장소
        {
            get
            {
                return this._일종장소;
            }
            set
            {
                this.On일종장소Changing(value);
                this.ReportPropertyChanging("일종장소");
                this._일종장소 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("일종장소");
                this.On일종장소Changed();
            }
        }
        private global::System.String _일종장소;
        partial void On일종장소Changing(global::System.String value);
        partial void On일종장소Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 이종장소
        {
            get
            {
                return this._이종장소;
            }
            set
            {
                this.On이종장소Changing(value);
                this.ReportPropertyChanging("이종장소");
                this._이종장소 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("이종장소");
                this.On이종장소Changed();
            }
        }
        private global::System.String _이종장소;
        partial void On이종장소Changing(global::System.String value);
        partial void On이종장소Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 순서
        {
            get
            {
                return this._순서;
            }
            set
            {
                this.On순서Changing(value);
                this.ReportPropertyChanging("순서");
                // For a non-nullable Int32, SetValidValue hands back the same value, so any
                // integer, including 0 and negatives, is accepted here.
                this._순서 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("순서");
                this.On순서Changed();
            }
        }
        private global::System.Int32 _순서;
        partial void On순서Changing(global::System.Int32 value);
        partial void On순서Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 폭발위험장소
        {
            get
            {
                return this._폭발위험장소;
            }
            set
            {
                this.On폭발위험장소Changing(value);
                this.ReportPropertyChanging("폭발위험장소");
                this._폭발위험장소 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("폭발위험장소");
                this.On폭발위험장소Changed();
            }
        }
        private global::System.String _폭발위험장소;
        partial void On폭발위험장소Changing(global::System.String value);
        partial void On폭발위험장소Changed();
        #endregion
    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_ExplosionProofList_0", "Nodes")]
        public Node Node
        {
            get
            {
                // The relationship name and the "Nodes" role must match the model exactly, or the
                // lookup fails. Value is null when no Node is attached or it has not been loaded
                // yet.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_ExplosionProofList_0", "Nodes").Value;
            }
            // Setting through the EntityReference's Value keeps both ends of the relationship and
            // the object state manager in step, instead of storing the Node in a field.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_ExplosionProofList_0", "Nodes").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Node> NodeReference
        {
            get
            {
                // This returns the reference wrapper itself, not the related Node, so callers can
                // load it explicitly or inspect its EntityKey.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_ExplosionProofList_0", "Nodes");
            }
            set
            {
                // A null assignment is ignored, which leaves the existing reference in place; a
                // non-null value is handed to InitializeRelatedReference to attach it under this
                // relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Node>("OriginalDBModel.FK_ExplosionProofList_0", "Nodes", value);
                }
            }
        }

        #endregion
    }
}
