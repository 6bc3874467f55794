using System.Collections.Generic;
using SelleTra;
using Xunit;

namespace Datahub.Tests
{
    public class MainKeyFiguresCalculationTests
    {
        private static Company NewCompany()
        {
            return new Company { Name = "Testfirma ApS  ", CvrNumber = 12345678, IndustryCode = "471100 ", Status = "NORMAL", ZipCode = 8000 };
        }

        [Fact]
        public void CalcFigures_SumsMissingAssetsAndAddsFairValueToOperatingProfit()
        {
            var report = new Report { NoncurrentAssets = 3000, CurrentAssets = 2000, FairValueAdjustments = 500, ProfitLossFromOrdinaryOperatingActivities = 1200 };

            var dto = new MainKeyFiguresCalculation().CalcFigures(report, NewCompany());

            Assert.Equal(5000, dto.Assets);
            Assert.Equal(1700, dto.IncomeBeforeFairValueAdjustments);
            Assert.Equal("Testfirma ApS", dto.CompanyName);
            Assert.Equal("471100", dto.IndustryCode);
        }

        [Fact]
        public void CalcSummaryFigures_ReturnOnEquityOverOpeningAndClosingEquity()
        {
            var report = new Report { ProfitLossFromOrdinaryActivitiesBeforeTax = 50, PrimoEquity = 400, UltimoEquity = 600, Assets = 1000, Revenue = 500 };

            var summary = new MainKeyFiguresCalculation().CalcSummaryFigures(report, NewCompany());

            Assert.Equal(0.1m, summary.ReturnOnEquity);
            Assert.Equal(0.05m, summary.ReturnOnAssets);
            Assert.Equal(0.6m, summary.SolidityRatio);
            Assert.Equal(0.1m, summary.OperatingMargin);
        }

        [Fact]
        public void CalcSummaryFiguresAverage_InterestCoverageCountsFinanceIncome()
        {
            var report = new Report { OtherFinanceIncome = 100, ProfitLossFromOrdinaryOperatingActivities = 900, FinancingCosts = 200 };

            var summary = new MainKeyFiguresCalculation().CalcSummaryFiguresAverage(new List<Report> { report });

            Assert.Single(summary);
            Assert.Equal(5m, summary[0].InterestCoverageRatio);
            Assert.Equal(1, summary[0].InterestCoverageRatioAverageCount);
            Assert.Equal(1, summary[0].ReportsPrYear);
        }

        [Fact]
        public void CalcSummaryFiguresAverage_EmptyListGivesNull()
        {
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
            Assert.Equal(0.1m, summary[0].ReturnOnAssets);
            Assert.Equal(2m, summary[0].AssetTurnoverRatio);
            Assert.Equal(2, summary[0].ReportsPrYear);
        }
    }
}
