using System.Collections.Generic;

namespace NavXml.Interface
{
    public interface INavEd : INavPrinted, INavXmlRecord
    {
        /// <summary>
        /// Időpont, amikor hibaüzenetként kiírásra került
        /// </summary>
        string Eit { get; set; }
        /// <summary>
        /// Hibaüzenet
        /// </summary>
        string Eil { get; set; }
        /// <summary>
        /// Csak olvasható.
        /// </summary>
        IList<string> Lines { get; }
    }
}
