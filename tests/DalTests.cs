/*
 * Checks the DAL against the sample database through the factories' access objects, one test per
 * kind of object or query. xUnit builds a new class instance for each test, so each test gets its
 * own Project from SampleDatabase.NewProject. As a result, the tests that blank the database name
 * or set a wrong password leave the others alone. Reads are compared with seeded names, texts and
 * figures. The write tests save a description and read it back through a fresh GetSingle, and for
 * a view and a trigger they put the seeded text back.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using DAL;
using DAL.Classes.SQLServer;
using SQutiLObjects;
using Xunit;

namespace SQutiL.Tests
{
    /// <summary>
    /// The DAL against the SQL Server stand-in's sample database, called through the factories as
    /// the main window and its tabs call them.
    /// </summary>
    public class DalTests
    {
        private readonly Project project = SampleDatabase.NewProject();

        /// <summary>
        /// Sorts ordinally before joining, so assertions do not depend on the order the DAL
        /// returns: { "Orders", "OrderLines" } gives "OrderLines, Orders" because 'L' sorts before
        /// 's'.
        /// </summary>
        private static string Names(IEnumerable<string> names)
        {
            return string.Join(", ", names.OrderBy(x => x, StringComparer.Ordinal));
        }

        [Fact]
        public void TablesAreListedFilteredAndReadSingly()
        {
            ITableAccess access = TableAccessFactory.GetInstance(project);
            // A null filter lists all 13 seeded tables; the lowercase filter "order" is expected
            // to find "OrderLines" and "Orders", so the filter ignores case.
            Assert.Equal(13, access.GetTables(project.PropertyName, null).Count);
            Assert.Equal("OrderLines, Orders", Names(access.GetTables(project.PropertyName, "order").Select(t => t.name)));

            Table table = access.GetSingle(project.PropertyName, "Customers");
            Assert.Equal("dbo", table.schema);
            Assert.Equal("Customers who place orders.", table.Description);
            Assert.Equal(new DateTime(2024, 3, 4, 9, 15, 0), table.createDate);
            // GetSingle matches the whole name: "Custom", a prefix of "Customers", finds nothing
            // and gives null rather than throwing.
            Assert.Null(access.GetSingle(project.PropertyName, "Custom"));
        }

        [Fact]
        public void TableReadsReleaseTheirConnections()
        {
            // A new access object is used for every read; 101 is one more than SqlClient's default
            // Max Pool Size of 100, so with the default pool, reads that kept their connections
            // open would leave the last call waiting for a pooled connection until it times out.
            for (int i = 0; i < 101; i++)
                Assert.NotNull(TableAccessFactory.GetInstance(project).GetSingle(project.PropertyName, "Orders"));
        }

        [Fact]
        public void ViewsAreListedAndReadSingly()
        {
            IViewAccess access = ViewAccessFactory.GetInstance(project);
            Assert.Equal("vCustomerAddresses, vCustomerOrders, vOrderTotals, vProductStock", Names(access.GetViews(project.PropertyName, null).Select(v => v.name)));

            View view = access.GetSingle(project.PropertyName, "vOrderTotals");
            Assert.Equal("Sales", view.schema);
            Assert.Equal("Order totals from the order lines.", view.Description);
            // Joined unsorted, unlike the lists above, so the columns must come back in exactly
            // this order.
            Assert.Equal("OrderID, CustomerID, OrderDate, Total", string.Join(", ", view.Columns.Select(c => c.Name)));
        }

        [Fact]
        public void StoredProcedureHasItsParametersAndDefinition()
        {
            IStoredProcedureAccess access = StoredProcedureAccessFactory.GetInstance(project);
            // The filter "usp_Add" must pick both procedures whose names begin with it and no
            // other procedure.
            Assert.Equal("usp_AddOrder, usp_AddOrderLine", Names(access.GetStoredProcedures(project.PropertyName, "usp_Add").Select(p => p.name)));

            StoredProcedure procedure = access.GetSingle(project.PropertyName, "usp_AddOrder");
            Assert.Equal("Adds an order header and returns its id.", procedure.Description);
            Assert.StartsWith("CREATE PROCEDURE Sales.usp_AddOrder @CustomerID int", procedure.Definition);
            // Each parameter is flattened to ordinal, name, mode and type; positions start at 1
            // here, and the output parameter's mode reads INOUT.
            Assert.Equal(new[] { "1 @CustomerID IN int", "2 @EmployeeID IN int", "3 @OrderID INOUT int" },
                procedure.Parameters.Select(p => p.ORDINAL_POSITION + " " + p.Name + " " + p.PARAMETER_MODE + " " + p.DATA_TYPE));
            Assert.Equal("The ordering customer.", procedure.Parameters[0].Description);
            // Precision comes back as a string, "10" for an int, and the character length stays
            // null for a non-character type.
            Assert.Equal("10", procedure.Parameters[0].NUMERIC_PRECISION);
            Assert.Null(procedure.Parameters[0].CHARACTER_MAXIMUM_LENGTH);
        }

        /// <summary>
        /// Each row gives the factory kind, a function name, its SQL Server type code (FN scalar,
        /// IF inline table, TF multi-statement table, AF CLR aggregate), its last parameter and the
        /// start of its definition; the aggregate row expects no definition at all.
        /// </summary>
        [Theory]
        [InlineData("scalar", "fn_OrderTotal", "FN", "@OrderID", "CREATE FUNCTION dbo.fn_OrderTotal")]
        [InlineData("table", "fn_OrdersByCustomer", "IF", "@CustomerID", "CREATE FUNCTION Sales.fn_OrdersByCustomer")]
        [InlineData("table", "fn_LowStock", "TF", "@Threshold", "CREATE FUNCTION Production.fn_LowStock")]
        [InlineData("aggregate", "agg_Concat", "AF", "@value", null)]
        public void FunctionHasItsTypeParametersAndDefinition(string kind, string name, string type, string parameter, string definition)
        {
            // Any kind other than "scalar" or "table" falls to the aggregate factory; all three
            // give the same IFunctionAccess interface.
            IFunctionAccess access = kind == "scalar" ? ScalarFunctionAccessFactory.GetInstance(project)
                : kind == "table" ? TableFunctionAccessFactory.GetInstance(project) : AggregateFunctionAccessFactory.GetInstance(project);
            // The function must appear in the list of the factory chosen for its kind, carrying
            // its type code.
            Assert.Contains(access.GetFunctions(project.PropertyName, null), f => f.name == name && f.TypeShort == type);

            Function function = access.GetSingle(project.PropertyName, name);
            Assert.Equal(type, function.TypeShort);
            // IsAggregate is expected to be true exactly for the AF row.
            Assert.Equal(type == "AF", function.IsAggregate);
            // The last parameter is checked because a scalar function's list starts with its
            // return value, as the next test shows.
            Assert.Equal(parameter, function.Parameters.Last().Name);
            if (definition == null)
                Assert.Null(function.Definition);
            else
                Assert.StartsWith(definition, function.Definition);
        }

        [Fact]
        public void ScalarFunctionListsItsReturnValueFirst()
        {
            Function function = ScalarFunctionAccessFactory.GetInstance(project).GetSingle(project.PropertyName, "fn_FullName");
            FunctionParameter result = function.Parameters[0];
            // The first entry is the return value: ordinal 0, IS_RESULT "YES", nvarchar with
            // length 101; the real parameters follow from index 1.
            Assert.Equal("0 YES nvarchar 101", result.ORDINAL_POSITION + " " + result.IS_RESULT + " " + result.DATA_TYPE + " " + result.CHARACTER_MAXIMUM_LENGTH);
            Assert.Equal(new[] { "@FirstName", "@LastName" }, function.Parameters.Skip(1).Select(p => p.Name));
            // a table function has a definition but is no scalar function
            Assert.Null(ScalarFunctionAccessFactory.GetInstance(project).GetSingle(project.PropertyName, "fn_OrdersByCustomer"));
        }

        [Fact]
        public void TableColumnsHaveTypesKeysDefaultsAndDescriptions()
        {
            List<Column> columns = TableAccessFactory.GetInstance(project).GetSingle(project.PropertyName, "Orders").Columns;
            // Column order follows the table, so indexes 0 to 5 below are OrderID to Status.
            Assert.Equal("OrderID, CustomerID, EmployeeID, ShipAddressID, OrderDate, Status", string.Join(", ", columns.Select(c => c.Name)));
            Assert.True(columns[0].IsPrimaryKey && columns[0].IsIdentity && !columns[0].IsNullable);
            // For an int the expected figures are a length of 4 bytes, precision 10 and scale 0.
            Assert.Equal("int 4 10 0", columns[0].DataType + " " + columns[0].MaxLength + " " + columns[0].Precision + " " + columns[0].Scale);
            Assert.Null(columns[0].ForeignKeyName);
            Assert.False(columns[1].IsPrimaryKey || columns[1].IsIdentity);
            Assert.Equal("FK_Orders_Customers", columns[1].ForeignKeyName);
            Assert.True(columns[2].IsNullable);
            // The default comes back as SQL Server stores it, wrapped in parentheses.
            Assert.Equal("(getdate())", columns[4].DefaultDefinition);
            Assert.Equal("tinyint", columns[5].DataType);
            Assert.Equal("0 new, 1 shipped, 2 cancelled.", columns[5].Description);
            // OrderDate has no description and reads as null, not as an empty string.
            Assert.Null(columns[4].Description);
        }

        [Fact]
        public void TriggerHasBothEventsAndItsDefinition()
        {
            Table orders = TableAccessFactory.GetInstance(project).GetSingle(project.PropertyName, "Orders");
            ITriggerAccess access = TriggerAccessFactory.GetInstance(project);
            // GetTriggers takes the Table object as well as the property name; Single fails unless
            // Orders has exactly one trigger, and Customers must have none.
            Assert.Equal("trg_Orders_Audit", access.GetTriggers(orders, project.PropertyName, null).Single().name);
            Assert.Empty(access.GetTriggers(TableAccessFactory.GetInstance(project).GetSingle(project.PropertyName, "Customers"), project.PropertyName, null));

            Trigger trigger = access.GetSingle(orders, project.PropertyName, "trg_Orders_Audit");
            // One event per trigger action, Insert before Update; none is marked first, last or
            // instead-of, as fits an AFTER trigger.
            Assert.Equal("Insert, Update", string.Join(", ", trigger.events.Select(e => e.EventType)));
            Assert.False(trigger.events.Any(e => e.IsFirst || e.IsLast || e.IsInsteadOf));
            Assert.Contains("AFTER INSERT, UPDATE", trigger.Definition);
            Assert.False(trigger.IsDisabled);
            Assert.Equal("Sales", trigger.schema);
        }

        /// <summary>
        /// Each row names an IReferencesAccess method, the object passed to it and the sorted names
        /// expected; where the method returns name-to-type pairs, each name carries its type code,
        /// such as P for a procedure or IF for an inline table function.
        /// </summary>
        [Theory]
        [InlineData("GetTablesIn", "Orders", "Invoices, OrderLines, Payments")]
        [InlineData("GetTablesOut", "Orders", "Addresses, Customers, Employees")]
        [InlineData("GetViewsThatUseTable", "Customers", "vCustomerAddresses, vCustomerOrders")]
        [InlineData("GetProcedures", "Orders", "fn_OrdersByCustomer IF, usp_AddOrder P, usp_GetCustomerOrders P")]
        [InlineData("GetTablesInView", "vOrderTotals", "OrderLines, Orders")]
        [InlineData("GetViewsInView", "vCustomerOrders", "vOrderTotals")]
        [InlineData("GetTablesInProc", "usp_AddOrderLine", "OrderLines, Products, Stock")]
        [InlineData("GetViewsInProcedure", "usp_GetCustomerOrders", "vCustomerOrders")]
        [InlineData("GetProcsInProcedure", "usp_PlaceOrder", "usp_AddOrder P, usp_AddOrderLine P")]
        [InlineData("GetProcsThatUseProcedure", "usp_WriteAudit", "usp_AddOrder P, usp_AddOrderLine P")]
        [InlineData("GetTriggers", "Orders", "trg_Orders_Audit")]
        public void ReferencesAreFound(string query, string name, string expected)
        {
            IReferencesAccess access = ReferencesAccessFactory.GetInstance(project);
            // The method is looked up by name and invoked with the single string argument, so a
            // row naming a method of another signature fails the test.
            object found = typeof(IReferencesAccess).GetMethod(query).Invoke(access, new object[] { name });
            // A Dictionary result is flattened to "key value", so { "usp_AddOrder": "P" } gives
            // "usp_AddOrder P"; any other result is cast to List<string>, and a different type
            // throws InvalidCastException.
            IEnumerable<string> names = found is Dictionary<string, string> d ? d.Select(x => x.Key + " " + x.Value) : (List<string>)found;
            Assert.Equal(expected, Names(names));
        }

        [Fact]
        public void SearchFindsObjectsAndColumnsByName()
        {
            List<DBItem> items = SearchAccessFactory.GetInstance(project).Search("order");
            // The first item must be a table, so results are expected to start with the tables.
            Assert.Equal(DBTypes.Table, items[0].Type);
            Assert.Contains(items, i => i.Type == DBTypes.Table && i.Name == "Orders");
            // Column hits carry the table in Name and the column in ColumnName; Payments is found
            // only through its OrderID column.
            Assert.Contains(items, i => i.Type == DBTypes.TableColumn && i.Name == "Payments" && i.ColumnName == "OrderID");
            Assert.Contains(items, i => i.Type == DBTypes.View && i.Name == "vOrderTotals");
            Assert.Contains(items, i => i.Type == DBTypes.StoredProcedure && i.Name == "usp_PlaceOrder");
            Assert.Contains(items, i => i.Type == DBTypes.ScalarFunction && i.Name == "fn_OrderTotal");
            Assert.Contains(items, i => i.Type == DBTypes.InlineTableFunction && i.Name == "fn_OrdersByCustomer");
            Assert.Contains(items, i => i.Type == DBTypes.Trigger && i.Name == "trg_Orders_Audit");
            // A primary key constraint comes back typed Unknown.
            Assert.Contains(items, i => i.Type == DBTypes.Unknown && i.Name == "PK_Orders");
            // "Customers" holds no "order", so it must be absent even though Orders refers to it.
            Assert.DoesNotContain(items, i => i.Name == "Customers");
        }

        [Fact]
        public void DatabasesOfTheServerAreListed()
        {
            // Called outside any Project with host, user, password and port as a string; the
            // sample must be listed and the system database master left out.
            IList<string> databases = new DatabaseAccess().GetDatabases("127.0.0.1", SampleDatabase.User, SampleDatabase.Password, SampleDatabase.Port.ToString());
            Assert.Contains("Sample", databases);
            Assert.DoesNotContain("master", databases);
        }

        [Fact]
        public void IndexesAreListedByFragmentation()
        {
            // The seeded figures (other tests rebuild or reorganise some): schema, table, pages, fragmentation.
            Dictionary<string, string> seeded = new Dictionary<string, string> {
                { "PK_AuditLog", "dbo AuditLog 2600 67.3" }, { "PK_OrderLines", "Sales OrderLines 3200 42.8" }, { "PK_Orders", "Sales Orders 1100 31.5" },
                { "IX_OrderLines_OrderID", "Sales OrderLines 700 18.4" }, { "PK_Customers", "dbo Customers 180 12.2" }, { "IX_Orders_CustomerID", "Sales Orders 240 9.7" },
                { "IX_Customers_Email", "dbo Customers 60 5.6" }, { "PK_Addresses", "dbo Addresses 80 2.5" }, { "PK_Payments", "Sales Payments 110 0.9" } };
            // Read straight through AnalyseAccess with the project's connection string, not
            // through a factory.
            IList<DatabaseIndexDetails> indexes = new AnalyseAccess(project.Connection.connectionString()).GetIndexesFragmentation();
            // The names must already be in descending order of fragmentation: sorting them again
            // must change nothing.
            Assert.Equal(indexes.OrderByDescending(i => i.AvgFragmentationInPercentage).Select(i => i.Name), indexes.Select(i => i.Name));
            foreach (DatabaseIndexDetails index in indexes)
            {
                // Indexing the dictionary throws KeyNotFoundException for any listed index that
                // was not seeded, so the list may hold only these nine.
                string[] figures = seeded[index.Name].Split(' ');
                Assert.Equal(string.Join(" ", figures.Take(3)), index.Schema + " " + index.Table + " " + index.PageCount);
                // Indexes at 0.5% or less are not listed, hence the lower bound. The upper bound
                // is the seeded figure plus 0.5, since other tests may lower it: PK_Payments must
                // read between 0.5 and 1.4. Parsing uses the invariant culture so "67.3" reads the
                // same on any machine.
                Assert.InRange(index.AvgFragmentationInPercentage, 0.5, double.Parse(figures[3], System.Globalization.CultureInfo.InvariantCulture) + 0.5);
            }
        }

        [Fact]
        public void RebuiltIndexIsNoLongerFragmented()
        {
            AnalyseAccess access = new AnalyseAccess(project.Connection.connectionString());
            // Rebuilding an existing index returns true and leaves it unfragmented enough to drop
            // out of the list; an unknown index name returns false instead of throwing.
            Assert.True(access.IndexAction(new KeyValuePair<string, string>("IX_Customers_Email", "Customers"), "REBUILD"));
            Assert.DoesNotContain(access.GetIndexesFragmentation(), i => i.Name == "IX_Customers_Email");
            Assert.False(access.IndexAction(new KeyValuePair<string, string>("IX_None", "Customers"), "REBUILD"));
        }

        [Fact]
        public void TableSpaceIsListedAboveTheMinimumSize()
        {
            AnalyseAccess access = new AnalyseAccess(project.Connection.connectionString());
            // A minimum size of 0 gives four tables, largest first.
            IList<DatabaseTableSpaceDetails> tables = access.GetTablesSpaceDetails(0);
            Assert.Equal("OrderLines, AuditLog, Orders, Customers", string.Join(", ", tables.Select(t => t.Name)));
            Assert.Equal("Sales", tables[0].Schema);
            Assert.Equal(25000, tables[0].RowCount);
            // Sizes are 8 KB pages turned into MB: 3200 data pages × 8 / 1024 = 25 MB, and 3300 +
            // 720 = 4020 reserved pages give 31.40625 MB.
            Assert.Equal(3200 * 8 / 1024.0, tables[0].DataMB);
            Assert.Equal((3300 + 720) * 8 / 1024.0, tables[0].ReservedMB);
            // reserved space holds the data, index and unused space
            Assert.Equal(tables[0].DataMB + tables[0].IndexMB + tables[0].UnusedMB, tables[0].TotalMB, 6);
            Assert.Equal(0, tables[0].CompareTo(tables[0]));
            // Raising the minimum to 20 leaves only OrderLines; an item also compares equal to
            // itself.
            Assert.Equal("OrderLines", access.GetTablesSpaceDetails(20).Single().Name);
        }

        [Fact]
        public void TableViewAndColumnDescriptionsAreWrittenAndReadBack()
        {
            // no handlers are attached to the objects' events
            ITableAccess access = TableAccessFactory.GetInstance(project);
            // Two passes. The first writes a GUID text, new on every run, and the second
            // overwrites it with a fixed text. This covers updating an existing description, and
            // the table ends every run with the same value.
            foreach (string text in new[] { "Countries " + Guid.NewGuid(), "Countries again" })
            {
                Table table = access.GetSingle(project.PropertyName, "Countries");
                table.Description = text;
                table.Columns[2].Description = "ISO " + text;
                // Saving the table also writes its changed column, and must clear the hasChanges
                // flags of both.
                Assert.True(table.save());
                Assert.False(table.hasChanges || table.Columns[2].hasChanges);

                // Read again through GetSingle, so the values come from the database and not from
                // the edited object.
                table = access.GetSingle(project.PropertyName, "Countries");
                Assert.Equal(text, table.Description);
                Assert.Equal("ISO " + text, table.Columns[2].Description);
                // Column 1 was never given a description and must still read null.
                Assert.Null(table.Columns[1].Description);
            }

            IViewAccess views = ViewAccessFactory.GetInstance(project);
            View view = views.GetSingle(project.PropertyName, "vCustomerAddresses");
            // The seeded view description is kept so it can be written back after the check.
            string seeded = view.Description, column = "City " + Guid.NewGuid();
            view.Description = "Addresses " + column;
            view.Columns[1].Description = column;
            Assert.True(view.save());
            Assert.False(view.hasChanges);
            // The column text is read back through a fresh GetSingle before the view description
            // is restored.
            Assert.Equal(column, views.GetSingle(project.PropertyName, "vCustomerAddresses").Columns[1].Description);
            view.Description = seeded;
            view.save();
        }

        [Fact]
        public void ProcedureAndParameterDescriptionsAreWrittenAndReadBack()
        {
            // The GUID makes the text new on each run, so a passing read-back cannot come from an
            // earlier run.
            string text = "Quantity " + Guid.NewGuid();
            IStoredProcedureAccess access = StoredProcedureAccessFactory.GetInstance(project);
            StoredProcedure procedure = access.GetSingle(project.PropertyName, "usp_PlaceOrder");
            procedure.Description = "Places " + text;
            procedure.Parameters[2].Description = text;
            Assert.True(procedure.save());
            // Saving the procedure also writes its edited parameter, and both flags must clear.
            Assert.False(procedure.hasChanges || procedure.Parameters[2].hasChanges);

            procedure = access.GetSingle(project.PropertyName, "usp_PlaceOrder");
            Assert.Equal("Places " + text, procedure.Description);
            Assert.Equal(text, procedure.Parameters[2].Description);
            // Parameter 1 was left alone and still reads null.
            Assert.Null(procedure.Parameters[1].Description);
        }

        [Fact]
        public void AggregateParameterAndTriggerDescriptionsAreWrittenAndReadBack()
        {
            string text = "Value " + Guid.NewGuid();
            IFunctionAccess access = AggregateFunctionAccessFactory.GetInstance(project);
            Function function = access.GetSingle(project.PropertyName, "agg_Concat");
            // Only a parameter is edited; saving the function is what writes it.
            function.Parameters[1].Description = text;
            Assert.True(function.save());
            Assert.False(function.hasChanges || function.Parameters[1].hasChanges);
            Assert.Equal(text, access.GetSingle(project.PropertyName, "agg_Concat").Parameters[1].Description);

            Table orders = TableAccessFactory.GetInstance(project).GetSingle(project.PropertyName, "Orders");
            Trigger trigger = TriggerAccessFactory.GetInstance(project).GetSingle(orders, project.PropertyName, "trg_Orders_Audit");
            // The seeded trigger description is kept so it can be written back after the check.
            string seeded = trigger.Description;
            trigger.Description = text;
            Assert.True(trigger.save());
            Assert.False(trigger.hasChanges);
            Assert.Equal(text, TriggerAccessFactory.GetInstance(project).GetSingle(orders, project.PropertyName, "trg_Orders_Audit").Description);
            trigger.Description = seeded;
            trigger.save();
        }

        [Fact]
        public void WithoutDatabaseNameTheAccessRefuses()
        {
            // With an empty database name the access objects refuse with a plain Exception.
            // Assert.Throws<Exception> passes only for that exact type, not for a subclass such as
            // SqlException.
            project.Connection.database = "";
            Assert.Equal("Please specify a database", Assert.Throws<Exception>(() => TableAccessFactory.GetInstance(project).GetTables(project.PropertyName, null)).Message);
            Assert.Throws<Exception>(() => SearchAccessFactory.GetInstance(project).Search("Order"));
            Assert.Throws<Exception>(() => ReferencesAccessFactory.GetInstance(project).GetTablesIn("Orders"));
        }

        [Fact]
        public void WrongPasswordIsRefusedByTheServer()
        {
            // 18456 is SQL Server's login-failed error; it is expected both from the direct server
            // listing and from a project whose password was changed.
            Assert.Equal(18456, Assert.Throws<SqlException>(() => new DatabaseAccess().GetDatabases("127.0.0.1", SampleDatabase.User, "wrong", SampleDatabase.Port.ToString())).Number);
            project.Connection.password = "wrong";
            Assert.Equal(18456, Assert.Throws<SqlException>(() => TableAccessFactory.GetInstance(project).GetTables(project.PropertyName, null)).Number);
        }
    }
}
