/*
 * Builds one combined summary from a list of financial reports. Each stated figure is totalled,
 * and each key ratio is computed from group sums of its numerator and denominator, taken only from
 * reports that supply every input that ratio needs. A single pass over the list fills the totals,
 * the per-figure counters and the per-ratio group sums, and recomputes per-report helper values
 * inside each iteration. After the loop, zero denominators become null, ratios are divided out as
 * nullable decimals, and the counters are copied into the summary. The summary is returned in a
 * list that is empty when the input was empty.
 */
using System;
using System.Collections.Generic;

namespace SelleTra
{
    public partial class MainKeyFiguresCalculation
    {
        /// <summary>
        /// Returns a list holding at most one DatahubSummaryDto. The input list is read twice, once
        /// by the loop and once for its count, so it must not change during the call. Report order
        /// matters only for the end date, which comes from the first element. The sums and counts
        /// come out the same in any order. A null element inside the list throws
        /// NullReferenceException when the loop first reads one of its properties.
        /// </summary>
        public List<DatahubSummaryDto> CalcSummaryFiguresSummed(List<Report> reportList)
        {
            // Each summed property is overwritten by the first report that supplies it, so the
            // totals never depend on the DTO's initial property values. Properties that no report
            // supplies keep whatever the constructor set.
            var datahubSummarySummed = new DatahubSummaryDto();
            // Throws NullReferenceException on a null list, before any summing. The end date of the
            // whole summary is taken from the first report only; an empty list leaves it unset.
            if (reportList.Count != 0) datahubSummarySummed.EndDate = reportList[0].PeriodEnd;
            // Counters for the plain totals. Each stays zero until the first report with that
            // figure arrives. Its final value is the number of reports that supplied the figure,
            // and it is copied into the matching Count property after the loop.
            long finCostsCounter = 0;
            long yieldCounter = 0;
            long equityCounter = 0;
            long primoEquityCounter = 0;
            long provisionsCounter = 0;
            long longTermLiabsCounter = 0;
            long shortTermLiabsCounter = 0;
            long primoLongTermLiabsCounter = 0;
            long primoShortTermLiabsCounter = 0;
            long revenueCounter = 0;
            long GrossProfitLossCounter = 0;
            long profitLossFromOrdActivCounter = 0;
            long profitLossFromOrdActBeforeTaxCounter = 0;
            long profitLossCounter = 0;
            long IntAssetsCounter = 0;
            long PropPlantEquipCounter = 0;
            long LongTermInvAndRecCounter = 0;
            long NoncurrentAssetsCounter = 0;
            long InventoriesCounter = 0;
            long ShortTermReceivablesCounter = 0;
            long ShortTermInvestmentsCounter = 0;
            long cashCashEquivCounter = 0;
            long CurrentAssetsCounter = 0;
            long AssetsCounter = 0;
            // From here on, each ratio owns a counter and two nullable group sums, or three for
            // interest coverage. The sums of one group are always updated in the same block and
            // seeded under the same counter check. After the loop they are therefore all null or
            // all non-null, and they cover exactly the same reports. Moving one sum's update out
            // of its block would mix reports between numerator and denominator.
            decimal ReturnOnAssetsCounter = 0;
            long? ReturnOnAssetsGroupAssets = null;
            long? ReturnOnAssetsGroupProfitLossFromOrdActBeforeTax = null;
            decimal ReturnOnAssetsOperatingActCounter = 0;
            long? ReturnOnAssetsOperatingActGroupAssets = null;
            long? ReturnOnAssetsOperatingActGroupProfitLossFromOrdAct = null;
            decimal AssetTurnoverRatioCounter = 0;
            long? AssetTurnoverRatioGroupAssets = null;
            long? AssetTurnoverRatioGroupRevenue = null;
            // The net debt group pairs the per-report liability average, built later in the loop,
            // with the same report's assets.
            decimal NetDebtCounter = 0;
            long? NetDebtGroupAssets = null;
            long? NetDebtGroupNetDebt = null;
            decimal SolidityRatioCounter = 0;
            long? SolidityRatioGroupAssets = null;
            long? SolidityRatioGroupUltimoEquity = null;
            decimal OperatingMarginCounter = 0;
            long? OperatingMarginGroupRevenue = null;
            long? OperatingMarginGroupProfitLossFromOrdActBeforeTax = null;
            decimal OperatingMarginOperatingActCounter = 0;
            long? OperatingMarginOperatingActGroupRevenue = null;
            long? OperatingMarginOperatingActGroupProfitLossFromOrdAct = null;
            decimal ReturnOnEquityCounter = 0;
            long? ReturnOnEquityGroupPrimoEqUltimoEq = null;
            long? ReturnOnEquityGroupProfitLossFromOrdActBT = null;
            decimal ReturnOnEquityProfitLossCounter = 0;
            long? ReturnOnEquityProfitLossGroupPrimoEqUltimoEq = null;
            long? ReturnOnEquityProfitLossGroupProfitLoss = null;
            decimal LiquidityRatio2Counter = 0;
            long? LiquidityRatio2GroupLongTermInvAndRec = null;
            long? LiquidityRatio2GroupUltimoShortTermLiabsOT = null;
            // Debt interest and gearing both use the per-report liability average as their first
            // sum.
            decimal DebtInterestCounter = 0;
            long? DebtInterestGroupStillingNetDebtAvg = null;
            long? DebtInterestGroupFinansCost = null;
            decimal LiquidityRatio1Counter = 0;
            long? LiquidityRatio1GroupCashCashEquiv = null;
            long? LiquidityRatio1GroupShortTermLibsOt = null;
            // Working capital is finished by subtraction rather than division, and its counter is
            // a long like the plain totals.
            long workingCapitalCounter = 0;
            long? workingCapitalGroupCurrentAssets = null;
            long? workingCapitalGroupCurrentLiabilitiesOt = null;
            decimal gearingCounter = 0;
            long? gearingGroupStillingNetDebtAvg = null;
            long? gearingGroupUltimoEquity = null;
            long daysCreditDebtorsCounter = 0;
            long? daysCreditDebtorsGroupRevenue = null;
            // Overwritten for every report before it is read, so it holds only the current
            // report's scaled receivables and never carries a value into the next iteration.
            long? daysCreditDebtorsTot = null;
            // Holds the running sum of scaled receivables across qualifying reports, not an
            // average. It is paired with the revenue sum above.
            long? daysCreditDebtorsAvg = null;
            decimal ebitdaMarginCounter = 0;
            long? ebitdaMarginGroupRevenue = null;
            long? ebitdaMarginGroupProfitLossFromOrdAct = null;
            decimal dividendYieldCounter = 0;
            long? dividendYieldGroupYield = null;
            long? dividendYieldGroupContributedCapital = null;
            decimal realDividendYieldCounter = 0;
            long? realDividendYieldGroupYield = null;
            long? realDividendYieldGroupUltimoEquity = null;
            decimal grossProfitMarginCounter = 0;
            long? grossProfitMarginGroupRevenue = null;
            long? grossProfitMarginGroupgrossProfitLoss = null;
            // Interest coverage is the only group with three sums. Two of them are added together
            // after the loop to form its numerator.
            decimal interestCoverageRatioCounter = 0;
            long? interestCoverageRatioGroupFinansIncome = null;
            long? interestCoverageRatioGroupFinansCosts = null;
            long? interestCoverageRatioGroupRevenue = null;

            // Each iteration has two stages. First every stated figure is added to its total, then
            // the per-report liability average is built and every ratio group checks its own
            // inputs. A report can feed some groups and not others, so the counts differ between
            // figures and ratios.
            foreach (Report r in reportList)
            {
                // Financing costs feed three places, each with its own conditions: this total, the
                // debt interest group and the interest coverage group.
                if (r.FinancingCosts != null)
                {
                    // The DTO fields start as null, and lifted addition on long? gives null
                    // whenever one side is null. The add here therefore yields null on the first
                    // hit, and the assignment just below seeds the total with the report's own
                    // value. Later reports then add onto a non-null total. The same seed-then-add
                    // pattern repeats for every total and ratio group below, so the counter must
                    // only be incremented after the seed check.
                    datahubSummarySummed.FinancingCosts = datahubSummarySummed.FinancingCosts + r.FinancingCosts;
                    // The counter doubles as the "has a value been seeded" flag and as the number
                    // of reports that fed this figure. Reports with a null value are skipped and
                    // not counted.
                    if(finCostsCounter == 0)
                    {
                        // Example: values 100, null and 250 across three reports. The first sets
                        // the total to 100 and the counter to 1, the second is skipped, and the
                        // third adds to give 350 with the counter ending at 2.
                        datahubSummarySummed.FinancingCosts = r.FinancingCosts;
                    }
                    finCostsCounter++;
                }
                // The same yield value also feeds dividend yield and real dividend yield further
                // down, each paired with a different denominator.
                if (r.Yield != null)
                {
                    datahubSummarySummed.Yield = datahubSummarySummed.Yield + r.Yield;
                    if (yieldCounter == 0)
                    {
                        datahubSummarySummed.Yield = r.Yield;
                    }
                    yieldCounter++;
                }
                if (r.UltimoEquity != null)
                {
                    // The Equity total is built from closing equity only. Opening equity has its
                    // own total just below.
                    datahubSummarySummed.Equity = datahubSummarySummed.Equity + r.UltimoEquity;
                    if (equityCounter == 0)
                    {
                        datahubSummarySummed.Equity = r.UltimoEquity;
                    }
                    equityCounter++;
                }
                if (r.PrimoEquity != null)
                {
                    // Opening equity is totalled here. Together with closing equity in the same
                    // report, it is also a precondition for both return-on-equity groups and for
                    // the operating return on assets.
                    datahubSummarySummed.PrimoEquity = datahubSummarySummed.PrimoEquity + r.PrimoEquity;
                    if (primoEquityCounter == 0)
                    {
                        datahubSummarySummed.PrimoEquity = r.PrimoEquity;
                    }
                    primoEquityCounter++;
                }
                // Provisions are only totalled. None of the ratio groups below read them.
                if (r.Provisions != null)
                {
                    datahubSummarySummed.Provisions = datahubSummarySummed.Provisions + r.Provisions;
                    if (provisionsCounter == 0)
                    {
                        datahubSummarySummed.Provisions = r.Provisions;
                    }
                    provisionsCounter++;
                }
                if (r.UltimoLongtermLiabilitiesOtherThanProvisions != null)
                {
                    // The summary's long-term liability total is fed from the closing value. The
                    // opening value goes into its own total below.
                    datahubSummarySummed.LongtermLiabilitiesOtherThanProvisions = datahubSummarySummed.LongtermLiabilitiesOtherThanProvisions + r.UltimoLongtermLiabilitiesOtherThanProvisions;
                    if (longTermLiabsCounter == 0)
                    {
                        datahubSummarySummed.LongtermLiabilitiesOtherThanProvisions = r.UltimoLongtermLiabilitiesOtherThanProvisions;
                    }
                    longTermLiabsCounter++;
                }
                if (r.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                {
                    datahubSummarySummed.ShorttermLiabilitiesOtherThanProvisions = datahubSummarySummed.ShorttermLiabilitiesOtherThanProvisions + r.UltimoShorttermLiabilitiesOtherThanProvisions;
                    if (shortTermLiabsCounter == 0)
                    {
                        datahubSummarySummed.ShorttermLiabilitiesOtherThanProvisions = r.UltimoShorttermLiabilitiesOtherThanProvisions;
                    }
                    shortTermLiabsCounter++;
                }
                // Opening long-term and short-term liabilities are totalled here and also enter
                // the per-report liability average further down.
                if (r.PrimoLongtermLiabilitiesOtherThanProvisions != null)
                {
                    datahubSummarySummed.PrimoLongtermLiabilitiesOtherThanProvisions = datahubSummarySummed.PrimoLongtermLiabilitiesOtherThanProvisions + r.PrimoLongtermLiabilitiesOtherThanProvisions;
                    if (primoLongTermLiabsCounter == 0)
                    {
                        datahubSummarySummed.PrimoLongtermLiabilitiesOtherThanProvisions = r.PrimoLongtermLiabilitiesOtherThanProvisions;
                    }
                    primoLongTermLiabsCounter++;
                }
                if (r.PrimoShorttermLiabilitiesOtherThanProvisions != null)
                {
                    datahubSummarySummed.PrimoShorttermLiabilitiesOtherThanProvisions = datahubSummarySummed.PrimoShorttermLiabilitiesOtherThanProvisions + r.PrimoShorttermLiabilitiesOtherThanProvisions;
                    if (primoShortTermLiabsCounter == 0)
                    {
                        datahubSummarySummed.PrimoShorttermLiabilitiesOtherThanProvisions = r.PrimoShorttermLiabilitiesOtherThanProvisions;
                    }
                    primoShortTermLiabsCounter++;
                }
                if (r.GrossProfitLoss != null)
                {
                    // Gross profit is also the numerator of the gross profit margin group.
                    datahubSummarySummed.GrossProfitLoss = datahubSummarySummed.GrossProfitLoss + r.GrossProfitLoss;
                    if (GrossProfitLossCounter == 0)
                    {
                        datahubSummarySummed.GrossProfitLoss = r.GrossProfitLoss;
                    }
                    GrossProfitLossCounter++;
                }
                if (r.ProfitLossFromOrdinaryOperatingActivities != null)
                {
                    // Operating profit feeds this total and also the operating return on assets,
                    // the operating margin and the EBITDA margin.
                    datahubSummarySummed.ProfitLossFromOrdinaryOperatingActivities = datahubSummarySummed.ProfitLossFromOrdinaryOperatingActivities + r.ProfitLossFromOrdinaryOperatingActivities;
                    if (profitLossFromOrdActivCounter == 0)
                    {
                        datahubSummarySummed.ProfitLossFromOrdinaryOperatingActivities = r.ProfitLossFromOrdinaryOperatingActivities;
                    }
                    profitLossFromOrdActivCounter++;
                }
                if (r.ProfitLossFromOrdinaryActivitiesBeforeTax != null)
                {
                    // Profit before tax feeds this total and also return on assets, the operating
                    // margin and return on equity.
                    datahubSummarySummed.ProfitLossFromOrdinaryActivitiesBeforeTax = datahubSummarySummed.ProfitLossFromOrdinaryActivitiesBeforeTax + r.ProfitLossFromOrdinaryActivitiesBeforeTax;
                    if (profitLossFromOrdActBeforeTaxCounter == 0)
                    {
                        datahubSummarySummed.ProfitLossFromOrdinaryActivitiesBeforeTax = r.ProfitLossFromOrdinaryActivitiesBeforeTax;
                    }
                    profitLossFromOrdActBeforeTaxCounter++;
                }
                if (r.ProfitLoss != null)
                {
                    // Net profit is also the numerator of the net-profit return on equity.
                    datahubSummarySummed.ProfitLoss = datahubSummarySummed.ProfitLoss + r.ProfitLoss;
                    if (profitLossCounter == 0)
                    {
                        datahubSummarySummed.ProfitLoss = r.ProfitLoss;
                    }
                    profitLossCounter++;
                }
                // Intangible assets, property, plant and equipment, inventories and short-term
                // investments are only totalled. No ratio below uses them.
                if (r.IntangibleAssets != null)
                {
                    datahubSummarySummed.IntangibleAssets = datahubSummarySummed.IntangibleAssets + r.IntangibleAssets;
                    if (IntAssetsCounter == 0)
                    {
                        datahubSummarySummed.IntangibleAssets = r.IntangibleAssets;
                    }
                    IntAssetsCounter++;
                }
                if (r.PropertyPlantAndEquipment != null)
                {
                    datahubSummarySummed.PropertyPlantAndEquipment = datahubSummarySummed.PropertyPlantAndEquipment + r.PropertyPlantAndEquipment;
                    if (PropPlantEquipCounter == 0)
                    {
                        datahubSummarySummed.PropertyPlantAndEquipment = r.PropertyPlantAndEquipment;
                    }
                    PropPlantEquipCounter++;
                }
                if (r.LongtermInvestmentsAndReceivables != null)
                {
                    // Long-term investments and receivables are also the numerator of liquidity
                    // ratio 2.
                    datahubSummarySummed.LongtermInvestmentsAndReceivables = datahubSummarySummed.LongtermInvestmentsAndReceivables + r.LongtermInvestmentsAndReceivables;
                    if (LongTermInvAndRecCounter == 0)
                    {
                        datahubSummarySummed.LongtermInvestmentsAndReceivables = r.LongtermInvestmentsAndReceivables;
                    }
                    LongTermInvAndRecCounter++;
                }
                if (r.NoncurrentAssets != null)
                {
                    // Non-current assets are also read by the asset fallback below. A report
                    // without Assets therefore adds its non-current assets to both totals.
                    datahubSummarySummed.NoncurrentAssets = datahubSummarySummed.NoncurrentAssets + r.NoncurrentAssets;
                    if (NoncurrentAssetsCounter == 0)
                    {
                        datahubSummarySummed.NoncurrentAssets = r.NoncurrentAssets;
                    }
                    NoncurrentAssetsCounter++;
                }
                if (r.Inventories != null)
                {
                    datahubSummarySummed.Inventories = datahubSummarySummed.Inventories + r.Inventories;
                    if (InventoriesCounter == 0)
                    {
                        datahubSummarySummed.Inventories = r.Inventories;
                    }
                    InventoriesCounter++;
                }
                if (r.ShorttermReceivables != null)
                {
                    // Short-term receivables also drive the days-credit-debtors calculation later
                    // in the loop.
                    datahubSummarySummed.ShorttermReceivables = datahubSummarySummed.ShorttermReceivables + r.ShorttermReceivables;
                    if (ShortTermReceivablesCounter == 0)
                    {
                        datahubSummarySummed.ShorttermReceivables = r.ShorttermReceivables;
                    }
                    ShortTermReceivablesCounter++;
                }
                if (r.ShorttermInvestments != null)
                {
                    datahubSummarySummed.ShorttermInvestments = datahubSummarySummed.ShorttermInvestments + r.ShorttermInvestments;
                    if (ShortTermInvestmentsCounter == 0)
                    {
                        datahubSummarySummed.ShorttermInvestments = r.ShorttermInvestments;
                    }
                    ShortTermInvestmentsCounter++;
                }
                if (r.CashAndCashEquivalents != null)
                {
                    // Cash is also the numerator of liquidity ratio 1.
                    datahubSummarySummed.CashAndCashEquivalents = datahubSummarySummed.CashAndCashEquivalents + r.CashAndCashEquivalents;
                    if (cashCashEquivCounter == 0)
                    {
                        datahubSummarySummed.CashAndCashEquivalents = r.CashAndCashEquivalents;
                    }
                    cashCashEquivCounter++;
                }
                if (r.CurrentAssets != null)
                {
                    // Current assets are also used by the working-capital group and by the asset
                    // fallback just below.
                    datahubSummarySummed.CurrentAssets = datahubSummarySummed.CurrentAssets + r.CurrentAssets;
                    if (CurrentAssetsCounter == 0)
                    {
                        datahubSummarySummed.CurrentAssets = r.CurrentAssets;
                    }
                    CurrentAssetsCounter++;
                }
                // Reports without a stated asset total fall back to non-current plus current
                // assets when both are present.
                if (r.Assets != null)
                {
                    datahubSummarySummed.Assets = datahubSummarySummed.Assets + r.Assets;
                    if (AssetsCounter == 0)
                    {
                        datahubSummarySummed.Assets = r.Assets;
                    }
                    // The counter rises once per report whether the figure came from Assets or
                    // from the fallback. AssetsCount can therefore exceed the number of reports
                    // that state Assets directly.
                    AssetsCounter++;
                }else if(r.NoncurrentAssets != null && r.CurrentAssets != null)
                {
                    // Both parts were checked for null, so the parenthesised sum is never null
                    // here. Example: non-current 400 and current 600 add 1000 to the total and
                    // count once, the same as a report stating Assets 1000.
                    datahubSummarySummed.Assets = datahubSummarySummed.Assets + (r.NoncurrentAssets + r.CurrentAssets);
                    if (AssetsCounter == 0)
                    {
                        datahubSummarySummed.Assets = r.NoncurrentAssets + r.CurrentAssets;
                    }
                    AssetsCounter++;
                }
                if (r.Revenue != null)
                {
                    // Revenue is the most widely used input. It feeds asset turnover, both
                    // operating margins, days credit debtors, EBITDA margin, gross profit margin
                    // and interest coverage.
                    datahubSummarySummed.Revenue = datahubSummarySummed.Revenue + r.Revenue;
                    if (revenueCounter == 0)
                    {
                        datahubSummarySummed.Revenue = r.Revenue;
                    }
                    revenueCounter++;
                }

                // Reset for every report. The liability average belongs to one report and must not
                // carry over into the next.
                var gjSTL = 0;
                // Starts at 0 rather than null, so adding the non-null liability figures never
                // collapses into null. A report with none of the four figures keeps 0.
                long? groupedSTL = 0;
                // Each of the four liability figures, opening and closing, long-term and
                // short-term, that is present adds to groupedSTL and raises gjSTL, the number of
                // values being averaged. An absent figure is skipped rather than treated as 0.
                if (r.PrimoLongtermLiabilitiesOtherThanProvisions != null)
                {
                    groupedSTL = groupedSTL + r.PrimoLongtermLiabilitiesOtherThanProvisions;
                    gjSTL++;
                }
                if (r.UltimoLongtermLiabilitiesOtherThanProvisions != null)
                {
                    groupedSTL = groupedSTL + r.UltimoLongtermLiabilitiesOtherThanProvisions;
                    gjSTL++;
                }
                if (r.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                {
                    groupedSTL = groupedSTL + r.UltimoShorttermLiabilitiesOtherThanProvisions;
                    gjSTL++;
                }
                if (r.PrimoShorttermLiabilitiesOtherThanProvisions != null)
                {
                    groupedSTL = groupedSTL + r.PrimoShorttermLiabilitiesOtherThanProvisions;
                    gjSTL++;
                }
                // Averages only the liability figures that were present, using integer division on
                // long?, which truncates. Example: 100, 200 and 300 give 600 / 3 = 200, while 100
                // and 101 give 201 / 2 = 100. A zero sum is left as 0, the same result the
                // division would give.
                if (groupedSTL != 0 && gjSTL != 0)
                {
                    groupedSTL = groupedSTL / gjSTL;
                }

                // The asset-based ratios below are only fed by reports that state Assets directly.
                // The non-current plus current fallback used for the asset total does not reach
                // them.
                if (r.Assets != null)
                {
                    // Return on assets pairs profit before tax with the same report's assets.
                    if (r.ProfitLossFromOrdinaryActivitiesBeforeTax != null)
                    {
                        // Example: reports with assets 1000 and 3000 and profits before tax 100
                        // and 200 leave sums of 4000 and 300, which give 0.075 after the loop.
                        ReturnOnAssetsGroupAssets = ReturnOnAssetsGroupAssets + r.Assets;
                        ReturnOnAssetsGroupProfitLossFromOrdActBeforeTax = ReturnOnAssetsGroupProfitLossFromOrdActBeforeTax + r.ProfitLossFromOrdinaryActivitiesBeforeTax;
                        if (ReturnOnAssetsCounter == 0)
                        {
                            // The seed replaces the null results of both additions above at once,
                            // taking both values from the same report.
                            ReturnOnAssetsGroupAssets = r.Assets;
                            ReturnOnAssetsGroupProfitLossFromOrdActBeforeTax = r.ProfitLossFromOrdinaryActivitiesBeforeTax;
                        }
                        ReturnOnAssetsCounter++;
                    }

                    // ReturnOnAssetsOperatingAct
                    if (r.ProfitLossFromOrdinaryOperatingActivities != null)
                    {
                        // Besides operating profit and assets, a report needs both opening and
                        // closing equity to count here, even though neither equity value enters
                        // this ratio's sums.
                        if (r.PrimoEquity != null && r.UltimoEquity != null)
                        {
                            ReturnOnAssetsOperatingActGroupAssets = ReturnOnAssetsOperatingActGroupAssets + r.Assets;
                            ReturnOnAssetsOperatingActGroupProfitLossFromOrdAct = ReturnOnAssetsOperatingActGroupProfitLossFromOrdAct + r.ProfitLossFromOrdinaryOperatingActivities;
                            if (ReturnOnAssetsOperatingActCounter == 0)
                            {
                                ReturnOnAssetsOperatingActGroupAssets = r.Assets;
                                ReturnOnAssetsOperatingActGroupProfitLossFromOrdAct = r.ProfitLossFromOrdinaryOperatingActivities;
                            }
                            ReturnOnAssetsOperatingActCounter++;
                        }
                    }

                    // AssetTurnoverRatio
                    if (r.Revenue != null)
                    {
                        // Asset turnover pairs revenue with assets. Example: revenue 2000 on
                        // assets 1000 gives 2 after the loop.
                        AssetTurnoverRatioGroupAssets = AssetTurnoverRatioGroupAssets + r.Assets;
                        AssetTurnoverRatioGroupRevenue = AssetTurnoverRatioGroupRevenue + r.Revenue;
                        if (AssetTurnoverRatioCounter == 0)
                        {
                            AssetTurnoverRatioGroupAssets = r.Assets;
                            AssetTurnoverRatioGroupRevenue = r.Revenue;
                        }
                        AssetTurnoverRatioCounter++;
                    }

                    // NetDebt
                    NetDebtGroupAssets = NetDebtGroupAssets + r.Assets;
                    // Every report with Assets feeds net debt, including one whose liability
                    // average is 0 because it had no liability figures. Such a report adds its
                    // assets to the denominator and nothing to the numerator. Example: assets 1000
                    // and 1000 with averages 300 and 0 give 300 / 2000 = 0.15. groupedSTL is never
                    // null, so this sum stays non-null once seeded.
                    NetDebtGroupNetDebt = NetDebtGroupNetDebt + groupedSTL;
                    if (NetDebtCounter == 0)
                    {
                        NetDebtGroupAssets = r.Assets;
                        NetDebtGroupNetDebt = groupedSTL;
                    }
                    NetDebtCounter++;
                    // Solidity pairs closing equity with the same report's assets, so both sums
                    // cover exactly the same set of reports.
                    if (r.UltimoEquity != null)
                    {
                        SolidityRatioGroupAssets = SolidityRatioGroupAssets + r.Assets;
                        SolidityRatioGroupUltimoEquity = SolidityRatioGroupUltimoEquity + r.UltimoEquity;
                        if (SolidityRatioCounter == 0)
                        {
                            SolidityRatioGroupAssets = r.Assets;
                            SolidityRatioGroupUltimoEquity = r.UltimoEquity;
                        }
                        SolidityRatioCounter++;
                    }
                }
                if (r.Revenue != null)
                {
                    if (r.ProfitLossFromOrdinaryActivitiesBeforeTax != null)
                    {
                        // The operating margin pairs profit before tax with revenue.
                        OperatingMarginGroupRevenue = OperatingMarginGroupRevenue + r.Revenue;
                        OperatingMarginGroupProfitLossFromOrdActBeforeTax = OperatingMarginGroupProfitLossFromOrdActBeforeTax + r.ProfitLossFromOrdinaryActivitiesBeforeTax;
                        if (OperatingMarginCounter == 0)
                        {
                            OperatingMarginGroupRevenue = r.Revenue;
                            OperatingMarginGroupProfitLossFromOrdActBeforeTax = r.ProfitLossFromOrdinaryActivitiesBeforeTax;
                        }
                        OperatingMarginCounter++;
                    }
                }
                if (r.Revenue != null)
                {
                    // This group has the same condition and the same two values as the EBITDA
                    // margin group further down, so both end with equal sums and counts.
                    if (r.ProfitLossFromOrdinaryOperatingActivities != null)
                    {
                        OperatingMarginOperatingActGroupRevenue = OperatingMarginOperatingActGroupRevenue + r.Revenue;
                        OperatingMarginOperatingActGroupProfitLossFromOrdAct = OperatingMarginOperatingActGroupProfitLossFromOrdAct + r.ProfitLossFromOrdinaryOperatingActivities;
                        if (OperatingMarginOperatingActCounter == 0)
                        {
                            OperatingMarginOperatingActGroupRevenue = r.Revenue;
                            OperatingMarginOperatingActGroupProfitLossFromOrdAct = r.ProfitLossFromOrdinaryOperatingActivities;
                        }
                        OperatingMarginOperatingActCounter++;
                    }
                }
                if (r.ProfitLossFromOrdinaryActivitiesBeforeTax != null)
                {
                    // A report needs both opening and closing equity to count. A report with only
                    // one of them is left out of both sums entirely.
                    if (r.PrimoEquity != null && r.UltimoEquity != null)
                    {
                        // Opening and closing equity are both added, so this sum holds twice the
                        // average equity. It is halved after the loop.
                        ReturnOnEquityGroupPrimoEqUltimoEq = ReturnOnEquityGroupPrimoEqUltimoEq + r.PrimoEquity + r.UltimoEquity;
                        ReturnOnEquityGroupProfitLossFromOrdActBT = ReturnOnEquityGroupProfitLossFromOrdActBT + r.ProfitLossFromOrdinaryActivitiesBeforeTax;
                        if (ReturnOnEquityCounter == 0)
                        {
                            ReturnOnEquityGroupPrimoEqUltimoEq = r.PrimoEquity + r.UltimoEquity;
                            ReturnOnEquityGroupProfitLossFromOrdActBT = r.ProfitLossFromOrdinaryActivitiesBeforeTax;
                        }
                        ReturnOnEquityCounter++;
                    }
                }
                if (r.ProfitLoss != null)
                {
                    // Same rule as the group above, but with net profit as the numerator.
                    if (r.PrimoEquity != null && r.UltimoEquity != null)
                    {
                        ReturnOnEquityProfitLossGroupPrimoEqUltimoEq = ReturnOnEquityProfitLossGroupPrimoEqUltimoEq +r.PrimoEquity + r.UltimoEquity;
                        ReturnOnEquityProfitLossGroupProfitLoss = ReturnOnEquityProfitLossGroupProfitLoss + r.ProfitLoss;
                        if (ReturnOnEquityProfitLossCounter == 0)
                        {
                            ReturnOnEquityProfitLossGroupPrimoEqUltimoEq = r.PrimoEquity + r.UltimoEquity;
                            ReturnOnEquityProfitLossGroupProfitLoss = r.ProfitLoss;
                        }
                        ReturnOnEquityProfitLossCounter++;
                    }
                }
                if (r.LongtermInvestmentsAndReceivables != null)
                {
                    // Liquidity ratio 2 pairs long-term investments and receivables with closing
                    // short-term liabilities. Example: 200 over 400 gives 0.5.
                    if (r.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                    {
                        LiquidityRatio2GroupLongTermInvAndRec = LiquidityRatio2GroupLongTermInvAndRec + r.LongtermInvestmentsAndReceivables;
                        LiquidityRatio2GroupUltimoShortTermLiabsOT = LiquidityRatio2GroupUltimoShortTermLiabsOT + r.UltimoShorttermLiabilitiesOtherThanProvisions;
                        if (LiquidityRatio2Counter == 0)
                        {
                            LiquidityRatio2GroupLongTermInvAndRec = r.LongtermInvestmentsAndReceivables;
                            LiquidityRatio2GroupUltimoShortTermLiabsOT = r.UltimoShorttermLiabilitiesOtherThanProvisions;
                        }
                        LiquidityRatio2Counter++;
                    }
                }
                // Only reports with a non-zero liability average feed debt interest. This
                // covers reports with no liability data and reports whose figures average to
                // zero.
                if(groupedSTL != 0)
                {
                    // Example: a report whose liability figures average 600, with financing costs
                    // 30, adds 600 and 30. If it is the only such report, this gives 0.05.
                    if (r.FinancingCosts != null)
                    {
                        DebtInterestGroupStillingNetDebtAvg = DebtInterestGroupStillingNetDebtAvg + groupedSTL;
                        DebtInterestGroupFinansCost = DebtInterestGroupFinansCost + r.FinancingCosts;
                        if (DebtInterestCounter == 0)
                        {
                            DebtInterestGroupStillingNetDebtAvg = groupedSTL;
                            DebtInterestGroupFinansCost = r.FinancingCosts;
                        }
                        DebtInterestCounter++;
                    }
                }
                // Liquidity ratio 1 and working capital both pair their figure with closing
                // short-term liabilities from the same report. The two inner checks are
                // independent, so a report can feed one group without the other.
                if (r.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                {
                    if (r.CashAndCashEquivalents != null)
                    {
                        // Example: cash 100 against liabilities 400 gives 0.25 when this is the
                        // only report.
                        LiquidityRatio1GroupCashCashEquiv = LiquidityRatio1GroupCashCashEquiv + r.CashAndCashEquivalents;
                        LiquidityRatio1GroupShortTermLibsOt = LiquidityRatio1GroupShortTermLibsOt + r.UltimoShorttermLiabilitiesOtherThanProvisions;
                        if (LiquidityRatio1Counter == 0)
                        {
                            LiquidityRatio1GroupCashCashEquiv = r.CashAndCashEquivalents;
                            LiquidityRatio1GroupShortTermLibsOt = r.UltimoShorttermLiabilitiesOtherThanProvisions;
                        }
                        LiquidityRatio1Counter++;
                    }
                    if (r.CurrentAssets != null)
                    {
                        // Example: current assets 500 and 300 against liabilities 200 and 400 give
                        // 800 - 600 = 200 after the loop.
                        workingCapitalGroupCurrentAssets = workingCapitalGroupCurrentAssets + r.CurrentAssets;
                        workingCapitalGroupCurrentLiabilitiesOt = workingCapitalGroupCurrentLiabilitiesOt + r.UltimoShorttermLiabilitiesOtherThanProvisions;
                        if (workingCapitalCounter == 0)
                        {
                            workingCapitalGroupCurrentAssets = r.CurrentAssets;
                            workingCapitalGroupCurrentLiabilitiesOt = r.UltimoShorttermLiabilitiesOtherThanProvisions;
                        }
                        workingCapitalCounter++;
                    }
                }
                // The gearing numerator uses the same per-report liability average as debt
                // interest, paired with the same report's closing equity.
                if (groupedSTL != 0)
                {
                    if (r.UltimoEquity != null)
                    {
                        // Example: a liability average of 600 against closing equity 1200 gives a
                        // gearing of 0.5.
                        gearingGroupStillingNetDebtAvg = gearingGroupStillingNetDebtAvg + groupedSTL;
                        gearingGroupUltimoEquity = gearingGroupUltimoEquity + r.UltimoEquity;
                        if (gearingCounter == 0)
                        {
                            gearingGroupStillingNetDebtAvg = groupedSTL;
                            gearingGroupUltimoEquity = r.UltimoEquity;
                        }
                        gearingCounter++;
                    }
                }
                // Convert.ToInt64 on a null receivable returns 0, so a report without receivables
                // drops out at the check below. The double result is rounded to the nearest
                // integer, with halves going to the even neighbour. Example: receivables 1000 give
                // 1000 / 1.25 = 800.
                daysCreditDebtorsTot = Convert.ToInt64(r.ShorttermReceivables / 1.25);
                // Besides dropping reports without receivables, this guard keeps the long?
                // division in the next check from dividing by zero, which would throw
                // DivideByZeroException.
                if (daysCreditDebtorsTot != 0)
                {
                    if(r.Revenue != null)
                    {
                        // Integer division on long?, so a report only counts when revenue is at
                        // least as large in magnitude as the scaled receivables. Example: revenue
                        // 700 against 800 gives 0 and is skipped.
                        if ((r.Revenue / daysCreditDebtorsTot) != 0)
                        {
                            // Example: revenue 10000 with receivables 1000 gives scaled
                            // receivables 800. Since 10000 / 800 = 12 is non-zero, 10000 and 800
                            // are added to the two sums.
                            daysCreditDebtorsGroupRevenue = daysCreditDebtorsGroupRevenue + r.Revenue;
                            daysCreditDebtorsAvg = daysCreditDebtorsAvg + daysCreditDebtorsTot;
                            if (daysCreditDebtorsCounter == 0)
                            {
                                daysCreditDebtorsGroupRevenue = r.Revenue;
                                daysCreditDebtorsAvg = daysCreditDebtorsTot;
                            }
                            daysCreditDebtorsCounter++;
                        }
                    }
                }
                if (r.Revenue != null)
                {
                    if (r.ProfitLossFromOrdinaryOperatingActivities != null)
                    {
                        // The EBITDA margin pairs operating profit with revenue.
                        ebitdaMarginGroupRevenue = ebitdaMarginGroupRevenue + r.Revenue;
                        ebitdaMarginGroupProfitLossFromOrdAct = ebitdaMarginGroupProfitLossFromOrdAct + r.ProfitLossFromOrdinaryOperatingActivities;
                        if(ebitdaMarginCounter == 0)
                        {
                            ebitdaMarginGroupRevenue = r.Revenue;
                            ebitdaMarginGroupProfitLossFromOrdAct = r.ProfitLossFromOrdinaryOperatingActivities;
                        }
                        ebitdaMarginCounter++;
                    }
                }
                if (r.Yield != null)
                {
                    if (r.ContributedCapital != null)
                    {
                        // Contributed capital is read only here and is never totalled. Example:
                        // yield 50 over contributed capital 500 gives 0.1.
                        dividendYieldGroupYield = dividendYieldGroupYield + r.Yield;
                        dividendYieldGroupContributedCapital = dividendYieldGroupContributedCapital + r.ContributedCapital;
                        if (dividendYieldCounter == 0)
                        {
                            dividendYieldGroupYield = r.Yield;
                            dividendYieldGroupContributedCapital = r.ContributedCapital;
                        }
                        dividendYieldCounter++;
                    }
                }
                if (r.Yield != null)
                {
                    if (r.UltimoEquity != null)
                    {
                        // Real dividend yield pairs yield with closing equity instead of
                        // contributed capital.
                        realDividendYieldGroupUltimoEquity = realDividendYieldGroupUltimoEquity + r.UltimoEquity;
                        realDividendYieldGroupYield = realDividendYieldGroupYield + r.Yield;
                        if (realDividendYieldCounter == 0)
                        {
                            realDividendYieldGroupUltimoEquity = r.UltimoEquity;
                            realDividendYieldGroupYield = r.Yield;
                        }
                        realDividendYieldCounter++;
                    }
                }
                if (r.Revenue != null)
                {
                    if (r.GrossProfitLoss != null)
                    {
                        // Example: gross profit 300 on revenue 1000 gives a gross profit margin of
                        // 0.3.
                        grossProfitMarginGroupRevenue = grossProfitMarginGroupRevenue + r.Revenue;
                        grossProfitMarginGroupgrossProfitLoss = grossProfitMarginGroupgrossProfitLoss + r.GrossProfitLoss;
                        if (grossProfitMarginCounter == 0)
                        {
                            grossProfitMarginGroupRevenue = r.Revenue;
                            grossProfitMarginGroupgrossProfitLoss = r.GrossProfitLoss;
                        }
                        grossProfitMarginCounter++;
                    }
                }
                if (r.Revenue != null)
                {
                    if (r.FinancingIncome != null)
                    {
                        if (r.FinancingCosts != null)
                        {
                            // A report counts only when revenue, financing income and financing
                            // costs are all present, so the three sums always cover the same
                            // reports.
                            interestCoverageRatioGroupFinansIncome = interestCoverageRatioGroupFinansIncome + r.FinancingIncome;
                            interestCoverageRatioGroupFinansCosts = interestCoverageRatioGroupFinansCosts + r.FinancingCosts;
                            interestCoverageRatioGroupRevenue = interestCoverageRatioGroupRevenue + r.Revenue;
                            if (interestCoverageRatioCounter == 0)
                            {
                                interestCoverageRatioGroupFinansIncome = r.FinancingIncome;
                                interestCoverageRatioGroupFinansCosts = r.FinancingCosts;
                                interestCoverageRatioGroupRevenue = r.Revenue;
                            }
                            interestCoverageRatioCounter++;
                        }
                    }
                }
            }
            // Each ratio is the group sum of numerators over the group sum of denominators, not an
            // average of per-report ratios. Larger companies therefore weigh more. Example:
            // profits 10 and 90 on assets 100 and 900 give 100 / 1000 = 0.1. When no report fed a
            // group, both sides are null and so is the ratio. A denominator that sums to exactly
            // zero is turned into null first, so its ratio is null instead of throwing
            // DivideByZeroException.
            if (ReturnOnAssetsGroupAssets == 0) ReturnOnAssetsGroupAssets = null;
            if (ReturnOnAssetsOperatingActGroupAssets == 0) ReturnOnAssetsOperatingActGroupAssets = null;
            if (AssetTurnoverRatioGroupAssets == 0) AssetTurnoverRatioGroupAssets = null;
            if (NetDebtGroupAssets == 0) NetDebtGroupAssets = null;
            if (SolidityRatioGroupAssets == 0) SolidityRatioGroupAssets = null;
            if (OperatingMarginGroupRevenue == 0) OperatingMarginGroupRevenue = null;
            if (OperatingMarginOperatingActGroupRevenue == 0) OperatingMarginOperatingActGroupRevenue = null;
            if (ReturnOnEquityGroupPrimoEqUltimoEq == 0) ReturnOnEquityGroupPrimoEqUltimoEq = null;
            if (ReturnOnEquityProfitLossGroupPrimoEqUltimoEq == 0) ReturnOnEquityProfitLossGroupPrimoEqUltimoEq = null;
            if (LiquidityRatio2GroupUltimoShortTermLiabsOT == 0) LiquidityRatio2GroupUltimoShortTermLiabsOT = null;
            if (DebtInterestGroupStillingNetDebtAvg == 0) DebtInterestGroupStillingNetDebtAvg = null;
            if (LiquidityRatio1GroupShortTermLibsOt == 0) LiquidityRatio1GroupShortTermLibsOt = null;
            if (gearingGroupUltimoEquity == 0) gearingGroupUltimoEquity = null;
            // This sum is the long? divisor of the integer division below. Without this step, a
            // zero sum would make that division throw instead of giving null.
            if (daysCreditDebtorsAvg == 0) daysCreditDebtorsAvg = null;
            if (ebitdaMarginGroupRevenue == 0) ebitdaMarginGroupRevenue = null;
            if (dividendYieldGroupContributedCapital == 0) dividendYieldGroupContributedCapital = null;
            if (realDividendYieldGroupUltimoEquity == 0) realDividendYieldGroupUltimoEquity = null;
            if (grossProfitMarginGroupRevenue == 0) grossProfitMarginGroupRevenue = null;
            if (interestCoverageRatioGroupFinansCosts == 0) interestCoverageRatioGroupFinansCosts = null;
            // Casting the numerator to decimal? before dividing makes this a decimal division, so
            // fractions survive. Example: 150 / 1000 gives 0.15, where long division would give 0.
            // A null on either side gives a null ratio. A zero numerator is not nulled, so it
            // yields a ratio of 0.
            datahubSummarySummed.ReturnOnAssets = (decimal?)ReturnOnAssetsGroupProfitLossFromOrdActBeforeTax / ReturnOnAssetsGroupAssets;
            datahubSummarySummed.ReturnOnOperatingActAssets = (decimal?)ReturnOnAssetsOperatingActGroupProfitLossFromOrdAct / ReturnOnAssetsOperatingActGroupAssets;
            datahubSummarySummed.AssetTurnoverRatio = (decimal?)AssetTurnoverRatioGroupRevenue / AssetTurnoverRatioGroupAssets;
            // NetDebt here is a ratio of summed liability averages to assets, not an amount.
            datahubSummarySummed.NetDebt = (decimal?)NetDebtGroupNetDebt / NetDebtGroupAssets;
            // Example: closing equity 400 over assets 1000 gives a solidity of 0.4.
            datahubSummarySummed.SolidityRatio = (decimal?)SolidityRatioGroupUltimoEquity / SolidityRatioGroupAssets;
            datahubSummarySummed.OperatingMargin = (decimal?)OperatingMarginGroupProfitLossFromOrdActBeforeTax / OperatingMarginGroupRevenue;
            datahubSummarySummed.OperatingMarginOperatingAkt = (decimal?)OperatingMarginOperatingActGroupProfitLossFromOrdAct / OperatingMarginOperatingActGroupRevenue;
            // Halving the summed opening-plus-closing equity gives the group's average equity.
            // Example: opening 100 and closing 300 sum to 400, the average is 200, and a profit of
            // 50 yields 0.25.
            var equityDivideBy2 = (decimal?)ReturnOnEquityGroupPrimoEqUltimoEq / 2;
            // Dividing a long? by a decimal? gives a decimal? result. When the equity sum was
            // nulled above, the halved value is null and so is the ratio.
            datahubSummarySummed.ReturnOnEquity = ReturnOnEquityGroupProfitLossFromOrdActBT / equityDivideBy2;
            var profitLossEquityDivideBy2 = (decimal?)ReturnOnEquityProfitLossGroupPrimoEqUltimoEq / 2;
            // Same halving as return on equity above, but with net profit as the numerator.
            datahubSummarySummed.ReturnOnEquityProfitLoss = ReturnOnEquityProfitLossGroupProfitLoss / profitLossEquityDivideBy2;
            datahubSummarySummed.LiquidityRatio2 = (decimal?)LiquidityRatio2GroupLongTermInvAndRec / LiquidityRatio2GroupUltimoShortTermLiabsOT;
            // Example: summed financing costs 30 over summed liability averages 600 give 0.05.
            datahubSummarySummed.DebtInterest = (decimal?)DebtInterestGroupFinansCost / DebtInterestGroupStillingNetDebtAvg;
            datahubSummarySummed.LiquidityRatio1 = (decimal?)LiquidityRatio1GroupCashCashEquiv / LiquidityRatio1GroupShortTermLibsOt;
            // A plain difference in currency units rather than a ratio. It is null when no report
            // had both current assets and closing short-term liabilities.
            datahubSummarySummed.WorkingCapital = workingCapitalGroupCurrentAssets - workingCapitalGroupCurrentLiabilitiesOt;
            datahubSummarySummed.Gearing = (decimal?)gearingGroupStillingNetDebtAvg / gearingGroupUltimoEquity;
            // Both operands are long?, so this is integer division and truncates. Example: revenue
            // 10000 over scaled receivables 800 gives 12. A null on either side makes the result
            // null.
            var daysCreditDebtorsAvgNumberOfDays = daysCreditDebtorsGroupRevenue / daysCreditDebtorsAvg;
            // Also integer division on long?. Example: 365 / 12 = 30. An average of 0 from the
            // line above is turned into null first, and a null passes through as null.
            if (daysCreditDebtorsAvgNumberOfDays == 0) daysCreditDebtorsAvgNumberOfDays = null;
            datahubSummarySummed.DaysCreditDebtors = 365 / daysCreditDebtorsAvgNumberOfDays;
            // Counts every report in the list, including reports that contributed to no figure at
            // all.
            datahubSummarySummed.ReportsPrYear = reportList.Count;
            // Uses the same sums as the operating-activity margin above, so the two values are
            // equal.
            datahubSummarySummed.EbitdaMargin = (decimal?)ebitdaMarginGroupProfitLossFromOrdAct / ebitdaMarginGroupRevenue;
            datahubSummarySummed.DividendYield = (decimal?)dividendYieldGroupYield / dividendYieldGroupContributedCapital;
            datahubSummarySummed.RealDividendYield = (decimal?)realDividendYieldGroupYield / realDividendYieldGroupUltimoEquity;
            datahubSummarySummed.GrossProfitMargin = (decimal?)grossProfitMarginGroupgrossProfitLoss / grossProfitMarginGroupRevenue;
            // The numerator adds revenue and financing income, so the coverage is measured against
            // that combined amount rather than against an operating result. Example: revenue 1000
            // plus income 50 over costs 70 = 15.
            var interestCoverageRatioGrpRevenueAndFinansInc = interestCoverageRatioGroupRevenue + interestCoverageRatioGroupFinansIncome;
            // Zero summed financing costs were nulled above, so this gives null rather than
            // throwing.
            datahubSummarySummed.InterestCoverageRatio = (decimal?)interestCoverageRatioGrpRevenueAndFinansInc / interestCoverageRatioGroupFinansCosts;
            // The ratio counters are declared decimal and the others long, but all of them hold
            // whole counts. The int casts assume fewer than about two billion reports.
            datahubSummarySummed.FinancingCostsCount = (int)finCostsCounter;
            datahubSummarySummed.YieldCount = (int)yieldCounter;
            datahubSummarySummed.EquityCount = (int)equityCounter;
            datahubSummarySummed.PrimoEquityCount = (int)primoEquityCounter;
            datahubSummarySummed.ProvisionsCount = (int)provisionsCounter;
            datahubSummarySummed.LongtermLiabilitiesOtherThanProvisionsCount = (int)longTermLiabsCounter;
            datahubSummarySummed.ShorttermLiabilitiesOtherThanProvisionsCount = (int)shortTermLiabsCounter;
            datahubSummarySummed.RevenueCount = (int)revenueCounter;
            datahubSummarySummed.GrossProfitLossCount = (int)GrossProfitLossCounter;
            datahubSummarySummed.ProfitLossFromOrdinaryOperatingActivitiesCount = (int)profitLossFromOrdActivCounter;
            datahubSummarySummed.ProfitLossFromOrdinaryActivitiesBeforeTaxCount = (int)profitLossFromOrdActBeforeTaxCounter;
            datahubSummarySummed.ProfitLossCount = (int)profitLossCounter;
            datahubSummarySummed.IntangibleAssetsCount = (int)IntAssetsCounter;
            datahubSummarySummed.PropertyPlantAndEquipmentCount = (int)PropPlantEquipCounter;
            datahubSummarySummed.LongtermInvestmentsAndReceivablesCount = (int)LongTermInvAndRecCounter;
            datahubSummarySummed.NoncurrentAssetsCount = (int)NoncurrentAssetsCounter;
            datahubSummarySummed.InventoriesCount = (int)InventoriesCounter;
            datahubSummarySummed.ShorttermReceivablesCount = (int)ShortTermReceivablesCounter;
            datahubSummarySummed.ShorttermInvestmentsCount = (int)ShortTermInvestmentsCounter;
            datahubSummarySummed.CashAndCashEquivalentsCount = (int)cashCashEquivCounter;
            datahubSummarySummed.CurrentAssetsCount = (int)CurrentAssetsCounter;
            datahubSummarySummed.AssetsCount = (int)AssetsCounter;
            // These casts from decimal truncate toward zero, which changes nothing for the
            // whole-number counts held here.
            datahubSummarySummed.ReturnOnAssetsCount = (int)ReturnOnAssetsCounter;
            datahubSummarySummed.ReturnOnAssetsOperatingActCount = (int)ReturnOnAssetsOperatingActCounter;
            datahubSummarySummed.AssetTurnoverRatioCount = (int)AssetTurnoverRatioCounter;
            datahubSummarySummed.NetDebtCount = (int)NetDebtCounter;
            datahubSummarySummed.SolidityRatioCount = (int)SolidityRatioCounter;
            datahubSummarySummed.OperatingMarginCount = (int)OperatingMarginCounter;
            datahubSummarySummed.OperatingMarginOperatingActCount = (int)OperatingMarginOperatingActCounter;
            datahubSummarySummed.ReturnOnEquityCount = (int)ReturnOnEquityCounter;
            datahubSummarySummed.ReturnOnEquityProfitLossCount = (int)ReturnOnEquityProfitLossCounter;
            datahubSummarySummed.LiquidityRatio2Count = (int)LiquidityRatio2Counter;
            datahubSummarySummed.DebtInterestCount = (int)DebtInterestCounter;
            datahubSummarySummed.LiquidityRatio1Count = (int)LiquidityRatio1Counter;
            datahubSummarySummed.WorkingCapitalCount = (int)workingCapitalCounter;
            datahubSummarySummed.GearingCount = (int)gearingCounter;
            datahubSummarySummed.DaysCreditDebtorsCount = (int)daysCreditDebtorsCounter;
            datahubSummarySummed.EbitdaMarginCount = (int)ebitdaMarginCounter;
            datahubSummarySummed.DividendYieldCount = (int)dividendYieldCounter;
            datahubSummarySummed.RealDividendYieldCount = (int)realDividendYieldCounter;
            datahubSummarySummed.GrossProfitMarginCount = (int)grossProfitMarginCounter;
            datahubSummarySummed.InterestCoverageRatioCount = (int)interestCoverageRatioCounter;

            // Returned as a list holding either this single summary or nothing, so callers iterate
            // rather than read a single value.
            List<DatahubSummaryDto> summedList = new List<DatahubSummaryDto>();
            // An empty input list gives an empty result.
            if (datahubSummarySummed.ReportsPrYear != 0)
            {
                // The summary is added only after all its properties are set, so a caller never
                // sees a partly filled object.
                summedList.Add(datahubSummarySummed);
            }
            return summedList;
        }
    }
}
