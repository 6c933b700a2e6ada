using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DB
{
    #region Entities

    [EdmEntityTypeAttribute(NamespaceName="OriginalDBModel", Name="ConsequenceCompare")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ConsequenceCompare : EntityObject
    {
        /// <summary>
        /// Factory method to create EntityObjects of type ConsequenceCompare.
        /// </summary>
        public static ConsequenceCompare CreateConsequenceCompare(global::System.Int64 아이디, global::System.String 제목, global::System.DateTime 날짜, global::System.Int64 보고서아이디, global::System.String 타입, global::System.Boolean 사고대비물질여부, global::System.Int64 변경형태, global::System.Int64 변경형태옵션, global::System.Double 현설비독성최악영향범위, global::System.Double 현설비독성대안영향범위, global::System.Double 현설비화재폭발최악영향범위, global::System.Double 현설비화재폭발대안영향범위, global::System.Double 변경설비독성최악영향범위, global::System.Double 변경설비독성대안영향범위, global::System.Double 변경설비화재폭발최악영향범위, global::System.Double 변경설비화재폭발대안영향범위)
        {
            ConsequenceCompare consequenceCompare = new ConsequenceCompare();
            consequenceCompare.아이디 = 아이디;
            consequenceCompare.제목 = 제목;
            consequenceCompare.날짜 = 날짜;
            consequenceCompare.보고서아이디 = 보고서아이디;
            consequenceCompare.타입 = 타입;
            consequenceCompare.사고대비물질여부 = 사고대비물질여부;
            consequenceCompare.변경형태 = 변경형태;
            consequenceCompare.변경형태옵션 = 변경형태옵션;
            consequenceCompare.현설비독성최악영향범위 = 현설비독성최악영향범위;
            consequenceCompare.현설비독성대안영향범위 = 현설비독성대안영향범위;
            consequenceCompare.현설비화재폭발최악영향범위 = 현설비화재폭발최악영향범위;
            consequenceCompare.현설비화재폭발대안영향범위 = 현설비화재폭발대안영향범위;
            consequenceCompare.변경설비독성최악영향범위 = 변경설비독성최악영향범위;
            consequenceCompare.변경설비독성대안영향범위 = 변경설비독성대안영향범위;
            consequenceCompare.변경설비화재폭발최악영향범위 = 변경설비화재폭발최악영향범위;
            consequenceCompare.변경설비화재폭발대안영향범위 = 변경설비화재폭발대안영향범위;
            return consequenceCompare;
        }
        /// <summary>
        /// 아이디
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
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
                    _아이디 = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("아이디");
                    On아이디Changed();
                }
            }
        }
        private global::System.Int64 _아이디;
        partial void On아이디Changing(global::System.Int64 value);
        partial void On아이디Changed();
    
        /// <summary>
        /// 제목
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String 제목
        {
            get
            {
                return _제목;
            }
            set
            {
                On제목Changing(value);
                ReportPropertyChanging("제목");
                _제목 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("제목");
                On제목Changed();
            }
        }
        private global::System.String _제목;
        partial void On제목Changing(global::System.String value);
        partial void On제목Changed();
    
        /// <summary>
        /// 날짜
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime 날짜
        {
            get
            {
                return _날짜;
            }
            set
            {
                On날짜Changing(value);
                ReportPropertyChanging("날짜");
                _날짜 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("날짜");
                On날짜Changed();
            }
        }
        private global::System.DateTime _날짜;
        partial void On날짜Changing(global::System.DateTime value);
        partial void On날짜Changed();
    
        /// <summary>
        /// 판정결과
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Boolean? 판정결과
        {
            get
            {
                return _판정결과;
            }
            set
            {
                On판정결과Changing(value);
                ReportPropertyChanging("판정결과");
                _판정결과 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("판정결과");
                On판정결과Changed();
            }
        }
        private global::System.Boolean? _판정결과;
        partial void On판정결과Changing(global::System.Boolean? value);
        partial void On판정결과Changed();
    
        /// <summary>
        /// 보고서아이디
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 보고서아이디
        {
            get
            {
                return _보고서아이디;
            }
            set
            {
                On보고서아이디Changing(value);
                ReportPropertyChanging("보고서아이디");
                _보고서아이디 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("보고서아이디");
                On보고서아이디Changed();
            }
        }
        private global::System.Int64 _보고서아이디;
        partial void On보고서아이디Changing(global::System.Int64 value);
        partial void On보고서아이디Changed();
    
        /// <summary>
        /// 독성, 화재, 폭발 판정 타입
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String 타입
        {
            get
            {
                return _타입;
            }
            set
            {
                On타입Changing(value);
                ReportPropertyChanging("타입");
                _타입 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("타입");
                On타입Changed();
            }
        }
        private global::System.String _타입;
        partial void On타입Changing(global::System.String value);
        partial void On타입Changed();
    
        /// <summary>
        /// 현설비X
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Double? 현설비X
        {
            get
            {
                return _현설비X;
            }
            set
            {
                On현설비XChanging(value);
                ReportPropertyChanging("현설비X");
                _현설비X = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("현설비X");
                On현설비XChanged();
            }
        }
        private global::System.Double? _현설비X;
        partial void On현설비XChanging(global::System.Double? value);
        partial void On현설비XChanged();
    
        /// <summary>
        /// 현설비Y
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Double? 현설비Y
        {
            get
            {
                return _현설비Y;
            }
            set
            {
                On현설비YChanging(value);
                ReportPropertyChanging("현설비Y");
                _현설비Y = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("현설비Y");
                On현설비YChanged();
            }
        }
        private global::System.Double? _현설비Y;
        partial void On현설비YChanging(global::System.Double? value);
        partial void On현설비YChanged();
    
        /// <summary>
        /// 변경설비X
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Double? 변경설비X
        {
            get
            {
                return _변경설비X;
            }
            set
            {
                On변경설비XChanging(value);
                ReportPropertyChanging("변경설비X");
                _변경설비X = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("변경설비X");
                On변경설비XChanged();
            }
        }
        private global::System.Double? _변경설비X;
        partial void On변경설비XChanging(global::System.Double? value);
        partial void On변경설비XChanged();
    
        /// <summary>
        /// 변경설비Y
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Double? 변경설비Y
        {
            get
            {
                return _변경설비Y;
            }
            set
            {
                On변경설비YChanging(value);
                ReportPropertyChanging("변경설비Y");
                _변경설비Y = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("변경설비Y");
                On변경설비YChanged();
            }
        }
        private global::System.Double? _변경설비Y;
        partial void On변경설비YChanging(global::System.Double? value);
        partial void On변경설비YChanged();
    
        /// <summary>
        /// 사고대비물질여부
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean 사고대비물질여부
        {
            get
            {
                return _사고대비물질여부;
            }
            set
            {
                On사고대비물질여부Changing(value);
                ReportPropertyChanging("사고대비물질여부");
                _사고대비물질여부 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("사고대비물질여부");
                On사고대비물질여부Changed();
            }
        }
        private global::System.Boolean _사고대비물질여부;
        partial void On사고대비물질여부Changing(global::System.Boolean value);
        partial void On사고대비물질여부Changed();
    
        /// <summary>
        /// 변경형태
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 변경형태
        {
            get
            {
                return _변경형태;
            }
            set
            {
                On변경형태Changing(value);
                ReportPropertyChanging("변경형태");
                _변경형태 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("변경형태");
                On변경형태Changed();
            }
        }
        private global::System.Int64 _변경형태;
        partial void On변경형태Changing(global::System.Int64 value);
        partial void On변경형태Changed();
    
        /// <summary>
        /// 변경형태옵션
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 변경형태옵션
        {
            get
            {
                return _변경형태옵션;
            }
            set
            {
                On변경형태옵션Changing(value);
                ReportPropertyChanging("변경형태옵션");
                _변경형태옵션 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("변경형태옵션");
                On변경형태옵션Changed();
            }
        }
        private global::System.Int64 _변경형태옵션;
        partial void On변경형태옵션Changing(global::System.Int64 value);
        partial void On변경형태옵션Changed();
    
        /// <summary>
        /// 독성최악총괄영향범위
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 독성최악총괄영향범위
        {
            get
            {
                return _독성최악총괄영향범위;
            }
            set
            {
                On독성최악총괄영향범위Changing(value);
                ReportPropertyChanging("독성최악총괄영향범위");
                _독성최악총괄영향범위 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("독성최악총괄영향범위");
                On독성최악총괄영향범위Changed();
            }
        }
        private global::System.String _독성최악총괄영향범위;
        partial void On독성최악총괄영향범위Changing(global::System.String value);
        partial void On독성최악총괄영향범위Changed();
    
        /// <summary>
        /// 화재폭발최악총괄영향범위
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 화재폭발최악총괄영향범위
        {
            get
            {
                return _화재폭발최악총괄영향범위;
            }
            set
            {
                On화재폭발최악총괄영향범위Changing(value);
                ReportPropertyChanging("화재폭발최악총괄영향범위");
                _화재폭발최악총괄영향범위 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("화재폭발최악총괄영향범위");
                On화재폭발최악총괄영향범위Changed();
            }
        }
        private global::System.String _화재폭발최악총괄영향범위;
        partial void On화재폭발최악총괄영향범위Changing(global::System.String value);
        partial void On화재폭발최악총괄영향범위Changed();
    
        /// <summary>
        /// 독성대안총괄영향범위
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 독성대안총괄영향범위
        {
            get
            {
                return _독성대안총괄영향범위;
            }
            set
            {
                On독성대안총괄영향범위Changing(value);
                ReportPropertyChanging("독성대안총괄영향범위");
                _독성대안총괄영향범위 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("독성대안총괄영향범위");
                On독성대안총괄영향범위Changed();
            }
        }
        private global::System.String _독성대안총괄영향범위;
        partial void On독성대안총괄영향범위Changing(global::System.String value);
        partial void On독성대안총괄영향범위Changed();
    
        /// <summary>
        /// 화재폭발대안총괄영향범위
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String 화재폭발대안총괄영향범위
        {
            get
            {
                return _화재폭발대안총괄영향범위;
            }
            set
            {
                On화재폭발대안총괄영향범위Changing(value);
                ReportPropertyChanging("화재폭발대안총괄영향범위");
                _화재폭발대안총괄영향범위 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("화재폭발대안총괄영향범위");
                On화재폭발대안총괄영향범위Changed();
            }
        }
        private global::System.String _화재폭발대안총괄영향범위;
        partial void On화재폭발대안총괄영향범위Changing(global::System.String value);
        partial void On화재폭발대안총괄영향범위Changed();
    
        /// <summary>
        /// 현설비독성최악영향범위
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double 현설비독성최악영향범위
        {
            get
            {
                return _현설비독성최악영향범위;
            }
            set
            {
                On현설비독성최악영향범위Changing(value);
                ReportPropertyChanging("현설비독성최악영향범위");
                _현설비독성최악영향범위 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("현설비독성최악영향범위");
                On현설비독성최악영향범위Changed();
            }
        }
        private global::System.Double _현설비독성최악영향범위;
        partial void On현설비독성최악영향범위Changing(global::System.Double value);
        partial void On현설비독성최악영향범위Changed();
    
        /// <summary>
        /// 현설비독성대안영향범위
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double 현설비독성대안영향범위
        {
            get
            {
                return _현설비독성대안영향범위;
            }
            set
            {
                On현설비독성대안영향범위Changing(value);
                ReportPropertyChanging("현설비독성대안영향범위");
                _현설비독성대안영향범위 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("현설비독성대안영향범위");
                On현설비독성대안영향범위Changed();
            }
        }
        private global::System.Double _현설비독성대안영향범위;
        partial void On현설비독성대안영향범위Changing(global::System.Double value);
        partial void On현설비독성대안영향범위Changed();
    
        /// <summary>
        /// 현설비화재폭발최악영향범위
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double 현설비화재폭발최악영향범위
        {
            get
            {
                return _현설비화재폭발최악영향범위;
            }
            set
            {
                On현설비화재폭발최악영향범위Changing(value);
                ReportPropertyChanging("현설비화재폭발최악영향범위");
                _현설비화재폭발최악영향범위 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("현설비화재폭발최악영향범위");
                On현설비화재폭발최악영향범위Changed();
            }
        }
        private global::System.Double _현설비화재폭발최악영향범위;
        partial void On현설비화재폭발최악영향범위Changing(global::System.Double value);
        partial void On현설비화재폭발최악영향범위Changed();
    
        /// <summary>
        /// 현설비화재폭발대안영향범위
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double 현설비화재폭발대안영향범위
        {
            get
            {
                return _현설비화재폭발대안영향범위;
            }
            set
            {
                On현설비화재폭발대안영향범위Changing(value);
                ReportPropertyChanging("현설비화재폭발대안영향범위");
                _현설비화재폭발대안영향범위 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("현설비화재폭발대안영향범위");
                On현설비화재폭발대안영향범위Changed();
            }
        }
        private global::System.Double _현설비화재폭발대안영향범위;
        partial void On현설비화재폭발대안영향범위Changing(global::System.Double value);
        partial void On현설비화재폭발대안영향범위Changed();
    
        /// <summary>
        /// 변경설비독성최악영향범위
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double 변경설비독성최악영향범위
        {
            get
            {
                return _변경설비독성최악영향범위;
            }
            set
            {
                On변경설비독성최악영향범위Changing(value);
                ReportPropertyChanging("변경설비독성최악영향범위");
                _변경설비독성최악영향범위 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("변경설비독성최악영향범위");
                On변경설비독성최악영향범위Changed();
            }
        }
        private global::System.Double _변경설비독성최악영향범위;
        partial void On변경설비독성최악영향범위Changing(global::System.Double value);
        partial void On변경설비독성최악영향범위Changed();
    
        /// <summary>
        /// 변경설비독성대안영향범위
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double 변경설비독성대안영향범위
        {
            get
            {
                return _변경설비독성대안영향범위;
            }
            set
            {
                On변경설비독성대안영향범위Changing(value);
                ReportPropertyChanging("변경설비독성대안영향범위");
                _변경설비독성대안영향범위 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("변경설비독성대안영향범위");
                On변경설비독성대안영향범위Changed();
            }
        }
        private global::System.Double _변경설비독성대안영향범위;
        partial void On변경설비독성대안영향범위Changing(global::System.Double value);
        partial void On변경설비독성대안영향범위Changed();
    
        /// <summary>
        /// 변경설비화재폭발최악영향범위
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double 변경설비화재폭발최악영향범위
        {
            get
            {
                return _변경설비화재폭발최악영향범위;
            }
            set
            {
                On변경설비화재폭발최악영향범위Changing(value);
                ReportPropertyChanging("변경설비화재폭발최악영향범위");
                _변경설비화재폭발최악영향범위 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("변경설비화재폭발최악영향범위");
                On변경설비화재폭발최악영향범위Changed();
            }
        }
        private global::System.Double _변경설비화재폭발최악영향범위;
        partial void On변경설비화재폭발최악영향범위Changing(global::System.Double value);
        partial void On변경설비화재폭발최악영향범위Changed();
    
        /// <summary>
        /// 변경설비화재폭발대안영향범위
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double 변경설비화재폭발대안영향범위
        {
            get
            {
                return _변경설비화재폭발대안영향범위;
            }
            set
            {
                On변경설비화재폭발대안영향범위Changing(value);
                ReportPropertyChanging("변경설비화재폭발대안영향범위");
                _변경설비화재폭발대안영향범위 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("변경설비화재폭발대안영향범위");
                On변경설비화재폭발대안영향범위Changed();
            }
        }
        private global::System.Double _변경설비화재폭발대안영향범위;
        partial void On변경설비화재폭발대안영향범위Changing(global::System.Double value);
        partial void On변경설비화재폭발대안영향범위Changed();
    
        /// <summary>
        /// 독성최악판정결과
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Boolean? 독성최악판정결과
        {
            get
            {
                return _독성최악판정결과;
            }
            set
            {
                On독성최악판정결과Changing(value);
                ReportPropertyChanging("독성최악판정결과");
                _독성최악판정결과 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("독성최악판정결과");
                On독성최악판정결과Changed();
            }
        }
        private global::System.Boolean? _독성최악판정결과;
        partial void On독성최악판정결과Changing(global::System.Boolean? value);
        partial void On독성최악판정결과Changed();
    
        /// <summary>
        /// 독성대안판정결과
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Boolean? 독성대안판정결과
        {
            get
            {
                return _독성대안판정결과;
            }
            set
            {
                On독성대안판정결과Changing(value);
                ReportPropertyChanging("독성대안판정결과");
                _독성대안판정결과 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("독성대안판정결과");
                On독성대안판정결과Changed();
            }
        }
        private global::System.Boolean? _독성대안판정결과;
        partial void On독성대안판정결과Changing(global::System.Boolean? value);
        partial void On독성대안판정결과Changed();
    
        /// <summary>
        /// 화재폭발최악판정결과
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Boolean? 화재폭발최악판정결과
        {
            get
            {
                return _화재폭발최악판정결과;
            }
            set
            {
                On화재폭발최악판정결과Changing(value);
                ReportPropertyChanging("화재폭발최악판정결과");
                _화재폭발최악판정결과 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("화재폭발최악판정결과");
                On화재폭발최악판정결과Changed();
            }
        }
        private global::System.Boolean? _화재폭발최악판정결과;
        partial void On화재폭발최악판정결과Changing(global::System.Boolean? value);
        partial void On화재폭발최악판정결과Changed();
    
        /// <summary>
        /// 화재폭발대안판정결과
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Boolean? 화재폭발대안판정결과
        {
            get
            {
                return _화재폭발대안판정결과;
            }
            set
            {
                On화재폭발대안판정결과Changing(value);
                ReportPropertyChanging("화재폭발대안판정결과");
                _화재폭발대안판정결과 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("화재폭발대안판정결과");
                On화재폭발대안판정결과Changed();
            }
        }
        private global::System.Boolean? _화재폭발대안판정결과;
        partial void On화재폭발대안판정결과Changing(global::System.Boolean? value);
        partial void On화재폭발대안판정결과Changed();

        #region 탐색 속성
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_ConsequenceCompares_0", "Project")]
        public Project Project
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("OriginalDBModel.FK_ConsequenceCompares_0", "Project").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("OriginalDBModel.FK_ConsequenceCompares_0", "Project").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Project> ProjectReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("OriginalDBModel.FK_ConsequenceCompares_0", "Project");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Project>("OriginalDBModel.FK_ConsequenceCompares_0", "Project", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("OriginalDBModel", "FK_EvaluationFacilities_01", "EvaluationFacility")]
        public EntityCollection<EvaluationFacility> EvaluationFacilities
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EvaluationFacility>("OriginalDBModel.FK_EvaluationFacilities_01", "EvaluationFacility");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EvaluationFacility>("OriginalDBModel.FK_EvaluationFacilities_01", "EvaluationFacility", value);
                }
            }
        }
    
        #endregion
    }
    #endregion
    
}
