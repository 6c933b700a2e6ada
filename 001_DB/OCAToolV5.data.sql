-- Reference rows of OCAToolV5.dat that no screen of the program enters: the build runs this file
-- after OCAToolV5.sql into the same database. A few rows of each table, not a full catalogue.

-- Substances (MaterialType 1: one DIPPR row each). ENAME is upper case because MaterialSelectDlg
-- upper-cases the typed name before it searches. Endpoints in ppm: ERPG-2 (AIHA ERPG Handbook),
-- AEGL-2 60 min (US EPA AEGL), PAC-2 (US DOE PAC); propane has no ERPG. 사대비LT and 사대비UT (ton,
-- the unit of the stored mass FacilityList.저장질량 that they are compared with) are the lower- and
-- upper-tier qualifying quantities of the named substance in Seveso III
-- (Directive 2012/18/EU, Annex I Part 2; propane under liquefied flammable gases incl. LPG); a
-- named substance there has no concentration cut-off, so 사대비함량 is 0.
INSERT INTO [Materials] ([ID], [KNAME], [ENAME], [CASNo], [고유번호], [MaterialType], [Eval], [OCA], [LANRINO], [Combustible], [Toxic], [ERPG2], [AEGL2], [PAC2], [분자량], [사대비함량], [사대비LT], [사대비UT], [신규추가]) VALUES
    (1, '염소', 'CHLORINE', '7782-50-5', '1017', 1, 1, 1, 0, 0, 1, 3, 2, 2, 70.906, 0, 10, 25, 0),
    (2, '암모니아', 'AMMONIA', '7664-41-7', '1005', 1, 1, 1, 0, 1, 1, 150, 160, 160, 17.031, 0, 50, 200, 0),
    (3, '프로판', 'PROPANE', '74-98-6', '1978', 1, 1, 1, 0, 1, 0, NULL, 17000, 17000, 44.096, 0, 50, 200, 0),
    (4, '메탄올', 'METHANOL', '67-56-1', '1230', 1, 1, 1, 0, 1, 1, 1000, 2100, 2100, 32.042, 0, 500, 5000, 0);

-- Physical properties in DIPPR form (Perry's Chemical Engineers' Handbook tables): MW kg/kmol,
-- BP and Tc K, Pc Pa, HC net heat of combustion J/kmol, LFL and UFL vol %; VP eq 101 Pa,
-- LD eq 105 kmol/m3, HV eq 106 J/kmol, CpL eq 100 (chlorine, methanol) or 114 (ammonia, propane)
-- and CpV eq 107 J/kmol K. FP is the closed-cup flash point in K (NFPA 325: methanol 11 °C,
-- propane -104 °C); chlorine and ammonia have none.
INSERT INTO [DIPPRs] ([MaterialID], [CAS], [Caption], [MW], [BP], [Tc], [Pc], [HC], [LFL], [UFL], [FP],
    [VPEq], [VPa], [VPb], [VPc], [VPd], [VPe], [LDEq], [LDa], [LDb], [LDc], [LDd], [LDe],
    [HVEq], [HVa], [HVb], [HVc], [HVd], [HVe], [CpLEq], [CpLa], [CpLb], [CpLc], [CpLd], [CpLe],
    [CpVEq], [CpVa], [CpVb], [CpVc], [CpVd], [CpVe], [SVEq], [SVa], [SVb], [SVc], [SVd], [SVe]) VALUES
    (1, 7782505, 'CHLORINE', 70.906, 239.12, 417.15, 7.711e6, 0, NULL, NULL, NULL,
     101, 71.334, -3855, -8.5171, 0.012378, 1, 105, 2.23, 0.27645, 417.15, 0.2926, 0,
     106, 3.068e7, 0.8458, -0.9001, 0.453, 0, 100, 63936, 46.35, -0.1623, 0, 0,
     107, 0.29142e5, 0.09176e5, 0.949e3, 0.1003e5, 425, 0, 0, 0, 0, 0, 0),
    (2, 7664417, 'AMMONIA', 17.031, 239.82, 405.65, 11.28e6, 3.168e8, 15, 28, NULL,
     101, 90.483, -4669.7, -11.607, 0.017194, 1, 105, 3.5383, 0.25443, 405.65, 0.2888, 0,
     106, 3.1523e7, 0.3914, -0.2289, 0.2309, 0, 114, 61.289, 80925, 799.4, -2651, 0,
     107, 0.3329e5, 0.2679e5, 2.036e3, 0.3e5, 882, 0, 0, 0, 0, 0, 0),
    (3, 74986, 'PROPANE', 44.096, 231.11, 369.83, 4.248e6, 2.0431e9, 2.1, 9.5, 169.15,
     101, 59.078, -3492.6, -6.0669, 1.0919e-5, 2, 105, 1.3757, 0.27453, 369.83, 0.29359, 0,
     106, 2.9209e7, 0.78237, -0.77319, 0.39246, 0, 114, 62.983, 113630, 633.21, -873.46, 0,
     107, 0.5192e5, 1.9245e5, 1.6265e3, 1.168e5, 723.6, 0, 0, 0, 0, 0, 0),
    (4, 67561, 'METHANOL', 32.042, 337.85, 512.5, 8.084e6, 6.382e8, 6, 36, 284.15,
     101, 82.718, -6904.5, -8.8622, 7.4664e-6, 2, 105, 2.288, 0.2685, 512.64, 0.2453, 0,
     106, 5.239e7, 0.3682, 0, 0, 0, 100, 105800, -362.23, 0.9379, 0, 0,
     107, 0.3925e5, 0.879e5, 1.9165e3, 0.5365e5, 896.7, 0, 0, 0, 0, 0, 0);

