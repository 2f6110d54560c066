// Stand-in for Redemption's RedemptionLoader, the source file the library ships for its users to
// compile into their own project: the add-in has it in its own namespace (files that don't import
// Redemption call it), and it creates the stand-in's Redemption objects instead of loading the DLL.
namespace AutoMate
{
    using Redemption;

    public static class RedemptionLoader
    {
        public static string DllLocation32Bit { get; set; }
        public static string DllLocation64Bit { get; set; }

        public static RDOSession new_RDOSession() => new RDOSession();
        public static MAPIUtils new_MAPIUtils() => new MAPIUtils();
        public static MAPITable new_MAPITable() => new MAPITable();
        public static MAPIFolder new_MAPIFolder() => new MAPIFolder();
        public static SafeMailItem new_SafeMailItem() => new SafeMailItem();
        public static SafePostItem new_SafePostItem() => new SafePostItem();
        public static SafeAppointmentItem new_SafeAppointmentItem() => new SafeAppointmentItem();
        public static SafeMeetingItem new_SafeMeetingItem() => new SafeMeetingItem();
        public static SafeReportItem new_SafeReportItem() => new SafeReportItem();
    }
}
