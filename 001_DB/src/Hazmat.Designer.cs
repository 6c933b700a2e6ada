namespace DB
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.Windows.Media.Imaging;
    using System.IO;
    
    
    /// <summary>
    /// There are no comments for HCSInfo in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="HCSInfo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class HCSInfo : EntityObject
    {
        private long _아이디;
        private string _물질명;
        private string _상세정보;

        /// <summary>
        /// Create a new HCSInfo object.
        /// </summary>
        /// <param name="아이디">Initial value of 아이디.</param>
        public static HCSInfo CreateHCSInfo(long 아이디)
        {
            HCSInfo hCSInfo = new HCSInfo();
            hCSInfo.아이디 = 아이디;
            return hCSInfo;
        }

        /// <summary>
        /// There are no comments for Property 아이디 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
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
                    _아이디 = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("아이디");
                    On아이디Changed();
                }
            }
        }
        #region 아이디 Partial Methods
    
        partial void On아이디Changing(long value);
        partial void On아이디Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 물질명 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 물질명
        {
            get
            {
                return _물질명;
            }
            set
            {
                On물질명Changing(value);
                ReportPropertyChanging("물질명");
                _물질명 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("물질명");
                On물질명Changed();
            }
        }
        #region 물질명 Partial Methods
    
        partial void On물질명Changing(string value);
        partial void On물질명Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 상세정보 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 상세정보
        {
            get
            {
                return _상세정보;
            }
            set
            {
                On상세정보Changing(value);
                ReportPropertyChanging("상세정보");
                _상세정보 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("상세정보");
                On상세정보Changed();
            }
        }
        #region 상세정보 Partial Methods
    
        partial void On상세정보Changing(string value);
        partial void On상세정보Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for OriginalDBModel.FK_HCSInfoImages_0 in the schema.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_HCSInfoImages_0", "HCSInfoImages")]
        public EntityCollection<HCSInfoImage> HCSInfoImages
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<HCSInfoImage>("OriginalDBModel.FK_HCSInfoImages_0", "HCSInfoImages");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<HCSInfoImage>("OriginalDBModel.FK_HCSInfoImages_0", "HCSInfoImages", value);
                }
            }
        }

        public Object Model
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// There are no comments for HCSInfoImage in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="HCSInfoImage")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class HCSInfoImage : EntityObject
    {
        private long _아이디;
        private Nullable<long> _유해물정보아이디;
        private string _파일경로;

        /// <summary>
        /// Create a new HCSInfoImage object.
        /// </summary>
        /// <param name="아이디">Initial value of 아이디.</param>
        public static HCSInfoImage CreateHCSInfoImage(long 아이디)
        {
            HCSInfoImage hCSInfoImage = new HCSInfoImage();
            hCSInfoImage.아이디 = 아이디;
            return hCSInfoImage;
        }

        /// <summary>
        /// There are no comments for Property 아이디 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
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
                    _아이디 = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("아이디");
                    On아이디Changed();
                }
            }
        }
        #region 아이디 Partial Methods
    
        partial void On아이디Changing(long value);
        partial void On아이디Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 유해물정보아이디 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> 유해물정보아이디
        {
            get
            {
                return _유해물정보아이디;
            }
            set
            {
                On유해물정보아이디Changing(value);
                ReportPropertyChanging("유해물정보아이디");
                _유해물정보아이디 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("유해물정보아이디");
                On유해물정보아이디Changed();
            }
        }
        #region 유해물정보아이디 Partial Methods
    
        partial void On유해물정보아이디Changing(Nullable<long> value);
        partial void On유해물정보아이디Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for Property 파일경로 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string 파일경로
        {
            get
            {
                return _파일경로;
            }
            set
            {
                On파일경로Changing(value);
                ReportPropertyChanging("파일경로");
                _파일경로 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("파일경로");
                On파일경로Changed();
            }
        }
        #region 파일경로 Partial Methods
    
        partial void On파일경로Changing(string value);
        partial void On파일경로Changed();
        #endregion

    
        /// <summary>
        /// There are no comments for OriginalDBModel.FK_HCSInfoImages_0 in the schema.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_HCSInfoImages_0", "HCSInfos")]
        public HCSInfo HCSInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HCSInfo>("OriginalDBModel.FK_HCSInfoImages_0", "HCSInfos").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HCSInfo>("OriginalDBModel.FK_HCSInfoImages_0", "HCSInfos").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for OriginalDBModel.FK_HCSInfoImages_0 in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<HCSInfo> HCSInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<HCSInfo>("OriginalDBModel.FK_HCSInfoImages_0", "HCSInfos");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<HCSInfo>("OriginalDBModel.FK_HCSInfoImages_0", "HCSInfos", value);
                }
            }
        }

        public BitmapImage Img
        {
            get 
            {
                BitmapImage src = null;
                String path = AppDomain.CurrentDomain.BaseDirectory + "HCSImages\\";
                if (File.Exists(path + 파일경로))
                {
                    try
                    {
                        Byte[] bytes = File.ReadAllBytes(path + 파일경로);
                        MemoryStream ms = new MemoryStream(bytes);
                        src = new BitmapImage();
                        src.BeginInit();
                        src.CacheOption = BitmapCacheOption.OnLoad;
                        src.StreamSource = ms;
                        src.EndInit();
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                }

                return src;
            }
        }
    }
}
