-- The SQL Server schema of the DmDbSql store: one table tbl<Child> per entity, keyed by the
-- identity <Child>ID, one column per entity property, and the procedure uspGetNewIdentity that
-- DmDbSql.GetNewMaxValue calls. Run it in the database that the DataStoreName setting names.

CREATE TABLE [tblProduct] (
    [ProductID] int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    [ProductCode] nvarchar(500) NULL,
    [ProductName] nvarchar(500) NULL,
    [ProductTitle] nvarchar(500) NULL,
    [ProductDescription] nvarchar(4000) NULL,
    [BuyPrice] decimal(18, 2) NULL,
    [SellPrice] decimal(18, 2) NULL,
    [PriceCurrencyCode] nvarchar(500) NULL,
    [Unit] nvarchar(500) NULL,
    [LastUpdatedDateTime] datetime NULL,
    [LocationID] int NULL,
    [PriceCategoryID] int NULL,
    [ProductCatID] int NULL,
    [ProductSubCatID] int NULL,
    [SupplierID] int NULL,
    [PatAutoTest] nvarchar(500) NULL,
    [ManufacturerID] int NULL,
    [ModelNo] nvarchar(500) NULL,
    [SerialNo] nvarchar(500) NULL,
    [GroupID] int NULL,
    [CountryOfOriginID] int NULL,
    [CaseWeight] decimal(18, 2) NULL,
    [Ordinal] int NULL,
    [PurchasedDateTime] datetime NULL,
    [DisposedDateTime] datetime NULL,
    [ProductNotes] nvarchar(4000) NULL,
    [Weight] decimal(18, 2) NULL,
    [WeightUnit] nvarchar(500) NULL,
    [Width] decimal(18, 2) NULL,
    [Height] decimal(18, 2) NULL,
    [Depth] decimal(18, 2) NULL,
    [DimensionUnit] nvarchar(500) NULL,
    [TrackStock] bit NULL,
    [StockTotal] decimal(18, 2) NULL,
    [Active] bit NULL,
    [MerchantCode] nvarchar(500) NULL,
    [GUID] nvarchar(500) NULL,
    [CreatedDateTime] datetime NULL,
    [ValidFromDateTime] datetime NULL,
    [ValidToDateTime] datetime NULL
);
GO

CREATE TABLE [tblPrice] (
    [PriceID] int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    [Code] nvarchar(500) NULL,
    [Name] nvarchar(500) NULL,
    [Ordinal] int NULL,
    [LastUpdatedDateTime] datetime NULL
);
GO

CREATE TABLE [tblPriceHistory] (
    [PriceHistoryID] int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    [PriceID] int NULL,
    [ProductID] int NULL,
    [Ordinal] int NULL,
    [Name] nvarchar(500) NULL,
    [MerchantCode] nvarchar(500) NULL,
    [StartDateTime] datetime NULL,
    [EndDateTime] datetime NULL,
    [TimeZone] nvarchar(500) NULL,
    [BuyPrice] decimal(18, 2) NULL,
    [SellPrice] decimal(18, 2) NULL,
    [CurrencyCode] nvarchar(500) NULL,
    [Culture] nvarchar(500) NULL,
    [LastUpdatedDateTime] datetime NULL,
    [TrackStock] bit NULL,
    [StockTotal] decimal(18, 2) NULL,
    [Unit] nvarchar(500) NULL,
    [Active] bit NULL
);
GO

