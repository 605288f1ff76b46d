/*
 * Message contracts for the one call to Riksbanken's SOAP service. The request wraps a single
 * searchRequestParameters element in getInterestAndExchangeRates, and the response unwraps the
 * return element of getInterestAndExchangeRatesResponse into a Result. Each of the other contracts
 * has no members.
 */
using System.ServiceModel;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace valderix.Riksbanken
{
    /// <summary>
    /// IsWrapped puts the body member inside a getInterestAndExchangeRates element in the
    /// Riksbanken namespace.
    /// </summary>
    [MessageContract(WrapperName = "getInterestAndExchangeRates", WrapperNamespace = "http://swea.riksbank.se/xsd", IsWrapped = true)]
    public class getInterestAndExchangeRatesRequest
    {
        /// <summary>
        /// The unqualified form puts the child element in no namespace, so it reads as
        /// searchRequestParameters on its own, which is the name the rates server looks up.
        /// </summary>
        [MessageBodyMember(Namespace = "http://swea.riksbank.se/xsd", Order = 0)]
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public SearchRequestParameters searchRequestParameters;
    }

    [MessageContract(WrapperName = "getInterestAndExchangeRatesResponse", WrapperNamespace = "http://swea.riksbank.se/xsd", IsWrapped = true)]
    public class getInterestAndExchangeRatesResponse
    {
        [MessageBodyMember(Namespace = "http://swea.riksbank.se/xsd", Order = 0)]
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public Result @return;
    }

    // The messages of the operations that this program does not call.
    [MessageContract] public class getInterestAndExchangeNamesRequest { }
    [MessageContract] public class getInterestAndExchangeNamesResponse { }
    [MessageContract] public class getMonthlyAverageExchangeRatesRequest { }
    [MessageContract] public class getMonthlyAverageExchangeRatesResponse { }
    [MessageContract] public class getInterestAndExchangeGroupNamesRequest { }
    [MessageContract] public class getInterestAndExchangeGroupNamesResponse { }
    [MessageContract] public class getCrossRatesRequest { }
    [MessageContract] public class getCrossRatesResponse { }
    [MessageContract] public class getAllCrossNamesRequest { }
    [MessageContract] public class getAllCrossNamesResponse { }
    [MessageContract] public class getCalendarDaysRequest { }
    [MessageContract] public class getCalendarDaysResponse { }
    [MessageContract] public class getAnnualAverageExchangeRatesRequest { }
    [MessageContract] public class getAnnualAverageExchangeRatesResponse { }
    [MessageContract] public class getLatestInterestAndExchangeRatesRequest { }
    [MessageContract] public class getLatestInterestAndExchangeRatesResponse { }
}
