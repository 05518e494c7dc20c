/*
 * Static checks named by the CustomValidation attributes on Plu, Collector, Voucher and User. Each
 * takes one row and returns either ValidationResult.Success or a Hungarian message tied to the
 * offending property names. The uniqueness and existence checks fetch the main view model from the
 * DI container on every call. So a row is judged against whatever the grids hold at the moment of
 * validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Ixledex.ServiceMain.Common;
using Ixledex.ServiceMain.Interfaces;

namespace Ixledex.ServiceMain.Entities {
    public class OfflineCustomValidator {
        /// <summary>
        /// Counts other rows in the PLU list with the same Code, skipping the row itself. If rows A
        /// and B both have Code 5, each sees the other and both report the error.
        /// </summary>
        public static ValidationResult ValidateUniquePlu(Plu plu) {
            int darab =
                Common.Common.DI.GetInstance<IMainViewModel>().PluViewModel.Items.Count(
                    p => p != plu && plu.Code == p.Code);
            if (darab != 0) {
                return new ValidationResult("A kódnak egyedinek kell lennie!", new[] { "Code" });
            }
            return ValidationResult.Success;
        }

        /// <summary>
        /// A null, empty or "0" barcode never conflicts, so many rows may leave it unset. Otherwise
        /// every row sharing a barcode fails.
        /// </summary>
        public static ValidationResult ValidateUniquePluBarCode(Plu plu) {
            int darab =
                Common.Common.DI.GetInstance<IMainViewModel>().PluViewModel.Items.Count(
                    p => p != plu && !String.IsNullOrEmpty(plu.BarCode) && plu.BarCode != "0" && plu.BarCode == p.BarCode);
            if (darab != 0) {
                return new ValidationResult("Két terméknek nem lehet azonos a vonalkódja!", new[] { "BarCode" });
            }
            return ValidationResult.Success;
        }

        /// <summary>
        /// Both lists become dictionaries keyed by code, which requires collector and VAT codes to
        /// be unique in their lists, or ToDictionary throws.
        /// </summary>
        public static ValidationResult ValidateExistsVatCollector(Plu plu) {
            Dictionary<int, CashRegister.Messages.Collector> collectors =
                Common.Common.DI.GetInstance<IMainViewModel>().PluViewModel.Collectors.ToDictionary(c => c.Code);
            Dictionary<string, CashRegister.Messages.Vat> vats =
                Common.Common.DI.GetInstance<IMainViewModel>().PluViewModel.Vats.ToDictionary(v => v.Code);
            // A missing collector code or an empty VAT code counts as present. When both are
            // unknown, only the collector error is returned, because the VAT message is chosen
            // only when the collector exists.
            bool collectorExists = !plu.CollectorCode.HasValue || collectors.ContainsKey(plu.CollectorCode.Value);
            bool vatExists = String.IsNullOrEmpty(plu.VatCode) || vats.ContainsKey(plu.VatCode);
            if (!collectorExists || !vatExists) {
                if (collectorExists) {
                    return new ValidationResult("A pénztárgépen nincs ilyen áfa kategória programozva!", new[] {"VatCode"});
                }
                return new ValidationResult("A pénztárgépen nincs ilyen gyűjtő programozva!", new[] { "CollectorCode" });
            }
            return ValidationResult.Success;
        }

        public static ValidationResult ValidatePriceFinalCollector(Collector collector) {
            // A fixed-price collector with Price 0 fails. With PriceFinal false, any price passes.
            if (collector.PriceFinal && collector.Price == 0) {
                return new ValidationResult("Kérem adjon meg fix árat!", new[] { "Price" });
            }
            return ValidationResult.Success;
        }

        public static ValidationResult ValidateUniqueCollector(Collector collector) {
            int darab =
                Common.Common.DI.GetInstance<IMainViewModel>().CollectorViewModel.Items.Count(
                    c => c != collector && collector.Code == c.Code);
            if (darab != 0) {
                return new ValidationResult("A kódnak egyedinek kell lennie!", new[] {"Code"});
            }
            return ValidationResult.Success;
        }

        public static ValidationResult ValidateCollectorMaxValue(Collector collector) {
            // A MaxValue of 0 or below turns the limit off. MaxValue 1000 with Price 1500 fails,
            // MaxValue 0 with Price 1500 passes, and a Price equal to MaxValue passes.
            if (collector.MaxValue > 0 && collector.Price > collector.MaxValue) {
                return new ValidationResult("A fixár nem lehet nagyobb az értékhatárnál!", new[] { "Price" });
            }
            return ValidationResult.Success;
        }

        /// <summary>
        /// Vouchers are told apart by Name, not by a code.
        /// </summary>
        public static ValidationResult ValidateUniqueVoucher(Voucher voucher) {
            int darab =
                Common.Common.DI.GetInstance<IMainViewModel>().VoucherViewModel.Items.Count(
                    v => v != voucher && voucher.Name == v.Name);
            if (darab != 0) {
                return new ValidationResult("A névnek egyedinek kell lennie!", new[] { "Name" });
            }
            return ValidationResult.Success;
        }

        public static ValidationResult ValidateUniqueUser(User user) {
            int darab =
                Common.Common.DI.GetInstance<IMainViewModel>().UserViewModel.Items.Count(
                    u => u != user && user.Code == u.Code);
            if (darab != 0) {
                return new ValidationResult("A kódnak egyedinek kell lennie!", new[] { "Code" });
            }
            return ValidationResult.Success;
        }

    	public static ValidationResult ValidateUserPassword(User user) {
    	    // A password of "0" skips every check even when HasPassword is set, and so does
    	    // HasPassword being false.
    	    if (user.HasPassword && user.Password != "0")
    	    {
    	        if (String.IsNullOrEmpty(user.Password))
    	        {
    	            return new ValidationResult("Jelszó megadása kötelező!", new[] { "Password" });
    	        }

    	        // The range is inclusive: "abc" fails and "abcd" passes. The empty check above
    	        // runs first, so Length is never read on null.
    	        if (user.Password.Length < 4 || user.Password.Length > 12)
    	        {
    	            return new ValidationResult("A jelszó minimum 4 maximum 12 karakter lehet!", new[] { "Password" });
    	        }

    	        if (user.Password != user.ConfirmPassword)
    	        {
    	            // A mismatch is reported on both Password and ConfirmPassword.
    	            return new ValidationResult("A jelszónak és megerősítésének meg kell egyeznie!", new[] { "Password", "ConfirmPassword" });
    	        }
    	    }
    		return ValidationResult.Success;
    	}
    }
}
