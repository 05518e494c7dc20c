using NavXml.Interface;
using NavXml.Xsd.Generated.V6;

namespace NavXml.Xsd.V6
{
    /// <summary>
    /// Service, maintenance data.
    /// </summary>
    public class NavPosV6 : NavXmlRecordV6, INavPos
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="row">Generated xml class instance.</param>
        /// <param name="elementType">Element type of the record.</param>
        /// <param name="xmlFile">Xml file which contains this object</param>
        public NavPosV6(object row, ItemsChoiceType7 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            Parse((POS_tip) row);
        }

        private void Parse(POS_tip posTip)
        {
            // All three flags are copied as raw strings without interpretation.
            Type = NavXmlRecordType.Pos;
            Gsa = posTip.GSA;
            Gsb = posTip.GSB;
            Gsh = posTip.GSH;
        }

        /// <summary>
        /// GSA and GSH contains value 0 if self tested or the technician acknowledge the results by approvment of the cash register operation.
        /// </summary>
        public string Gsa { get; set; }

        /// <summary>
        /// GSB and GSH contains value 0 if testsum is correct or the technician acknowledge the results.
        /// </summary>
        public string Gsb { get; set; }

        /// <summary>
        /// Paired with Gsa and Gsb as described in their summaries.
        /// </summary>
        public string Gsh { get; set; }
    }
}
