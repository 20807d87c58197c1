/*
 * Holds the pack and pack group that the inactive product page binds to. Both are set once in the
 * constructor and have no setters afterwards.
 */
using NorsaBex.DrareVan.Data.Interfaces;
using NorsaBex.DrareVan.Models;
using NorsaBex.DrareVan.Models.BaseClasses;

namespace NorsaBex.DrareVan.UI.ViewModels
{
    public class InactiveProductViewModel : ModelBase, IViewModel
    {
        public InactiveProductViewModel(ProductModel pack, ProductModel packGroup)
        {
            Pack = pack;
            PackGroup = packGroup;
        }

        public ProductModel Pack { get; }

        public ProductModel PackGroup { get; }
    }
}
