/*
 * Fetches industry codes and company comparison records from a fixed HTTP service and hands them
 * back as lists. Each GetBy method builds a query string for one endpoint and passes it to
 * GetRecords. GetRecords blocks on SendRequest, offers the user one longer retry after a failure,
 * then reorders the results by company. Results travel through the static DatahubSummaryDtoList
 * rather than as return values of the async methods. Every instance shares that list, and
 * GetComparisonRecordsYears only sees what the most recent GetRecords left there.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SelleTra
{
    internal class DatahubComparePresenter
    {
        /// <summary>
        /// Static, so every instance shares it. Only GetCodes fills it, and it keeps its previous
        /// list, or null, when that request returns a failed status.
        /// </summary>
        public static List<IndustryCodesDto> IndustryCodesList;
        /// <summary>
        /// Static list written by SendRequest and then reordered by GetRecords; it holds null after
        /// a failed status code.
        /// </summary>
        public static List<DatahubSummaryDto> DatahubSummaryDtoList;

        /// <summary>
        /// Written by GetTopSearchResult once its response arrives, which can be after
        /// GetTopResultFromSearch has already returned.
        /// </summary>
        public List<string> SearchList { set; private get; }

        public List<IndustryCodesDto> GetIndustryCodes()
        {
            // Blocks the calling thread until the request finishes; an exception from the request
            // surfaces here wrapped in an AggregateException.
            GetCodes().Wait();

            return IndustryCodesList;
        }

        private static async Task GetCodes()
        {
            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri("http://datahub.example/");
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new
                    MediaTypeWithQualityHeaderValue("application/json"));
                // ConfigureAwait(false) lets the rest of the method resume without the caller's
                // context, which the caller is blocking with Wait.
                var response = await client.GetAsync("api/IndustryCodes/GetIndustryCodes").ConfigureAwait(false);

                if (response.IsSuccessStatusCode)
                {
                    var data = await response.Content.ReadAsStringAsync();
                    IndustryCodesList = JsonConvert.DeserializeObject<List<IndustryCodesDto>>(data);
                }
            }
        }

        public List<int> GetComparisonRecordsYears()
        {
            // Distinct years of the records left by the last GetRecords; the list must be
            // non-null, so call this only after a search that succeeded.
            return DatahubSummaryDtoList.Select(x => x.EndDate.Year).Distinct().ToList();
        }

        public List<DatahubSummaryDto> GetByZipAndIndustryCodeLatestFiveYears(List<string> industryCodes, List<string> zipCodes, bool revenue, bool activeCompany, bool average)
        {
            // Index 0 is read unchecked, so industryCodes must hold at least one entry; every code
            // has its spaces removed.
            string request = "api/DatahubDto/GetByZipAndIndustryCodeLatestFiveYeras/?industryCode=" + industryCodes[0].Replace(" ", "");

            // Starts at 1 because code 0 is already in the base string; each further code becomes
            // a repeated industryCode parameter.
            for (int i = 1; i < industryCodes.Count; i++)
            {
                request += "&industryCode=" + industryCodes[i].Replace(" ", "");
            }

            foreach (var zipCode in zipCodes)
            {
                // Zip codes are appended as given, without escaping or space removal.
                request += "&zipCode=" + zipCode;
            }

            // Booleans print as True or False. For example, codes "62 01" and "62 02", zip 8000,
            // revenue true and the others false give
            // ?industryCode=6201&industryCode=6202&zipCode=8000&revenue=True&activeCompany=False&average=False.
            request += "&revenue=" + revenue + "&activeCompany=" + activeCompany + "&average=" + average;

            return GetRecords(request);
        }

        public List<DatahubSummaryDto> GetByTwoComp(string cvrNumber1, string cvrNumber2)
        {
            // Both search words are escaped, so spaces or ampersands in them cannot split the
            // query.
            string request = "api/DatahubDto/GetDatahubCompareByTwoCompanies/?compSearchWord1=" + Uri.EscapeDataString(cvrNumber1) + "&compSearchWord2=" + Uri.EscapeDataString(cvrNumber2);

            return GetRecords(request);
        }

        public List<DatahubSummaryDto> GetByZipAndIndustryCode(string cvrNumber, List<string> industryCodes, List<string> zipCodes, bool revenue, bool activeCompany, bool average)
        {
            // As in GetByZipAndIndustryCodeLatestFiveYears, at least one industry code is required
            // because index 0 is read directly.
            string request = "api/DatahubDto/GetDatahubCompareByZipAndIndustryCodes/?compSearchWord=" + Uri.EscapeDataString(cvrNumber) + "&industryCode=" + industryCodes[0].Replace(" ", "");

            for (int i = 1; i < industryCodes.Count; i++)
            {
                request += "&industryCode=" + industryCodes[i].Replace(" ", "");
            }

            foreach (var zipCode in zipCodes)
            {
                request += "&zipCode=" + zipCode;
            }

            request += "&revenue=" + revenue + "&activeCompany=" + activeCompany + "&average=" + average;

            return GetRecords(request);
        }

        public List<DatahubSummaryDto> GetByTwoCompAndZipAndIndustryCode(string cvrNumber1, string cvrNumber2, List<string> industryCodes,
            List<string> zipCodes, bool revenue, bool activeCompany, bool average)
        {
            // Requires at least one industry code; the two search words are escaped, while the
            // codes only have their spaces removed.
            string request = "api/DatahubDto/GetDatahubCompareByTwoCompaniesAndZipAndIndustryCode/?compSearchWord1=" + Uri.EscapeDataString(cvrNumber1) +
                             "&compSearchWord2=" + Uri.EscapeDataString(cvrNumber2) + "&industryCode=" + industryCodes[0].Replace(" ", "");

            for (int i = 1; i < industryCodes.Count; i++)
            {
                request += "&industryCode=" + industryCodes[i].Replace(" ", "");
            }

            foreach (var zipCode in zipCodes)
            {
                request += "&zipCode=" + zipCode;
            }

            request += "&revenue=" + revenue + "&activeCompany=" + activeCompany + "&average=" + average;

            return GetRecords(request);
        }

        public List<DatahubSummaryDto> GetByIndustryCodes(string cvrNumber, List<string> industryCodes, bool revenue, bool activeCompany, bool average)
        {
            string request = "api/DatahubDto/GetDatahubCompareByIndustryCode/?compSearchWord=" + Uri.EscapeDataString(cvrNumber);

            // The loop starts at 0 because the search word already opens the query, so an empty
            // code list is accepted here and simply sends no industryCode.
            for (int i = 0; i < industryCodes.Count; i++)
            {
                request += "&industryCode=" + industryCodes[i].Replace(" ", "");
            }

            request += "&revenue=" + revenue + "&activeCompany=" + activeCompany + "&average=" + average;

            return GetRecords(request);
        }

        public List<DatahubSummaryDto> GetByTwoCompAndIndustryCode(string cvrNumber1, string cvrNumber2,
            List<string> industryCodes, bool revenue, bool activeCompany, bool average)
        {
            // Needs at least one industry code; no zip codes are sent by this method.
            string request = "api/DatahubDto/GetDatahubCompareByTwoCompaniesAndZipCode/?compSearchWord1=" + Uri.EscapeDataString(cvrNumber1)
                             + "&compSearchWord2=" + Uri.EscapeDataString(cvrNumber2) + "&industryCode=" + industryCodes[0].Replace(" ", "");

            for (int i = 1; i < industryCodes.Count; i++)
            {
                request += "&industryCode=" + industryCodes[i].Replace(" ", "");
            }

            request += "&revenue=" + revenue + "&activeCompany=" + activeCompany + "&average=" + average;

            return GetRecords(request);
        }

        /// <summary>
        /// Returns the shared list grouped by company, each group newest year first, or null when
        /// the user declines the longer retry or the service refuses the search.
        /// </summary>
        public List<DatahubSummaryDto> GetRecords(string request)
        {
            try
            {
                // The first attempt allows one minute and ten seconds; a timeout or any other
                // failure of the task arrives as an AggregateException.
                SendRequest(request, 1).Wait();
            }
            catch (AggregateException ex)
            {
                DialogResult result = MessageBox.Show("Din søgning er større og kan derfor tage længere tid, ønsker du at forsætte?", "Første Timeout", MessageBoxButtons.YesNo);

                if (result == DialogResult.Yes)
                {
                    // The retry allows fifteen minutes and ten seconds; if it fails too, its
                    // AggregateException is not caught here and reaches the caller.
                    SendRequest(request, 15).Wait();
                }

                else
                {
                    // Marks every inner exception as handled, and the null return tells the caller
                    // the search was abandoned.
                    ex.Handle(e => true);
                    return null;
                }
            }

            // A failed status code empties the list to null, so no earlier search's records are
            // returned.
            if (DatahubSummaryDtoList != null && DatahubSummaryDtoList.Count != 0)
            {
                // For example, distinct names A, B, C give all A rows newest year first, then B
                // rows the same way, then all C rows together sorted only by year.
                var companyList = DatahubSummaryDtoList.Select(x => x.CompanyName).Distinct().ToList();
                if (companyList.Count == 1)
                {
                    DatahubSummaryDtoList = DatahubSummaryDtoList.Where(x => x.CompanyName == companyList[0]).ToList().
                        OrderByDescending(x => x.EndDate.Year).ToList();
                }
                else
                {
                    var list = DatahubSummaryDtoList.Where(x => x.CompanyName == companyList[0]).ToList().
                        OrderByDescending(x => x.EndDate.Year).ToList();
                    list.AddRange(DatahubSummaryDtoList.Where(x => x.CompanyName == companyList[1]).ToList().
                        OrderByDescending(x => x.EndDate.Year).ToList());
                    list.AddRange(DatahubSummaryDtoList.Where(x => x.CompanyName != companyList[1] && x.CompanyName != companyList[0]).ToList().
                        OrderByDescending(x => x.EndDate.Year).ToList());

                    DatahubSummaryDtoList = list;
                }
            }

            return DatahubSummaryDtoList;
        }

        private static async Task SendRequest(string request, int minutes)
        {
            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri("http://datahub.example/");
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new
                    MediaTypeWithQualityHeaderValue("application/json"));
                // TimeSpan(0, minutes, 10) adds ten seconds: minutes 1 gives 70 seconds, minutes
                // 15 gives 910 seconds.
                client.Timeout = new TimeSpan(0, minutes, 10);
                var response = await client.GetAsync(request).ConfigureAwait(false);

                if (response.IsSuccessStatusCode)
                {
                    var data = await response.Content.ReadAsStringAsync();
                    // A successful reply replaces the shared list wholesale with the parsed
                    // records.
                    DatahubSummaryDtoList = JsonConvert.DeserializeObject<List<DatahubSummaryDto>>(data);
                }
                else
                {
                    DatahubSummaryDtoList = null;
                }
            }
        }

        public void GetTopResultFromSearch(string searchString)
        {
            // The task is not awaited, so this returns at once, SearchList is filled later if the
            // reply succeeds, and any failure stays inside that task.
            GetTopSearchResult(searchString);
        }

        private async Task GetTopSearchResult(string searchString)
        {
            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri("http://datahub.example/");
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new
                    MediaTypeWithQualityHeaderValue("application/json"));
                // Null becomes an empty search word.
                var response = await client.GetAsync("api/DatahubDto/GetTopSearchResults/?searchWord=" + Uri.EscapeDataString(searchString ?? ""))
                    .ConfigureAwait(false);

                if (response.IsSuccessStatusCode)
                {
                    var data = await response.Content.ReadAsStringAsync();
                    SearchList = JsonConvert.DeserializeObject<List<string>>(data);
                }
            }
        }
    }
}
