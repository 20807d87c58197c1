/*
 * Lets callers recompute a product's activation status without depending on ActivationViewModel.
 */
using NorsaBex.DrareVan.Models;

namespace NorsaBex.DrareVan.Activation
{
    public interface IActivationViewModel
    {
        void SetAppActivationStatus(ProductModel product);
    }
}
