/*
 * Loads a NAV journal XML file into a list of record objects, all during construction. The root's
 * semaver attribute selects the version 6 or version 5 generated ROWS type, and the matching
 * static XmlSerializer turns the file into parallel Items and ItemsElementName arrays. Each row
 * and its element name go to CreateV6 or CreateV5, which pick a record class and hand it this file
 * object. Add then stamps the file name and schema version on the record and appends it. FileName
 * and ParseZqq are already set when the first record is built.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using NavXml.Interface;
using NavXml.Xsd.V5;
using NavXml.Xsd.V6;
using Gen5 = NavXml.Xsd.Generated.V5;
using Gen6 = NavXml.Xsd.Generated.V6;

namespace NavXml.Xsd
{
    /// <summary>
    /// Egy NAV napló XML fájl (gyökér: ROWS). A ROWS semaver attribútuma dönti el, hogy 5-ös vagy
    /// 6-os változatú; a sorokból fájlbeli sorrendben készülnek a rekordok.
    /// </summary>
    public class NavXmlFile
    {
        private static readonly XmlSerializer SerializerV5 = new XmlSerializer(typeof(Gen5.ROWS));
        private static readonly XmlSerializer SerializerV6 = new XmlSerializer(typeof(Gen6.ROWS));

        public NavXmlFile(string fileName, bool parseZqq = false)
        {
            FileName = fileName;
            ParseZqq = parseZqq;
            // Opening and deserializing happen here, so a missing file or XML that does not fit
            // the chosen schema throws out of the constructor and no NavXmlFile is produced.
            using var reader = XmlReader.Create(fileName);
            // Moves past the XML declaration, comments and whitespace onto the root element, so
            // GetAttribute reads the root's semaver and Deserialize starts at the root.
            reader.MoveToContent();
            XsdSchemaVersion = reader.GetAttribute("semaver");
            // Any version text starting with 6, such as "6.0", takes the V6 path; a missing
            // attribute or any other value, such as "5.1", falls back to V5.
            if (XsdSchemaVersion != null && XsdSchemaVersion.StartsWith("6"))
            {
                var rows = (Gen6.ROWS)SerializerV6.Deserialize(reader);
                // Items is null when the root has no rows, which gives zero iterations; index i
                // pairs each row object with its element name, since the choice mapping fills
                // ItemsElementName in step with Items.
                for (var i = 0; i < (rows.Items?.Length ?? 0); i++)
                    Add(CreateV6(rows.Items[i], rows.ItemsElementName[i]));
            }
            else
            {
                var rows = (Gen5.ROWS)SerializerV5.Deserialize(reader);
                for (var i = 0; i < (rows.Items?.Length ?? 0); i++)
                    Add(CreateV5(rows.Items[i], rows.ItemsElementName[i]));
            }
        }

        public string FileName { get; }
        public string XsdSchemaVersion { get; }

        /// <summary>
        /// A legutóbbi LON rekord APN-je; az utána következő rekordok ezt kapják.
        /// </summary>
        public string Apn { get; set; }

        /// <summary>
        /// A legutóbbi INF rekord firmware verziója.
        /// </summary>
        public string Dfw { get; set; }

        /// <summary>
        /// Igaz, ha a nyomtatott rekordok ZQQ mezője is feldolgozásra kerül.
        /// </summary>
        public bool ParseZqq { get; set; }

        public List<INavXmlRecord> Records { get; } = new List<INavXmlRecord>();

        private void Add(INavXmlRecord record)
        {
            // Null comes from the Create methods for element names that have no record class and
            // is skipped. Path.GetFileName keeps only the last path segment, so "logs/day.xml" is
            // stored as "day.xml". Records are appended in the order their rows appear in the
            // file.
            if (record == null)
                return;
            record.ContainerFileName = Path.GetFileName(FileName);
            record.XsdSchemaVersion = XsdSchemaVersion;
            Records.Add(record);
        }

        /// <summary>
        /// Saját rekordosztály nélküli sorból (EBN, KBN, PCN, UKN) nem készül rekord.
        /// </summary>
        private INavXmlRecord CreateV5(object row, Gen5.ItemsChoiceType6 type)
        {
            // The N and T element names of each pair map to the same class, and the record
            // receives the element name, which is all that tells the two apart here.
            switch (type)
            {
                case Gen5.ItemsChoiceType6.NYN: case Gen5.ItemsChoiceType6.NYT: return new NavNormalV5(row, type, this);
                case Gen5.ItemsChoiceType6.ESN: case Gen5.ItemsChoiceType6.EST: return new NavInvoiceV5(row, type, this);
                case Gen5.ItemsChoiceType6.SZN: case Gen5.ItemsChoiceType6.SZT: return new NavStornoV5(row, type, this);
                case Gen5.ItemsChoiceType6.VBN: case Gen5.ItemsChoiceType6.VBT: return new NavReturnedV5(row, type, this);
                case Gen5.ItemsChoiceType6.PBN: case Gen5.ItemsChoiceType6.PBT: return new NavCashInV5(row, type, this);
                case Gen5.ItemsChoiceType6.PKN: case Gen5.ItemsChoiceType6.PKT: return new NavCashOutV5(row, type, this);
                case Gen5.ItemsChoiceType6.PJN: case Gen5.ItemsChoiceType6.PJT: return new NavCashStatementV5(row, type, this);
                case Gen5.ItemsChoiceType6.NFN: case Gen5.ItemsChoiceType6.NFT: return new NavDayCloseV5(row, type, this);
                case Gen5.ItemsChoiceType6.EDN: case Gen5.ItemsChoiceType6.EDT:
                    // An ED row is first built as NavEdV5; when IsValidEdnDayOpen accepts it, a
                    // NavDayOpenV5 built from that record is returned instead, otherwise the
                    // NavEdV5 itself.
                    var ed = new NavEdV5(row, type, this);
                    return NavDayOpenV5.IsValidEdnDayOpen(ed) ? new NavDayOpenV5(ed) : ed;
                // Only this case casts the row before construction, so an EVT row whose object is
                // not a Gen5.EVT_tip throws InvalidCastException here.
                case Gen5.ItemsChoiceType6.EVT: return new NavEvtV5((Gen5.EVT_tip)row, type, this);
                case Gen5.ItemsChoiceType6.INF: return new NavInfV5(row, type, this);
                case Gen5.ItemsChoiceType6.LON: return new NavLonV5(row, type, this);
                case Gen5.ItemsChoiceType6.OPR: return new NavOprV5(row, type, this);
                case Gen5.ItemsChoiceType6.STA: return new NavStaV5(row, type, this);
                case Gen5.ItemsChoiceType6.TUD: return new NavTudV5(row, type, this);
                default: return null;
            }
        }

        private INavXmlRecord CreateV6(object row, Gen6.ItemsChoiceType7 type)
        {
            // Unlike CreateV5, cash movements share PMN/PMT and one class, day opening has its own
            // CON/COT rows, and ED rows always become NavEdV6; any unlisted element name gives
            // null.
            switch (type)
            {
                case Gen6.ItemsChoiceType7.NYN: case Gen6.ItemsChoiceType7.NYT: return new NavNormalV6(row, type, this);
                case Gen6.ItemsChoiceType7.ESN: case Gen6.ItemsChoiceType7.EST: return new NavInvoiceV6(row, type, this);
                case Gen6.ItemsChoiceType7.SZN: case Gen6.ItemsChoiceType7.SZT: return new NavStornoV6(row, type, this);
                case Gen6.ItemsChoiceType7.VBN: case Gen6.ItemsChoiceType7.VBT: return new NavReturnedV6(row, type, this);
                case Gen6.ItemsChoiceType7.PMN: case Gen6.ItemsChoiceType7.PMT: return new NavCashMovementV6(row, type, this);
                case Gen6.ItemsChoiceType7.PJN: case Gen6.ItemsChoiceType7.PJT: return new NavCashStatementV6(row, type, this);
                case Gen6.ItemsChoiceType7.CON: case Gen6.ItemsChoiceType7.COT: return new NavDayOpenV6(row, type, this);
                case Gen6.ItemsChoiceType7.NFN: case Gen6.ItemsChoiceType7.NFT: return new NavDayCloseV6(row, type, this);
                case Gen6.ItemsChoiceType7.EDN: case Gen6.ItemsChoiceType7.EDT: return new NavEdV6(row, type, this);
                case Gen6.ItemsChoiceType7.FSN: case Gen6.ItemsChoiceType7.FST: return new NavFsV6(row, type, this);
                case Gen6.ItemsChoiceType7.IVN: case Gen6.ItemsChoiceType7.IVT: return new NavIvV6(row, type, this);
                case Gen6.ItemsChoiceType7.EVT: return new NavEvtV6(row, type, this);
                case Gen6.ItemsChoiceType7.INF: return new NavInfV6(row, type, this);
                case Gen6.ItemsChoiceType7.LON: return new NavLonV6(row, type, this);
                case Gen6.ItemsChoiceType7.OPR: return new NavOprV6(row, type, this);
                case Gen6.ItemsChoiceType7.POS: return new NavPosV6(row, type, this);
                case Gen6.ItemsChoiceType7.STA: return new NavStaV6(row, type, this);
                case Gen6.ItemsChoiceType7.TUD: return new NavTudV6(row, type, this);
                default: return null;
            }
        }
    }
}
