/*
 * Declares ThemeManagerPreload, a class with no members or behavior.
 */
namespace NorsaBex.DrareVan.Themes
{
    public class ThemeManagerPreload
    {
    }
}
