/*
 * Checks the key-figure calculation on hand-built reports. It covers one company's figures and
 * summary ratios, the average across reports, and the sums across reports. Each test sets only the
 * fields that matter, so the expected values show how missing figures are filled in, which reports
 * are counted, and when a ratio stays null.
 */
using System.Collections.Generic;
using SelleTra;
using Xunit;

namespace Datahub.Tests
{
    public class MainKeyFiguresCalculationTests
    {
        private static Company NewCompany()
        {
            // The name and the industry code carry trailing spaces, so that the tests can check
            // they come back trimmed.
            return new Company { Name = "Testfirma ApS  ", CvrNumber = 12345678, IndustryCode = "471100 ", Status = "NORMAL", ZipCode = 8000 };
        }

        [Fact]
        public void CalcFigures_SumsMissingAssetsAndTakesFairValueFromOperatingProfit()
        {
            var report = new Report { NoncurrentAssets = 3000, CurrentAssets = 2000, FairValueAdjustments = 500, ProfitLossFromOrdinaryOperatingActivities = 1200 };

            var dto = new MainKeyFiguresCalculation().CalcFigures(report, NewCompany());

            // There is no assets total, so it is made from noncurrent plus current assets: 3000 +
            // 2000 = 5000.
            Assert.Equal(5000, dto.Assets);
            // The fair-value adjustments are taken out of the operating profit: 1200 − 500 = 700.
            Assert.Equal(700, dto.IncomeBeforeFairValueAdjustments);
            Assert.Equal("Testfirma ApS", dto.CompanyName);
            Assert.Equal("471100", dto.IndustryCode);
        }

        [Fact]
        public void CalcSummaryFigures_ReturnOnEquityOverOpeningAndClosingEquity()
        {
            var report = new Report { ProfitLossFromOrdinaryActivitiesBeforeTax = 50, PrimoEquity = 400, UltimoEquity = 600, Assets = 1000, Revenue = 500,
                ProfitLossFromOrdinaryOperatingActivities = 80, FairValueAdjustments = 30 };

            var summary = new MainKeyFiguresCalculation().CalcSummaryFigures(report, NewCompany());

            // Profit before tax over the mean of opening and closing equity: 50 / ((400 + 600) /
            // 2) = 0.1.
            Assert.Equal(0.1m, summary.ReturnOnEquity);
            // 50 / 1000 assets gives 0.05, and closing equity 600 / 1000 gives the solidity of
            // 0.6.
            Assert.Equal(0.05m, summary.ReturnOnAssets);
            Assert.Equal(0.6m, summary.SolidityRatio);
            // The margin 0.1 matches 50 over revenue 500; the operating profit without fair value,
            // 80 − 30, is also 50.
            Assert.Equal(0.1m, summary.OperatingMargin);
            Assert.Equal(50, summary.IncomeBeforeFairValueAdjustments);
        }

        [Fact]
        public void CalcSummaryFiguresAverage_InterestCoverageCountsFinanceIncome()
        {
            var report = new Report { OtherFinanceIncome = 100, ProfitLossFromOrdinaryOperatingActivities = 900, FinancingCosts = 200 };

            var summary = new MainKeyFiguresCalculation().CalcSummaryFiguresAverage(new List<Report> { report });

            Assert.Single(summary);
            // Finance income is added to the operating profit before dividing by the costs: (900 +
            // 100) / 200 = 5.
            Assert.Equal(5m, summary[0].InterestCoverageRatio);
            Assert.Equal(1, summary[0].InterestCoverageRatioAverageCount);
            Assert.Equal(1, summary[0].ReportsPrYear);
        }

