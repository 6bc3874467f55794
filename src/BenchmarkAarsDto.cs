/*
 * Carries one benchmark record as deserialized by GetRecords: it inherits every DatahubDto field
 * and adds more financial amounts. Every added amount is a nullable long, so a JSON property that
 * is absent or null stays null instead of becoming zero.
 */
namespace SelleTra
{
    public class BenchmarkAarsDto : DatahubDto
    {
        public long? EmployeeBenefitsExpense { get; set; }
        public long? ContributedCapital { get; set; }
        public long? OtherShorttermInvestments { get; set; }
        public long? AssetsPrimo { get; set; }
        public long? OtherFinanceIncome { get; set; }
        public long? OtherFinanceExpenses { get; set; }
        public long? WorkInProgress { get; set; }
        public long? ContractWorkInProgress { get; set; }
        public long? ManufacturedGoodsAndGoodsForResale { get; set; }
        public long? OtherExternalExpenses { get; set; }
        public long? LiabilitiesOtherThanProvisions { get; set; }
        public long? ShorttermTradeReceivables { get; set; }
        public long? PrimoShorttermTradeReceivables { get; set; }
        public long? RawMaterialsAndConsumables { get; set; }
        public long? TaxExpenseOnOrdinaryActivities { get; set; }
        public long? ShorttermTaxPayables { get; set; }
        public long? ShorttermTaxReceivables { get; set; }
        public long? ShorttermDebtToBanks { get; set; }
        public long? LongtermDebtToBanks { get; set; }
        public long? DebtToBanks { get; set; }
        public long? MortgageDebt { get; set; }
        public long? LongtermMortgageDebt { get; set; }
        public long? ShorttermMortgageDebt { get; set; }
        public long? DebtToOtherCreditInstitutions { get; set; }
        public long? LongtermDebtToOtherCreditInstitutions { get; set; }
        public long? ShorttermDebtToOtherCreditInstitutions { get; set; }
        public long? ShorttermPartOfLongtermLiabilitiesOtherThanProvisions { get; set; }
        public long? RawMaterialsAndConsumablesUsed { get; set; }
        /// <summary>
        /// GrossProfit sits beside the inherited GrossProfitLoss; Newtonsoft fills each from its
        /// own JSON name, so one can be set while the other stays null.
        /// </summary>
        public long? GrossProfit { get; set; }
    }
}
