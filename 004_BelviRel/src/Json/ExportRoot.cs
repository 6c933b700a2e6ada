/*
 * Root object of the export, with one member per report section. Every member is a public field
 * that stays null until assigned, so a partly filled root carries null sections and lists that
 * readers must check. TotalProcess and Processses share the EProcess type, and the three scenario
 * lists share EScenarioResult.
 */
using System;
using System.Collections.Generic;

namespace BelviRel.Json
{
    public class ExportRoot
    {
        //기초정보
        public EGeneral General;
        public List<EMaterial> Materials;
        public EProcess TotalProcess;
        public List<EProcess> Processses;      //사고쥴중 개별 공정

        //환경정보
        public EEnvironment Environment;
        public List<EProtection> Protections;

        //기상정보
        public EWeatherInfo WeatherInfo;

        //우려지점
        public List<ERiskFactorFacility> RiskFactorFacilities;

        //위험요인 선정매트릭스
        public List<ERiskFactorMatrix> RiskFactorMatrixes;

        //사고시 영향평가
        public List<EScenarioResult> MaxScenarioResults;
        public List<EScenarioResult> AltScenarioResults;
        public List<EScenarioResult> ScenarioResults;

        //피해영향범위 예측 및 취약요인 분석
        public List<EFacilityResult> FacilityResults;
        public List<ETotalRange> TotalRanges;

        //위험성 분석
        public List<ERiskAnalysis> RiskAnalysises;
        public List<ETotalRiskSummary> TotalRiskSummaries;
    }
}
