namespace DAL.SQLServer
{
    /// <summary>
    /// T-SQL over SQL Server's catalog views. The texts name @parameters that the caller adds
    /// beside its SqlCommand; the arguments here only shape the text.
    /// </summary>
    public static class SQLServerCommandTexts
    {
        private const string Routines = "N'P', N'X', N'FN', N'IF', N'TF'";

        /// <summary>
        /// Name, object id, create and modify dates, schema, description (@propertyName) and type.
        /// @filter narrows by name (LIKE), or is the exact name when queryingObject is set; with
        /// parentName, only the objects of the table @parentName.
        /// </summary>
        public static string GetObjects(string extendedPropertyName, string[] types, string filter, bool queryingObject = false, string parentName = null)
        {
            return @"SELECT o.name, o.object_id, o.create_date, o.modify_date, s.name AS schema_name, CAST(ep.value AS nvarchar(max)) AS description, RTRIM(o.type) AS type
FROM sys.objects o
INNER JOIN sys.schemas s ON s.schema_id = o.schema_id
LEFT JOIN sys.extended_properties ep ON ep.class = 1 AND ep.major_id = o.object_id AND ep.minor_id = 0 AND ep.name = @propertyName
WHERE o.type IN (N'" + string.Join("', N'", types) + "')"
                + (queryingObject ? " AND o.name = @filter" : filter == null ? "" : " AND o.name LIKE @filter")
                + (parentName == null ? "" : " AND o.parent_object_id IN (SELECT t.object_id FROM sys.objects t WHERE t.name = @parentName)")
                + " ORDER BY o.name";
        }

        /// <summary>
        /// The columns of @tableName in the order of DAL.enums.ColumnColumns.
        /// </summary>
        public static string GetColumns(string tableName, string propertyName)
        {
            return @"SELECT c.name, c.column_id, c.is_nullable, t.name, c.max_length, c.precision, c.scale, c.is_identity, CAST(ep.value AS nvarchar(max)), dc.definition,
CAST(CASE WHEN EXISTS (SELECT 1 FROM sys.indexes i INNER JOIN sys.index_columns ic ON ic.object_id = i.object_id AND ic.index_id = i.index_id
    WHERE i.object_id = c.object_id AND i.is_primary_key = 1 AND ic.column_id = c.column_id) THEN 1 ELSE 0 END AS bit),
(SELECT MAX(fk.name) FROM sys.foreign_key_columns fkc INNER JOIN sys.foreign_keys fk ON fk.object_id = fkc.constraint_object_id
    WHERE fkc.parent_object_id = c.object_id AND fkc.parent_column_id = c.column_id)
FROM sys.columns c
INNER JOIN sys.objects o ON o.object_id = c.object_id
INNER JOIN sys.types t ON t.user_type_id = c.user_type_id
LEFT JOIN sys.default_constraints dc ON dc.object_id = c.default_object_id
LEFT JOIN sys.extended_properties ep ON ep.class = 1 AND ep.major_id = c.object_id AND ep.minor_id = c.column_id AND ep.name = @propertyName
WHERE o.name = @tableName
ORDER BY c.column_id";
        }

        /// <summary>
        /// INFORMATION_SCHEMA.PARAMETERS of the procedure @name, with its description.
        /// </summary>
        public static string getParameters(string procedureName, string propertyName)
        {
            return getFunctionParameters(procedureName, propertyName, SysObjectTypes.SQL_STORED_PROCEDURE);
        }

        /// <summary>
        /// As getParameters, for the object @name of the sys.objects type given.
        /// </summary>
        public static string getFunctionParameters(string functionName, string propertyName, string functionType)
        {
            return @"SELECT p.ORDINAL_POSITION, p.PARAMETER_MODE, p.IS_RESULT, p.AS_LOCATOR, p.PARAMETER_NAME, p.DATA_TYPE, p.CHARACTER_MAXIMUM_LENGTH,
p.NUMERIC_PRECISION, p.NUMERIC_SCALE, p.DATETIME_PRECISION, p.INTERVAL_TYPE, p.INTERVAL_PRECISION, CAST(ep.value AS nvarchar(max))
FROM INFORMATION_SCHEMA.PARAMETERS p
INNER JOIN sys.schemas s ON s.name = p.SPECIFIC_SCHEMA
INNER JOIN sys.objects o ON o.schema_id = s.schema_id AND o.name = p.SPECIFIC_NAME
LEFT JOIN sys.extended_properties ep ON ep.class = 2 AND ep.major_id = o.object_id AND ep.minor_id = p.ORDINAL_POSITION AND ep.name = @propertyName
WHERE o.name = @name AND o.type = N'" + functionType + @"'
ORDER BY p.ORDINAL_POSITION";
        }

        public static string GetProcedureDefinition(string name)
        {
            return "SELECT m.definition FROM sys.sql_modules m INNER JOIN sys.objects o ON o.object_id = m.object_id WHERE o.name = @name";
        }

        /// <summary>
        /// Event type, is_first, is_last and instead of, one row per event of trigger @name.
        /// </summary>
        public static string GetTriggerEvents(string triggerName)
        {
            return @"SELECT te.type, te.is_first, te.is_last, tr.is_instead_of_trigger FROM sys.trigger_events te
INNER JOIN sys.triggers tr ON tr.object_id = te.object_id WHERE tr.name = @name ORDER BY te.type";
        }

        public static string GetTriggerDefinition(string triggerName)
        {
            return "SELECT m.definition, tr.is_disabled FROM sys.triggers tr INNER JOIN sys.sql_modules m ON m.object_id = tr.object_id WHERE tr.name = @name";
        }

