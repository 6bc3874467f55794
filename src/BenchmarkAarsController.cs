/*
 * Fetches industry codes, company-name suggestions and benchmark financial records from an HTTP
 * JSON API and returns them as lists. The query methods build a relative URL with query parameters
 * and pass it to a blocking wrapper, which waits on a static async sender. The sender deserializes
 * the response into a static field, and the wrapper reads that field once Wait() returns. Those
 * fields are shared by every instance, so the value read is whatever the most recently finished
 * request stored. In the two record wrappers, failures arrive as AggregateException and are turned
 * into message boxes and, unless a retry is chosen, a null result.
 */
using SelleTra;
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
    public class BenchmarkAarsController
    {
        public BenchmarkAarsController(DatahubMainForm datahubMainForm)
        {
            this.DatahubMainForm = datahubMainForm;
        }

        public DatahubMainForm DatahubMainForm { get; set; }

        public static int Count { get; set; }
        /// <summary>
        /// Written by SendRequest on a success status and read by GetRecords right after Wait()
        /// returns.
        /// </summary>
        public static List<BenchmarkAarsDto> BenchmarkAarsDtoList;
        /// <summary>
        /// Set only by GetCodes on a success status; otherwise it keeps its prior value, which is
        /// null until the first successful fetch.
        /// </summary>
        public static List<IndustryCodesDto> IndustryCodesList;
        /// <summary>
        /// Set only by SendRequestCompanies on success and returned by GetRecordsCompanies.
        /// </summary>
        public static List<string> CompanyNameList;

        public List<IndustryCodesDto> GetIndustryCodes()
        {
            // Blocks the calling thread until the fetch ends; nothing here catches, so a timeout
            // (HttpClient's default, as none is set) escapes as AggregateException.
            GetCodes().Wait();
            return IndustryCodesList;
        }

        static async Task GetCodes()
        {
            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri("http://datahub-api.example/");
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                HttpResponseMessage response = await client.GetAsync("api/IndustryCodes/GetIndustryCodes").ConfigureAwait(false);
                // A non-success status is passed over without throwing, so GetIndustryCodes then
                // returns whatever the field held before.
                if (response.IsSuccessStatusCode)
                {
                    var jsonString = await response.Content.ReadAsStringAsync();
                    IndustryCodesList = JsonConvert.DeserializeObject<List<IndustryCodesDto>>(jsonString);
                }
            }
        }

        public List<string> GetCompanyNames(string companyName)
        {
            // A null name becomes an empty search word, and escaping keeps reserved characters
            // inside the value, e.g. "A&B" is sent as searchWord=A%26B.
            var request = "Api/DatahubDto/GetTopSearchResults/?searchWord=" + Uri.EscapeDataString(companyName ?? string.Empty);
            return GetRecordsCompanies(request);
        }

        /// <summary>
        /// Returns null only when a timeout or failure is raised and the user declines to continue.
        /// If the user answers Yes, the request is sent again, and a new failure asks once more.
        /// </summary>
        public List<string> GetRecordsCompanies(string request)
        {
            try
            {
                // A timeout and a non-success status both reach the catch as AggregateException,
                // so both lead to the same continue prompt.
                SendRequestCompanies(request, 1).Wait();
            }
            catch (AggregateException e)
            {
                var result = MessageBox.Show("Din søgning er større og kan derfor tage længere tid, ønsker du at forsætte?", "Første Timeout",
                MessageBoxButtons.YesNo);
                if (result != DialogResult.Yes)
                {
                    // Marking every inner exception handled stops Handle from rethrowing, and null
                    // tells the caller the search was abandoned.
                    e.Handle(x =>
                    {
                        return true;
                    });
                    return null;
                }
                // Each retry sends a fresh request with the same 70-second limit and adds one call
                // frame per further failure.
                return GetRecordsCompanies(request);
            }

            return CompanyNameList;
        }

        static async Task SendRequestCompanies(string request, int minutes)
        {
            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri("http://datahub-api.example/");
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // Arguments are hours 0, minutes, seconds 10: with minutes = 1 the limit is 1 min
                // 10 s, i.e. 70 seconds, after which HttpClient cancels with a
                // TaskCanceledException.
                client.Timeout = new TimeSpan(0, minutes, 10);

                HttpResponseMessage response = await client.GetAsync(request).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    var jsonString = await response.Content.ReadAsStringAsync();
                    CompanyNameList = JsonConvert.DeserializeObject<List<string>>(jsonString);
                }
                else
                {
                    // Throwing routes a bad status into the same AggregateException path as a
                    // timeout.
                    throw new Exception("Der opstod en fejl. Forsøg evt. med et andet firmanavn.");
                }
            }
        }

        /// <summary>
        /// Every industry code has its spaces removed. The industryCodes list must be non-empty or
        /// indexing [0] throws. The code values are not URL-escaped.
        /// </summary>
        public List<BenchmarkAarsDto> GetByIndustryAndZipCodes(List<string> industryCodes, List<string> zipCodes)
        {
            // For example, industry codes "01 11" and "47 11" with zip code 8000 give
            // ?industryCodes=0111&industryCodes=4711&zipCodes=8000.
            var request = "api/BenchmarkAars/GetByZipAndIndustryCode/?industryCodes=" + industryCodes[0].Replace(" ", "");
            for (int i = 1; i < industryCodes.Count; i++)
            {
                request += "&industryCodes=" + industryCodes[i].Replace(" ", "");
            }

            foreach (var zipCode in zipCodes)
            {
                // Zip codes are appended as given; an empty list leaves only the industry filter.
                request += "&zipCodes=" + zipCode;
            }

            return GetRecords(request);
        }

        public List<BenchmarkAarsDto> GetByIndustryCodes(List<string> industryCodes)
        {
            // Same endpoint and industry parameters as GetByIndustryAndZipCodes without zip codes;
            // at least one code is required, since [0] is read first.
            var request = "api/BenchmarkAars/GetByZipAndIndustryCode/?industryCodes=" + industryCodes[0].Replace(" ", "");
            for (int i = 1; i < industryCodes.Count; i++)
            {
                request += "&industryCodes=" + industryCodes[i].Replace(" ", "");
            }

            return GetRecords(request);
        }

        public List<BenchmarkAarsDto> GetByMunicipalityCode(List<string> industryCodes, List<string> municipalityCodes)
        {
            // Targets the same endpoint, but with municipalityCodes keys in place of zipCodes.
            var request = "api/BenchmarkAars/GetByZipAndIndustryCode/?industryCodes=" + industryCodes[0].Replace(" ", "");
            for (int i = 1; i < industryCodes.Count; i++)
            {
                request += "&industryCodes=" + industryCodes[i].Replace(" ", "");
            }

            foreach (var municipalityCode in municipalityCodes)
            {
                request += "&municipalityCodes=" + municipalityCode;
            }

            return GetRecords(request);
        }

        public List<BenchmarkAarsDto> GetByPostalCodeSpan(List<string> industryCodes, string postalCodeFrom,
            string postalCodeTo)
        {
            var request = "api/BenchmarkAars/GetByPostalCodeSpan/?industryCodes=" + industryCodes[0].Replace(" ", "");
            for (int i = 1; i < industryCodes.Count; i++)
            {
                request += "&industryCodes=" + industryCodes[i].Replace(" ", "");
            }

            // Both bounds are appended unescaped, e.g. 8000 and 8999 give
            // &postalCodeFrom=8000&postalCodeTo=8999.
            request += "&postalCodeFrom=" + postalCodeFrom;
            request += "&postalCodeTo=" + postalCodeTo;

            return GetRecords(request);
        }

        public List<BenchmarkAarsDto> GetByCvrAndYearFromAndYearTo(string cvrNr, string yearFrom, string yearTo)
        {
            // Only the CVR value is escaped; the year values that follow are appended as given.
            var request = "api/BenchmarkAars/GetByCVRAndYear/?CompanyIdentification=" + Uri.EscapeDataString(cvrNr);
            // Both bounds use the same year key, so yearFrom 2015 and yearTo 2018 give
            // &year=2015&year=2018 rather than separate from/to parameters.
            request += "&year=" + yearFrom;
            request += "&year=" + yearTo;

            return GetRecords(request);
        }

        public List<BenchmarkAarsDto> GetByCvrAndYear(string cvrNr, string year)
        {
            var request = "api/BenchmarkAars/GetByCVRAndYear/?CompanyIdentification=" + Uri.EscapeDataString(cvrNr);
            request += "&year=" + year;

            return GetRecords(request);
        }

        public List<BenchmarkAarsDto> GetByCvr(string cvrNr)
        {
            // With no year parameter, the request carries only the company identification.
            var request = "api/BenchmarkAars/GetByCVRAndYear/?CompanyIdentification=" + Uri.EscapeDataString(cvrNr);

            return GetRecords(request);
        }

        public List<BenchmarkAarsDto> GetByYearAndIndustryCode(string year, List<string> industryCodes)
        {
            var request = "api/BenchmarkAars/GetByYearAndIndustryCode/?industryCodes=" + industryCodes[0].Replace(" ", "");
            for (int i = 1; i < industryCodes.Count; i++)
            {
                request += "&industryCodes=" + industryCodes[i].Replace(" ", "");
            }
            request += "&year=" + year;

            return GetRecords(request);
        }

        public List<BenchmarkAarsDto> GetByYearFromAndYearToAndIndustryCode(string yearFrom, string yearTo, List<string> industryCodes)
        {
            var request = "api/BenchmarkAars/GetByYearFromAndYearToAndIndustryCode/?industryCodes=" + industryCodes[0].Replace(" ", "");
            for (int i = 1; i < industryCodes.Count; i++)
            {
                request += "&industryCodes=" + industryCodes[i].Replace(" ", "");
            }
            // Unlike GetByCvrAndYearFromAndYearTo, the bounds travel under separate yearFrom and
            // yearTo keys.
            request += "&yearFrom=" + yearFrom;
            request += "&yearTo=" + yearTo;

            return GetRecords(request);
        }

        public List<BenchmarkAarsDto> GetRecords(string request)
        {
            try
            {
                // Uses the 70-second limit and, unlike GetRecordsCompanies, offers no retry.
                SendRequest(request, 1).Wait();

            }
            catch (AggregateException e)
            {
                LogClass.Logger(e.Message);
                // Logs the full text of the first inner exception, including its stack trace.
                LogClass.Logger(e.InnerExceptions[0].ToString());
                MessageBox.Show("Der opstod en fejl. Søgningen er muligvis for stor. Benyt evt. postnummer interval.");

                // All inner exceptions are marked handled so none is rethrown; as a result, every
                // query method that calls GetRecords can return null.
                e.Handle(x =>
                {
                    return true;
                });
                return null;
            }

            // Newest fiscal years come first; OrderByDescending is stable, so records with ending
            // years 2019, 2021, 2019 come back as 2021, 2019, 2019, with the two 2019 records in
            // server order.
            return BenchmarkAarsDtoList.OrderByDescending(x => x.EndDate.Year).ToList();
        }

        static async Task SendRequest(string request, int minutes)
        {
            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri("http://datahub-api.example/");
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // Same 70-second limit as SendRequestCompanies when called with minutes = 1.
                client.Timeout = new TimeSpan(0, minutes, 10);

                HttpResponseMessage response = await client.GetAsync(request).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    // The log entry is written before the body is read, so it marks a success
                    // status rather than a completed download.
                    LogClass.Logger("Retur fra søgning.");
                    var jsonString = await response.Content.ReadAsStringAsync();
                    BenchmarkAarsDtoList = JsonConvert.DeserializeObject<List<BenchmarkAarsDto>>(jsonString);
                }
                else
                {
                    throw new Exception("Der opstod en fejl. Søgningen er muligvis for stor. Benyt evt. postnummer interval.");
                }
            }
        }
    }
}
