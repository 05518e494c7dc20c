using NavXml.Xsd.Generated.V6;

namespace NavXml.Xsd.V6
{
    /// <summary>
    /// Customer data.
    /// </summary>
    public class NavSzemely
    {
        /// <summary>
        /// Name of the customer.
        /// </summary>
        public string Nam { get; set; }
        /// <summary>
        /// Zip code of the address.
        /// </summary>
        public string Irs { get; set; }
        /// <summary>
        /// Phone or fax number of the customer. 
        /// </summary>
        public string Tel { get; set; }
        /// <summary>
        /// Copied as text from the customer block without interpretation.
        /// </summary>
        public string Kzt { get; set; }
        /// <summary>
        /// Customer registration number. 
        /// </summary>
        public string Kzj { get; set; }
        public string Hsz { get; set; }
        public string Asz { get; set; }
    }
}
