using System.Collections.Generic;

namespace Quanotra.TouchScale
{
    /// <summary>
    /// the article being weighed
    /// </summary>
    public class PLUInfo
    {
        public string Name = string.Empty;
        public decimal UnitPrice = 0;          // price per weight unit
        public decimal MultiplicationQty = 0;
    }

    /// <summary>
    /// the articles of a gift basket
    /// </summary>
    public class GiftBasket : List<PLUInfo>
    {
    }

    /// <summary>
    /// extra information of a weighing, by name
    /// </summary>
    public class ExtraInfo : Dictionary<string, string>
    {
    }
}
