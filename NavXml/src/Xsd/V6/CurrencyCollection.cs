/*
 * Compares two currency collections by value. The three decimal scalars must match exactly. The
 * ForeignCurrencies and OtherCurrencies lists are then each compared after zero entries are
 * dropped and entries are merged per currency key. Equals(CurrencyCollection) drives the
 * comparison and calls SumUpForeignCurrency and SumUpOtherCurrency to do the merging, and the
 * object override and the == and != operators route into it. GetHashCode uses only the scalars, so
 * collections whose lists differ can share a hash.
 */
using System.Collections.Generic;
using System.Linq;

namespace NavXml.Xsd.V6
{
   public class  CurrencyCollection
    {
        public decimal Fe1 { get; set; }

        /// <summary>
        /// The setter can still assign null, and Equals treats a null list the same as an empty
        /// one.
        /// </summary>
        public List<ForeignCurrency> ForeignCurrencies { get; set; } = new List<ForeignCurrency>();

        public decimal Fe2 { get; set; }

        public decimal Fee { get; set; }

        public List<OtherCurrency> OtherCurrencies { get; set; } = new List<OtherCurrency>();

        protected bool Equals(CurrencyCollection other)
        {
            // The cheap scalar checks run first, so a mismatch returns false before any list work.
            if (!(Fe1 == other.Fe1 &&
                  Fe2 == other.Fe2 &&
                  Fee == other.Fee))
            {
                return false;
            }

            var fcIsEqual = false;
            // A list counts as zero when it is null, empty, or every entry has both Cft and Cam
            // equal to zero. Two zero lists are equal whatever they hold, e.g. null and [{Cft 0,
            // Cam 0}].
            var fcIsZero = ForeignCurrencies == null || ForeignCurrencies.Count == 0 || ForeignCurrencies.All(f => f.Cft == decimal.Zero && f.Cam == decimal.Zero);
            var fcIsZeroOther = other.ForeignCurrencies == null || other.ForeignCurrencies.Count == 0 ||
                                other.ForeignCurrencies.All(f => f.Cft == decimal.Zero && f.Cam == decimal.Zero);

            if (fcIsZero && fcIsZeroOther)
            {
                fcIsEqual = true;
            }
            else if (fcIsZero != fcIsZeroOther)
            {
                fcIsEqual = false;
            } 
            else 
            {
                // This branch is reached only when both sides are non-zero, so neither list is
                // null here.
                var fcNonZero = ForeignCurrencies.Where(f => f.Cam != decimal.Zero || f.Cft != decimal.Zero).ToList();
                var fcNonZeroOther = other.ForeignCurrencies.Where(f => f.Cam != decimal.Zero || f.Cft != decimal.Zero).ToList();
                // sum up per currency
                var sumFc = SumUpForeignCurrency(fcNonZero);
                var sumFcOther = SumUpForeignCurrency(fcNonZeroOther);
                // Counts are compared after merging. So [{Cty X, Cft 10}, {Cty X, Cft 5}] and
                // [{Cty X, Cft 15}] both reduce to one entry and can match.
                if (sumFc.Count != sumFcOther.Count)
                {
                    fcIsEqual = false;
                }
                else
                {
                    // both are same length
                    fcIsEqual = sumFc.All(f => sumFcOther.Exists(f.IsEqualTo));
                }
            }

            if (!fcIsEqual)
            {
                return false;
            }

            var ocIsEqual = false;
            // OtherCurrencies follow the same rules, but an entry counts as zero when its Fes
            // alone is zero.
            var ocIsZero = OtherCurrencies == null || OtherCurrencies.Count == 0 || OtherCurrencies.All(o => o.Fes == decimal.Zero);
            var ocIsZeroOther = other.OtherCurrencies == null || other.OtherCurrencies.Count == 0 || other.OtherCurrencies.All(o => o.Fes == decimal.Zero);

            if (ocIsZero && ocIsZeroOther)
            {
                ocIsEqual = true;
            }
            else if (ocIsZero != ocIsZeroOther)
            {
                ocIsEqual = false;
            }
            else
            {
                var ocNonZero = OtherCurrencies.Where(o => o.Fes != decimal.Zero).ToList();
                var ocNonZeroOther = other.OtherCurrencies.Where(o => o.Fes != decimal.Zero).ToList();
                // sum up per currency
                var sumOc = SumUpOtherCurrency(ocNonZero);
                var sumOtherOc = SumUpOtherCurrency(ocNonZeroOther);
                if (sumOc.Count != sumOtherOc.Count)
                {
                    ocIsEqual = false;
                }
                else
                {
                    // both are same length
                    ocIsEqual = sumOc.All(f => sumOtherOc.Exists(f.IsEqualTo));
                }
            }

            if (!ocIsEqual)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns null for null input, and returns the input list itself, unmerged, when it has
        /// fewer than two entries. Otherwise it builds new entries grouped by Cty, summing Cft and
        /// Cam and taking Cra from the first entry of each group, so differing Cra values within a
        /// group do not reach the comparison.
        /// </summary>
        static List<ForeignCurrency> SumUpForeignCurrency(List<ForeignCurrency> fc)
        {
            if (fc == null)
            {
                return null;
            }

            if (fc.Count < 2)
            {
                return fc;
            }

            return fc.GroupBy(c => c.Cty)
                        .Select(g => new ForeignCurrency
                        {
                            Cty = g.Key,
                            Cra = g.First().Cra,
                            Cft = g.Sum(c => c.Cft),
                            Cam = g.Sum(c => c.Cam)
                        })
                        .ToList();
        }

        static List<OtherCurrency> SumUpOtherCurrency(List<OtherCurrency> oc)
        {
            if (oc == null)
            {
                return null;
            }

            if (oc.Count < 2)
            {
                return oc;
            }

            // Fes values under the same Fen are summed, e.g. Fes 3 and 4 become a single entry
            // with Fes 7.
            return oc.GroupBy(o => o.Fen)
                      .Select(g => new OtherCurrency { Fen = g.Key, Fes = g.Sum(o => o.Fes) })
                      .ToList();
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type match is required, so an instance of a derived type never equals a
            // base instance.
            if (obj.GetType() != GetType()) return false;
            return Equals((CurrencyCollection)obj);
        }

        public override int GetHashCode()
        {
            // Only the scalars are hashed: Equals compares the lists by their summed non-zero
            // entries, not by reference. Multiplying by 397 may overflow; unchecked lets it wrap.
            unchecked
            {
                var hashCode = Fe1.GetHashCode();
                hashCode = (hashCode * 397) ^ Fe2.GetHashCode();
                hashCode = (hashCode * 397) ^ Fee.GetHashCode();
                return hashCode;
            }
        }

        public static bool operator ==(CurrencyCollection left, CurrencyCollection right)
        {
            // The static object.Equals handles null and same-reference cases before calling the
            // virtual override, so two null operands are equal and a single null operand is not.
            return Equals(left, right);
        }

        public static bool operator !=(CurrencyCollection left, CurrencyCollection right)
        {
            return !Equals(left, right);
        }
    }
}
