/*
 * Holds one company's record as returned by the API: nullable long amounts, identity and address
 * fields, and auditor and remark text. Newtonsoft fills it by property name, and BenchmarkAarsDto
 * extends it with further amounts.
 */
using System;

namespace SelleTra
{
    public class DatahubDto
    {
        public long? Revenue { get; set; }
        public long? GrossProfitLoss { get; set; }
        public long? IncomeBeforeFairValueAdjustments { get; set; }
        public long? ProfitLossFromOrdinaryOperatingActivities { get; set; }
        public long? ProfitLossFromOrdinaryActivitiesBeforeTax { get; set; }
        public long? ProfitLoss { get; set; }
        public long? FinancingCosts { get; set; }
        public long? Yield { get; set; }
        public long? IntangibleAssets { get; set; }
        public long? PropertyPlantAndEquipment { get; set; }
        public long? LongtermInvestmentsAndReceivables { get; set; }
        public long? NoncurrentAssets { get; set; }
        public long? Inventories { get; set; }
        public long? ShorttermReceivables { get; set; }
        public long? ShorttermInvestments { get; set; }
        public long? CashAndCashEquivalents { get; set; }
        public long? CurrentAssets { get; set; }
        public long? Assets { get; set; }
        public long? Equity { get; set; }
        public long? PrimoEquity { get; set; }
        public long? Provisions { get; set; }
        public long? LongtermLiabilitiesOtherThanProvisions { get; set; }
        public long? ShorttermLiabilitiesOtherThanProvisions { get; set; }
        public long? PrimoLongtermLiabilitiesOtherThanProvisions { get; set; }
        public long? PrimoShorttermLiabilitiesOtherThanProvisions { get; set; }
        public string CompanyName { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// A plain int, so a record without this value deserializes with 0.
        /// </summary>
        public int CVRNumber { get; set; }
        /// <summary>
        /// IndustryCode, ZipCode, EndDate, Pdf and NumberOfEmployees are virtual, so a subclass may
        /// override them; BenchmarkAarsDto does not.
        /// </summary>
        public virtual string IndustryCode { get; set; }
        public virtual int? ZipCode { get; set; }
        /// <summary>
        /// Not nullable: a record without it keeps DateTime.MinValue (year 1), which the descending
        /// year sort in GetRecords places last, while an explicit JSON null fails deserialization.
        /// </summary>
        public virtual DateTime EndDate { get; set; }
        public virtual string Pdf { get; set; }
        public virtual long? NumberOfEmployees { get; set; }
        public string TypeOfAuditorAssistance { get; set; }
        public string AuditorName { get; set; }
        public string AuditorCVR { get; set; }
        public string AuditorDescription { get; set; }
        public string Remark { get; set; }
    }
}
