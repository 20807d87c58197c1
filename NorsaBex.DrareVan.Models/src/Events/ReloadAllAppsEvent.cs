/*
 * Payload-less Prism event; DockApplication publishes it after Revit initializes and after a
 * product reload.
 */
using Prism.Events;

namespace NorsaBex.DrareVan.Events
{
    public class ReloadAllAppsEvent : PubSubEvent
    {
    }
}
