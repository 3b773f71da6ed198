-- STAND-IN sample data, not part of the library: one customer order of customer 100200, built by
-- production order 5001 with three PCBs, for the SQL Server and web service stand-ins.
INSERT INTO StandIn_Customer VALUES (100200, 'Stadtwerke Musterstadt', 'Musterstadt');
INSERT INTO StandIn_Customer VALUES (100300, 'Wasserverband Nord', 'Nordhausen');

INSERT INTO StandIn_CustomerOrder VALUES (100200, 9001, 1, 3, 'GNS-50-190', 50, 190, '50', 'DN50', 1, 5001, 868);
INSERT INTO StandIn_CustomerOrder VALUES (100200, 9000, 1, 2, 'GNS-80-300', 80, NULL, '80', 'DN80', 3, 5002, 868);

-- 2101000001 and 2101000002 are pressure tested in order 5001; 2101000003 is mapped but not yet tested.
INSERT INTO Cordonel_PressureTest VALUES ('2101000001', 5001, 0);
INSERT INTO Cordonel_PressureTest VALUES ('2101000002', 5001, 0);
INSERT INTO MapPcbIdToSerialNumber VALUES ('2101000001', 70000001, 0);
INSERT INTO MapPcbIdToSerialNumber VALUES ('2101000002', 70000002, 0);
INSERT INTO MapPcbIdToSerialNumber VALUES ('2101000003', 70000003, 0);
INSERT INTO AlleAuftragPositionen VALUES (9001, 1);
INSERT INTO AuftragPositionSerienNr VALUES (9001, 1, 70000001, 0);
INSERT INTO AuftragPositionSerienNr VALUES (9001, 1, 70000002, 0);
INSERT INTO AuftragPositionSerienNr VALUES (9001, 1, 70000003, 0);
INSERT INTO StandIn_CustomerSerialNumber VALUES (70000001, 'MS-0001');
INSERT INTO StandIn_CustomerSerialNumber VALUES (70000002, 'MS-0002');
INSERT INTO StandIn_CustomerSerialNumber VALUES (70000003, 'MS-0003');
INSERT INTO StandIn_PcbState VALUES ('2101000001', 5001, 1, 1, 0);

-- The item of order 5001 and its variant code: Produktgruppe U, Nennweite 50, CSD K, key option 1.
INSERT INTO AuftragPosition_Gesamt VALUES (5001, 4711);
INSERT INTO Identnr VALUES (4711, 'U50K1', 'GNS', 50, 190);
INSERT INTO SYRALIO_Merkmale VALUES (1, 'Produktgruppe', 'GNS', 'GNS', 'C_GEN_PRODUKTGRUPPE', 'Product group', 1, 1, 'U', 'Ultrasonic', 'Ultrasonic meter', 1, 'Ultrasonic', 10, '2024-01-15 08:30:00');
INSERT INTO SYRALIO_Merkmale VALUES (2, 'Produktgruppe', 'GNS', 'GNS', 'C_GEN_PRODUKTGRUPPE', 'Product group', 1, 1, 'M', 'Mechanical', 'Mechanical meter', 1, 'Mechanical', 10, '2024-01-15 08:30:00');
INSERT INTO SYRALIO_Merkmale VALUES (3, 'Nennweite', 'GNS', 'GNS', 'C_GEN_NENNWEITE', 'Nominal size', 2, 2, '50', 'DN50', 'DN 50', 1, 'DN50', 20, '2024-01-15 08:30:00');
INSERT INTO SYRALIO_Merkmale VALUES (4, 'Nennweite', 'GNS', 'GNS', 'C_GEN_NENNWEITE', 'Nominal size', 2, 2, '80', 'DN80', 'DN 80', 1, 'DN80', 20, '2024-01-15 08:30:00');
INSERT INTO SYRALIO_Merkmale VALUES (5, 'Csd', 'GNS', 'GNS', 'C_GEN_CSD', 'Customer specific data', 4, 1, 'K', 'K 12345 X', 'CSD 12345', 0, '', NULL, '2024-01-15 08:30:00');
INSERT INTO SYRALIO_Merkmale VALUES (6, 'Funkschluessel', 'GNS', 'GNS', 'C_GEN_FUNKSCHLUESSEL', 'Radio key', 5, 1, '1', 'Default', 'Default key', 0, '', NULL, '2024-01-15 08:30:00');
INSERT INTO SYRALIO_Merkmale VALUES (7, 'Funkschluessel', 'GNS', 'GNS', 'C_GEN_FUNKSCHLUESSEL', 'Radio key', 5, 1, '2', 'Random', 'Random key', 0, '', NULL, '2024-01-15 08:30:00');
INSERT INTO SYRALIO_Merkmale VALUES (8, 'Funkschluessel', 'GNS', 'GNS', 'C_GEN_FUNKSCHLUESSEL', 'Radio key', 5, 1, '3', 'Customer', 'Customer key', 0, '', NULL, '2024-01-15 08:30:00');

-- Registers of the variant code, then display and flow registers of meter size 50.
INSERT INTO Cordonel_ProgrammingMapper VALUES ('C_GEN_NENNWEITE', '50', 'GENESISFLOW_MeterSize', X'00000032');
INSERT INTO Cordonel_ProgrammingMapper VALUES ('C_GEN_PRODUKTGRUPPE', 'U', 'GENESISFLOW_DisplayUnits', X'00000001');
INSERT INTO Cordonel_ProgrammingMapper VALUES ('C_GEN_PRODUKTGRUPPE', 'U', 'METROLOGYASST_FlowUnits', X'00000002');
INSERT INTO CordonelDnDisplayunitDisplaypow10 VALUES (50, 1, 'GENESISFLOW_DisplayPow10', 3);
INSERT INTO CordonelDnFlowUnitFlowPoint VALUES (50, 2, 'METROLOGYASST_FlowPoint', 2);

-- 2101000001 has a radio with the default (all zero) key; 2101000002 has none.
INSERT INTO Cordonel_RadioParameter VALUES ('2101000001', 305419896, -2, X'00000000000000000000000000000000', 1, 2, 3, 4);

-- Stampings of CSD 12345 for product GNS50.
INSERT INTO StandIn_CsdStamping VALUES ('12345', 1, 'GNS50', 50, 1, 1, 1, 12345, 50, 1, 'GENESISFLOW_CustomerNumber', '00-01-87-88');
INSERT INTO StandIn_CsdStamping VALUES ('12345', 1, 'GNS50', 50, 2, 1, 0, 12345, 50, 1, 'GENESISFLOW_Obsolete', '01');
