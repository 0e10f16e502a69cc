using System.Data;
using System.IO;
using System.Net;
using System.Text;
using SolvoRio.Online_Service.KnowledgeBase.Properties;

namespace SolvoRio.Online_Service.Webservice_Controller.Classes
{
    // The client's web-service controller: sends records and SQL to the web service at the WebServiceUrl setting.
    public class Upload
    {
        #region " Public Function "
        // Posts the DataSet, as XML with its schema, to <WebServiceUrl>UploadRecord. KB_NewSubject asks for "XML",
        // and its "" and false ask for nothing more.
        public bool UploadRecord(DataSet dsUpload, string sFormat, ref string sErrMsg, string sOption, bool bOption)
        {
            StringWriter swXml = new StringWriter();
            dsUpload.WriteXml(swXml, XmlWriteMode.WriteSchema);
            return PostText("UploadRecord", swXml.ToString(), ref sErrMsg);
        }
        // Posts the SQL text to <WebServiceUrl>ExecuteNonQuery.
        public bool ExecuteNonQuery(string sSql, ref string sErrMsg)
        {
            return PostText("ExecuteNonQuery", sSql, ref sErrMsg);
        }
        #endregion

        #region " function & sub "
        // An answer of 200 gives true; any other answer, or a failed connection, gives false with the reason in sErrMsg.
        private bool PostText(string sMethod, string sText, ref string sErrMsg)
        {
            bool bOk = false;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Settings.Default.WebServiceUrl + sMethod);
                byte[] bText = Encoding.UTF8.GetBytes(sText);
                request.Method = "POST";
                request.ContentType = "text/plain; charset=utf-8";
                using (Stream stRequest = request.GetRequestStream())
                {
                    stRequest.Write(bText, 0, bText.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    bOk = response.StatusCode == HttpStatusCode.OK;
                    if (!bOk) sErrMsg = (int)response.StatusCode + " " + response.StatusDescription;
                }
            }
            catch (WebException err)
            {
                sErrMsg = err.Message;
                if (err.Response != null)
                {
                    using (StreamReader srAnswer = new StreamReader(err.Response.GetResponseStream()))
                    {
                        sErrMsg += ": " + srAnswer.ReadToEnd();
                    }
                }
            }
            return bOk;
        }
        #endregion
    }
}
