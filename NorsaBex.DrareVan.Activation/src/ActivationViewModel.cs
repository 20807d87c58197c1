/*
 * Derives a product's activation status from the bottom of its tree up. Sub-products are resolved
 * first, then the product takes the strongest status among its own features and direct
 * sub-products. Activated ranks above NetworkLicense, and both rank above Unlicensed.
 */
using System.Collections.Generic;
using System.Linq;
using NorsaBex.DrareVan.Activation.Models;
using NorsaBex.DrareVan.Models;
using NorsaBex.DrareVan.Models.BaseClasses;

namespace NorsaBex.DrareVan.Activation
{
    /// <summary>
    /// The DataContext of NLMView.
    /// </summary>
    public class ActivationViewModel : ModelBase, IActivationViewModel
    {
        public NlmSettings Nlm { get; } = new NlmSettings();

        /// <summary>
        /// Sets the product's status from its features' and sub-products' statuses; it makes no
        /// licence of its own.
        /// </summary>
        public void SetAppActivationStatus(ProductModel product)
        {
            // Recursing first means each sub-product's ActivationStatus is already derived when it
            // is read below.
            foreach (var subProduct in product.Products)
            {
                SetAppActivationStatus(subProduct);
            }

            List<AppActivationStatus> statuses = product.Features.Select(f => f.ActivationStatus)
                .Concat(product.Products.Select(p => p.ActivationStatus)).ToList();

            // Example: statuses Unlicensed, NetworkLicense and Activated give Activated. With no
            // features and no sub-products the list is empty and the product becomes Unlicensed.
            if (statuses.Contains(AppActivationStatus.Activated))
            {
                product.ActivationStatus = AppActivationStatus.Activated;
            }
            else if (statuses.Contains(AppActivationStatus.NetworkLicense))
            {
                product.ActivationStatus = AppActivationStatus.NetworkLicense;
            }
            else
            {
                product.ActivationStatus = AppActivationStatus.Unlicensed;
            }
        }
    }
}
