/*
 * Checks what the benchmark controller returns for each search against the shared stub service:
 * industry codes with their names, company names that hold a word, and yearly records picked by
 * industry code, postal code, municipality, postal span, CVR number or year. Each test calls one
 * controller method and compares the companies, years, count or order against the fixed data that
 * the service holds. Records are expected newest year first, and within a year in the service's
 * own company order.
 */
using System.Collections.Generic;
using System.Linq;
using SelleTra;
using Xunit;

namespace Datahub.Tests
{
    [Collection("Stub")]
    public class BenchmarkAarsControllerTests
    {
        /// <summary>
        /// The controller is built with a null argument, and every call below still reaches the
        /// stub service, so these searches need nothing from that argument.
        /// </summary>
        private readonly BenchmarkAarsController _controller = new BenchmarkAarsController(null);

        /// <summary>
        /// Turns each record into a "name year" string, so that one array comparison checks the
        /// companies, the years and their order together.
        /// </summary>
        private static string[] CompaniesAndYears(List<BenchmarkAarsDto> records)
        {
            return records.Select(r => r.CompanyName + " " + r.EndDate.Year).ToArray();
        }

        [Fact]
        public void GetIndustryCodes_ListsCodesWithTheirNames()
        {
            var codes = _controller.GetIndustryCodes();

            // Codes come back in ascending order, and the names are expected at the same index as
            // their codes.
            Assert.Equal(new[] { "412000", "561010", "620100" }, codes.Select(c => c.Code));
            Assert.Equal("Restauranter", codes[1].Name);
        }

        [Fact]
        public void GetCompanyNames_NamesThatHoldTheWord()
        {
            // The search word is lower case and still matches "Nordbyg" and "Nordsoft", so the
            // match ignores case.
            Assert.Equal(new[] { "Nordbyg ApS", "Nordsoft ApS" }, _controller.GetCompanyNames("nord"));
        }

        [Fact]
        public void GetByIndustryAndZipCodes_NewestYearFirst()
        {
            // A code as the register pads it.
            var records = _controller.GetByIndustryAndZipCodes(new List<string> { "412000 ", "620100" }, new List<string> { "9000" });

            // The padded "412000 " still matches, so codes are compared after trimming. Years run
            // 2025 down to 2022, with both companies listed inside each year.
            Assert.Equal(new[]
            {
                "Nordbyg ApS 2025", "Nordsoft ApS 2025", "Nordbyg ApS 2024", "Nordsoft ApS 2024",
                "Nordbyg ApS 2023", "Nordsoft ApS 2023", "Nordbyg ApS 2022", "Nordsoft ApS 2022",
            }, CompaniesAndYears(records));
        }

        [Fact]
        public void GetByIndustryCodes_EveryYearOfTheIndustry()
        {
            var records = _controller.GetByIndustryCodes(new List<string> { "620100" });

            // Twelve records, and every one of them carries the code that was asked for, so no
            // other industry leaks in.
            Assert.Equal(12, records.Count);
            Assert.All(records, r => Assert.Equal("620100", r.IndustryCode));
        }

        [Fact]
        public void GetByMunicipalityCode_CompaniesOfTheMunicipalities()
        {
            var records = _controller.GetByMunicipalityCode(new List<string> { "412000" }, new List<string> { "751", "851" });

            // Two municipalities give two companies; 8 records means four years for each of them.
            Assert.Equal(new[] { "Nordbyg ApS", "Østjysk Byggeri A/S" }, records.Select(r => r.CompanyName).Distinct().OrderBy(n => n));
            Assert.Equal(8, records.Count);
        }

        [Fact]
        public void GetByPostalCodeSpan_ZipCodesWithinTheBounds()
        {
            // The bounds are passed as four-digit strings, and "0800" keeps its leading zero.
            var records = _controller.GetByPostalCodeSpan(new List<string> { "412000" }, "0800", "5999");

            Assert.Equal(new[] { "Fynske Murere ApS", "Sjællands Tømrer ApS" }, records.Select(r => r.CompanyName).Distinct().OrderBy(n => n));
        }

        [Fact]
        public void GetByCvrAndYear_TheOneYear()
        {
            // One CVR number and one year give exactly one record.
            Assert.Equal(new[] { "Østjysk Byggeri A/S 2024" }, CompaniesAndYears(_controller.GetByCvrAndYear("30223344", "2024")));
        }

        [Fact]
        public void GetByCvrAndYearFromAndYearTo_TheYearsOfTheSpan()
        {
            // A span of 2023 to 2024 gives both years, newest first, even though the bounds are
            // passed oldest first.
            Assert.Equal(new[] { "Østjysk Byggeri A/S 2024", "Østjysk Byggeri A/S 2023" },
                CompaniesAndYears(_controller.GetByCvrAndYearFromAndYearTo("30223344", "2023", "2024")));
        }

        [Fact]
        public void GetByCvr_ByCompanyNameEveryYear()
        {
            // This method is given a company name rather than a number, and the test expects every
            // year of that company.
            Assert.Equal(new[] { "Café Havnen ApS 2025", "Café Havnen ApS 2024", "Café Havnen ApS 2023", "Café Havnen ApS 2022" },
                CompaniesAndYears(_controller.GetByCvr("Café Havnen ApS")));
        }

        [Fact]
        public void GetByYearAndIndustryCode_EveryCompanyOfTheYear()
        {
            var records = _controller.GetByYearAndIndustryCode("2024", new List<string> { "561010" });

            // The order here is not alphabetical; it is the order in which the service sends the
            // companies.
            Assert.Equal(new[] { "Café Havnen ApS 2024", "Restaurant Åen ApS 2024", "Kro og Køkken ApS 2024" }, CompaniesAndYears(records));
        }

        [Fact]
        public void GetByYearFromAndYearToAndIndustryCode_TheYearsOfTheSpan()
        {
            var records = _controller.GetByYearFromAndYearToAndIndustryCode("2024", "2025", new List<string> { "561010", "620100" });

            Assert.Equal(12, records.Count);
            // Distinct keeps the first time each year appears, so this also shows that every 2025
            // record comes before the 2024 records.
            Assert.Equal(new[] { 2025, 2024 }, records.Select(r => r.EndDate.Year).Distinct());
        }
    }
}
