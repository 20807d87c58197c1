/*
 * Pack and PackGroup become the constructor arguments of the ViewModelType instance.
 */
using System;
using NorsaBex.DrareVan.Models;

namespace NorsaBex.DrareVan.Events
{
    public class OpenViewEventArgs
    {
        public ProductModel Pack { get; set; }
        public ProductModel PackGroup { get; set; }
        public Type ViewModelType { get; set; }
    }
}
