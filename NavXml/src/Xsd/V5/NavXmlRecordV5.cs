/*
 * Common base for V5 record wrappers. The protected constructor reads the date, RSR and HSH fields
 * from a generated row object by reflection, flags test rows and takes the APN from the file.
 * Subclasses then parse their own fields and may read the ZQQ block, either as a typed Zqq tree or
 * as a dynamic object to find the nonTaxReceiptNumber.
 */
using System;
using System.Dynamic;
using System.Linq;
using System.Xml.Linq;
using NavXml.Interface;
using NavXml.Xsd.Generated.V5;

namespace NavXml.Xsd.V5
{
    public abstract class NavXmlRecordV5 : INavXmlRecord
    {
        protected NavXmlRecordV5()
        {
        }

        /// <summary>
        /// The row must expose public string fields named DTS (OLD for TUD rows), RSR and HSH; if
        /// one is missing, GetField returns null and the read throws.
        /// </summary>
        protected NavXmlRecordV5(object xmlRow, ItemsChoiceType6 elementType, NavXmlFile xmlFile)
        {
            // Set creation date either by DTS or OLD
            var dateName = "DTS";
            if (elementType == ItemsChoiceType6.TUD)
            {
                dateName = "OLD";
            }

            var date = NavXmlRecordExtensions.DecodeDate((string)xmlRow.GetType().GetField(dateName).GetValue(xmlRow));

            // Test rows are recognised by a choice name ending in "T"; EVT ends in T too but is
            // not a test record.
            IsTestMode    = elementType.ToString().EndsWith("T") && elementType != ItemsChoiceType6.EVT;
            CreationDate  = date;

            // LON rows supply the APN themselves in NavLonV5, so only other types copy the value a
            // LON record already left on the file.
            if (elementType != ItemsChoiceType6.LON)
            {
                Apn = xmlFile.Apn;
            }

            FillRsr(xmlRow);

            Hsh = (string)xmlRow.GetType().GetField("HSH").GetValue(xmlRow);
        }

        protected void FillRsr(object xmlRow)
        {
            // A null RSR string converts to 0; non-numeric text throws FormatException.
            Rsr = Convert.ToInt32((string)xmlRow.GetType().GetField("RSR").GetValue(xmlRow));
        }

        protected void ParseZqq(RekFej rekFej)
        {
            // When the row yields no ZQQ document, Zqq keeps its previous value, which is null by
            // default.
            var xElements = rekFej.GetZqqXDoc();
            if (xElements != null)
            {
                Zqq = new Zqq(xElements);
            }
        }

        public Zqq Zqq { get; set; }

        /// <summary>
        /// Joins the ZQQ string fragments into one XML text, parses it and maps the root element
        /// into an ExpandoObject; returns null when the field is null.
        /// </summary>
        internal static object? GetZqq(RekFej row)
        {
            string[] zqqArray = (string[])row.GetType().GetField("ZQQ").GetValue(row);

            if (zqqArray == null)
            {
                return null;
            }

            XDocument xDoc = XDocument.Parse(String.Join("", zqqArray));
            ExpandoObject expando = new ExpandoObject();
            XmlToDynamic.Parse(expando, xDoc.Elements().First());

            return expando;
        }

        protected void FillNonTaxReceiptNumber(RekFej rekFej)
        {
            // Walks the ZQQ, Z16 and nonTaxReceiptNumber levels of the dynamic tree and only then
            // overwrites Id; if a level is missing, Id is left unchanged.
            var zqq = (ExpandoObject)GetZqq(rekFej);

            if (zqq != null)
            {
                var zqqSet = (ExpandoObject)zqq.AsDictionary()["ZQQ"];
                if (zqqSet.AsDictionary().ContainsKey("Z16"))
                {
                    var z16Set = (ExpandoObject)zqqSet.AsDictionary()["Z16"];
                    if (z16Set.AsDictionary().ContainsKey("nonTaxReceiptNumber"))
                    {
                        var nonTaxReceiptNumber = z16Set.AsDictionary()["nonTaxReceiptNumber"];
                        Id = nonTaxReceiptNumber.ToString();
                    }
                }
            }
        }

        public string Apn { get; set; }
        public string ContainerFileName { get; set; }
        public string XmlContent { get; set; }
        public int Rsr { get; set; }
        public string XsdSchemaVersion { get; set; }
        public bool IsTestMode { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime FinalizedDate { get; set; }
        public bool IsCancelled { get; set; }
        public string Id { get; set; }
        public NavXmlRecordType Type { get; set; }
        public string Hsh { get; set; }

        /// <summary>
        /// Copies only these six header values; Type, Hsh, Zqq, XmlContent and the other properties
        /// keep the target's own values.
        /// </summary>
        protected void Copy(NavXmlRecordV5 sourceRecordV5)
        {
            Apn            = sourceRecordV5.Apn;
            CreationDate   = sourceRecordV5.CreationDate;
            FinalizedDate  = sourceRecordV5.FinalizedDate;
            Id             = sourceRecordV5.Id;
            IsTestMode     = sourceRecordV5.IsTestMode;
            Rsr            = sourceRecordV5.Rsr;
        }
    }
}
