/*
 * Plain settable holder for one currency's code, rate and unit.
 */
namespace valderix.Models
{
    public class ExchangeRateItem
    {
        public string CurrencyCode { get; set; }

        public double ExchangeRate { get; set; }

        public double Unit { get; set; }

    }

}
