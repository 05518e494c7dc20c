/*
 * Maps the ZQQ XML extension block of a V5 record into typed objects. The Zqq constructor finds
 * the ZQQ root, then by reflection takes each of its properties whose type derives from ZBase and,
 * when a child element of the same name exists, builds that type from the first such child. Each Z
 * class reads its own child elements, mostly through GetElementValue, which gives null for a
 * missing child, and sub-lists such as payment methods or item details get one object per child
 * element. Absent elements leave the matching property null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace NavXml.Xsd.V5
{
    public class Zqq
    {
        /// <summary>
        /// Holds the query selecting ZBase-derived properties; it is built on the first
        /// construction and shared by all instances, and because it is deferred its type filter
        /// runs again on each enumeration.
        /// </summary>
        private static IEnumerable<PropertyInfo> _zMembers;

        public Zqq(XDocument xDocZqq)
        {
            XElement root;
            // Without a ZQQ root the constructor returns at once, and every Z property stays null.
            if ((root = xDocZqq.Element("ZQQ")) == null) return;

            // IsSubclassOf also matches indirect subclasses, so Z05, Z06 and Z11, which derive
            // from Z03, are selected as well.
            _zMembers ??= from p in GetType().GetProperties()
                          where p.PropertyType.IsSubclassOf(typeof(ZBase))
                          select p;

            foreach (var zPi in _zMembers)
            {
                // Children are matched by property name without a namespace, so a Z07 child fills
                // Z07; a namespaced child would not be found.
                var z = root.Elements(zPi.Name).ToArray();
                if (z.Any())
                {
                    // Activator needs a public constructor taking one XElement, which every Z type
                    // here has; when a name repeats, only the first element is used and later ones
                    // are ignored.
                    zPi.SetValue(this, Activator.CreateInstance(zPi.PropertyType, z[0]), null);
                }
            }
        }

        public Z01 Z01 { get; set; }

        public Z02 Z02 { get; set; }

        public Z03 Z03 { get; set; }

        public Z05 Z05 { get; set; }

        public Z06 Z06 { get; set; }

        public Z07 Z07 { get; set; }

        public Z08 Z08 { get; set; }

        public Z10 Z10 { get; set; }

        public Z11 Z11 { get; set; }

        public Z14 Z14 { get; set; }

        public Z15 Z15 { get; set; }

        public Z16 Z16 { get; set; }
    }

    /// <summary>
    /// Keeps each child's local name, without namespace, and its text in two parallel lists, so
    /// index i in one list matches index i in the other.
    /// </summary>
    public class XmlElementList
    {
        public readonly List<string> ElementNames;
        public readonly List<string> ElementValues;

        public XmlElementList(IEnumerable<XElement> xElements)
        {
            ElementNames = [];
            ElementValues = [];

            foreach (var element in xElements)
            {
                ElementNames.Add(element.Name.LocalName);
                ElementValues.Add(element.Value);
            }
        }
    }

    /// <summary>
    /// Empty marker base; the Zqq constructor only fills properties whose type derives from it.
    /// </summary>
    public abstract class ZBase
    {
    }

    public class Z01 : ZBase
    {
        public Z01(XElement xElement)
        {
            XElement footerElement;
            // Footer stays null unless a footer child with at least one element exists.
            if ((footerElement = xElement.Element("footer")) != null && footerElement.HasElements)
            {
                Footer = new XmlElementList(footerElement.Elements());
            }
        }

        public XmlElementList Footer { get; set; }
    }

    public class Z02 : ZBase
    {
        /// <summary>
        /// Each child of addedItems or deletedItems becomes one ItemDetails, in document order; a
        /// list stays null when its container is missing or has no children, never an empty list.
        /// </summary>
        public Z02(XElement xElement)
        {
            XElement addedItemsElement;
            if ((addedItemsElement = xElement.Element("addedItems")) != null && addedItemsElement.HasElements)
            {
                AddedItems = [];
                foreach (var itemDetails in addedItemsElement.Elements().Select(element => new ItemDetails(element)))
                {
                    AddedItems.Add(itemDetails);
                }
            }

            XElement deletedItemsElement;
            if ((deletedItemsElement = xElement.Element("deletedItems")) != null && deletedItemsElement.HasElements)
            {
                DeletedItems = [];
                foreach (var itemDetails in deletedItemsElement.Elements().Select(element => new ItemDetails(element)))
                {
                    DeletedItems.Add(itemDetails);
                }
            }
        }

        public List<ItemDetails> AddedItems { get; set; }

        public List<ItemDetails> DeletedItems { get; set; }
    }

    public class Z03 : ZBase
    {
        public List<PaymentMethod> Fm1;
        public List<PaymentMethod> Fm2;
        public List<PaymentMethod> Fm3;

        /// <summary>
        /// Parses the payment method groups FM1, FM2 and FM3; each list is built from that
        /// element's children and stays null when the element is missing or has no children.
        /// </summary>
        public Z03(XElement xElement)
        {
            XElement fm1Element;
            if ((fm1Element = xElement.Element("FM1")) != null && fm1Element.HasElements)
            {
                Fm1 = [];
                foreach (var paymentMethod in fm1Element.Elements().Select(element => new PaymentMethod(element)))
                {
                    Fm1.Add(paymentMethod);
                }
            }

            XElement fm2Element;
            if ((fm2Element = xElement.Element("FM2")) != null && fm2Element.HasElements)
            {
                Fm2 = [];
                foreach (var paymentMethod in fm2Element.Elements().Select(element => new PaymentMethod(element)))
                {
                    Fm2.Add(paymentMethod);
                }
            }

            XElement fm3Element;
            if ((fm3Element = xElement.Element("FM3")) != null && fm3Element.HasElements)
            {
                Fm3 = [];
                foreach (var paymentMethod in fm3Element.Elements().Select(element => new PaymentMethod(element)))
                {
                    Fm3.Add(paymentMethod);
                }
            }
        }
    }

    public class Z05 : Z03
    {
        /// <summary>
        /// Same FM1 to FM3 layout as Z03; only the element name under ZQQ differs.
        /// </summary>
        public Z05(XElement xElement)
            : base(xElement)
        {
        }
    }

    public class Z06 : Z03
    {
        public Z06(XElement xElement)
            : base(xElement)
        {
        }
    }

    public class Z07 : ZBase
    {
        /// <summary>
        /// Each value comes from the child with that exact, case-sensitive name and is passed
        /// through ToDecimal.
        /// </summary>
        public Z07(XElement xElement)
        {
            DailySimplifiedInvoiceCounter = xElement.GetElementValue("dailySimplifiedInvoiceCounter").ToDecimal();
            DailyReceiptCounter = xElement.GetElementValue("dailyReceiptCounter").ToDecimal();
            DailyInterruptCounter = xElement.GetElementValue("dailyInterruptCounter").ToDecimal();
            StornoInvoiceSum = xElement.GetElementValue("stornoInvoiceSum").ToDecimal();
            ReturnMaterialSum = xElement.GetElementValue("returnMaterialSum").ToDecimal();
        }

        public decimal DailySimplifiedInvoiceCounter { get; set; }

        public decimal DailyReceiptCounter { get; set; }

        public decimal DailyInterruptCounter { get; set; }

        public decimal StornoInvoiceSum { get; set; }

        public decimal ReturnMaterialSum { get; set; }
    }

    public class Z08 : ZBase
    {
        public Z08(XElement xElement)
        {
            DailyCashFlow = xElement.GetElementValue("dailyCashFlow").ToDecimal();
            DailyCashInCashRegister = xElement.GetElementValue("dailyCashInCashRegister").ToDecimal();
            DailyOtherIncome = xElement.GetElementValue("dailyOtherIncome").ToDecimal();
            DailyOtherOutcome = xElement.GetElementValue("dailyOtherOutcome").ToDecimal();
            DailyReturnMaterial = xElement.GetElementValue("dailyReturnMaterial").ToDecimal();
            DailyStorno = xElement.GetElementValue("dailyStorno").ToDecimal();
            RoundedDailyCashInCashRegister = xElement.GetElementValue("roundedDailyCashInCashRegister").ToDecimal();
            Rounding = xElement.GetElementValue("rounding").ToDecimal();
            SumExpense = xElement.GetElementValue("sumExpense").ToDecimal();
            SumIncome = xElement.GetElementValue("sumIncome").ToDecimal();
            // Unlike the other lists in this file, cashList, creditCardList and voucherList become
            // an empty list when the element exists without children; only a missing element
            // leaves null.
            XElement cashListElement;
            if ((cashListElement = xElement.Element("cashList")) != null)
            {
                CashList = [];
                foreach (var paymentCategoryHuf in cashListElement.Elements().Select(element => new PaymentCategoryHuf(element)))
                {
                    CashList.Add(paymentCategoryHuf);
                }
            }

            XElement creditCardListElement;
            if ((creditCardListElement = xElement.Element("creditCardList")) != null)
            {
                CreditCardList = [];
                foreach (var paymentCategoryHuf in creditCardListElement.Elements().Select(element => new PaymentCategoryHuf(element)))
                {
                    CreditCardList.Add(paymentCategoryHuf);
                }
            }

            XElement voucherListElement;
            if ((voucherListElement = xElement.Element("voucherList")) != null)
            {
                VoucherList = [];
                foreach (var paymentCategoryHuf in voucherListElement.Elements().Select(element => new PaymentCategoryHuf(element)))
                {
                    VoucherList.Add(paymentCategoryHuf);
                }
            }
        }

        public List<PaymentCategoryHuf> CashList { get; set; }

        public List<PaymentCategoryHuf> CreditCardList { get; set; }

        public List<PaymentCategoryHuf> VoucherList { get; set; }

        public decimal DailyCashFlow { get; set; }

        public decimal DailyCashInCashRegister { get; set; }

        public decimal DailyOtherIncome { get; set; }

        public decimal DailyOtherOutcome { get; set; }

        public decimal DailyReturnMaterial { get; set; }

        public decimal DailyStorno { get; set; }

        public decimal RoundedDailyCashInCashRegister { get; set; }

        public decimal Rounding { get; set; }

        public decimal SumExpense { get; set; }

        public decimal SumIncome { get; set; }
    }

    public class Z10 : ZBase
    {
        public Z10(XElement xElement)
        {
            // Each DTL or ITL child becomes one XtlItem; a missing or childless container leaves
            // its list null.
            XElement dtlElement;
            if ((dtlElement = xElement.Element("DTL")) != null && dtlElement.HasElements)
            {
                Dtl = [];
                foreach (var xtlItem in dtlElement.Elements().Select(element => new XtlItem(element)))
                {
                    Dtl.Add(xtlItem);
                }
            }

            XElement itlElement;
            if ((itlElement = xElement.Element("ITL")) != null && itlElement.HasElements)
            {
                Itl = [];
                foreach (var xtlItem in itlElement.Elements().Select(element => new XtlItem(element)))
                {
                    Itl.Add(xtlItem);
                }
            }

            // ReceiptDate keeps default(DateTime) when receiptDate is missing or empty.
            var elementValue = xElement.GetElementValue("receiptDate");
            if (!string.IsNullOrEmpty(elementValue))
            {
                ReceiptDate = DecodeDate(elementValue);
            }

            ReceiptType = xElement.GetElementValue("receiptType");
        }

        /// <summary>
        /// Turns the zone names into numeric offsets, so "... CET" ends as "... +1", and drops a
        /// trailing " MEZ" before DateTime.Parse, which throws on text it cannot read.
        /// </summary>
        private DateTime DecodeDate(string dateString)
        {
            // CEST is replaced before CET, so that "CEST" becomes "+2" rather than "+1ST".
            return DateTime.Parse(dateString.Replace("CEST", "+2")
                .Replace("CET", "+1")
                .Replace(" MEZ", ""));
        }

        public List<XtlItem> Dtl { get; set; }

        public List<XtlItem> Itl { get; set; }

        public DateTime ReceiptDate { get; set; }

        public string ReceiptType { get; set; }
    }

    public class Z11 : Z03
    {
        public Z11(XElement xElement)
            : base(xElement)
        {
        }
    }

    public class Z14 : ZBase
    {
        /// <summary>
        /// Takes each direct child's text in document order, whatever the element names; Lines is
        /// null when the Z14 element has no children.
        /// </summary>
        public Z14(XElement xElement)
        {
            if (xElement.HasElements)
            {
                Lines = [];
                foreach (var element in xElement.Elements())
                {
                    Lines.Add(element.Value);
                }
            }
        }

        public List<string> Lines { get; set; }
    }

    public class Z15 : ZBase
    {
        public Z15(XElement xElement)
        {
            // The three amounts come from the discount, storno and surcharge children through
            // ToDecimal.
            Discount = xElement.GetElementValue("discount").ToDecimal();
            Storno = xElement.GetElementValue("storno").ToDecimal();
            Surcharge = xElement.GetElementValue("surcharge").ToDecimal();
        }

        public decimal Discount { get; set; }

        public decimal Storno { get; set; }

        public decimal Surcharge { get; set; }
    }

    public class Z16 : ZBase
    {
        /// <summary>
        /// Typed counterpart of the value that FillNonTaxReceiptNumber reads through the dynamic
        /// tree; it is null when the child is missing.
        /// </summary>
        public Z16(XElement xElement)
        {
            NonTaxReceiptNumber = xElement.GetElementValue("nonTaxReceiptNumber");
        }

        public string NonTaxReceiptNumber { get; set; }
    }

    public class XtlItem
    {
        /// <summary>
        /// One DTL or ITL entry: NA and VC stay strings, while QY, SU and UN go through ToDecimal.
        /// </summary>
        public XtlItem(XElement xElement)
        {
            Na = xElement.GetElementValue("NA");
            Qy = xElement.GetElementValue("QY").ToDecimal();
            Su = xElement.GetElementValue("SU").ToDecimal();
            Un = xElement.GetElementValue("UN").ToDecimal();
            Vc = xElement.GetElementValue("VC");
        }

        public string Na { get; set; }

        public decimal Qy { get; set; }

        public decimal Su { get; set; }

        public decimal Un { get; set; }

        public string Vc { get; set; }
    }

    public class PaymentCategoryHuf
    {
        /// <summary>
        /// One entry of the Z08 cash, card or voucher lists; text and numeric children are read by
        /// exact name.
        /// </summary>
        public PaymentCategoryHuf(XElement xElement)
        {
            Name = xElement.GetElementValue("name");
            Currency = xElement.GetElementValue("currency");
            PaymentCategoryType = xElement.GetElementValue("paymentCategoryType");
            PaymentCategorySum = xElement.GetElementValue("paymentCategorySum").ToDecimal();
            Rate = xElement.GetElementValue("rate").ToDecimal();
            PaymentCategorySumInCurrentCurrency = xElement.GetElementValue("paymentCategorySumInCurrentCurrency").ToDecimal();
            // Only the exact lowercase text "true" counts; "True", "1" or a missing element all
            // give false.
            IsLearningMode = xElement.GetElementValue("isLearningMode") == "true";
            Id = xElement.GetElementValue("id").ToDecimal();
        }

        public string Name { get; set; }

        public string Currency { get; set; }

        public string PaymentCategoryType { get; set; }

        public decimal PaymentCategorySum { get; set; }

        public decimal PaymentCategorySumInCurrentCurrency { get; set; }

        public decimal? Rate { get; set; }

        public decimal Id { get; set; }

        public bool IsLearningMode { get; set; }
    }

    public class PaymentMethod
    {
        /// <summary>
        /// One FM1, FM2 or FM3 entry of Z03 and its subclasses.
        /// </summary>
        public PaymentMethod(XElement xElement)
        {
            Currency = xElement.GetElementValue("currency");
            Name = xElement.GetElementValue("name");
            Rate = xElement.GetElementValue("rate").ToDecimal();
            Sum = xElement.GetElementValue("sum").ToDecimal();
        }

        public string Currency { get; set; }

        public decimal Rate { get; set; }

        public decimal Sum { get; set; }

        public string Name { get; set; }
    }

    public class ItemDetails
    {
        public ItemDetails(XElement xElement)
        {
            Unit = xElement.GetElementValue("unit");
            Index = xElement.GetElementValue("index").ToDecimal();
            // As with IsLearningMode, only the exact text "true" sets Correction.
            Correction = xElement.GetElementValue("correction") == "true";
            Discount = xElement.GetElementValue("discount").ToDecimal();
        }

        public string Unit { get; set; }

        public decimal Index { get; set; }

        public bool Correction { get; set; }

        public decimal Discount { get; set; }
    }

    public static class ZqqExtensions
    {
        /// <summary>
        /// Returns the text of the first direct child with that name, including any nested text, or
        /// null when no such child exists.
        /// </summary>
        public static string? GetElementValue(this XElement xElement, string elementName)
        {
            return xElement.Element(elementName)?.Value;
        }
    }
}
