/*
 * Builds the printed-record part shared by V6 records. The constructor reads BSR through a RekFej
 * cast and reads NAV, CPY and CNC by reflection, setting Bsr, NavCrc, Cpy and IsCancelled.
 * Subclasses call GetDrc to turn a currency collector element into a CurrencyCollection, and
 * GetDrc hands the other-currency and foreign-currency lists to two private parsers. Both parsers
 * walk the parallel ItemsElementName and Items arrays, where the element name at an index decides
 * how the value at that index is read.
 */
using System;
using System.Collections.Generic;
using NavXml.Interface;
using NavXml.Xsd.Generated.V6;

namespace NavXml.Xsd.V6
{
    /// <summary>
    /// V6 Xml file printed general part.
    /// </summary>
    public class NavPrintedV6 : NavXmlRecordV6, INavPrinted
    {
        protected NavPrintedV6(object row, ItemsChoiceType7 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            // The cast requires a RekFej row even though the other fields are read by reflection.
            // A missing or non-numeric BSR leaves Bsr at 0.
            if (int.TryParse(((RekFej) row).BSR, out var bsr))
                Bsr = bsr;

            // GetProperty returns null when the generated type has no NAV property, and the GetValue
            // call then throws; every row passed here must declare NAV, CPY and CNC.
            var nav = row.GetType().GetProperty("NAV").GetValue(row);
            if (nav != null)
                NavCrc = nav.ToString();

            // The copy number comes from CPY; Cpy gets it only when it is numeric.
            var cpy = row.GetType().GetProperty("CPY").GetValue(row);
            if ((cpy != null) && (int.TryParse(cpy.ToString(), out var copyNumber)))
                Cpy = copyNumber;

            var cnc = row.GetType().GetProperty("CNC").GetValue(row);
            // Any non-null CNC other than "0", such as "1", marks the record cancelled; otherwise
            // IsCancelled keeps the value the base constructor left.
            if ((cnc != null) && (cnc.ToString() != "0"))
                IsCancelled = true;
        }

        /// <summary>
        /// Reads no row, so every property here keeps its default: Bsr and Cpy stay 0 and NavCrc
        /// stays null.
        /// </summary>
        protected NavPrintedV6()
            : base()
        {
        }

        /// <summary>
        /// NAV CRC hash code. (símjegy)
        /// </summary>
        public string NavCrc { get; set; }

        /// <summary>
        /// Copy number.
        /// </summary>
        public int Cpy { get; set; }

        /// <summary>
        /// Összesen** összeg nyugtán vagy visszatérítés pénznemben SZLA-n számlán.
        /// </summary>
        public int Bsr { get; set; }

        public string Cashier { get; set; }

        protected CurrencyCollection GetDrc(valuta_gyujto_tip valutaGyujtoTip)
        {
            // A null collector gives an empty collection instead of null, so subclasses can assign
            // Drc without a null check.
            if (valutaGyujtoTip == null)
                return new CurrencyCollection();

            return new CurrencyCollection
            {
                Fe1 = valutaGyujtoTip.FE1.ToDecimal(),
                Fe2 = valutaGyujtoTip.FE2.ToDecimal(),
                Fee = valutaGyujtoTip.FEE.ToDecimal(),
                ForeignCurrencies = ParseForeignCurrencies(valutaGyujtoTip.FEV),
                OtherCurrencies = ParseOtherCurrencies(valutaGyujtoTip.FE3)
            };
        }

        private List<OtherCurrency> ParseOtherCurrencies(egyeb_fizeszk fe3)
        {
            // Unlike the foreign-currency parser, missing items or element names give null here
            // instead of an empty list.
            if (fe3?.Items == null)
                return null;
            if (fe3.ItemsElementName == null)
                return null;
            var lstResult = new List<OtherCurrency>();
            // The placeholder has no Fen, so an FES that comes before any FEN fills it but is not
            // added to the result.
            var otherCurrency = new OtherCurrency();
            for (var i = 0; i < fe3.ItemsElementName.Length; i++)
            {
                var tipus = fe3.ItemsElementName[i];
                var value = fe3.Items[i];

                // Entries are built in pairs: FEN opens a new entry and the following FES
                // completes it. For example, FEN "X" then FES "5" adds one entry with Fes 5.
                switch (tipus)
                {
                    case ItemsChoiceType1.FEN:
                        otherCurrency = new OtherCurrency {Fen = value};
                        break;
                    case ItemsChoiceType1.FES:
                        otherCurrency.Fes = value.ToDecimal();
                        if (!string.IsNullOrEmpty(otherCurrency.Fen))
                            lstResult.Add(otherCurrency);
                        break;
                    default:
                        // Any other element name throws, which aborts parsing of the whole record.
                        throw new ArgumentOutOfRangeException();
                }
            }
            return lstResult;
        }

        private static List<ForeignCurrency> ParseForeignCurrencies(Valuta_adatok[] fevArray)
        {
            var lstResult = new List<ForeignCurrency>();
            if (fevArray == null)
                return lstResult;
            foreach (var fev in fevArray)
            {
                if (fev?.Items == null)
                    continue;
                if (fev.ItemsElementName == null)
                    continue;
                // Element names arriving before the first CAM fill this starting object, which is
                // kept only if it gains a Cty.
                var foreignCurrency = new ForeignCurrency();
                for (var j = 0; j < fev.ItemsElementName.Length; j++)
                {
                    var tipus = fev.ItemsElementName[j];
                    switch (tipus)
                    {
                        // CAM starts a new currency, so the one in progress is stored first, but
                        // only if it has a Cty. For example, CAM, CTY, CFT, CAM, CTY yields two
                        // entries.
                        case ItemsChoiceType.CAM:
                            if (!string.IsNullOrEmpty(foreignCurrency.Cty))
                                lstResult.Add(foreignCurrency);
                            foreignCurrency = new ForeignCurrency {Cam = fev.Items[j].ToDecimal()};
                            break;
                        case ItemsChoiceType.CFT:
                            foreignCurrency.Cft = fev.Items[j].ToDecimal();
                            break;
                        case ItemsChoiceType.CRA:
                            foreignCurrency.Cra = fev.Items[j].ToDecimal();
                            break;
                        case ItemsChoiceType.CTY:
                            foreignCurrency.Cty = fev.Items[j];
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
                // Stores the last currency of this FEV entry under the same Cty rule, because no
                // later CAM will flush it.
                if (!string.IsNullOrEmpty(foreignCurrency.Cty))
                    lstResult.Add(foreignCurrency);
            }
            return lstResult;
        }
    }
}
