-- MyGarage database "Cars": the tables and views the program uses, as SQL Server holds them.
-- Soft-delete tables keep a Deleted bit that no INSERT supplies, so it defaults to 0.

CREATE TABLE Cars (
    CarID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Deleted bit NOT NULL DEFAULT 0,
    Make nvarchar(50) NULL,
    Model nvarchar(50) NULL,
    Registration nvarchar(20) NULL,
    RegistrationDate datetime NULL,
    DatePurchased datetime NULL,
    AmountPaid money NULL,
    MOTDue datetime NULL,
    PurchasedFrom nvarchar(100) NULL,
    MilageAtPurchase bigint NULL,
    MilageAtSale bigint NULL,
    Sold bit NOT NULL DEFAULT 0,
    SoldTo nvarchar(100) NULL,
    SoldFor money NULL,
    DateSold datetime NULL,
    TaxDue datetime NULL,
    InsuranceDue datetime NULL,
    ImageID int NULL,
    Notes ntext NULL,
    DateBuilt datetime NULL,
    VIN nvarchar(50) NULL,
    EngineNumber nvarchar(50) NULL,
    Colour nvarchar(50) NULL,
    Trim nvarchar(50) NULL,
    Fuel int NULL,
    EngineSize int NULL,
    BHP float NULL,
    CurrentValue money NULL,
    ValueDate datetime NULL,
    CurrentMilage bigint NULL,
    MilageDate datetime NULL,
    CurrentMilageComment nvarchar(255) NULL,
    Location nvarchar(100) NULL,
    TyreSize nvarchar(50) NULL,
    TyrePressure nvarchar(50) NULL,
    NumberDoors int NULL,
    BodyStyle nvarchar(50) NULL,
    NumPreviousOwners int NULL,
    PriceGuideID int NULL,
    PriceGuideCondition int NULL,
    NumberPlateStyle int NULL,
    InsurancePolicyID int NULL,
    SORN bit NOT NULL DEFAULT 0,
    Categories nvarchar(255) NULL,
    ExcludeMonitor bit NOT NULL DEFAULT 0,
    DateScrapped datetime NULL,
    FuelTankCapacity real NULL,
    Description nvarchar(255) NULL,
    Alias nvarchar(50) NULL,
    OwnerContactID int NULL,
    DistanceType int NULL,
    KerbWeight int NULL,
    GrossWeight int NULL,
    BodyNumber nvarchar(50) NULL,
    Emmissions int NULL,
    TaxationClass int NULL,
    HistoryNotes ntext NULL,
    PurchaseNotes ntext NULL,
    SaleNotes ntext NULL,
    VEDRecordID int NULL
);

CREATE TABLE Fuel (
    FuelID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CarID int NULL,
    DateStamp datetime NULL,
    Litres float NULL,
    Price money NULL,
    Milage int NULL,
    FillingStation nvarchar(100) NULL,
    FuelTypeID int NULL,
    IsFull bit NOT NULL DEFAULT 0,
    Notes ntext NULL,
    Deleted bit NOT NULL DEFAULT 0
);

CREATE TABLE Images (
    ImageID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ParentID int NULL,
    ParentType int NULL,
    Caption nvarchar(255) NULL,
    Notes ntext NULL,
    ImageDate datetime NULL,
    MainImage image NULL,
    Thumbnail image NULL,
    ExcludeRandom bit NOT NULL DEFAULT 0,
    LinkToFile bit NOT NULL DEFAULT 0,
    Sequence int NULL,
    Deleted bit NOT NULL DEFAULT 0
);

CREATE TABLE Gallery (
    GalleryID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ParentID int NULL,
    ParentType int NULL,
    Name nvarchar(100) NULL,
    Notes ntext NULL,
    Categories nvarchar(255) NULL,
    Deleted bit NOT NULL DEFAULT 0
);

CREATE TABLE PriceGuide (
    PriceGuideID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    MakeModel nvarchar(100) NULL,
    PriceGuideSource int NULL,
    Notes ntext NULL,
    Deleted bit NOT NULL DEFAULT 0
);

CREATE TABLE PriceGuideSources (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(100) NULL,
    ValueCaption1 nvarchar(50) NULL,
    ValueCaption2 nvarchar(50) NULL,
    ValueCaption3 nvarchar(50) NULL,
    ValueDescription1 nvarchar(255) NULL,
    ValueDescription2 nvarchar(255) NULL,
    ValueDescription3 nvarchar(255) NULL,
    ColourCondition1 int NULL,
    ColourCondition2 int NULL,
    ColourCondition3 int NULL,
    Notes ntext NULL,
    Picture image NULL,
    Deleted bit NOT NULL DEFAULT 0
);

CREATE TABLE Reminders (
    ReminderID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ParentID int NULL,
    ParentType int NULL,
    TriggerType int NULL,
    TriggerInfo nvarchar(255) NULL,
    ReminderDate datetime NULL,
    ReminderMileage bigint NULL,
    Monitoring bit NOT NULL DEFAULT 0,
    ReminderTypeID int NULL,
    Subject nvarchar(255) NULL,
    Notes ntext NULL,
    WarningDays int NULL,
    WarningMiles int NULL,
    WarningUseOwn bit NOT NULL DEFAULT 0,
    Deleted bit NOT NULL DEFAULT 0
);

CREATE TABLE LUT (
    LUTID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Type int NULL,
    Description nvarchar(100) NULL
);

