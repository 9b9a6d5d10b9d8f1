-- CommunityBank schema for SQLite: one table per entity class of the read model, a column for each
-- association that has no key property in the classes, and the four ReadModel_ views of the dashboards.
-- Dates are datetime text, money is decimal.

CREATE TABLE ActivityType (
    Id int PRIMARY KEY,
    DomainID int NOT NULL,
    Name nvarchar
);

CREATE TABLE BusinessUnit (
    OrganizationID int PRIMARY KEY,
    Name nvarchar,
    HumanResourceID int
);

CREATE TABLE Company (
    OrganizationID int PRIMARY KEY
);

CREATE TABLE CurrentAccount (
    ID int PRIMARY KEY,
    IBAN nvarchar,
    SwiftCode nvarchar,
    CustomerName nvarchar,
    CurrencyName nvarchar,
    PartyID int
);

CREATE TABLE Domain (
    ID int PRIMARY KEY,
    Name nvarchar
);

CREATE TABLE HumanResource (
    PersonID int PRIMARY KEY,
    HourlyWage decimal(19,4)
);

CREATE TABLE InboundInvoice (
    ID int PRIMARY KEY,
    Version blob,
    DomainID int NOT NULL,
    Code nvarchar,
    Date datetime NOT NULL,
    DateOfRegistration datetime NOT NULL,
    DateOfPayment datetime,
    PaymentDueDate datetime,
    BasePrice decimal(19,4) NOT NULL,
    Expenses decimal(19,4),
    VAT decimal(19,4) NOT NULL,
    WithholdingTax decimal(19,4),
    TotalPrice decimal(19,4) NOT NULL,
    Status nvarchar,
    Delay smallint,
    Notes nvarchar,
    CurrencyExchange nvarchar,
    JobOrderWorkItemID int,
    SupplierName nvarchar,
    SupplierAddress nvarchar,
    SupplierCityName nvarchar,
    SupplierPostalCode nvarchar,
    SupplierProvince nvarchar,
    SupplierVATIN nvarchar,
    SourceCurrentAccountID int,
    TargetCurrentAccountID int,
    CreditCardID int,
    JobOrderID int,
    SupplierID int
);

CREATE TABLE JobOrder (
    Id int PRIMARY KEY,
    DateOfCreation datetime NOT NULL,
    DateOfStart datetime NOT NULL,
    DateOfEnd datetime,
    DateOfExpiration datetime,
    Name nvarchar,
    PurchaseOrder nvarchar,
    IsTimeAndMaterial bit NOT NULL,
    Value decimal(19,4),
    TermsLag nvarchar,
    Notes nvarchar,
    AccountID int NOT NULL,
    BusinessProposalID int,
    DateOfContractSigning datetime,
    Currency nvarchar,
    ManagerID int,
    BusinessUnitID int,
    CustomerID int,
    CustomerContactID int
);

CREATE TABLE JobOrderWorkItem (
    Id int PRIMARY KEY,
    Name nvarchar,
    Description nvarchar,
    IsClosed bit NOT NULL,
    JobOrderID int
);

CREATE TABLE Organization (
    PartyID int PRIMARY KEY,
    PersonID int,
    Person1ID int
);

CREATE TABLE OutboundCreditNote (
    ID int PRIMARY KEY,
    Version blob,
    Code nvarchar,
    Date datetime NOT NULL,
    BasePrice decimal(19,4) NOT NULL,
    Expenses decimal(19,4),
    VAT decimal(19,4) NOT NULL,
    WithholdingTax decimal(19,4),
    TotalPrice decimal(19,4) NOT NULL,
    Notes nvarchar,
    OutboundInvoiceID int
);

CREATE TABLE OutboundInvoice (
    ID int PRIMARY KEY,
    Version blob,
    DomainID int NOT NULL,
    CustomerName nvarchar,
    Code nvarchar,
    Date datetime NOT NULL,
    DateOfPayment datetime,
    PaymentDueDate datetime,
    BasePrice decimal(19,4) NOT NULL,
    Expenses decimal(19,4),
    VAT decimal(19,4) NOT NULL,
    WithholdingTax decimal(19,4),
    TotalPrice decimal(19,4) NOT NULL,
    Status nvarchar,
    Delay smallint,
    CurrencyExchange nvarchar,
    Notes nvarchar,
    CustomerAddress nvarchar,
    CustomerCityName nvarchar,
    CustomerPostalCode nvarchar,
    CustomerProvince nvarchar,
    CustomerVATIN nvarchar,
    CurrentAccountID int,
    QuadroD_01 nvarchar,
    JobOrderID int,
    CustomerID int
);

