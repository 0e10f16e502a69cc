// Stand-in for DevExpress XtraEditors, which no registry here serves: each control that KB_NewSubject uses is
// its Windows Forms twin, with only the members the form calls. Written from the form's own calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    #region " Controls "
    public class XtraForm : Form
    {
        // Mono raises Load while the window is being made, before the form knows its own thread, so an Invoke
        // from a worker that Load starts would run on that worker. A window made hidden first raises Load later.
        protected override void SetVisibleCore(bool value)
        {
            if (value && !IsHandleCreated) CreateHandle();
            base.SetVisibleCore(value);
        }
    }
    public class LabelControl : Label
    {
    }
    public class SimpleButton : Button
    {
    }
    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit()
        {
        }
        public void EndInit()
        {
        }
    }
    public class MemoEdit : TextBox
    {
        public MemoEdit()
        {
            Multiline = true;
            Properties = new RepositoryItem();
        }
        public RepositoryItem Properties { get; private set; }
    }
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(this);
        }
        public RepositoryItemComboBox Properties { get; private set; }
        /// <summary>
        /// Here EditValue is only the box's text, so any value set comes back as a string;
        /// DevExpress's ComboBoxEdit keeps the object it was given.
        /// </summary>
        public object EditValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }
    }
    public class LookUpEdit : ComboBox
    {
        object oEditValue;
        bool bBinding;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new RepositoryItemLookUpEdit(this);
        }
        public RepositoryItemLookUpEdit Properties { get; private set; }
        // The value is kept apart from the list, so that a value set before the list is bound shows once it is.
        public object EditValue
        {
            get { return oEditValue; }
            set
            {
                oEditValue = value;
                ShowEditValue();
            }
        }
        internal void ShowEditValue()
        {
            bBinding = true;
            DataSource = Properties.DataSource;
            ValueMember = Properties.ValueMember;
            DisplayMember = Properties.DisplayMember;
            SelectedIndex = -1;
            if (oEditValue != null && ValueMember != "") SelectedValue = oEditValue;
            bBinding = false;
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!bBinding) oEditValue = SelectedIndex < 0 ? null : SelectedValue;
            base.OnSelectedIndexChanged(e);
        }
    }
    public class MarqueeProgressBarControl : Panel
    {
        Label lblTitle = new Label();

        public MarqueeProgressBarControl()
        {
            Properties = new RepositoryItemMarqueeProgressBar();
            lblTitle.Dock = DockStyle.Left;
            lblTitle.AutoSize = true;
            Controls.Add(new ProgressBar { Dock = DockStyle.Fill, Style = ProgressBarStyle.Marquee });
            Controls.Add(lblTitle);
        }
        public RepositoryItemMarqueeProgressBar Properties { get; private set; }
        public object EditValue
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = Convert.ToString(value); }
        }
    }
    #endregion

    #region " Properties of the controls "
    public class RepositoryItem : ISupportInitialize
    {
        public RepositoryItem()
        {
            Buttons = new List<EditorButton>();
        }
        public List<EditorButton> Buttons { get; private set; }
        public void BeginInit()
        {
        }
        public void EndInit()
        {
        }
    }
    public class RepositoryItemComboBox : RepositoryItem
    {
        ComboBox cboOwner;

        public RepositoryItemComboBox(ComboBox cboEdit)
        {
            cboOwner = cboEdit;
        }
        public ComboBox.ObjectCollection Items
        {
            get { return cboOwner.Items; }
        }
        public TextEditStyles TextEditStyle
        {
            set
            {
                string sText = cboOwner.Text;
                cboOwner.DropDownStyle = value == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
                cboOwner.Text = sText;
            }
        }
    }
    public class RepositoryItemLookUpEdit : RepositoryItem
    {
        LookUpEdit lueOwner;
        object oDataSource;
        string sValueMember = "";
        string sDisplayMember = "";

        public RepositoryItemLookUpEdit(LookUpEdit lueEdit)
        {
            lueOwner = lueEdit;
            Columns = new List<LookUpColumnInfo>();
        }
        /// <summary>
        /// Columns, ShowHeader and ShowFooter are only stored: the list shows DisplayMember alone,
        /// without the column grid, header or footer that DevExpress's drop-down draws.
        /// </summary>
        public List<LookUpColumnInfo> Columns { get; private set; }
        /// <summary>
        /// NullText is never shown here, and with no value this box is just blank; DevExpress
        /// displays NullText when EditValue is null.
        /// </summary>
        public string NullText { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowHeader { get; set; }
        public object DataSource
        {
            get { return oDataSource; }
            set
            {
                oDataSource = value;
                lueOwner.ShowEditValue();
            }
        }
        public string ValueMember
        {
            get { return sValueMember; }
            set
            {
                sValueMember = value;
                lueOwner.ShowEditValue();
            }
        }
        public string DisplayMember
        {
            get { return sDisplayMember; }
            set
            {
                sDisplayMember = value;
                lueOwner.ShowEditValue();
            }
        }
    }
    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        public RepositoryItemMarqueeProgressBar()
        {
            LookAndFeel = new UserLookAndFeel();
        }
        public UserLookAndFeel LookAndFeel { get; private set; }
        public ProgressAnimationMode ProgressAnimationMode { get; set; }
        public bool ShowTitle { get; set; }
    }
    #endregion
}
