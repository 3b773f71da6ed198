-- Tables and columns of the production database (Auftrag) that the production-order library reads.
CREATE TABLE Cordonel_PressureTest (
    CordonelPressureTest_PcbId nvarchar(50),
    CordonelPressureTest_FertigungsAuftragsNr int,
    CordonelPressureTest_IsDeleted bit
);

CREATE TABLE MapPcbIdToSerialNumber (
    MapPcbIdToSerialNumber_PcbId nvarchar(50),
    MapPcbIdToSerialNumber_SerialNumber int,
    MapPcbIdToSerialNumber_Deleted bit
);

CREATE TABLE AuftragPositionSerienNr (
    AuftragNr int,
    PositionNr int,
    SerienNr int,
    Pruefgangnr int
);

CREATE TABLE AlleAuftragPositionen (
    AuftragNr int,
    PositionNr int
);

CREATE TABLE AuftragPosition_Gesamt (
    FertigungsauftragNr int,
    IdentNr int
);

CREATE TABLE Identnr (
    Identnr int,
    SyralioCode nvarchar(100),
    Typ nvarchar(50),
    Nennweite int,
    Baulaenge int
);

CREATE TABLE SYRALIO_Merkmale (
    Id int,
    Schluessel nvarchar(100),
    Basis nvarchar(50),
    Basislist nvarchar(200),
    Name nvarchar(100),
    Bezeichnung nvarchar(200),
    Stelle int,
    Laenge int,
    Charcode nvarchar(50),
    Wert nvarchar(200),
    Bemerkung nvarchar(400),
    NachSAP bit,
    SAPText nvarchar(200),
    SAPReihenfolge int,
    AnlageDatum datetime
);

CREATE TABLE Cordonel_ProgrammingMapper (
    KeyName nvarchar(100),
    KeyValue nvarchar(50),
    RegisterName nvarchar(100),
    RegisterValue varbinary(64)
);

CREATE TABLE CordonelDnDisplayunitDisplaypow10 (
    CordonelDnDisplayunitDisplaypow10_MeterSize int,
    CordonelDnDisplayunitDisplaypow10_DisplayUnit int,
    CordonelDnDisplayunitDisplaypow10_RegisterIdent nvarchar(100),
    CordonelDnDisplayunitDisplaypow10_DisplayPow10 int
);

CREATE TABLE CordonelDnFlowUnitFlowPoint (
    CordonelDnFlowUnitFlowPoint_MeterSize int,
    CordonelDnFlowUnitFlowPoint_FlowUnit int,
    CordonelDnFlowUnitFlowPoint_RegisterIdent nvarchar(100),
    CordonelDnFlowUnitFlowPoint_FlowPoint int
);

CREATE TABLE Cordonel_RadioParameter (
    CordonelRadioParameter_PcbId nvarchar(50),
    CordonelRadioParameter_RadioAddress int,
    CordonelRadioParameter_FrqOffset int,
    CordonelRadioParameter_EncryptionKey varbinary(16),
    CordonelRadioParameter_PowerLevel int,
    CordonelRadioParameter_PowerLevelOption int,
    CordonelRadioParameter_ImpedanceCodeNew int,
    CordonelRadioParameter_ImpedanceCodeOption int
);
