/*
 * A plain mutable record of five string and three decimal properties; it has no logic, and nothing
 * here checks or relates the values.
 */
namespace Ixledex.ServiceMain.ViewModels
{
    public class ReceiptItemRecord
    {
        public string Ap { get; set; }
        public string BizonylatSorszam { get; set; }
        public string Gyujto { get; set; }
        public string Megnevezes { get; set; }
        public decimal Egysegar { get; set; }
        public decimal Mennyiseg { get; set; }
        public string MennyisegiEgyseg { get; set; }
        public decimal Osszeg { get; set; }
    }
}
