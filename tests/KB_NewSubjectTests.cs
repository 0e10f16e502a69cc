using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Mono.Data.Sqlite;
using SolvoRio.Online_Service.KnowledgeBase;
using SolvoRio.Online_Service.KnowledgeBase.Properties;
using SolvoRio.Online_Service.WebService;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KnowledgeBase.Tests
{
    // The dialog as its caller opens it, saving through Upload over HTTP to the web service's stand-in.
    public class KB_NewSubjectTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates an empty file. The service's constructor runs the schema script
        /// into it, and Query reads the same file directly. Without a service the file stays empty.
        /// </summary>
        string sDatabase = Path.GetTempFileName();
        KnowledgeBaseService service;

        #region " Helpers "
        /// <summary>
        /// Stop closes the listener, which ends Run's loop on its task. service stays null in tests
        /// that never start one.
        /// </summary>
        public void Dispose()
        {
            if (service != null) service.Stop();
            File.Delete(sDatabase);
        }
        private void StartService()
        {
            service = new KnowledgeBaseService(Settings.Default.WebServiceUrl, sDatabase);
            // Run blocks in GetContext, so it goes on a pool thread. The listener was already
            // started in the constructor, so requests made right after this line are queued, not
            // refused.
            Task.Run(() => service.Run());
        }
        private DataTable Query(string sSql, params object[] oValues)
        {
            DataTable dt = new DataTable();
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + sDatabase))
            using (SqliteCommand cmd = new SqliteCommand(sSql, conn))
            {
                // Parameters are named by position, @p0, @p1 and so on, matching the SQL the tests
                // write. Fill also runs INSERT or DROP statements and then just returns an empty
                // table.
                for (int i = 0; i < oValues.Length; i++) cmd.Parameters.AddWithValue("@p" + i, oValues[i]);
                new SqliteDataAdapter(cmd).Fill(dt);
            }
            return dt;
        }
        private static DataSet TypeSet()
        {
            DataSet dsType = new DataSet();
            DataTable dtType = dsType.Tables.Add(KnowledgeBase_TableName.KnowledgeBase_Type);
            dtType.Columns.Add("CODE");
            dtType.Columns.Add("DESCRIPTION");
            dtType.Rows.Add("00", "General");
            dtType.Rows.Add("01", "Problem");
            dtType.Rows.Add("02", "How to");
            return dsType;
        }
        /// <summary>
        /// Same columns as the row example/Program.cs passes for EDIT and VIEW.
        /// </summary>
        private static DataRow Record(int iKbId, string sSystemId, string sType, string sSubject)
        {
            DataTable dtKey = new DataTable(KnowledgeBase_TableName.KnowledgeBase_Key);
            dtKey.Columns.Add("KBID", typeof(int));
            dtKey.Columns.Add("SYSTEMID");
            dtKey.Columns.Add("KB_TYPE");
            dtKey.Columns.Add("KB_SUBJECT");
            return dtKey.Rows.Add(iKbId, sSystemId, sType, sSubject);
        }
        private static object Field(KB_NewSubject form, string sName)
        {
            // Reads a private instance field by name. A renamed field makes GetField return null,
            // and the test fails with a NullReferenceException.
            return typeof(KB_NewSubject).GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
        private static bool IsBusy(KB_NewSubject form)
        {
            return ((BackgroundWorker)Field(form, "bgWorker")).IsBusy;
        }
        /// <summary>
        /// Application.DoEvents runs the form's queued messages on this thread, so work the dialog
        /// posts back to its own thread is handled here. After 30 seconds the assertion fails the
        /// test instead of letting it hang.
        /// </summary>
        private static void PumpUntil(Func<bool> bDone)
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(30);
            while (!bDone())
            {
                Assert.True(DateTime.Now < dtEnd, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
        /// <summary>
        /// Show, unlike ShowDialog, hands control back to the test at once. The wait then covers
        /// any work that the dialog's Load starts on its worker.
        /// </summary>
        private static KB_NewSubject Open(KB_NewSubject form)
        {
            form.Show();
            PumpUntil(() => !IsBusy(form));
            return form;
        }
        /// <summary>
        /// The button is found by name among the form's direct controls. PerformClick runs its
        /// handler at once, and the wait lets any save that the handler started finish.
        /// </summary>
        private static void Press(KB_NewSubject form, string sButton)
        {
            ((Button)form.Controls[sButton]).PerformClick();
            PumpUntil(() => !IsBusy(form));
        }
        // The dialog's error box, shown on this thread: a timer ticking in its loop reads its caption and message, and closes it.
        private static string CloseMessageBox()
        {
            string sShown = null;
            using (System.Windows.Forms.Timer tmClose = new System.Windows.Forms.Timer { Interval = 50 })
            {
                tmClose.Tick += (sender, e) =>
                {
                    // Picks any visible form other than the dialog itself, i.e. the message box
                    // once it is up.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is KB_NewSubject) && f.Visible);
                    // Once a box has been read, later ticks do nothing, even while its Close is
                    // still taking effect.
                    if (box == null || sShown != null) return;
                    // The message is read from the box's private msgbox_text field, so the box's
                    // own type must have that field; the result looks like "Save Record: Error:
                    // ...".
                    sShown = box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Close();
                };
                tmClose.Start();
                PumpUntil(() => sShown != null);
            }
            return sShown;
        }
        private static void PressEscape(KB_NewSubject form)
        {
            // OnKeyUp is protected, so it is invoked by reflection. This still reaches any
            // override on the form and raises KeyUp, and it stands in for a released Escape key;
            // no key-down is sent.
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new KeyEventArgs(Keys.Escape) });
        }
        private static void Fill(KB_NewSubject form, string sApplication, string sType, string sSubject)
        {
            form.Controls["txtApplication"].Text = sApplication;
            ((ComboBox)form.Controls["TxtType"]).SelectedValue = sType;
            form.Controls["txtSubject"].Text = sSubject;
        }
        #endregion

        [Fact]
        public void New_StoresEachSubjectAsANewRow()
        {
            StartService();
            KB_NewSubject form = Open(new KB_NewSubject(TypeSet()));
            Assert.Equal("General", form.Controls["txtApplication"].Text);
            Assert.Equal(3, ((ComboBox)form.Controls["TxtType"]).Items.Count);
            Assert.Equal("00", ((LookUpEdit)form.Controls["TxtType"]).EditValue);
            Assert.Equal("General", form.Controls["TxtType"].Text);
            // The spaces around the subject are checked away below: the stored KB_SUBJECT is
            // "First subject".
            Fill(form, "K2", "01", "  First subject  ");
            Press(form, "btnOk");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            // A successful OK leaves the dialog hidden with DialogResult OK rather than disposed.
            Assert.False(form.Visible);

            form = Open(new KB_NewSubject(TypeSet()));
            Fill(form, "Others", "02", "Second subject");
            Press(form, "btnOk");
            Assert.Equal(DialogResult.OK, form.DialogResult);

            DataTable dt = Query("SELECT * FROM KnowledgeBase_Key ORDER BY KBID");
            Assert.Equal(2, dt.Rows.Count);
            // Only that the two ids differ is checked, not their values.
            Assert.NotEqual(dt.Rows[0]["KBID"], dt.Rows[1]["KBID"]);
            Assert.Equal(new object[] { "K2", "01", "First subject" }, new[] { dt.Rows[0]["SYSTEMID"], dt.Rows[0]["KB_TYPE"], dt.Rows[0]["KB_SUBJECT"] });
            Assert.Equal(new object[] { "Others", "02", "Second subject" }, new[] { dt.Rows[1]["SYSTEMID"], dt.Rows[1]["KB_TYPE"], dt.Rows[1]["KB_SUBJECT"] });
            Assert.All(new[] { dt.Rows[0]["LAST_UPDATED"], dt.Rows[1]["LAST_UPDATED"] }, oValue => Assert.IsType<DateTime>(oValue));
        }

        [Fact]
        public void Edit_ChangesOnlyThatRow()
        {
            StartService();
            // These rows carry no KBID, so in the empty table they get ids 1 and 2, as the final
            // checks assert. The EDIT record names id 2, so only "Old subject" may change.
            Query("INSERT INTO KnowledgeBase_Key (SYSTEMID, KB_TYPE, KB_SUBJECT) VALUES (@p0, @p1, @p2)", "K1", "01", "Keep me");
            Query("INSERT INTO KnowledgeBase_Key (SYSTEMID, KB_TYPE, KB_SUBJECT) VALUES (@p0, @p1, @p2)", "K3", "01", "Old subject");
            KB_NewSubject form = Open(new KB_NewSubject("EDIT", TypeSet(), Record(2, "K3", "01", "Old subject")));
            Assert.Equal("01", ((LookUpEdit)form.Controls["TxtType"]).EditValue);
            Fill(form, "K9", "02", "New subject's text ");
            Press(form, "btnOk");
            Assert.Equal(DialogResult.OK, form.DialogResult);

            DataTable dt = Query("SELECT KBID, SYSTEMID, KB_TYPE, KB_SUBJECT FROM KnowledgeBase_Key ORDER BY KBID");
            // Mono.Data.Sqlite returns integer columns as long, and 1 and 1L are not equal as
            // objects, hence the L suffix.
            Assert.Equal(new object[] { 1L, "K1", "01", "Keep me" }, dt.Rows[0].ItemArray);
            Assert.Equal(new object[] { 2L, "K9", "02", "New subject's text" }, dt.Rows[1].ItemArray);
        }

        [Fact]
        public void View_ShowsTheRowLocked()
        {
            // No service is started: viewing works from the passed row alone, and all three fields
            // come up disabled.
            KB_NewSubject form = Open(new KB_NewSubject("VIEW", TypeSet(), Record(7, "K8", "02", "Shown subject")));
            Assert.Equal("K8", form.Controls["txtApplication"].Text);
            Assert.Equal("02", ((LookUpEdit)form.Controls["TxtType"]).EditValue);
            Assert.Equal("How to", form.Controls["TxtType"].Text);
            Assert.Equal("Shown subject", form.Controls["txtSubject"].Text);
            Assert.All(new[] { "txtApplication", "TxtType", "txtSubject" }, sName => Assert.False(form.Controls[sName].Enabled));
            form.Close();
        }

        [Fact]
        public void Ok_WithABlankField_ShowsTheRuleAndSendsNothing()
        {
            StartService();
            KB_NewSubject form = Open(new KB_NewSubject(TypeSet()));
            DXValidationProvider dxValidation = (DXValidationProvider)Field(form, "dxValidation");
            form.Controls["txtSubject"].Text = "   ";
            Press(form, "btnOk");
            // The two rules' texts differ and are compared exactly as the form sets them.
            Assert.Equal("This value is not allow empty!", dxValidation.GetError(form.Controls["txtSubject"]));
            Assert.Equal("", dxValidation.GetError(form.Controls["TxtType"]));

            form.Controls["txtSubject"].Text = "A subject";
            ((LookUpEdit)form.Controls["TxtType"]).EditValue = null;
            Press(form, "btnOk");
            Assert.Equal("", dxValidation.GetError(form.Controls["txtSubject"]));
            Assert.Equal("This value is allow empty!", dxValidation.GetError(form.Controls["TxtType"]));
            Assert.True(form.Visible);
            // Neither failed press reached the service.
            Assert.Equal(0, Query("SELECT * FROM KnowledgeBase_Key").Rows.Count);
            form.Close();
        }

        [Fact]
        public void Ok_WhenTheWebServiceIsAwayOrRefuses_StoresNothingAndStaysOpen()
        {
            KB_NewSubject form = Open(new KB_NewSubject(TypeSet()));
            Fill(form, "K1", "01", "Nobody listens");
            ((Button)form.Controls["btnOk"]).PerformClick();
            // With nothing listening, the connection fails, and Upload's WebException message ends
            // up in the dialog's error box.
            Assert.StartsWith("Save Record: Error: ConnectFailure", CloseMessageBox());
            PumpUntil(() => !IsBusy(form));
            Assert.True(form.Visible);
            form.Close();

            StartService();
            // Dropping the table makes the service's statement fail. The service then answers 500
            // with SQLite's "no such table" text, which Upload appends to the error.
            Query("DROP TABLE KnowledgeBase_Key");
            form = Open(new KB_NewSubject("EDIT", TypeSet(), Record(1, "K1", "01", "Refused")));
            ((Button)form.Controls["btnOk"]).PerformClick();
            Assert.Contains("no such table", CloseMessageBox());
            PumpUntil(() => !IsBusy(form));
            Assert.True(form.Visible);
            Assert.Equal(DialogResult.None, form.DialogResult);
            // The form stays open with no result, and the closed error box leaves only the dialog
            // in OpenForms.
            Assert.Single(Application.OpenForms);
            form.Close();
        }

        [Fact]
        public void Leaving_ExitAndEscapeClose_NotWhileBusy()
        {
            // A bare TCP listener on the service's port accepts the connection but never answers,
            // so the save stays busy until the listener stops.
            TcpListener tcpSilent = new TcpListener(IPAddress.Loopback, new Uri(Settings.Default.WebServiceUrl).Port);
            tcpSilent.Start();
            KB_NewSubject form = Open(new KB_NewSubject(TypeSet()));
            Fill(form, "K1", "01", "Never answered");
            ((Button)form.Controls["btnOk"]).PerformClick();
            Assert.True(IsBusy(form));
            PressEscape(form);
            form.Close();
            Application.DoEvents();
            // While the worker is busy, neither Escape nor Close hides the form.
            Assert.True(form.Visible);
            // Stopping the silent listener makes the pending request fail, which brings up the
            // error box.
            tcpSilent.Stop();
            CloseMessageBox();
            PumpUntil(() => !IsBusy(form));

            PressEscape(form);
            // Once idle, Escape hides the form, and the Exit button below does the same for a
            // fresh one.
            Assert.False(form.Visible);
            form = Open(new KB_NewSubject(TypeSet()));
            Press(form, "btnExit");
            Assert.False(form.Visible);
        }
    }
}
