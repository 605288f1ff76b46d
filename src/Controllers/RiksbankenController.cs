using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using valderix.Models;

namespace valderix.Controllers
{
    /// <summary>
    /// Exchange rates against SEK from Riksbanken's web service, through the client endpoint in
    /// the exe's config.
    /// </summary>
    public class RiksbankenController
    {
        private const string EndpointName = "SweaWebServiceHttpSoap11Endpoint";

        // Riksbanken's group of currencies against Swedish kronor; its series are named
        // "SEK" + code + "PMI", e.g. SEKEURPMI.
        private const string CurrenciesAgainstSek = "130";

        // Far enough back to reach the last banking day before a weekend or a long holiday.
        private const int DaysBack = 7;

        public static RiksbankenController Instance { get; } = new RiksbankenController();

        /// <summary>
        /// One item for each currency that Riksbanken quotes: the rate of the date, or of the latest
        /// banking day before it, for Unit units of the currency. Currencies that Riksbanken does
        /// not quote, such as SEK itself, are left out.
        /// </summary>
        public List<ExchangeRateItem> ExchangeRates(string[] currencyCodes, DateTime date)
        {
            var parameters = new Riksbanken.SearchRequestParameters
            {
                aggregateMethod = Riksbanken.AggregateMethodType.D,
                datefrom = date.Date.AddDays(-DaysBack),
                dateto = date.Date,
                languageid = Riksbanken.LanguageType.sv,
                avg = true,
                searchGroupSeries = currencyCodes.Select(code => new Riksbanken.SearchGroupSeries
                {
                    groupid = CurrenciesAgainstSek,
                    seriesid = "SEK" + code + "PMI"
                }).ToArray()
            };

            var factory = new ChannelFactory<Riksbanken.SweaWebServicePortType>(EndpointName);
            try
            {
                var response = factory.CreateChannel().getInterestAndExchangeRates(
                    new Riksbanken.getInterestAndExchangeRatesRequest { searchRequestParameters = parameters });
                factory.Close();

                var series = (response.@return?.groups ?? new Riksbanken.ResultGroup[0])
                    .SelectMany(g => g.series ?? new Riksbanken.ResultSeries[0]);
                var items = new List<ExchangeRateItem>();
                foreach (var s in series)
                {
                    var latest = (s.resultrows ?? new Riksbanken.ResultRow[0])
                        .Where(r => r.value.HasValue && r.date <= date.Date)
                        .OrderBy(r => r.date)
                        .LastOrDefault();
                    if (latest != null)
                    {
                        items.Add(new ExchangeRateItem { CurrencyCode = s.seriesid.Substring(3, 3), ExchangeRate = latest.value.Value, Unit = s.unit });
                    }
                }
                return items;
            }
            catch
            {
                factory.Abort();
                throw;
            }
        }
    }
}
