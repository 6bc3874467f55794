/*
 * Builds a new DatahubDto from one Report and one Company, copying most figures straight across.
 * It trims trailing spaces from the company name and industry code, subtracts fair-value
 * adjustments from operating profit, and uses a summed asset total when the report gives none. The
 * inputs are only read, and each call returns a fresh object.
 */
using System;
using System.Net.Http;

namespace SelleTra
{
    public partial class MainKeyFiguresCalculation
    {
        /// <summary>
        /// Report, company, company.Name and company.IndustryCode must all be non-null, because
        /// each is dereferenced directly and a null would throw before any DTO is returned.
        /// </summary>
        public DatahubDto CalcFigures(Report report, Company company)
        {
            DatahubDto dto = new DatahubDto();

            // Report
            dto.NumberOfEmployees = report.AverageNumberOfEmployees;

            // Company
            dto.CompanyName = company.Name.TrimEnd(' ');
            dto.Status = company.Status;
            dto.CVRNumber = (int)company.CvrNumber;
            // TrimEnd(' ') removes only trailing space characters, so leading spaces and trailing
            // tabs or newlines are kept as they are.
            dto.IndustryCode = company.IndustryCode.TrimEnd(' ');
            dto.ZipCode = company.ZipCode;

            dto.EndDate = report.PeriodEnd;
            dto.Pdf = report.XbrlPdfPath;
            dto.Yield = report.Yield;
            // Operating profit less the fair-value adjustments, e.g. 1200 - 500 = 700.
            dto.IncomeBeforeFairValueAdjustments = report.ProfitLossFromOrdinaryOperatingActivities - report.FairValueAdjustments;
            dto.Equity = report.UltimoEquity;
            dto.PrimoEquity = report.PrimoEquity;
            dto.Provisions = report.Provisions;
            dto.LongtermLiabilitiesOtherThanProvisions = report.UltimoLongtermLiabilitiesOtherThanProvisions;
            dto.ShorttermLiabilitiesOtherThanProvisions = report.UltimoShorttermLiabilitiesOtherThanProvisions;
            dto.PrimoLongtermLiabilitiesOtherThanProvisions = report.PrimoLongtermLiabilitiesOtherThanProvisions;
            dto.PrimoShorttermLiabilitiesOtherThanProvisions = report.PrimoShorttermLiabilitiesOtherThanProvisions;
            dto.Revenue = report.Revenue;
            dto.GrossProfitLoss = report.GrossProfitLoss;
            dto.ProfitLossFromOrdinaryOperatingActivities = report.ProfitLossFromOrdinaryOperatingActivities;
            dto.ProfitLossFromOrdinaryActivitiesBeforeTax = report.ProfitLossFromOrdinaryActivitiesBeforeTax;
            dto.ProfitLoss = report.ProfitLoss;
            dto.IntangibleAssets = report.IntangibleAssets;
            dto.PropertyPlantAndEquipment = report.PropertyPlantAndEquipment;
            dto.LongtermInvestmentsAndReceivables = report.LongtermInvestmentsAndReceivables;
            dto.NoncurrentAssets = report.NoncurrentAssets;
            dto.Inventories = report.Inventories;
            dto.ShorttermReceivables = report.ShorttermReceivables;
            dto.ShorttermInvestments = report.ShorttermInvestments;
            dto.CashAndCashEquivalents = report.CashAndCashEquivalents;
            dto.CurrentAssets = report.CurrentAssets;
            dto.FinancingCosts = report.FinancingCosts;
            dto.TypeOfAuditorAssistance = report.TypeOfAuditorAssistance;
            dto.AuditorName = report.AuditorName;
            dto.AuditorCVR = report.AuditorCVR;
            dto.AuditorDescription = report.AuditorDescription;
            dto.Remark = report.Remark;

            // A missing asset total is rebuilt from its two parts, for example 300 noncurrent plus
            // 200 current gives 500. A total the report already has is kept even if it differs
            // from that sum.
            if (report.Assets == null)
            {
                dto.Assets = report.NoncurrentAssets + report.CurrentAssets;
            }
            else
            {
                dto.Assets = report.Assets;
            }

            // Fields not assigned above keep the defaults set by the DatahubDto constructor.
            return dto;
        }
    }
}
