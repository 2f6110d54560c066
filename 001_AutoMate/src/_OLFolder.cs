/*
 * Maps the SQLite table OLFolder onto an entity built on the dOOdads SQLiteEntity base. Its typed
 * and string properties read and write the current row through base getters and setters keyed by
 * column name. Queries are built by touching members of Where or Aggregate, which create parameter
 * objects and register them on the entity's Query before Query.Load runs. Saves use the insert,
 * update and delete commands, whose parameters are bound by SourceColumn to row columns. RuleID is
 * the auto key: inserts omit it, and updates and deletes select the row by it. FlushData drops the
 * cached clauses along with the base data.
 */
using System;
using System.Data;
using MyGeneration.dOOdads.sqlite;
using System.Data.SQLite;

namespace AutoMate
{
    /// <summary>
    /// Declared abstract, so instances come from a subclass, which inherits every accessor, clause
    /// and command below unless it overrides the virtual members.
    /// </summary>
    public abstract class _OLFolder : SQLiteEntity
    {
        #region Default Constructor
        /// <summary>
        /// Both the table that queries read and the table the data maps to are set to OLFolder, so
        /// loading and saving address the same table.
        /// </summary>
        public _OLFolder()
        {
            this.QuerySource = "OLFolder";
            this.MappingName = "OLFolder";
        }
        #endregion
        #region Default Settings
        /// <summary>
        /// Runs against the DataTable the base supplies. Each text column defaults to an empty
        /// string and StoreKind defaults to 0, so a new row holds those values wherever nothing is
        /// assigned. RuleID gets no default here; GetAutoKeyColumns names it as the auto key and
        /// the insert leaves it out. Each named column must exist in the table, since the column
        /// indexer yields null for an unknown name and the assignment would then throw.
        /// </summary>
        protected override void SetColumnDefaults(System.Data.DataTable dataTable)
        {
            dataTable.Columns["EntryID"].DefaultValue = @"";
            dataTable.Columns["StoreID"].DefaultValue = @"";
            dataTable.Columns["FolderPath"].DefaultValue = @"";
            dataTable.Columns["StoreKind"].DefaultValue = Convert.ToInt32(0);
            dataTable.Columns["DiskFilePath"].DefaultValue = @"";
            dataTable.Columns["ComputerID"].DefaultValue = @"";
        }
        #endregion
        #region Where Clause
        /// <summary>
        /// Keeps one cached WhereParameter per column for the entity it was created with. The named
        /// properties add a column's condition once and then return the same object on every later
        /// read. TearOff instead adds a fresh condition on every access. Both paths register
        /// through the entity's Query.
        /// </summary>
        public class WhereClause
        {
            #region Where Parameters
            /// <summary>
            /// Cache for the named properties below. A null entry means that column's condition has
            /// not been added to the query since this clause was created or since the last
            /// WhereClauseReset.
            /// </summary>
            private WhereParameter _RuleID_W = null;
            private WhereParameter _EntryID_W = null;
            private WhereParameter _StoreID_W = null;
            private WhereParameter _FolderPath_W = null;
            private WhereParameter _StoreKind_W = null;
            private WhereParameter _DiskFilePath_W = null;
            private WhereParameter _ComputerID_W = null;
            #endregion
            public WhereClause(BusinessEntity entity)
            {
                this._entity = entity;
            }
            /// <summary>
            /// Created on first use and then reused. It holds a back reference to this clause,
            /// which is how its getters reach the entity's query.
            /// </summary>
            public TearOffWhereParameter TearOff
            {
                get
                {
                    if (_tearOff == null)
                    {
                        _tearOff = new TearOffWhereParameter(this);
                    }
                    return _tearOff;
                }
            }
            #region WhereParameter TearOff's
            /// <summary>
            /// Each getter builds a new WhereParameter from the column name and a freshly made
            /// SQLite parameter, adds it to the query, and returns it. Reading the same member
            /// twice leaves two conditions on the query. This lets one column be compared against
            /// more than one value.
            /// </summary>
            public class TearOffWhereParameter
            {
                public TearOffWhereParameter(WhereClause clause)
                {
                    this._clause = clause;
                }
                public WhereParameter RuleID
                {
                    get
                    {
                        // The column-name constant ties the condition to its column.
                        // Parameters.RuleID supplies a new parameter object, so this condition
                        // shares no instance with any command.
                        WhereParameter parm = new WhereParameter(_OLFolder.ColumnNames.RuleID, Parameters.RuleID);
                        this._clause._entity.Query.AddWhereParameter(parm);
                        return parm;
                    }
                }
                public WhereParameter EntryID
                {
                    get
                    {
                        WhereParameter parm = new WhereParameter(_OLFolder.ColumnNames.EntryID, Parameters.EntryID);
                        this._clause._entity.Query.AddWhereParameter(parm);
                        return parm;
                    }
                }
                public WhereParameter StoreID
                {
                    get
                    {
                        WhereParameter parm = new WhereParameter(_OLFolder.ColumnNames.StoreID, Parameters.StoreID);
                        this._clause._entity.Query.AddWhereParameter(parm);
                        return parm;
                    }
                }
                public WhereParameter FolderPath
                {
                    get
                    {
                        WhereParameter parm = new WhereParameter(_OLFolder.ColumnNames.FolderPath, Parameters.FolderPath);
                        this._clause._entity.Query.AddWhereParameter(parm);
                        return parm;
                    }
                }
                public WhereParameter StoreKind
                {
                    get
                    {
                        WhereParameter parm = new WhereParameter(_OLFolder.ColumnNames.StoreKind, Parameters.StoreKind);
                        this._clause._entity.Query.AddWhereParameter(parm);
                        return parm;
                    }
                }
                public WhereParameter DiskFilePath
                {
                    get
                    {
                        WhereParameter parm = new WhereParameter(_OLFolder.ColumnNames.DiskFilePath, Parameters.DiskFilePath);
                        this._clause._entity.Query.AddWhereParameter(parm);
                        return parm;
                    }
                }
                public WhereParameter ComputerID
                {
                    get
                    {
                        WhereParameter parm = new WhereParameter(_OLFolder.ColumnNames.ComputerID, Parameters.ComputerID);
                        this._clause._entity.Query.AddWhereParameter(parm);
                        return parm;
                    }
                }
                /// <summary>
                /// Back reference used only to reach _entity.Query when a parameter is registered.
                /// </summary>
                private WhereClause _clause;
            }
            #endregion
            /// <summary>
            /// The first access goes through TearOff and so adds the condition to the query. Later
            /// accesses return the cached object, so setting Value again changes that one condition
            /// instead of adding another. The other named properties below follow the same pattern
            /// for their own columns.
            /// </summary>
            public WhereParameter RuleID
            {
                get
                {
                    if (_RuleID_W == null)
                    {
                        _RuleID_W = TearOff.RuleID;
                    }
                    return _RuleID_W;
                }
            }
            public WhereParameter EntryID
            {
                get
                {
                    if (_EntryID_W == null)
                    {
                        _EntryID_W = TearOff.EntryID;
                    }
                    return _EntryID_W;
                }
            }
            public WhereParameter StoreID
            {
                get
                {
                    if (_StoreID_W == null)
                    {
                        _StoreID_W = TearOff.StoreID;
                    }
                    return _StoreID_W;
                }
            }
            public WhereParameter FolderPath
            {
                get
                {
                    if (_FolderPath_W == null)
                    {
                        _FolderPath_W = TearOff.FolderPath;
                    }
                    return _FolderPath_W;
                }
            }
            public WhereParameter StoreKind
            {
                get
                {
                    if (_StoreKind_W == null)
                    {
                        _StoreKind_W = TearOff.StoreKind;
                    }
                    return _StoreKind_W;
                }
            }
            public WhereParameter DiskFilePath
            {
                get
                {
                    if (_DiskFilePath_W == null)
                    {
                        _DiskFilePath_W = TearOff.DiskFilePath;
                    }
                    return _DiskFilePath_W;
                }
            }
            /// <summary>
            /// Last of the cached properties. Like the others, it registers with the query only
            /// while its field is null.
            /// </summary>
            public WhereParameter ComputerID
            {
                get
                {
                    if (_ComputerID_W == null)
                    {
                        _ComputerID_W = TearOff.ComputerID;
                    }
                    return _ComputerID_W;
                }
            }
            /// <summary>
            /// Clears both sides together: the cached fields here and the where parameters held by
            /// the query. Nulling only the cache would leave old conditions in the query. Flushing
            /// only the query would leave cached objects that later reads return without adding
            /// them back, so values set on them would no longer reach the query.
            /// </summary>
            public void WhereClauseReset()
            {
                this._RuleID_W = null;
                this._EntryID_W = null;
                this._StoreID_W = null;
                this._FolderPath_W = null;
                this._StoreKind_W = null;
                this._DiskFilePath_W = null;
                this._ComputerID_W = null;
                this._entity.Query.FlushWhereParameters();
            }
            /// <summary>
            /// Entity whose Query receives every parameter made by this clause or its tear-off.
            /// </summary>
            private BusinessEntity _entity;
            private TearOffWhereParameter _tearOff;
        }
        #endregion
        #region Aggregate Clause
        /// <summary>
        /// Mirrors WhereClause for aggregate parameters. It has the same lazy cache per column and
        /// a tear-off that adds a new parameter on each access, but it registers with
        /// AddAggregateParameter and clears with FlushAggregateParameters.
        /// </summary>
        public class AggregateClause
        {
            #region Aggregate Parameters
            private AggregateParameter _RuleID_W = null;
            private AggregateParameter _EntryID_W = null;
            private AggregateParameter _StoreID_W = null;
            private AggregateParameter _FolderPath_W = null;
            private AggregateParameter _StoreKind_W = null;
            private AggregateParameter _DiskFilePath_W = null;
            private AggregateParameter _ComputerID_W = null;
            #endregion
            public AggregateClause(BusinessEntity entity)
            {
                this._entity = entity;
            }
            public TearOffAggregateParameter TearOff
            {
                get
                {
                    if (_tearOff == null)
                    {
                        _tearOff = new TearOffAggregateParameter(this);
                    }
                    return _tearOff;
                }
            }
            #region AggregateParameter TearOff's
            /// <summary>
            /// Each getter creates a new AggregateParameter and adds it to the query, so repeated
            /// reads add repeated aggregates on the same column.
            /// </summary>
            public class TearOffAggregateParameter
            {
                public TearOffAggregateParameter(AggregateClause clause)
                {
                    this._clause = clause;
                }
                public AggregateParameter RuleID
                {
                    get
                    {
                        // Pairs the RuleID column name with a new SQLite parameter and registers
                        // it at once, before the caller configures the returned object.
                        AggregateParameter parm = new AggregateParameter(_OLFolder.ColumnNames.RuleID, Parameters.RuleID);
                        this._clause._entity.Query.AddAggregateParameter(parm);
                        return parm;
                    }
                }
                public AggregateParameter EntryID
                {
                    get
                    {
                        AggregateParameter parm = new AggregateParameter(_OLFolder.ColumnNames.EntryID, Parameters.EntryID);
                        this._clause._entity.Query.AddAggregateParameter(parm);
                        return parm;
                    }
                }
                public AggregateParameter StoreID
                {
                    get
                    {
                        AggregateParameter parm = new AggregateParameter(_OLFolder.ColumnNames.StoreID, Parameters.StoreID);
                        this._clause._entity.Query.AddAggregateParameter(parm);
                        return parm;
                    }
                }
                public AggregateParameter FolderPath
                {
                    get
                    {
                        AggregateParameter parm = new AggregateParameter(_OLFolder.ColumnNames.FolderPath, Parameters.FolderPath);
                        this._clause._entity.Query.AddAggregateParameter(parm);
                        return parm;
                    }
                }
                public AggregateParameter StoreKind
                {
                    get
                    {
                        AggregateParameter parm = new AggregateParameter(_OLFolder.ColumnNames.StoreKind, Parameters.StoreKind);
                        this._clause._entity.Query.AddAggregateParameter(parm);
                        return parm;
                    }
                }
                public AggregateParameter DiskFilePath
                {
                    get
                    {
                        AggregateParameter parm = new AggregateParameter(_OLFolder.ColumnNames.DiskFilePath, Parameters.DiskFilePath);
                        this._clause._entity.Query.AddAggregateParameter(parm);
                        return parm;
                    }
                }
                public AggregateParameter ComputerID
                {
                    get
                    {
                        AggregateParameter parm = new AggregateParameter(_OLFolder.ColumnNames.ComputerID, Parameters.ComputerID);
                        this._clause._entity.Query.AddAggregateParameter(parm);
                        return parm;
                    }
                }
                private AggregateClause _clause;
            }
            #endregion
            /// <summary>
            /// Adds the RuleID aggregate only on first access and returns the cached object
            /// afterwards. The remaining cached aggregate properties behave the same way.
            /// </summary>
            public AggregateParameter RuleID
            {
                get
                {
                    if (_RuleID_W == null)
                    {
                        _RuleID_W = TearOff.RuleID;
                    }
                    return _RuleID_W;
                }
            }
            public AggregateParameter EntryID
            {
                get
                {
                    if (_EntryID_W == null)
                    {
                        _EntryID_W = TearOff.EntryID;
                    }
                    return _EntryID_W;
                }
            }
            public AggregateParameter StoreID
            {
                get
                {
                    if (_StoreID_W == null)
                    {
                        _StoreID_W = TearOff.StoreID;
                    }
                    return _StoreID_W;
                }
            }
            public AggregateParameter FolderPath
            {
                get
                {
                    if (_FolderPath_W == null)
                    {
                        _FolderPath_W = TearOff.FolderPath;
                    }
                    return _FolderPath_W;
                }
            }
            public AggregateParameter StoreKind
            {
                get
                {
                    if (_StoreKind_W == null)
                    {
                        _StoreKind_W = TearOff.StoreKind;
                    }
                    return _StoreKind_W;
                }
            }
            public AggregateParameter DiskFilePath
            {
                get
                {
                    if (_DiskFilePath_W == null)
                    {
                        _DiskFilePath_W = TearOff.DiskFilePath;
                    }
                    return _DiskFilePath_W;
                }
            }
            public AggregateParameter ComputerID
            {
                get
                {
                    if (_ComputerID_W == null)
                    {
                        _ComputerID_W = TearOff.ComputerID;
                    }
                    return _ComputerID_W;
                }
            }
            /// <summary>
            /// Must clear the cache and the query's aggregate list together, for the same reason as
            /// WhereClauseReset. Otherwise cached objects would outlive the query entries they
            /// stood for.
            /// </summary>
            public void AggregateClauseReset()
            {
                this._RuleID_W = null;
                this._EntryID_W = null;
                this._StoreID_W = null;
                this._FolderPath_W = null;
                this._StoreKind_W = null;
                this._DiskFilePath_W = null;
                this._ComputerID_W = null;
                this._entity.Query.FlushAggregateParameters();
            }
            private BusinessEntity _entity;
            private TearOffAggregateParameter _tearOff;
        }
        #endregion
        /// <summary>
        /// Lists the six non-key columns. RuleID is absent because it is the auto key. No
        /// connection is set on the command here. The carriage returns and tabs inside the text
        /// only lay out the SQL.
        /// </summary>
        protected override IDbCommand GetInsertCommand()
        {
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "INSERT INTO [OLFolder]\r\n\t\t\t(\r\n\t\t\t\t[EntryID],\r\n\t\t\t\t[StoreID],\r\n\t\t\t\t[FolderPath],\r\n\t\t\t\t[StoreKind],\r\n\t\t\t\t[DiskFilePath],\r\n\t\t\t\t[ComputerID]\r\n\t\t\t)\r\n\t\t\tVALUES\r\n\t\t\t(\r\n\t\t\t\t@EntryID,\r\n\t\t\t\t@StoreID,\r\n\t\t\t\t@FolderPath,\r\n\t\t\t\t@StoreKind,\r\n\t\t\t\t@DiskFilePath,\r\n\t\t\t\t@ComputerID\r\n\t\t\t)";
            // CreateParameters is shared with the update command, so this command also carries the
            // @RuleID parameter, which only the update text refers to.
            CreateParameters(cmd);
            
            return (IDbCommand)cmd;
        }
        /// <summary>
        /// Writes the six non-key columns and finds the row by RuleID. Each parameter takes the
        /// row's current value through its SourceColumn, so the row is matched by its current
        /// RuleID.
        /// </summary>
        protected override IDbCommand GetUpdateCommand()
        {
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "UPDATE [OLFolder] SET \r\n\t\t\t\t[EntryID]=@EntryID,\r\n\t\t\t\t[StoreID]=@StoreID,\r\n\t\t\t\t[FolderPath]=@FolderPath,\r\n\t\t\t\t[StoreKind]=@StoreKind,\r\n\t\t\t\t[DiskFilePath]=@DiskFilePath,\r\n\t\t\t\t[ComputerID]=@ComputerID\r\n\t\t\tWHERE\r\n\t\t\t\t[RuleID]=@RuleID";
            CreateParameters(cmd);
            
            return (IDbCommand)cmd;
        }
        /// <summary>
        /// Needs only the key, so it adds the RuleID parameter directly instead of calling
        /// CreateParameters.
        /// </summary>
        protected override IDbCommand GetDeleteCommand()
        {
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "DELETE FROM [OLFolder] \r\n\t\t\tWHERE\r\n\t\t\t\t[RuleID]=@RuleID";
            int idx;
            idx = cmd.Parameters.Add(_OLFolder.Parameters.RuleID);
            cmd.Parameters[idx].SourceColumn = "RuleID";
            // Binds the parameter to the Current version of the row's RuleID column, the same
            // version the update command uses.
            cmd.Parameters[idx].SourceVersion = System.Data.DataRowVersion.Current;
            return (IDbCommand)cmd;
        }
        /// <summary>
        /// Adds seven parameters, one per column, in table order. Each is tied by SourceColumn to
        /// the row column of the same name and reads the Current row version, so values come from
        /// the row when the command runs. It returns the same command it received, and both callers
        /// ignore that return value.
        /// </summary>
        private IDbCommand CreateParameters(System.Data.SQLite.SQLiteCommand cmd)
        {
            int idx;
            idx = cmd.Parameters.Add(_OLFolder.Parameters.RuleID);
            cmd.Parameters[idx].SourceColumn = "RuleID";
            cmd.Parameters[idx].SourceVersion = System.Data.DataRowVersion.Current;
            idx = cmd.Parameters.Add(_OLFolder.Parameters.EntryID);
            cmd.Parameters[idx].SourceColumn = "EntryID";
            cmd.Parameters[idx].SourceVersion = System.Data.DataRowVersion.Current;
            idx = cmd.Parameters.Add(_OLFolder.Parameters.StoreID);
            cmd.Parameters[idx].SourceColumn = "StoreID";
            cmd.Parameters[idx].SourceVersion = System.Data.DataRowVersion.Current;
            idx = cmd.Parameters.Add(_OLFolder.Parameters.FolderPath);
            cmd.Parameters[idx].SourceColumn = "FolderPath";
            cmd.Parameters[idx].SourceVersion = System.Data.DataRowVersion.Current;
            idx = cmd.Parameters.Add(_OLFolder.Parameters.StoreKind);
            cmd.Parameters[idx].SourceColumn = "StoreKind";
            cmd.Parameters[idx].SourceVersion = System.Data.DataRowVersion.Current;
            idx = cmd.Parameters.Add(_OLFolder.Parameters.DiskFilePath);
            cmd.Parameters[idx].SourceColumn = "DiskFilePath";
            cmd.Parameters[idx].SourceVersion = System.Data.DataRowVersion.Current;
            idx = cmd.Parameters.Add(_OLFolder.Parameters.ComputerID);
            cmd.Parameters[idx].SourceColumn = "ComputerID";
            cmd.Parameters[idx].SourceVersion = System.Data.DataRowVersion.Current;
            
            return cmd;
        }
        /// <summary>
        /// Each getter builds a new SQLiteParameter on every read, so no two commands or clauses
        /// share one parameter instance. Every name carries the @ prefix that the command texts
        /// use. RuleID and StoreKind are typed Int32 and the other five are String.
        /// </summary>
        protected class Parameters
        {
            public static SQLiteParameter RuleID
            {
                get { return new SQLiteParameter("@RuleID", DbType.Int32); }
            }
            public static SQLiteParameter EntryID
            {
                get { return new SQLiteParameter("@EntryID", DbType.String); }
            }
            public static SQLiteParameter StoreID
            {
                get { return new SQLiteParameter("@StoreID", DbType.String); }
            }
            public static SQLiteParameter FolderPath
            {
                get { return new SQLiteParameter("@FolderPath", DbType.String); }
            }
            public static SQLiteParameter StoreKind
            {
                get { return new SQLiteParameter("@StoreKind", DbType.Int32); }
            }
            public static SQLiteParameter DiskFilePath
            {
                get { return new SQLiteParameter("@DiskFilePath", DbType.String); }
            }
            public static SQLiteParameter ComputerID
            {
                get { return new SQLiteParameter("@ComputerID", DbType.String); }
            }
        }
        #region ColumnNames
        /// <summary>
        /// Column names as the table spells them. They serve as keys for the base accessors and for
        /// the where and aggregate parameters.
        /// </summary>
        public class ColumnNames
        {
            public const string RuleID = "RuleID";
            public const string EntryID = "EntryID";
            public const string StoreID = "StoreID";
            public const string FolderPath = "FolderPath";
            public const string StoreKind = "StoreKind";
            public const string DiskFilePath = "DiskFilePath";
            public const string ComputerID = "ComputerID";

