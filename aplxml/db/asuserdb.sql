-- asuserdb.db (encrypted with the AsEK key, attached to asdb.db as db2). SQLiteDBConnection's
-- temporary trigger deletes a user's T_MUSER2 row when its T_MUSER row is deleted.
CREATE TABLE IF NOT EXISTS db2.T_MUSER2 (
    USER_SEQ INTEGER PRIMARY KEY,
    PASSWORD TEXT
);
INSERT OR IGNORE INTO db2.T_MUSER2 (USER_SEQ, PASSWORD) VALUES (1, 'admin');