-- Multi-energy curve number (1 to 10) for each flame expansion / obstacle density / reactivity.
-- From the Baker-Strehlow-Tang flame speed table (Pierorazio et al., Process Safety Progress
-- 24(1), 2005, with 2.5-D) the flame Mach number Mf gives the peak overpressure of its blast
-- curve, 2.4·Mf²/(1+Mf) bar (Tang & Baker 1999); the curve number is the multi-energy curve whose
-- source overpressure (0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1, 2, 5, 20 bar) lies nearest on a log
-- scale. Mf 5.2 (detonation) is curve 10.
INSERT INTO [ChargeStrengths] ([화염팽창형태], [반응성], [밀도], [값]) VALUES
    ('1-D', 'High', 'High', 10), ('1-D', 'High', 'Medium', 10), ('1-D', 'High', 'Low', 10),
    ('1-D', 'Medium', 'High', 9), ('1-D', 'Medium', 'Medium', 8), ('1-D', 'Medium', 'Low', 7),
    ('1-D', 'Low', 'High', 9), ('1-D', 'Low', 'Medium', 7), ('1-D', 'Low', 'Low', 5),
    ('2-D', 'High', 'High', 8), ('2-D', 'High', 'Medium', 8), ('2-D', 'High', 'Low', 6),
    ('2-D', 'Medium', 'High', 8), ('2-D', 'Medium', 'Medium', 6), ('2-D', 'Medium', 'Low', 6),
    ('2-D', 'Low', 'High', 6), ('2-D', 'Low', 'Medium', 6), ('2-D', 'Low', 'Low', 1),
    ('2.5-D', 'High', 'High', 7), ('2.5-D', 'High', 'Medium', 7), ('2.5-D', 'High', 'Low', 6),
    ('2.5-D', 'Medium', 'High', 7), ('2.5-D', 'Medium', 'Medium', 6), ('2.5-D', 'Medium', 'Low', 5),
    ('2.5-D', 'Low', 'High', 6), ('2.5-D', 'Low', 'Medium', 5), ('2.5-D', 'Low', 'Low', 1),
    ('3-D', 'High', 'High', 6), ('3-D', 'High', 'Medium', 6), ('3-D', 'High', 'Low', 5),
    ('3-D', 'Medium', 'High', 6), ('3-D', 'Medium', 'Medium', 6), ('3-D', 'Medium', 'Low', 2),
    ('3-D', 'Low', 'High', 5), ('3-D', 'Low', 'Medium', 4), ('3-D', 'Low', 'Low', 1);

-- Generic loss-of-containment frequencies of the Purple Book (CPR 18E, Guidelines for
-- quantitative risk assessment, chapter 3). A code with FULL_TOTAL is the sum of the item's rows.
INSERT INTO [FailureGroups] ([아이디], [그룹명], [설명], [시스템여부]) VALUES
    (1, '압력용기', 'CPR 18E 고정식 압력용기', 1),
    (2, '상압탱크', 'CPR 18E 고정식 상압탱크 (단일 방호)', 1),
    (3, '배관', 'CPR 18E 지상 공정배관, 길이 1 m 기준', 1),
    (4, '펌프', 'CPR 18E 원심펌프 (추가 방호 없음)', 1);