CREATE TABLE [tblTransaction] (
    [TransactionID] int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    [InvoiceNo] bigint NULL,
    [CustRefNo] bigint NULL,
    [Surname] nvarchar(500) NULL,
    [Name] nvarchar(500) NULL,
    [Title] nvarchar(500) NULL,
    [PersonID] int NULL,
    [StartDateTime] datetime NULL,
    [EndDateTime] datetime NULL,
    [TransactionStartDateTime] datetime NULL,
    [ProductID] int NULL,
    [ProductCode] nvarchar(500) NULL,
    [ProductName] nvarchar(500) NULL,
    [BuyPrice] decimal(18, 2) NULL,
    [PriceID] int NULL,
    [PriceHistoryID] int NULL,
    [SellPrice] decimal(18, 2) NULL,
    [Unit] nvarchar(500) NULL,
    [Weight] nvarchar(500) NULL,
    [WeightUnit] nvarchar(500) NULL,
    [Width] nvarchar(500) NULL,
    [Height] nvarchar(500) NULL,
    [Depth] nvarchar(500) NULL,
    [DimensionsUnit] nvarchar(500) NULL,
    [Units] decimal(18, 2) NULL,
    [Amount] decimal(18, 2) NULL,
    [DiscountAmount] decimal(18, 2) NULL,
    [DiscountPercent] decimal(18, 2) NULL,
    [LastUpdatedDateTime] datetime NULL,
    [Paid] bit NULL,
    [MessageCode] int NULL,
    [Message] nvarchar(4000) NULL,
    [LocationID] int NULL,
    [LocationName] nvarchar(500) NULL,
    [POSID] int NULL,
    [RFID] nvarchar(500) NULL,
    [VendPointRefCode] nvarchar(500) NULL,
    [TrackStock] bit NULL
);
GO

CREATE TABLE [tblTransactionHeader] (
    [TransactionHeaderID] int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    [InvoiceNo] bigint NULL,
    [Surname] nvarchar(500) NULL,
    [Name] nvarchar(500) NULL,
    [Title] nvarchar(500) NULL,
    [PersonID] int NULL,
    [TransactionDateTime] datetime NULL,
    [StartDateTime] datetime NULL,
    [EndDateTime] datetime NULL,
    [LocationID] int NULL,
    [LocationName] nvarchar(500) NULL,
    [AvgPricePerUnit] decimal(18, 2) NULL,
    [Unit] nvarchar(500) NULL,
    [TotalUnits] decimal(18, 2) NULL,
    [TotalAmount] decimal(18, 2) NULL,
    [Paid] bit NULL,
    [Message] nvarchar(4000) NULL,
    [POSID] int NULL,
    [RFID] nvarchar(500) NULL,
    [VendPointRefCode] nvarchar(500) NULL,
    [LastUpdatedDateTime] datetime NULL,
    [MessageCode] int NULL,
    [OrgName] nvarchar(500) NULL,
    [OrgRef] nvarchar(500) NULL,
    [TranRef] nvarchar(500) NULL,
    [InvAddress1] nvarchar(500) NULL,
    [InvAddress2] nvarchar(500) NULL,
    [InvAddress3] nvarchar(500) NULL,
    [InvAddress4] nvarchar(500) NULL,
    [InvCity] nvarchar(500) NULL,
    [InvRegion] nvarchar(500) NULL,
    [InvCountry] nvarchar(500) NULL,
    [InvCountryCode] nvarchar(500) NULL,
    [CustRefNo] bigint NULL,
    [CustRef] nvarchar(500) NULL,
    [VersionNo] decimal(18, 2) NULL,
    [LastUpdatedPersonID] int NULL,
    [OrgID] int NULL,
    [VendPointID] int NULL,
    [DelAddress1] nvarchar(500) NULL,
    [DelAddress2] nvarchar(500) NULL,
    [DelAddress3] nvarchar(500) NULL,
    [DelAddress4] nvarchar(500) NULL,
    [DelCity] nvarchar(500) NULL,
    [DelRegion] nvarchar(500) NULL,
    [DelCountry] nvarchar(500) NULL,
    [DelPostalCode] nvarchar(500) NULL,
    [DelCountryCode] nvarchar(500) NULL,
    [InvPostalCode] nvarchar(500) NULL,
    [DelOrgID] int NULL,
    [DelOrgName] nvarchar(500) NULL,
    [DelPersonID] int NULL,
    [DelTitle] nvarchar(500) NULL,
    [DelName] nvarchar(500) NULL,
    [DelSurname] nvarchar(500) NULL,
    [InvTelNo] nvarchar(500) NULL,
    [InvMobileNo] nvarchar(500) NULL,
    [InvEmail] nvarchar(500) NULL,
    [DelDateTime] datetime NULL,
    [CollectionDateTime] datetime NULL,
    [ReturnDateTime] datetime NULL,
    [TranStatusID] int NULL,
    [DelTelNo] nvarchar(500) NULL,
    [DelMobileNo] nvarchar(500) NULL,
    [DelEmail] nvarchar(500) NULL
);
GO

