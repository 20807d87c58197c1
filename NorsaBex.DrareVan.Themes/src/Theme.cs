namespace NorsaBex.DrareVan.Themes
{
    using System;

    /// <summary>
    /// A reseller theme: its name and the address of its VendorInfo.xaml dictionary.
    /// </summary>
    public class Theme
    {
        public Theme(string name, Uri uri)
        {
            Name = name;
            Uri = uri;
        }

        public string Name { get; }

        public Uri Uri { get; }
    }
}
