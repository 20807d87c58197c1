/*
 * A store product as deserialized from the store JSON. Only IconLocation raises PropertyChanged on
 * assignment; other properties change without notifying a bound view. The three lists start empty,
 * so tree walks need no null checks unless the JSON sets them to null. ChangelogList has no
 * default.
 */
using System;
using System.Collections.Generic;
using NorsaBex.DrareVan.Models.BaseClasses;

namespace NorsaBex.DrareVan.Models
{
    /// <summary>
    /// A product of the store: a single tool (Features) or a suite of products.
    /// </summary>
    public class ProductModel : ModelBase
    {
        public string Guid { get; set; }
        public string Name { get; set; }
        public string AppShortName { get; set; }
        public ProductType Type { get; set; }
        public string Description { get; set; }
        public string Version { get; set; }
        public DateTime Date { get; set; }
        public string IconUrl { get; set; }

        private string _iconLocation;
        public string IconLocation
        {
            get { return _iconLocation; }
            set
            {
                _iconLocation = value;
                OnPropertyChanged(nameof(IconLocation));
            }
        }

        public string BuyAppUrl { get; set; }
        public string WhatsNewUrl { get; set; }
        public string HelpUrl { get; set; }
        public string AboutProductUrl { get; set; }
        public AppCommercialType ProductCommerceType { get; set; }
        /// <summary>
        /// For a parent product, ActivationViewModel.SetAppActivationStatus derives this from its
        /// features and sub-products and overwrites it on each call.
        /// </summary>
        public AppActivationStatus ActivationStatus { get; set; }
        public bool IsRootProduct { get; set; }
        public List<AppModel> Features { get; set; } = new List<AppModel>();
        public List<ProductModel> Products { get; set; } = new List<ProductModel>();
        /// <summary>
        /// ActivationViewModel and ProductExtensions walk only Features and Products, never
        /// ProductGroups.
        /// </summary>
        public List<ProductModel> ProductGroups { get; set; } = new List<ProductModel>();
        public List<string> ChangelogList { get; set; }

        public override string ToString() => Name;
    }
}