INSERT INTO [Failures] ([아이디], [코드], [설명], [고장률Mean], [그룹아이디], [고장률단위]) VALUES
    (1, 'PV_G1', '압력용기 전량 순간 누출', 5e-7, 1, '/yr'),
    (2, 'PV_G2', '압력용기 전량 10분간 연속 누출', 5e-7, 1, '/yr'),
    (3, 'PV_G3', '압력용기 유효직경 10 mm 구멍 연속 누출', 1e-5, 1, '/yr'),
    (4, 'PV_FULL_TOTAL', '압력용기 누출 합계', 1.1e-5, 1, '/yr'),
    (5, 'AT_G1', '상압탱크 전량 순간 누출', 5e-6, 2, '/yr'),
    (6, 'AT_G2', '상압탱크 전량 10분간 연속 누출', 5e-6, 2, '/yr'),
    (7, 'AT_G3', '상압탱크 유효직경 10 mm 구멍 연속 누출', 1e-4, 2, '/yr'),
    (8, 'AT_FULL_TOTAL', '상압탱크 누출 합계', 1.1e-4, 2, '/yr'),
    (9, 'PIPE_75_L1', '호칭경 75 mm 미만 배관 완전 파단', 1e-6, 3, '/m/yr'),
    (10, 'PIPE_75_L2', '호칭경 75 mm 미만 배관 누출 (호칭경의 10 %, 최대 50 mm)', 5e-6, 3, '/m/yr'),
    (11, 'PIPE_150_L1', '호칭경 75~150 mm 배관 완전 파단', 3e-7, 3, '/m/yr'),
    (12, 'PIPE_150_L2', '호칭경 75~150 mm 배관 누출 (호칭경의 10 %, 최대 50 mm)', 2e-6, 3, '/m/yr'),
    (13, 'PIPE_OVER150_L1', '호칭경 150 mm 초과 배관 완전 파단', 1e-7, 3, '/m/yr'),
    (14, 'PIPE_OVER150_L2', '호칭경 150 mm 초과 배관 누출 (호칭경의 10 %, 최대 50 mm)', 5e-7, 3, '/m/yr'),
    (15, 'PUMP_L1', '펌프 파손 (연결된 가장 큰 배관 완전 파단)', 1e-4, 4, '/yr'),
    (16, 'PUMP_L2', '펌프 누출 (호칭경의 10 %, 최대 50 mm)', 5e-4, 4, '/yr');

-- Mitigation devices with their factor, as SelectSafetyDBDlg lists them (P-1 to P-11 수동,
-- A-1 to A-10 능동).
INSERT INTO [SafetyValues] ([아이디], [구분], [장치], [내용], [감소율], [순서], [시스템여부]) VALUES
    (1, '수동', '방류벽', '', 0.01, 1, 1),
    (2, '수동', '지하배관시스템', '', 0.01, 2, 1),
    (3, '수동', '이중 배관', '', 0.1, 3, 1),
    (4, '수동', '내화설비', '', 0.1, 4, 1),
    (5, '수동', '이중 벽 용기', '', 0.1, 5, 1),
    (6, '수동', '지중/지하 용기', '', 0.1, 6, 1),
    (7, '수동', '비산방지실드', '', 0.1, 7, 1),
    (8, '수동', '비산방지실드(완전 차단)', '', 0.01, 8, 1),
    (9, '수동', 'Sealless pump (non-seal pump)', '', 0.1, 9, 1),
    (10, '수동', '고임목, ACQC, Break away safety system, 과류방지밸브(고임목+1가지 추가)', '', 0.1, 10, 1),
    (11, '수동', '고임목, ACQC, Break away safety system, 과류방지밸브(고임목+2가지 이상 추가)', '', 0.01, 11, 1),
    (12, '능동', '통기관', '', 0.01, 1, 1),
    (13, '능동', '가스검지기 및 긴급차단밸브', '', 0.1, 2, 1),
    (14, '능동', '누출감지기 및 펌프중단', '', 0.1, 3, 1),
    (15, '능동', '가스검지기 및 긴급차단밸브(연동)', '', 0.01, 4, 1),
    (16, '능동', '누출감지기 및 펌프중단(연동)', '', 0.01, 5, 1),
    (17, '능동', '릴리프밸브/파열판', '', 0.01, 6, 1),
    (18, '능동', '방호수막/물 분무', '', 0.1, 7, 1),
    (19, '능동', '예비펌프(stand-by-pump)', '', 0.1, 8, 1),
    (20, '능동', '예비펌프(stand-by-pump)’', '', 0.01, 9, 1),
    (21, '능동', '고정식 소화설비', '', 0.1, 10, 1);