            /// <summary>
            /// Builds the lookup on the first call and reuses it afterwards. Every column name here
            /// equals its property name, so "StoreKind" in gives "StoreKind" out. A name not in the
            /// table gives null, because a Hashtable indexer returns null for a missing key. A null
            /// argument throws, since Hashtable rejects null keys.
            /// </summary>
            static public string ToPropertyName(string columnName)
            {
                if (ht == null)
                {
                    ht = new System.Collections.Hashtable();
                    ht[RuleID] = _OLFolder.PropertyNames.RuleID;
                    ht[EntryID] = _OLFolder.PropertyNames.EntryID;
                    ht[StoreID] = _OLFolder.PropertyNames.StoreID;
                    ht[FolderPath] = _OLFolder.PropertyNames.FolderPath;
                    ht[StoreKind] = _OLFolder.PropertyNames.StoreKind;
                    ht[DiskFilePath] = _OLFolder.PropertyNames.DiskFilePath;
                    ht[ComputerID] = _OLFolder.PropertyNames.ComputerID;
                }
                return (string)ht[columnName];
            }

            /// <summary>
            /// Static, so one lookup serves every instance. It stays null until the first call
            /// fills it.
            /// </summary>
            static private System.Collections.Hashtable ht = null;
        }
        #endregion
        #region PropertyNames
        public class PropertyNames
        {
            public const string RuleID = "RuleID";
            public const string EntryID = "EntryID";
            public const string StoreID = "StoreID";
            public const string FolderPath = "FolderPath";
            public const string StoreKind = "StoreKind";
            public const string DiskFilePath = "DiskFilePath";
            public const string ComputerID = "ComputerID";

