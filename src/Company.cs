/*
 * Holds one company's identity and registration fields; apart from the Guid Id, each field is a
 * string or nullable, and every property is virtual so a subclass can override it.
 */
using System;

namespace SelleTra
{
    public class Company
    {
        public virtual Guid Id { get; set; }
        public virtual int? CvrNumber { get; set; }
        public virtual DateTime? UpdateDate { get; set; }
        public virtual string IndustryCode { get; set; }
        public virtual int? ZipCode { get; set; }
        public virtual string Name { get; set; }
        public virtual string Status { get; set; }
        public virtual DateTime? CompanyEndDate { get; set; }
        public virtual string Year { get; set; }
        public virtual int? LatestReportDate { get; set; }
    }
}
