using System;
using NavXml.Interface;
using NavXml.Xsd.Generated.V6;

namespace NavXml.Xsd.V6
{
    /// <summary>
    /// Base class for all V6 xml record types.
    /// </summary>
    public abstract class NavXmlRecordV6 : INavXmlRecord
    {
        /// <summary>
        /// Empty construtor.
        /// </summary>
        protected NavXmlRecordV6()
        {
        }

        protected NavXmlRecordV6(object xmlRow, ItemsChoiceType7 elementType, NavXmlFile xmlFile)
        {
            // TUD rows have no DTS field, so their creation date comes from OLD.
            string fieldName = "DTS";
            if (elementType == ItemsChoiceType7.TUD)
                fieldName = "OLD";
            // Reflection requires the row to expose the named property; a null value reaches
            // DecodeDate unchanged.
            var dts = ((string) xmlRow.GetType().GetProperty(fieldName).GetValue(xmlRow)).DecodeDate();

            Hsh = (string) xmlRow.GetType().GetProperty("HSH").GetValue(xmlRow);
            // Test variants are element names ending in T; EVT ends in T too but is not a test
            // record, hence the exclusion.
            IsTestMode = elementType.ToString().EndsWith("T") && elementType != ItemsChoiceType7.EVT;
            CreationDate = dts;
            // The heartbeat record sets the file APN itself, so it must not copy the still-unset
            // file value.
            if (elementType != ItemsChoiceType7.LON)
                Apn = xmlFile.Apn;

            FillRsr(xmlRow);
        }

        protected void FillRsr(object xmlRow)
        {
            // Convert.ToInt32 of a null string gives 0; a non-numeric RSR throws FormatException.
            Rsr = Convert.ToInt32((string) xmlRow.GetType().GetProperty("RSR").GetValue(xmlRow));            
        }

        /// <summary>
        /// HSH Control unit domain (Adószám-Pénztáros azonosító-Pénztárgépprogram csoport kód).
        /// </summary>
        public string Apn { get; set; }

        /// <summary>
        /// indicates the name of the containers file name.
        /// </summary>
        public string ContainerFileName { get; set; }

        /// <summary>
        /// xml row content as a string.
        /// </summary>
        public string XmlContent { get; set; }

        /// <summary>
        /// The number of records in current file.
        /// </summary>
        public int Rsr { get; set; }

        /// <summary>
        /// Semantic version of the xsd file.
        /// </summary>
        public string XsdSchemaVersion { get; set; }

        /// <summary>
        /// TRUE if the transaction was Test Environment Transaction.
        /// </summary>
        public bool IsTestMode { get; set; }

        /// <summary>
        /// Creation date of the record.
        /// </summary>
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Date of finalization.
        /// </summary>
        public DateTime FinalizedDate { get; set; }

        /// <summary>
        /// Set by subclasses from the CNC field; stays false otherwise.
        /// </summary>
        public bool IsCancelled { get; set; }

        /// <summary>
        /// Record unique id of the current type.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Cash register transaction type.
        /// </summary>
        public NavXmlRecordType Type { get; set; }

        /// <summary>
        /// Hash code.
        /// </summary>
        public string Hsh { get; set; }
    }
}
