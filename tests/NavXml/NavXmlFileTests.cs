/*
 * Reads NAV journal samples from the Data folder with NavXmlFile and checks the typed records it
 * builds for the V5 and V6 schemas. The checks cover record types in file order, header fields,
 * payments and transactions, items, and the rules for test mode, event codes, TUD dates and ids.
 * ReadChanged makes variants of a sample by text replacement into a temp file. The file is deleted
 * before the tests use Records, so they rely on NavXmlFile reading everything in its constructor.
 */
using System;
using System.Linq;
using NavXml.Interface;
using NavXml.Xsd;
using NavXml.Xsd.V5;
using NavXml.Xsd.V6;
using Xunit;

namespace Tests.NavXml
{
    public class NavXmlFileTests
    {
        private static NavXmlFile Read(string name) => new NavXmlFile(System.IO.Path.Combine(AppContext.BaseDirectory, "Data", name));

        [Fact]
        public void V5FileGivesOneTypedRecordPerRowInFileOrder()
        {
            var file = Read("journal_v5.xml");

            Assert.Equal(new[] { typeof(NavLonV5), typeof(NavInfV5), typeof(NavDayOpenV5), typeof(NavNormalV5), typeof(NavStornoV5), typeof(NavReturnedV5),
                typeof(NavCashInV5), typeof(NavEvtV5), typeof(NavNormalV5), typeof(NavDayCloseV5), typeof(NavTudV5) }, file.Records.Select(r => r.GetType()));
            Assert.Equal("A12345678", file.Apn);
            Assert.Equal("FW-5.2", file.Dfw);
            // The first record is the header, whose Apn is not checked; every later record must
            // carry the file's Apn.
            Assert.All(file.Records.Skip(1), r => Assert.Equal("A12345678", r.Apn));

            // Indices follow the type list above: 2 day open, 3 first receipt, 4 storno, 5
            // returned, 9 day close.
            var open = (NavDayOpenV5)file.Records[2];
            Assert.Equal(12500m, open.CashPayment);
            Assert.Equal("NN-0001", open.Id);
            Assert.Equal(NavXmlRecordType.DayOpen, open.Type);

            var receipt = (NavNormalV5)file.Records[3];
            Assert.Equal("NY-0001", receipt.Id);
            Assert.Equal(1000m, receipt.SumValue);
            Assert.Equal((400m, 200m, 0m, 1m), (receipt.CashPayment, receipt.CardPayment, receipt.VoucherPayment, receipt.CurrencyPayment));
            // Cash appears twice. The currency test empties the receipt's FMV block and loses the
            // third entry, so that entry comes from the foreign-currency block.
            Assert.Equal(new[] { TransactionType.CashPaymentFromCustomer, TransactionType.CreditCardPayment, TransactionType.CashPaymentFromCustomer,
                TransactionType.CashInput, TransactionType.CashChange, TransactionType.Rounding }, receipt.Transactions.Select(t => t.Type));
            // The expected text reads as name, quantity, unit, unit price, VAT code and sum: 2 ×
            // 350 = 700 and 1 × 300 = 300.
            Assert.Equal(new[] { "Kenyér|2|db|350|A|700", "Tej|1|l|300|B|300" }, receipt.Items.Select(i => i.ToString()));
            Assert.Equal(new DateTime(2026, 11, 2, 9, 15, 30), receipt.FinalizedDate);

            var storno = (NavStornoV5)file.Records[4];
            Assert.Equal((500m, "NY-0001"), (storno.SumValue, storno.OriginalBillId));
            var returned = (NavReturnedV5)file.Records[5];
            Assert.Equal((NavXmlRecordType.Returned, "NY-0001", 300m), (returned.Type, returned.OriginalBillId, returned.SumValue));
            // Zsz is read through INavDayClose, the interface both versions implement.
            Assert.Equal("0042", ((INavDayClose)file.Records[9]).Zsz);
        }

