-- ashddInfo.db tables of the HDD SMART info service (003: Logic.AsDB HDDSmartInfo, HDDRecordingInfo).
-- The service creates them when it starts (HDDSMARTInfoService.BuildDataBaseFile), and so does the ASDB service
-- (DBDataTable.initialize), whose searches read them before the service has ever run.

-- One row per HDD and acquisition: the SMART raw values (columns ID1..ID220; other IDs in OTHER_ID_INFO as
-- "ID2_5,ID8_0"); a failed acquisition is one row with its GET_INFO_RESULT (0: success, negative: failure).
CREATE TABLE IF NOT EXISTS T_HDD_SMART_INFO (
    HDD_SMART_INFO_SEQ       INTEGER PRIMARY KEY AUTOINCREMENT,
    EQUIPMENT_ID             INTEGER NOT NULL,
    ITEM_NAME                TEXT,
    MODEL_NAME               TEXT,
    GET_INFO_TIME            DATETIME NOT NULL,
    GET_INFO_RESULT          INTEGER NOT NULL DEFAULT 0,
    RAID_ERROR_COUNT         INTEGER NOT NULL DEFAULT 0,
    OTHER_ID_INFO            TEXT,
    ID1                       INTEGER NOT NULL DEFAULT 0,
    ID3                       INTEGER NOT NULL DEFAULT 0,
    ID4                       INTEGER NOT NULL DEFAULT 0,
    ID5                       INTEGER NOT NULL DEFAULT 0,
    ID7                       INTEGER NOT NULL DEFAULT 0,
    ID9                       INTEGER NOT NULL DEFAULT 0,
    ID10                      INTEGER NOT NULL DEFAULT 0,
    ID11                      INTEGER NOT NULL DEFAULT 0,
    ID12                      INTEGER NOT NULL DEFAULT 0,
    ID13                      INTEGER NOT NULL DEFAULT 0,
    ID184                     INTEGER NOT NULL DEFAULT 0,
    ID187                     INTEGER NOT NULL DEFAULT 0,
    ID188                     INTEGER NOT NULL DEFAULT 0,
    ID192                     INTEGER NOT NULL DEFAULT 0,
    ID193                     INTEGER NOT NULL DEFAULT 0,
    ID194                     INTEGER NOT NULL DEFAULT 0,
    ID195                     INTEGER NOT NULL DEFAULT 0,
    ID196                     INTEGER NOT NULL DEFAULT 0,
    ID197                     INTEGER NOT NULL DEFAULT 0,
    ID198                     INTEGER NOT NULL DEFAULT 0,
    ID199                     INTEGER NOT NULL DEFAULT 0,
    ID200                     INTEGER NOT NULL DEFAULT 0,
    ID202                     INTEGER NOT NULL DEFAULT 0,
    ID220                     INTEGER NOT NULL DEFAULT 0
);
CREATE INDEX IF NOT EXISTS IX_HDD_SMART_INFO_TIME ON T_HDD_SMART_INFO (GET_INFO_TIME);

-- One row per disk and acquisition: capacity (GB) and recording period.
CREATE TABLE IF NOT EXISTS T_HDD_RECORDING_INFO (
    HDD_RECORDING_INFO_SEQ      INTEGER PRIMARY KEY AUTOINCREMENT,
    EQUIPMENT_ID                INTEGER NOT NULL,
    HDD_SLOT_NAME               TEXT,
    DISK_SIZE                   INTEGER NOT NULL DEFAULT 0,
    HDD_REMAINING_CAPACITY      INTEGER NOT NULL DEFAULT 0,
    RECORDING_START_TIME        DATETIME,
    RECORDING_END_TIME          DATETIME,
    ACTUAL_RECORDING_START_TIME DATETIME,
    ACTUAL_RECORDING_END_TIME   DATETIME,
    GET_INFO_TIME               DATETIME NOT NULL,
    GET_INFO_RESULT             INTEGER NOT NULL DEFAULT 0
);
CREATE INDEX IF NOT EXISTS IX_HDD_RECORDING_INFO_TIME ON T_HDD_RECORDING_INFO (GET_INFO_TIME);
