/*
 * With no arguments the dialog opens for a new subject; otherwise the first argument, upper-cased,
 * picks the mode, and the next four fill the one row of a KnowledgeBase_Key table (KBID typed int)
 * that the dialog edits or shows. The dialog's DialogResult is written out by name, such as OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SolvoRio.Online_Service.KnowledgeBase;

namespace Example
{
    // The caller's part: builds the type table, opens KB_NewSubject and prints its result.
    // Example.exe                                            NEW
    // Example.exe EDIT|VIEW <KBID> <application> <type> <subject>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            DataSet dsType = new DataSet();
            DataTable dtType = dsType.Tables.Add(KnowledgeBase_TableName.KnowledgeBase_Type);
            dtType.Columns.Add("CODE");
            dtType.Columns.Add("DESCRIPTION");
            dtType.Rows.Add("00", "General");
            dtType.Rows.Add("01", "Problem");
            dtType.Rows.Add("02", "How to");

            KB_NewSubject frmSubject;
            if (args.Length == 0)
                frmSubject = new KB_NewSubject(dsType);
            else
            {
                DataTable dtKey = new DataTable(KnowledgeBase_TableName.KnowledgeBase_Key);
                dtKey.Columns.Add("KBID", typeof(int));
                dtKey.Columns.Add("SYSTEMID");
                dtKey.Columns.Add("KB_TYPE");
                dtKey.Columns.Add("KB_SUBJECT");
                // int.Parse throws on a non-numeric KBID, and fewer than five arguments throw
                // IndexOutOfRangeException; both happen before any window opens.
                frmSubject = new KB_NewSubject(args[0].ToUpper(), dsType, dtKey.Rows.Add(int.Parse(args[1]), args[2], args[3], args[4]));
            }
            Console.WriteLine(frmSubject.ShowDialog());
        }
    }
}
