/*
 * Averages a list of yearly financial reports into one multi-year summary and derives a set of key
 * ratios from the same reports. A single pass over the reports keeps, for each plain figure, a
 * running total and a count of the reports that had it. For each ratio it keeps numerator and
 * denominator totals, fed only by reports that hold every input that ratio needs. After the loop,
 * the plain totals are divided by their counts, and zero denominator totals are turned into null.
 * Each ratio is then computed as total over total and flagged through its AverageCount property,
 * and the counts are copied onto the summary beside the figures.
 */
using System;
using System.Collections.Generic;

namespace SelleTra
{
    public partial class MainKeyFiguresCalculation
    {
        /// <summary>
        /// Averages each report figure over the years in reportList and derives key ratios from the
        /// multi-year totals. Returns null for an empty list and a list holding one summary
        /// otherwise. A null list throws at the Count check.
        /// </summary>
        public List<DatahubSummaryDto> CalcSummaryFiguresAverage(List<Report> reportList)
        {
            // The empty-list case returns null rather than an empty list, so callers must handle
            // both null and a one-item list.
            if (reportList.Count > 0)
            {

                // The summary object is filled in place for the rest of the method. Any property
                // that is not assigned below keeps whatever initial value DatahubSummaryDto gives
                // it, and every figure written here is a sum that is later divided by its own
                // count.
                DatahubSummaryDto datahubSummary = new DatahubSummaryDto();
                // EndDate is taken from the first report only, so the caller's ordering of
                // reportList decides which period end the summary carries.
                datahubSummary.EndDate = reportList[0].PeriodEnd;

                // Each counter records how many reports had the matching figure, and it becomes
                // the divisor when that figure is averaged after the loop. A report with a null
                // figure neither adds to the sum nor raises the count.
                long financingCostsCount = 0;
                long yieldCount = 0;
                long equityCount = 0;
                long primoEquityCount = 0;
                long provisionsCount = 0;
                long longtermLiabilitiesCount = 0;
                long shorttermLiabilitiesCount = 0;
                long primoLongtermLiabilitiesCount = 0;
                long primoShorttermLiabilitiesCount = 0;
                long revenueCount = 0;
                long grossProfitLossCount = 0;
                long operatingProfitLossCount = 0;
                long profitLossBeforeTaxCount = 0;
                long profitLossCount = 0;
                long intangibleAssetsCount = 0;
                long propertyPlantAndEquipmentCount = 0;
                long longtermInvestmentsCount = 0;
                long noncurrentAssetsCount = 0;
                long inventoriesCount = 0;
                long shorttermReceivablesCount = 0;
                long shorttermInvestmentsCount = 0;
                long cashCount = 0;
                long currentAssetsCount = 0;
                // assetsCount also counts reports whose assets were computed from NoncurrentAssets
                // plus CurrentAssets. It can therefore be larger than the number of reports that
                // carry a reported Assets figure, and the averaged Assets includes those computed
                // values.
                long assetsCount = 0;

                // Each ratio keeps its numerator and denominator totals separately, plus a
                // counter. Only reports with every input present contribute, so both totals always
                // cover the same reports.
                decimal returnOnAssetsCount = 0;
                // These totals start as null, so adding to them before the first real value still
                // yields null. That is why every block below assigns the value outright when its
                // counter is still zero.
                long? roaAssets = null;
                // The roa pair feeds ReturnOnAssets. It is filled only by reports that carry both
                // a reported Assets figure and profit before tax.
                long? roaProfitBeforeTax = null;
                // The decimal counters in this block are only tested against 0, raised by one and
                // cast to int at the end. None of them is ever used as a divisor, so their
                // declared type has no effect on any result.
                decimal assetTurnoverCount = 0;
                long? atRevenue = null;
                long? atAssets = null;
                decimal netDebtCount = 0;
                // ndLiabilities collects the per-report liability average computed inside the
                // loop, not a single reported liability figure. ndAssets collects reported Assets
                // from the same reports.
                long? ndLiabilities = null;
                long? ndAssets = null;
                decimal solidityCount = 0;
                long? solidityEquity = null;
                long? solidityAssets = null;
                decimal operatingMarginCount = 0;
                long? omProfitBeforeTax = null;
                long? omRevenue = null;
                decimal returnOnEquityCount = 0;
                // Return on equity keeps opening and closing equity in separate totals, because
                // the final ratio divides profit by their mean rather than by either one alone.
                long? roeProfitBeforeTax = null;
                long? roeUltimoEquity = null;
                long? roePrimoEquity = null;
                decimal liquidity2Count = 0;
                long? liq2Investments = null;
                long? liq2ShorttermLiabilities = null;
                decimal debtInterestCount = 0;
                long? diLiabilities = null;
                long? diFinancingCosts = null;
                decimal liquidity1Count = 0;
                long? liq1Cash = null;
                long? liq1ShorttermLiabilities = null;
                // workingCapitalCount is a long because, unlike most ratio counters, it is used as
                // a divisor after the loop. That division turns the working capital total into a
                // per-year figure.
                long workingCapitalCount = 0;
                long? wcCurrentAssets = null;
                long? wcShorttermLiabilities = null;
                decimal gearingCount = 0;
                long? gearingLiabilities = null;
                long? gearingEquity = null;
                // daysCreditDebtorsCount is raised only for reports that pass both receivables
                // checks in the loop. It is copied onto the summary at the end but does not enter
                // the days calculation itself.
                long daysCreditDebtorsCount = 0;
                long? dcdRevenue = null;
                long? dcdReceivables = null;
                // The three inventory component totals are merged into inventoryTotal after the
                // loop. That total feeds the quick-asset liquidity ratio, CurrentAssetsOfAssets
                // and LongtermAssetFinancing, so a change to these sums alters all three results.
                decimal rawMaterialsCount = 0;
                decimal contractWorkCount = 0;
                decimal manufacturedGoodsCount = 0;
                long? rawMaterials = null;
                long? contractWork = null;
                long? manufacturedGoods = null;
                long? inventoryTotal = null;
                // The operating-assets return needs four totals: opening and closing assets for
                // the mean denominator, and operating profit plus other finance income for the
                // numerator. All four are filled by the same reports.
                decimal roaOperatingCount = 0;
                long? roaoPrimoAssets = null;
                long? roaoAssets = null;
                long? roaoOtherFinanceIncome = null;
                long? roaoOperatingProfit = null;
                decimal omOperatingCount = 0;
                long? omoOperatingProfit = null;
                long? omoRevenue = null;
                // The second return-on-equity variant uses ProfitLoss rather than profit before
                // tax. It accepts a report that is missing one of the two equity figures, as
                // handled inside the loop.
                decimal roeProfitLossCount = 0;
                long? roeplProfitLoss = null;
                long? roeplUltimoEquity = null;
                long? roeplPrimoEquity = null;
                decimal ebitdaMarginCount = 0;
                long? ebitdaGrossProfit = null;
                long? ebitdaRevenue = null;
                decimal dividendYieldCount = 0;
                long? dyYield = null;
                long? dyContributedCapital = null;
                decimal realDividendYieldCount = 0;
                long? rdyYield = null;
                long? rdyEquity = null;
                decimal grossProfitMarginCount = 0;
                long? gpmGrossProfitLoss = null;
                long? gpmRevenue = null;
                // Interest coverage keeps one counter for the ratio as a whole and one for each of
                // its three inputs. Only the overall counter is copied onto the summary; the three
                // input counters decide when a total is first assigned.
                decimal interestCoverageCount = 0;
                decimal icFinanceIncomeCount = 0;
                decimal icFinancingCostsCount = 0;
                decimal icOperatingProfitCount = 0;
                long? icFinanceIncome = null;
                long? icOperatingProfit = null;
                long? icFinancingCosts = null;
                // icEarnings is never summed in the loop. It is built after the loop from the
                // finance income and operating profit totals, using whichever of the two exist.
                long? icEarnings = null;
                // Financing rate 1 keeps three totals, because its denominator is assets minus
                // short-term liabilities and both must come from the same reports as the property
                // total.
                decimal financingRate1Count = 0;
                long? fr1PropertyPlant = null;
                long? fr1Assets = null;
                long? fr1ShorttermLiabilities = null;
                decimal financingRate2Count = 0;
                long? fr2CurrentAssets = null;
                long? fr2ShorttermLiabilities = null;
                decimal liquidity3Count = 0;
                long? liq3Cash = null;
                long? liq3ShorttermLiabilities = null;
                // The ata totals feed the asset turnover variant that divides revenue by the mean
                // of opening and closing assets. This differs from atAssets above, which uses
                // closing assets only.
                decimal assetTurnoverAarsCount = 0;
                long? ataPrimoAssets = null;
                long? ataAssets = null;
                long? ataRevenue = null;
                // The bank, other-credit and mortgage debt totals, together with the investment
                // and cash totals below, are combined after the loop into netInterestBearingDebt.
                // That single value is then used by its own summary field, by the ROI denominator
                // and by the two gross-profit ratios.
                decimal debtToBanksCount = 0;
                decimal debtToOtherCreditCount = 0;
                decimal mortgageDebtCount = 0;
                decimal nibdInvestmentsCount = 0;
                decimal nibdCashCount = 0;
                long? debtToBanks = null;
                long? debtToOtherCredit = null;
                long? mortgageDebt = null;
                long? nibdInvestments = null;
                long? nibdCash = null;
                long? netInterestBearingDebt = null;
                // ROI uses closing equity and operating profit from reports that have both. The
                // net interest-bearing debt added to its denominator comes from independently
                // summed totals, not from the same set of reports.
                decimal returnOnInvestment2Count = 0;
                long? roi2OperatingProfit = null;
                long? roi2Equity = null;
                // The short-term liabilities ratio compares closing short-term liabilities with
                // the LiabilitiesOtherThanProvisions total, and takes both from the same reports.
                decimal shorttermLiabilitiesRatioCount = 0;
                long? stlLiabilities = null;
                long? stlShortterm = null;
                decimal liquidity1AarsCount = 0;
                long? liq1aCurrentAssets = null;
                long? liq1aShortterm = null;
                // The quick-asset ratio sums current assets and short-term liabilities each on
                // their own, with separate counts. The two totals can therefore come from
                // different sets of reports.
                decimal liq2aCurrentAssetsCount = 0;
                decimal liq2aShorttermCount = 0;
                long? liq2aCurrentAssets = null;
                long? liq2aShortterm = null;
                long? liq2aQuickAssets = null;
                // The dcda totals hold VAT-free opening and closing trade receivables next to
                // revenue. After the loop they give days of credit based on a 360-day year and the
                // mean receivables.
                decimal daysCreditDebtorsAarsCount = 0;
                long? dcdaRevenue = null;
                long? dcdaPrimoReceivables = null;
                long? dcdaReceivables = null;
                // Cash over revenue is filled only by reports that have both figures, so the two
                // totals always cover the same years.
                decimal cashRevenueCount = 0;
                long? crRevenue = null;
                long? crCash = null;
                // The net working capital parts each have their own counter, which serves only to
                // detect the first value. None of these counts is stored or used as a divisor, so
                // netWorkingCapital stays a multi-year total.
                decimal nwcCurrentAssetsCount = 0;
                decimal nwcShorttermCount = 0;
                decimal nwcCashCount = 0;
                decimal nwcInvestmentsCount = 0;
                decimal nwcTaxCount = 0;
                long? nwcCurrentAssets = null;
                long? nwcCash = null;
                long? nwcInvestments = null;
                long? nwcShortterm = null;
                long? nwcTaxPayables = null;
                long? netWorkingCapital = null;
                // Inner value compares closing equity with contributed capital, both taken from
                // reports that hold the pair.
                decimal innerValueCount = 0;
                long? ivEquity = null;
                long? ivContributedCapital = null;
                // The company gearing and debt factor totals sum gross profit under their own
                // counters. They are combined after the loop with the shared net interest-bearing
                // debt total.
                decimal companyGearingCount = 0;
                long? cgGrossProfit = null;
                decimal debtFactorCount = 0;
                long? dfGrossProfit = null;
                // The employee total is stored on the summary as a plain sum. It is never divided
                // by employeesCount, so two years of 10 employees give 20.
                decimal employeesCount = 0;
                long? employees = null;
                // Employee benefits expense and revenue are summed only from reports that have
                // both, so the ratio after the loop is a weighted share over those years.
                decimal employeeBenefitsCount = 0;
                long? ebExpense = null;
                long? ebRevenue = null;
                decimal revenuePerEmployeeCount = 0;
                long? rpeEmployees = null;
                long? rpeRevenue = null;
                // Financial gearing pairs the total LiabilitiesOtherThanProvisions figure with
                // closing equity. It does not use the per-report liability average that feeds
                // Gearing.
                decimal financialGearingCount = 0;
                long? fgLiabilities = null;
                long? fgEquity = null;
                // caoaAssets sums reported Assets from every report that has them. It is the
                // denominator of CurrentAssetsOfAssets after the loop.
                decimal currentAssetsOfAssetsCount = 0;
                long? caoaAssets = null;
                // The laf totals are summed with separate counts, so a report missing one part
                // still adds its other parts to the long-term financing figure built after the
                // loop.
                decimal longtermAssetFinancingCount = 0;
                decimal lafEquityCount = 0;
                decimal lafNoncurrentCount = 0;
                decimal lafLongtermCount = 0;
                long? lafEquity = null;
                long? lafNoncurrent = null;
                long? lafLongterm = null;
                // longtermFinancing is assembled after the loop from the three laf totals and
                // stays null only when all three are missing.
                long? longtermFinancing = null;

                // The accumulation order inside each block matters. The += runs first and is a
                // no-op on a null total, then the count==0 branch sets the first value, then the
                // counter is raised. Moving the counter increment above the branch would drop the
                // first report's value.
                foreach (var report in reportList)
                {
                    if (report.FinancingCosts != null)
                    {
                        datahubSummary.FinancingCosts += report.FinancingCosts;
                        // The summary property is assumed to start null, so the first non-null
                        // report value replaces it rather than being added to it.
                        if (financingCostsCount == 0) datahubSummary.FinancingCosts = report.FinancingCosts;
                        // The counter is raised only after the first-value check, so it equals the
                        // number of reports that carried this figure. It is also the divisor used
                        // when the figure is averaged after the loop.
                        financingCostsCount = financingCostsCount + 1;
                    }

                    if (report.Yield != null)
                    {
                        datahubSummary.Yield += report.Yield;
                        if (yieldCount == 0) datahubSummary.Yield = report.Yield;
                        yieldCount = yieldCount + 1;
                    }

                    // Closing equity is stored under the summary's Equity property, and opening
                    // equity goes to PrimoEquity. The two are averaged independently, so their
                    // counts and covered years can differ.
                    if (report.UltimoEquity != null)
                    {
                        datahubSummary.Equity += report.UltimoEquity;
                        if (equityCount == 0) datahubSummary.Equity = report.UltimoEquity;
                        equityCount = equityCount + 1;
                    }

                    if (report.PrimoEquity != null)
                    {
                        datahubSummary.PrimoEquity += report.PrimoEquity;
                        if (primoEquityCount == 0) datahubSummary.PrimoEquity = report.PrimoEquity;
                        primoEquityCount = primoEquityCount + 1;
                    }

                    if (report.Provisions != null)
                    {
                        datahubSummary.Provisions += report.Provisions;
                        if (provisionsCount == 0) datahubSummary.Provisions = report.Provisions;
                        provisionsCount = provisionsCount + 1;
                    }

                    // The summary's long-term and short-term liability properties take the closing
                    // (ultimo) values. Their opening values go to the separate Primo properties a
                    // few blocks below, each with its own count.
                    if (report.UltimoLongtermLiabilitiesOtherThanProvisions != null)
                    {
                        datahubSummary.LongtermLiabilitiesOtherThanProvisions += report.UltimoLongtermLiabilitiesOtherThanProvisions;
                        if (longtermLiabilitiesCount == 0) datahubSummary.LongtermLiabilitiesOtherThanProvisions = report.UltimoLongtermLiabilitiesOtherThanProvisions;
                        longtermLiabilitiesCount = longtermLiabilitiesCount + 1;
                    }

                    if (report.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                    {
                        datahubSummary.ShorttermLiabilitiesOtherThanProvisions += report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        if (shorttermLiabilitiesCount == 0) datahubSummary.ShorttermLiabilitiesOtherThanProvisions = report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        shorttermLiabilitiesCount = shorttermLiabilitiesCount + 1;
                    }

                    if (report.PrimoLongtermLiabilitiesOtherThanProvisions != null)
                    {
                        datahubSummary.PrimoLongtermLiabilitiesOtherThanProvisions += report.PrimoLongtermLiabilitiesOtherThanProvisions;
                        if (primoLongtermLiabilitiesCount == 0) datahubSummary.PrimoLongtermLiabilitiesOtherThanProvisions = report.PrimoLongtermLiabilitiesOtherThanProvisions;
                        primoLongtermLiabilitiesCount = primoLongtermLiabilitiesCount + 1;
                    }

                    if (report.PrimoShorttermLiabilitiesOtherThanProvisions != null)
                    {
                        datahubSummary.PrimoShorttermLiabilitiesOtherThanProvisions += report.PrimoShorttermLiabilitiesOtherThanProvisions;
                        if (primoShorttermLiabilitiesCount == 0) datahubSummary.PrimoShorttermLiabilitiesOtherThanProvisions = report.PrimoShorttermLiabilitiesOtherThanProvisions;
                        primoShorttermLiabilitiesCount = primoShorttermLiabilitiesCount + 1;
                    }

                    // GrossProfitLoss is the figure averaged onto the summary and used by
                    // GrossProfitMargin. The EBITDA margin below reads the separate GrossProfit
                    // field instead.
                    if (report.GrossProfitLoss != null)
                    {
                        datahubSummary.GrossProfitLoss += report.GrossProfitLoss;
                        if (grossProfitLossCount == 0) datahubSummary.GrossProfitLoss = report.GrossProfitLoss;
                        grossProfitLossCount = grossProfitLossCount + 1;
                    }

                    // Operating profit is averaged here on its own. The ratio blocks below collect
                    // it again into their own totals whenever their other inputs are present.
                    if (report.ProfitLossFromOrdinaryOperatingActivities != null)
                    {
                        datahubSummary.ProfitLossFromOrdinaryOperatingActivities += report.ProfitLossFromOrdinaryOperatingActivities;
                        if (operatingProfitLossCount == 0) datahubSummary.ProfitLossFromOrdinaryOperatingActivities = report.ProfitLossFromOrdinaryOperatingActivities;
                        operatingProfitLossCount = operatingProfitLossCount + 1;
                    }

                    if (report.ProfitLossFromOrdinaryActivitiesBeforeTax != null)
                    {
                        datahubSummary.ProfitLossFromOrdinaryActivitiesBeforeTax += report.ProfitLossFromOrdinaryActivitiesBeforeTax;
                        if (profitLossBeforeTaxCount == 0) datahubSummary.ProfitLossFromOrdinaryActivitiesBeforeTax = report.ProfitLossFromOrdinaryActivitiesBeforeTax;
                        profitLossBeforeTaxCount = profitLossBeforeTaxCount + 1;
                    }

                    if (report.ProfitLoss != null)
                    {
                        datahubSummary.ProfitLoss += report.ProfitLoss;
                        if (profitLossCount == 0) datahubSummary.ProfitLoss = report.ProfitLoss;
                        profitLossCount = profitLossCount + 1;
                    }

                    if (report.IntangibleAssets != null)
                    {
                        datahubSummary.IntangibleAssets += report.IntangibleAssets;
                        if (intangibleAssetsCount == 0) datahubSummary.IntangibleAssets = report.IntangibleAssets;
                        intangibleAssetsCount = intangibleAssetsCount + 1;
                    }

                    if (report.PropertyPlantAndEquipment != null)
                    {
                        datahubSummary.PropertyPlantAndEquipment += report.PropertyPlantAndEquipment;
                        if (propertyPlantAndEquipmentCount == 0) datahubSummary.PropertyPlantAndEquipment = report.PropertyPlantAndEquipment;
                        propertyPlantAndEquipmentCount = propertyPlantAndEquipmentCount + 1;
                    }

                    if (report.LongtermInvestmentsAndReceivables != null)
                    {
                        datahubSummary.LongtermInvestmentsAndReceivables += report.LongtermInvestmentsAndReceivables;
                        if (longtermInvestmentsCount == 0) datahubSummary.LongtermInvestmentsAndReceivables = report.LongtermInvestmentsAndReceivables;
                        longtermInvestmentsCount = longtermInvestmentsCount + 1;
                    }

                    // NoncurrentAssets and CurrentAssets are averaged here whether or not the
                    // report also gives Assets. The assets fallback further down reads the same
                    // two figures again for reports without Assets.
                    if (report.NoncurrentAssets != null)
                    {
                        datahubSummary.NoncurrentAssets += report.NoncurrentAssets;
                        if (noncurrentAssetsCount == 0) datahubSummary.NoncurrentAssets = report.NoncurrentAssets;
                        noncurrentAssetsCount = noncurrentAssetsCount + 1;
                    }

                    if (report.Inventories != null)
                    {
                        datahubSummary.Inventories += report.Inventories;
                        if (inventoriesCount == 0) datahubSummary.Inventories = report.Inventories;
                        inventoriesCount = inventoriesCount + 1;
                    }

                    if (report.ShorttermReceivables != null)
                    {
                        datahubSummary.ShorttermReceivables += report.ShorttermReceivables;
                        if (shorttermReceivablesCount == 0) datahubSummary.ShorttermReceivables = report.ShorttermReceivables;
                        shorttermReceivablesCount = shorttermReceivablesCount + 1;
                    }

                    if (report.ShorttermInvestments != null)
                    {
                        datahubSummary.ShorttermInvestments += report.ShorttermInvestments;
                        if (shorttermInvestmentsCount == 0) datahubSummary.ShorttermInvestments = report.ShorttermInvestments;
                        shorttermInvestmentsCount = shorttermInvestmentsCount + 1;
                    }

                    // Cash is averaged here and also summed separately for the liquidity, net
                    // interest-bearing debt, cash-to-revenue and net working capital calculations.
                    // Each of those keeps its own total.
                    if (report.CashAndCashEquivalents != null)
                    {
                        datahubSummary.CashAndCashEquivalents += report.CashAndCashEquivalents;
                        if (cashCount == 0) datahubSummary.CashAndCashEquivalents = report.CashAndCashEquivalents;
                        cashCount = cashCount + 1;
                    }

                    if (report.CurrentAssets != null)
                    {
                        datahubSummary.CurrentAssets += report.CurrentAssets;
                        if (currentAssetsCount == 0) datahubSummary.CurrentAssets = report.CurrentAssets;
                        currentAssetsCount = currentAssetsCount + 1;
                    }

                    // Reported Assets take priority. NoncurrentAssets plus CurrentAssets is used
                    // only when Assets is missing and both parts are present. For example, 600 +
                    // 400 counts as 1000 in assets.
                    if (report.Assets != null)
                    {
                        // A reported Assets figure is used as is, even when it differs from the
                        // sum of its two parts.
                        datahubSummary.Assets += report.Assets;
                        if (assetsCount == 0) datahubSummary.Assets = report.Assets;
                        assetsCount = assetsCount + 1;
                    }
                    else
                    {
                        //Calculated Asset
                        if (report.NoncurrentAssets != null && report.CurrentAssets != null)
                        {
                            // A report with no Assets and only one of the two parts adds nothing
                            // here and does not raise assetsCount.
                            datahubSummary.Assets += report.NoncurrentAssets + report.CurrentAssets;
                            if (assetsCount == 0) datahubSummary.Assets = report.NoncurrentAssets + report.CurrentAssets;
                            assetsCount = assetsCount + 1;
                        }
                    }


                    // Revenue is the last plain figure. The per-report liability average that
                    // follows is rebuilt from scratch for every report, so nothing carries over
                    // between years.
                    if (report.Revenue != null)
                    {
                        datahubSummary.Revenue += report.Revenue;
                        if (revenueCount == 0) datahubSummary.Revenue = report.Revenue;
                        revenueCount = revenueCount + 1;
                    }

                    //Simple average
                    long? averageValue = 0;
                    // averageValue starts at 0 rather than null, so every += on it yields a number
                    // and it is never null. For example, liabilities of 100, 200, 300 and 400 give
                    // 1000 / 4 = 250, while only 100 and 300 give 400 / 2 = 200.
                    long averageCount = 0;
                    // Opening and closing figures for both long-term and short-term liabilities
                    // get equal weight. A report with only its two closing figures therefore
                    // averages just those two.
                    if (report.PrimoLongtermLiabilitiesOtherThanProvisions != null)
                    {
                        averageValue += report.PrimoLongtermLiabilitiesOtherThanProvisions;
                        averageCount++;
                    }
                    if (report.UltimoLongtermLiabilitiesOtherThanProvisions != null)
                    {
                        averageValue += report.UltimoLongtermLiabilitiesOtherThanProvisions;
                        averageCount++;
                    }
                    if (report.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                    {
                        averageValue += report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        averageCount++;
                    }
                    if (report.PrimoShorttermLiabilitiesOtherThanProvisions != null)
                    {
                        averageValue += report.PrimoShorttermLiabilitiesOtherThanProvisions;
                        averageCount++;
                    }
                    // A zero sum skips the division and stays 0. The count guard keeps the
                    // division from ever running with zero inputs.
                    if (averageValue != 0 && averageCount != 0)
                        averageValue /= averageCount;


                    // Return on assets takes only the reported Assets figure. A report whose
                    // assets exist only as the computed sum of parts adds nothing here, although
                    // it does count toward the averaged Assets.
                    if (report.Assets != null && report.ProfitLossFromOrdinaryActivitiesBeforeTax != null)
                    {
                        roaAssets += report.Assets;
                        roaProfitBeforeTax += report.ProfitLossFromOrdinaryActivitiesBeforeTax;
                        if (returnOnAssetsCount == 0)
                        {
                            roaAssets = report.Assets;
                            roaProfitBeforeTax = report.ProfitLossFromOrdinaryActivitiesBeforeTax;
                        }
                        returnOnAssetsCount++;
                    }
                    // Asset turnover pairs closing Assets with revenue from the same report, so
                    // both totals cover the same years and the ratio is total revenue over total
                    // assets.
                    if (report.Assets != null && report.Revenue != null)
                    {
                        atAssets += report.Assets;
                        atRevenue += report.Revenue;
                        if (assetTurnoverCount == 0)
                        {
                            atAssets = report.Assets;
                            atRevenue = report.Revenue;
                        }
                        assetTurnoverCount++;
                    }
                    // Net debt needs only Assets. When a report has no liabilities, averageValue
                    // is 0 and still adds 0 to the liabilities total.
                    if (report.Assets != null)
                    {
                        ndAssets += report.Assets;
                        ndLiabilities += averageValue;
                        // A report with Assets but no liability figures still raises netDebtCount,
                        // because averageValue is 0 rather than null.
                        if (netDebtCount == 0)
                        {
                            ndAssets = report.Assets;
                            ndLiabilities = averageValue;
                        }
                        netDebtCount++;
                    }
                    // Solidity pairs closing equity with reported Assets. For example, equity 300
                    // and 400 over assets 1000 and 1000 give 700 / 2000 = 0.35.
                    if (report.Assets != null && report.UltimoEquity != null)
                    {
                        solidityAssets += report.Assets;
                        solidityEquity += report.UltimoEquity;
                        if (solidityCount == 0)
                        {
                            solidityAssets = report.Assets;
                            solidityEquity = report.UltimoEquity;
                        }
                        solidityCount++;
                    }

                    // This margin pairs revenue with profit before tax. A later block builds a
                    // second margin from revenue and operating profit into its own totals.
                    if (report.Revenue != null && report.ProfitLossFromOrdinaryActivitiesBeforeTax != null)
                    {
                        omRevenue += report.Revenue;
                        omProfitBeforeTax += report.ProfitLossFromOrdinaryActivitiesBeforeTax;
                        if (operatingMarginCount == 0)
                        {
                            omRevenue = report.Revenue;
                            omProfitBeforeTax = report.ProfitLossFromOrdinaryActivitiesBeforeTax;
                        }
                        operatingMarginCount++;
                    }

                    // All three inputs are required here, unlike the ProfitLoss variant further
                    // down. Both equity totals therefore always cover exactly the reports counted
                    // in returnOnEquityCount.
                    if (report.ProfitLossFromOrdinaryActivitiesBeforeTax != null && report.PrimoEquity != null && report.UltimoEquity != null)
                    {
                        roePrimoEquity += report.PrimoEquity;
                        roeUltimoEquity += report.UltimoEquity;
                        roeProfitBeforeTax += report.ProfitLossFromOrdinaryActivitiesBeforeTax;
                        if (returnOnEquityCount == 0)
                        {
                            roePrimoEquity = report.PrimoEquity;
                            roeUltimoEquity = report.UltimoEquity;
                            roeProfitBeforeTax = report.ProfitLossFromOrdinaryActivitiesBeforeTax;
                        }
                        returnOnEquityCount++;
                    }
                    // Liquidity ratio 2 pairs long-term investments and receivables with closing
                    // short-term liabilities from the same report.
                    if (report.LongtermInvestmentsAndReceivables != null && report.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                    {
                        liq2Investments += report.LongtermInvestmentsAndReceivables;
                        liq2ShorttermLiabilities += report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        if (liquidity2Count == 0)
                        {
                            liq2Investments = report.LongtermInvestmentsAndReceivables;
                            liq2ShorttermLiabilities = report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        }
                        liquidity2Count++;
                    }
                    // Debt interest needs long-term investments, a non-zero liability average and
                    // financing costs all present in the same report.
                    if (report.LongtermInvestmentsAndReceivables != null && averageValue != 0)
                    {
                        // The financing costs check is nested inside the investment and
                        // liability-average check, so all three conditions must hold for the
                        // report to count.
                        if (report.FinancingCosts != null)
                        {
                            diLiabilities += averageValue;
                            diFinancingCosts += report.FinancingCosts;
                            if (debtInterestCount == 0)
                            {
                                diLiabilities = averageValue;
                                diFinancingCosts = report.FinancingCosts;
                            }
                            debtInterestCount++;
                        }
                    }

                    // Liquidity ratio 1 and liquidity ratio 3 further down use the same two inputs
                    // under the same condition, so their totals always match.
                    if (report.UltimoShorttermLiabilitiesOtherThanProvisions != null && report.CashAndCashEquivalents != null)
                    {
                        liq1Cash += report.CashAndCashEquivalents;
                        liq1ShorttermLiabilities += report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        if (liquidity1Count == 0)
                        {
                            liq1Cash = report.CashAndCashEquivalents;
                            liq1ShorttermLiabilities = report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        }
                        liquidity1Count++;
                    }
                    // The working capital totals are subtracted from each other after the loop.
                    // Requiring both figures here keeps the two totals over the same reports, so
                    // the difference pairs each year's assets with that year's liabilities.
                    if (report.UltimoShorttermLiabilitiesOtherThanProvisions != null && report.CurrentAssets != null)
                    {
                        wcCurrentAssets += report.CurrentAssets;
                        wcShorttermLiabilities += report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        if (workingCapitalCount == 0)
                        {
                            wcCurrentAssets = report.CurrentAssets;
                            wcShorttermLiabilities = report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        }
                        workingCapitalCount++;
                    }
                    // Gearing skips any report whose liability average is exactly 0, including a
                    // report with no liability figures at all.
                    if (averageValue != 0)
                    {
                        // The equity check is nested inside the non-zero liability-average check,
                        // so a report needs both a non-zero average and closing equity to count
                        // toward Gearing.
                        if (report.UltimoEquity != null)
                        {
                            gearingLiabilities += averageValue;
                            gearingEquity += report.UltimoEquity;
                            if (gearingCount == 0)
                            {
                                gearingLiabilities = averageValue;
                                gearingEquity = report.UltimoEquity;
                            }
                            gearingCount++;
                        }
                    }
                    // Dividing by 1.25 takes VAT out of the receivables before they are compared
                    // with revenue. For example, 1000 becomes 800. A null ShorttermReceivables
                    // boxes to null, and Convert.ToInt64 turns it into 0, so the check below skips
                    // the report.
                    long? creditDebtorsNumberCalc = Convert.ToInt64(report.ShorttermReceivables / 1.25); // 1.25 removes VAT from the receivables
                    // Convert.ToInt64 rounds the double result to the nearest whole number rather
                    // than truncating. For example, receivables of 1 give 0.8, which rounds to 1
                    // and still passes this check.
                    if (creditDebtorsNumberCalc != 0)
                    {
                        if (report.Revenue != null)
                        {
                            // Long division truncates, so a report counts only when revenue is at
                            // least as large in magnitude as the VAT-free receivables. Revenue 500
                            // against receivables 800 gives 0 and is skipped.
                            if (Convert.ToInt64(report.Revenue / creditDebtorsNumberCalc) != 0)
                            {
                                // The receivables total stores the VAT-free, rounded values. The
                                // days figure after the loop therefore compares revenue with
                                // receivables excluding VAT.
                                dcdRevenue += report.Revenue;
                                dcdReceivables += creditDebtorsNumberCalc;
                                if (daysCreditDebtorsCount == 0)
                                {
                                    dcdRevenue = report.Revenue;
                                    dcdReceivables = creditDebtorsNumberCalc;
                                }
                                daysCreditDebtorsCount++;
                            }
                        }
                    }

                    // The three inventory components are summed across years separately and
                    // combined into inventoryTotal after the loop.
                    if (report.RawMaterialsAndConsumables != null)
                    {
                        // Each inventory component is summed on its own. A report missing one
                        // component still adds the others, so the three totals can cover different
                        // years.
                        rawMaterials += report.RawMaterialsAndConsumables;
                        if (rawMaterialsCount == 0) rawMaterials = report.RawMaterialsAndConsumables;
                        rawMaterialsCount++;
                    }
                    if (report.ContractWorkInProgress != null)
                    {
                        contractWork += report.ContractWorkInProgress;
                        if (contractWorkCount == 0) contractWork = report.ContractWorkInProgress;
                        contractWorkCount++;
                    }
                    if (report.ManufacturedGoodsAndGoodsForResale != null)
                    {
                        manufacturedGoods += report.ManufacturedGoodsAndGoodsForResale;
                        if (manufacturedGoodsCount == 0) manufacturedGoods = report.ManufacturedGoodsAndGoodsForResale;
                        manufacturedGoodsCount++;
                    }

                    // AssetsPrimo falls back to the closing Assets when missing, so the
                    // average-asset denominator still exists. It is then closing assets counted
                    // twice.
                    if (report.ProfitLossFromOrdinaryOperatingActivities != null && report.Assets != null && report.OtherFinanceIncome != null)
                    {
                        if (report.AssetsPrimo != null)
                            roaoPrimoAssets += report.AssetsPrimo;
                        else
                            roaoPrimoAssets += report.Assets;
                        // Closing assets are always added here, so the closing total and the
                        // opening total (with its fallback) are both filled by exactly the reports
                        // counted in roaOperatingCount.
                        roaoAssets += report.Assets;
                        roaoOtherFinanceIncome += report.OtherFinanceIncome;
                        roaoOperatingProfit += report.ProfitLossFromOrdinaryOperatingActivities;
                        // In the first-report branch the same AssetsPrimo fallback must be
                        // repeated, because the += above ran against a null total.
                        if (roaOperatingCount == 0)
                        {
                            if (report.AssetsPrimo != null)
                                roaoPrimoAssets = report.AssetsPrimo;
                            else
                                roaoPrimoAssets = report.Assets;
                            roaoAssets = report.Assets;
                            roaoOtherFinanceIncome = report.OtherFinanceIncome;
                            roaoOperatingProfit = report.ProfitLossFromOrdinaryOperatingActivities;
                        }
                        roaOperatingCount++;
                    }

                    // This margin uses operating profit instead of profit before tax and is stored
                    // as OperatingMarginOperatingAkt.
                    if (report.Revenue != null && report.ProfitLossFromOrdinaryOperatingActivities != null)
                    {
                        omoRevenue += report.Revenue;
                        omoOperatingProfit += report.ProfitLossFromOrdinaryOperatingActivities;
                        if (omOperatingCount == 0)
                        {
                            omoRevenue = report.Revenue;
                            omoOperatingProfit = report.ProfitLossFromOrdinaryOperatingActivities;
                        }
                        omOperatingCount++;
                    }

                    // This block runs when ProfitLoss and at least one equity figure exist. A
                    // missing PrimoEquity is replaced by UltimoEquity in the primo total. A
                    // missing UltimoEquity leaves the ultimo total without that report's value.
                    if (report.ProfitLoss != null && (report.PrimoEquity != null || report.UltimoEquity != null))
                    {
                        if (report.PrimoEquity != null)
                            roeplPrimoEquity += report.PrimoEquity;
                        else if (report.UltimoEquity != null)
                            roeplPrimoEquity += report.UltimoEquity;
                        // Example: first report primo 100 with no ultimo, then second report primo
                        // 120 with ultimo 150. After both reports the primo total is 220 and the
                        // ultimo total is 150, because the ultimo total only begins once a value
                        // exists.
                        if (report.UltimoEquity != null)
                            roeplUltimoEquity = (roeplUltimoEquity ?? 0) + report.UltimoEquity;
                        roeplProfitLoss += report.ProfitLoss;
                        if (roeProfitLossCount == 0)
                        {
                            // On the first report, the primo total is set from primo, or from
                            // ultimo when primo is missing. The ultimo total starts at the first
                            // report that has ultimo, as the line above adds to 0 instead of null.
                            if (report.PrimoEquity != null)
                            {
                                roeplPrimoEquity = report.PrimoEquity;
                            }
                            else if (report.UltimoEquity != null)
                            {
                                roeplPrimoEquity = report.UltimoEquity;
                            }
                            if (report.UltimoEquity != null)
                                roeplUltimoEquity = report.UltimoEquity;
                            roeplProfitLoss = report.ProfitLoss;
                        }
                        roeProfitLossCount++;
                    }

                    // The EBITDA margin divides the GrossProfit field by revenue, and only reports
                    // that have both feed it.
                    if (report.Revenue != null && report.GrossProfit != null)
                    {
                        ebitdaRevenue += report.Revenue;
                        ebitdaGrossProfit += report.GrossProfit;
                        if (ebitdaMarginCount == 0)
                        {
                            ebitdaRevenue = report.Revenue;
                            ebitdaGrossProfit = report.GrossProfit;
                        }
                        ebitdaMarginCount++;
                    }

                    // The dividend yield pairs Yield with contributed capital. The next block
                    // pairs the same Yield with closing equity for the real dividend yield.
                    if (report.Yield != null && report.ContributedCapital != null)
                    {
                        dyYield += report.Yield;
                        dyContributedCapital += report.ContributedCapital;
                        if (dividendYieldCount == 0)
                        {
                            dyYield = report.Yield;
                            dyContributedCapital = report.ContributedCapital;
                        }
                        dividendYieldCount++;
                    }

                    // Both yield blocks add Yield into separate totals, each covering only the
                    // reports that also have that block's denominator.
                    if (report.Yield != null && report.UltimoEquity != null)
                    {
                        rdyEquity += report.UltimoEquity;
                        rdyYield += report.Yield;
                        if (realDividendYieldCount == 0)
                        {
                            rdyEquity = report.UltimoEquity;
                            rdyYield = report.Yield;
                        }
                        realDividendYieldCount++;
                    }

                    // Gross profit margin reads GrossProfitLoss, the same field averaged onto the
                    // summary above. Only reports that also carry revenue contribute.
                    if (report.Revenue != null && report.GrossProfitLoss != null)
                    {
                        gpmRevenue += report.Revenue;
                        gpmGrossProfitLoss += report.GrossProfitLoss;
                        if (grossProfitMarginCount == 0)
                        {
                            gpmRevenue = report.Revenue;
                            gpmGrossProfitLoss = report.GrossProfitLoss;
                        }
                        grossProfitMarginCount++;
                    }

                    // interestCoverageCount counts every report that has any one of the three
                    // inputs. Each input also keeps its own count, so the three totals can cover
                    // different sets of reports.
                    if (report.OtherFinanceIncome != null || report.FinancingCosts != null || report.ProfitLossFromOrdinaryOperatingActivities != null)
                    {
                        // Each input is summed only when present. A report with finance income but
                        // no operating profit still adds its income, so the three totals need not
                        // line up year by year.
                        if (report.OtherFinanceIncome != null)
                        {
                            icFinanceIncome += report.OtherFinanceIncome;
                            if (icFinanceIncomeCount == 0) icFinanceIncome = report.OtherFinanceIncome;
                            icFinanceIncomeCount++;
                        }
                        if (report.FinancingCosts != null)
                        {
                            icFinancingCosts += report.FinancingCosts;
                            if (icFinancingCostsCount == 0) icFinancingCosts = report.FinancingCosts;
                            icFinancingCostsCount++;
                        }
                        if (report.ProfitLossFromOrdinaryOperatingActivities != null)
                        {
                            icOperatingProfit += report.ProfitLossFromOrdinaryOperatingActivities;
                            if (icOperatingProfitCount == 0) icOperatingProfit = report.ProfitLossFromOrdinaryOperatingActivities;
                            icOperatingProfitCount++;
                        }
                        // The overall counter rises once per report that has any of the three
                        // inputs, whatever the number of inputs present.
                        interestCoverageCount++;
                    }

                    // Financing rate 1 needs assets, property/plant/equipment and short-term
                    // liabilities all from the same report, because its denominator is assets
                    // minus short-term liabilities.
                    if (report.Assets != null && report.PropertyPlantAndEquipment != null && report.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                    {
                        // For example, property 300 with assets 1000 and short-term liabilities
                        // 400 in one report adds 300 to the numerator and 1000 and 400 to the
                        // denominator parts.
                        fr1PropertyPlant += report.PropertyPlantAndEquipment;
                        fr1ShorttermLiabilities += report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        fr1Assets += report.Assets;
                        if (financingRate1Count == 0)
                        {
                            fr1PropertyPlant = report.PropertyPlantAndEquipment;
                            fr1ShorttermLiabilities = report.UltimoShorttermLiabilitiesOtherThanProvisions;
                            fr1Assets = report.Assets;
                        }
                        financingRate1Count++;
                    }

                    // Financing rate 2 uses the same inputs and condition as the working capital
                    // block, in separate totals of its own.
                    if (report.CurrentAssets != null && report.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                    {
                        fr2ShorttermLiabilities += report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        fr2CurrentAssets += report.CurrentAssets;
                        if (financingRate2Count == 0)
                        {
                            fr2ShorttermLiabilities = report.UltimoShorttermLiabilitiesOtherThanProvisions;
                            fr2CurrentAssets = report.CurrentAssets;
                        }
                        financingRate2Count++;
                    }

                    // The liquidity 3 totals repeat the liquidity 1 inputs under the same
                    // condition.
                    if (report.UltimoShorttermLiabilitiesOtherThanProvisions != null && report.CashAndCashEquivalents != null)
                    {
                        liq3ShorttermLiabilities += report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        liq3Cash += report.CashAndCashEquivalents;
                        if (liquidity3Count == 0)
                        {
                            liq3ShorttermLiabilities = report.UltimoShorttermLiabilitiesOtherThanProvisions;
                            liq3Cash = report.CashAndCashEquivalents;
                        }
                        liquidity3Count++;
                    }

                    // This uses the same AssetsPrimo fallback as the operating-assets return
                    // above, so the opening figure falls back to closing Assets.
                    if (report.Revenue != null && report.Assets != null)
                    {
                        if (report.AssetsPrimo != null)
                            ataPrimoAssets += report.AssetsPrimo;
                        else
                            ataPrimoAssets += report.Assets;
                        // Closing Assets and revenue are added for every counted report, so the
                        // three ata totals cover the same years.
                        ataAssets += report.Assets;
                        ataRevenue += report.Revenue;
                        if (assetTurnoverAarsCount == 0)
                        {
                            if (report.AssetsPrimo != null)
                                ataPrimoAssets = report.AssetsPrimo;
                            else
                                ataPrimoAssets = report.Assets;
                            ataAssets = report.Assets;
                            ataRevenue = report.Revenue;
                        }
                        assetTurnoverAarsCount++;
                    }

                    // The debt, investment and cash totals are summed over all reports and never
                    // divided by a count. The net interest-bearing debt built from them is
                    // therefore a multi-year total.
                    if (report.LongtermDebtToBanks != null)
                    {
                        debtToBanks += report.LongtermDebtToBanks;
                        if (debtToBanksCount == 0) debtToBanks = report.LongtermDebtToBanks;
                        debtToBanksCount++;
                    }
                    if (report.LongtermDebtToOtherCreditInstitutions != null)
                    {
                        debtToOtherCredit += report.LongtermDebtToOtherCreditInstitutions;
                        if (debtToOtherCreditCount == 0) debtToOtherCredit = report.LongtermDebtToOtherCreditInstitutions;
                        debtToOtherCreditCount++;
                    }
                    if (report.LongtermMortgageDebt != null)
                    {
                        mortgageDebt += report.LongtermMortgageDebt;
                        if (mortgageDebtCount == 0) mortgageDebt = report.LongtermMortgageDebt;
                        mortgageDebtCount++;
                    }
                    // Long-term investments and cash are subtracted from the debt total after the
                    // loop, not here. This block only sums them.
                    if (report.LongtermInvestmentsAndReceivables != null)
                    {
                        nibdInvestments += report.LongtermInvestmentsAndReceivables;
                        if (nibdInvestmentsCount == 0) nibdInvestments = report.LongtermInvestmentsAndReceivables;
                        nibdInvestmentsCount++;
                    }
                    if (report.CashAndCashEquivalents != null)
                    {
                        nibdCash += report.CashAndCashEquivalents;
                        if (nibdCashCount == 0) nibdCash = report.CashAndCashEquivalents;
                        nibdCashCount++;
                    }

                    // ROI collects closing equity and operating profit only from reports that have
                    // both. The debt part of its denominator comes from the separate net
                    // interest-bearing debt total.
                    if (report.UltimoEquity != null && report.ProfitLossFromOrdinaryOperatingActivities != null)
                    {
                        roi2Equity += report.UltimoEquity;
                        roi2OperatingProfit += report.ProfitLossFromOrdinaryOperatingActivities;
                        if (returnOnInvestment2Count == 0)
                        {
                            roi2Equity = report.UltimoEquity;
                            roi2OperatingProfit = report.ProfitLossFromOrdinaryOperatingActivities;
                        }
                        returnOnInvestment2Count++;
                    }

                    // Both the total liabilities figure and closing short-term liabilities must be
                    // present, so the ratio compares the two over the same reports.
                    if (report.LiabilitiesOtherThanProvisions != null && report.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                    {
                        stlLiabilities += report.LiabilitiesOtherThanProvisions;
                        stlShortterm += report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        if (shorttermLiabilitiesRatioCount == 0)
                        {
                            stlLiabilities = report.LiabilitiesOtherThanProvisions;
                            stlShortterm = report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        }
                        shorttermLiabilitiesRatioCount++;
                    }

                    // This repeats the working capital inputs under the same condition. The
                    // summary stores current assets over short-term liabilities as
                    // LiquidityRatio1Aars.
                    if (report.CurrentAssets != null && report.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                    {
                        liq1aShortterm += report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        liq1aCurrentAssets += report.CurrentAssets;
                        if (liquidity1AarsCount == 0)
                        {
                            liq1aShortterm = report.UltimoShorttermLiabilitiesOtherThanProvisions;
                            liq1aCurrentAssets = report.CurrentAssets;
                        }
                        liquidity1AarsCount++;
                    }

                    // Current assets and short-term liabilities are summed separately here for the
                    // quick-asset ratio. A year missing one of them still adds the other.
                    if (report.CurrentAssets != null)
                    {
                        liq2aCurrentAssets += report.CurrentAssets;
                        if (liq2aCurrentAssetsCount == 0) liq2aCurrentAssets = report.CurrentAssets;
                        liq2aCurrentAssetsCount++;
                    }
                    if (report.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                    {
                        liq2aShortterm += report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        if (liq2aShorttermCount == 0) liq2aShortterm = report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        liq2aShorttermCount++;
                    }

                    // Trade receivables use the same 1.25 VAT removal as above. A null figure
                    // becomes 0 through Convert.ToInt64, and both the opening and the closing
                    // values must be non-zero to count.
                    long? primoTradeReceivables = Convert.ToInt64(report.PrimoShorttermTradeReceivables / 1.25);
                    long? tradeReceivables = Convert.ToInt64(report.ShorttermTradeReceivables / 1.25);
                    // Two non-zero values can still cancel, such as 100 and -100. The third test
                    // keeps such a report out, because their sum becomes the divisor on the next
                    // line.
                    if (primoTradeReceivables != 0 && tradeReceivables != 0 && primoTradeReceivables + tradeReceivables != 0)
                    {
                        // Revenue divided by the summed VAT-free receivables is truncated. The
                        // report counts only when that quotient is non-zero.
                        if (report.Revenue != null && Convert.ToInt64(report.Revenue / (primoTradeReceivables + tradeReceivables)) != 0)
                        {
                            // The opening and closing receivables are kept as separate totals.
                            // After the loop they are added and halved to give the mean used in
                            // the days calculation.
                            dcdaRevenue += report.Revenue;
                            dcdaPrimoReceivables += primoTradeReceivables;
                            dcdaReceivables += tradeReceivables;
                            if (daysCreditDebtorsAarsCount == 0)
                            {
                                dcdaRevenue = report.Revenue;
                                dcdaPrimoReceivables = primoTradeReceivables;
                                dcdaReceivables = tradeReceivables;
                            }
                            daysCreditDebtorsAarsCount++;
                        }
                    }

                    // Cash over revenue is taken from reports that have both figures. For example,
                    // cash 50 and 70 with revenue 1000 and 1400 give 120 / 2400 = 0.05.
                    if (report.Revenue != null && report.CashAndCashEquivalents != null)
                    {
                        crRevenue += report.Revenue;
                        crCash += report.CashAndCashEquivalents;
                        if (cashRevenueCount == 0)
                        {
                            crRevenue = report.Revenue;
                            crCash = report.CashAndCashEquivalents;
                        }
                        cashRevenueCount++;
                    }

                    // The net working capital parts are summed separately, each with its own
                    // count. A report missing one part still contributes its other parts.
                    if (report.CurrentAssets != null)
                    {
                        nwcCurrentAssets += report.CurrentAssets;
                        if (nwcCurrentAssetsCount == 0) nwcCurrentAssets = report.CurrentAssets;
                        nwcCurrentAssetsCount++;
                    }
                    if (report.UltimoShorttermLiabilitiesOtherThanProvisions != null)
                    {
                        nwcShortterm += report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        if (nwcShorttermCount == 0) nwcShortterm = report.UltimoShorttermLiabilitiesOtherThanProvisions;
                        nwcShorttermCount++;
                    }
                    if (report.CashAndCashEquivalents != null)
                    {
                        nwcCash += report.CashAndCashEquivalents;
                        if (nwcCashCount == 0) nwcCash = report.CashAndCashEquivalents;
                        nwcCashCount++;
                    }
                    if (report.ShorttermInvestments != null)
                    {
                        nwcInvestments += report.ShorttermInvestments;
                        if (nwcInvestmentsCount == 0) nwcInvestments = report.ShorttermInvestments;
                        nwcInvestmentsCount++;
                    }
                    if (report.ShorttermTaxPayables != null)
                    {
                        nwcTaxPayables += report.ShorttermTaxPayables;
                        if (nwcTaxCount == 0) nwcTaxPayables = report.ShorttermTaxPayables;
                        nwcTaxCount++;
                    }

                    // Inner value pairs closing equity with contributed capital from the same
                    // report. For example, equity 600 over capital 200 gives 3.
                    if (report.UltimoEquity != null && report.ContributedCapital != null)
                    {
                        ivEquity += report.UltimoEquity;
                        ivContributedCapital += report.ContributedCapital;
                        if (innerValueCount == 0)
                        {
                            ivEquity = report.UltimoEquity;
                            ivContributedCapital = report.ContributedCapital;
                        }
                        innerValueCount++;
                    }

                    // Gross profit is summed twice into separate totals, one for company gearing
                    // and one for debt factor. Each has its own null handling below.
                    if (report.GrossProfit != null)
                    {
                        cgGrossProfit += report.GrossProfit;
                        if (companyGearingCount == 0) cgGrossProfit = report.GrossProfit;
                        companyGearingCount++;
                    }

                    if (report.GrossProfit != null)
                    {
                        dfGrossProfit += report.GrossProfit;
                        if (debtFactorCount == 0) dfGrossProfit = report.GrossProfit;
                        debtFactorCount++;
                    }

                    // Employee numbers are summed here from every report that has them. After the
                    // loop they are stored unchanged as a multi-year sum.
                    if (report.AverageNumberOfEmployees != null)
                    {
                        employees += report.AverageNumberOfEmployees;
                        if (employeesCount == 0) employees = report.AverageNumberOfEmployees;
                        employeesCount++;
                    }

                    // Employee benefits expense and revenue must both be present. The result is
                    // the weighted share of revenue spent on employee benefits across those years.
                    if (report.EmployeeBenefitsExpense != null && report.Revenue != null)
                    {
                        ebExpense += report.EmployeeBenefitsExpense;
                        ebRevenue += report.Revenue;
                        if (employeeBenefitsCount == 0)
                        {
                            ebExpense = report.EmployeeBenefitsExpense;
                            ebRevenue = report.Revenue;
                        }
                        employeeBenefitsCount++;
                    }

                    // Revenue per employee needs both figures from the same report, so the
                    // per-year sums cancel in the ratio. For example, 10 and 10 employees with
                    // revenue 1000 and 1200 give 2200 / 20 = 110.
                    if (report.AverageNumberOfEmployees != null && report.Revenue != null)
                    {
                        rpeEmployees += report.AverageNumberOfEmployees;
                        rpeRevenue += report.Revenue;
                        if (revenuePerEmployeeCount == 0)
                        {
                            rpeEmployees = report.AverageNumberOfEmployees;
                            rpeRevenue = report.Revenue;
                        }
                        revenuePerEmployeeCount++;
                    }

                    // Financial gearing pairs LiabilitiesOtherThanProvisions with closing equity.
                    // For example, 800 over 400 gives 2.
                    if (report.LiabilitiesOtherThanProvisions != null && report.UltimoEquity != null)
                    {
                        fgLiabilities += report.LiabilitiesOtherThanProvisions;
                        fgEquity += report.UltimoEquity;
                        if (financialGearingCount == 0)
                        {
                            fgLiabilities = report.LiabilitiesOtherThanProvisions;
                            fgEquity = report.UltimoEquity;
                        }
                        financialGearingCount++;
                    }

                    // This sums reported Assets only, with no fallback to the sum of parts.
                    if (report.Assets != null)
                    {
                        caoaAssets += report.Assets;
                        if (currentAssetsOfAssetsCount == 0) caoaAssets = report.Assets;
                        currentAssetsOfAssetsCount++;
                    }

                    // Closing equity and closing long-term liabilities are added, and non-current
                    // assets are subtracted, when longtermFinancing is built after the loop.
                    if (report.UltimoEquity != null)
                    {
                        lafEquity += report.UltimoEquity;
                        if (lafEquityCount == 0) lafEquity = report.UltimoEquity;
                        lafEquityCount++;
                    }
                    if (report.NoncurrentAssets != null)
                    {
                        lafNoncurrent += report.NoncurrentAssets;
                        if (lafNoncurrentCount == 0) lafNoncurrent = report.NoncurrentAssets;
                        lafNoncurrentCount++;
                    }
                    if (report.UltimoLongtermLiabilitiesOtherThanProvisions != null)
                    {
                        lafLongterm += report.UltimoLongtermLiabilitiesOtherThanProvisions;
                        if (lafLongtermCount == 0) lafLongterm = report.UltimoLongtermLiabilitiesOtherThanProvisions;
                        lafLongtermCount++;
                    }
                }

                // Dividing the summed values by their counts turns the totals into per-year
                // averages. When a count is 0, the property is still null, and the lifted division
                // returns null without dividing. Integer division truncates, so 7 / 2 gives 3.
                datahubSummary.FinancingCosts /= financingCostsCount;
                // Each division uses the count of its own figure, so two averaged figures can
                // cover different years. For example, Yield present in 2 of 3 reports is divided
                // by 2, not 3.
                datahubSummary.Yield /= yieldCount;
                datahubSummary.Equity /= equityCount;
                datahubSummary.PrimoEquity /= primoEquityCount;
                datahubSummary.Provisions /= provisionsCount;
                datahubSummary.LongtermLiabilitiesOtherThanProvisions /= longtermLiabilitiesCount;
                datahubSummary.ShorttermLiabilitiesOtherThanProvisions /= shorttermLiabilitiesCount;
                datahubSummary.PrimoLongtermLiabilitiesOtherThanProvisions /= primoLongtermLiabilitiesCount;
                datahubSummary.PrimoShorttermLiabilitiesOtherThanProvisions /= primoShorttermLiabilitiesCount;
                datahubSummary.Revenue /= revenueCount;
                datahubSummary.GrossProfitLoss /= grossProfitLossCount;
                datahubSummary.ProfitLossFromOrdinaryOperatingActivities /= operatingProfitLossCount;
                datahubSummary.ProfitLossFromOrdinaryActivitiesBeforeTax /= profitLossBeforeTaxCount;
                datahubSummary.ProfitLoss /= profitLossCount;
                datahubSummary.IntangibleAssets /= intangibleAssetsCount;
                datahubSummary.PropertyPlantAndEquipment /= propertyPlantAndEquipmentCount;
                datahubSummary.LongtermInvestmentsAndReceivables /= longtermInvestmentsCount;
                datahubSummary.NoncurrentAssets /= noncurrentAssetsCount;
                datahubSummary.Inventories /= inventoriesCount;
                datahubSummary.ShorttermReceivables /= shorttermReceivablesCount;
                datahubSummary.ShorttermInvestments /= shorttermInvestmentsCount;
                datahubSummary.CashAndCashEquivalents /= cashCount;
                datahubSummary.CurrentAssets /= currentAssetsCount;
                // Assets is averaged over assetsCount, which includes reports whose assets were
                // the computed sum of parts.
                datahubSummary.Assets /= assetsCount;

                // A zero denominator total is turned into null here, so the decimal? divisions
                // below give null instead of throwing. The ratio is then left without an average
                // count.
                if (ndAssets == 0) ndAssets = null;
                // A zero financing cost total is nulled so that InterestCoverageRatio becomes null
                // rather than dividing by zero.
                if (icFinancingCosts == 0) icFinancingCosts = null;
                // Nulling roi2Equity also removes it from the ROI denominator. With zero equity
                // the ROI is therefore null even when net interest-bearing debt exists.
                if (roi2Equity == 0) roi2Equity = null;
                if (solidityAssets == 0) solidityAssets = null;
                // Each equity total is nulled on its own when it is 0, and the pair is then
                // checked together below. If one is already null, their sum is null, null == 0 is
                // false, and the pair block does not run.
                if (roeplPrimoEquity == 0) roeplPrimoEquity = null;
                if (roeplUltimoEquity == 0) roeplUltimoEquity = null;
                // The return-on-equity denominator is primo plus ultimo. Totals that cancel to 0
                // are nulled as a pair, so both halves stay absent together.
                if (roeplPrimoEquity + roeplUltimoEquity == 0)
                {
                    roeplPrimoEquity = null;
                    roeplUltimoEquity = null;
                }
                if (roaAssets == 0) roaAssets = null;
                // The two operating margins divide by separate revenue totals, each nulled on its
                // own, because they can cover different years.
                if (omRevenue == 0) omRevenue = null;
                if (omoRevenue == 0) omoRevenue = null;
                if (ebitdaRevenue == 0) ebitdaRevenue = null;
                if (dyContributedCapital == 0) dyContributedCapital = null;
                if (atAssets == 0) atAssets = null;
                // The same individual-then-pair nulling is applied to the return-on-equity totals
                // as to the ProfitLoss variant above.
                if (roePrimoEquity == 0) roePrimoEquity = null;
                if (roeUltimoEquity == 0) roeUltimoEquity = null;
                if (roePrimoEquity + roeUltimoEquity == 0)
                {
                    roePrimoEquity = null;
                    roeUltimoEquity = null;
                }
                // Only the denominator totals are nulled at 0. A zero numerator, such as zero
                // investments, still gives a ratio of 0.
                if (liq2ShorttermLiabilities == 0) liq2ShorttermLiabilities = null;
                // diLiabilities collects per-report averages that were non-zero when added, so it
                // becomes 0 only when values of opposite sign cancel.
                if (diLiabilities == 0) diLiabilities = null;
                if (liq1ShorttermLiabilities == 0) liq1ShorttermLiabilities = null;
                // Both days-of-credit totals are nulled at 0. The revenue total sits in the inner
                // divisor of 365 / (revenue / receivables), so a zero there would break the outer
                // division.
                if (dcdRevenue == 0) dcdRevenue = null;
                if (dcdReceivables == 0) dcdReceivables = null;
                // Gearing divides liabilities by equity, so only the equity total needs this
                // guard.
                if (gearingEquity == 0) gearingEquity = null;
                // The operating-assets totals get the same individual-then-pair nulling as the
                // equity pairs, because their sum is halved to form the denominator.
                if (roaoPrimoAssets == 0) roaoPrimoAssets = null;
                if (roaoAssets == 0) roaoAssets = null;
                if (roaoPrimoAssets + roaoAssets == 0)
                {
                    roaoPrimoAssets = null;
                    roaoAssets = null;
                }
                // The real dividend yield divides by the closing equity total, which is nulled at
                // 0 here.
                if (rdyEquity == 0) rdyEquity = null;
                if (gpmRevenue == 0) gpmRevenue = null;
                // Both financing rate 1 parts are nulled individually first. A null in either
                // makes the difference below null, so the pair check then does nothing.
                if (fr1Assets == 0) fr1Assets = null;
                if (fr1ShorttermLiabilities == 0) fr1ShorttermLiabilities = null;
                // The financing rate 1 denominator is assets minus short-term liabilities. When
                // they are equal, both are nulled so the ratio becomes null. For example, 500 -
                // 500 = 0.
                if (fr1Assets - fr1ShorttermLiabilities == 0)
                {
                    fr1Assets = null;
                    fr1ShorttermLiabilities = null;
                }
                // Financing rate 2 and liquidity ratio 3 divide by their short-term liability
                // totals, nulled here at 0.
                if (fr2ShorttermLiabilities == 0) fr2ShorttermLiabilities = null;
                if (liq3ShorttermLiabilities == 0) liq3ShorttermLiabilities = null;
                // The opening and closing totals for the averaged asset turnover are nulled
                // individually, then as a pair if they cancel.
                if (ataPrimoAssets == 0) ataPrimoAssets = null;
                if (ataAssets == 0) ataAssets = null;
                if (ataPrimoAssets + ataAssets == 0)
                {
                    ataPrimoAssets = null;
                    ataAssets = null;
                }
                // stlLiabilities is the denominator of the short-term liabilities ratio, so only
                // it is nulled.
                if (stlLiabilities == 0) stlLiabilities = null;
                if (liq1aShortterm == 0) liq1aShortterm = null;
                if (liq2aShortterm == 0) liq2aShortterm = null;
                // All three dcda totals are nulled at 0, so a zero revenue total also makes
                // DaysCreditDebtorsAars null rather than producing a division by zero in the outer
                // step.
                if (dcdaRevenue == 0) dcdaRevenue = null;
                if (dcdaPrimoReceivables == 0) dcdaPrimoReceivables = null;
                if (dcdaReceivables == 0) dcdaReceivables = null;
                // The summed opening and closing receivables form the denominator below, so a pair
                // summing to 0 is nulled together.
                if (dcdaPrimoReceivables + dcdaReceivables == 0)
                {
                    dcdaPrimoReceivables = null;
                    dcdaReceivables = null;
                }
                // From here each denominator is nulled at 0: revenue for cash over revenue,
                // contributed capital for inner value, and gross profit for the two gearing
                // ratios.
                if (crRevenue == 0) crRevenue = null;
                if (ivContributedCapital == 0) ivContributedCapital = null;
                if (cgGrossProfit == 0) cgGrossProfit = null;
                if (dfGrossProfit == 0) dfGrossProfit = null;
                // Zero employees are nulled, which also makes NumberOfEmployees null rather than
                // 0.
                if (employees == 0) employees = null;
                if (ebRevenue == 0) ebRevenue = null;
                if (rpeEmployees == 0) rpeEmployees = null;
                if (fgEquity == 0) fgEquity = null;
                if (caoaAssets == 0) caoaAssets = null;

                // inventoryTotal adds whichever inventory components exist. For example, raw
                // materials 100 and goods 50 with no contract work give 150. It is null only when
                // all three are missing, or when the total is 0.
                if (rawMaterials != null) inventoryTotal = rawMaterials;
                // Starting from the raw materials total, or from null, each later component is
                // either added or taken as the start value, so a missing first component does not
                // null the whole sum.
                if (contractWork != null)
                {
                    if (inventoryTotal != null)
                        inventoryTotal += contractWork;
                    else
                        inventoryTotal = contractWork;
                }
                if (manufacturedGoods != null)
                {
                    if (inventoryTotal != null)
                        inventoryTotal += manufacturedGoods;
                    else
                        inventoryTotal = manufacturedGoods;
                }
                // A zero inventory total is nulled because it is the denominator of
                // LongtermAssetFinancing after the loop.
                if (inventoryTotal == 0) inventoryTotal = null;

                // Each ratio divides total over total across all contributing years. That gives a
                // weighted figure, not the mean of yearly ratios. For example, 10/100 and 30/300
                // give 40/400 = 0.1.
                datahubSummary.ReturnOnAssets = roaProfitBeforeTax / (decimal?)roaAssets;
                // The average-count flag goes up once when both totals exist, so later merging of
                // summaries can divide by the number that actually had this ratio.
                if (roaProfitBeforeTax != null && roaAssets != null) datahubSummary.ReturnOnAssetsAverageCount++;

                // For example, revenue totals of 2000 over assets of 1000 give an asset turnover
                // of 2.
                datahubSummary.AssetTurnoverRatio = atRevenue / (decimal?)atAssets;
                if (atRevenue != null && atAssets != null) datahubSummary.AssetTurnoverRatioAverageCount++;

                // The liability averages are summed across years in the same way as the assets, so
                // the year counts cancel in the ratio. For example, averages 250 and 350 over
                // assets 1000 and 1000 give 600 / 2000 = 0.3.
                datahubSummary.NetDebt = ndLiabilities / (decimal?)ndAssets;
                if (ndLiabilities != null && ndAssets != null) datahubSummary.NetDebtAverageCount++;

                // The counts for each ratio are raised only when every total it used is non-null.
                // A ratio left null by a nulled denominator therefore never raises its flag.
                datahubSummary.SolidityRatio = solidityEquity / (decimal?)solidityAssets;
                if (solidityEquity != null && solidityAssets != null) datahubSummary.SolidityRatioAverageCount++;

                // For example, profit before tax 150 over revenue 1500 gives an operating margin
                // of 0.1.
                datahubSummary.OperatingMargin = omProfitBeforeTax / (decimal?)omRevenue;
                if (omProfitBeforeTax != null && omRevenue != null) datahubSummary.OperatingMarginAverageCount++;

                // Average equity is (primo + ultimo) / 2 in decimal. For example, totals 400 and
                // 600 give 500, so a profit of 50 gives 0.1.
                datahubSummary.ReturnOnEquity = roeProfitBeforeTax / ((decimal?)(roePrimoEquity + roeUltimoEquity) / 2);
                // The flag needs all three totals, matching the three ways the division can yield
                // null.
                if (roeProfitBeforeTax != null && roePrimoEquity != null && roeUltimoEquity != null) datahubSummary.ReturnOnEquityAverageCount++;

                // For example, investments 200 over short-term liabilities 400 give 0.5.
                datahubSummary.LiquidityRatio2 = liq2Investments / (decimal?)liq2ShorttermLiabilities;
                if (liq2Investments != null && liq2ShorttermLiabilities != null) datahubSummary.LiquidityRatio2AverageCount++;

                // Debt interest divides the financing cost total by the summed per-report
                // liability averages. For example, costs 30 over averages 600 give 0.05.
                datahubSummary.DebtInterest = diFinancingCosts / (decimal?)diLiabilities;
                if (diFinancingCosts != null && diLiabilities != null) datahubSummary.DebtInterestAverageCount++;

                // For example, cash 100 over short-term liabilities 400 give 0.25.
                datahubSummary.LiquidityRatio1 = liq1Cash / (decimal?)liq1ShorttermLiabilities;
                if (liq1Cash != null && liq1ShorttermLiabilities != null) datahubSummary.LiquidityRatio1AverageCount++;

                // Working capital is an absolute amount, so unlike the ratios it is divided by its
                // count to give a per-year average. For example, (900 - 500) / 2 = 200.
                if (workingCapitalCount != 0)
                    datahubSummary.WorkingCapital = (wcCurrentAssets - wcShorttermLiabilities) / workingCapitalCount;
                // The count guard on the division keeps workingCapitalCount from being used as a
                // zero divisor. The flag uses the same guard.
                if (wcCurrentAssets != null && wcShorttermLiabilities != null && workingCapitalCount != 0) datahubSummary.WorkingCapitalAverageCount++;

                // For example, liability averages 600 over equity 300 give a gearing of 2.
                datahubSummary.Gearing = gearingLiabilities / (decimal?)gearingEquity;
                if (gearingLiabilities != null && gearingEquity != null) datahubSummary.GearingAverageCount++;

                // This is long arithmetic and truncates at each step. Revenue 8000 over
                // receivables 800 gives 10, and 365 / 10 = 36 days.
                datahubSummary.DaysCreditDebtors = 365 / (dcdRevenue / dcdReceivables);
                // The flag depends only on the two totals being non-null, since both were nulled
                // at 0 earlier.
                if (dcdRevenue != null && dcdReceivables != null) datahubSummary.DaysCreditDebtorsAverageCount++;

                // ReportsPrYear holds the number of reports passed in. It is always at least 1
                // here because of the Count check above.
                datahubSummary.ReportsPrYear = reportList.Count;
                // The ReportsPrYear flag is raised unconditionally, because this code runs only
                // for a non-empty list.
                datahubSummary.ReportsPrYearAverageCount++;

                // Operating profit plus other finance income is divided by the mean of the opening
                // and closing asset totals. The halving happens in long arithmetic before the
                // cast, so an odd sum such as 1001 becomes 500.
                datahubSummary.ReturnOnOperatingActAssets = (roaoOperatingProfit + roaoOtherFinanceIncome) / (decimal?)((roaoPrimoAssets + roaoAssets) / 2);
                // For example, operating profit 80 plus finance income 20 over opening 900 and
                // closing 1100 assets gives 100 / 1000 = 0.1.
                if (roaoOperatingProfit != null && roaoOtherFinanceIncome != null && roaoPrimoAssets != null && roaoAssets != null) datahubSummary.ReturnOnOperatingActAssetsAverageCount++;

                // For example, operating profit 120 over revenue 1500 gives 0.08.
                datahubSummary.OperatingMarginOperatingAkt = omoOperatingProfit / (decimal?)omoRevenue;
                if (omoOperatingProfit != null && omoRevenue != null) datahubSummary.OperatingMarginOperatingAktAverageCount++;

                // This uses the same average-equity form as the return on equity, with ProfitLoss
                // as the numerator. For example, profit 60 over primo 220 and ultimo 150 gives 60
                // / 185, about 0.324.
                datahubSummary.ReturnOnEquityProfitLoss = roeplProfitLoss / ((decimal?)(roeplPrimoEquity + roeplUltimoEquity) / 2);
                if (roeplProfitLoss != null && roeplPrimoEquity != null && roeplUltimoEquity != null) datahubSummary.ReturnOnEquityProfitLossAverageCount++;

                // For example, gross profit 300 over revenue 1500 gives 0.2.
                datahubSummary.EbitdaMargin = ebitdaGrossProfit / (decimal?)ebitdaRevenue;
                if (ebitdaGrossProfit != null && ebitdaRevenue != null) datahubSummary.EbitdaMarginAverageCount++;

                // For example, Yield 50 over contributed capital 500 gives a dividend yield of
                // 0.1.
                datahubSummary.DividendYield = dyYield / (decimal?)dyContributedCapital;
                if (dyYield != null && dyContributedCapital != null) datahubSummary.DividendYieldAverageCount++;

                // For example, Yield 50 over closing equity 1000 gives 0.05.
                datahubSummary.RealDividendYield = rdyYield / (decimal?)rdyEquity;
                if (rdyYield != null && rdyEquity != null) datahubSummary.RealDividendYieldAverageCount++;

                // For example, gross profit 450 over revenue 1500 gives 0.3.
                datahubSummary.GrossProfitMargin = gpmGrossProfitLoss / (decimal?)gpmRevenue;
                if (gpmGrossProfitLoss != null && gpmRevenue != null) datahubSummary.GrossProfitMarginAverageCount++;

                // Earnings for interest coverage are finance income plus operating profit, taking
                // whichever of the two exist. A zero sum is nulled so the ratio is left out.
                if (icFinanceIncome != null) icEarnings = icFinanceIncome;
                // Operating profit is added to finance income when both exist, and otherwise it
                // stands alone, so the earnings total stays null only when both are missing.
                if (icOperatingProfit != null)
                {
                    if (icEarnings != null)
                        icEarnings += icOperatingProfit;
                    else
                        icEarnings = icOperatingProfit;
                }
                // A zero earnings total is nulled, so a company whose finance income and operating
                // profit cancel gets no interest coverage ratio instead of 0.
                if (icEarnings == 0) icEarnings = null;
                // For example, finance income 20 and operating profit 180 over financing costs 50
                // give 200 / 50 = 4.
                datahubSummary.InterestCoverageRatio = icEarnings / (decimal?)icFinancingCosts;
                if (icEarnings != null && icFinancingCosts != null) datahubSummary.InterestCoverageRatioAverageCount++;

                // For example, property 300 with assets 1000 and short-term liabilities 400 gives
                // 300 / 600 = 0.5.
                datahubSummary.FinancingRate1 = fr1PropertyPlant / (decimal?)(fr1Assets - fr1ShorttermLiabilities);
                if (fr1PropertyPlant != null && fr1Assets != null && fr1ShorttermLiabilities != null) datahubSummary.FinancingRate1AverageCount++;

                // For example, current assets 900 over short-term liabilities 600 gives 1.5.
                datahubSummary.FinancingRate2 = fr2CurrentAssets / (decimal?)fr2ShorttermLiabilities;
                if (fr2CurrentAssets != null && fr2ShorttermLiabilities != null) datahubSummary.FinancingRate2AverageCount++;

                // This gives the same value as LiquidityRatio1, because both are built from
                // identical totals.
                datahubSummary.LiquidityRatio3 = liq3Cash / (decimal?)liq3ShorttermLiabilities;
                if (liq3Cash != null && liq3ShorttermLiabilities != null) datahubSummary.LiquidityRatio3AverageCount++;

                // The average of the opening and closing assets is halved in long arithmetic
                // before the cast, so it truncates just like the operating-assets return.
                datahubSummary.AssetTurnoverAarsRatio = ataRevenue / (decimal?)((ataPrimoAssets + ataAssets) / 2);
                // For example, revenue 3000 with opening assets 900 and closing assets 1101 gives
                // 2001 / 2 = 1000 in long arithmetic, then 3000 / 1000 = 3.
                if (ataRevenue != null && ataPrimoAssets != null && ataAssets != null) datahubSummary.AssetTurnoverAarsRatioAverageCount++;

                // Net interest-bearing debt is bank, other-credit and mortgage debt minus
                // long-term investments and cash. Missing parts are skipped, and the result is
                // null only when all five parts are missing. For example, 300 + 200 - 100 - 50
                // gives 350.
                if (debtToBanks != null) netInterestBearingDebt = debtToBanks;
                if (debtToOtherCredit != null)
                {
                    if (netInterestBearingDebt != null)
                        netInterestBearingDebt += debtToOtherCredit;
                    else
                        netInterestBearingDebt = debtToOtherCredit;
                }
                if (mortgageDebt != null)
                {
                    if (netInterestBearingDebt != null)
                        netInterestBearingDebt += mortgageDebt;
                    else
                        netInterestBearingDebt = mortgageDebt;
                }
                // Subtracting from a null total starts the value as the negated amount, so
                // investments alone give a negative net debt.
                if (nibdInvestments != null)
                {
                    if (netInterestBearingDebt != null)
                        netInterestBearingDebt -= nibdInvestments;
                    else
                        netInterestBearingDebt = -nibdInvestments;
                }
                if (nibdCash != null)
                {
                    if (netInterestBearingDebt != null)
                        netInterestBearingDebt -= nibdCash;
                    else
                        netInterestBearingDebt = -nibdCash;
                }
                // The debt value is stored on the summary before the ROI step below can null the
                // local copy, so the summary keeps it either way.
                datahubSummary.NetInterestBearingDebt = netInterestBearingDebt;
                if (netInterestBearingDebt != null) datahubSummary.NetInterestBearingDebtAverageCount++;

                // The ROI denominator is equity plus net interest-bearing debt. If that sum is 0,
                // both are nulled. This also nulls netInterestBearingDebt for the gearing and
                // debt-factor ratios below, even though it has already been stored on the summary.
                if (roi2Equity + netInterestBearingDebt == 0)
                {
                    roi2Equity = null;
                    netInterestBearingDebt = null;
                }
                // For example, operating profit 100 over equity 500 plus net debt 500 gives 0.1.
                datahubSummary.ReturnOnInvestment2 = roi2OperatingProfit / (decimal?)(roi2Equity + netInterestBearingDebt);
                if (roi2OperatingProfit != null && roi2Equity != null && netInterestBearingDebt != null) datahubSummary.ReturnOnInvestment2AverageCount++;

                // For example, short-term liabilities 300 over total liabilities 1000 give 0.3.
                datahubSummary.ShorttermLiabilities = stlShortterm / (decimal?)stlLiabilities;
                if (stlShortterm != null && stlLiabilities != null) datahubSummary.ShorttermLiabilitiesAverageCount++;

                // For example, current assets 1200 over short-term liabilities 400 give 3.
                datahubSummary.LiquidityRatio1Aars = liq1aCurrentAssets / (decimal?)liq1aShortterm;
                if (liq1aCurrentAssets != null && liq1aShortterm != null) datahubSummary.LiquidityRatio1AarsAverageCount++;

                // Quick assets are current assets minus inventoryTotal. With no current assets
                // this becomes the negated inventory.
                if (liq2aCurrentAssets != null) liq2aQuickAssets = liq2aCurrentAssets;
                if (inventoryTotal != null)
                {
                    if (liq2aQuickAssets != null)
                        liq2aQuickAssets -= inventoryTotal;
                    else
                        liq2aQuickAssets = -inventoryTotal;
                }
                // For example, current assets 1000 less inventory 200 over short-term liabilities
                // 400 give 800 / 400 = 2.
                datahubSummary.LiquidityRatio2Aars = liq2aQuickAssets / (decimal?)liq2aShortterm;
                if (liq2aQuickAssets != null && liq2aShortterm != null) datahubSummary.LiquidityRatio2AarsAverageCount++;

                // This version uses 360 days and the mean of the opening and closing receivables,
                // computed in decimal. For example, revenue 7200 with an average of 600 gives 12,
                // and 360 / 12 = 30 days.
                datahubSummary.DaysCreditDebtorsAars = 360m / (dcdaRevenue / (decimal?)((dcdaPrimoReceivables + dcdaReceivables) / 2));
                // In the division above, the sum of opening and closing receivables is halved in
                // long arithmetic before the cast, so 601 + 600 gives a mean of 600.
                if (dcdaRevenue != null && dcdaPrimoReceivables != null && dcdaReceivables != null) datahubSummary.DaysCreditDebtorsAarsAverageCount++;

                // For example, cash 50 over revenue 1000 gives 0.05.
                datahubSummary.CashRevenue = crCash / (decimal?)crRevenue;
                if (crCash != null && crRevenue != null) datahubSummary.CashRevenueAverageCount++;

                // Net working capital is current assets minus cash, short-term investments and
                // short-term liabilities, plus tax payables added back. Each part is optional. For
                // example, 1000 - 100 - 50 - 400 + 30 gives 480.
                if (nwcCurrentAssets != null) netWorkingCapital = nwcCurrentAssets;
                if (nwcCash != null)
                {
                    if (netWorkingCapital != null)
                        netWorkingCapital -= nwcCash;
                    else
                        netWorkingCapital = -nwcCash;
                }
                if (nwcInvestments != null)
                {
                    if (netWorkingCapital != null)
                        netWorkingCapital -= nwcInvestments;
                    else
                        netWorkingCapital = -nwcInvestments;
                }
                if (nwcShortterm != null)
                {
                    if (netWorkingCapital != null)
                        netWorkingCapital -= nwcShortterm;
                    else
                        netWorkingCapital = -nwcShortterm;
                }
                if (nwcTaxPayables != null)
                {
                    if (netWorkingCapital != null)
                        netWorkingCapital += nwcTaxPayables;
                    else
                        netWorkingCapital = nwcTaxPayables;
                }
                // This stores a multi-year total, not divided by any count.
                datahubSummary.NetWorkindCapital = netWorkingCapital;
                // The flag rises whenever any net working capital part existed, since the total is
                // null only when all five parts are missing.
                if (netWorkingCapital != null) datahubSummary.NetWorkindCapitalAverageCount++;

                // For example, equity 600 over contributed capital 200 gives 3.
                datahubSummary.InnerValue = ivEquity / (decimal?)ivContributedCapital;
                if (ivEquity != null && ivContributedCapital != null) datahubSummary.InnerValueAverageCount++;

                // For example, net interest-bearing debt 350 over gross profit 700 gives 0.5.
                datahubSummary.CompagnyGearing = netInterestBearingDebt / (decimal?)cgGrossProfit;
                if (netInterestBearingDebt != null && cgGrossProfit != null) datahubSummary.CompagnyGearingAverageCount++;

                // This reads the same net interest-bearing debt as CompagnyGearing and divides it
                // by the separately summed dfGrossProfit.
                datahubSummary.DebtFactor = netInterestBearingDebt / (decimal?)dfGrossProfit;
                if (netInterestBearingDebt != null && dfGrossProfit != null) datahubSummary.DebtFactorAverageCount++;

                // The employee figure is the multi-year sum from the loop, and its flag rises
                // whenever that sum is non-null.
                datahubSummary.NumberOfEmployees = employees;
                if (employees != null) datahubSummary.NumberOfEmployeesAverageCount++;

                // For example, benefits expense 400 over revenue 2000 gives 0.2.
                datahubSummary.EmployeeBenefitsExOfRevenue = ebExpense / (decimal?)ebRevenue;
                if (ebExpense != null && ebRevenue != null) datahubSummary.EmployeeBenefitsExOfRevenueAverageCount++;

                // For example, revenue 2200 over 20 employees gives 110 per employee.
                datahubSummary.RevenuePerEmployee = rpeRevenue / (decimal?)rpeEmployees;
                if (rpeRevenue != null && rpeEmployees != null) datahubSummary.RevenuePerEmployeeAverageCount++;

                // For example, liabilities 800 over equity 400 gives 2.
                datahubSummary.FinancialGearing = fgLiabilities / (decimal?)fgEquity;
                if (fgLiabilities != null && fgEquity != null) datahubSummary.FinancialGearingAverageCount++;

                // The numerator here is inventoryTotal, divided by the assets total.
                datahubSummary.CurrentAssetsOfAssets = inventoryTotal / (decimal?)caoaAssets;
                // The flag requires both the inventory total and the assets total to be non-null.
                if (inventoryTotal != null && caoaAssets != null) datahubSummary.CurrentAssetsOfAssetsAverageCount++;

                // Long-term financing is equity plus long-term liabilities minus non-current
                // assets, taking whichever parts exist. For example, 500 + 300 - 600 gives 200. It
                // is then divided by inventoryTotal.
                if (lafEquity != null) longtermFinancing = lafEquity;
                if (lafLongterm != null)
                {
                    if (longtermFinancing != null)
                        longtermFinancing += lafLongterm;
                    else
                        longtermFinancing = lafLongterm;
                }
                if (lafNoncurrent != null)
                {
                    if (longtermFinancing != null)
                        longtermFinancing -= lafNoncurrent;
                    else
                        longtermFinancing = -lafNoncurrent;
                }
                // inventoryTotal is the divisor here and was nulled at 0 above, so this division
                // yields null rather than dividing by zero when there is no inventory.
                datahubSummary.LongtermAssetFinancing = longtermFinancing / (decimal?)inventoryTotal;
                if (longtermFinancing != null && inventoryTotal != null) datahubSummary.LongtermAssetFinancingAverageCount++;

                // The counts are stored as int. They are bounded by the number of reports, so the
                // cast from long cannot lose digits for any realistic list.
                datahubSummary.FinancingCostsCount = (int)financingCostsCount;
                // Each count is copied from its matching local counter. Several summary count
                // names differ from the local names, so they should be matched by the assignment
                // rather than by spelling.
                datahubSummary.YieldCount = (int)yieldCount;
                datahubSummary.EquityCount = (int)equityCount;
                datahubSummary.PrimoEquityCount = (int)primoEquityCount;
                datahubSummary.ProvisionsCount = (int)provisionsCount;
                datahubSummary.LongtermLiabilitiesOtherThanProvisionsCount = (int)longtermLiabilitiesCount;
                datahubSummary.ShorttermLiabilitiesOtherThanProvisionsCount = (int)shorttermLiabilitiesCount;
                datahubSummary.RevenueCount = (int)revenueCount;
                datahubSummary.GrossProfitLossCount = (int)grossProfitLossCount;
                datahubSummary.ProfitLossFromOrdinaryOperatingActivitiesCount = (int)operatingProfitLossCount;
                datahubSummary.ProfitLossFromOrdinaryActivitiesBeforeTaxCount = (int)profitLossBeforeTaxCount;
                datahubSummary.ProfitLossCount = (int)profitLossCount;
                datahubSummary.IntangibleAssetsCount = (int)intangibleAssetsCount;
                datahubSummary.PropertyPlantAndEquipmentCount = (int)propertyPlantAndEquipmentCount;
                datahubSummary.LongtermInvestmentsAndReceivablesCount = (int)longtermInvestmentsCount;
                datahubSummary.NoncurrentAssetsCount = (int)noncurrentAssetsCount;
                datahubSummary.InventoriesCount = (int)inventoriesCount;
                datahubSummary.ShorttermReceivablesCount = (int)shorttermReceivablesCount;
                datahubSummary.ShorttermInvestmentsCount = (int)shorttermInvestmentsCount;
                datahubSummary.CashAndCashEquivalentsCount = (int)cashCount;
                datahubSummary.CurrentAssetsCount = (int)currentAssetsCount;
                datahubSummary.AssetsCount = (int)assetsCount;
                datahubSummary.ReturnOnAssetsCount = (int)returnOnAssetsCount;
                // roaOperatingCount is stored under ReturnOnAssetsOperatingActCount, and
                // omOperatingCount under OperatingMarginOperatingActCount.
                datahubSummary.ReturnOnAssetsOperatingActCount = (int)roaOperatingCount;
                datahubSummary.AssetTurnoverRatioCount = (int)assetTurnoverCount;
                datahubSummary.NetDebtCount = (int)netDebtCount;
                datahubSummary.SolidityRatioCount = (int)solidityCount;
                datahubSummary.OperatingMarginCount = (int)operatingMarginCount;
                datahubSummary.OperatingMarginOperatingActCount = (int)omOperatingCount;
                datahubSummary.ReturnOnEquityCount = (int)returnOnEquityCount;
                datahubSummary.ReturnOnEquityProfitLossCount = (int)roeProfitLossCount;
                datahubSummary.LiquidityRatio2Count = (int)liquidity2Count;
                datahubSummary.AssetTurnoverRatioAarsCount = (int)assetTurnoverAarsCount;
                datahubSummary.CurrentAssetsOfAssetsCount = (int)currentAssetsOfAssetsCount;
                datahubSummary.DebtInterestCount = (int)debtInterestCount;
                datahubSummary.LiquidityRatio1Count = (int)liquidity1Count;
                datahubSummary.WorkingCapitalCount = (int)workingCapitalCount;
                datahubSummary.GearingCount = (int)gearingCount;
                datahubSummary.ReturnOnInvestment2Count = (int)returnOnInvestment2Count;
                datahubSummary.DaysCreditDebtorsCount = (int)daysCreditDebtorsCount;
                datahubSummary.EbitdaMarginCount = (int)ebitdaMarginCount;
                datahubSummary.DividendYieldCount = (int)dividendYieldCount;
                datahubSummary.RealDividendYieldCount = (int)realDividendYieldCount;
                datahubSummary.GrossProfitMarginCount = (int)grossProfitMarginCount;
                datahubSummary.InterestCoverageRatioCount = (int)interestCoverageCount;
                // longtermAssetFinancingCount is never raised in the loop, so this stores 0.
                datahubSummary.LongtermAssetFinancingCount = (int)longtermAssetFinancingCount;

                // The result is a list, although only one summary is ever placed in it.
                List<DatahubSummaryDto> summaryList = new List<DatahubSummaryDto>();
                // ReportsPrYear equals reportList.Count, which is positive here, so the summary is
                // always added and the list holds exactly one item.
                if (datahubSummary.ReportsPrYear != 0)
                    summaryList.Add(datahubSummary);
                // The returned list is new for each call, so callers can change it without
                // affecting later calls.
                return summaryList;
            }

            // Reached only when reportList is empty. A null list fails earlier, at the Count
            // check.
            return null;
        }
    }
}
