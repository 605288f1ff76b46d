/*
 * Fetches exchange rates from Riksbanken and writes them into the company's currency register
 * through the Adk library. UpdateCurrencies gets the currency codes from AvailibleCurrencies, asks
 * RiksbankenController for their rates on the given date, and passes each returned item to
 * UpdateCurrency. AvailibleCurrencies and UpdateCurrency each open and close their own Adk
 * connection to ApplicationCommandLines.Current.VismaPath, bracketed by OpenAdmin and CloseAdmin,
 * so every currency write is a separate connect and disconnect. Init fills the static menu list
 * that SetupController installs or removes.
 */
using DPAB.Adk;
using DPAB.Logging;
using valderix.Helpers;
using valderix.Models;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace valderix.Controllers
{
    public class ApplicationController
    {
        /// <summary>
        /// Returns the same list instance as the backing field, so whatever Init adds is what
        /// SetupController installs and uninstalls.
        /// </summary>
        public static List<DPABCommonClasses.Models.AdkMenuItem> AdkMenuItems => menuitems;
        private static List<DPABCommonClasses.Models.AdkMenuItem> menuitems = new List<DPABCommonClasses.Models.AdkMenuItem>();

        /// <summary>
        /// Appends on every call, so calling it twice yields two identical menu items and Setup
        /// would register both.
        /// </summary>
        internal static void Init()
        {
            AdkMenuItems.Add(DPABCommonClasses.Models.AdkMenuItem.Create("se.dpab.simpleva", string.Empty, Application.ExecutablePath, "", "Uppdatera valutakurser från Riksbanken", "", 1));
        }

        /// <summary>
        /// The completion message in finally is logged even when the update fails and the exception
        /// is rethrown.
        /// </summary>
        static public void UpdateCurrencies(System.DateTime dt)
        {
            try
            {
                LogController.Instance.NewMessage("Uppdaterar valutor");

                var exchangeRates = RiksbankenController.Instance.ExchangeRates(AvailibleCurrencies(), dt);
                // When Riksbanken returns no rates, nothing is written to the register.
                if (exchangeRates.Any())
                {
                    exchangeRates.ForEach(i => UpdateCurrency(i));
                }

            }
            catch (System.Exception ex)
            {
                LogController.Instance.ItemError("Ett fel uppstod: " + ex.Message, ex);
                throw;
            }
            finally
            {
                LogController.Instance.NewMessage("Klar.");
            }
        }

        /// <summary>
        /// Collects every currency code in the register in code order: AdkNavFirst positions on the
        /// first record, then AdkNavNext(1) steps forward until it returns false.
        /// </summary>
        static public string[] AvailibleCurrencies()
        {
            try
            {
                var currencies = new List<string>();
                var adk = new DPAB.Adk.AdkUtils(null);
                try
                {
                    LogController.Instance.OpenAdmin();
                    adk.ConnectAdk("", ApplicationCommandLines.Current.VismaPath, "", "");

                    using (var valHelper = new DPAB.Adk.Models.Currency())
                    {
                        valHelper.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.BY_CODE;
                        if (valHelper.AdkNavFirst())
                        {
                            currencies.Add(valHelper.Code);
                        }
                        while (valHelper.AdkNavNext(1))
                        {
                            currencies.Add(valHelper.Code);
                        }
                    }
                    // The finally below still runs CloseAdmin and DisconnectAdk before the array
                    // reaches the caller.
                    return currencies.ToArray();
                }
                finally
                {
                    LogController.Instance.CloseAdmin();
                    adk.DisconnectAdk();
                }
            }
            catch (System.Exception ex)
            {
                LogController.Instance.ItemError(ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Looks the currency up by code; a code missing from the register is skipped without any
        /// log entry.
        /// </summary>
        public static void UpdateCurrency(ExchangeRateItem exchangeRateItem)
        {
            using (var adk = new DPAB.Adk.AdkUtils(null))
            {
                try
                {
                    LogController.Instance.OpenAdmin();
                    adk.ConnectAdk("", ApplicationCommandLines.Current.VismaPath, "", "");

                    using (var valHelper = new DPAB.Adk.Models.Currency())
                    {
                        if (valHelper.AdkNavFind(exchangeRateItem.CurrencyCode))
                        {
                            try
                            {
                                // Converts the quoted rate per Unit foreign units into the rate
                                // per the company's own unit. Example: 1050.25 per 100 units with
                                // company unit 1 gives 10.5025, and 6.80 per 100 JPY with company
                                // unit 100 gives 6.80.
                                valHelper.Buy = System.Math.Round((exchangeRateItem.ExchangeRate / exchangeRateItem.Unit) * valHelper.Unit, 4);
                                // Sell is given exactly the same value as Buy.
                                valHelper.Sell = System.Math.Round((exchangeRateItem.ExchangeRate / exchangeRateItem.Unit) * valHelper.Unit, 4);
                                valHelper.UpdateRecord();
                            }
                            catch (System.Exception ex)
                            {
                                // The wrapped message names the currency code; it is caught by the
                                // outer handler rather than reaching the caller.
                                throw new System.Exception(string.Format("Fel när valuta {0} skulle uppdateras: {1}", valHelper.Code, ex.Message));
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Logged but not rethrown, so UpdateCurrencies carries on with the next
                    // currency after a failure.
                    LogController.Instance.ItemError(ex.Message, ex);
                }
                finally
                {
                    LogController.Instance.CloseAdmin();
                    adk.DisconnectAdk();
                }
            }
        }
    }
}
