using System.Collections.Generic;

namespace NavXml.Xsd.V6
{
    /// <summary>
    /// Record item of a transaction.
    /// </summary>
    public class NavTetel
    {
        /// <summary>
        /// Name of the item.
        /// </summary>
        public string Na { get; set; }

        /// <summary>
        /// Part number of the item.
        /// </summary>
        public string Pn { get; set; }

        /// <summary>
        /// Unit price in the original currency.
        /// </summary>
        public decimal Un { get; set; }

        /// <summary>
        /// Quantity of the item.
        /// </summary>
        public decimal Qy { get; set; }

        /// <summary>
        /// Quantity unit.
        /// </summary>
        public string Iu { get; set; }

        /// <summary>
        /// Item Type :
        /// 1 - product / termék
        /// 2 - service / szolgáltatás
        /// 3 - fee / díj
        /// </summary>
        public NavTetelJelleg Ty { get; set; }

        /// <summary>
        /// Total real payment amount.
        /// </summary>
        public decimal Su { get; set; }

        /// <summary>
        /// Tax group code.
        /// </summary>
        public string Vc { get; set; }

        /// <summary>
        /// One string per remark line; may be null when no remark is given.
        /// </summary>
        public List<string> Rm { get; set; }
    }
}
