/*
 * Tests currency updating end to end against a local stub of the Riksbanken rate service, and also
 * tests the rate lookup and command-line parsing on their own. The constructor writes a temporary
 * rates file and starts the stub on the shared test port. xUnit builds a new instance for each
 * test, so every test gets a fresh server that Dispose stops. Each rate row holds a series, unit,
 * date and value separated by semicolons. Today's rows feed the update command and the fixed past
 * rows feed the historical lookup.
 */
using System;
using System.IO;
using System.Linq;
using RiksbankenService;
using valderix.Controllers;
using valderix.Helpers;
using Xunit;

namespace valderix.Tests
{
    public class UpdateCurrenciesTests : IDisposable
    {
        private readonly Server riksbanken;

        public UpdateCurrenciesTests()
        {
            // Today's date is written in the rows' own date format so that the update command,
            // which asks for current rates, finds these three rows.
            var today = DateTime.Today.ToString("yyyy-MM-dd");
            var rates = Path.GetTempFileName();
            File.WriteAllLines(rates, new[]
            {
                "SEKEURPMI;1.0E0;" + today + ";11.5",
                "SEKUSDPMI;1.0E0;" + today + ";10.25",
                "SEKJPYPMI;1.0E2;" + today + ";6.8",
                "SEKEURPMI;1.0E0;2024-03-07;11.1",
                "SEKEURPMI;1.0E0;2024-03-08;11.2",
                "SEKJPYPMI;1.0E2;2024-03-08;7.05",
                "SEKEURPMI;1.0E0;2024-03-11;11.3"
            });
            riksbanken = new Server(TestSupport.RiksbankenPort, rates);
        }

        public void Dispose()
        {
            riksbanken.Dispose();
        }

        [Fact]
        public void UpdateCommandWritesTodaysRatesPerCompanyUnit()
        {
            // Company currency rows hold a code, a unit and two rates. After the update both rates
            // equal the quoted value and the unit is kept, so JPY keeps unit 100 with 6.8,
            // matching its 1.0E2 row. SEK has no series and is left unchanged.
            var company = TestSupport.NewCompany("SEK;1;1;1", "EUR;1;10;10", "USD;1;9;9", "JPY;100;7;7");

            var log = TestSupport.RunProgram("/update", "/vismapath", company, "/nogui", "/shutdown");

            Assert.Equal(new[] { "CURRENCY;SEK;1;1;1", "CURRENCY;EUR;1;11.5;11.5", "CURRENCY;USD;1;10.25;10.25", "CURRENCY;JPY;100;6.8;6.8" },
                TestSupport.Currencies(company));
            Assert.Contains("Uppdaterar valutor", log);
            Assert.Contains("Klar.", log);
        }

        [Fact]
        public void UpdateErrorsAreLoggedAndChangeNothing()
        {
            var noCompany = Path.GetDirectoryName(TestSupport.NewCompany());
            var log = TestSupport.RunProgram("/update", "/vismapath", noCompany, "/nogui", "/shutdown");
            Assert.Contains("Mappen innehåller inget företag: " + noCompany, log);
            // A failed run must not create the adk.txt file in the folder.
            Assert.False(File.Exists(Path.Combine(noCompany, "adk.txt")));

            // Stopping the stub here makes the rate fetch fail, so the EUR row must keep its old
            // rates.
            riksbanken.Dispose();
            var company = TestSupport.NewCompany("EUR;1;10;10");
            log = TestSupport.RunProgram("/update", "/vismapath", company, "/nogui", "/shutdown");
            Assert.Contains("Ett fel uppstod", log);
            Assert.Equal(new[] { "CURRENCY;EUR;1;10;10" }, TestSupport.Currencies(company));
        }

        [Fact]
        public void ExchangeRatesTakeLastBankingDayAndLeaveOutUnquotedCurrencies()
        {
            // This is a Sunday, so the latest earlier rows are Friday's: EUR gives 11.2 and JPY
            // gives 7.05 with unit 100. The following Monday's 11.3 and today's rows are ignored.
            // SEK and XXX have no rows and drop out.
            var sunday = new DateTime(2024, 3, 10);

            var items = RiksbankenController.Instance.ExchangeRates(new[] { "SEK", "EUR", "JPY", "XXX" }, sunday);

            Assert.Equal(new[] { "EUR 11.2 1", "JPY 7.05 100" },
                items.Select(i => i.CurrencyCode + " " + i.ExchangeRate.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + i.Unit));
        }

        [Fact]
        public void CommandLineStartsUpdateForTheGivenCompany()
        {
            // The first element is the program path. The folder path contains a space but arrives
            // as one element and is kept whole.
            var command = ApplicationCommandLines.Parse(new[] { "/opt/valderix.exe", "/update", "/vismapath", "/home/anna/Företag 1", "/nogui", "/shutdown" });
            Assert.Equal(ApplicationCommandLines.ActionType.UpdateCurrencies, command.Action);
            Assert.Equal("/home/anna/Företag 1", command.VismaPath);
            Assert.True(command.DisableGui);
            Assert.True(command.Shutdown);

            // Without /update the action stays Unknown, but the other options are still read.
            command = ApplicationCommandLines.Parse(new[] { "/id", "17", "/register", "ORDER", "/vismapath", @"C:\Företag" });
            Assert.Equal(ApplicationCommandLines.ActionType.Unknown, command.Action);
            Assert.Equal("17", command.DocumentNumber);
            Assert.Equal("ORDER", command.Register);
            Assert.Equal(@"C:\Företag", command.VismaPath);
            Assert.False(command.DisableGui);
        }
    }
}