        [Fact]
        public void CalcSummaryFiguresAverage_ReturnOnEquityWhenTheFirstReportLacksClosingEquity()
        {
            var reports = new List<Report>
            {
                new Report { ProfitLoss = 50, PrimoEquity = 400 },
                new Report { ProfitLoss = 100, PrimoEquity = 600, UltimoEquity = 1000 },
            };

            // The first report has no closing equity, and the expected ratio treats the two
            // reports as one span from opening to closing equity.
            var summary = new MainKeyFiguresCalculation().CalcSummaryFiguresAverage(reports);

            // 150 over the mean of opening 1000 and closing 1000.
            Assert.Equal(0.15m, summary[0].ReturnOnEquityProfitLoss);
        }

        [Fact]
        public void CalcSummaryFiguresAverage_EmptyListGivesNull()
        {
            // An empty list gives null, not an empty list; the summed calculation below behaves
            // the other way.
            Assert.Null(new MainKeyFiguresCalculation().CalcSummaryFiguresAverage(new List<Report>()));
        }

        [Fact]
        public void CalcSummaryFiguresSummed_RatiosOverTheSummedFigures()
        {
            var reports = new List<Report>
            {
                new Report { Assets = 1000, ProfitLossFromOrdinaryActivitiesBeforeTax = 100, Revenue = 2000 },
                new Report { Assets = 3000, ProfitLossFromOrdinaryActivitiesBeforeTax = 300, Revenue = 6000 },
            };

            var summary = new MainKeyFiguresCalculation().CalcSummaryFiguresSummed(reports);

            Assert.Equal(8000, summary[0].Revenue);
            Assert.Equal(4000, summary[0].Assets);
            // Ratios are taken over the summed figures: 400 / 4000 = 0.1 and 8000 / 4000 = 2.
            Assert.Equal(0.1m, summary[0].ReturnOnAssets);
            Assert.Equal(2m, summary[0].AssetTurnoverRatio);
            Assert.Equal(2, summary[0].ReportsPrYear);
        }

        [Fact]
        public void CalcSummaryFiguresSummed_EveryReportCountsWhereItHasTheFigures()
        {
            var reports = new List<Report>
            {
                // No assets total, no profit, no long-term investments.
                new Report { NoncurrentAssets = 3000, CurrentAssets = 1000, ProfitLossFromOrdinaryActivitiesBeforeTax = 100, PrimoEquity = 400,
                    UltimoEquity = 600, UltimoLongtermLiabilitiesOtherThanProvisions = 1000, FinancingCosts = 50 },
                new Report { Assets = 6000, NoncurrentAssets = 2000, CurrentAssets = 4000, ProfitLossFromOrdinaryActivitiesBeforeTax = 200, ProfitLoss = 150,
                    PrimoEquity = 500, UltimoEquity = 500, UltimoLongtermLiabilitiesOtherThanProvisions = 1000, FinancingCosts = 150, LongtermInvestmentsAndReceivables = 100 },
            };

            var summary = new MainKeyFiguresCalculation().CalcSummaryFiguresSummed(reports)[0];

            // The first report's assets are built from 3000 + 1000 and then added to 6000, so both
            // reports count towards the 10000.
            Assert.Equal(10000, summary.Assets);
            Assert.Equal(2, summary.AssetsCount);
            Assert.Equal(2, summary.NoncurrentAssetsCount);
            Assert.Equal(0.3m, summary.ReturnOnEquityProfitLoss);
            // 0.1 matches financing costs 50 + 150 over long-term liabilities 1000 + 1000.
            Assert.Equal(0.1m, summary.DebtInterest);
        }

        [Fact]
        public void CalcSummaryFiguresSummed_NothingToDivideBy()
        {
            var calculation = new MainKeyFiguresCalculation();

            // An empty list gives an empty list, so callers must not read index 0 without
            // checking.
            Assert.Empty(calculation.CalcSummaryFiguresSummed(new List<Report>()));
            var summary = calculation.CalcSummaryFiguresSummed(new List<Report> { new Report { Revenue = 0, ProfitLossFromOrdinaryActivitiesBeforeTax = 100 } });
            // Revenue of 0 leaves the margin null instead of dividing by zero.
            Assert.Null(summary[0].OperatingMargin);
        }
    }
}
