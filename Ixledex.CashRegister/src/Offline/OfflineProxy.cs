/*
 * Runs the request and reply protocol of an open register session over one shared stream. Each
 * public call builds an XML request, and Exchange frames it through MessageFrame, waits for the
 * reply, logs both, and turns timeouts, link errors, a closed link and error replies into
 * OfflineException. List getters deserialize the reply with XmlSerializer; list setters embed the
 * serialized list in the request and expect an ok reply.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;
using System.Xml.Serialization;
using Ixledex.CashRegister.Messages;
using Ixledex.CashRegisterComm;

namespace Ixledex.CashRegister.Offline
{
    /// <summary>
    /// Sends one request at a time and waits for its reply; lists travel as XmlSerializer XML.
    /// </summary>
    internal class OfflineProxy : IOfflineProxy
    {
        /// <summary>
        /// Ten seconds; the constructor applies it through the TimeOut setter, so the stream gets
        /// it too.
        /// </summary>
        private const int DefaultTimeOut = 10000;
        private readonly IComm comm;
        /// <summary>
        /// Used by every exchange; Close shuts the transport through comm rather than disposing
        /// this stream.
        /// </summary>
        private readonly Stream stream;
        /// <summary>
        /// callBack and logger may be null; each use goes through ?..
        /// </summary>
        private readonly IOfflineProxyCallBack callBack;
        private readonly ILogger logger;
        private int timeOut;

        public OfflineProxy(IComm comm, Stream stream, IOfflineProxyCallBack callBack, ILogger logger)
        {
            this.comm = comm;
            this.stream = stream;
            this.callBack = callBack;
            this.logger = logger;
            TimeOut = DefaultTimeOut;
        }

        public int TimeOut
        {
            get { return timeOut; }
            set
            {
                // 0 is stored as is but becomes Timeout.Infinite on the stream, e.g. 5000 gives a
                // five-second read limit; streams without CanTimeout keep their own setting, and
                // writes are not limited.
                timeOut = value;
                if (stream.CanTimeout)
                    stream.ReadTimeout = value == 0 ? Timeout.Infinite : value;
            }
        }

        public IList<Vat> GetVats() => GetList<Vat>("getVATS");
        public IList<Plu> GetPlus() => GetList<Plu>("getPLUS");
        /// <summary>
        /// The bool becomes a lowercase true or false attribute through XmlConvert.
        /// </summary>
        public void SetPlus(IList<Plu> plus, bool deleteAll) => SetList("setPLUS", plus, new XAttribute("deleteAll", deleteAll));
        public IList<Collector> GetCollectors() => GetList<Collector>("getCOLLECTORS");
        public void SetCollectors(IList<Collector> collectors) => SetList("setCOLLECTORS", collectors);
        public IList<User> GetUsers() => GetList<User>("getUSERS");
        public void SetUsers(IList<User> users) => SetList("setUSERS", users);
        public IList<Voucher> GetVouchers() => GetList<Voucher>("getVOUCHERS");
        public void SetVouchers(IList<Voucher> vouchers) => SetList("setVOUCHERS", vouchers);
        public IList<FooterSimpleText> GetFooter() => GetList<FooterSimpleText>("getFOOTERS");
        public void SetFooter(IList<FooterSimpleText> footer) => SetList("setFOOTERS", footer);
        /// <summary>
        /// Only the day part of date is sent.
        /// </summary>
        public IList<Receipt> GetReceipts(DateTime date) => GetList<Receipt>("getRECEIPTS", new XAttribute("date", date.Date));

        /// <summary>
        /// Works in two steps: one request lists the file names, then one getJOURNAL per name, with
        /// each reply's text as the file content. Progress follows each file, e.g. three files give
        /// (3, 1), (3, 2), (3, 3). A failed exchange throws, and the files already fetched are not
        /// returned.
        /// </summary>
        public IList<JournalFile> GetJournals(DateTime from, DateTime to)
        {
            var names = Exchange(new XElement("getJOURNALS", new XAttribute("from", from.Date), new XAttribute("to", to.Date)))
                .Elements("file").Select(f => (string)f.Attribute("name")).ToList();
            var files = new List<JournalFile>();
            foreach (var name in names)
            {
                files.Add(new JournalFile { Name = name, Content = Exchange(new XElement("getJOURNAL", new XAttribute("name", name))).Value });
                callBack?.DownloadLogProgress(names.Count, files.Count);
            }

            return files;
        }

        /// <summary>
        /// By default XmlSerializer expects a List&lt;T&gt; root named ArrayOf plus the type name,
        /// e.g. ArrayOfVat; any other shape throws InvalidOperationException, reported as
        /// InvalidMessageException. Error replies never reach this point, because Exchange has
        /// already thrown.
        /// </summary>
        private IList<T> GetList<T>(string request, params XAttribute[] attributes)
        {
            var reply = Exchange(new XElement(request, attributes));
            try
            {
                return (List<T>)new XmlSerializer(typeof(List<T>)).Deserialize(reply.CreateReader());
            }
            catch (InvalidOperationException e)
            {
                throw new OfflineException(OfflineExceptionType.InvalidMessageException, e);
            }
        }

        private void SetList<T>(string request, IList<T> list, params XAttribute[] attributes)
        {
            // Serializing into an XDocument gives an element that nests directly inside the
            // request; ToList copies the items into the List<T> the serializer was built for.
            var content = new XDocument();
            using (var writer = content.CreateWriter())
                new XmlSerializer(typeof(List<T>)).Serialize(writer, list.ToList());
            // Any reply other than ok, apart from error replies that Exchange has already thrown,
            // counts as an invalid message.
            if (Exchange(new XElement(request, attributes, content.Root)).Name != "ok")
                throw new OfflineException(OfflineExceptionType.InvalidMessageException);
        }

        /// <summary>
        /// The only code that talks to the stream; Setup also uses it for the session handshake.
        /// </summary>
        internal XElement Exchange(XElement request)
        {
            XElement reply;
            try
            {
                logger?.Log("Küldve: " + request.ToString(SaveOptions.DisableFormatting));
                MessageFrame.Write(stream, request);
                // Serial ports signal a read timeout with TimeoutException, sockets with an
                // IOException wrapping SocketError.TimedOut. The filters below are tried in order,
                // so the timeout clause must stay ahead of the general IOException clause.
                reply = MessageFrame.Read(stream);
            }
            catch (Exception e) when (e is TimeoutException || e is IOException && e.InnerException is SocketException { SocketErrorCode: SocketError.TimedOut })
            {
                throw new OfflineException(OfflineExceptionType.TimeOutException, e);
            }
            catch (Exception e) when (e is IOException || e is System.Xml.XmlException)
            {
                throw new OfflineException(OfflineExceptionType.CommunicationException, e);
            }

            // Null means the stream ended: the callback gets OnClosed before the caller gets
            // ConnectionClosedException.
            if (reply == null)
            {
                logger?.Log("A kapcsolat megszakadt");
                callBack?.OnClosed(new ClosedEventArgs());
                throw new OfflineException(OfflineExceptionType.ConnectionClosedException);
            }

            logger?.Log("Fogadva: " + reply.ToString(SaveOptions.DisableFormatting));
            if (reply.Name == "error")
            {
                // The register names the failure in the type attribute, e.g.
                // type="TimeOutException" is thrown as that type; a missing or unknown name
                // becomes InvalidMessageException.
                throw new OfflineException(Enum.TryParse((string)reply.Attribute("type"), out OfflineExceptionType type) ? type : OfflineExceptionType.InvalidMessageException);
            }

            return reply;
        }

        public void Close()
        {
            // Closing comm shuts the transport behind the stream; OfflineProxyHandler.Stop calls
            // this.
            comm.Close();
        }
    }
}
