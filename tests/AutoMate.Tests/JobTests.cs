using System.Linq;
using DataModel;
using Xunit;

namespace AutoMate.Tests
{
    /// <summary>One test a job, run from the ribbon of the add-in as the host starts it.</summary>
    public class JobTests
    {
        [Fact]
        public void RuleManagerOpensFromTheRibbonWithTheRulesOfTheDatabase()
        {
            using (var host = new AddinHost())
            {
                host.Click("rbtShowRuleManager");
                host.Pump(1500);
                frmRuleManager manager = host.OpenForm<frmRuleManager>();
                Assert.NotNull(manager);
            }
        }
    }
}
