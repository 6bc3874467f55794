namespace SelleTra
{
    /// <summary>
    /// One industry code and its name, as the web service lists them.
    /// </summary>
    public class IndustryCodesDto
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
