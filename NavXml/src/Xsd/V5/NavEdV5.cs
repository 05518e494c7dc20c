using System;
using System.Collections.Generic;
using NavXml.Interface;
using NavXml.Xsd.Generated.V5;

namespace NavXml.Xsd.V5
{
    /// <summary>
    /// 19 Other EDP printed information from ED (egyéb EDP nyomtatványa).
    /// </summary>
    public class NavEdV5 : NavPrintedV5, INavEd
    {
        /// <summary>
        /// Kept so lines are parsed on first access only.
        /// </summary>
        private readonly P19EDA _eda;
        private IList<string> _lines;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="row">Generated xml class instance.</param>
        /// <param name="elementType">Element type of the record.</param>
        /// <param name="xmlFile">Xml file element reference.</param>
        public NavEdV5(object row, ItemsChoiceType6 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            Type = NavXmlRecordType.OtherPrinted;
            var p19 = (P19) row;
            IsCancelled = p19.CNC == "1";
            ParseTitle(p19);
            _eda = p19.EDA;
        }

        /// <summary>
        /// Title of the printed form.
        /// </summary>
        public string Eit { get; set; }

        /// <summary>
        /// Subject of the printed form. 
        /// </summary>
        public string Eil { get; set; }

        /// <summary>
        /// Lines of the printed form. 
        /// </summary>
        public IList<string> Lines
        {
            get
            {
                // Lazy parse; a null EDA throws NullReferenceException on first access.
                if (_lines == null)
                    ParseLines(_eda);
                return _lines;
            }
        }

        private void ParseTitle(P19 p19)
        {
            Eit = p19.EIT;
            Eil = p19.EIL;
        }

        /// <summary>
        /// Parse the Day open lines.
        /// </summary>
        /// <param name="eda">Eda substructure of the file.</param>
        private void ParseLines(P19EDA eda)
        {
            _lines = new List<string>();
            if (eda.Items == null || eda.ItemsElementName == null)
                return;
            // Mismatched arrays give no lines at all rather than a partial list.
            if (eda.Items.Length != eda.ItemsElementName.Length)
                return;
            for (var i = 0; i < eda.Items.Length; i++)
            {
                var value = eda.Items[i];
                // Only EVL elements count as lines; other element kinds are skipped.
                if (eda.ItemsElementName[i] == ItemsChoiceType5.EVL)
                    _lines.Add(value);
            }
        }
    }
}