-- The change-type decision wizard of group 장외위험. QuestionFunc holds the labels that
-- ReportDecisionDlg dispatches on. An answer without NextQuestionID ends the walk with its
-- message, which names the change type the dialog returns (영업허가자품목추가, 신규설비설치,
-- 기존설비위치변경, 기존설비위치미변경) or none when no resubmission is due.
INSERT INTO [ReportQuestions] ([QuestionID], [Desc], [GroupName], [AdditionalDesc], [QuestionFunc], [Order]) VALUES
    (1, '변경 후 취급하는 물질이 유해화학물질입니까?', '장외위험', '아래 버튼으로 화학물질정보시스템(NCIS)에서 물질을 찾아볼 수 있습니다.', 'NCIS 유해화학물질검색', 1),
    (2, '변경 내용이 장외영향평가서를 다시 내야 하는 변경(시행령 별표 10)에 해당합니까?', '장외위험', NULL, '시행령 제33조의6 별표 10', 2),
    (3, '변경 후 취급하는 물질이 사고대비물질입니까?', '장외위험', NULL, 'NCIS 사고대비물질검색', 3),
    (4, '시행규칙 별표 10의 사고대비물질 목록에서 물질을 확인했습니까?', '장외위험', '목록은 아래 버튼으로 엽니다.', '시행규칙 별표10 링크', 4),
    (5, '영업허가를 받은 품목에 물질을 추가합니까?', '장외위험', NULL, NULL, 5),
    (6, '설비를 새로 설치합니까?', '장외위험', NULL, '확인_6', 6),
    (7, '기존 설비를 다른 자리로 옮깁니까?', '장외위험', NULL, NULL, 7);
INSERT INTO [ReportAnswers] ([AnswerID], [QuestionID], [Order], [Desc], [QuestionSummaryDesc], [NextQuestionID]) VALUES
    (1, 1, 1, '예', '유해화학물질', 2),
    (2, 1, 2, '아니오', '유해화학물질 아님', NULL),
    (3, 2, 1, '예', '변경 제출 사항', 3),
    (4, 2, 2, '아니오', '변경 제출 사항 아님', NULL),
    (5, 3, 1, '예', '사고대비물질', 4),
    (6, 3, 2, '아니오', '사고대비물질 아님', 5),
    (7, 4, 1, '예', '목록 확인', 5),
    (8, 5, 1, '예', '품목 추가', NULL),
    (9, 5, 2, '아니오', '품목 추가 아님', 6),
    (10, 6, 1, '예', '신규 설치', NULL),
    (11, 6, 2, '아니오', '기존 설비', 7),
    (12, 7, 1, '예', '위치 변경', NULL),
    (13, 7, 2, '아니오', '위치 그대로', NULL);
INSERT INTO [ReportCompleteMessages] ([AnswerID], [CompleteMessage], [AdditionalMesage]) VALUES
    (2, '변경 제출 대상이 아닙니다. 유해화학물질을 취급하지 않습니다.', NULL),
    (4, '변경 제출 대상이 아닙니다. 장외영향평가서를 다시 낼 변경이 아닙니다.', NULL),
    (8, '변경형태는 영업허가자품목추가입니다. 추가하는 물질로 장외영향평가서를 변경하여 냅니다.', NULL),
    (10, '변경형태는 신규설비설치입니다. 새 설비의 영향범위를 사업장 전체 영향범위와 비교합니다.', NULL),
    (12, '변경형태는 기존설비위치변경입니다. 옮기기 전과 옮긴 뒤의 영향범위를 비교합니다.', NULL),
    (13, '변경형태는 기존설비위치미변경입니다. 같은 자리에서 바뀌기 전과 뒤의 영향범위를 비교합니다.', NULL);

-- Accident-preparedness substances of the company settings, the same substances as above. The
-- one threshold (kg) in both columns is the Seveso III lower-tier qualifying quantity, which counts
-- what is used and what is stored alike.
INSERT INTO [AccidentMaterials] ([아이디], [사고대비물질], [CAS번호], [기준사용수량], [기준저장수량]) VALUES
    (1, '염소', '7782-50-5', 10000, 10000),
    (2, '암모니아', '7664-41-7', 50000, 50000),
    (3, '프로판', '74-98-6', 50000, 50000),
    (4, '메탄올', '67-56-1', 500000, 500000);