CREATE TABLE Filters (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(32) NULL,
    FilterType int NULL,
    FilterOwnerID int NULL,
    FilterXML ntext NULL,
    Deleted bit NOT NULL DEFAULT 0
);

CREATE TABLE Tasks (
    TaskID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ParentID int NULL,
    ParentType int NULL,
    CarID int NULL,
    DateStamp datetime NULL,
    Category nvarchar(255) NULL,
    Subject nvarchar(255) NULL,
    Details ntext NULL,
    Milage int NULL,
    Status int NULL,
    Sequence int NULL,
    ActionByContactID int NULL,
    ActionBy nvarchar(100) NULL,
    DateCompleted datetime NULL,
    NotesDone ntext NULL,
    Priority int NULL,
    DueBy datetime NULL,
    StartMileage int NULL,
    Summary bit NOT NULL DEFAULT 0,
    SummaryNotes ntext NULL,
    Duration int NULL,
    Deleted bit NOT NULL DEFAULT 0
);

CREATE TABLE Costs (
    CostID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ParentID int NULL,
    ParentType int NULL,
    DateStamp datetime NULL,
    Item nvarchar(64) NULL,
    Amount money NULL,
    Supplier nvarchar(32) NULL,
    Estimate bit NOT NULL DEFAULT 0,
    CostType int NULL,
    Quantity real NULL,
    UnitCost money NULL,
    VATRate real NULL,
    SupplierCode nvarchar(50) NULL,
    SupplierContactID int NULL,
    Notes ntext NULL,
    Deleted bit NOT NULL DEFAULT 0
);

CREATE TABLE InsurancePolicies (
    PolicyID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    InsurerID int NULL,
    PolicyNumber nvarchar(50) NULL,
    Notes ntext NULL,
    CustomerRef nvarchar(50) NULL,
    PolicyHolder nvarchar(100) NULL,
    StartDate datetime NULL,
    Expires datetime NULL,
    Premium money NULL,
    InsuranceStatus int NULL,
    PremiumSplitType int NULL,
    PurchaseDate datetime NULL,
    MadeClaim bit NOT NULL DEFAULT 0,
    ClaimDetails ntext NULL,
    YearsNCD int NULL,
    ProtectedNCD bit NOT NULL DEFAULT 0,
    RenewedPolicyID int NULL,
    Deleted bit NOT NULL DEFAULT 0
);

CREATE TABLE VehiclePolicies (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PolicyID int NULL,
    CarID int NULL,
    Mileage int NULL,
    Deleted bit NOT NULL DEFAULT 0
);

CREATE TABLE VEDRecords (
    VEDRecordID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CarID int NULL,
    Cost money NULL,
    DatePurchased datetime NULL,
    DateValidFrom datetime NULL,
    Duration int NULL,
    DateValidTo datetime NULL,
    IsSORN bit NOT NULL DEFAULT 0,
    Surrendered bit NOT NULL DEFAULT 0,
    DateSurrendered datetime NULL,
    OdometerAtPurchase int NULL,
    OdometerAtSurrender int NULL,
    PurchasedFrom nvarchar(100) NULL,
    Notes ntext NULL,
    Deleted bit NOT NULL DEFAULT 0
);

CREATE TABLE Contacts (
    ContactID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ContactType int NULL,
    ListName nvarchar(100) NULL,
    BusinessName nvarchar(100) NULL,
    ContactName nvarchar(100) NULL,
    Address1 nvarchar(100) NULL,
    Address2 nvarchar(100) NULL,
    Address3 nvarchar(100) NULL,
    Address4 nvarchar(100) NULL,
    Postcode nvarchar(20) NULL,
    Telephone nvarchar(50) NULL,
    Mobile nvarchar(50) NULL,
    Fax nvarchar(50) NULL,
    Email nvarchar(100) NULL,
    Website nvarchar(255) NULL,
    Categories nvarchar(255) NULL,
    Notes ntext NULL,
    Picture image NULL,
    Deleted bit NOT NULL DEFAULT 0
);

CREATE TABLE Owners (
    OwnerID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CarID int NULL,
    ContactID int NULL,
    OwnerNumber int NULL,
    DateFrom datetime NULL,
    DateTo datetime NULL,
    MileageFrom int NULL,
    MileageTo int NULL,
    Notes ntext NULL,
    Deleted bit NOT NULL DEFAULT 0
);

CREATE TABLE PriceGuideValues (
    PriceGuideValueID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PriceGuideID int NULL,
    DateStamp datetime NULL,
    Value1 money NULL,
    Value2 money NULL,
    Value3 money NULL,
    Deleted bit NOT NULL DEFAULT 0
);

CREATE TABLE XMLStore (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ParentType int NULL,
    ParentID int NULL,
    XMLData ntext NULL
);

-- Galleries that are not deleted, with the vehicle each belongs to: its own (vehicle gallery) or its task's.
CREATE VIEW qry_FilteredGalleries AS
SELECT g.GalleryID, g.ParentID, g.ParentType, g.Name, g.Categories,
       CASE g.ParentType WHEN 2 THEN g.ParentID WHEN 1 THEN t.CarID END AS CarID
FROM Gallery g LEFT JOIN Tasks t ON g.ParentType = 1 AND t.TaskID = g.ParentID
WHERE g.Deleted = 0;

-- The fuel types a fuel purchase is recorded with (nothing in the program adds them but the import).
INSERT INTO LUT (Type, Description) VALUES (3, 'Petrol');
INSERT INTO LUT (Type, Description) VALUES (3, 'Diesel');
INSERT INTO LUT (Type, Description) VALUES (3, 'LPG');
