using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

namespace valderix.Riksbanken
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://swea.riksbank.se/xsd")]
    public enum AggregateMethodType
    {
        D,
        
        W,
        
        M,
        
        Q,
        
        Y,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://swea.riksbank.se/xsd")]
    public enum LanguageType
    {
        en,
        
        sv,
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace="http://swea.riksbank.se/ws", ConfigurationName="Riksbanken.SweaWebServicePortType")]
    public interface SweaWebServicePortType
    {
        [OperationContract(Action="urn:getInterestAndExchangeNames", ReplyAction="urn:getInterestAndExchangeNamesResponse")]
        [FaultContract(typeof(ServiceException), Action="urn:getInterestAndExchangeNamesServiceException", Name="ServiceException", Namespace="http://swea.riksbank.se/xsd")]
        [ServiceKnownType(typeof(SearchRequestParameters))]
        [ServiceKnownType(typeof(CalendarDay))]
        [ServiceKnownType(typeof(Series))]
        [ServiceKnownType(typeof(CrossResult))]
        [ServiceKnownType(typeof(Result))]
        [ServiceKnownType(typeof(Group))]
        [ServiceKnownType(typeof(CrossRequestParameters))]
        [ServiceKnownType(typeof(Exception))]
        [XmlSerializerFormat(SupportFaults=true)]
        getInterestAndExchangeNamesResponse getInterestAndExchangeNames(getInterestAndExchangeNamesRequest request);
        
        [OperationContract(Action="urn:getMonthlyAverageExchangeRates", ReplyAction="urn:getMonthlyAverageExchangeRatesResponse")]
        [FaultContract(typeof(ServiceException), Action="urn:getMonthlyAverageExchangeRatesServiceException", Name="ServiceException", Namespace="http://swea.riksbank.se/xsd")]
        [ServiceKnownType(typeof(SearchRequestParameters))]
        [ServiceKnownType(typeof(CalendarDay))]
        [ServiceKnownType(typeof(Series))]
        [ServiceKnownType(typeof(CrossResult))]
        [ServiceKnownType(typeof(Result))]
        [ServiceKnownType(typeof(Group))]
        [ServiceKnownType(typeof(CrossRequestParameters))]
        [ServiceKnownType(typeof(Exception))]
        [XmlSerializerFormat(SupportFaults=true)]
        getMonthlyAverageExchangeRatesResponse getMonthlyAverageExchangeRates(getMonthlyAverageExchangeRatesRequest request);
        
        [OperationContract(Action="urn:getInterestAndExchangeGroupNames", ReplyAction="urn:getInterestAndExchangeGroupNamesResponse")]
        [FaultContract(typeof(ServiceException), Action="urn:getInterestAndExchangeGroupNamesServiceException", Name="ServiceException", Namespace="http://swea.riksbank.se/xsd")]
        [ServiceKnownType(typeof(SearchRequestParameters))]
        [ServiceKnownType(typeof(CalendarDay))]
        [ServiceKnownType(typeof(Series))]
        [ServiceKnownType(typeof(CrossResult))]
        [ServiceKnownType(typeof(Result))]
        [ServiceKnownType(typeof(Group))]
        [ServiceKnownType(typeof(CrossRequestParameters))]
        [ServiceKnownType(typeof(Exception))]
        [XmlSerializerFormat(SupportFaults=true)]
        getInterestAndExchangeGroupNamesResponse getInterestAndExchangeGroupNames(getInterestAndExchangeGroupNamesRequest request);
        
        [OperationContract(Action="urn:getCrossRates", ReplyAction="urn:getCrossRatesResponse")]
        [FaultContract(typeof(ServiceException), Action="urn:getCrossRatesServiceException", Name="ServiceException", Namespace="http://swea.riksbank.se/xsd")]
        [ServiceKnownType(typeof(SearchRequestParameters))]
        [ServiceKnownType(typeof(CalendarDay))]
        [ServiceKnownType(typeof(Series))]
        [ServiceKnownType(typeof(CrossResult))]
        [ServiceKnownType(typeof(Result))]
        [ServiceKnownType(typeof(Group))]
        [ServiceKnownType(typeof(CrossRequestParameters))]
        [ServiceKnownType(typeof(Exception))]
        [XmlSerializerFormat(SupportFaults=true)]
        getCrossRatesResponse getCrossRates(getCrossRatesRequest request);
        
        [OperationContract(Action="urn:getAllCrossNames", ReplyAction="urn:getAllCrossNamesResponse")]
        [FaultContract(typeof(ServiceException), Action="urn:getAllCrossNamesServiceException", Name="ServiceException", Namespace="http://swea.riksbank.se/xsd")]
        [ServiceKnownType(typeof(SearchRequestParameters))]
        [ServiceKnownType(typeof(CalendarDay))]
        [ServiceKnownType(typeof(Series))]
        [ServiceKnownType(typeof(CrossResult))]
        [ServiceKnownType(typeof(Result))]
        [ServiceKnownType(typeof(Group))]
        [ServiceKnownType(typeof(CrossRequestParameters))]
        [ServiceKnownType(typeof(Exception))]
        [XmlSerializerFormat(SupportFaults=true)]
        getAllCrossNamesResponse getAllCrossNames(getAllCrossNamesRequest request);
        
        [OperationContract(Action="urn:getCalendarDays", ReplyAction="urn:getCalendarDaysResponse")]
        [FaultContract(typeof(ServiceException), Action="urn:getCalendarDaysServiceException", Name="ServiceException", Namespace="http://swea.riksbank.se/xsd")]
        [ServiceKnownType(typeof(SearchRequestParameters))]
        [ServiceKnownType(typeof(CalendarDay))]
        [ServiceKnownType(typeof(Series))]
        [ServiceKnownType(typeof(CrossResult))]
        [ServiceKnownType(typeof(Result))]
        [ServiceKnownType(typeof(Group))]
        [ServiceKnownType(typeof(CrossRequestParameters))]
        [ServiceKnownType(typeof(Exception))]
        [XmlSerializerFormat(SupportFaults=true)]
        getCalendarDaysResponse getCalendarDays(getCalendarDaysRequest request);
        
        [OperationContract(Action="urn:getAnnualAverageExchangeRates", ReplyAction="urn:getAnnualAverageExchangeRatesResponse")]
        [FaultContract(typeof(ServiceException), Action="urn:getAnnualAverageExchangeRatesServiceException", Name="ServiceException", Namespace="http://swea.riksbank.se/xsd")]
        [ServiceKnownType(typeof(SearchRequestParameters))]
        [ServiceKnownType(typeof(CalendarDay))]
        [ServiceKnownType(typeof(Series))]
        [ServiceKnownType(typeof(CrossResult))]
        [ServiceKnownType(typeof(Result))]
        [ServiceKnownType(typeof(Group))]
        [ServiceKnownType(typeof(CrossRequestParameters))]
        [ServiceKnownType(typeof(Exception))]
        [XmlSerializerFormat(SupportFaults=true)]
        getAnnualAverageExchangeRatesResponse getAnnualAverageExchangeRates(getAnnualAverageExchangeRatesRequest request);
        
        [OperationContract(Action="urn:getInterestAndExchangeRates", ReplyAction="urn:getInterestAndExchangeRatesResponse")]
        [FaultContract(typeof(ServiceException), Action="urn:getInterestAndExchangeRatesServiceException", Name="ServiceException", Namespace="http://swea.riksbank.se/xsd")]
        [ServiceKnownType(typeof(SearchRequestParameters))]
        [ServiceKnownType(typeof(CalendarDay))]
        [ServiceKnownType(typeof(Series))]
        [ServiceKnownType(typeof(CrossResult))]
        [ServiceKnownType(typeof(Result))]
        [ServiceKnownType(typeof(Group))]
        [ServiceKnownType(typeof(CrossRequestParameters))]
        [ServiceKnownType(typeof(Exception))]
        [XmlSerializerFormat(SupportFaults=true)]
        getInterestAndExchangeRatesResponse getInterestAndExchangeRates(getInterestAndExchangeRatesRequest request);
        
        [OperationContract(Action="urn:getLatestInterestAndExchangeRates", ReplyAction="urn:getLatestInterestAndExchangeRatesResponse")]
        [FaultContract(typeof(ServiceException), Action="urn:getLatestInterestAndExchangeRatesServiceException", Name="ServiceException", Namespace="http://swea.riksbank.se/xsd")]
        [ServiceKnownType(typeof(SearchRequestParameters))]
        [ServiceKnownType(typeof(CalendarDay))]
        [ServiceKnownType(typeof(Series))]
        [ServiceKnownType(typeof(CrossResult))]
        [ServiceKnownType(typeof(Result))]
        [ServiceKnownType(typeof(Group))]
        [ServiceKnownType(typeof(CrossRequestParameters))]
        [ServiceKnownType(typeof(Exception))]
        [XmlSerializerFormat(SupportFaults=true)]
        getLatestInterestAndExchangeRatesResponse getLatestInterestAndExchangeRates(getLatestInterestAndExchangeRatesRequest request);
    }
}
