/*
 * Lets a user create, edit or view one knowledge-base subject record made of an application code,
 * a type picked from a copied type table, and free subject text. On load the form starts the
 * background worker with "TYPE", and the worker uses Invoke to bind the type lookup on the UI
 * thread. Edit and view modes fill the fields from the passed row. OK validates the required
 * fields and runs the worker with "UPLOAD". That run either uploads a new one-row dataset or sends
 * an UPDATE statement, depending on EntryMode. Closing is blocked while the worker is busy, and a
 * successful upload closes the form with DialogResult.OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using SolvoRio.Online_Service.Webservice_Controller.Classes;

namespace SolvoRio.Online_Service.KnowledgeBase
{
    public partial class KB_NewSubject : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Rebuilt by InitDataset on every new-record save; it holds only the single row being
        /// uploaded.
        /// </summary>
        DataSet DBDataset = new DataSet();
        /// <summary>
        /// DataSet.Copy gives an independent copy, so binding the lookup to it leaves the caller's
        /// tables untouched.
        /// </summary>
        DataSet DBDataset_Type = new DataSet();
        /// <summary>
        /// Only the second constructor sets this, and UpdateInputField and SaveEditRecord read it,
        /// so EDIT and VIEW need that constructor.
        /// </summary>
        DataRow drRecord;
        Webservice_Controller.Classes.Upload Upload = new Webservice_Controller.Classes.Upload();
        Webservice_Controller.Classes.Download Download = new Webservice_Controller.Classes.Download();
        string TableName = KnowledgeBase_TableName.KnowledgeBase_Key;
        /// <summary>
        /// "NEW", "EDIT" or "VIEW". Any other value skips both the field fill and the save, yet an
        /// UPLOAD run still ends with DialogResult.OK.
        /// </summary>
        string EntryMode = "";

        #region " Private Delegate "
        /// <summary>
        /// These delegates let worker-thread code reach UI methods through Invoke.
        /// </summary>
        private delegate void SetLoadTypeProgressDelegate(bool bEnabled);
        private delegate void SetProgressDelegate(bool bEnabled);
        private delegate void SetTypeDelegate();
        #endregion
        #region " Constructor "
        public KB_NewSubject(DataSet dsType)
        {
            DBDataset_Type = dsType.Copy();
            EntryMode = "NEW";
            InitializeComponent();
        }
        public KB_NewSubject(string sEntryMode, DataSet dsType, DataRow drSelect)
        {
            DBDataset_Type = dsType.Copy();
            EntryMode = sEntryMode;
            drRecord = drSelect;
            InitializeComponent();
        }
        #endregion

        #region " Form Event "
        private void KB_NewSubject_Load(object sender, EventArgs e)
        {
            // The worker's Invoke calls wait for the UI thread, so the lookup is bound only after
            // this handler returns, which is after UpdateInputField has already set
            // TxtType.EditValue.
            bgWorker.RunWorkerAsync("TYPE");

            switch (EntryMode)
            {
                case "NEW":
                    break;
                case "EDIT":
                    UpdateInputField();
                    break;
                case "VIEW":
                    UpdateInputField();
                    txtApplication.Enabled = false;
                    TxtType.Enabled = false;
                    txtSubject.Enabled = false;
                    btnOk.Enabled = false;
                    break;
            }
        }
        private void KB_NewSubject_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // KeyPreview lets the form see Escape from any editor; the form closes only
                    // when no load or upload is running.
                    if (!bgWorker.IsBusy) this.Close();
                    break;
            }
        }
        private void KB_NewSubject_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close is cancelled while the worker runs, including Exit and the window's
            // close button.
            if (bgWorker.IsBusy) e.Cancel = true;
        }
        #endregion
        #region " Control Event "
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The validation mode is Manual, so the not-blank rules on type and subject are
            // checked only here; a failing rule keeps the worker from starting.
            if (dxValidation.Validate())
                bgWorker.RunWorkerAsync("UPLOAD");
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // A one-element array supplies the bool argument that Invoke passes to the
                // progress methods.
                object[] oArgSet = { true };
                // Format turns a null argument into an empty string, so ToUpper cannot throw on
                // it.
                string sAction = string.Format("{0}", e.Argument);
                switch (sAction.ToUpper())
                {
                    case "TYPE":
                        this.Invoke(new SetLoadTypeProgressDelegate(SetLoadTypeProgress), oArgSet);
                        this.Invoke(new SetTypeDelegate(LoadType));
                        break;
                    case "UPLOAD":
                        this.Invoke(new SetProgressDelegate(SetProgressEnabled), oArgSet);
                        switch (EntryMode)
                        {
                            case "NEW":
                                // A failed save sets Cancel, which reaches RunWorkerCompleted as
                                // Cancelled and keeps the form open.
                                e.Cancel = !SaveNewRecord();
                                break;
                            case "EDIT":
                                e.Cancel = !SaveEditRecord();
                                break;
                        }
                        break;
                }
                // The action name is passed along so the completed handler knows which run
                // finished.
                e.Result = sAction;
            }
            catch (Exception err)
            {
                // If an exception is caught, Result stays unset, so the completed handler finds no
                // "UPLOAD" and only hides the progress displays.
                MessageBox.Show(err.Source + "\n" + err.Message, "Synchronize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                object[] oArgSet = { false };
                string sAction;

                // Both progress displays are hidden and the buttons re-enabled, whichever action
                // ran.
                this.Invoke(new SetLoadTypeProgressDelegate(SetLoadTypeProgress), oArgSet);
                this.Invoke(new SetProgressDelegate(SetProgressEnabled), oArgSet);
                if (e.Cancelled == true)
                    return;
                else
                {
                    sAction = string.Format("{0}", e.Result);
                    // Only an upload closes the form; a finished "TYPE" run just re-enables the
                    // controls.
                    switch (sAction)
                    {
                        case "UPLOAD":
                            if (e.Cancelled != true)
                            {
                                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                                this.Close();
                            }
                            break;
                    }
                }
                return;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Source + "\n" + err.Message, "Worker Completed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void SetLoadTypeProgress(bool bEnabled)
        {
            UpdateType_Progress.Visible = bEnabled;
            // In VIEW mode OK stays disabled even after the progress display is hidden.
            btnOk.Enabled = !bEnabled && EntryMode != "VIEW";
            btnExit.Enabled = !bEnabled;
        }

        private void LoadType()
        {
            TxtType.Properties.DataSource = DBDataset_Type.Tables[KnowledgeBase_TableName.KnowledgeBase_Type];
            TxtType.Properties.ValueMember = "CODE";
            TxtType.Properties.DisplayMember = "DESCRIPTION";
            // A new entry preselects the type row whose CODE is "00"; edit and view keep the value
            // taken from drRecord.
            if (EntryMode == "NEW") TxtType.EditValue = "00";
        }

        private void SetProgressEnabled(bool bEnabled)
        {
            panelProgress.Visible = bEnabled;
            // Integer division centres the panel. For example, a form 555 wide and a panel 373
            // wide give 277 - 186 = 91.
            panelProgress.Left = this.Width / 2 - panelProgress.Width / 2;
            panelProgress.Top = this.Height / 2 - panelProgress.Height / 2;
            btnOk.Enabled = !bEnabled && EntryMode != "VIEW";
            btnExit.Enabled = !bEnabled;
            this.Cursor = bEnabled == true ? Cursors.WaitCursor : Cursors.Default;
        }

        #region " function & sub "
        private void txtSubject_Validating(object sender, CancelEventArgs e)
        {
            // The text is trimmed when focus leaves the memo, so a subject of only spaces becomes
            // empty and fails the not-blank rule.
            txtSubject.Text = txtSubject.Text.Trim();
            return;
        }
        private bool InitDataset()
        {
            bool bOk = false;

            // A fresh dataset on each call keeps repeated saves from adding rows to earlier ones.
            DBDataset = new DataSet();
            try
            {
                DataTable dtMaster = new DataTable(TableName);
                dtMaster.Columns.Add("KBID", typeof(int));
                dtMaster.Columns.Add("SYSTEMID", typeof(string));
                dtMaster.Columns.Add("KB_TYPE", typeof(string));
                dtMaster.Columns.Add("KB_SUBJECT", typeof(string));
                dtMaster.Columns.Add("LAST_UPDATED", typeof(DateTime));
                DBDataset.Tables.Add(dtMaster);
                bOk = true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Source + "\n" + err.Message, "Init Dataset", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bOk;
        }

        private bool SaveNewRecord()
        {
            bool bOk = false;
            string sErrMsg = "";
            if (InitDataset())
            {
                DataRow dr = DBDataset.Tables[TableName].NewRow();
                // No KBID is sent for a new record.
                dr["KBID"] = DBNull.Value;
                dr["SYSTEMID"] = txtApplication.Text.Trim();
                dr["KB_TYPE"] = TxtType.EditValue;
                dr["KB_SUBJECT"] = txtSubject.Text.Trim();
                dr["LAST_UPDATED"] = DateTime.Now;
                DBDataset.Tables[TableName].Rows.Add(dr);
                bOk = Upload.UploadRecord(DBDataset, "XML", ref sErrMsg, "", false);
                // This runs on the worker thread, so the error box is shown through Invoke on the
                // UI thread.
                if (!bOk) this.Invoke(new Action(() => MessageBox.Show(sErrMsg, "Save Record", MessageBoxButtons.OK, MessageBoxIcon.Error)));
            }

            return bOk;
        }
        private bool SaveEditRecord()
        {
            bool bOk = false;
            string sErrMsg = "";
            // The date is month/day/year without leading zeros, so month 3, day 5 begins "3/5/"
            // followed by the year.
            string sLastUpdate = DateTime.Now.Month.ToString() + "/" + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Year.ToString();
            // Each single quote is doubled so that quoted values stay inside their literals: it's
            // becomes it''s. The KBID from drRecord goes in unquoted.
            string sSql = "UPDATE " + TableName + " SET SYSTEMID = '" + txtApplication.Text.Trim().Replace("'", "''") + "', KB_TYPE = '" + TxtType.EditValue.ToString().Trim().Replace("'", "''") + "', KB_SUBJECT = '" + txtSubject.Text.Trim().Replace("'", "''") + "', LAST_UPDATED = '" + sLastUpdate + "' WHERE KBID = " + drRecord["KBID"];
            bOk = Upload.ExecuteNonQuery(sSql, ref sErrMsg);
            if (!bOk) this.Invoke(new Action(() => MessageBox.Show(sErrMsg, "Save Record", MessageBoxButtons.OK, MessageBoxIcon.Error)));
            return bOk;
        }
        private void UpdateInputField()
        {
            // The values are trimmed as they are copied into the editors, and the type code is set
            // as a string.
            txtApplication.Text = drRecord["SYSTEMID"].ToString().Trim();
            TxtType.EditValue = drRecord["KB_TYPE"].ToString().Trim();
            txtSubject.Text = drRecord["KB_SUBJECT"].ToString().Trim();
        }
        #endregion
    }
}
