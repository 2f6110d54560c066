using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace DataModel
{
    /// <summary>
    /// The rules database (auto-mate.vdb6). The schema comes from auto-mate.sql, never from the
    /// model: no initializer runs, so a file that lacks a table fails on first use rather than
    /// being rebuilt. Seven sets are views (RuleSummaries, ExecutionRules, ExecuteRules,
    /// PromptSendRules, AutoBccRules, AddressListPhrases, FromAddressPhrases) and are read-only.
    /// </summary>
    [DbConfigurationType(typeof(EntitiesConfiguration))]
    public partial class Entities : DbContext
    {
        static Entities()
        {
            Database.SetInitializer<Entities>(null);
        }

        public Entities(DbConnection connection)
            : base(connection, true)
        {
        }

        /// <summary>
        /// connectionString is an ADO.NET SQLite string, e.g. "data source=C:\...\auto-mate.vdb6".
        /// The context owns the connection and closes it on Dispose.
        /// </summary>
        public static Entities Create(string connectionString)
        {
            return new Entities(new SQLiteConnection(connectionString));
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // SQLite has no schemas; table names are used as they are.
            modelBuilder.HasDefaultSchema("");
        }

        public virtual DbSet<Rule> Rules { get; set; }
        public virtual DbSet<Condition> Conditions { get; set; }
        public virtual DbSet<Action> Actions { get; set; }
        public virtual DbSet<RuleCounter> RuleCounters { get; set; }
        public virtual DbSet<RuleStat> RuleStats { get; set; }
        public virtual DbSet<Counter> Counters { get; set; }
        public virtual DbSet<Option> Options { get; set; }
        public virtual DbSet<RuleEvent> RuleEvents { get; set; }
        public virtual DbSet<RuleGroup> RuleGroups { get; set; }
        public virtual DbSet<RuleType> RuleTypes { get; set; }
        public virtual DbSet<RuleToPhrase> RuleToPhrases { get; set; }
        public virtual DbSet<RuleToAddressList> RuleToAddressLists { get; set; }
        public virtual DbSet<Template> Templates { get; set; }
        public virtual DbSet<TmplAttachment> TmplAttachments { get; set; }
        public virtual DbSet<AddressList> AddressLists { get; set; }
        public virtual DbSet<AddressListEntry> AddressListEntries { get; set; }
        public virtual DbSet<MsgAge> MsgAges { get; set; }
        public virtual DbSet<MessageType> MessageTypes { get; set; }
        public virtual DbSet<TextExtract> TextExtracts { get; set; }
        public virtual DbSet<SuggestFolder> SuggestFolders { get; set; }
        public virtual DbSet<FolderTiming> FolderTimings { get; set; }
        public virtual DbSet<RecentFolder> RecentFolders { get; set; }
        public virtual DbSet<Backup> Backups { get; set; }
        public virtual DbSet<OneClickAction> OneClickActions { get; set; }
        public virtual DbSet<SMSProvider> SMSProviders { get; set; }
        public virtual DbSet<SpamFilterSetting> SpamFilterSettings { get; set; }

        // views
        public virtual DbSet<RuleSummary> RuleSummaries { get; set; }
        public virtual DbSet<ExecutionRule> ExecutionRules { get; set; }
        public virtual DbSet<ExecuteRule> ExecuteRules { get; set; }
        public virtual DbSet<PromptSendRule> PromptSendRules { get; set; }
        public virtual DbSet<AutoBccRule> AutoBccRules { get; set; }
        public virtual DbSet<AddressListPhras> AddressListPhrases { get; set; }
        public virtual DbSet<FromAddressPhras> FromAddressPhrases { get; set; }
    }

    /// <summary>
    /// Registers the SQLite provider in code, so no app.config entries are needed. The .NET
    /// Standard build of System.Data.SQLite gives its connections no provider factory of their
    /// own, hence the resolver.
    /// </summary>
    public class EntitiesConfiguration : DbConfiguration
    {
        public EntitiesConfiguration()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            SetProviderServices("System.Data.SQLite", (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
            SetProviderFactoryResolver(new FactoryResolver());
        }

        private class FactoryResolver : IDbProviderFactoryResolver
        {
            public DbProviderFactory ResolveProviderFactory(DbConnection connection)
            {
                if (connection is SQLiteConnection)
                {
                    return SQLiteFactory.Instance;
                }
                return EntityProviderFactory.Instance;
            }
        }
    }
}
