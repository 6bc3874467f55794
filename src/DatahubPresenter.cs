/*
 * Holds a form reference plus static lists and a count that this class never fills itself; any
 * code can read or write them.
 */
using System.Collections.Generic;

namespace SelleTra
{
    public class DatahubPresenter
    {
        public static List<DatahubDto> DatahubDtoList;
        public static List<IndustryCodesDto> IndustryCodesList;

        public DatahubPresenter(DatahubMainForm datahubMainForm)
        {
            DatahubMainForm = datahubMainForm;
        }

        public DatahubMainForm DatahubMainForm { get; set; }

        public static int Count { get; set; }
    }
}