CREATE TABLE [tblPerson] (
    [PersonID] int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    [Title] nvarchar(500) NULL,
    [Name] nvarchar(500) NULL,
    [Surname] nvarchar(500) NULL,
    [Username] nvarchar(500) NULL,
    [Password] nvarchar(500) NULL,
    [Seed] nvarchar(500) NULL,
    [PIN] nvarchar(500) NULL,
    [Email] nvarchar(500) NULL,
    [MobileNo] nvarchar(500) NULL,
    [Roles] nvarchar(500) NULL,
    [RegisteredWebsite] nvarchar(500) NULL,
    [RegisteredIP] nvarchar(500) NULL,
    [LastUpdatedIP] nvarchar(500) NULL,
    [SessionGUID] nvarchar(500) NULL,
    [RFID] nvarchar(500) NULL,
    [RegisteredDateTime] datetime NULL,
    [LastLoginDateTime] datetime NULL,
    [LastUpdatedDateTime] datetime NULL,
    [ActiveChangeDateTime] datetime NULL,
    [AccountBalance] decimal(18, 2) NULL,
    [Active] bit NULL,
    [DirectDebitSetup] bit NULL,
    [UserChangedDetails] bit NULL,
    [ResetPassword] bit NULL,
    [NoTimesLoggedIn] int NULL,
    [PersonRef] bigint NULL
);
GO

CREATE TABLE [tblUserMessage] (
    [UserMessageID] int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    [Group] nvarchar(500) NULL,
    [UserMessageName] nvarchar(500) NULL,
    [Message] nvarchar(4000) NULL,
    [TemplateFilename] nvarchar(500) NULL
);
GO

CREATE TABLE [tblFormValidation] (
    [FormValidationID] int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    [Field] nvarchar(500) NULL,
    [ValidationExpression] nvarchar(4000) NULL,
    [Message] nvarchar(4000) NULL
);
GO

CREATE TABLE [tblProductCat] (
    [ProductCatID] int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    [ProductCatName] nvarchar(500) NULL,
    [Ordinal] int NULL
);
GO

CREATE TABLE [tblProductSubCat] (
    [ProductSubCatID] int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    [ProductSubCatName] nvarchar(500) NULL,
    [Ordinal] int NULL
);
GO

-- The next value of @FieldName in @TableName: its largest value plus 1, counted among the rows
-- whose @KeyFieldName equals @KeyFieldValue when a key name is given.
CREATE PROCEDURE [uspGetNewIdentity]
    @TableName nvarchar(128),
    @FieldName nvarchar(128),
    @KeyFieldName nvarchar(128) = NULL,
    @KeyFieldValue int = NULL
AS
BEGIN
    DECLARE @Sql nvarchar(1000);
    SET @Sql = CONCAT(N'SELECT ISNULL(MAX(', QUOTENAME(@FieldName), N'), 0) + 1 FROM ', QUOTENAME(@TableName));
    IF @KeyFieldName IS NOT NULL
        SET @Sql = CONCAT(@Sql, N' WHERE ', QUOTENAME(@KeyFieldName), N' = @KeyFieldValue');
    EXEC sp_executesql @Sql, N'@KeyFieldValue int', @KeyFieldValue;
END
GO

-- The user messages that the library itself looks up.
SET IDENTITY_INSERT [tblUserMessage] ON;
INSERT INTO [tblUserMessage] ([UserMessageID], [Group], [UserMessageName], [Message]) VALUES (1, N'Registration', N'UsernameInUse', N'This username is already in use.');
INSERT INTO [tblUserMessage] ([UserMessageID], [Group], [UserMessageName], [Message]) VALUES (2, N'Registration', N'EmailInUse', N'This email address is already in use.');
INSERT INTO [tblUserMessage] ([UserMessageID], [Group], [UserMessageName], [Message]) VALUES (3, N'Registration', N'MobileNoInUse', N'This mobile number is already in use.');
SET IDENTITY_INSERT [tblUserMessage] OFF;
GO
