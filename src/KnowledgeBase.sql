-- The knowledge base's store: the subjects table (KnowledgeBase_TableName.KnowledgeBase_Key).
-- A row inserted with a NULL KBID is given the next one.
CREATE TABLE IF NOT EXISTS KnowledgeBase_Key (
    KBID INTEGER PRIMARY KEY,
    SYSTEMID TEXT,
    KB_TYPE TEXT,
    KB_SUBJECT TEXT,
    LAST_UPDATED DATETIME
);
