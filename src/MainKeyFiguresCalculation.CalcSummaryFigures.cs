/*
 * Builds a key-figures summary for one company and one report, returning a new DTO and changing
 * neither input. Identity fields and raw report figures are copied straight across, and total
 * assets is derived from its two parts when the report lacks it. The four present liability
 * figures are averaged into one debt value, which several ratios share. Each ratio is then
 * computed only when its inputs have values and its divisor is nonzero; otherwise it stays at the
 * DTO's default.
 */
using System;


namespace SelleTra
{
    public partial class MainKeyFiguresCalculation
    {
        public DatahubSummaryDto CalcSummaryFigures(Report report, Company company)
        {
            // Key Figures
            var result = new DatahubSummaryDto();

            result.NumberOfEmployees = report.AverageNumberOfEmployees;

            // TrimEnd(' ') strips only trailing space characters, so leading spaces, tabs and
            // other trailing whitespace are kept.
            result.CompanyName = company.Name.TrimEnd(' ');
            result.Status = company.Status;
            result.CVRNumber = (int) company.CvrNumber;
            result.IndustryCode = company.IndustryCode.TrimEnd(' ');
            result.ZipCode = company.ZipCode;

            result.EndDate = report.PeriodEnd;
            result.Pdf = report.XbrlPdfPath;
            result.Yield = report.Yield;
            // Operating profit less the fair-value adjustments; when either is null, so is the result.
            result.IncomeBeforeFairValueAdjustments = report.ProfitLossFromOrdinaryOperatingActivities -
                                                      report.FairValueAdjustments;


            result.Equity = report.UltimoEquity;
            result.PrimoEquity = report.PrimoEquity;
            result.Provisions = report.Provisions;
            result.LongtermLiabilitiesOtherThanProvisions = report.UltimoLongtermLiabilitiesOtherThanProvisions;
            result.ShorttermLiabilitiesOtherThanProvisions = report.UltimoShorttermLiabilitiesOtherThanProvisions;

            result.PrimoLongtermLiabilitiesOtherThanProvisions = report.PrimoLongtermLiabilitiesOtherThanProvisions;
            result.PrimoShorttermLiabilitiesOtherThanProvisions = report.PrimoShorttermLiabilitiesOtherThanProvisions;


            result.Revenue = report.Revenue;
            result.GrossProfitLoss = report.GrossProfitLoss;
            result.ProfitLossFromOrdinaryOperatingActivities = report.ProfitLossFromOrdinaryOperatingActivities;
            result.ProfitLossFromOrdinaryActivitiesBeforeTax = report.ProfitLossFromOrdinaryActivitiesBeforeTax;
            result.ProfitLoss = report.ProfitLoss;

            result.IntangibleAssets = report.IntangibleAssets;
            result.PropertyPlantAndEquipment = report.PropertyPlantAndEquipment;
            result.LongtermInvestmentsAndReceivables = report.LongtermInvestmentsAndReceivables;
            result.NoncurrentAssets = report.NoncurrentAssets;
            result.Inventories = report.Inventories;
            result.ShorttermReceivables = report.ShorttermReceivables;
            result.ShorttermInvestments = report.ShorttermInvestments;
            result.CashAndCashEquivalents = report.CashAndCashEquivalents;
            result.CurrentAssets = report.CurrentAssets;
            result.FinancingCosts = report.FinancingCosts;

            // Total assets is rebuilt only when the report has no total and has both non-current
            // and current assets, e.g. 300 + 200 gives 500. A reported total always wins, even if
            // it differs from the sum of its parts.
            if (!report.Assets.HasValue && report.NoncurrentAssets.HasValue && report.CurrentAssets.HasValue)
                result.Assets = report.NoncurrentAssets + report.CurrentAssets;
            else
                result.Assets = report.Assets;

            // debt starts at 0, not null, and only figures that have values are added to it. So
            // debt always has a value, and it stays 0 when all four liability figures are missing.
            long? debt = 0;
            long debtCount = 0L;

            if (report.PrimoLongtermLiabilitiesOtherThanProvisions.HasValue)
            {
                debt = debt + report.PrimoLongtermLiabilitiesOtherThanProvisions;
                debtCount = debtCount + 1L;
            }

            if (report.UltimoLongtermLiabilitiesOtherThanProvisions.HasValue)
            {
                debt = debt + report.UltimoLongtermLiabilitiesOtherThanProvisions;
                debtCount = debtCount + 1L;
            }

            if (report.UltimoShorttermLiabilitiesOtherThanProvisions.HasValue)
            {
                debt = debt + report.UltimoShorttermLiabilitiesOtherThanProvisions;
                debtCount = debtCount + 1L;
            }


            if (report.PrimoShorttermLiabilitiesOtherThanProvisions.HasValue)
            {
                debt = debt + report.PrimoShorttermLiabilitiesOtherThanProvisions;
                debtCount = debtCount + 1;
            }


            // The average uses long integer division and truncates. Primo long-term 100, ultimo
            // long-term 200 and ultimo short-term 50 give 350 / 3 = 116. A zero sum is left as 0,
            // and since debt is 0 whenever debtCount is 0, no division by zero can happen.
            if (debt != 0 && debtCount > 0)
            {
                debt = debt / debtCount;
            }

            // Asset turnover, net debt and solidity are nested inside this block. They are
            // therefore also left unset when pre-tax profit is zero or missing, even if their own
            // inputs exist.
            if (result.Assets != 0 && result.Assets.HasValue &&
                (result.ProfitLossFromOrdinaryActivitiesBeforeTax != 0 &&
                 result.ProfitLossFromOrdinaryActivitiesBeforeTax.HasValue))
            {
                // Return on assets is pre-tax profit over total assets, e.g. 50 / 500 = 0.1,
                // computed in decimal so the fraction is kept.
                result.ReturnOnAssets = Convert.ToDecimal(result.ProfitLossFromOrdinaryActivitiesBeforeTax) /
                                        Convert.ToDecimal(result.Assets);

                if (report.Revenue.HasValue && report.Revenue != 0)
                {
                    result.AssetTurnoverRatio = Convert.ToDecimal(report.Revenue) / Convert.ToDecimal(result.Assets);
                }

                if (debt.HasValue && debt != 0)
                {
                    // NetDebt is the averaged debt from above divided by total assets. It is not a
                    // period-end liability figure.
                    result.NetDebt = Convert.ToDecimal(debt) / Convert.ToDecimal(result.Assets);
                }


                if (report.UltimoEquity.HasValue && report.UltimoEquity != 0)
                {
                    result.SolidityRatio = Convert.ToDecimal(report.UltimoEquity) / Convert.ToDecimal(result.Assets);
                }
            }

            // Operating margin is pre-tax profit over revenue, e.g. 50 / 1000 = 0.05. It is left
            // unset when either value is zero or missing.
            if (report.Revenue != 0 && report.Revenue.HasValue)
            {
                if (result.ProfitLossFromOrdinaryActivitiesBeforeTax.HasValue &&
                    result.ProfitLossFromOrdinaryActivitiesBeforeTax != 0)
                {
                    result.OperatingMargin = Convert.ToDecimal(result.ProfitLossFromOrdinaryActivitiesBeforeTax)
                                             / Convert.ToDecimal(report.Revenue);
                }
            }


            // Return on equity is pre-tax profit over the mean of opening and closing equity, e.g.
            // 50 / ((400 + 600) / 2) = 0.1. The sum check keeps opposite equities such as -100 and
            // 100 from dividing by zero.
            if (report.ProfitLossFromOrdinaryActivitiesBeforeTax.HasValue)
            {
                if (report.PrimoEquity.HasValue)
                {
                    if (report.UltimoEquity.HasValue)
                    {
                        if (report.ProfitLossFromOrdinaryActivitiesBeforeTax != 0)
                        {
                            if (report.PrimoEquity != 0)
                            {
                                if (report.UltimoEquity != 0 && report.PrimoEquity + report.UltimoEquity != 0)
                                {
                                    result.ReturnOnEquity = Convert.ToDecimal(report.ProfitLossFromOrdinaryActivitiesBeforeTax) /
                                                            ((Convert.ToDecimal(report.PrimoEquity) +
                                                              Convert.ToDecimal(report.UltimoEquity)) / 2);
                                }
                            }
                        }
                    }
                }
            }

            // Both debt interest and LiquidityRatio2 sit under this check. Each is therefore
            // skipped when long-term investments and receivables are zero or missing, although
            // debt interest does not use that figure itself.
            if (report.LongtermInvestmentsAndReceivables.HasValue)
            {
                if (report.LongtermInvestmentsAndReceivables != 0)
                {
                    if (debt.HasValue)
                    {
                        if (debt != 0)
                        {
                            if (report.FinancingCosts.HasValue)
                            {
                                if (report.FinancingCosts != 0)
                                {

                                    // Debt interest is financing costs over the averaged debt,
                                    // e.g. 12 / 116.
                                    result.DebtInterest = Convert.ToDecimal(report.FinancingCosts) /
                                                          Convert.ToDecimal(debt);
                                }
                            }

                        }
                    }


                    if (report.UltimoShorttermLiabilitiesOtherThanProvisions.HasValue)
                    {
                        if (report.UltimoShorttermLiabilitiesOtherThanProvisions != 0)
                        {


                            // LiquidityRatio2 divides long-term investments and receivables by
                            // closing short-term liabilities, e.g. 300 / 150 = 2.
                            result.LiquidityRatio2 =
                                Convert.ToDecimal(report.LongtermInvestmentsAndReceivables) /
                                Convert.ToDecimal(report.UltimoShorttermLiabilitiesOtherThanProvisions);
                        }
                    }
                }
            }

            // Working capital and LiquidityRatio1 both need nonzero closing short-term
            // liabilities. This holds for working capital too, although it only subtracts.
            if (report.UltimoShorttermLiabilitiesOtherThanProvisions.HasValue)
            {
                if (report.UltimoShorttermLiabilitiesOtherThanProvisions != 0)
                {
                    if (report.CurrentAssets.HasValue)
                    {
                        if (report.CurrentAssets != 0)
                        {
                            // Working capital can be negative, e.g. 100 - 150 = -50. It is left
                            // unset when current assets are zero.
                            result.WorkingCapital = report.CurrentAssets - report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        }
                    }
                    
                    if (report.CashAndCashEquivalents.HasValue)
                    {

                        if (report.CashAndCashEquivalents != 0)
                        {
                            // LiquidityRatio1 is cash over closing short-term liabilities, e.g. 60
                            // / 150 = 0.4.
                            result.LiquidityRatio1 =
                                Convert.ToDecimal(report.CashAndCashEquivalents)
                                / Convert.ToDecimal(report.UltimoShorttermLiabilitiesOtherThanProvisions);
                        }
                    }
                }
            }

            // debt always has a value here, so only zero debt or zero or missing closing equity
            // prevents gearing, e.g. 116 / 580 = 0.2.
            if (debt.HasValue)
            {
                if (report.UltimoEquity.HasValue)
                {
                    if (debt != 0)
                    {
                        if (report.UltimoEquity != 0)
                        {
                            result.Gearing = Convert.ToDecimal(debt) / Convert.ToDecimal(report.UltimoEquity);
                        }
                    }
                }
            }


            // Receivables are divided by 1.25 as a double, and Convert.ToInt64 rounds to the
            // nearest whole number, with halves going to even. Missing receivables box to null,
            // which Convert turns into 0, so the block below is skipped. Example: 1000 / 1.25 =
            // 800.
            long? DaysCreditDebtors = Convert.ToInt64(report.ShorttermReceivables / 1.25);
            if (DaysCreditDebtors != 0 && DaysCreditDebtors.HasValue)
            {
                if (report.Revenue.HasValue)
                {
                    if (report.Revenue != 0)
                    {
                        // The revenue-to-receivables quotient is integer division. Revenue smaller
                        // than the adjusted receivables, such as 500 / 800, truncates to 0, and
                        // this check then stops a division by zero on the next line.
                        if (Convert.ToInt64(report.Revenue / DaysCreditDebtors) != 0)
                        {
                            // Both divisions are long integer divisions. Revenue 12000 with 800
                            // gives 15, and 365 / 15 = 24 days, with the remainder dropped.
                            result.DaysCreditDebtors = 365 / (report.Revenue / DaysCreditDebtors);
                        }
                    }
                }
            }

            // Any figure skipped by its guard keeps the value the new DTO was created with.
            return result;
        }
    }
}
