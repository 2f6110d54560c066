namespace AutoMate
{
    partial class frmRuleManager : DevComponents.DotNetBar.Office2007RibbonForm
    {
        public enum RefreshTarget { rmRefreshAll, rmRefreshSelected };
    }
}
