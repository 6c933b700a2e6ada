/*
 * Maps one row of the OriginalDBModel "Node" entity type for the Entity Framework ObjectContext
 * and adds some UI-side state for views that bind to it. Each scalar property passes a new value
 * through a partial Changing hook, ReportPropertyChanging, StructuralObject.SetValidValue,
 * ReportPropertyChanged and a partial Changed hook, so the owning context's change tracker and any
 * PropertyChanged listeners see each write. The navigation properties keep no fields of their own.
 * Each one asks the entity's RelationshipManager for the collection or reference named by an
 * association and a target role. Nodes link to one another through FK_Nodes_0 as Parent and
 * Children, and through FK_Nodes_2 as Node2 and Nodes11. The UI members at the top carry no EDM or
 * DataMember attribute, so the model and DataContractSerializer ignore them and they exist only on
 * the in-memory instance.
 */
namespace DB
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Node에 대한 기본 개체입니다.
    /// </summary>
    [global::System.Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="Node")]
    [DataContract(IsReference=true)]
    public partial class Node : EntityObject
    {
        #region 작성자가 정의한 변수 및 속성
        
        /// <summary>
        /// Backing value for Selected. It starts as true, so a newly constructed Node counts as
        /// selected until a caller clears it.
        /// </summary>
        private bool _Selected = true;
        
        /// <summary>
        /// Starts as Visible, so a Node is shown until code assigns Collapsed or Hidden through
        /// Visibility.
        /// </summary>
        private System.Windows.Visibility _Visibility = System.Windows.Visibility.Visible;
        
        /// <summary>
        /// Plain pass-through to _Visibility. Unlike Selected, its setter raises no
        /// PropertyChanged, so a binding picks up a new value only when it reads the property
        /// again.
        /// </summary>
        public System.Windows.Visibility Visibility 
        { 
            get { return _Visibility; } 
            set 
            {
                _Visibility = value;
            }
        }
        
        /// <summary>
        /// Each write raises PropertyChanged("Selected"), even when the value is unchanged.
        /// Assigning true to a Node that is already selected still notifies listeners.
        /// </summary>
        public bool Selected
        {
            get { return _Selected; }
            set
            {
                _Selected = value;
                // OnPropertyChanged only raises the PropertyChanged event. Unlike
                // ReportPropertyChanged, it does not report to the ObjectStateManager, so toggling
                // Selected does not by itself mark the entity as modified.
                OnPropertyChanged("Selected");

            }
        }
        #region Item 선택 IsSelected Exvent
        /// <summary>
        /// Binding Control에서 선택시  
        /// </summary>
        private bool _ItemSelected;

        /// <summary>
        /// Selection state written by a bound control. The value is stored on every write, but
        /// whether listeners hear about it depends on IsCoercion.
        /// </summary>
        public bool ItemSelected
        {
            get { return _ItemSelected; }
            set 
            {
                _ItemSelected = value;
                // With IsCoercion true, the new value is stored without notification. Example: set
                // IsCoercion = true, then ItemSelected = true; _ItemSelected becomes true, no
                // PropertyChanged is raised, and handlers bound to ItemSelected do not run for
                // that write. Set IsCoercion back to false afterwards, or later writes stay silent
                // as well.
                if (IsCoercion == false) OnPropertyChanged("ItemSelected");
                

            }
        }
        #endregion
        /// <summary>
        /// Defaults to false. While true, it suppresses the ItemSelected notification. Nothing in
        /// this class resets it, so whoever sets it is responsible for clearing it.
        /// </summary>
        public bool IsCoercion { get; set; }
        /// <summary>
        /// Auto-property with no notification and no mapping or DataMember attribute. It defaults
        /// to 0 and is neither stored by the model nor written by DataContractSerializer.
        /// </summary>
        public int No { get; set; }
        #endregion
    	/// <summary>
        /// 새 Node 개체를 만듭니다.
        /// </summary>
        /// <param name="아이디">아이디 속성의 초기값입니다.</param>
        /// <param name="타이틀">타이틀 속성의 초기값입니다.</param>
        /// <param name="노드타입">노드타입 속성의 초기값입니다.</param>
        public static Node CreateNode(global::System.Int64 아이디, global::System.String 타이틀, global::System.String 노드타입)
        {
            // Only the three properties declared IsNullable=false are filled here. 주소, 입력여부, 완료여부,
            // 프로젝트아이디, 부모아이디 and 간이여부 stay null, and every navigation property stays empty. The
            // setters run in order, so a null 타이틀 or 노드타입 makes SetValidValue throw and no Node is
            // returned.
            Node node = new Node();
            node.아이디 = 아이디;
            node.타이틀 = 타이틀;
            node.노드타입 = 노드타입;
            return node;
        }
        #region 단순 속성
    
        /// <summary>
        /// EntityKeyProperty=true makes 아이디 the entity key that identifies this Node inside an
        /// ObjectContext. Entity Framework rejects changes to a key property once the entity is
        /// attached and tracked.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 아이디
        {
            get
            {
                return _아이디;
            }
            set
            {
                // Only this setter compares before writing. Assigning the current key is a no-op
                // with no hooks or notifications. Every other scalar setter reports a change on
                // each assignment, even when the new value equals the old one.
                if (_아이디 != value)
                {
                    // The calls run in a fixed order around the field write: Changing hook,
                    // ReportPropertyChanging, store, ReportPropertyChanged, Changed hook. The
                    // Changing calls therefore see the old field value, and the Changed calls see
                    // the new one.
                    On아이디Changing(value);
                    ReportPropertyChanging("아이디");
                    _아이디 = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("아이디");
                    On아이디Changed();
                }
            }
        }
        private global::System.Int64 _아이디;
        /// <summary>
        /// Partial method declarations. If no other part of the class implements them, calls to
        /// them do nothing and their arguments are not evaluated, so the setters do no extra work.
        /// </summary>
        partial void On아이디Changing(global::System.Int64 value);
        partial void On아이디Changed();
    
        /// <summary>
        /// IsNullable=false on this attribute and the false passed to SetValidValue below both make
        /// null an invalid 타이틀. An empty string is still accepted.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String 타이틀
        {
            get
            {
                return _타이틀;
            }
            set
            {
                On타이틀Changing(value);
                ReportPropertyChanging("타이틀");
                // SetValidValue with false throws a ConstraintException for null before the
                // assignment happens, so _타이틀 keeps its previous value.
                _타이틀 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("타이틀");
                On타이틀Changed();
            }
        }
        private global::System.String _타이틀;
        partial void On타이틀Changing(global::System.String value);
        partial void On타이틀Changed();
    
        /// <summary>
        /// Same rules as 타이틀: it is required and not a key, null is refused by SetValidValue, and
        /// an empty string passes.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String 노드타입
        {
            get
            {
                return _노드타입;
            }
            set
            {
                On노드타입Changing(value);
                ReportPropertyChanging("노드타입");
                // A null 노드타입 throws here, which is also why CreateNode fails when it is passed
                // null for this argument.
                _노드타입 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("노드타입");
                On노드타입Changed();
            }
        }
        private global::System.String _노드타입;
        partial void On노드타입Changing(global::System.String value);
        partial void On노드타입Changed();
    
        /// <summary>
        /// IsNullable=true pairs with SetValidValue(value, true) below, so 주소 accepts null and a
        /// null assignment clears the stored text.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String 주소
        {
            get
            {
                return _주소;
            }
            set
            {
                On주소Changing(value);
                ReportPropertyChanging("주소");
                // Passing true allows null, so SetValidValue hands the value back unchanged for
                // both null and non-null strings.
                _주소 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("주소");
                On주소Changed();
            }
        }
        private global::System.String _주소;
        partial void On주소Changing(global::System.String value);
        partial void On주소Changed();
    
        /// <summary>
        /// Nullable flag with three states: true, false, and null for no stored value. The setter
        /// accepts all three, and null is reported as a change like any other value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Boolean> 입력여부
        {
            get
            {
                return _입력여부;
            }
            set
            {
                On입력여부Changing(value);
                ReportPropertyChanging("입력여부");
                // The Nullable overload of SetValidValue returns its argument, so the assigned
                // state is stored as is.
                _입력여부 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("입력여부");
                On입력여부Changed();
            }
        }
        private Nullable<global::System.Boolean> _입력여부;
        partial void On입력여부Changing(Nullable<global::System.Boolean> value);
        partial void On입력여부Changed();
    
        /// <summary>
        /// Same three-state handling as 입력여부. It starts as null until the setter runs or the entity
        /// is materialized with a value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Boolean> 완료여부
        {
            get
            {
                return _완료여부;
            }
            set
            {
                On완료여부Changing(value);
                ReportPropertyChanging("완료여부");
                _완료여부 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("완료여부");
                On완료여부Changed();
            }
        }
        private Nullable<global::System.Boolean> _완료여부;
        partial void On완료여부Changing(Nullable<global::System.Boolean> value);
        partial void On완료여부Changed();
    
        /// <summary>
        /// Nullable Int64 with no range check. Zero, negative numbers and null are all stored and
        /// reported as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> 프로젝트아이디
        {
            get
            {
                return _프로젝트아이디;
            }
            set
            {
                On프로젝트아이디Changing(value);
                ReportPropertyChanging("프로젝트아이디");
                _프로젝트아이디 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("프로젝트아이디");
                On프로젝트아이디Changed();
            }
        }
        private Nullable<global::System.Int64> _프로젝트아이디;
        partial void On프로젝트아이디Changing(Nullable<global::System.Int64> value);
        partial void On프로젝트아이디Changed();
    
        /// <summary>
        /// Nullable Int64 handled like 프로젝트아이디. Null is a valid value and is stored and reported
        /// like any other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> 부모아이디
        {
            get
            {
                return _부모아이디;
            }
            set
            {
                On부모아이디Changing(value);
                ReportPropertyChanging("부모아이디");
                _부모아이디 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("부모아이디");
                On부모아이디Changed();
            }
        }
        private Nullable<global::System.Int64> _부모아이디;
        partial void On부모아이디Changing(Nullable<global::System.Int64> value);
        partial void On부모아이디Changed();
    
        /// <summary>
        /// Third nullable flag, with the same no-guard setter as 입력여부 and 완료여부.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Boolean> 간이여부
        {
            get
            {
                return _간이여부;
            }
            set
            {
                On간이여부Changing(value);
                ReportPropertyChanging("간이여부");
                _간이여부 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("간이여부");
                On간이여부Changed();
            }
        }
        private Nullable<global::System.Boolean> _간이여부;
        partial void On간이여부Changing(Nullable<global::System.Boolean> value);
        partial void On간이여부Changed();
        #endregion
        #region 탐색 속성
    
        /// <summary>
        /// XmlIgnore and SoapIgnore stop XmlSerializer and SOAP formatting from walking into
        /// related entities. DataMember keeps them in data contract serialization, where
        /// IsReference=true on the class writes shared or cyclic references only once.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_AbnormalEquipmentList_0", "AbnormalEquipmentList")]
        public EntityCollection<AbnormalEquipmentList> AbnormalEquipmentLists
        {
            get
            {
                // Returns the RelationshipManager's collection for association
                // FK_AbnormalEquipmentList_0 at role AbnormalEquipmentList. It holds only rows
                // that have been loaded or added, so an empty collection does not mean none exist
                // in the store.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AbnormalEquipmentList>("OriginalDBModel.FK_AbnormalEquipmentList_0", "AbnormalEquipmentList");
            }
            set
            {
                // A null assignment is ignored. A non-null collection is passed to
                // InitializeRelatedCollection to serve as this Node's end of the association. The
                // same get and set rules hold for every collection property below.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AbnormalEquipmentList>("OriginalDBModel.FK_AbnormalEquipmentList_0", "AbnormalEquipmentList", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_ExplosionProofList_0", "ExplosionProofList")]
        public EntityCollection<ExplosionProofList> ExplosionProofLists
        {
            get
            {
                // Collection end of FK_ExplosionProofList_0 at role ExplosionProofList. Like the
                // other collections, it is empty until rows are loaded or added.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExplosionProofList>("OriginalDBModel.FK_ExplosionProofList_0", "ExplosionProofList");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExplosionProofList>("OriginalDBModel.FK_ExplosionProofList_0", "ExplosionProofList", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_FixedDetectorList_0", "FixedDetectorList")]
        public EntityCollection<FixedDetectorList> FixedDetectorLists
        {
            get
            {
                // Collection end of FK_FixedDetectorList_0 at role FixedDetectorList.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FixedDetectorList>("OriginalDBModel.FK_FixedDetectorList_0", "FixedDetectorList");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FixedDetectorList>("OriginalDBModel.FK_FixedDetectorList_0", "FixedDetectorList", value);
                }
            }
        }
    
        /// <summary>
        /// Single-valued end of FK_Inhabitants_0 at role Inhabitants. Inhabitant reads or writes
        /// the reference's Value, while InhabitantReference exposes the EntityReference itself for
        /// calls such as Load or checks such as IsLoaded.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_Inhabitants_0", "Inhabitants")]
        public Inhabitant Inhabitant
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inhabitant>("OriginalDBModel.FK_Inhabitants_0", "Inhabitants").Value;
            }
            // Assigning Value changes the relationship in the state manager, relating the given
            // Inhabitant to this Node. Assigning null removes the relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inhabitant>("OriginalDBModel.FK_Inhabitants_0", "Inhabitants").Value = value;
            }
        }
        /// <summary>
        /// Inhabitants에 대한 탐색 속성에서 참조를 가져오려면 이 속성을 사용합니다. 관련 개체를 즉시 로드하지 않는 한 이 속성은 null이 됩니다. 관련 개체를 즉시 로드하려면 API 결과에 대한 ObjectQuery 경로 매개 변수로 'Nodes'를 Include(string) 메서드에 전달할 수 있습니다. Include를 참조하십시오. 관련 개체를 명시적으로 로드하려면 LoadProperty(String) 메서드를 사용할 수 있습니다.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Inhabitant> InhabitantReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inhabitant>("OriginalDBModel.FK_Inhabitants_0", "Inhabitants");
            }
            set
            {
                // As with the collection setters, null is ignored. Otherwise the supplied
                // EntityReference is installed as this Node's end of FK_Inhabitants_0.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Inhabitant>("OriginalDBModel.FK_Inhabitants_0", "Inhabitants", value);
                }
            }
        }
    
        /// <summary>
        /// Children and Parent are the two ends of FK_Nodes_0. A Node's Children are the Nodes
        /// whose Parent is that Node; Children uses role Nodes1 and Parent uses role Nodes.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_Nodes_0", "Nodes1")]
        public EntityCollection<Node> Children
        {
            get
            {
                // Holds only the child Nodes that have been loaded or attached. Walking a tree
                // through Children sees only those rows, not every descendant in the store.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Node>("OriginalDBModel.FK_Nodes_0", "Nodes1");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Node>("OriginalDBModel.FK_Nodes_0", "Nodes1", value);
                }
            }
        }
    
        /// <summary>
        /// Parent reads as null both for a root Node and for a Node whose parent has not been
        /// loaded. Check ParentReference.IsLoaded to tell the two cases apart.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_Nodes_0", "Nodes")]
        public Node Parent
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_Nodes_0", "Nodes").Value;
            }
            // Assigning Parent relates this Node to the new parent through FK_Nodes_0. When both
            // Nodes are tracked by the same context, Entity Framework fixes up the old and new
            // parents' Children collections.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_Nodes_0", "Nodes").Value = value;
            }
        }
        /// <summary>
        /// Nodes에 대한 탐색 속성에서 참조를 가져오려면 이 속성을 사용합니다. 관련 개체를 즉시 로드하지 않는 한 이 속성은 null이 됩니다. 관련 개체를 즉시 로드하려면 API 결과에 대한 ObjectQuery 경로 매개 변수로 'Nodes'를 Include(string) 메서드에 전달할 수 있습니다. Include를 참조하십시오. 관련 개체를 명시적으로 로드하려면 LoadProperty(String) 메서드를 사용할 수 있습니다.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Node> ParentReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_Nodes_0", "Nodes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Node>("OriginalDBModel.FK_Nodes_0", "Nodes", value);
                }
            }
        }
    
        /// <summary>
        /// ProjectInfo goes through FK_Nodes_1, while Project further down goes through
        /// FK_Projects_0. They are separate relationships, can name different Project rows, and
        /// neither setter updates the other.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_Nodes_1", "Projects")]
        public Project ProjectInfo
        {
            get
            {
                // Returns null when no Project is related through FK_Nodes_1 or the reference has
                // not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("OriginalDBModel.FK_Nodes_1", "Projects").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("OriginalDBModel.FK_Nodes_1", "Projects").Value = value;
            }
        }
        /// <summary>
        /// Projects에 대한 탐색 속성에서 참조를 가져오려면 이 속성을 사용합니다. 관련 개체를 즉시 로드하지 않는 한 이 속성은 null이 됩니다. 관련 개체를 즉시 로드하려면 API 결과에 대한 ObjectQuery 경로 매개 변수로 'Nodes'를 Include(string) 메서드에 전달할 수 있습니다. Include를 참조하십시오. 관련 개체를 명시적으로 로드하려면 LoadProperty(String) 메서드를 사용할 수 있습니다.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Project> ProjectInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("OriginalDBModel.FK_Nodes_1", "Projects");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Project>("OriginalDBModel.FK_Nodes_1", "Projects", value);
                }
            }
        }
    
        /// <summary>
        /// Nodes11 and Node2 are the two ends of a second self-association, FK_Nodes_2. It uses the
        /// same role names as Children and Parent but is a separate link from the Parent/Children
        /// tree.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_Nodes_2", "Nodes1")]
        public EntityCollection<Node> Nodes11
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Node>("OriginalDBModel.FK_Nodes_2", "Nodes1");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Node>("OriginalDBModel.FK_Nodes_2", "Nodes1", value);
                }
            }
        }
    
        /// <summary>
        /// Single Node at role Nodes of FK_Nodes_2. It reads as null when none is related or the
        /// reference is not loaded, and assigning it changes only FK_Nodes_2, never Parent.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_Nodes_2", "Nodes")]
        public Node Node2
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_Nodes_2", "Nodes").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_Nodes_2", "Nodes").Value = value;
            }
        }
        /// <summary>
        /// Nodes에 대한 탐색 속성에서 참조를 가져오려면 이 속성을 사용합니다. 관련 개체를 즉시 로드하지 않는 한 이 속성은 null이 됩니다. 관련 개체를 즉시 로드하려면 API 결과에 대한 ObjectQuery 경로 매개 변수로 'Nodes'를 Include(string) 메서드에 전달할 수 있습니다. Include를 참조하십시오. 관련 개체를 명시적으로 로드하려면 LoadProperty(String) 메서드를 사용할 수 있습니다.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Node> Node2Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Node>("OriginalDBModel.FK_Nodes_2", "Nodes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Node>("OriginalDBModel.FK_Nodes_2", "Nodes", value);
                }
            }
        }
    
        /// <summary>
        /// Collection end of FK_PipeList_0 at role PipeList, with the same empty-until-loaded
        /// getter and null-ignoring setter as AbnormalEquipmentLists.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_PipeList_0", "PipeList")]
        public EntityCollection<PipeList> PipeLists
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PipeList>("OriginalDBModel.FK_PipeList_0", "PipeList");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PipeList>("OriginalDBModel.FK_PipeList_0", "PipeList", value);
                }
            }
        }
    
        /// <summary>
        /// Collection end of FK_PreventEquipmentList_0 at role PreventEquipmentList.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_PreventEquipmentList_0", "PreventEquipmentList")]
        public EntityCollection<PreventEquipmentList> PreventEquipmentLists
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PreventEquipmentList>("OriginalDBModel.FK_PreventEquipmentList_0", "PreventEquipmentList");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PreventEquipmentList>("OriginalDBModel.FK_PreventEquipmentList_0", "PreventEquipmentList", value);
                }
            }
        }
    
        /// <summary>
        /// Single-valued end of FK_ProcessInfos_0 at role ProcessInfos. Reading ProcessInfo gives
        /// null until the related row is loaded, and assigning null removes the relationship.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_ProcessInfos_0", "ProcessInfos")]
        public ProcessInfo ProcessInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProcessInfo>("OriginalDBModel.FK_ProcessInfos_0", "ProcessInfos").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProcessInfo>("OriginalDBModel.FK_ProcessInfos_0", "ProcessInfos").Value = value;
            }
        }
        /// <summary>
        /// ProcessInfos에 대한 탐색 속성에서 참조를 가져오려면 이 속성을 사용합니다. 관련 개체를 즉시 로드하지 않는 한 이 속성은 null이 됩니다. 관련 개체를 즉시 로드하려면 API 결과에 대한 ObjectQuery 경로 매개 변수로 'Nodes'를 Include(string) 메서드에 전달할 수 있습니다. Include를 참조하십시오. 관련 개체를 명시적으로 로드하려면 LoadProperty(String) 메서드를 사용할 수 있습니다.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ProcessInfo> ProcessInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProcessInfo>("OriginalDBModel.FK_ProcessInfos_0", "ProcessInfos");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProcessInfo>("OriginalDBModel.FK_ProcessInfos_0", "ProcessInfos", value);
                }
            }
        }
    
        /// <summary>
        /// Second relationship to Project, through FK_Projects_0. It is independent of ProjectInfo,
        /// so code that needs "the" project of a Node must choose one of the two deliberately.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_Projects_0", "Projects")]
        public Project Project
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("OriginalDBModel.FK_Projects_0", "Projects").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("OriginalDBModel.FK_Projects_0", "Projects").Value = value;
            }
        }
        /// <summary>
        /// Projects에 대한 탐색 속성에서 참조를 가져오려면 이 속성을 사용합니다. 관련 개체를 즉시 로드하지 않는 한 이 속성은 null이 됩니다. 관련 개체를 즉시 로드하려면 API 결과에 대한 ObjectQuery 경로 매개 변수로 'Nodes'를 Include(string) 메서드에 전달할 수 있습니다. Include를 참조하십시오. 관련 개체를 명시적으로 로드하려면 LoadProperty(String) 메서드를 사용할 수 있습니다.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Project> ProjectReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("OriginalDBModel.FK_Projects_0", "Projects");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Project>("OriginalDBModel.FK_Projects_0", "Projects", value);
                }
            }
        }
    
        /// <summary>
        /// Collection end of FK_ROTList_0 at role ROTList.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_ROTList_0", "ROTList")]
        public EntityCollection<ROTList> ROTLists
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ROTList>("OriginalDBModel.FK_ROTList_0", "ROTList");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ROTList>("OriginalDBModel.FK_ROTList_0", "ROTList", value);
                }
            }
        }
    
        /// <summary>
        /// Collection end of FK_SafetyValveList_0 at role SafetyValveList.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_SafetyValveList_0", "SafetyValveList")]
        public EntityCollection<SafetyValveList> SafetyValveLists
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SafetyValveList>("OriginalDBModel.FK_SafetyValveList_0", "SafetyValveList");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SafetyValveList>("OriginalDBModel.FK_SafetyValveList_0", "SafetyValveList", value);
                }
            }
        }
    
        /// <summary>
        /// Collection end of FK_Weathers_0 at role Weathers, typed as Weather entities.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_Weathers_0", "Weathers")]
        public EntityCollection<Weather> Weathers
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Weather>("OriginalDBModel.FK_Weathers_0", "Weathers");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Weather>("OriginalDBModel.FK_Weathers_0", "Weathers", value);
                }
            }
        }
    
        /// <summary>
        /// Collection end of FK_ETCEquipmentList_0 at role ETCEquipmentList.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_ETCEquipmentList_0", "ETCEquipmentList")]
        public EntityCollection<ETCEquipmentList> ETCEquipmentLists
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ETCEquipmentList>("OriginalDBModel.FK_ETCEquipmentList_0", "ETCEquipmentList");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ETCEquipmentList>("OriginalDBModel.FK_ETCEquipmentList_0", "ETCEquipmentList", value);
                }
            }
        }
    
        /// <summary>
        /// Collection end of FK_ProtectTargets_0. Its role name is singular (ProtectTarget), which
        /// must match the model when the role string is edited.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_ProtectTargets_0", "ProtectTarget")]
        public EntityCollection<ProtectTarget> ProtectTargets
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProtectTarget>("OriginalDBModel.FK_ProtectTargets_0", "ProtectTarget");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProtectTarget>("OriginalDBModel.FK_ProtectTargets_0", "ProtectTarget", value);
                }
            }
        }
    
        /// <summary>
        /// Collection end of FK_EvaluationFacilities_1 at role EvaluationFacility. Both the
        /// association name and the role string must match the model exactly, or
        /// RelationshipManager cannot resolve them.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_EvaluationFacilities_1", "EvaluationFacility")]
        public EntityCollection<EvaluationFacility> EvaluationFacilities
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EvaluationFacility>("OriginalDBModel.FK_EvaluationFacilities_1", "EvaluationFacility");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EvaluationFacility>("OriginalDBModel.FK_EvaluationFacilities_1", "EvaluationFacility", value);
                }
            }
        }
    
        /// <summary>
        /// Collection end of FK_Drawings_0 at role Drawing.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_Drawings_0", "Drawing")]
        public EntityCollection<Drawing> Drawings
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Drawing>("OriginalDBModel.FK_Drawings_0", "Drawing");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Drawing>("OriginalDBModel.FK_Drawings_0", "Drawing", value);
                }
            }
        }
    
        /// <summary>
        /// Single-valued end of FK_BasicInfos_0 at role BasicInfo. Read and write follow the same
        /// rules as Inhabitant and ProcessInfo.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_BasicInfos_0", "BasicInfo")]
        public BasicInfo BasicInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BasicInfo>("OriginalDBModel.FK_BasicInfos_0", "BasicInfo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BasicInfo>("OriginalDBModel.FK_BasicInfos_0", "BasicInfo").Value = value;
            }
        }
        /// <summary>
        /// BasicInfo에 대한 탐색 속성에서 참조를 가져오려면 이 속성을 사용합니다. 관련 개체를 즉시 로드하지 않는 한 이 속성은 null이 됩니다. 관련 개체를 즉시 로드하려면 API 결과에 대한 ObjectQuery 경로 매개 변수로 'Nodes'를 Include(string) 메서드에 전달할 수 있습니다. Include를 참조하십시오. 관련 개체를 명시적으로 로드하려면 LoadProperty(String) 메서드를 사용할 수 있습니다.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BasicInfo> BasicInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BasicInfo>("OriginalDBModel.FK_BasicInfos_0", "BasicInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BasicInfo>("OriginalDBModel.FK_BasicInfos_0", "BasicInfo", value);
                }
            }
        }
    
        /// <summary>
        /// Collection end of FK_FacilityList_1 at role FacilityList.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_FacilityList_1", "FacilityList")]
        public EntityCollection<FacilityList> FacilityLists
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FacilityList>("OriginalDBModel.FK_FacilityList_1", "FacilityList");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FacilityList>("OriginalDBModel.FK_FacilityList_1", "FacilityList", value);
                }
            }
        }
    
        /// <summary>
        /// Collection end of FK_MaterialList_1 at role MaterialList. This is the last navigation
        /// property, and it follows the same null-ignoring setter rule as the others.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_MaterialList_1", "MaterialList")]
        public EntityCollection<MaterialList> MaterialLists
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MaterialList>("OriginalDBModel.FK_MaterialList_1", "MaterialList");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MaterialList>("OriginalDBModel.FK_MaterialList_1", "MaterialList", value);
                }
            }
        }

        #endregion

    }
}
