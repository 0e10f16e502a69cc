namespace SolvoRio.Online_Service.KnowledgeBase
{
    // The knowledge base's table names, shared with the callers that build these tables.
    public static class KnowledgeBase_TableName
    {
        // The subjects: KBID, SYSTEMID, KB_TYPE, KB_SUBJECT, LAST_UPDATED (schema: KnowledgeBase.sql)
        public const string KnowledgeBase_Key = "KnowledgeBase_Key";
        // The caller's types: CODE, DESCRIPTION
        public const string KnowledgeBase_Type = "KnowledgeBase_Type";
    }
}
