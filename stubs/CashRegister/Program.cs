// Stand-in for the Ixledex cash register (a device, not to be had here). It plays the register's
// side of the offline protocol (Ixledex.CashRegister.Offline) over TCP on 127.0.0.1 or over a
// serial device path. What it holds is kept in an XML state file: a new state file starts as a copy
// of start.xml beside this program; an upload replaces what it holds and is saved, a download
// returns what it holds. Its NAV journal files (one a day) ship in Journal/ beside it. With --refuse it refuses every session, as a register without a licence
// for this program does.
//
//   dotnet run --project stubs/CashRegister -- --port 5000 [--state state.xml] [--refuse]
//   dotnet run --project stubs/CashRegister -- --serial /dev/pts/3 [--state state.xml]
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Xml.Serialization;
using Ixledex.CashRegister.Messages;
using Ixledex.CashRegister.Offline;

namespace CashRegister
{
    public class RegisterState
    {
        public List<Vat> Vats { get; set; } = new List<Vat>();
        public List<Plu> Plus { get; set; } = new List<Plu>();
        public List<Collector> Collectors { get; set; } = new List<Collector>();
        public List<User> Users { get; set; } = new List<User>();
        public List<Voucher> Vouchers { get; set; } = new List<Voucher>();
        public List<FooterSimpleText> Footers { get; set; } = new List<FooterSimpleText>();
        public List<Receipt> Receipts { get; set; } = new List<Receipt>();
    }

    public static class Program
    {
        private static readonly XmlSerializer StateSerializer = new XmlSerializer(typeof(RegisterState));
        private static RegisterState state;
        private static string statePath;
        private static bool refuse;

        public static void Main(string[] args)
        {
            string Option(string name) => args.SkipWhile(a => a != name).Skip(1).FirstOrDefault();
            refuse = args.Contains("--refuse");
            statePath = Path.GetFullPath(Option("--state") ?? "state.xml");
            if (!File.Exists(statePath))
                File.Copy(Path.Combine(AppContext.BaseDirectory, "start.xml"), statePath);
            using (var reader = File.OpenRead(statePath))
                state = (RegisterState)StateSerializer.Deserialize(reader);

            var serial = Option("--serial");
            if (serial != null)
            {
                using var port = new SerialPort(serial);
                port.Open();
                Console.WriteLine("serial " + serial);
                Serve(port.BaseStream);
                return;
            }

            var listener = new TcpListener(IPAddress.Loopback, int.Parse(Option("--port") ?? "5000"));
            listener.Start();
            Console.WriteLine("tcp " + ((IPEndPoint)listener.LocalEndpoint).Port);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                Task.Run(() =>
                {
                    using (client)
                        Serve(client.GetStream());
                });
            }
        }

        private static void Serve(Stream stream)
        {
            var session = false;
            try
            {
                XElement request;
                while ((request = MessageFrame.Read(stream)) != null)
                {
                    XElement reply;
                    lock (StateSerializer)
                        reply = Answer(request, ref session);
                    MessageFrame.Write(stream, reply);
                }
            }
            catch (IOException)
            {
                // the program dropped the link
            }
        }

        private static XElement Answer(XElement request, ref bool session)
        {
            var name = request.Name.LocalName;
            if (name == "session")
            {
                session = !refuse;
                return new XElement(session ? "ok" : "refused");
            }

            if (!session)
                return Error(OfflineExceptionType.InvalidMessageException);

            switch (name)
            {
                case "getVATS": return ToXml(state.Vats);
                case "getPLUS": return ToXml(state.Plus);
                case "getCOLLECTORS": return ToXml(state.Collectors);
                case "getUSERS": return ToXml(state.Users);
                case "getVOUCHERS": return ToXml(state.Vouchers);
                case "getFOOTERS": return ToXml(state.Footers);
                case "getRECEIPTS":
                    var date = (DateTime)request.Attribute("date");
                    return ToXml(state.Receipts.Where(r => r.Date.Date == date.Date).ToList());
                case "getJOURNALS":
                    var from = (DateTime)request.Attribute("from");
                    var to = (DateTime)request.Attribute("to");
                    return new XElement("journals", Directory.GetFiles(JournalFolder, "*.xml").Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal)
                        .Where(f => JournalDate(f) >= from.Date && JournalDate(f) <= to.Date).Select(f => new XElement("file", new XAttribute("name", f))));
                case "getJOURNAL":
                    return new XElement("journal", File.ReadAllText(Path.Combine(JournalFolder, Path.GetFileName((string)request.Attribute("name")))));
                case "setPLUS":
                    var plus = FromXml<Plu>(request);
                    state.Plus = (bool)request.Attribute("deleteAll") ? plus : state.Plus.Where(p => plus.All(u => u.Code != p.Code)).Concat(plus).ToList();
                    return Saved();
                case "setCOLLECTORS":
                    state.Collectors = FromXml<Collector>(request);
                    return Saved();
                case "setUSERS":
                    state.Users = FromXml<User>(request);
                    return Saved();
                case "setVOUCHERS":
                    state.Vouchers = FromXml<Voucher>(request);
                    return Saved();
                case "setFOOTERS":
                    state.Footers = FromXml<FooterSimpleText>(request);
                    return Saved();
                default:
                    return Error(OfflineExceptionType.InvalidMessageException);
            }
        }

        private static string JournalFolder => Path.Combine(AppContext.BaseDirectory, "Journal");

        /// <summary>
        /// A journal file is named by the register's APN and its day: A12345678_20261102.xml.
        /// </summary>
        private static DateTime JournalDate(string fileName) =>
            DateTime.ParseExact(Path.GetFileNameWithoutExtension(fileName).Split('_').Last(), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);

        private static XElement Error(OfflineExceptionType type) => new XElement("error", new XAttribute("type", type));

        private static XElement ToXml<T>(List<T> list)
        {
            var document = new XDocument();
            using (var writer = document.CreateWriter())
                new XmlSerializer(typeof(List<T>)).Serialize(writer, list);
            return document.Root;
        }

        private static List<T> FromXml<T>(XElement request)
        {
            return (List<T>)new XmlSerializer(typeof(List<T>)).Deserialize(request.Elements().Single().CreateReader());
        }

        private static XElement Saved()
        {
            using (var writer = File.Create(statePath))
                StateSerializer.Serialize(writer, state);
            return new XElement("ok");
        }
    }
}
