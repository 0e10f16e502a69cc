// Stand-in for the knowledge base's web service, a server that can't be had here, written from the calls of
// Webservice_Controller.Classes.Upload. It keeps its data in a SQLite file, its tables made from src/KnowledgeBase.sql,
// and answers POST UploadRecord (a DataSet as XML with its schema: each row inserted into the table of its name)
// and POST ExecuteNonQuery (the SQL run as given): 200 when done, 500 with the error's text when not.
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using Mono.Data.Sqlite;
using SolvoRio.Online_Service.KnowledgeBase.Properties;

namespace SolvoRio.Online_Service.WebService
{
    public class KnowledgeBaseService
    {
        HttpListener hlListener = new HttpListener();
        string sConnection;

        #region " Start "
        // mono WebService.exe [url [database file]]: by default the WebServiceUrl setting and KnowledgeBase.db
        static void Main(string[] args)
        {
            string sUrl = args.Length > 0 ? args[0] : Settings.Default.WebServiceUrl;
            string sDatabase = args.Length > 1 ? args[1] : "KnowledgeBase.db";
            KnowledgeBaseService service = new KnowledgeBaseService(sUrl, sDatabase);
            Console.WriteLine("Listening on {0}, data in {1}", sUrl, Path.GetFullPath(sDatabase));
            service.Run();
        }
        public KnowledgeBaseService(string sUrl, string sDatabase)
        {
            sConnection = "Data Source=" + sDatabase;
            using (StreamReader srSchema = new StreamReader(GetType().Assembly.GetManifestResourceStream("KnowledgeBase.sql")))
            {
                ExecuteNonQuery(srSchema.ReadToEnd());
            }
            hlListener.Prefixes.Add(sUrl);
            hlListener.Start();
        }
        // Answers each request in turn, until Stop.
        public void Run()
        {
            try
            {
                while (true) Answer(hlListener.GetContext());
            }
            catch (Exception) when (!hlListener.IsListening)
            {
            }
        }
        public void Stop()
        {
            hlListener.Close();
        }
        #endregion

        #region " Requests "
        private void Answer(HttpListenerContext context)
        {
            int iStatus = 200;
            string sAnswer = "OK";
            string[] sSegments = context.Request.Url.Segments;
            try
            {
                string sBody;
                using (StreamReader srBody = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    sBody = srBody.ReadToEnd();
                }
                switch (context.Request.HttpMethod + " " + sSegments[sSegments.Length - 1])
                {
                    case "POST UploadRecord":
                        UploadRecord(sBody);
                        break;
                    case "POST ExecuteNonQuery":
                        ExecuteNonQuery(sBody);
                        break;
                    default:
                        throw new InvalidOperationException("No such request: " + context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
                }
            }
            catch (Exception err)
            {
                iStatus = 500;
                sAnswer = err.Message;
            }
            Console.WriteLine("{0} {1} {2} {3}", DateTime.Now, context.Request.HttpMethod, context.Request.Url.AbsolutePath, iStatus);
            byte[] bAnswer = Encoding.UTF8.GetBytes(sAnswer);
            context.Response.StatusCode = iStatus;
            context.Response.OutputStream.Write(bAnswer, 0, bAnswer.Length);
            context.Response.Close();
        }
        // Inserts every row of every table of the DataSet into the table of that name, values as parameters.
        private void UploadRecord(string sXml)
        {
            DataSet dsUpload = new DataSet();
            dsUpload.ReadXml(new StringReader(sXml), XmlReadMode.ReadSchema);
            using (SqliteConnection conn = Open())
            using (SqliteTransaction trans = conn.BeginTransaction())
            {
                foreach (DataTable dtUpload in dsUpload.Tables)
                {
                    foreach (DataRow dr in dtUpload.Rows)
                    {
                        SqliteCommand cmd = conn.CreateCommand();
                        string sColumns = "";
                        string sValues = "";
                        foreach (DataColumn dc in dtUpload.Columns)
                        {
                            sColumns += (sColumns == "" ? "[" : ", [") + dc.ColumnName + "]";
                            sValues += (sValues == "" ? "@p" : ", @p") + dc.Ordinal;
                            cmd.Parameters.AddWithValue("@p" + dc.Ordinal, dr[dc]);
                        }
                        cmd.CommandText = "INSERT INTO [" + dtUpload.TableName + "] (" + sColumns + ") VALUES (" + sValues + ")";
                        cmd.ExecuteNonQuery();
                    }
                }
                trans.Commit();
            }
        }
        private void ExecuteNonQuery(string sSql)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = new SqliteCommand(sSql, conn))
            {
                cmd.ExecuteNonQuery();
            }
        }
        private SqliteConnection Open()
        {
            SqliteConnection conn = new SqliteConnection(sConnection);
            conn.Open();
            return conn;
        }
        #endregion
    }
}