        public static string GetTriggersInTable(string tableName)
        {
            return "SELECT tr.name FROM sys.triggers tr INNER JOIN sys.objects t ON t.object_id = tr.parent_id WHERE t.name = @name ORDER BY tr.name";
        }

        /// <summary>
        /// Tables with a foreign key to table @name.
        /// </summary>
        public static string GetIncomingTableReferences(string tableName)
        {
            return ForeignKeys("parent_object_id", "referenced_object_id");
        }

        /// <summary>
        /// Tables that table @name has a foreign key to.
        /// </summary>
        public static string GetOutgoingTables(string tableName)
        {
            return ForeignKeys("referenced_object_id", "parent_object_id");
        }

        public static string GetTablesInView(string viewName)
        {
            return Dependencies(false, "N'U'", false);
        }

        public static string GetViewsInView(string viewName)
        {
            return Dependencies(false, "N'V'", false);
        }

        public static string GetViewsThatUseTable(string tableName)
        {
            return Dependencies(true, "N'V'", false);
        }

        public static string GetProcsThatUseTable(string tableName)
        {
            return Dependencies(true, Routines, true);
        }

        public static string GetTablesInProc(string procedureName)
        {
            return Dependencies(false, "N'U'", false);
        }

        public static string GetViewsInProc(string procedureName)
        {
            return Dependencies(false, "N'V'", false);
        }

        public static string GetProcsInProc(string procedureName)
        {
            return Dependencies(false, Routines, true);
        }

        public static string GetProcsThatUseProc(string procedureName)
        {
            return Dependencies(true, Routines, true);
        }

        /// <summary>
        /// Objects (name, type, '') and table columns (table, 'T', column) whose name is LIKE @searchString.
        /// </summary>
        public static string Search(string searchString)
        {
            return @"SELECT o.name, o.type, N'' FROM sys.objects o WHERE o.name LIKE @searchString
UNION ALL
SELECT t.name, N'T', c.name FROM sys.columns c INNER JOIN sys.tables t ON t.object_id = c.object_id WHERE c.name LIKE @searchString";
        }

        /// <summary>
        /// Updates property @propertyName of the object @level0name.@level1name (and @level2name) to
        /// @propertyValue, or adds it when it is not there.
        /// </summary>
        public static string SaveExtendedProperty(string level0Name, string level0Type, string level1Name, string level1Type, string level2Name, string level2Type, string propertyName, string propertyValue)
        {
            string arguments = "@name = @propertyName, @value = @propertyValue" + Levels(level0Type, level1Type, level2Type);
            string minor = level2Type == Level2ObjectTypes.COLUMN ? "(SELECT c.column_id FROM sys.columns c WHERE c.object_id = o.object_id AND c.name = @level2name)"
                : level2Type == Level2ObjectTypes.PARAMETER ? "(SELECT p.parameter_id FROM sys.parameters p WHERE p.object_id = o.object_id AND p.name = @level2name)" : "0";
            return @"IF EXISTS (SELECT 1 FROM sys.extended_properties ep
INNER JOIN sys.objects o ON o.object_id = ep.major_id
INNER JOIN sys.schemas s ON s.schema_id = o.schema_id
WHERE ep.class = " + (level2Type == Level2ObjectTypes.PARAMETER ? "2" : "1") + " AND ep.name = @propertyName AND s.name = @level0name AND o.name = "
                + (level2Type == Level2ObjectTypes.TRIGGER ? "@level2name" : "@level1name") + " AND ep.minor_id = " + minor + @")
    EXEC sp_updateextendedproperty " + arguments + @"
ELSE
    EXEC sp_addextendedproperty " + arguments;
        }

        public static string DropExtendedProperty(string level0Name, string level0Type, string level1Name, string level1Type, string level2Name, string level2Type, string propertyName)
        {
            return "EXEC sp_dropextendedproperty @name = @propertyName" + Levels(level0Type, level1Type, level2Type);
        }

        private static string Levels(string level0Type, string level1Type, string level2Type)
        {
            return ", @level0type = N'" + level0Type + "', @level0name = @level0name, @level1type = N'" + level1Type + "', @level1name = @level1name"
                + (level2Type == null ? "" : ", @level2type = N'" + level2Type + "', @level2name = @level2name");
        }

        /// <summary>
        /// The other table of the foreign keys whose table at "end" is @name.
        /// </summary>
        private static string ForeignKeys(string other, string end)
        {
            return "SELECT DISTINCT o.name FROM sys.foreign_keys fk INNER JOIN sys.objects o ON o.object_id = fk." + other
                + " INNER JOIN sys.objects t ON t.object_id = fk." + end + " WHERE t.name = @name";
        }

        /// <summary>
        /// From sys.sql_expression_dependencies: the objects of the types given that use @name
        /// (referencing) or that @name uses, by name and, withType, type.
        /// </summary>
        private static string Dependencies(bool referencing, string types, bool withType)
        {
            string found = referencing ? "a" : "b", named = referencing ? "b" : "a";
            return "SELECT DISTINCT " + found + ".name" + (withType ? ", RTRIM(" + found + ".type)" : "")
                + " FROM sys.sql_expression_dependencies d INNER JOIN sys.objects a ON a.object_id = d.referencing_id INNER JOIN sys.objects b ON b.object_id = d.referenced_id WHERE "
                + named + ".name = @name AND " + found + ".type IN (" + types + ")";
        }
    }
}