CREATE TABLE Party (
    ID int PRIMARY KEY,
    UID uniqueidentifier NOT NULL,
    Version blob,
    DateOfSubscription datetime NOT NULL,
    Name nvarchar,
    email nvarchar,
    PhoneNumber nvarchar,
    FaxNumber nvarchar,
    Notes nvarchar,
    NationalIdentificationNumber nvarchar,
    VATIN nvarchar,
    StreetName nvarchar,
    CityName nvarchar,
    CountryName nvarchar,
    Province nvarchar,
    PostalCode nvarchar,
    Region nvarchar,
    DomainID int
);

CREATE TABLE Person (
    PartyID int PRIMARY KEY,
    FirstName nvarchar,
    LastName nvarchar,
    DateOfBirth datetime,
    JobName nvarchar,
    Gender smallint NOT NULL,
    HomePhoneNumber nvarchar
);

-- Unpaid (Status 'E') invoices summed by the unit of their job order, as the dashboards' LINQ does.
CREATE VIEW ReadModel_BusinessUnitDashboard AS
SELECT BusinessUnitID, Debit, Credit, Credit - Debit AS Balance, BusinessUnitName
FROM (
    SELECT bu.OrganizationID AS BusinessUnitID,
           p.Name AS BusinessUnitName,
           COALESCE((SELECT SUM(i.BasePrice) FROM OutboundInvoice i JOIN JobOrder jo ON jo.Id = i.JobOrderID
                     WHERE jo.BusinessUnitID = bu.OrganizationID AND i.Status = 'E'), 0) AS Credit,
           COALESCE((SELECT SUM(i.BasePrice) FROM InboundInvoice i JOIN JobOrder jo ON jo.Id = i.JobOrderID
                     WHERE jo.BusinessUnitID = bu.OrganizationID AND i.Status = 'E'), 0) AS Debit
    FROM BusinessUnit bu
    JOIN Organization o ON o.PartyID = bu.OrganizationID
    JOIN Party p ON p.ID = o.PartyID
);

-- Job orders with no end date.
CREATE VIEW ReadModel_BusinessUnitDashboard_ActiveJobOrders AS
SELECT jo.BusinessUnitID, jo.Id AS JobOrderID, c.Name AS CustomerName, jo.Name AS JobOrderName
FROM JobOrder jo
LEFT JOIN Party c ON c.ID = jo.CustomerID
WHERE jo.BusinessUnitID IS NOT NULL AND jo.DateOfEnd IS NULL;

-- Unpaid invoices whose due date is before now, on the local clock as DateTime.Now.
CREATE VIEW ReadModel_BusinessUnitDashboard_ExpiredOutboundInvoices AS
SELECT jo.BusinessUnitID, i.ID AS InvoiceID, i.PaymentDueDate, i.Code AS Number, i.TotalPrice,
       c.Name AS CustomerName, jo.Name AS JobOrderName, i.Notes
FROM OutboundInvoice i
JOIN JobOrder jo ON jo.Id = i.JobOrderID
LEFT JOIN Party c ON c.ID = i.CustomerID
WHERE jo.BusinessUnitID IS NOT NULL AND i.Status = 'E' AND i.PaymentDueDate < datetime('now', 'localtime');

CREATE VIEW ReadModel_BusinessUnitDashboard_ExpiredInboundInvoices AS
SELECT jo.BusinessUnitID, i.ID AS InvoiceID, i.PaymentDueDate, i.Code AS Number, i.TotalPrice,
       s.Name AS SupplierName, jo.Name AS JobOrderName, i.Notes
FROM InboundInvoice i
JOIN JobOrder jo ON jo.Id = i.JobOrderID
LEFT JOIN Party s ON s.ID = i.SupplierID
WHERE jo.BusinessUnitID IS NOT NULL AND i.Status = 'E' AND i.PaymentDueDate < datetime('now', 'localtime');
