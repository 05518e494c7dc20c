namespace NavXml.Interface
{
    public interface INavReturned : INavEmpties, INavFinancial, INavPrinted, INavXmlRecord
    {
        /// <summary>
        /// Visszáru alapjául szolgáló bizonylat száma.
        /// </summary>
        string Vdb { get; set; }
    }
}
