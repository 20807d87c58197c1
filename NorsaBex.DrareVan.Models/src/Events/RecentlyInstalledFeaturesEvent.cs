/*
 * Prism event carrying a list of products recently installed.
 */
using Prism.Events;

namespace NorsaBex.DrareVan.Events
{
    public class RecentlyInstalledFeaturesEvent : PubSubEvent<RecentlyInstalledFeaturesPayload>
    {
    }
}