            /// <summary>
            /// Inverse of ColumnNames.ToPropertyName, built lazily in the same way. Unknown names
            /// likewise give null.
            /// </summary>
            static public string ToColumnName(string propertyName)
            {
                if (ht == null)
                {
                    ht = new System.Collections.Hashtable();
                    ht[RuleID] = _OLFolder.ColumnNames.RuleID;
                    ht[EntryID] = _OLFolder.ColumnNames.EntryID;
                    ht[StoreID] = _OLFolder.ColumnNames.StoreID;
                    ht[FolderPath] = _OLFolder.ColumnNames.FolderPath;
                    ht[StoreKind] = _OLFolder.ColumnNames.StoreKind;
                    ht[DiskFilePath] = _OLFolder.ColumnNames.DiskFilePath;
                    ht[ComputerID] = _OLFolder.ColumnNames.ComputerID;
                }
                return (string)ht[propertyName];
            }

            static private System.Collections.Hashtable ht = null;
        }
        #endregion
        #region StringPropertyNames
        /// <summary>
        /// Names of the s_ text properties below, each being the property name with an s_ prefix.
        /// </summary>
        public class StringPropertyNames
        {
            public const string RuleID = "s_RuleID";
            public const string EntryID = "s_EntryID";
            public const string StoreID = "s_StoreID";
            public const string FolderPath = "s_FolderPath";
            public const string StoreKind = "s_StoreKind";
            public const string DiskFilePath = "s_DiskFilePath";
            public const string ComputerID = "s_ComputerID";
        }
        #endregion
        #region Properties
        /// <summary>
        /// Reads and writes the current row's RuleID through the base long accessors.
        /// GetAutoKeyColumns reports this column, so its value is not sent on insert.
        /// </summary>
        public virtual System.Int64 RuleID
        {
            get
            {
                return base.Getlong(ColumnNames.RuleID);
            }
            set
            {
                base.Setlong(ColumnNames.RuleID, value);
            }
        }
        /// <summary>
        /// String columns go through the base string accessors, with the column-name constant as
        /// the key. The typed properties that follow use the accessor that matches their type.
        /// </summary>
        public virtual System.String EntryID
        {
            get
            {
                return base.Getstring(ColumnNames.EntryID);
            }
            set
            {
                base.Setstring(ColumnNames.EntryID, value);
            }
        }
        public virtual System.String StoreID
        {
            get
            {
                return base.Getstring(ColumnNames.StoreID);
            }
            set
            {
                base.Setstring(ColumnNames.StoreID, value);
            }
        }
        public virtual System.String FolderPath
        {
            get
            {
                return base.Getstring(ColumnNames.FolderPath);
            }
            set
            {
                base.Setstring(ColumnNames.FolderPath, value);
            }
        }
        /// <summary>
        /// Integer column, read and written through the base int accessors. Its column default is
        /// 0, set in SetColumnDefaults.
        /// </summary>
        public virtual System.Int32 StoreKind
        {
            get
            {
                return base.Getint(ColumnNames.StoreKind);
            }
            set
            {
                base.Setint(ColumnNames.StoreKind, value);
            }
        }
        public virtual System.String DiskFilePath
        {
            get
            {
                return base.Getstring(ColumnNames.DiskFilePath);
            }
            set
            {
                base.Setstring(ColumnNames.DiskFilePath, value);
            }
        }
        public virtual System.String ComputerID
        {
            get
            {
                return base.Getstring(ColumnNames.ComputerID);
            }
            set
            {
                base.Setstring(ColumnNames.ComputerID, value);
            }
        }
        #endregion
        #region String Properties
        /// <summary>
        /// Text view of RuleID. A database null reads as an empty string, and assigning an empty
        /// string stores null. Any other text goes to SetlongAsString, and the result is written
        /// through the typed RuleID setter. Null is included in that path, since only string.Empty
        /// is tested. So s_RuleID = "" nulls the column, while s_RuleID = "42" passes "42" to
        /// SetlongAsString.
        /// </summary>
        public virtual System.String s_RuleID
        {
            get
            {
                return this.IsColumnNull(ColumnNames.RuleID) ? string.Empty : base.GetlongAsString(ColumnNames.RuleID);
            }
            set
            {
                if (string.Empty == value)
                    this.SetColumnNull(ColumnNames.RuleID);
                else
                    this.RuleID = base.SetlongAsString(ColumnNames.RuleID, value);
            }
        }
        /// <summary>
        /// String columns follow the same rule: an empty string and a null column are treated as
        /// the same value in both directions. A non-empty value is routed through SetstringAsString
        /// before it reaches the typed setter.
        /// </summary>
        public virtual System.String s_EntryID
        {
            get
            {
                return this.IsColumnNull(ColumnNames.EntryID) ? string.Empty : base.GetstringAsString(ColumnNames.EntryID);
            }
            set
            {
                if (string.Empty == value)
                    this.SetColumnNull(ColumnNames.EntryID);
                else
                    this.EntryID = base.SetstringAsString(ColumnNames.EntryID, value);
            }
        }
        public virtual System.String s_StoreID
        {
            get
            {
                return this.IsColumnNull(ColumnNames.StoreID) ? string.Empty : base.GetstringAsString(ColumnNames.StoreID);
            }
            set
            {
                if (string.Empty == value)
                    this.SetColumnNull(ColumnNames.StoreID);
                else
                    this.StoreID = base.SetstringAsString(ColumnNames.StoreID, value);
            }
        }
        public virtual System.String s_FolderPath
        {
            get
            {
                return this.IsColumnNull(ColumnNames.FolderPath) ? string.Empty : base.GetstringAsString(ColumnNames.FolderPath);
            }
            set
            {
                if (string.Empty == value)
                    this.SetColumnNull(ColumnNames.FolderPath);
                else
                    this.FolderPath = base.SetstringAsString(ColumnNames.FolderPath, value);
            }
        }
        /// <summary>
        /// Assigning "3" passes "3" to SetintAsString and stores the returned int through
        /// StoreKind. Reading returns GetintAsString of the stored value, or an empty string when
        /// the column is null.
        /// </summary>
        public virtual System.String s_StoreKind
        {
            get
            {
                return this.IsColumnNull(ColumnNames.StoreKind) ? string.Empty : base.GetintAsString(ColumnNames.StoreKind);
            }
            set
            {
                if (string.Empty == value)
                    this.SetColumnNull(ColumnNames.StoreKind);
                else
                    this.StoreKind = base.SetintAsString(ColumnNames.StoreKind, value);
            }
        }
        public virtual System.String s_DiskFilePath
        {
            get
            {
                return this.IsColumnNull(ColumnNames.DiskFilePath) ? string.Empty : base.GetstringAsString(ColumnNames.DiskFilePath);
            }
            set
            {
                if (string.Empty == value)
                    this.SetColumnNull(ColumnNames.DiskFilePath);
                else
                    this.DiskFilePath = base.SetstringAsString(ColumnNames.DiskFilePath, value);
            }
        }
        /// <summary>
        /// Last text view. Its empty-string rule means an empty ComputerID cannot be told apart
        /// from a null one through this property.
        /// </summary>
        public virtual System.String s_ComputerID
        {
            get
            {
                return this.IsColumnNull(ColumnNames.ComputerID) ? string.Empty : base.GetstringAsString(ColumnNames.ComputerID);
            }
            set
            {
                if (string.Empty == value)
                    this.SetColumnNull(ColumnNames.ComputerID);
                else
                    this.ComputerID = base.SetstringAsString(ColumnNames.ComputerID, value);
            }
        }
        #endregion
        #region Where Clause
        /// <summary>
        /// Created on first access and bound to this entity. The same instance and its cached
        /// parameters are reused until FlushData clears it.
        /// </summary>
        public WhereClause Where
        {
            get
            {
                if (_whereClause == null)
                {
                    _whereClause = new WhereClause(this);
                }
                return _whereClause;
            }
        }
        private WhereClause _whereClause = null;
        #endregion
        #region Aggregate Clause
        /// <summary>
        /// Lazily created like Where. It collects aggregate parameters on the same Query.
        /// </summary>
        public AggregateClause Aggregate
        {
            get
            {
                if (_aggregateClause == null)
                {
                    _aggregateClause = new AggregateClause(this);
                }
                return _aggregateClause;
            }
        }
        private AggregateClause _aggregateClause = null;
        #endregion
        /// <summary>
        /// Drops both clause objects before the base flush, so the next access to Where or
        /// Aggregate builds new ones. No cached parameter from before the flush is handed out
        /// again.
        /// </summary>
        public override void FlushData()
        {
            this._whereClause = null;
            this._aggregateClause = null;
            base.FlushData();
        }
        #region Eneity Specific
        /// <summary>
        /// Reports RuleID as the auto key column. This matches the insert text, which leaves it
        /// out, and the update and delete, which find rows by it.
        /// </summary>
        public override System.String GetAutoKeyColumns()
        {
            return "RuleID";
        }
        /// <summary>
        /// Calls Query.Load without adding any condition itself and returns whatever Load reports.
        /// </summary>
        public bool LoadAll()
        {
            return this.Query.Load();
        }
        /// <summary>
        /// Defers entirely to the base. It stays overridable through the base's virtual member.
        /// </summary>
        public override void AddNew()
        {
            base.AddNew();
        }
        /// <summary>
        /// Sets the value on the cached RuleID condition and loads. The cached parameter is added
        /// to the query only on its first access. So calling LoadByPrimaryKey(7) and then
        /// LoadByPrimaryKey(9) changes that one condition's value from 7 to 9 rather than adding a
        /// second RuleID condition.
        /// </summary>
        public virtual bool LoadByPrimaryKey(System.Int64 RuleID)
        {
            Where.RuleID.Value = RuleID;
            return this.Query.Load();
        }
        #endregion
    }
}