        private static NavXmlFile ReadChanged(string name, params string[] replacements)
        {
            // GetTempFileName creates an empty file, which WriteAllText then overwrites.
            var path = System.IO.Path.GetTempFileName();
            var text = System.IO.File.ReadAllText(System.IO.Path.Combine(AppContext.BaseDirectory, "Data", name));
            // Replacements come as old/new pairs applied in order, so the count must be even.
            for (var i = 0; i < replacements.Length; i += 2)
                text = text.Replace(replacements[i], replacements[i + 1]);
            System.IO.File.WriteAllText(path, text);
            try
            {
                return new NavXmlFile(path);
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }

        [Fact]
        public void V5ItemDecimalsAreReadWithADotUnderAHungarianCulture()
        {
            HungarianCulture.Run(() =>
            {
                // The integer quantity and sum are swapped for dotted decimals; under hu-HU they
                // must still read as 1.5 and 525.5, so item parsing does not use the culture's
                // comma.
                var item = ((NavNormalV5)ReadChanged("journal_v5.xml", "<QY>2</QY><SU>700</SU>", "<QY>1.5</QY><SU>525.5</SU>").Records[3]).Items.First();
                Assert.Equal((1.5m, 525.5m), (item.Quantity, item.SumValue));
            });
        }

        [Fact]
        public void V5CurrencyEntriesWithoutTagsGiveNoCurrencyTransaction()
        {
            // This makes three edits: the receipt's FMV becomes empty, an empty PIC follows the
            // cash-in's PIA, and an ESN invoice row whose payment block has only an empty FMV is
            // appended before the end of ROWS.
            var file = ReadChanged("journal_v5.xml", "<FMV><CAM>1</CAM><CRA>400</CRA><CFT>400</CFT></FMV>", "<FMV/>", "<PIA>5000</PIA>", "<PIA>5000</PIA><PIC/>",
                "</ROWS>", "<ESN><RSR>12</RSR><BSR>8</BSR><DTS>2026-11-02T13:00:00</DTS><NSZ>SZ-0001</NSZ><IID>E-1</IID>"
                + "<PMD><FM1>200</FM1><FMV/></PMD><SUM>200</SUM><CNC>0</CNC><HSH>h12</HSH></ESN></ROWS>");

            var receipt = (NavNormalV5)file.Records[3];
            Assert.Equal(new[] { TransactionType.CashPaymentFromCustomer, TransactionType.CreditCardPayment,
                TransactionType.CashInput, TransactionType.CashChange, TransactionType.Rounding }, receipt.Transactions.Select(t => t.Type));
            // The invoice gets one cash transaction and a currency payment of 0 from its empty
            // FMV.
            var invoice = file.Records.OfType<NavInvoiceV5>().Single();
            Assert.Equal(("E-1", 200m, 0m), (invoice.Iid, invoice.SumValue, invoice.CurrencyPayment));
            Assert.Equal(TransactionType.CashPaymentFromCustomer, Assert.Single(invoice.Transactions).Type);
            var cashIn = file.Records.OfType<NavCashInV5>().Single();
            Assert.Equal((5000m, 5000m), (cashIn.SumValue, Assert.Single(cashIn.Transactions).DefaultCurrencyValue));
        }

        [Fact]
        public void V6FileGivesOneTypedRecordPerRowInFileOrder()
        {
            var file = Read("journal_v6.xml");

            Assert.Equal(new[] { typeof(NavLonV6), typeof(NavInfV6), typeof(NavDayOpenV6), typeof(NavNormalV6), typeof(NavStornoV6), typeof(NavReturnedV6),
                typeof(NavEvtV6), typeof(NavNormalV6), typeof(NavDayCloseV6), typeof(NavTudV6) }, file.Records.Select(r => r.GetType()));
            Assert.Equal(("B87654321", "FW-6.1"), (file.Apn, file.Dfw));
            Assert.Equal("Bolt Kft", ((NavInfV6)file.Records[1]).Nam);

            var open = (NavDayOpenV6)file.Records[2];
            // V6 holds amounts in Drc, with fixed Fe1 and Fe2 and a ForeignCurrencies list,
            // instead of V5's flat payment properties.
            Assert.Equal((17, 20000m, "B87654321", 1), (open.Dno, open.Drc.Fe1, open.Apn, open.Bsr));

            var receipt = (NavNormalV6)file.Records[3];
            Assert.Equal(("NY-0101", 1000m, "n4", "h04", 4), (receipt.Id, receipt.SumValue, receipt.NavCrc, receipt.Hsh, receipt.Rsr));
            Assert.Equal((500m, 100m), (receipt.Drc.Fe1, receipt.Drc.Fe2));
            var euro = Assert.Single(receipt.Drc.ForeignCurrencies);
            Assert.Equal(("EUR", 1m, 400m), (euro.Cty, euro.Cam, euro.Cft));
            Assert.False(receipt.IsCancelled);

            var storno = (NavStornoV6)file.Records[4];
            // V6 storno and return sums are negative, unlike V5's positive SumValue, and they link
            // back through Sbn and Vdb.
            Assert.Equal(("SZ-0101", "NY-0101", -700m), (storno.Id, storno.Sbn, storno.Sum));
            var returned = (NavReturnedV6)file.Records[5];
            Assert.Equal((NavXmlRecordType.Returned, "NY-0101", -300m), (returned.Type, returned.Vdb, returned.Sum));
            var close = (NavDayCloseV6)file.Records[8];
            Assert.Equal(("0043", 20500m, 700m), (close.Zsz, close.Nsg, close.Nst));
        }

        [Fact]
        public void V6CopyNumberComesFromCpyAndAnEdnWithoutEdaHasNoLines()
        {
            // CPY is inserted after the receipt's NAV element, and an EDN row without EDA children
            // is appended; Cpy then reads 2 while NavCrc stays n4.
            var file = ReadChanged("journal_v6.xml", "<NAV>n4</NAV>", "<NAV>n4</NAV><CPY>2</CPY>",
                "</ROWS>", "<EDN><RSR>11</RSR><BSR>7</BSR><DTS>2026-11-03T18:10:00</DTS><EIT>Info</EIT><NAV>n11</NAV><CNC>0</CNC><HSH>h11</HSH></EDN></ROWS>");

            Assert.Equal((2, "n4"), (((NavNormalV6)file.Records[3]).Cpy, ((NavNormalV6)file.Records[3]).NavCrc));
            // The EDN without EDA gives an empty Lines collection, not null.
            Assert.Empty(file.Records.OfType<NavEdV6>().Single().Lines);
        }

        [Fact]
        public void EqualCurrencyCollectionsOfTwoReadsFindEachOtherInAHashSet()
        {
            // Two separate reads give distinct instances, so equality must be by value.
            var first = ((NavNormalV6)Read("journal_v6.xml").Records[3]).Drc;
            var second = ((NavNormalV6)Read("journal_v6.xml").Records[3]).Drc;

            Assert.Equal(first, second);
            // A HashSet finds the item only if GetHashCode agrees with Equals for equal Drc
            // values.
            Assert.Contains(second, new System.Collections.Generic.HashSet<CurrencyCollection> { first });
        }

        [Fact]
        public void TestModeFollowsTheElementNameButNotForEvt()
        {
            foreach (var file in new[] { Read("journal_v5.xml"), Read("journal_v6.xml") })
            {
                // Intersect keeps the test ids present in each file, so exactly the records with
                // those ids, and no others, are in test mode.
                Assert.Equal(new[] { "NY-T001", "NY-T101" }.Intersect(file.Records.Select(r => r.Id)), file.Records.Where(r => r.IsTestMode).Select(r => r.Id));
                Assert.False(file.Records.OfType<INavEvt>().Single().IsTestMode);
            }
        }

        [Fact]
        public void EvcCodesParseWithoutCaseAndUnknownOnesBecomeLcl()
        {
            // An unknown code falls back to Lcl, while the V6 sample's code maps to Prn; codes are
            // matched case-insensitively.
            Assert.Equal(EvcTypes.Lcl, Read("journal_v5.xml").Records.OfType<INavEvt>().Single().Evc);
            Assert.Equal(EvcTypes.Prn, Read("journal_v6.xml").Records.OfType<INavEvt>().Single().Evc);
        }

        [Fact]
        public void TudCreationDateIsTakenFromOld()
        {
            foreach (var file in new[] { Read("journal_v5.xml"), Read("journal_v6.xml") })
            {
                var tud = file.Records.OfType<INavTud>().Single();
                // CreationDate equals Old and differs from New in both versions.
                Assert.Equal(tud.Old, tud.CreationDate);
                Assert.NotEqual(tud.New, tud.CreationDate);
            }
        }

        [Fact]
        public void ZqqNonTaxReceiptNumberReplacesTheId()
        {
            var cashIn = Read("journal_v5.xml").Records.OfType<NavCashInV5>().Single();

            // The cash-in's Id is its ZQQ non-tax receipt number.
            Assert.Equal("NNY-77", cashIn.Id);
            Assert.Equal(5000m, cashIn.SumValue);
        }

        [Fact]
        public void ItemsStartAtEachNaAndCollectTheFieldsAfterIt()
        {
            // Each NA element starts a new item, and the fields up to the next NA belong to it;
            // the remark therefore lands on the first item, and the second item's Rm is null.
            var items = ((NavNormalV6)Read("journal_v6.xml").Records[3]).Itl;

            Assert.Equal(2, items.Count);
            Assert.Equal(("Kenyér", 350m, 2m, "db", 700m, "A", NavTetelJelleg.Termek), (items[0].Na, items[0].Un, items[0].Qy, items[0].Iu, items[0].Su, items[0].Vc, items[0].Ty));
            Assert.Equal(new[] { "friss" }, items[0].Rm);
            Assert.Equal(("Szerviz", NavTetelJelleg.Szolgaltatas, null), (items[1].Na, items[1].Ty, items[1].Rm));
        }
    }
}
