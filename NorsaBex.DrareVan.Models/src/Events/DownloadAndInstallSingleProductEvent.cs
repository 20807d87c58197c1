/*
 * Prism event; DockApplication's handler looks the named product up and downloads it.
 */
using Prism.Events;

namespace NorsaBex.DrareVan.Events
{
    public class DownloadAndInstallSingleProductEvent : PubSubEvent<DownloadAndInstallSingleProductEventArgs>
    {
    }
}
