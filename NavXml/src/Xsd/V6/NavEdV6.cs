/*
 * Holds a printed record from a P19 row that carries a title and free text lines. The constructor
 * reads only the cancel flag, the title fields and the raw EDA array. The text lines are built
 * from that array the first time Lines is read, and that result is cached.
 */
using System.Collections.Generic;
using NavXml.Interface;
using NavXml.Xsd.Generated.V6;

namespace NavXml.Xsd.V6
{
    public class NavEdV6 : NavPrintedV6, INavEd
    {
        private readonly P19EDA[] _eda;
        private IList<string> _lines;

        public NavEdV6(object row, ItemsChoiceType7 elementType, NavXmlFile xmlFile) : base(row, elementType, xmlFile)
        {
            Type = NavXmlRecordType.OtherPrinted;
            var p19 = (P19)row;
            // Any CNC value other than "0", including null, marks the record as cancelled.
            IsCancelled = p19.CNC != "0";
            ParseTitle(p19);
            _eda = p19.EDA;
        }

        private void ParseTitle(P19 p19)
        {
            Eit = p19.EIT;
            Eil = p19.EIL;
        }

        public string Eit { get; set; }
        public string Eil { get; set; }

        public IList<string> Lines
        {
            get
            {
                // ParseLines always assigns a list, so an absent or empty EDA array is parsed only
                // once.
                if (_lines == null)
                {
                    ParseLines(_eda);
                }
                return _lines;
            }
        }

        private void ParseLines(P19EDA[] edaArray)
        {
            _lines = new List<string>();
            // A record without EDA elements has no lines.
            if (edaArray == null) return;
            foreach( var eda in edaArray)
            {
                // An EDA element with missing or mismatched arrays ends parsing at that point;
                // lines gathered from earlier elements are kept.
                if (eda.Items == null || eda.ItemsElementName == null) return;
                if (eda.Items.Length != eda.ItemsElementName.Length) return;
                for (var i = 0; i < eda.Items.Length; i++)
                {
                    string value = eda.Items[i];
                    // Only entries tagged EVL become lines, and they keep their document order.
                    if (eda.ItemsElementName[i] == ItemsChoiceType5.EVL)
                    {
                        _lines.Add(value);
                    }
                }
            }
        }
    }
}
