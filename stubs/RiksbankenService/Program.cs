// Stand-in for Riksbanken's SOAP web service (SweaWebService), which can't be reached here: a
// small HTTP server on 127.0.0.1 that answers getInterestAndExchangeRates, the one operation the
// program calls, from a rates file of its own. The file has one listing a line,
//   seriesid;unit;date;value     e.g. SEKEURPMI;1.0E0;2026-12-11;11.0125
// and the answer holds the listings of the series and the dates asked for.
// Usage: RiksbankenService.exe <port> <rates file>
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace RiksbankenService
{
    public class Server : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Swea = "http://swea.riksbank.se/xsd";

        private readonly HttpListener listener = new HttpListener();
        private readonly string ratesFile;

        public Server(int port, string ratesFile)
        {
            this.ratesFile = ratesFile;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            using (new Server(int.Parse(args[0]), args[1]))
            {
                Console.WriteLine("Riksbanken stand-in on http://127.0.0.1:" + args[0] + "/");
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Listen()
        {
            try
            {
                while (true)
                {
                    Answer(listener.GetContext());
                }
            }
            catch (Exception) when (!listener.IsListening)
            {
                // Closed by Dispose.
            }
        }

        private void Answer(HttpListenerContext context)
        {
            XElement body;
            int status = 200;
            try
            {
                var request = XDocument.Load(context.Request.InputStream);
                var operation = request.Root.Element(Soap + "Body").Elements().First();
                if (operation.Name != Swea + "getInterestAndExchangeRates")
                    throw new NotSupportedException("Operationen stöds inte: " + operation.Name.LocalName);
                body = new XElement(Swea + "getInterestAndExchangeRatesResponse",
                    new XElement("return", Groups(operation.Element("searchRequestParameters"))));
            }
            catch (Exception ex)
            {
                status = 500;
                body = new XElement(Soap + "Fault", new XElement("faultcode", "soapenv:Server"), new XElement("faultstring", ex.Message));
            }

            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soapenv", Soap), new XElement(Soap + "Body", body));
            var bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// This stub reads only datefrom, dateto and the group and series pairs from the request.
        /// It ignores the other search parameters, such as aggregateMethod, so it always answers
        /// with the day listings in its file. The real service aggregates by that method. The stub
        /// also leaves out groupname and seriesname, which the real answer fills in.
        /// </summary>
        private object[] Groups(XElement parameters)
        {
            var from = DateTime.Parse(parameters.Element("datefrom").Value, CultureInfo.InvariantCulture);
            var to = DateTime.Parse(parameters.Element("dateto").Value, CultureInfo.InvariantCulture);
            var listings = File.ReadAllLines(ratesFile).Select(l => l.Split(';')).Where(f => f.Length == 4)
                .Select(f => new { Series = f[0], Unit = f[1], Date = DateTime.Parse(f[2], CultureInfo.InvariantCulture), Value = f[3] })
                .Where(l => l.Date >= from && l.Date <= to)
                .ToList();

            return parameters.Elements("searchGroupSeries")
                .Select(s => new { Group = s.Element("groupid").Value, Series = s.Element("seriesid").Value })
                .GroupBy(s => s.Group)
                .Select(g => new XElement("groups",
                    new XElement("groupid", g.Key),
                    g.Select(s => listings.Where(l => l.Series == s.Series).OrderBy(l => l.Date).ToList())
                        .Where(rows => rows.Count > 0)
                        .Select(rows => new XElement("series",
                            new XElement("seriesid", rows[0].Series),
                            new XElement("unit", rows[0].Unit),
                            rows.Select(r => new XElement("resultrows",
                                new XElement("date", r.Date.ToString("yyyy-MM-dd")),
                                new XElement("value", r.Value)))))))
                .Where(g => g.Elements("series").Any())
                .ToArray();
        }
    }
}
