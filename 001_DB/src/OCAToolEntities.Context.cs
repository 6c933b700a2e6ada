/*
 * Gives the program one unit of work over the database. A context instance connects through a
 * named connection string or a supplied connection, and it exposes one lazily created, cached
 * query set per entity set. It adds new entities by entity set name and can discard pending edits
 * by reloading tracked entities from the store. All three constructors turn on lazy loading, so
 * navigation properties fetch related rows on first access while the context is alive. Entities
 * added or edited through an instance reach the database only when SaveChanges is called on that
 * same instance.
 */
using System.Data;
using System.Data.Objects;
using System.Data.EntityClient;
using System.Linq;

namespace DB
{
    /// <summary>
    /// Each instance holds its own change tracker and its own cached object sets. Entities loaded
    /// or added here stay tied to this instance until they are detached or the context is disposed,
    /// and an entity attached here cannot be added to a second context.
    /// </summary>
    public class OCAToolEntities : ObjectContext
    {
        /// <summary>
        /// Looks up the connection string named OCAToolEntities in the application configuration.
        /// The second argument is the entity container name against which every entity set name
        /// below is resolved.
        /// </summary>
        public OCAToolEntities()
            : base("name=OCAToolEntities", "OCAToolEntities")
        {
            // Without this setting, navigation properties stay empty until they are loaded
            // explicitly. With it, reading a navigation property on an attached entity issues a
            // query, which needs the context to still be open.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Takes a full entity connection string instead of a configuration name. The container
        /// name stays the same, so the model metadata named in that string must define the same
        /// entity sets.
        /// </summary>
        public OCAToolEntities(string connectionString)
            : base(connectionString, "OCAToolEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Uses an EntityConnection that the caller has already built. Lazy loading is set here as
        /// in the other two constructors, so behaviour does not depend on which constructor was
        /// used.
        /// </summary>
        public OCAToolEntities(EntityConnection connection)
            : base(connection, "OCAToolEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Every set property follows one pattern: the first read calls CreateObjectSet with the
        /// entity set name and caches the result in the backing field, so later reads on this
        /// context return the same ObjectSet. Nothing is queried at this point; LINQ over the set
        /// runs against the database only when it is enumerated.
        /// </summary>
        public ObjectSet<AbnormalEquipmentList> AbnormalEquipmentLists
        {
            get
            {
                // The null check is the only guard. CreateObjectSet throws if the name is not an
                // entity set of the container for the given type, so a wrong string fails on first
                // access rather than at construction.
                if ((_AbnormalEquipmentLists == null))
                {
                    // CreateObjectSet binds the set to this context, so entities returned by its
                    // queries are tracked here and are affected by SaveChanges or RejectChanges on
                    // this instance.
                    _AbnormalEquipmentLists = this.CreateObjectSet<AbnormalEquipmentList>("AbnormalEquipmentLists");
                }
                return _AbnormalEquipmentLists;
            }
        }
        /// <summary>
        /// Backing cache for AbnormalEquipmentLists, which is null until the first read and never
        /// reset afterwards.
        /// </summary>
        private ObjectSet<AbnormalEquipmentList> _AbnormalEquipmentLists;
    
        public ObjectSet<AccidentMaterial> AccidentMaterials
        {
            get
            {
                if ((_AccidentMaterials == null))
                {
                    // The string is the entity set name, not the type name: AccidentMaterial
                    // entities live in "AccidentMaterials", and AddToAccidentMaterials below must
                    // use the same string.
                    _AccidentMaterials = this.CreateObjectSet<AccidentMaterial>("AccidentMaterials");
                }
                // Returning the cached set does not carry filters from one query to the next,
                // because each LINQ expression over an IQueryable builds a new query.
                return _AccidentMaterials;
            }
        }
        private ObjectSet<AccidentMaterial> _AccidentMaterials;
    
        public ObjectSet<ChargeStrength> ChargeStrengths
        {
            get
            {
                if ((_ChargeStrengths == null))
                {
                    // The set is cached per context, so a second OCAToolEntities instance creates
                    // its own ChargeStrengths set and tracks its own copies of the same rows.
                    // Edits made in one instance are not seen by the other until it reloads them.
                    _ChargeStrengths = this.CreateObjectSet<ChargeStrength>("ChargeStrengths");
                }
                return _ChargeStrengths;
            }
        }
        private ObjectSet<ChargeStrength> _ChargeStrengths;
    
        public ObjectSet<Company> Companies
        {
            get
            {
                if ((_Companies == null))
                {
                    // Plural set names are spelled out exactly; for example, Company maps to
                    // "Companies". Renaming a set requires changing this property, this string and
                    // the AddToCompanies string together.
                    _Companies = this.CreateObjectSet<Company>("Companies");
                }
                return _Companies;
            }
        }
        private ObjectSet<Company> _Companies;
    
        public ObjectSet<CompositionMaterial> CompositionMaterials
        {
            get
            {
                if ((_CompositionMaterials == null))
                {
                    _CompositionMaterials = this.CreateObjectSet<CompositionMaterial>("CompositionMaterials");
                }
                return _CompositionMaterials;
            }
        }
        private ObjectSet<CompositionMaterial> _CompositionMaterials;
    
        public ObjectSet<DIPPR> DIPPRs
        {
            get
            {
                if ((_DIPPRs == null))
                {
                    _DIPPRs = this.CreateObjectSet<DIPPR>("DIPPRs");
                }
                return _DIPPRs;
            }
        }
        private ObjectSet<DIPPR> _DIPPRs;
    
        public ObjectSet<ExplosionProofList> ExplosionProofLists
        {
            get
            {
                if ((_ExplosionProofLists == null))
                {
                    _ExplosionProofLists = this.CreateObjectSet<ExplosionProofList>("ExplosionProofLists");
                }
                return _ExplosionProofLists;
            }
        }
        private ObjectSet<ExplosionProofList> _ExplosionProofLists;
    
        public ObjectSet<FacilityModel> FacilityModels
        {
            get
            {
                if ((_FacilityModels == null))
                {
                    _FacilityModels = this.CreateObjectSet<FacilityModel>("FacilityModels");
                }
                return _FacilityModels;
            }
        }
        private ObjectSet<FacilityModel> _FacilityModels;
    
        public ObjectSet<FailureGroup> FailureGroups
        {
            get
            {
                if ((_FailureGroups == null))
                {
                    _FailureGroups = this.CreateObjectSet<FailureGroup>("FailureGroups");
                }
                return _FailureGroups;
            }
        }
        private ObjectSet<FailureGroup> _FailureGroups;
    
        public ObjectSet<Failure> Failures
        {
            get
            {
                if ((_Failures == null))
                {
                    _Failures = this.CreateObjectSet<Failure>("Failures");
                }
                return _Failures;
            }
        }
        private ObjectSet<Failure> _Failures;
    
        public ObjectSet<FixedDetectorList> FixedDetectorLists
        {
            get
            {
                if ((_FixedDetectorLists == null))
                {
                    _FixedDetectorLists = this.CreateObjectSet<FixedDetectorList>("FixedDetectorLists");
                }
                return _FixedDetectorLists;
            }
        }
        private ObjectSet<FixedDetectorList> _FixedDetectorLists;
    
        public ObjectSet<FixEquipmentList> FixEquipmentLists
        {
            get
            {
                if ((_FixEquipmentLists == null))
                {
                    _FixEquipmentLists = this.CreateObjectSet<FixEquipmentList>("FixEquipmentLists");
                }
                return _FixEquipmentLists;
            }
        }
        private ObjectSet<FixEquipmentList> _FixEquipmentLists;
    
        public ObjectSet<HCSInfoImage> HCSInfoImages
        {
            get
            {
                if ((_HCSInfoImages == null))
                {
                    _HCSInfoImages = this.CreateObjectSet<HCSInfoImage>("HCSInfoImages");
                }
                return _HCSInfoImages;
            }
        }
        private ObjectSet<HCSInfoImage> _HCSInfoImages;
    
        public ObjectSet<HCSInfo> HCSInfos
        {
            get
            {
                if ((_HCSInfos == null))
                {
                    _HCSInfos = this.CreateObjectSet<HCSInfo>("HCSInfos");
                }
                return _HCSInfos;
            }
        }
        private ObjectSet<HCSInfo> _HCSInfos;
    
        public ObjectSet<Inhabitant> Inhabitants
        {
            get
            {
                // Queries through this set use the default merge option. Entities that this
                // context already tracks therefore keep their current, possibly edited, values
                // when the same rows are read again.
                if ((_Inhabitants == null))
                {
                    _Inhabitants = this.CreateObjectSet<Inhabitant>("Inhabitants");
                }
                return _Inhabitants;
            }
        }
        private ObjectSet<Inhabitant> _Inhabitants;
    
        public ObjectSet<Node> Nodes
        {
            get
            {
                if ((_Nodes == null))
                {
                    _Nodes = this.CreateObjectSet<Node>("Nodes");
                }
                return _Nodes;
            }
        }
        private ObjectSet<Node> _Nodes;
    
        public ObjectSet<PipeList> PipeLists
        {
            get
            {
                if ((_PipeLists == null))
                {
                    _PipeLists = this.CreateObjectSet<PipeList>("PipeLists");
                }
                return _PipeLists;
            }
        }
        private ObjectSet<PipeList> _PipeLists;
    
        public ObjectSet<PreventEquipmentList> PreventEquipmentLists
        {
            get
            {
                if ((_PreventEquipmentLists == null))
                {
                    _PreventEquipmentLists = this.CreateObjectSet<PreventEquipmentList>("PreventEquipmentLists");
                }
                return _PreventEquipmentLists;
            }
        }
        private ObjectSet<PreventEquipmentList> _PreventEquipmentLists;
    
        public ObjectSet<ProcessInfo> ProcessInfos
        {
            get
            {
                if ((_ProcessInfos == null))
                {
                    _ProcessInfos = this.CreateObjectSet<ProcessInfo>("ProcessInfos");
                }
                return _ProcessInfos;
            }
        }
        private ObjectSet<ProcessInfo> _ProcessInfos;
    
        public ObjectSet<Project> Projects
        {
            get
            {
                if ((_Projects == null))
                {
                    _Projects = this.CreateObjectSet<Project>("Projects");
                }
                return _Projects;
            }
        }
        private ObjectSet<Project> _Projects;
    
        public ObjectSet<ReportAnswer> ReportAnswers
        {
            get
            {
                if ((_ReportAnswers == null))
                {
                    _ReportAnswers = this.CreateObjectSet<ReportAnswer>("ReportAnswers");
                }
                return _ReportAnswers;
            }
        }
        private ObjectSet<ReportAnswer> _ReportAnswers;
    
        public ObjectSet<ReportCompleteMessage> ReportCompleteMessages
        {
            get
            {
                if ((_ReportCompleteMessages == null))
                {
                    _ReportCompleteMessages = this.CreateObjectSet<ReportCompleteMessage>("ReportCompleteMessages");
                }
                return _ReportCompleteMessages;
            }
        }
        private ObjectSet<ReportCompleteMessage> _ReportCompleteMessages;
    
        public ObjectSet<ReportQuestion> ReportQuestions
        {
            get
            {
                if ((_ReportQuestions == null))
                {
                    _ReportQuestions = this.CreateObjectSet<ReportQuestion>("ReportQuestions");
                }
                return _ReportQuestions;
            }
        }
        private ObjectSet<ReportQuestion> _ReportQuestions;
    
        public ObjectSet<ReportResult> ReportResults
        {
            get
            {
                if ((_ReportResults == null))
                {
                    _ReportResults = this.CreateObjectSet<ReportResult>("ReportResults");
                }
                return _ReportResults;
            }
        }
        private ObjectSet<ReportResult> _ReportResults;
    
        public ObjectSet<Report> Reports
        {
            get
            {
                // Entities read through this set are also reloaded by RejectChanges, because that
                // method covers every Unchanged entry and not only modified ones.
                if ((_Reports == null))
                {
                    _Reports = this.CreateObjectSet<Report>("Reports");
                }
                return _Reports;
            }
        }
        private ObjectSet<Report> _Reports;
    
        public ObjectSet<ROTList> ROTLists
        {
            get
            {
                if ((_ROTLists == null))
                {
                    _ROTLists = this.CreateObjectSet<ROTList>("ROTLists");
                }
                return _ROTLists;
            }
        }
        private ObjectSet<ROTList> _ROTLists;
    
        public ObjectSet<SafetyValue> SafetyValues
        {
            get
            {
                if ((_SafetyValues == null))
                {
                    _SafetyValues = this.CreateObjectSet<SafetyValue>("SafetyValues");
                }
                return _SafetyValues;
            }
        }
        private ObjectSet<SafetyValue> _SafetyValues;
    
        public ObjectSet<SafetyValveList> SafetyValveLists
        {
            get
            {
                if ((_SafetyValveLists == null))
                {
                    _SafetyValveLists = this.CreateObjectSet<SafetyValveList>("SafetyValveLists");
                }
                return _SafetyValveLists;
            }
        }
        private ObjectSet<SafetyValveList> _SafetyValveLists;
    
        public ObjectSet<Scenario> Scenarios
        {
            get
            {
                if ((_Scenarios == null))
                {
                    _Scenarios = this.CreateObjectSet<Scenario>("Scenarios");
                }
                return _Scenarios;
            }
        }
        private ObjectSet<Scenario> _Scenarios;
    
        public ObjectSet<UserMaterial> UserMaterials
        {
            get
            {
                if ((_UserMaterials == null))
                {
                    _UserMaterials = this.CreateObjectSet<UserMaterial>("UserMaterials");
                }
                return _UserMaterials;
            }
        }
        private ObjectSet<UserMaterial> _UserMaterials;
    
        public ObjectSet<Weather> Weathers
        {
            get
            {
                if ((_Weathers == null))
                {
                    _Weathers = this.CreateObjectSet<Weather>("Weathers");
                }
                return _Weathers;
            }
        }
        private ObjectSet<Weather> _Weathers;
    
        public ObjectSet<ETCEquipmentList> ETCEquipmentLists
        {
            get
            {
                if ((_ETCEquipmentLists == null))
                {
                    _ETCEquipmentLists = this.CreateObjectSet<ETCEquipmentList>("ETCEquipmentLists");
                }
                return _ETCEquipmentLists;
            }
        }
        private ObjectSet<ETCEquipmentList> _ETCEquipmentLists;
    
        public ObjectSet<LanrinoSolution> LanrinoSolutions
        {
            get
            {
                if ((_LanrinoSolutions == null))
                {
                    _LanrinoSolutions = this.CreateObjectSet<LanrinoSolution>("LanrinoSolutions");
                }
                return _LanrinoSolutions;
            }
        }
        private ObjectSet<LanrinoSolution> _LanrinoSolutions;
    
        public ObjectSet<ProtectTarget> ProtectTargets
        {
            get
            {
                if ((_ProtectTargets == null))
                {
                    _ProtectTargets = this.CreateObjectSet<ProtectTarget>("ProtectTargets");
                }
                return _ProtectTargets;
            }
        }
        private ObjectSet<ProtectTarget> _ProtectTargets;
    
        public ObjectSet<EvaluationFacility> EvaluationFacilities
        {
            get
            {
                if ((_EvaluationFacilities == null))
                {
                    // Follows the same "ies" plural as Companies, and DrawingFacilities,
                    // Frequencies and FailureSafeties below follow it as well.
                    _EvaluationFacilities = this.CreateObjectSet<EvaluationFacility>("EvaluationFacilities");
                }
                return _EvaluationFacilities;
            }
        }
        private ObjectSet<EvaluationFacility> _EvaluationFacilities;
    
        public ObjectSet<Drawing> Drawings
        {
            get
            {
                if ((_Drawings == null))
                {
                    _Drawings = this.CreateObjectSet<Drawing>("Drawings");
                }
                return _Drawings;
            }
        }
        private ObjectSet<Drawing> _Drawings;
    
        public ObjectSet<DrawingFacility> DrawingFacilities
        {
            get
            {
                if ((_DrawingFacilities == null))
                {
                    _DrawingFacilities = this.CreateObjectSet<DrawingFacility>("DrawingFacilities");
                }
                return _DrawingFacilities;
            }
        }
        private ObjectSet<DrawingFacility> _DrawingFacilities;
    
        public ObjectSet<Frequency> Frequencies
        {
            get
            {
                if ((_Frequencies == null))
                {
                    _Frequencies = this.CreateObjectSet<Frequency>("Frequencies");
                }
                return _Frequencies;
            }
        }
        private ObjectSet<Frequency> _Frequencies;
    
        public ObjectSet<FailureSafety> FailureSafeties
        {
            get
            {
                if ((_FailureSafeties == null))
                {
                    _FailureSafeties = this.CreateObjectSet<FailureSafety>("FailureSafeties");
                }
                return _FailureSafeties;
            }
        }
        private ObjectSet<FailureSafety> _FailureSafeties;
    
        public ObjectSet<ConsequenceCompare> ConsequenceCompares
        {
            get
            {
                if ((_ConsequenceCompares == null))
                {
                    _ConsequenceCompares = this.CreateObjectSet<ConsequenceCompare>("ConsequenceCompares");
                }
                return _ConsequenceCompares;
            }
        }
        private ObjectSet<ConsequenceCompare> _ConsequenceCompares;
    
        public ObjectSet<BasicInfo> BasicInfos
        {
            get
            {
                if ((_BasicInfos == null))
                {
                    _BasicInfos = this.CreateObjectSet<BasicInfo>("BasicInfos");
                }
                return _BasicInfos;
            }
        }
        private ObjectSet<BasicInfo> _BasicInfos;
    
        public ObjectSet<FacilityList> FacilityLists
        {
            get
            {
                if ((_FacilityLists == null))
                {
                    _FacilityLists = this.CreateObjectSet<FacilityList>("FacilityLists");
                }
                return _FacilityLists;
            }
        }
        private ObjectSet<FacilityList> _FacilityLists;
    
        public ObjectSet<MaterialList> MaterialLists
        {
            get
            {
                if ((_MaterialLists == null))
                {
                    _MaterialLists = this.CreateObjectSet<MaterialList>("MaterialLists");
                }
                return _MaterialLists;
            }
        }
        private ObjectSet<MaterialList> _MaterialLists;
    
        public ObjectSet<Material> Materials
        {
            get
            {
                if ((_Materials == null))
                {
                    // Materials and MaterialLists are distinct sets of distinct types. Each AddTo
                    // helper takes its own entity type, so an entity cannot be passed to the wrong
                    // helper without a compile error.
                    _Materials = this.CreateObjectSet<Material>("Materials");
                }
                return _Materials;
            }
        }
        private ObjectSet<Material> _Materials;
    

        /// <summary>
        /// Each AddTo method passes the matching entity set name to AddObject. AddObject puts the
        /// entity, and any untracked related entities reachable from it, into the Added state, and
        /// the insert happens on SaveChanges. A null argument, or an entity already tracked by
        /// another context, makes AddObject throw.
        /// </summary>
        public void AddToAbnormalEquipmentLists(AbnormalEquipmentList abnormalEquipmentList)
        {
            base.AddObject("AbnormalEquipmentLists", abnormalEquipmentList);
        }
    
        public void AddToAccidentMaterials(AccidentMaterial accidentMaterial)
        {
            // For example, two AccidentMaterial objects both built with 아이디 5 are each accepted
            // here, because added entities get temporary keys. The duplicate shows up only when
            // SaveChanges sends the inserts to the store.
            base.AddObject("AccidentMaterials", accidentMaterial);
        }
    
        public void AddToChargeStrengths(ChargeStrength chargeStrength)
        {
            base.AddObject("ChargeStrengths", chargeStrength);
        }
    
        public void AddToCompanies(Company company)
        {
            // The string must equal the one that Companies passes to CreateObjectSet, because
            // AddObject looks up the set by this name and throws if the container has no such set.
            base.AddObject("Companies", company);
        }
    
        public void AddToCompositionMaterials(CompositionMaterial compositionMaterial)
        {
            base.AddObject("CompositionMaterials", compositionMaterial);
        }
    
        public void AddToDIPPRs(DIPPR dIPPR)
        {
            base.AddObject("DIPPRs", dIPPR);
        }
    
        public void AddToExplosionProofLists(ExplosionProofList explosionProofList)
        {
            base.AddObject("ExplosionProofLists", explosionProofList);
        }
    
        public void AddToFacilityModels(FacilityModel facilityModel)
        {
            base.AddObject("FacilityModels", facilityModel);
        }
    
        public void AddToFailureGroups(FailureGroup failureGroup)
        {
            base.AddObject("FailureGroups", failureGroup);
        }
    
        public void AddToFailures(Failure failure)
        {
            base.AddObject("Failures", failure);
        }
    
        public void AddToFixedDetectorLists(FixedDetectorList fixedDetectorList)
        {
            base.AddObject("FixedDetectorLists", fixedDetectorList);
        }
    
        public void AddToFixEquipmentLists(FixEquipmentList fixEquipmentList)
        {
            base.AddObject("FixEquipmentLists", fixEquipmentList);
        }
    
        public void AddToHCSInfoImages(HCSInfoImage hCSInfoImage)
        {
            base.AddObject("HCSInfoImages", hCSInfoImage);
        }
    
        public void AddToHCSInfos(HCSInfo hCSInfo)
        {
            base.AddObject("HCSInfos", hCSInfo);
        }
    
        public void AddToInhabitants(Inhabitant inhabitant)
        {
            base.AddObject("Inhabitants", inhabitant);
        }
    
        public void AddToNodes(Node node)
        {
            base.AddObject("Nodes", node);
        }
    
        public void AddToPipeLists(PipeList pipeList)
        {
            base.AddObject("PipeLists", pipeList);
        }
    
        public void AddToPreventEquipmentLists(PreventEquipmentList preventEquipmentList)
        {
            base.AddObject("PreventEquipmentLists", preventEquipmentList);
        }
    
        public void AddToProcessInfos(ProcessInfo processInfo)
        {
            base.AddObject("ProcessInfos", processInfo);
        }
    
        public void AddToProjects(Project project)
        {
            base.AddObject("Projects", project);
        }
    
        public void AddToReportAnswers(ReportAnswer reportAnswer)
        {
            base.AddObject("ReportAnswers", reportAnswer);
        }
    
        public void AddToReportCompleteMessages(ReportCompleteMessage reportCompleteMessage)
        {
            base.AddObject("ReportCompleteMessages", reportCompleteMessage);
        }
    
        public void AddToReportQuestions(ReportQuestion reportQuestion)
        {
            base.AddObject("ReportQuestions", reportQuestion);
        }
    
        public void AddToReportResults(ReportResult reportResult)
        {
            base.AddObject("ReportResults", reportResult);
        }
    
        public void AddToReports(Report report)
        {
            // A query over Reports does not return the new entity until it is saved, because LINQ
            // queries read the database. Until then the entity is reachable only as an Added entry
            // in the ObjectStateManager.
            base.AddObject("Reports", report);
        }
    
        public void AddToROTLists(ROTList rOTList)
        {
            base.AddObject("ROTLists", rOTList);
        }
    
        public void AddToSafetyValues(SafetyValue safetyValue)
        {
            base.AddObject("SafetyValues", safetyValue);
        }
    
        public void AddToSafetyValveLists(SafetyValveList safetyValveList)
        {
            base.AddObject("SafetyValveLists", safetyValveList);
        }
    
        public void AddToScenarios(Scenario scenario)
        {
            // Adding an entity here or through the ObjectSet property ends in the same state
            // manager. A later SaveChanges therefore inserts the entity once, whichever route was
            // taken.
            base.AddObject("Scenarios", scenario);
        }
    
        public void AddToUserMaterials(UserMaterial userMaterial)
        {
            base.AddObject("UserMaterials", userMaterial);
        }
    
        public void AddToWeathers(Weather weather)
        {
            base.AddObject("Weathers", weather);
        }
    
        public void AddToETCEquipmentLists(ETCEquipmentList eTCEquipmentList)
        {
            base.AddObject("ETCEquipmentLists", eTCEquipmentList);
        }
    
        public void AddToLanrinoSolutions(LanrinoSolution lanrinoSolution)
        {
            base.AddObject("LanrinoSolutions", lanrinoSolution);
        }
    
        public void AddToProtectTargets(ProtectTarget protectTarget)
        {
            base.AddObject("ProtectTargets", protectTarget);
        }
    
        public void AddToEvaluationFacilities(EvaluationFacility evaluationFacility)
        {
            // Like the other AddTo methods, this is equivalent to
            // EvaluationFacilities.AddObject(evaluationFacility), and both calls resolve to the
            // same entity set.
            base.AddObject("EvaluationFacilities", evaluationFacility);
        }
    
        public void AddToDrawings(Drawing drawing)
        {
            base.AddObject("Drawings", drawing);
        }
    
        public void AddToDrawingFacilities(DrawingFacility drawingFacility)
        {
            base.AddObject("DrawingFacilities", drawingFacility);
        }
    
        public void AddToFrequencies(Frequency frequency)
        {
            base.AddObject("Frequencies", frequency);
        }
    
        public void AddToFailureSafeties(FailureSafety failureSafety)
        {
            base.AddObject("FailureSafeties", failureSafety);
        }
    
        public void AddToConsequenceCompares(ConsequenceCompare consequenceCompare)
        {
            base.AddObject("ConsequenceCompares", consequenceCompare);
        }
    
        public void AddToBasicInfos(BasicInfo basicInfo)
        {
            base.AddObject("BasicInfos", basicInfo);
        }
    
        public void AddToFacilityLists(FacilityList facilityList)
        {
            base.AddObject("FacilityLists", facilityList);
        }
    
        public void AddToMaterialLists(MaterialList materialList)
        {
            base.AddObject("MaterialLists", materialList);
        }
    
        public void AddToMaterials(Material material)
        {
            // This is the last of the add helpers. A new entity set needs a property, a backing
            // field and a method like this one, all using the same set name.
            base.AddObject("Materials", material);
        }

        /// <summary>
        /// Discards pending edits by reloading tracked entities from the database. Added entries
        /// are not selected, so newly added entities stay Added and are still inserted by the next
        /// SaveChanges.
        /// </summary>
        public void RejectChanges() {
            // The query is deferred and runs when Refresh enumerates it. Unchanged entries are
            // included, so their values are also replaced with whatever is now stored.
            var refreshables = from Entry in ObjectStateManager.GetObjectStateEntries(
                        EntityState.Unchanged |
                        EntityState.Deleted |
                        EntityState.Modified)
                        where Entry.EntityKey != null
                        select Entry.Entity;
            // StoreWins overwrites current property values with the stored ones. For example, an
            // AccidentMaterial whose 저장수량 was edited from 10 to 12 reads 10 again and is no longer
            // pending as a change. This call needs a working connection to the store.
            this.Refresh(RefreshMode.StoreWins, refreshables);
        }
    }
}
