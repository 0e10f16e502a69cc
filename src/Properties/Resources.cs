// The buttons' images. The original art is missing: each is a blank 24x24 placeholder PNG embedded beside this file.
using System.Drawing;

namespace SolvoRio.Online_Service.KnowledgeBase.Properties
{
    internal class Resources
    {
        internal static Bitmap exit24x24x
        {
            get { return new Bitmap(typeof(Resources), "exit24x24x.png"); }
        }
        internal static Bitmap document_ok
        {
            get { return new Bitmap(typeof(Resources), "document_ok.png"); }
        }
    }
}
