-- STAND-IN, not part of the library: tables of the web service stand-ins for data that the
-- production database schema (src/Sql/Schema.sql) does not hold.
CREATE TABLE StandIn_Customer (
    CustomerNumber bigint,
    CustomerName nvarchar(100),
    CustomerLocation nvarchar(100)
);

-- One customer order position, with the production order that builds it and its picking data.
CREATE TABLE StandIn_CustomerOrder (
    CustomerNumber bigint,
    CustomerOrderNumber bigint,
    CustomerOrderPos bigint,
    Quantity bigint,
    CatalogNumber nvarchar(50),
    Diameter bigint,
    Length bigint,
    CordonelMeterSizeCode nvarchar(20),
    CordonelMeterSizeName nvarchar(20),
    CordonelMeterSizeId bigint,
    FertigungsauftragNr int,
    FrequencyIndicator int
);

CREATE TABLE StandIn_CustomerSerialNumber (
    SerienNr int,
    CustomerSerialNumber nvarchar(50)
);

-- Process state of one PCB in a production order; PickingState is what the picking POST records.
CREATE TABLE StandIn_PcbState (
    PcbId nvarchar(50),
    FertigungsAuftragsNr int,
    PickingState int,
    HeliumTested bit,
    EolCompleted bit
);

CREATE TABLE StandIn_CsdStamping (
    CsdIdent nvarchar(50),
    GroupId int,
    ProductIdent nvarchar(50),
    ProductDn int,
    Id int,
    Lvl int,
    IsValid bit,
    SourceCsdId int,
    SourceProductId int,
    SourceGroupId int,
    Name nvarchar(100),
    ValueText nvarchar(200)
);
