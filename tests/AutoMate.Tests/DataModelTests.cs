/*
 * Round-trips a rule through a copy of the template database. The copy is upgraded, a rule and its
 * dependent rows are saved in one context, and a second context reads them back together with the
 * RuleSummaries and ExecutionRules sets built from them.
 */
using System;
using System.IO;
using System.Linq;
using AutoMate;
using DataModel;
using Xunit;

namespace AutoMate.Tests
{
    public class DataModelTests
    {
        [Fact]
        public void RuleWithConditionActionAndCountersIsSavedAndReadBackFromTheTemplateDatabase()
        {
            // A database made as InitializeDatabase makes it: a copy of the template beside the
            // add-in (CodeBase, since the runner shadow-copies assemblies).
            string addindir = Path.GetDirectoryName(new Uri(typeof(Entities).Assembly.CodeBase).LocalPath);
            string template = Path.Combine(addindir, "_auto-mate.vdb6");
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            File.Copy(template, path);
            // UpgradeV12DB must report success on the copy before the copy is used.
            Assert.True(Util.UpgradeV12DB(path));
            string cs = "data source=" + path;

            int ruleid;
            using (Entities context = Entities.Create(cs))
            {
                Rule rule = new Rule(true);
                rule.RuleName = "File invoices";
                context.Rules.Add(rule);
                // The rule is saved first so that RuleID is assigned before AddDependancies
                // creates rows keyed to it.
                context.SaveChanges();
                ruleid = rule.RuleID;

                Rule.TableWrapper tw = Rule.AddDependancies(context, ruleid);
                tw.condition.FromAddress = "billing@example.com";
                tw.action.MoveAction = true;
                tw.action.MoveFolderPath = @"Inbox\Invoices";
                // This value is above the int range, so the test checks that the match value is
                // stored and read back as a 64-bit number.
                tw.counter.Cntr1MatchValue = 5000000000;
                context.Counters.Single(c => c.CountersID == 1).Counter1 = 7;
                context.SaveChanges();
            }

            using (Entities context = Entities.Create(cs))
            {
                Rule.TableWrapper tw = Rule.GetRuleDependancies(context, ruleid);
                Assert.Equal("billing@example.com", tw.condition.FromAddress);
                // MsgAgeID was never set, so 13 comes from the rows AddDependancies made;
                // ExecutionTime likewise reads back as 0.
                Assert.Equal(13, tw.condition.MsgAgeID);
                Assert.True(tw.action.MoveAction);
                Assert.Equal(5000000000, tw.counter.Cntr1MatchValue);
                Assert.Equal(0m, tw.stats.ExecutionTime);
                Assert.Equal(7, context.Counters.Single(c => c.CountersID == 1).Counter1);

                RuleSummary summary = context.RuleSummaries.Single(r => r.RuleID == ruleid);
                Assert.Equal("File invoices", summary.RuleName);
                // The summary carries the group name, which is General for a rule made with new
                // Rule(true).
                Assert.Equal("General", summary.RuleGroupName);
                Assert.Equal(@"Inbox\Invoices", summary.MoveFolderPath);
                Assert.True(summary.SortID > 0);
                Assert.True(context.ExecutionRules.Any(r => r.RuleID == ruleid && r.FromAddress.Contains("billing@")));
            }
            File.Delete(path);
        }
    }
}
