namespace SolvoRio.Online_Service.KnowledgeBase {
    partial class KB_NewSubject {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Design time only method. Do not use.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.UpdateType_Progress = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.txtApplication = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.TxtType = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtSubject = new DevExpress.XtraEditors.MemoEdit();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.panelProgress = new DevExpress.XtraEditors.PanelControl();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.dxValidation = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.UpdateType_Progress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApplication.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelProgress)).BeginInit();
            this.panelProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidation)).BeginInit();
            this.SuspendLayout();
            // 
            // UpdateType_Progress
            // 
            this.UpdateType_Progress.EditValue = "Updating Type";
            this.UpdateType_Progress.Location = new System.Drawing.Point(84, 38);
            this.UpdateType_Progress.Name = "UpdateType_Progress";
            this.UpdateType_Progress.Size = new System.Drawing.Size(334, 18);
            this.UpdateType_Progress.TabIndex = 31;
            this.UpdateType_Progress.Visible = false;
            // 
            // txtApplication
            // 
            this.txtApplication.EditValue = "General";
            this.txtApplication.Location = new System.Drawing.Point(83, 12);
            this.txtApplication.Name = "txtApplication";
            this.txtApplication.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtApplication.Properties.Items.AddRange(new object[] {
            "General",
            "K1",
            "K2",
            "K3",
            "K8",
            "K9",
            "Others"});
            this.txtApplication.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txtApplication.Size = new System.Drawing.Size(85, 20);
            this.txtApplication.TabIndex = 28;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(18, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(59, 13);
            this.labelControl1.TabIndex = 27;
            this.labelControl1.Text = "Application :";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(45, 40);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(31, 13);
            this.labelControl2.TabIndex = 29;
            this.labelControl2.Text = "Type :";
            // 
            // TxtType
            // 
            this.TxtType.Location = new System.Drawing.Point(83, 37);
            this.TxtType.Name = "TxtType";
            this.TxtType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TxtType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CODE", "CODE", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DESCRIPTION", "DESCRIPTION")});
            this.TxtType.Properties.NullText = "";
            this.TxtType.Properties.ShowFooter = false;
            this.TxtType.Properties.ShowHeader = false;
            this.TxtType.Size = new System.Drawing.Size(352, 20);
            this.TxtType.TabIndex = 30;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "This value is allow empty!";
            conditionValidationRule1.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
            this.dxValidation.SetValidationRule(this.TxtType, conditionValidationRule1);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(34, 65);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(43, 13);
            this.labelControl3.TabIndex = 32;
            this.labelControl3.Text = "Subject :";
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new System.Drawing.Point(83, 62);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(352, 96);
            this.txtSubject.TabIndex = 33;
            conditionValidationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule2.ErrorText = "This value is not allow empty!";
            conditionValidationRule2.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
            this.dxValidation.SetValidationRule(this.txtSubject, conditionValidationRule2);
            this.txtSubject.Validating += new System.ComponentModel.CancelEventHandler(this.txtSubject_Validating);
            // 
            // btnExit
            // 
            this.btnExit.Image = global::SolvoRio.Online_Service.KnowledgeBase.Properties.Resources.exit24x24x;
            this.btnExit.Location = new System.Drawing.Point(455, 52);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 34);
            this.btnExit.TabIndex = 35;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnOk
            // 
            this.btnOk.Image = global::SolvoRio.Online_Service.KnowledgeBase.Properties.Resources.document_ok;
            this.btnOk.Location = new System.Drawing.Point(455, 12);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 34);
            this.btnOk.TabIndex = 34;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panelProgress
            // 
            this.panelProgress.Controls.Add(this.marqueeProgressBarControl1);
            this.panelProgress.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.panelProgress.Location = new System.Drawing.Point(72, 73);
            this.panelProgress.Name = "panelProgress";
            this.panelProgress.Size = new System.Drawing.Size(373, 31);
            this.panelProgress.TabIndex = 36;
            this.panelProgress.Visible = false;
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.EditValue = "Updating ...";
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(5, 7);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Properties.LookAndFeel.SkinName = "The Asphalt World";
            this.marqueeProgressBarControl1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.marqueeProgressBarControl1.Properties.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.Cycle;
            this.marqueeProgressBarControl1.Properties.ShowTitle = true;
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(363, 18);
            this.marqueeProgressBarControl1.TabIndex = 0;
            // 
            // bgWorker
            // 
            this.bgWorker.WorkerReportsProgress = true;
            this.bgWorker.WorkerSupportsCancellation = true;
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
            // 
            // dxValidation
            // 
            this.dxValidation.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Manual;
            // 
            // KB_NewSubject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 167);
            this.Controls.Add(this.panelProgress);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.UpdateType_Progress);
            this.Controls.Add(this.txtApplication);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.TxtType);
            this.Controls.Add(this.labelControl3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "KB_NewSubject";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New Subject";
            this.Load += new System.EventHandler(this.KB_NewSubject_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.KB_NewSubject_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KB_NewSubject_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.UpdateType_Progress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApplication.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelProgress)).EndInit();
            this.panelProgress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.MarqueeProgressBarControl UpdateType_Progress;
        private DevExpress.XtraEditors.ComboBoxEdit txtApplication;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LookUpEdit TxtType;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.MemoEdit txtSubject;
        private DevExpress.XtraEditors.SimpleButton btnExit;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.PanelControl panelProgress;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private System.ComponentModel.BackgroundWorker bgWorker;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidation;
    }
}
