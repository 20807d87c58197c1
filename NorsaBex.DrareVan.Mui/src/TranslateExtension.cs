/*
 * Supplies XAML with a display string built at load time: ProvideValue looks up Key through
 * Ac.Mui.Localization, passes DefaultValue only when it is set, appends Postfix, and uppercases
 * the result if ToUpper is true.
 */
using System;
using System.Text;
using System.Windows.Markup;
using System.Windows.Controls;

namespace NorsaBex.DrareVan.Mui
{
    public class TranslateExtension : MarkupExtension
    {
        private string _key;
        private string _defaultValue;

        public TranslateExtension()
        { }

        public TranslateExtension(string key, string defaultValue)
        {
            _key = key;
            _defaultValue = defaultValue;
        }

        [ConstructorArgument("key")]
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        [ConstructorArgument("defaultValue")]
        public string DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }

        /// <summary>
        /// Starts empty so that an unset Postfix appends nothing.
        /// </summary>
        private string _postfix = "";

        [ConstructorArgument("postfix")]
        public string Postfix
        {
            get { return _postfix; }
            set { _postfix = value; }
        }

        public bool ToUpper { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Postfix is added after the lookup, so it is never itself translated.
            string str = (_defaultValue != null) ? Ac.Mui.Localization.GetString(_key, _defaultValue) + _postfix : Ac.Mui.Localization.GetString(_key) + _postfix;
            // String.ToUpper() applies the current culture's casing rules.
            if (ToUpper) str = str.ToUpper();

            return str;
        }
    }
}
