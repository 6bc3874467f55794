// Stand-in for the Datahub web services (http://datahub-api.example/ and http://datahub.example/),
// which cannot be had here. It serves every route that BenchmarkAarsController and
// DatahubComparePresenter call, from the company-years in data.json, filtered by every parameter
// that the client sends. Start it on this machine only:
//   dotnet DatahubStub.dll --urls http://127.0.0.1:5099
// and point the client at it with http_proxy=http://127.0.0.1:5099.
using System.Text.Json.Nodes;
using Microsoft.Extensions.Primitives;

var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")))!;

// One record a company-year: the company's own fields joined to each of its years.
var records = new List<JsonObject>();
foreach (var company in data["Companies"]!.AsArray())
{
    foreach (var year in company!["Years"]!.AsArray())
    {
        var record = (JsonObject)year!.DeepClone();
        foreach (var field in company.AsObject().Where(f => f.Key != "Years"))
        {
            record[field.Key] = field.Value!.DeepClone();
        }
        records.Add(record);
    }
}

var app = WebApplication.Create(args);

app.MapGet("/api/IndustryCodes/GetIndustryCodes", () => Results.Json(data["IndustryCodes"]));

app.MapGet("/api/DatahubDto/GetTopSearchResults", (HttpRequest request) =>
{
    string word = request.Query["searchWord"].ToString();
    return Results.Json(records.Select(r => Text(r, "CompanyName"))
        .Where(name => name.Contains(word, StringComparison.OrdinalIgnoreCase)).Distinct().ToList());
});

app.MapGet("/api/BenchmarkAars/GetByZipAndIndustryCode", (HttpRequest request) => Answer(records.Where(r =>
    Matches(request.Query["industryCodes"], r, "IndustryCode") && Matches(request.Query["zipCodes"], r, "ZipCode")
    && Matches(request.Query["municipalityCodes"], r, "MunicipalityCode"))));

app.MapGet("/api/BenchmarkAars/GetByPostalCodeSpan", (HttpRequest request) => Answer(records.Where(r =>
    Matches(request.Query["industryCodes"], r, "IndustryCode")
    && Within(request.Query["postalCodeFrom"], request.Query["postalCodeTo"], Number(r, "ZipCode")))));

// year is sent once for one year, twice for a span from the first to the second, or not at all.
app.MapGet("/api/BenchmarkAars/GetByCVRAndYear", (HttpRequest request) => Answer(records.Where(r =>
    IsCompany(request.Query["CompanyIdentification"], r)
    && Within(request.Query["year"].FirstOrDefault(), request.Query["year"].LastOrDefault(), Year(r)))));

app.MapGet("/api/BenchmarkAars/GetByYearAndIndustryCode", (HttpRequest request) => Answer(records.Where(r =>
    Matches(request.Query["industryCodes"], r, "IndustryCode")
    && Within(request.Query["year"], request.Query["year"], Year(r)))));

app.MapGet("/api/BenchmarkAars/GetByYearFromAndYearToAndIndustryCode", (HttpRequest request) => Answer(records.Where(r =>
    Matches(request.Query["industryCodes"], r, "IndustryCode")
    && Within(request.Query["yearFrom"], request.Query["yearTo"], Year(r)))));

foreach (var route in new[] { "GetDatahubCompareByTwoCompanies", "GetDatahubCompareByZipAndIndustryCodes",
    "GetDatahubCompareByTwoCompaniesAndZipAndIndustryCode", "GetDatahubCompareByIndustryCode",
    "GetDatahubCompareByTwoCompaniesAndZipCode", "GetByZipAndIndustryCodeLatestFiveYeras" })
{
    app.MapGet("/api/DatahubDto/" + route, (HttpRequest request) => Answer(Compare(request, route.EndsWith("LatestFiveYeras"))));
}

app.Run();

// The searched companies' records, then those of the other companies that match the industry and
// zip codes, kept to active companies and to records with a revenue where asked, and turned into
// one record a year of their mean figures where asked.
IEnumerable<JsonObject> Compare(HttpRequest request, bool latestFiveYears)
{
    var query = request.Query;
    var words = new StringValues(new[] { "compSearchWord", "compSearchWord1", "compSearchWord2" }
        .SelectMany(key => query[key].ToArray()).ToArray());
    var searched = records.Where(r => IsCompany(words, r)).ToList();
    var others = new List<JsonObject>();
    if (query.ContainsKey("industryCode") || query.ContainsKey("zipCode"))
    {
        others = records.Where(r => !searched.Contains(r)
            && Matches(query["industryCode"], r, "IndustryCode") && Matches(query["zipCode"], r, "ZipCode")
            && (query["activeCompany"] != "True" || Text(r, "Status") == "NORMAL")
            && (query["revenue"] != "True" || r["Revenue"] != null)).ToList();
    }
    if (query["average"] == "True")
    {
        others = others.GroupBy(Year).Select(Mean).ToList();
    }
    var result = searched.Concat(others).ToList();
    if (latestFiveYears)
    {
        var years = result.Select(Year).Distinct().OrderByDescending(y => y).Take(5).ToList();
        result = result.Where(r => years.Contains(Year(r))).ToList();
    }
    return result;
}

JsonObject Mean(IGrouping<long, JsonObject> year)
{
    var mean = new JsonObject { ["CompanyName"] = "Gennemsnit", ["EndDate"] = year.First()["EndDate"]!.DeepClone() };
    var figures = year.SelectMany(r => r).Where(f => f.Value is JsonValue v && v.TryGetValue<long>(out _)
        && f.Key is not ("CVRNumber" or "ZipCode" or "MunicipalityCode")).Select(f => f.Key).Distinct();
    foreach (var figure in figures)
    {
        mean[figure] = (long)Math.Round(year.Where(r => r[figure] != null).Average(r => Number(r, figure)));
    }
    return mean;
}

static IResult Answer(IEnumerable<JsonObject> found) => Results.Json(found.ToList());

static string Text(JsonObject record, string field) => record[field]?.ToString() ?? "";

static long Number(JsonObject record, string field) => record[field]?.GetValue<long>() ?? 0;

static long Year(JsonObject record) => DateTime.Parse(Text(record, "EndDate")).Year;

// A parameter that is not sent leaves the field free.
static bool Matches(StringValues wanted, JsonObject record, string field) =>
    wanted.Count == 0 || wanted.Any(w => w == Text(record, field)
        || (long.TryParse(w, out var n) && record[field] is JsonValue v && v.TryGetValue<long>(out var m) && m == n));

static bool Within(string? from, string? to, long value) =>
    (!long.TryParse(from, out var low) || value >= low) && (!long.TryParse(to, out var high) || value <= high);

// A company is named by its CVR number or by its name.
static bool IsCompany(StringValues words, JsonObject record) =>
    words.Any(w => w == Text(record, "CVRNumber") || string.Equals(w?.Trim(), Text(record, "CompanyName"), StringComparison.OrdinalIgnoreCase));
