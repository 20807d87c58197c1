/*
 * Prism event whose payload names a pack by name, guid and short name.
 */
using Prism.Events;

namespace NorsaBex.DrareVan.Events
{
    public class StartFreeToolActivationEvent : PubSubEvent<StartFreeToolActivationEventArgs>
    {
    }
}
