// Stand-in for SQL Server and its Entity Framework 6 provider: a small EF6 provider for SQLite over
// Mono.Data.Sqlite (registered under the invariant name Mono.Data.Sqlite in Web.config). It turns the
// command trees that the site's queries and saves make into SQLite SQL; every constant is a parameter.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Xml;
using Mono.Data.Sqlite;

namespace SqliteEntityFramework
{
    public sealed class SqliteProviderServices : DbProviderServices
    {
        public static readonly SqliteProviderServices Instance = new SqliteProviderServices();

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new SqliteCommand();
            command.CommandText = new SqlGenerator(command).Generate(commandTree);
            return CreateCommandDefinition(command);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // Returns the fixed token "SQLite" for any connection, whereas the SQL Server provider
            // derives its token from the server version.
            return "SQLite";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new SqliteProviderManifest();
        }

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            // Always reports that the database exists, unlike the SQL Server provider, which
            // checks the server.
            return true;
        }
    }

    public sealed class SqliteProviderManifest : DbXmlEnabledProviderManifest
    {
        /// <summary>
        /// Only these five store types exist, so an EDM kind such as Decimal or Guid finds no match
        /// and the First call in GetStoreType throws, where SQL Server's manifest maps such kinds.
        /// </summary>
        private const string Types = @"<ProviderManifest Namespace=""SQLite"" xmlns=""http://schemas.microsoft.com/ado/2006/04/edm/providermanifest""><Types>
<Type Name=""int"" PrimitiveTypeKind=""Int32"" /><Type Name=""integer"" PrimitiveTypeKind=""Int64"" />
<Type Name=""bit"" PrimitiveTypeKind=""Boolean"" /><Type Name=""float"" PrimitiveTypeKind=""Double"" />
<Type Name=""datetime"" PrimitiveTypeKind=""DateTime""><FacetDescriptions><Precision DefaultValue=""7"" Constant=""true"" /></FacetDescriptions></Type>
<Type Name=""nvarchar"" PrimitiveTypeKind=""String""><FacetDescriptions><MaxLength Minimum=""1"" Maximum=""2147483647"" DefaultValue=""2147483647"" Constant=""false"" /><Unicode DefaultValue=""true"" Constant=""true"" /><FixedLength DefaultValue=""false"" Constant=""true"" /></FacetDescriptions></Type>
</Types></ProviderManifest>";

        public SqliteProviderManifest() : base(XmlReader.Create(new StringReader(Types)))
        {
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            PrimitiveType edm = PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind);
            return edm.PrimitiveTypeKind == PrimitiveTypeKind.String ? TypeUsage.CreateStringTypeUsage(edm, true, false) : TypeUsage.CreateDefaultTypeUsage(edm);
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            PrimitiveTypeKind kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            PrimitiveType store = GetStoreTypes().First(t => t.PrimitiveTypeKind == kind);
            return kind == PrimitiveTypeKind.String ? TypeUsage.CreateStringTypeUsage(store, true, false) : TypeUsage.CreateDefaultTypeUsage(store);
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // Returns null for every information type, while the SQL Server manifest supplies its
            // store schema readers.
            return null;
        }
    }

    /// <summary>
    /// Writes one SQL statement for a command tree: every relational node becomes a sub-select
    /// with its binding variable as alias.
    /// </summary>
    internal sealed class SqlGenerator
    {
        private readonly DbCommand command;
        private readonly Dictionary<string, string> aliases = new Dictionary<string, string>();
        private bool inDml;

        public SqlGenerator(DbCommand command)
        {
            this.command = command;
        }

        public string Generate(DbCommandTree tree)
        {
            foreach (var parameter in tree.Parameters)
            {
                AddParameter(parameter.Key, parameter.Value, null);
            }
            var query = tree as DbQueryCommandTree;
            if (query != null)
            {
                return Relation(query.Query);
            }
            inDml = true;
            var insert = tree as DbInsertCommandTree;
            if (insert != null)
            {
                string table = Table(insert.Target);
                var clauses = insert.SetClauses.Cast<DbSetClause>().ToList();
                string sql = clauses.Count == 0 ? "INSERT INTO " + table + " DEFAULT VALUES"
                    : "INSERT INTO " + table + " (" + string.Join(", ", clauses.Select(c => Scalar(c.Property)))
                      + ") VALUES (" + string.Join(", ", clauses.Select(c => Scalar(c.Value))) + ")";
                if (insert.Returning != null)
                {
                    sql += "; SELECT " + Columns((DbNewInstanceExpression)insert.Returning) + " FROM " + table + " WHERE rowid = last_insert_rowid()";
                }
                return sql;
            }
            var update = tree as DbUpdateCommandTree;
            if (update != null)
            {
                string table = Table(update.Target);
                string where = " WHERE " + Scalar(update.Predicate);
                string sql = "UPDATE " + table + " SET " + string.Join(", ", update.SetClauses.Cast<DbSetClause>()
                    .Select(c => Scalar(c.Property) + " = " + Scalar(c.Value))) + where;
                if (update.Returning != null)
                {
                    sql += "; SELECT " + Columns((DbNewInstanceExpression)update.Returning) + " FROM " + table + where;
                }
                return sql;
            }
            var delete = (DbDeleteCommandTree)tree;
            return "DELETE FROM " + Table(delete.Target) + " WHERE " + Scalar(delete.Predicate);
        }

        private string Table(DbExpressionBinding target)
        {
            return Table(((DbScanExpression)target.Expression).Target);
        }

        private static string Table(EntitySetBase set)
        {
            return Quote(((EntitySet)set).Table ?? set.Name);
        }

        private static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        private string AddParameter(string name, TypeUsage type, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            var primitive = type.EdmType as PrimitiveType;
            if (primitive != null)
            {
                parameter.DbType = DbTypeOf(primitive.PrimitiveTypeKind);
            }
            command.Parameters.Add(parameter);
            return "@" + name;
        }

        private static DbType DbTypeOf(PrimitiveTypeKind kind)
        {
            switch (kind)
            {
                case PrimitiveTypeKind.Int32: return DbType.Int32;
                case PrimitiveTypeKind.Int64: return DbType.Int64;
                case PrimitiveTypeKind.Boolean: return DbType.Boolean;
                case PrimitiveTypeKind.Double: return DbType.Double;
                case PrimitiveTypeKind.Decimal: return DbType.Decimal;
                case PrimitiveTypeKind.DateTime: return DbType.DateTime;
                default: return DbType.String;
            }
        }

        private string From(DbExpressionBinding input)
        {
            return " FROM (" + Relation(input.Expression) + ") AS " + Quote(input.VariableName);
        }

        private string Relation(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    return "SELECT * FROM " + Table(((DbScanExpression)e).Target);
                case DbExpressionKind.Filter:
                    var filter = (DbFilterExpression)e;
                    return "SELECT *" + From(filter.Input) + " WHERE " + Scalar(filter.Predicate);
                case DbExpressionKind.Project:
                    var project = (DbProjectExpression)e;
                    var row = project.Projection as DbNewInstanceExpression;
                    return "SELECT " + (row != null ? Columns(row) : "*") + From(project.Input);
                case DbExpressionKind.Limit:
                    var limit = (DbLimitExpression)e;
                    return "SELECT * FROM (" + Relation(limit.Argument) + ") LIMIT " + Scalar(limit.Limit);
                case DbExpressionKind.GroupBy:
                    var group = (DbGroupByExpression)e;
                    aliases[group.Input.GroupVariableName] = group.Input.VariableName;
                    var names = ((RowType)((CollectionType)group.ResultType.EdmType).TypeUsage.EdmType).Properties;
                    var columns = group.Keys.Select(Scalar).Concat(group.Aggregates.Select(Aggregate))
                        .Select((sql, i) => sql + " AS " + Quote(names[i].Name)).ToList();
                    string keys = group.Keys.Count == 0 ? "" : " GROUP BY " + string.Join(", ", group.Keys.Select(Scalar));
                    return "SELECT " + string.Join(", ", columns) + " FROM (" + Relation(group.Input.Expression) + ") AS "
                        + Quote(group.Input.VariableName) + keys;
                // Sorts, joins, skips, unions and every other unlisted relational node throw
                // NotSupportedException here, while the SQL Server provider translates them.
                default:
                    throw new NotSupportedException("SQLite provider: " + e.ExpressionKind);
            }
        }

        private string Aggregate(DbAggregate aggregate)
        {
            string name = ((DbFunctionAggregate)aggregate).Function.Name.ToUpperInvariant();
            return name + "(" + (aggregate.Arguments.Count == 0 ? "*" : Scalar(aggregate.Arguments[0])) + ")";
        }

        private string Columns(DbNewInstanceExpression row)
        {
            var properties = ((RowType)row.ResultType.EdmType).Properties;
            return string.Join(", ", row.Arguments.Select((a, i) => Scalar(a) + " AS " + Quote(properties[i].Name)));
        }

        private static readonly Dictionary<DbExpressionKind, string> Operators = new Dictionary<DbExpressionKind, string>
        {
            { DbExpressionKind.Equals, " = " }, { DbExpressionKind.NotEquals, " <> " },
            { DbExpressionKind.LessThan, " < " }, { DbExpressionKind.LessThanOrEquals, " <= " },
            { DbExpressionKind.GreaterThan, " > " }, { DbExpressionKind.GreaterThanOrEquals, " >= " },
            { DbExpressionKind.And, " AND " }, { DbExpressionKind.Or, " OR " },
        };

        private string Scalar(DbExpression e)
        {
            var binary = e as DbBinaryExpression;
            if (binary != null && Operators.ContainsKey(e.ExpressionKind))
            {
                return "(" + Scalar(binary.Left) + Operators[e.ExpressionKind] + Scalar(binary.Right) + ")";
            }
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Constant:
                    return AddParameter("c" + command.Parameters.Count, e.ResultType, ((DbConstantExpression)e).Value);
                case DbExpressionKind.Null:
                    return "NULL";
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Property:
                    var property = (DbPropertyExpression)e;
                    var variable = property.Instance as DbVariableReferenceExpression;
                    if (variable == null) return Scalar(property.Instance) + "." + Quote(property.Property.Name);
                    string alias;
                    if (!aliases.TryGetValue(variable.VariableName, out alias)) alias = variable.VariableName;
                    return (inDml ? "" : Quote(alias) + ".") + Quote(property.Property.Name);
                case DbExpressionKind.Not:
                    return "(NOT " + Scalar(((DbNotExpression)e).Argument) + ")";
                case DbExpressionKind.IsNull:
                    return "(" + Scalar(((DbIsNullExpression)e).Argument) + " IS NULL)";
                case DbExpressionKind.Cast:
                    // Casts are dropped and the value passes through unconverted, unlike SQL
                    // Server's generator, which emits a CAST.
                    return Scalar(((DbCastExpression)e).Argument);
                case DbExpressionKind.Case:
                    var c = (DbCaseExpression)e;
                    return "(CASE" + string.Concat(c.When.Select((w, i) => " WHEN " + Scalar(w) + " THEN " + Scalar(c.Then[i])))
                        + " ELSE " + Scalar(c.Else) + " END)";
                case DbExpressionKind.Function:
                    var function = (DbFunctionExpression)e;
                    // IndexOf is the only canonical function handled, mapped to instr with its
                    // arguments swapped. Any other function throws, where SQL Server translates
                    // many.
                    if (function.Function.Name != "IndexOf") throw new NotSupportedException("SQLite provider: function " + function.Function.Name);
                    return "instr(" + Scalar(function.Arguments[1]) + ", " + Scalar(function.Arguments[0]) + ")";
                default:
                    throw new NotSupportedException("SQLite provider: " + e.ExpressionKind);
            }
        }
    }
}
