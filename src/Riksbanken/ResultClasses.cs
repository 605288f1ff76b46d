/*
 * XmlSerializer types for the rates call. SearchGroupSeries names one group and series pair to ask
 * for. An answer nests Result, then groups, then series, then dated rows. Each type sets Order on
 * every member, so the elements must arrive in that sequence. The empty types at the end carry no
 * members.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

namespace valderix.Riksbanken
{
    /// <summary>
    /// One group id and series id pair. Several pairs may share a group id.
    /// </summary>
    [XmlType(Namespace = "http://swea.riksbank.se/xsd")]
    public class SearchGroupSeries
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
        public string groupid { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
        public string seriesid { get; set; }
    }

    [XmlType(Namespace = "http://swea.riksbank.se/xsd")]
    public class Result
    {
        /// <summary>
        /// XmlElement on an array makes each group a repeated groups element directly under return,
        /// with no wrapping list element. The same holds for series and resultrows.
        /// </summary>
        [XmlElement("groups", Form = XmlSchemaForm.Unqualified, Order = 0)]
        public ResultGroup[] groups { get; set; }
    }

    [XmlType(Namespace = "http://swea.riksbank.se/xsd")]
    public class ResultGroup
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
        public string groupid { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
        public string groupname { get; set; }

        [XmlElement("series", Form = XmlSchemaForm.Unqualified, Order = 2)]
        public ResultSeries[] series { get; set; }
    }

    [XmlType(Namespace = "http://swea.riksbank.se/xsd")]
    public class ResultSeries
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
        public string seriesid { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
        public string seriesname { get; set; }

        /// <summary>
        /// How many units of the currency the values are for, e.g. 1.0E0 or 1.0E2.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
        public double unit { get; set; }

        [XmlElement("resultrows", Form = XmlSchemaForm.Unqualified, Order = 3)]
        public ResultRow[] resultrows { get; set; }
    }

    [XmlType(Namespace = "http://swea.riksbank.se/xsd")]
    public class ResultRow
    {
        /// <summary>
        /// DataType date reads and writes the element as an xs:date, such as 2026-12-11, with no
        /// time of day.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "date", Order = 0)]
        public System.DateTime date { get; set; }

        /// <summary>
        /// Null on a day without a listing.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified, IsNullable = true, Order = 1)]
        public double? value { get; set; }
    }

    // Types of the operations that this program does not call.
    [XmlType(Namespace = "http://swea.riksbank.se/xsd")]
    public class Group { }

    [XmlType(Namespace = "http://swea.riksbank.se/xsd")]
    public class Series { }

    [XmlType(Namespace = "http://swea.riksbank.se/xsd")]
    public class CalendarDay { }

    [XmlType(Namespace = "http://swea.riksbank.se/xsd")]
    public class CrossResult { }

    [XmlType(Namespace = "http://swea.riksbank.se/xsd")]
    public class CrossRequestParameters { }
}
