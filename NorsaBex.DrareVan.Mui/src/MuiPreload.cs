/*
 * Declares an empty public class with no members or behavior.
 */
using System.Windows;

namespace NorsaBex.DrareVan.Mui
{
    public class MuiPreload
    {
    }
}
