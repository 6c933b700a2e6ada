namespace ConsequenceModule
{
    /// <summary>
    /// 물질 형태 (DB Material.MaterialType 코드와 같은 값)
    /// </summary>
    public enum MaterialType
    {
        DIPPR = 1, 순수물질 = 1,
        Composition = 2, 혼합물 = 2, 화합물 = 2,
        UserDefine = 3, User = 3, 사용자입력물질 = 3, 사용자정의 = 3,
        범용프로그램자체평가불가물질 = 4,
        LanrinoSolutions = 5, 수용액물질 = 5,
        Raoult = 6,
        Water = 7,
        Fog = 8,
        SUBLIMATIVE = 9,
        LIQUEFIEDGAS = 10
    }

    /// <summary>
    /// 혼합물 조성 (w 질량분율, y 몰분율; DB Material.CompositionType)
    /// </summary>
    public enum CompositionType
    {
        y = 1,
        w = 2
    }

    /// <summary>
    /// 누출 상태
    /// </summary>
    public enum PHASE
    {
        LIQUID = 0, Liquid = 0,
        SATURATED = 1, TWOPHASE = 1, Twophase = 1,
        SUBCOOLED = 2, FLASHING = 2, Unstable = 2,
        VAPOR = 3
    }

    /// <summary>
    /// 위험효과 유형
    /// </summary>
    public enum EFFECT_TYPE
    {
        FIREBALL, BLEVE = FIREBALL, Bleve = FIREBALL, FireBall = FIREBALL,
        POOLFIRE, Poolfire = POOLFIRE, PoolFire = POOLFIRE,
        JETFIRE, Jetfire = JETFIRE, JetFire = JETFIRE,
        VCE, Explosion = VCE,
        GPLUME, TOXIC = GPLUME, Toxic = GPLUME, Disperse = GPLUME
    }

    /// <summary>
    /// 위험효과 분류
    /// </summary>
    public enum EFFECT_CATEGORY
    {
        FIRE,
        EXPLOSION,
        DISPERSION
    }

    /// <summary>
    /// 지역 (Project.지표면굴곡도: 0 도시, 1 전원)
    /// </summary>
    public enum AREATYPE
    {
        URBAN,
        RURAL
    }

    /// <summary>
    /// 대기안정도 (이름의 첫 글자가 SLAB 안정도 번호가 됨)
    /// </summary>
    public enum STABILITY
    {
        A, B, C, D, E, F
    }

    /// <summary>
    /// 날씨
    /// </summary>
    public enum WEATHER
    {
        SUNNY,
        CLOUDY
    }

    /// <summary>
    /// 방출 유형 (FacilityModel.누출형태인덱스: 0 용기누출, 1 배관누출)
    /// 누출률을 직접 주는 경우(파열, 순간누출)는 USER_DEFINE 값으로 ForceReleaseRate를 쓴다
    /// </summary>
    public enum ReleaseType
    {
        None = -1,
        VESSEL_LEAK = 0, HOLE = 0, Hole = 0,
        PIPE_RUPTURE = 1, PIPE = 1, Pipe = 1,
        CATASTROPHIC_RUPTURE = 2,
        USER_DEFINE = 3, CATASTROPHIC = 3, Rupture = 3, INSTANTANEOUS = 3, Instantaneous = 3, Gas = 3
    }

    /// <summary>
    /// 실내 밀폐등급 (EvaluationFacility.밀폐등급)
    /// </summary>
    public enum SealGrade
    {
        일반형 = 0,
        밀폐형 = 1,
        봉쇄형 = 2
    }

    /// <summary>
    /// 설비형태 (EvaluationFacility.용기형태인덱스: 0 일반 용기, 1 상부개방형 탱크, 2 상부개방형 용기, 3 개방공간 설비)
    /// </summary>
    public enum VESSEL_TYPE
    {
        tank_with_openspace = 1, SPHERE = 1, Riser = 1, SOURCE_No_Piping = 1,
        vessel_with_openspace = 2, CYLINDER = 2, SOURCE_With_Piping = 2,
        installation_with_openspace_with_directtofire = 3, TANK = 3, HORIZONTAL_CYLINDER = 3, PIPE = 3, Lagoon = 3, SOURCE_No_Tank = 3
    }
}
