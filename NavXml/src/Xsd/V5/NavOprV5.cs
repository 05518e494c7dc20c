using NavXml.Interface;
using NavXml.Xsd.Generated.V5;

namespace NavXml.Xsd.V5
{
	/// <summary>
	/// OFD ellenőrzés eredménye
	/// </summary>
	public class NavOprV5 : NavXmlRecordV5, INavOpr
	{
		public NavOprV5(object row, ItemsChoiceType6 elementType, NavXmlFile xmlFile)
			: base(row, elementType, xmlFile)
		{
			// The cast throws InvalidCastException unless row is an OPR_tip. The four result codes
			// are stored as raw strings without interpretation.
			Parse((OPR_tip)row);
		}

		private void Parse(OPR_tip opr)
		{
			Type = NavXmlRecordType.Opr;
			Ods = opr.ODS;                                          // OFD kommunikációra való alkalmasságának eredménye
			Odr = opr.ODR;                                          // OFD redundancia ellenőrzésének eredménye
			Odf = opr.ODF;                                          // OFD adatbiztonsági funkciók hatékonyságának eredménye
			Osf = opr.OSF;                                          // OFD biztonsági funkciók integritásának eredménye
		}

		public string Ods { get; set; }
		public string Odr { get; set; }
		public string Odf { get; set; }
		public string Osf { get; set; }
	}
}
