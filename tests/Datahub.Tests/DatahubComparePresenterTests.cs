/*
 * Checks the compare presenter, which fetches summary records from the stub service for one
 * company set against another company, or against the companies of chosen codes and postal codes.
 * The presenter also keeps the years of its last comparison, which a later call reads back.
 */
using System.Collections.Generic;
using System.Linq;
using SelleTra;
using Xunit;

namespace Datahub.Tests
{
    [Collection("Stub")]
    public class DatahubComparePresenterTests
    {
        private readonly DatahubComparePresenter _presenter = new DatahubComparePresenter();

        private static string[] CompaniesAndYears(List<DatahubSummaryDto> records)
        {
            return records.Select(r => r.CompanyName + " " + r.EndDate.Year).ToArray();
        }

        [Fact]
        public void GetByTwoComp_EachCompanyNewestYearFirst()
        {
            // The first argument is a CVR number and gives Café Havnen ApS. The second is a name.
            // Each company's four years come out together, the first company first.
            var records = _presenter.GetByTwoComp("31112233", "Nordsoft ApS");

            Assert.Equal(new[]
            {
                "Café Havnen ApS 2025", "Café Havnen ApS 2024", "Café Havnen ApS 2023", "Café Havnen ApS 2022",
                "Nordsoft ApS 2025", "Nordsoft ApS 2024", "Nordsoft ApS 2023", "Nordsoft ApS 2022",
            }, CompaniesAndYears(records));

            // A search that the service refuses returns none of these records.
            Assert.Null(_presenter.GetRecords("api/DatahubDto/GetDatahubCompareByNoSuchSearch/"));
        }

        [Fact]
        public void GetByZipAndIndustryCode_CompanyFirstThenActiveCompaniesOfTheCodes()
        {
            // The named company comes first, and then Café Havnen ApS. Kro og Køkken ApS has the
            // same code but is expected to be missing.
            var records = _presenter.GetByZipAndIndustryCode("Restaurant Åen ApS", new List<string> { "561010" },
                new List<string> { "1050", "7100", "8000" }, false, true, false);

            Assert.Equal(new[]
            {
                "Restaurant Åen ApS 2025", "Restaurant Åen ApS 2024", "Restaurant Åen ApS 2023", "Restaurant Åen ApS 2022",
                "Café Havnen ApS 2025", "Café Havnen ApS 2024", "Café Havnen ApS 2023", "Café Havnen ApS 2022",
            }, CompaniesAndYears(records));
        }

        [Fact]
        public void GetByZipAndIndustryCodeLatestFiveYears_AverageOfTheCompaniesAYear()
        {
            var records = _presenter.GetByZipAndIndustryCodeLatestFiveYears(new List<string> { "412000" },
                new List<string> { "8000", "9000" }, false, false, true);

            // Four years, not five, because the data only holds four. Each row is the mean of the
            // companies for that year: (24000 + 52800) / 2 = 38400.
            Assert.Equal(new[] { "Gennemsnit 2025", "Gennemsnit 2024", "Gennemsnit 2023", "Gennemsnit 2022" }, CompaniesAndYears(records));
            // Nordbyg ApS 24000 and Østjysk Byggeri A/S 52800 in 2024.
            Assert.Equal(38400, records[1].Revenue);
            // No arguments are passed here, so the presenter must keep the years of the comparison
            // it just made.
            Assert.Equal(new[] { 2025, 2024, 2023, 2022 }, _presenter.GetComparisonRecordsYears());
        }
    }
}
