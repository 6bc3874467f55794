/*
 * Holds one company-year of financial figures for the datahub list. FillReportList creates a
 * Report for each BenchmarkAarsDto that passes its year and CVR filters, copies the DTO's figures
 * into it, derives GrossProfit, and adds it to ReportList. Amounts are nullable longs, so a figure
 * missing from the source stays null rather than reading as zero.
 */
namespace SelleTra
{
    public class Report
    {
        // Balance Sheet
        public long? Assets { get; set; }
        public long? PrimoLongtermLiabilitiesOtherThanProvisions { get; set; }
        /// <summary>
        /// FillReportList fills the Ultimo properties from the DTO fields without a prefix, such as
        /// LongtermLiabilitiesOtherThanProvisions, and the Primo ones from the DTO's Primo fields.
        /// </summary>
        public long? UltimoLongtermLiabilitiesOtherThanProvisions { get; set; }
        public long? PrimoShorttermLiabilitiesOtherThanProvisions { get; set; }
        public long? UltimoShorttermLiabilitiesOtherThanProvisions { get; set; }
        public long? UltimoEquity { get; set; }
        public long? PrimoEquity { get; set; }
        public long? LongtermInvestmentsAndReceivables { get; set; }
        public long? CurrentAssets { get; set; }
        public long? ShorttermReceivables { get; set; }
        public long? CashAndCashEquivalents { get; set; }
        public long? PropertyPlantAndEquipment { get; set; }
        public long? AssetsPrimo { get; set; }
        public long? ContributedCapital { get; set; }
        public long? LongtermDebtToBanks { get; set; }
        public long? LongtermDebtToOtherCreditInstitutions { get; set; }
        public long? LongtermMortgageDebt { get; set; }
        public long? LiabilitiesOtherThanProvisions { get; set; }
        public long? ShorttermInvestments { get; set; }
        public long? ShorttermTradeReceivables { get; set; }
        public long? PrimoShorttermTradeReceivables { get; set; }
        public long? ContractWorkInProgress { get; set; }
        public long? ManufacturedGoodsAndGoodsForResale { get; set; }
        public long? ShorttermTaxPayables { get; set; }
        public long? NoncurrentAssets { get; set; }

        // Income statement
        public long? ProfitLossFromOrdinaryOperatingActivities { get; set; }
        public long? ProfitLossFromOrdinaryActivitiesBeforeTax { get; set; }
        public long? ProfitLoss { get; set; }
        public long? Revenue { get; set; }
        /// <summary>
        /// This is a separate property from PrimoShorttermTradeReceivables above, since C# names
        /// are case-sensitive, and FillReportList sets only that one.
        /// </summary>
        public long? PrimoShortTermTradeReceivables { get; set; }
        public long? OtherFinanceIncome { get; set; }
        public long? FinancingCosts { get; set; }
        public long? Yield { get; set; }
        /// <summary>
        /// Derived, not copied: Revenue minus OtherExternalExpenses, RawMaterialsAndConsumablesUsed
        /// and EmployeeBenefitsExpense, skipping null terms. For example 1000 - 200 - 300 - 100 =
        /// 400, or -200 if Revenue is null and only the 200 is present. It is null only when all
        /// four are null.
        /// </summary>
        public long? GrossProfit { get; set; }
        public long? GrossProfitLoss { get; set; }
        /// <summary>
        /// Left null when the source head count is 0, so a zero never shows as an average.
        /// </summary>
        public long? AverageNumberOfEmployees { get; set; }
        public long? EmployeeBenefitsExpense { get; set; }
        public long? RawMaterialsAndConsumables { get; set; }
        public long? FinancingIncome { get; set; }
        public long? FairValueAdjustments { get; set; }
        public long? Provisions { get; set; }
        public long? IntangibleAssets { get; set; }
        public long? Inventories { get; set; }

        // Report
        public System.DateTime PeriodEnd { get; set; }
        public string XbrlPdfPath { get; set; }
        public string TypeOfAuditorAssistance { get; set; }
        public string AuditorName { get; set; }
        public string AuditorCVR { get; set; }
        public string AuditorDescription { get; set; }
        public string Remark { get; set; }
    }
}
