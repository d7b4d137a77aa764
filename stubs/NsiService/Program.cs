// Stand-in for the Rosminzdrav NSI SOAP service (the reference books service) that 003's
// RefBookLoader calls through ws.rosminzdrav.nsi.SOAPServPortTypeClient: a small SOAP service on
// 127.0.0.1 (appSettings "Address", or the first argument) answering the operations the loader
// calls, getVersionList and getRefbook, from the books it holds (the XML files of the folder of
// appSettings "Books": <refbook oid="..."><version number="..." createDate="..."><row column="value" .../></version></refbook>).
// The other operations of the contract are not served. It runs until it is stopped.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Xml.Linq;
using ws.rosminzdrav.nsi;

namespace NsiService
{
    // Mono's host answers a FaultException of an operation with its text only when exception details go with faults.
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class RefbookService : SOAPServPortType
    {
        readonly Dictionary<string, XElement> books = new Dictionary<string, XElement>();

        public RefbookService(string folder)
        {
            foreach (string file in Directory.GetFiles(folder, "*.xml"))
            {
                XElement book = XDocument.Load(file).Root;
                books[(string)book.Attribute("oid")] = book;
            }
        }

        XElement Book(string oid)
        {
            XElement book;
            if (oid == null || !books.TryGetValue(oid, out book))
                throw new FaultException("Справочник " + oid + " не найден");
            return book;
        }

        static Map Item(IEnumerable<XAttribute> cells)
        {
            return new Map { children = cells.Select(c => new Map { key = c.Name.LocalName, value = c.Value }).ToArray() };
        }

        /// <summary>One item per version of the book: its "version" and "createDate".</summary>
        public getVersionListResponse getVersionList(getVersionListRequest request)
        {
            return new getVersionListResponse(Book(request.refbookCode4).Elements("version")
                .Select(v => Item(new[] { new XAttribute("version", (string)v.Attribute("number")), new XAttribute("createDate", (string)v.Attribute("createDate") ?? "") })).ToArray());
        }

        /// <summary>One item per row of the version, its cells as key and value.</summary>
        public getRefbookResponse getRefbook(getRefbookRequest request)
        {
            XElement version = Book(request.refbookCode).Elements("version").FirstOrDefault(v => (string)v.Attribute("number") == request.version);
            if (version == null)
                throw new FaultException("Версия " + request.version + " справочника " + request.refbookCode + " не найдена");
            return new getRefbookResponse(version.Elements("row").Select(r => Item(r.Attributes())).ToArray());
        }

        public getServerTimeResponse getServerTime(getServerTimeRequest request) { throw new FaultException("Not served by the stand-in"); }
        public getRefbookListResponse getRefbookList(getRefbookListRequest request) { throw new FaultException("Not served by the stand-in"); }
        public getRefbookPartsResponse getRefbookParts(getRefbookPartsRequest request) { throw new FaultException("Not served by the stand-in"); }
        public getRefbookPartialResponse getRefbookPartial(getRefbookPartialRequest request) { throw new FaultException("Not served by the stand-in"); }
        public getRefbookUpdateResponse getRefbookUpdate(getRefbookUpdateRequest request) { throw new FaultException("Not served by the stand-in"); }
        public getRefbookStructureResponse getRefbookStructure(getRefbookStructureRequest request) { throw new FaultException("Not served by the stand-in"); }
        public getRecordHistoryResponse getRecordHistory(getRecordHistoryRequest request) { throw new FaultException("Not served by the stand-in"); }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            var address = new Uri(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Address"]);
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["Books"]);
            using (var host = new ServiceHost(new RefbookService(folder), address))
            {
                host.AddServiceEndpoint(typeof(SOAPServPortType), new BasicHttpBinding(), "");
                host.Open();
                Console.WriteLine("NSI service listening on " + address);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
