using System;
using System.IO;
using System.Linq;
using System.Web;
using Dot.StreamObject;
using Ixlelin.UserPanel;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UID08028A.Tests
{
    /// <summary>
    /// A fresh SQLite file made from db/*.sql, the one that the connection string "ixlelin" names.
    /// </summary>
    public class TestDb : IDisposable
    {
        private string _Folder = Path.Combine(Path.GetTempPath(), "uid08028a-" + Guid.NewGuid().ToString("N"));
        private UID08028AM _Model;

        public TestDb()
        {
            Directory.CreateDirectory(_Folder);
            AppDomain.CurrentDomain.SetData("DataDirectory", _Folder);
            string cDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(cDir, "db")))
            {
                cDir = Path.GetDirectoryName(cDir.TrimEnd('/'));
            }
            foreach (string cFile in Directory.GetFiles(Path.Combine(cDir, "db"), "*.sql").OrderBy(z => z))
            {
                Sql(File.ReadAllText(cFile));
            }
        }

        public object Sql(string cSQL, params object[] objValues)
        {
            using (SqliteConnection objConnection = new SqliteConnection("Data Source=" + Path.Combine(_Folder, "ixlelin.db")))
            {
                objConnection.Open();
                SqliteCommand objCommand = objConnection.CreateCommand();
                objCommand.CommandText = cSQL;
                for (int i = 0; i < objValues.Length; i++)
                {
                    objCommand.Parameters.AddWithValue("@p" + i, objValues[i]);
                }
                return objCommand.ExecuteScalar();
            }
        }

        public StreamContext Trans(bool bWriteable)
        {
            StreamContext objTrans = new StreamContext("ixlelin");
            objTrans.Writeable = bWriteable;
            return objTrans;
        }

        /// <summary>
        /// The model joined as UID08028AUI joins it; the transaction of the one before is closed.
        /// </summary>
        public UID08028AM Model(string cLOGON_ID = "ADMIN")
        {
            Close();
            UID08028AM objModel = _Model = new UID08028AM();
            objModel.ZZLOGON_ID = cLOGON_ID;
            objModel.Trans = Trans(true);
            objModel.ZZLiveBlock = "DEMO";
            objModel.Initialize();
            return objModel;
        }

        /// <summary>
        /// The page as the host serves it, for the request values given as name, value pairs.
        /// </summary>
        public string Page(params string[] cValues)
        {
            string z = "";
            for (int i = 0; i < cValues.Length; i += 2)
            {
                z += (z == "" ? "" : "&") + cValues[i] + "=" + HttpUtility.UrlEncode(cValues[i + 1]);
            }
            StringWriter objWriter = new StringWriter();
            HttpContext objHttpContext = new HttpContext(new HttpRequest("UID08028A.aspx", "http://127.0.0.1/UID08028A.aspx?" + z, z), new HttpResponse(objWriter));
            HttpContext.Current = objHttpContext;
            new UID08028AUI().ProcessRequest(objHttpContext);
            return objWriter.ToString();
        }

        private void Close()
        {
            if (_Model != null)
            {
                _Model.Trans.Close();
            }
        }

        public void Dispose()
        {
            Close();
            HttpContext.Current = null;
            Directory.Delete(_Folder, true);
        }
    }
}
