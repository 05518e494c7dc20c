/*
 * Base contract that every record interface here extends: identity, record type, file and XML
 * content, schema version, test and cancel flags, and creation and finalization times.
 */
using System;
using NavXml.Xsd;

namespace NavXml.Interface
{
    public interface INavXmlRecord
    {
        string Apn { get; set; }
        string ContainerFileName { get; set; }
        string XmlContent { get; set; }
        int Rsr { get; set; }
        string XsdSchemaVersion { get; set; }
        bool IsTestMode { get; set; }
        DateTime CreationDate { get; set; }
        DateTime FinalizedDate { get; set; }
        bool IsCancelled { get; set; }
        string Id { get; set; }
        NavXmlRecordType Type { get; set; }
        string Hsh { get; set; }
    }
}
