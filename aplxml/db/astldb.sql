-- astldb.db tables of the timeline interface (010 IWcfAsDb, served by 033 wcfASDBService; connection "TimeLineLocal").
-- The ASDB service creates them when it starts; the recorders' timeline collection (outside this code) fills them.

-- One row per recorded period of a recorder's channel (the recorder by its address and port).
CREATE TABLE IF NOT EXISTS T_TIMELINE_INFO (
    REC_IP_ADDRESS TEXT NOT NULL,
    REC_PORT       INTEGER NOT NULL,
    CHANNEL        INTEGER NOT NULL,
    START_TIME     DATETIME NOT NULL,
    END_TIME       DATETIME NOT NULL,
    RECORD_TYPE    INTEGER NOT NULL DEFAULT 0
);
-- Failed collections, by recorder.
CREATE TABLE IF NOT EXISTS T_TIMELINE_COL_ERROR (
    REC_IP_ADDRESS TEXT NOT NULL,
    REC_PORT       INTEGER NOT NULL,
    ERROR_TIME     DATETIME NOT NULL
);
-- The period collected so far, by recorder.
CREATE TABLE IF NOT EXISTS T_TIMELINE_COL_RANGE_INFO (
    REC_IP_ADDRESS TEXT NOT NULL,
    REC_PORT       INTEGER NOT NULL,
    START_TIME     DATETIME NOT NULL,
    END_TIME       DATETIME NOT NULL
);
