/*
 * Parses a P18 empties record. VTS becomes both Vts and the cash payment, and receipt items come
 * from the Zqq data. One HUF cash-out transaction carries the NAV sum, which also becomes
 * SumValue.
 */
using NavXml.Interface;
using NavXml.Xsd.Generated.V5;
using System;
using System.Collections.Generic;

namespace NavXml.Xsd.V5
{
	public class NavEmptiesV5 : NavFinancialV5, INavEmpties
	{
		public NavEmptiesV5(object row, ItemsChoiceType6 elementType, NavXmlFile xmlFile)
			: base(row, elementType, xmlFile)
		{
			Parse((P18)row);
		}

		public string Vbs { get; set; }
		public string Vda { get; set; }
		public decimal Vts { get; set; }
		public decimal Pcr { get; set; }
		public Dictionary<string, decimal> Gyj { get; set; }

		private void Parse(P18 p18)
		{
			Type = NavXmlRecordType.Empties;
			IsCancelled = p18.CNC == "1";
			Id = Vbs = p18.VBS;
			Vda = p18.VDA;
			Pcr = p18.PCR.ToDecimal();
			CashPayment = Vts = p18.VTS.ToDecimal();
			Items.AddRange(GetReceiptItemsFromZqq(p18));
			// The NAV sum is the absolute value of all SU amounts in ITL, taken after adding them,
			// so -100 and 30 give 70. Without valid ITL items, VTS is used as written.
			decimal navSum = default(decimal);

			if (HasValidItems(p18.ITL))
			{
				for (var i = 0; i < p18.ITL.Items.Length; i++)
				{
					if (p18.ITL.ItemsElementName[i] == ItemsChoiceType1.SU)
						navSum += (p18.ITL.Items[i].ToDecimal());
				}

				navSum = Math.Abs(navSum);
			}
			else
				navSum = p18.VTS.ToDecimal();

			Transactions = new List<NavTransaction> { new NavTransaction(TransactionType.CashOut, Currencies.HUF, navSum) };
			Gyj = GetGyjDict(p18.GYJ);
			SumValue = navSum;

		}
	}
}
