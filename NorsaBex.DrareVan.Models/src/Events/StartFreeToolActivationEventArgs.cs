/*
 * Identifies one pack three ways: display name, guid and short name.
 */
namespace NorsaBex.DrareVan.Events
{
    public class StartFreeToolActivationEventArgs
    {
        public string PackName { get; set; }
        public string PackGuid { get; set; }
        public string PackShortName { get; set; }
    }
}
