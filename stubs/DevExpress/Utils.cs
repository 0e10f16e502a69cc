// Stand-in for the DevExpress types that only carry a design value to the controls (no registry here serves
// DevExpress): each takes the value and nothing more. Written from KB_NewSubject's designer code.
using DevExpress.Utils;

namespace DevExpress.Utils
{
    public enum FormatType { None }
    public enum HorzAlignment { Default }
}
namespace DevExpress.Utils.Drawing
{
    public enum ProgressAnimationMode { Cycle }
}
namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }
    }
}
namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo }
    public enum TextEditStyles { Standard, DisableTextEditor }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines eKind)
        {
        }
    }
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string sFieldName, string sCaption)
        {
        }
        public LookUpColumnInfo(string sFieldName, string sCaption, int iWidth, FormatType eFormatType, string sFormatString, bool bVisible, HorzAlignment eAlignment)
        {
        }
    }
}
