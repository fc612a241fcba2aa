-- Sample database seed for the SQL Server stand-in: a small order-entry database (loaded
-- after catalog.sql). Ids: tables 10xx, views 20xx, procedures 30xx, functions 40xx, trigger 5001,
-- primary keys 60xx (of table 10xx), foreign keys 70xx, defaults 80xx.
INSERT INTO sys.schemas (name, schema_id) VALUES
  ('Sales', 5),
  ('Production', 6);
INSERT INTO sys.objects (name, object_id, schema_id, parent_object_id, type, type_desc, create_date, modify_date) VALUES
  ('Countries', 1001, 1, 0, 'U', 'USER_TABLE', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('PK_Countries', 6001, 1, 1001, 'PK', 'PRIMARY_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('Customers', 1002, 1, 0, 'U', 'USER_TABLE', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('DF_Customers_CreatedAt', 8001, 1, 1002, 'D', 'DEFAULT_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('PK_Customers', 6002, 1, 1002, 'PK', 'PRIMARY_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('Addresses', 1003, 1, 0, 'U', 'USER_TABLE', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('PK_Addresses', 6003, 1, 1003, 'PK', 'PRIMARY_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('Employees', 1004, 1, 0, 'U', 'USER_TABLE', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('PK_Employees', 6004, 1, 1004, 'PK', 'PRIMARY_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('AuditLog', 1005, 1, 0, 'U', 'USER_TABLE', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('DF_AuditLog_ChangedAt', 8002, 1, 1005, 'D', 'DEFAULT_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('DF_AuditLog_ChangedBy', 8003, 1, 1005, 'D', 'DEFAULT_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('PK_AuditLog', 6005, 1, 1005, 'PK', 'PRIMARY_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('Orders', 1006, 5, 0, 'U', 'USER_TABLE', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('DF_Orders_OrderDate', 8004, 5, 1006, 'D', 'DEFAULT_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('DF_Orders_Status', 8005, 5, 1006, 'D', 'DEFAULT_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('PK_Orders', 6006, 5, 1006, 'PK', 'PRIMARY_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('OrderLines', 1007, 5, 0, 'U', 'USER_TABLE', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('DF_OrderLines_Quantity', 8006, 5, 1007, 'D', 'DEFAULT_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('DF_OrderLines_Discount', 8007, 5, 1007, 'D', 'DEFAULT_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('PK_OrderLines', 6007, 5, 1007, 'PK', 'PRIMARY_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('PaymentMethods', 1008, 5, 0, 'U', 'USER_TABLE', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('PK_PaymentMethods', 6008, 5, 1008, 'PK', 'PRIMARY_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('Payments', 1009, 5, 0, 'U', 'USER_TABLE', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('DF_Payments_PaidAt', 8008, 5, 1009, 'D', 'DEFAULT_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('PK_Payments', 6009, 5, 1009, 'PK', 'PRIMARY_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('Invoices', 1010, 5, 0, 'U', 'USER_TABLE', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('PK_Invoices', 6010, 5, 1010, 'PK', 'PRIMARY_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('Categories', 1011, 6, 0, 'U', 'USER_TABLE', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('PK_Categories', 6011, 6, 1011, 'PK', 'PRIMARY_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('Products', 1012, 6, 0, 'U', 'USER_TABLE', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('DF_Products_Discontinued', 8009, 6, 1012, 'D', 'DEFAULT_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('PK_Products', 6012, 6, 1012, 'PK', 'PRIMARY_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('Stock', 1013, 6, 0, 'U', 'USER_TABLE', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('DF_Stock_Quantity', 8010, 6, 1013, 'D', 'DEFAULT_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('PK_Stock', 6013, 6, 1013, 'PK', 'PRIMARY_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('FK_Customers_Countries', 7001, 1, 1002, 'F', 'FOREIGN_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('FK_Addresses_Customers', 7002, 1, 1003, 'F', 'FOREIGN_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('FK_Addresses_Countries', 7003, 1, 1003, 'F', 'FOREIGN_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('FK_Employees_ManagerID', 7004, 1, 1004, 'F', 'FOREIGN_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('FK_Orders_Customers', 7005, 5, 1006, 'F', 'FOREIGN_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('FK_Orders_Employees', 7006, 5, 1006, 'F', 'FOREIGN_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('FK_Orders_Addresses', 7007, 5, 1006, 'F', 'FOREIGN_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('FK_OrderLines_Orders', 7008, 5, 1007, 'F', 'FOREIGN_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('FK_OrderLines_Products', 7009, 5, 1007, 'F', 'FOREIGN_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('FK_Payments_Orders', 7010, 5, 1009, 'F', 'FOREIGN_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('FK_Payments_PaymentMethods', 7011, 5, 1009, 'F', 'FOREIGN_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('FK_Invoices_Orders', 7012, 5, 1010, 'F', 'FOREIGN_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('FK_Products_Categories', 7013, 6, 1012, 'F', 'FOREIGN_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('FK_Stock_Products', 7014, 6, 1013, 'F', 'FOREIGN_KEY_CONSTRAINT', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('vCustomerAddresses', 2001, 1, 0, 'V', 'VIEW', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('vOrderTotals', 2002, 5, 0, 'V', 'VIEW', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('vCustomerOrders', 2003, 5, 0, 'V', 'VIEW', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('vProductStock', 2004, 6, 0, 'V', 'VIEW', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('usp_WriteAudit', 3001, 1, 0, 'P', 'SQL_STORED_PROCEDURE', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('usp_AddOrder', 3002, 5, 0, 'P', 'SQL_STORED_PROCEDURE', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('usp_AddOrderLine', 3003, 5, 0, 'P', 'SQL_STORED_PROCEDURE', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('usp_PlaceOrder', 3004, 5, 0, 'P', 'SQL_STORED_PROCEDURE', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('usp_GetCustomerOrders', 3005, 5, 0, 'P', 'SQL_STORED_PROCEDURE', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('fn_OrderTotal', 4001, 1, 0, 'FN', 'SQL_SCALAR_FUNCTION', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('fn_FullName', 4002, 1, 0, 'FN', 'SQL_SCALAR_FUNCTION', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('fn_OrdersByCustomer', 4003, 5, 0, 'IF', 'SQL_INLINE_TABLE_VALUED_FUNCTION', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('fn_LowStock', 4004, 6, 0, 'TF', 'SQL_TABLE_VALUED_FUNCTION', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('agg_Concat', 4005, 1, 0, 'AF', 'AGGREGATE_FUNCTION', '2024-03-04 09:15:00', '2024-06-18 14:30:00'),
  ('trg_Orders_Audit', 5001, 5, 1006, 'TR', 'SQL_TRIGGER', '2024-03-04 09:15:00', '2024-06-18 14:30:00');
INSERT INTO sys.columns (object_id, name, column_id, system_type_id, user_type_id, max_length, precision, scale, is_nullable, is_identity, default_object_id) VALUES
  (1001, 'CountryID', 1, 56, 56, 4, 10, 0, 0, 0, 0),
  (1001, 'Name', 2, 231, 231, 120, 0, 0, 0, 0, 0),
  (1001, 'IsoCode', 3, 231, 231, 4, 0, 0, 0, 0, 0),
  (1002, 'CustomerID', 1, 56, 56, 4, 10, 0, 0, 1, 0),
  (1002, 'Name', 2, 231, 231, 200, 0, 0, 0, 0, 0),
  (1002, 'Email', 3, 231, 231, 400, 0, 0, 1, 0, 0),
  (1002, 'CountryID', 4, 56, 56, 4, 10, 0, 0, 0, 0),
  (1002, 'CreatedAt', 5, 61, 61, 8, 23, 3, 0, 0, 8001),
  (1003, 'AddressID', 1, 56, 56, 4, 10, 0, 0, 1, 0),
  (1003, 'CustomerID', 2, 56, 56, 4, 10, 0, 0, 0, 0),
  (1003, 'Street', 3, 231, 231, 400, 0, 0, 0, 0, 0),
  (1003, 'City', 4, 231, 231, 200, 0, 0, 0, 0, 0),
  (1003, 'CountryID', 5, 56, 56, 4, 10, 0, 0, 0, 0),
  (1004, 'EmployeeID', 1, 56, 56, 4, 10, 0, 0, 1, 0),
  (1004, 'FirstName', 2, 231, 231, 100, 0, 0, 0, 0, 0),
  (1004, 'LastName', 3, 231, 231, 100, 0, 0, 0, 0, 0),
  (1004, 'ManagerID', 4, 56, 56, 4, 10, 0, 1, 0, 0),
  (1004, 'HireDate', 5, 40, 40, 3, 10, 0, 0, 0, 0),
  (1005, 'AuditID', 1, 127, 127, 8, 19, 0, 0, 1, 0),
  (1005, 'TableName', 2, 231, 231, 256, 0, 0, 0, 0, 0),
  (1005, 'Action', 3, 231, 231, 20, 0, 0, 0, 0, 0),
  (1005, 'ChangedAt', 4, 61, 61, 8, 23, 3, 0, 0, 8002),
  (1005, 'ChangedBy', 5, 231, 231, 256, 0, 0, 0, 0, 8003),
  (1006, 'OrderID', 1, 56, 56, 4, 10, 0, 0, 1, 0),
  (1006, 'CustomerID', 2, 56, 56, 4, 10, 0, 0, 0, 0),
  (1006, 'EmployeeID', 3, 56, 56, 4, 10, 0, 1, 0, 0),
  (1006, 'ShipAddressID', 4, 56, 56, 4, 10, 0, 1, 0, 0),
  (1006, 'OrderDate', 5, 61, 61, 8, 23, 3, 0, 0, 8004),
  (1006, 'Status', 6, 48, 48, 1, 3, 0, 0, 0, 8005),
  (1007, 'OrderLineID', 1, 56, 56, 4, 10, 0, 0, 1, 0),
  (1007, 'OrderID', 2, 56, 56, 4, 10, 0, 0, 0, 0),
  (1007, 'ProductID', 3, 56, 56, 4, 10, 0, 0, 0, 0),
  (1007, 'Quantity', 4, 52, 52, 2, 5, 0, 0, 0, 8006),
  (1007, 'UnitPrice', 5, 60, 60, 8, 19, 4, 0, 0, 0),
  (1007, 'Discount', 6, 106, 106, 5, 5, 2, 0, 0, 8007),
  (1008, 'MethodID', 1, 48, 48, 1, 3, 0, 0, 0, 0),
  (1008, 'Name', 2, 231, 231, 100, 0, 0, 0, 0, 0),
  (1009, 'PaymentID', 1, 56, 56, 4, 10, 0, 0, 1, 0),
  (1009, 'OrderID', 2, 56, 56, 4, 10, 0, 0, 0, 0),
  (1009, 'MethodID', 3, 48, 48, 1, 3, 0, 0, 0, 0),
  (1009, 'Amount', 4, 60, 60, 8, 19, 4, 0, 0, 0),
  (1009, 'PaidAt', 5, 61, 61, 8, 23, 3, 0, 0, 8008),
  (1010, 'InvoiceID', 1, 56, 56, 4, 10, 0, 0, 1, 0),
  (1010, 'OrderID', 2, 56, 56, 4, 10, 0, 0, 0, 0),
  (1010, 'InvoiceDate', 3, 40, 40, 3, 10, 0, 0, 0, 0),
  (1010, 'Total', 4, 60, 60, 8, 19, 4, 0, 0, 0),
  (1011, 'CategoryID', 1, 56, 56, 4, 10, 0, 0, 0, 0),
  (1011, 'Name', 2, 231, 231, 100, 0, 0, 0, 0, 0),
  (1012, 'ProductID', 1, 56, 56, 4, 10, 0, 0, 1, 0),
  (1012, 'Name', 2, 231, 231, 200, 0, 0, 0, 0, 0),
  (1012, 'CategoryID', 3, 56, 56, 4, 10, 0, 0, 0, 0),
  (1012, 'ListPrice', 4, 60, 60, 8, 19, 4, 0, 0, 0),
  (1012, 'Discontinued', 5, 104, 104, 1, 1, 0, 0, 0, 8009),
  (1013, 'ProductID', 1, 56, 56, 4, 10, 0, 0, 0, 0),
  (1013, 'Quantity', 2, 56, 56, 4, 10, 0, 0, 0, 8010),
  (1013, 'UpdatedAt', 3, 61, 61, 8, 23, 3, 1, 0, 0),
  (2001, 'CustomerID', 1, 56, 56, 4, 10, 0, 0, 0, 0),
  (2001, 'Name', 2, 231, 231, 200, 0, 0, 0, 0, 0),
  (2001, 'Street', 3, 231, 231, 400, 0, 0, 0, 0, 0),
  (2001, 'City', 4, 231, 231, 200, 0, 0, 0, 0, 0),
  (2001, 'Country', 5, 231, 231, 120, 0, 0, 0, 0, 0),
  (2002, 'OrderID', 1, 56, 56, 4, 10, 0, 0, 0, 0),
  (2002, 'CustomerID', 2, 56, 56, 4, 10, 0, 0, 0, 0),
  (2002, 'OrderDate', 3, 61, 61, 8, 23, 3, 0, 0, 0),
  (2002, 'Total', 4, 60, 60, 8, 19, 4, 1, 0, 0),
  (2003, 'CustomerID', 1, 56, 56, 4, 10, 0, 0, 0, 0),
  (2003, 'Name', 2, 231, 231, 200, 0, 0, 0, 0, 0),
  (2003, 'OrderID', 3, 56, 56, 4, 10, 0, 0, 0, 0),
  (2003, 'Total', 4, 60, 60, 8, 19, 4, 1, 0, 0),
  (2004, 'ProductID', 1, 56, 56, 4, 10, 0, 0, 0, 0),
  (2004, 'Name', 2, 231, 231, 200, 0, 0, 0, 0, 0),
  (2004, 'Category', 3, 231, 231, 100, 0, 0, 0, 0, 0),
  (2004, 'Quantity', 4, 56, 56, 4, 10, 0, 1, 0, 0);
INSERT INTO sys.identity_columns (object_id, name, column_id, seed_value, increment_value) VALUES
  (1002, 'CustomerID', 1, 1, 1),
  (1003, 'AddressID', 1, 1, 1),
  (1004, 'EmployeeID', 1, 1, 1),
  (1005, 'AuditID', 1, 1, 1),
  (1006, 'OrderID', 1, 1, 1),
  (1007, 'OrderLineID', 1, 1, 1),
  (1009, 'PaymentID', 1, 1, 1),
  (1010, 'InvoiceID', 1, 1, 1),
  (1012, 'ProductID', 1, 1, 1);
INSERT INTO sys.indexes (object_id, name, index_id, type, type_desc, is_unique, is_primary_key) VALUES
  (1001, 'PK_Countries', 1, 1, 'CLUSTERED', 1, 1),
  (1002, 'PK_Customers', 1, 1, 'CLUSTERED', 1, 1),
  (1003, 'PK_Addresses', 1, 1, 'CLUSTERED', 1, 1),
  (1004, 'PK_Employees', 1, 1, 'CLUSTERED', 1, 1),
  (1005, 'PK_AuditLog', 1, 1, 'CLUSTERED', 1, 1),
  (1006, 'PK_Orders', 1, 1, 'CLUSTERED', 1, 1),
  (1007, 'PK_OrderLines', 1, 1, 'CLUSTERED', 1, 1),
  (1008, 'PK_PaymentMethods', 1, 1, 'CLUSTERED', 1, 1),
  (1009, 'PK_Payments', 1, 1, 'CLUSTERED', 1, 1),
  (1010, 'PK_Invoices', 1, 1, 'CLUSTERED', 1, 1),
  (1011, 'PK_Categories', 1, 1, 'CLUSTERED', 1, 1),
  (1012, 'PK_Products', 1, 1, 'CLUSTERED', 1, 1),
  (1013, 'PK_Stock', 1, 1, 'CLUSTERED', 1, 1),
  (1002, 'IX_Customers_Email', 2, 2, 'NONCLUSTERED', 0, 0),
  (1006, 'IX_Orders_CustomerID', 2, 2, 'NONCLUSTERED', 0, 0),
  (1007, 'IX_OrderLines_OrderID', 2, 2, 'NONCLUSTERED', 0, 0),
  (1012, 'IX_Products_CategoryID', 2, 2, 'NONCLUSTERED', 0, 0);
INSERT INTO sys.index_columns (object_id, index_id, index_column_id, column_id, key_ordinal) VALUES
  (1001, 1, 1, 1, 1),
  (1002, 1, 1, 1, 1),
  (1003, 1, 1, 1, 1),
  (1004, 1, 1, 1, 1),
  (1005, 1, 1, 1, 1),
  (1006, 1, 1, 1, 1),
  (1007, 1, 1, 1, 1),
  (1008, 1, 1, 1, 1),
  (1009, 1, 1, 1, 1),
  (1010, 1, 1, 1, 1),
  (1011, 1, 1, 1, 1),
  (1012, 1, 1, 1, 1),
  (1013, 1, 1, 1, 1),
  (1002, 2, 1, 3, 1),
  (1006, 2, 1, 2, 1),
  (1007, 2, 1, 2, 1),
  (1012, 2, 1, 3, 1);
INSERT INTO sys.key_constraints (name, object_id, schema_id, parent_object_id, type, type_desc, unique_index_id) VALUES
  ('PK_Countries', 6001, 1, 1001, 'PK', 'PRIMARY_KEY_CONSTRAINT', 1),
  ('PK_Customers', 6002, 1, 1002, 'PK', 'PRIMARY_KEY_CONSTRAINT', 1),
  ('PK_Addresses', 6003, 1, 1003, 'PK', 'PRIMARY_KEY_CONSTRAINT', 1),
  ('PK_Employees', 6004, 1, 1004, 'PK', 'PRIMARY_KEY_CONSTRAINT', 1),
  ('PK_AuditLog', 6005, 1, 1005, 'PK', 'PRIMARY_KEY_CONSTRAINT', 1),
  ('PK_Orders', 6006, 5, 1006, 'PK', 'PRIMARY_KEY_CONSTRAINT', 1),
  ('PK_OrderLines', 6007, 5, 1007, 'PK', 'PRIMARY_KEY_CONSTRAINT', 1),
  ('PK_PaymentMethods', 6008, 5, 1008, 'PK', 'PRIMARY_KEY_CONSTRAINT', 1),
  ('PK_Payments', 6009, 5, 1009, 'PK', 'PRIMARY_KEY_CONSTRAINT', 1),
  ('PK_Invoices', 6010, 5, 1010, 'PK', 'PRIMARY_KEY_CONSTRAINT', 1),
  ('PK_Categories', 6011, 6, 1011, 'PK', 'PRIMARY_KEY_CONSTRAINT', 1),
  ('PK_Products', 6012, 6, 1012, 'PK', 'PRIMARY_KEY_CONSTRAINT', 1),
  ('PK_Stock', 6013, 6, 1013, 'PK', 'PRIMARY_KEY_CONSTRAINT', 1);
INSERT INTO sys.foreign_keys (name, object_id, schema_id, parent_object_id, referenced_object_id, key_index_id) VALUES
  ('FK_Customers_Countries', 7001, 1, 1002, 1001, 1),
  ('FK_Addresses_Customers', 7002, 1, 1003, 1002, 1),
  ('FK_Addresses_Countries', 7003, 1, 1003, 1001, 1),
  ('FK_Employees_ManagerID', 7004, 1, 1004, 1004, 1),
  ('FK_Orders_Customers', 7005, 5, 1006, 1002, 1),
  ('FK_Orders_Employees', 7006, 5, 1006, 1004, 1),
  ('FK_Orders_Addresses', 7007, 5, 1006, 1003, 1),
  ('FK_OrderLines_Orders', 7008, 5, 1007, 1006, 1),
  ('FK_OrderLines_Products', 7009, 5, 1007, 1012, 1),
  ('FK_Payments_Orders', 7010, 5, 1009, 1006, 1),
  ('FK_Payments_PaymentMethods', 7011, 5, 1009, 1008, 1),
  ('FK_Invoices_Orders', 7012, 5, 1010, 1006, 1),
  ('FK_Products_Categories', 7013, 6, 1012, 1011, 1),
  ('FK_Stock_Products', 7014, 6, 1013, 1012, 1);
INSERT INTO sys.foreign_key_columns (constraint_object_id, constraint_column_id, parent_object_id, parent_column_id, referenced_object_id, referenced_column_id) VALUES
  (7001, 1, 1002, 4, 1001, 1),
  (7002, 1, 1003, 2, 1002, 1),
  (7003, 1, 1003, 5, 1001, 1),
  (7004, 1, 1004, 4, 1004, 1),
  (7005, 1, 1006, 2, 1002, 1),
  (7006, 1, 1006, 3, 1004, 1),
  (7007, 1, 1006, 4, 1003, 1),
  (7008, 1, 1007, 2, 1006, 1),
  (7009, 1, 1007, 3, 1012, 1),
  (7010, 1, 1009, 2, 1006, 1),
  (7011, 1, 1009, 3, 1008, 1),
  (7012, 1, 1010, 2, 1006, 1),
  (7013, 1, 1012, 3, 1011, 1),
  (7014, 1, 1013, 1, 1012, 1);
INSERT INTO sys.default_constraints (name, object_id, schema_id, parent_object_id, parent_column_id, definition) VALUES
  ('DF_Customers_CreatedAt', 8001, 1, 1002, 5, '(getdate())'),
  ('DF_AuditLog_ChangedAt', 8002, 1, 1005, 4, '(getdate())'),
  ('DF_AuditLog_ChangedBy', 8003, 1, 1005, 5, '(suser_sname())'),
  ('DF_Orders_OrderDate', 8004, 5, 1006, 5, '(getdate())'),
  ('DF_Orders_Status', 8005, 5, 1006, 6, '((0))'),
  ('DF_OrderLines_Quantity', 8006, 5, 1007, 4, '((1))'),
  ('DF_OrderLines_Discount', 8007, 5, 1007, 6, '((0))'),
  ('DF_Payments_PaidAt', 8008, 5, 1009, 5, '(getdate())'),
  ('DF_Products_Discontinued', 8009, 6, 1012, 5, '((0))'),
  ('DF_Stock_Quantity', 8010, 6, 1013, 2, '((0))');
INSERT INTO sys.parameters (object_id, name, parameter_id, system_type_id, user_type_id, max_length, precision, scale, is_output, has_default_value) VALUES
  (3001, '@TableName', 1, 231, 231, 256, 0, 0, 0, 0),
  (3001, '@Action', 2, 231, 231, 20, 0, 0, 0, 0),
  (3002, '@CustomerID', 1, 56, 56, 4, 10, 0, 0, 0),
  (3002, '@EmployeeID', 2, 56, 56, 4, 10, 0, 0, 1),
  (3002, '@OrderID', 3, 56, 56, 4, 10, 0, 1, 0),
  (3003, '@OrderID', 1, 56, 56, 4, 10, 0, 0, 0),
  (3003, '@ProductID', 2, 56, 56, 4, 10, 0, 0, 0),
  (3003, '@Quantity', 3, 52, 52, 2, 5, 0, 0, 0),
  (3004, '@CustomerID', 1, 56, 56, 4, 10, 0, 0, 0),
  (3004, '@ProductID', 2, 56, 56, 4, 10, 0, 0, 0),
  (3004, '@Quantity', 3, 52, 52, 2, 5, 0, 0, 1),
  (3005, '@CustomerID', 1, 56, 56, 4, 10, 0, 0, 0),
  (3005, '@From', 2, 61, 61, 8, 23, 3, 0, 1),
  (4001, '', 0, 60, 60, 8, 19, 4, 1, 0),
  (4001, '@OrderID', 1, 56, 56, 4, 10, 0, 0, 0),
  (4002, '', 0, 231, 231, 202, 0, 0, 1, 0),
  (4002, '@FirstName', 1, 231, 231, 100, 0, 0, 0, 0),
  (4002, '@LastName', 2, 231, 231, 100, 0, 0, 0, 0),
  (4003, '@CustomerID', 1, 56, 56, 4, 10, 0, 0, 0),
  (4004, '@Threshold', 1, 56, 56, 4, 10, 0, 0, 0),
  (4005, '', 0, 231, 231, 8000, 0, 0, 1, 0),
  (4005, '@value', 1, 231, 231, 8000, 0, 0, 0, 0);
INSERT INTO sys.sql_modules (object_id, definition) VALUES
  (2001, 'CREATE VIEW dbo.vCustomerAddresses
AS
SELECT c.CustomerID, c.Name, a.Street, a.City, n.Name AS Country
FROM dbo.Customers c
INNER JOIN dbo.Addresses a ON a.CustomerID = c.CustomerID
INNER JOIN dbo.Countries n ON n.CountryID = a.CountryID'),
  (2002, 'CREATE VIEW Sales.vOrderTotals
AS
SELECT o.OrderID, o.CustomerID, o.OrderDate, SUM(l.Quantity * l.UnitPrice * (1 - l.Discount)) AS Total
FROM Sales.Orders o
INNER JOIN Sales.OrderLines l ON l.OrderID = o.OrderID
GROUP BY o.OrderID, o.CustomerID, o.OrderDate'),
  (2003, 'CREATE VIEW Sales.vCustomerOrders
AS
SELECT c.CustomerID, c.Name, t.OrderID, t.Total
FROM Sales.vOrderTotals t
INNER JOIN dbo.Customers c ON c.CustomerID = t.CustomerID'),
  (2004, 'CREATE VIEW Production.vProductStock
AS
SELECT p.ProductID, p.Name, c.Name AS Category, s.Quantity
FROM Production.Products p
INNER JOIN Production.Categories c ON c.CategoryID = p.CategoryID
LEFT JOIN Production.Stock s ON s.ProductID = p.ProductID'),
  (3001, 'CREATE PROCEDURE dbo.usp_WriteAudit @TableName nvarchar(128), @Action nvarchar(10)
AS
INSERT INTO dbo.AuditLog (TableName, Action) VALUES (@TableName, @Action)'),
  (3002, 'CREATE PROCEDURE Sales.usp_AddOrder @CustomerID int, @EmployeeID int = NULL, @OrderID int OUTPUT
AS
BEGIN
    INSERT INTO Sales.Orders (CustomerID, EmployeeID) VALUES (@CustomerID, @EmployeeID)
    SET @OrderID = SCOPE_IDENTITY()
    EXEC dbo.usp_WriteAudit N''Orders'', N''INSERT''
END'),
  (3003, 'CREATE PROCEDURE Sales.usp_AddOrderLine @OrderID int, @ProductID int, @Quantity smallint
AS
BEGIN
    INSERT INTO Sales.OrderLines (OrderID, ProductID, Quantity, UnitPrice)
    SELECT @OrderID, p.ProductID, @Quantity, p.ListPrice FROM Production.Products p WHERE p.ProductID = @ProductID
    UPDATE Production.Stock SET Quantity = Quantity - @Quantity, UpdatedAt = GETDATE() WHERE ProductID = @ProductID
    EXEC dbo.usp_WriteAudit N''OrderLines'', N''INSERT''
END'),
  (3004, 'CREATE PROCEDURE Sales.usp_PlaceOrder @CustomerID int, @ProductID int, @Quantity smallint = 1
AS
BEGIN
    DECLARE @OrderID int
    EXEC Sales.usp_AddOrder @CustomerID = @CustomerID, @OrderID = @OrderID OUTPUT
    EXEC Sales.usp_AddOrderLine @OrderID, @ProductID, @Quantity
END'),
  (3005, 'CREATE PROCEDURE Sales.usp_GetCustomerOrders @CustomerID int, @From datetime = NULL
AS
SELECT v.OrderID, o.OrderDate, dbo.fn_OrderTotal(v.OrderID) AS Total
FROM Sales.vCustomerOrders v
INNER JOIN Sales.Orders o ON o.OrderID = v.OrderID
WHERE v.CustomerID = @CustomerID AND (@From IS NULL OR o.OrderDate >= @From)'),
  (4001, 'CREATE FUNCTION dbo.fn_OrderTotal (@OrderID int)
RETURNS money
AS
BEGIN
    RETURN (SELECT SUM(Quantity * UnitPrice * (1 - Discount)) FROM Sales.OrderLines WHERE OrderID = @OrderID)
END'),
  (4002, 'CREATE FUNCTION dbo.fn_FullName (@FirstName nvarchar(50), @LastName nvarchar(50))
RETURNS nvarchar(101)
AS
BEGIN
    RETURN @FirstName + N'' '' + @LastName
END'),
  (4003, 'CREATE FUNCTION Sales.fn_OrdersByCustomer (@CustomerID int)
RETURNS TABLE
AS
RETURN SELECT o.OrderID, o.OrderDate, dbo.fn_OrderTotal(o.OrderID) AS Total FROM Sales.Orders o WHERE o.CustomerID = @CustomerID'),
  (4004, 'CREATE FUNCTION Production.fn_LowStock (@Threshold int)
RETURNS @result TABLE (ProductID int, Name nvarchar(100), Quantity int)
AS
BEGIN
    INSERT INTO @result SELECT p.ProductID, p.Name, s.Quantity
    FROM Production.Products p INNER JOIN Production.Stock s ON s.ProductID = p.ProductID
    WHERE s.Quantity < @Threshold AND p.Discontinued = 0
    RETURN
END'),
  (5001, 'CREATE TRIGGER Sales.trg_Orders_Audit ON Sales.Orders
AFTER INSERT, UPDATE
AS
BEGIN
    SET NOCOUNT ON
    IF EXISTS (SELECT 1 FROM deleted) EXEC dbo.usp_WriteAudit N''Orders'', N''UPDATE''
    ELSE EXEC dbo.usp_WriteAudit N''Orders'', N''INSERT''
END');
INSERT INTO sys.sql_expression_dependencies (referencing_id, referenced_schema_name, referenced_entity_name, referenced_id) VALUES
  (2001, 'dbo', 'Customers', 1002),
  (2001, 'dbo', 'Addresses', 1003),
  (2001, 'dbo', 'Countries', 1001),
  (2002, 'Sales', 'Orders', 1006),
  (2002, 'Sales', 'OrderLines', 1007),
  (2003, 'Sales', 'vOrderTotals', 2002),
  (2003, 'dbo', 'Customers', 1002),
  (2004, 'Production', 'Products', 1012),
  (2004, 'Production', 'Categories', 1011),
  (2004, 'Production', 'Stock', 1013),
  (3001, 'dbo', 'AuditLog', 1005),
  (3002, 'Sales', 'Orders', 1006),
  (3002, 'dbo', 'usp_WriteAudit', 3001),
  (3003, 'Sales', 'OrderLines', 1007),
  (3003, 'Production', 'Products', 1012),
  (3003, 'Production', 'Stock', 1013),
  (3003, 'dbo', 'usp_WriteAudit', 3001),
  (3004, 'Sales', 'usp_AddOrder', 3002),
  (3004, 'Sales', 'usp_AddOrderLine', 3003),
  (3005, 'Sales', 'vCustomerOrders', 2003),
  (3005, 'Sales', 'Orders', 1006),
  (3005, 'dbo', 'fn_OrderTotal', 4001),
  (4001, 'Sales', 'OrderLines', 1007),
  (4003, 'Sales', 'Orders', 1006),
  (4003, 'dbo', 'fn_OrderTotal', 4001),
  (4004, 'Production', 'Products', 1012),
  (4004, 'Production', 'Stock', 1013),
  (5001, 'dbo', 'usp_WriteAudit', 3001);
INSERT INTO sys.triggers (name, object_id, parent_id, create_date, modify_date, is_disabled, is_instead_of_trigger) VALUES
  ('trg_Orders_Audit', 5001, 1006, '2024-03-04 09:15:00', '2024-06-18 14:30:00', 0, 0);
INSERT INTO sys.trigger_events (object_id, type, type_desc) VALUES
  (5001, 1, 'INSERT'),
  (5001, 2, 'UPDATE');
INSERT INTO sys.extended_properties (class, class_desc, major_id, minor_id, name, value) VALUES
  (1, 'OBJECT_OR_COLUMN', 1002, 0, 'MS_Description', 'Customers who place orders.'),
  (1, 'OBJECT_OR_COLUMN', 1002, 3, 'MS_Description', 'Contact e-mail address.'),
  (1, 'OBJECT_OR_COLUMN', 1006, 0, 'MS_Description', 'Order headers, one row per order.'),
  (1, 'OBJECT_OR_COLUMN', 1006, 6, 'MS_Description', '0 new, 1 shipped, 2 cancelled.'),
  (1, 'OBJECT_OR_COLUMN', 2002, 0, 'MS_Description', 'Order totals from the order lines.'),
  (1, 'OBJECT_OR_COLUMN', 3002, 0, 'MS_Description', 'Adds an order header and returns its id.'),
  (2, 'PARAMETER', 3002, 1, 'MS_Description', 'The ordering customer.'),
  (1, 'OBJECT_OR_COLUMN', 4001, 0, 'MS_Description', 'Total of an order''s lines after discount.'),
  (1, 'OBJECT_OR_COLUMN', 5001, 0, 'MS_Description', 'Writes order inserts and updates to the audit log.');
INSERT INTO sys.partitions (partition_id, object_id, index_id, hobt_id, rows) VALUES
  (1001001, 1001, 1, 1001001, 40),
  (1002001, 1002, 1, 1002001, 3000),
  (1002002, 1002, 2, 1002002, 3000),
  (1003001, 1003, 1, 1003001, 3400),
  (1004001, 1004, 1, 1004001, 25),
  (1005001, 1005, 1, 1005001, 60000),
  (1006001, 1006, 1, 1006001, 12000),
  (1006002, 1006, 2, 1006002, 12000),
  (1007001, 1007, 1, 1007001, 25000),
  (1007002, 1007, 2, 1007002, 25000),
  (1008001, 1008, 1, 1008001, 4),
  (1009001, 1009, 1, 1009001, 11000),
  (1010001, 1010, 1, 1010001, 11500),
  (1011001, 1011, 1, 1011001, 12),
  (1012001, 1012, 1, 1012001, 450),
  (1012002, 1012, 2, 1012002, 450),
  (1013001, 1013, 1, 1013001, 450);
INSERT INTO sys.allocation_units (allocation_unit_id, container_id, total_pages, used_pages, data_pages) VALUES
  (1001001, 1001001, 2, 2, 1),
  (1002001, 1002001, 200, 190, 180),
  (1002002, 1002002, 64, 62, 60),
  (1003001, 1003001, 90, 85, 80),
  (1004001, 1004001, 2, 2, 1),
  (1005001, 1005001, 2650, 2620, 2600),
  (1006001, 1006001, 1150, 1120, 1100),
  (1006002, 1006002, 250, 245, 240),
  (1007001, 1007001, 3300, 3260, 3200),
  (1007002, 1007002, 720, 705, 700),
  (1008001, 1008001, 2, 2, 1),
  (1009001, 1009001, 120, 115, 110),
  (1010001, 1010001, 100, 95, 90),
  (1011001, 1011001, 2, 2, 1),
  (1012001, 1012001, 20, 18, 16),
  (1012002, 1012002, 5, 4, 3),
  (1013001, 1013001, 6, 5, 4);
INSERT INTO sys.dm_db_partition_stats (partition_id, object_id, index_id, in_row_data_page_count, in_row_used_page_count, in_row_reserved_page_count, used_page_count, reserved_page_count, row_count) VALUES
  (1001001, 1001, 1, 1, 2, 2, 2, 2, 40),
  (1002001, 1002, 1, 180, 190, 200, 190, 200, 3000),
  (1002002, 1002, 2, 60, 62, 64, 62, 64, 3000),
  (1003001, 1003, 1, 80, 85, 90, 85, 90, 3400),
  (1004001, 1004, 1, 1, 2, 2, 2, 2, 25),
  (1005001, 1005, 1, 2600, 2620, 2650, 2620, 2650, 60000),
  (1006001, 1006, 1, 1100, 1120, 1150, 1120, 1150, 12000),
  (1006002, 1006, 2, 240, 245, 250, 245, 250, 12000),
  (1007001, 1007, 1, 3200, 3260, 3300, 3260, 3300, 25000),
  (1007002, 1007, 2, 700, 705, 720, 705, 720, 25000),
  (1008001, 1008, 1, 1, 2, 2, 2, 2, 4),
  (1009001, 1009, 1, 110, 115, 120, 115, 120, 11000),
  (1010001, 1010, 1, 90, 95, 100, 95, 100, 11500),
  (1011001, 1011, 1, 1, 2, 2, 2, 2, 12),
  (1012001, 1012, 1, 16, 18, 20, 18, 20, 450),
  (1012002, 1012, 2, 3, 4, 5, 4, 5, 450),
  (1013001, 1013, 1, 4, 5, 6, 5, 6, 450);
INSERT INTO sys.dm_db_index_physical_stats (object_id, index_id, index_type_desc, avg_fragmentation_in_percent, fragment_count, page_count) VALUES
  (1002, 1, 'CLUSTERED INDEX', 12.2, 22, 180),
  (1002, 2, 'NONCLUSTERED INDEX', 5.6, 4, 60),
  (1003, 1, 'CLUSTERED INDEX', 2.5, 2, 80),
  (1005, 1, 'CLUSTERED INDEX', 67.3, 1750, 2600),
  (1006, 1, 'CLUSTERED INDEX', 31.5, 347, 1100),
  (1006, 2, 'NONCLUSTERED INDEX', 9.7, 23, 240),
  (1007, 1, 'CLUSTERED INDEX', 42.8, 1370, 3200),
  (1007, 2, 'NONCLUSTERED INDEX', 18.4, 129, 700),
  (1009, 1, 'CLUSTERED INDEX', 0.9, 1, 110),
  (1012, 1, 'CLUSTERED INDEX', 0.0, 1, 16);
