using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;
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
        /// <summary>
        /// The GUID keeps each instance's folder separate.
        /// </summary>
        private string _Folder = Path.Combine(Path.GetTempPath(), "uid08028a-" + Guid.NewGuid().ToString("N"));
        private string _Root;
        private UID08028AM _Model;
        private PageHost _Host;

        public TestDb()
        {
            Directory.CreateDirectory(Path.Combine(_Folder, "App_Data"));
            AppDomain.CurrentDomain.SetData("DataDirectory", Path.Combine(_Folder, "App_Data"));
            _Root = AppDomain.CurrentDomain.BaseDirectory;
            // This walks up from the output folder to the first parent that holds db. TrimEnd('/')
            // makes GetDirectoryName step up a level instead of only dropping a trailing slash.
            while (!Directory.Exists(Path.Combine(_Root, "db")))
            {
                _Root = Path.GetDirectoryName(_Root.TrimEnd('/'));
            }
            // The scripts are sorted so that they run in file-name order. Each file is passed
            // whole as one command.
            foreach (string cFile in Directory.GetFiles(Path.Combine(_Root, "db"), "*.sql").OrderBy(z => z))
            {
                Sql(File.ReadAllText(cFile));
            }
        }

        public object Sql(string cSQL, params object[] objValues)
        {
            using (SqliteConnection objConnection = new SqliteConnection("Data Source=" + Path.Combine(_Folder, "App_Data", "ixlelin.db")))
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
            // Each call opens a new context that the caller must close.
            StreamContext objTrans = new StreamContext("ixlelin");
            objTrans.Writeable = bWriteable;
            return objTrans;
        }

        /// <summary>
        /// The model joined as UID08028AUI joins it; the transaction of the one before is closed.
        /// </summary>
        public UID08028AM Model(string cLOGON_ID = "ADMIN")
        {
            // This closes the earlier model's transaction, so this instance holds at most one
            // model transaction.
            Close();
            UID08028AM objModel = _Model = new UID08028AM();
            objModel.ZZLOGON_ID = cLOGON_ID;
            objModel.Trans = Trans(true);
            objModel.ZZLiveBlock = "DEMO";
            // Initialize runs only after the logon, transaction and block are set.
            objModel.Initialize();
            return objModel;
        }

        /// <summary>
        /// The page as ASP.NET serves it from web/, for the request values given as name, value
        /// pairs.
        /// </summary>
        public string Page(params string[] cValues)
        {
            string z = "";
            // The count of values must be even, or cValues[i + 1] throws. Values are escaped but
            // names are not.
            for (int i = 0; i < cValues.Length; i += 2)
            {
                z += (z == "" ? "" : "&") + cValues[i] + "=" + Uri.EscapeDataString(cValues[i + 1]);
            }
            // The host is created once per instance. Web.config and every DLL from the test output
            // are copied in, so the new domain can load PageHost and the page.
            if (_Host == null)
            {
                string cBin = Path.Combine(_Folder, "bin");
                Directory.CreateDirectory(cBin);
                File.Copy(Path.Combine(_Root, "web", "Web.config"), Path.Combine(_Folder, "Web.config"));
                foreach (string cFile in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                {
                    File.Copy(cFile, Path.Combine(cBin, Path.GetFileName(cFile)));
                }
                // PageHost is a MarshalByRefObject, so this is a proxy into the hosted domain.
                _Host = (PageHost)ApplicationHost.CreateApplicationHost(typeof(PageHost), "/", _Folder);
            }
            return _Host.Get(z);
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
            if (_Host != null)
            {
                // Unloaded from here and waited for, so that no abort of the unload reaches a
                // later test.
                AppDomain.Unload(_Host.Domain());
            }
            // The folder is deleted last, after the transaction and the host domain are gone.
            Directory.Delete(_Folder, true);
        }
    }
}

namespace UID08028A.Tests
{
    /// <summary>
    /// Runs requests in the ASP.NET application domain of the test's web folder.
    /// </summary>
    public class PageHost : MarshalByRefObject
    {
        /// <summary>
        /// Runs UID08028A.aspx with the given query and captures the response in a string.
        /// </summary>
        public string Get(string cQuery)
        {
            StringWriter objWriter = new StringWriter();
            HttpRuntime.ProcessRequest(new SimpleWorkerRequest("UID08028A.aspx", cQuery, objWriter));
            return objWriter.ToString();
        }

        /// <summary>
        /// Evaluated inside the hosted domain, so it hands that domain back for Dispose to unload.
        /// </summary>
        public AppDomain Domain()
        {
            return AppDomain.CurrentDomain;
        }
    }
}
