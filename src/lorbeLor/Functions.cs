using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using Models;
using Newtonsoft.Json;
using Npgsql;
using OfficeOpenXml;

namespace lorbeLor
{
    public class Functions
    {
        /// <summary>
        /// Handed on by Stats once decrypted: connection for the data, Logsconnection for the logs.
        /// </summary>
        public string connection { get; set; }
        public string Logsconnection { get; set; }
        public string isTrace { get; set; }

        /// <summary>
        /// A NULL column leaves its member at the default.
        /// </summary>
        private static readonly JsonSerializerSettings rowSettings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

        /// <summary>
        /// Trace row in the logs database, written only while isTrace is "1".
        /// </summary>
        public void InsertLogs(string type, string message)
        {
            if (isTrace == "1")
            {
                WriteLog("INSERT INTO Logs (Type, Message) VALUES (@p0, @p1)", type, message);
            }
        }

        /// <summary>
        /// Error row in the logs database, always written; a null exception leaves the title alone.
        /// </summary>
        public void InsertErrorLogs(string title, Exception ex)
        {
            WriteLog("INSERT INTO ErrorLogs (Title, Exception) VALUES (@p0, @p1)", title, ex == null ? null : ex.ToString());
        }

        /// <summary>
        /// Called from catch blocks, so a log that cannot be written is dropped.
        /// </summary>
        private void WriteLog(string sql, string title, string text)
        {
            try
            {
                Execute(Logsconnection, sql, title, (object)text ?? DBNull.Value);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The command for sql with values as @p0, @p1...
        /// </summary>
        private static NpgsqlCommand Command(NpgsqlConnection conn, string sql, object[] values)
        {
            var cmd = new NpgsqlCommand(sql, conn);
            for (int i = 0; i < values.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            }
            return cmd;
        }

        /// <summary>
        /// Runs sql with values as @p0, @p1...
        /// </summary>
        private static void Execute(string connectionString, string sql, params object[] values)
        {
            using (var conn = new NpgsqlConnection(connectionString))
            using (var cmd = Command(conn, sql, values))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads rows of the data database onto T through Json.NET; values go in as @p0, @p1...
        /// </summary>
        private List<T> GetList<T>(string sql, params object[] values)
        {
            var table = new DataTable();
            using (var conn = new NpgsqlConnection(connection))
            using (var cmd = Command(conn, sql, values))
            {
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    table.Load(reader);
                }
            }
            return JsonConvert.DeserializeObject<List<T>>(JsonConvert.SerializeObject(table), rowSettings);
        }

        /// <summary>
        /// Processing is on unless the LorbeLor row of WindowsServiceDescription is in "Maintenance".
        /// </summary>
        public bool checkSrvMaintenanceAndProcess()
        {
            try
            {
                var service = GetList<WindowsServiceDescription>("SELECT * FROM WindowsServiceDescription WHERE srv_name = @p0", "LorbeLor").FirstOrDefault();
                return service == null || service.srv_status != "Maintenance";
            }
            catch (Exception ex)
            {
                InsertErrorLogs("Error Log checkSrvMaintenanceAndProcess", ex);
                return false;
            }
        }

        public StatsGenerator_Config GetStatsGeneratorConfig()
        {
            try
            {
                return GetList<StatsGenerator_Config>("SELECT * FROM StatsGenerator_Config ORDER BY ID DESC LIMIT 1").FirstOrDefault();
            }
            catch (Exception ex)
            {
                InsertErrorLogs("Error Log GetStatsGeneratorConfig", ex);
                return null;
            }
        }

        /// <summary>
        /// Stores now as "yyMMddHHmmssfff" in the config row that GetStatsGeneratorConfig reads.
        /// </summary>
        public void SetDateTreated()
        {
            try
            {
                Execute(connection, "UPDATE StatsGenerator_Config SET LastDatetreated = @p0 WHERE ID = (SELECT MAX(ID) FROM StatsGenerator_Config)", DateTime.Now.ToString("yyMMddHHmmssfff"));
            }
            catch (Exception ex)
            {
                InsertErrorLogs("Error Log SetDateTreated", ex);
            }
        }

        public AmbassadorProgram_Config GetAmbassadorProgramConfig()
        {
            try
            {
                return GetList<AmbassadorProgram_Config>("SELECT * FROM AmbassadorProgram_Config ORDER BY ID DESC LIMIT 1").FirstOrDefault();
            }
            catch (Exception ex)
            {
                InsertErrorLogs("Error Log GetAmbassadorProgramConfig", ex);
                return null;
            }
        }

        /// <summary>
        /// Clients of the regular program (Type 1).
        /// </summary>
        public List<Users_Ambassadors_Clients> RegularChildAmbassadorUsers(AmbassadorProgram_Config config)
        {
            try
            {
                return GetList<Users_Ambassadors_Clients>("SELECT * FROM Users_Ambassadors_Clients WHERE Type = @p0", 1);
            }
            catch (Exception ex)
            {
                InsertErrorLogs("Error Log RegularChildAmbassadorUsers", ex);
                return null;
            }
        }

        /// <summary>
        /// Ambassadors of the professional program (Type 2).
        /// </summary>
        public List<Users_Ambassadors> ProfessionalAmbassadorUsers(AmbassadorProgram_Config config)
        {
            try
            {
                return GetList<Users_Ambassadors>("SELECT * FROM Users_Ambassadors WHERE Type = @p0", 2);
            }
            catch (Exception ex)
            {
                InsertErrorLogs("Error Log ProfessionalAmbassadorUsers", ex);
                return null;
            }
        }

        /// <summary>
        /// Ambassadors of the regular program (Type 1).
        /// </summary>
        public List<Users_Ambassadors> RegularAmbassadorUsers(AmbassadorProgram_Config config)
        {
            try
            {
                return GetList<Users_Ambassadors>("SELECT * FROM Users_Ambassadors WHERE Type = @p0", 1);
            }
            catch (Exception ex)
            {
                InsertErrorLogs("Error Log RegularAmbassadorUsers", ex);
                return null;
            }
        }

        /// <summary>
        /// One workbook, one sheet for each list.
        /// </summary>
        public bool ExportAmbassadortoExcel(List<Users_Ambassadors_Clients> RegularChildAmbassadorUsers, List<Users_Ambassadors> ProfessionalAmbassadorUsers, List<Users_Ambassadors> RegularAmbassadorUsers)
        {
            try
            {
                using (var package = new ExcelPackage())
                {
                    package.Workbook.Worksheets.Add("RegularChildAmbassadorUsers").Cells["A1"].LoadFromCollection(RegularChildAmbassadorUsers, true);
                    package.Workbook.Worksheets.Add("ProfessionalAmbassadorUsers").Cells["A1"].LoadFromCollection(ProfessionalAmbassadorUsers, true);
                    package.Workbook.Worksheets.Add("RegularAmbassadorUsers").Cells["A1"].LoadFromCollection(RegularAmbassadorUsers, true);
                    package.SaveAs(ReportFile("AmbassadorReport"));
                }
                InsertLogs("StatsProgram", "AmbassadorReport written");
                return true;
            }
            catch (Exception ex)
            {
                InsertErrorLogs("Error Log ExportAmbassadortoExcel", ex);
                return false;
            }
        }

        /// <summary>
        /// Delivery counts of each PushMarketingNotification campaign, on one sheet. MarketingData
        /// rows belong to the campaign whose ThreadID is the ID of their PayLoad.
        /// </summary>
        public bool ExportResultPushedNot()
        {
            try
            {
                var deliveries = GetList<MarketingData>("SELECT * FROM MarketingData").ToLookup(d => JsonConvert.DeserializeObject<PayLoadData>(d.PayLoad).ID);
                var pushedData = GetList<PushedNotifications>("SELECT * FROM PushedNotifications").ToLookup(p => p.ThreadID);
                var results = new List<ExcelNotificationResult>();
                foreach (var campaign in GetList<PushMarketingNotification>("SELECT * FROM PushMarketingNotification ORDER BY ID"))
                {
                    var sent = deliveries[campaign.ThreadID].ToList();
                    var pushed = pushedData[campaign.ThreadID].FirstOrDefault();
                    var result = new ExcelNotificationResult
                    {
                        Date = campaign.DateCreated,
                        Subject = campaign.Subject,
                        Flag = campaign.Type.ToString(),
                        text = pushed == null ? null : JsonConvert.DeserializeObject<PayLoadData>(pushed.Data).alert,
                        Total = sent.Count,
                        SuccessIphones = sent.Count(d => d.DeviceType == "iPhone" && d.isSent),
                        FailedIphones = sent.Count(d => d.DeviceType == "iPhone" && !d.isSent),
                        SuccessAndroid = sent.Count(d => d.DeviceType == "Android" && d.isSent),
                        FailedAndroid = sent.Count(d => d.DeviceType == "Android" && !d.isSent),
                        TriggerCount = campaign.Count
                    };
                    result.TotalSuccess = result.SuccessIphones + result.SuccessAndroid;
                    result.TotalFailed = result.FailedIphones + result.FailedAndroid;
                    result.Accuracy = result.Total == 0 ? 0 : Math.Round(result.TotalSuccess * 100.0 / result.Total, 2);
                    result.Dratio = result.TriggerCount == 0 ? 0 : Math.Round((double)(result.Total / result.TriggerCount), 2);
                    results.Add(result);
                }
                using (var package = new ExcelPackage())
                {
                    package.Workbook.Worksheets.Add("PushNotificationReport").Cells["A1"].LoadFromCollection(results, true);
                    package.SaveAs(ReportFile("PushNotificationReport"));
                }
                InsertLogs("StatsProgram", "PushNotificationReport written");
                return true;
            }
            catch (Exception ex)
            {
                InsertErrorLogs("Error Log ExportResultPushedNot", ex);
                return false;
            }
        }

        /// <summary>
        /// name_yyyyMMdd.xlsx in the ReportsFolder setting, taken from the program's folder when relative.
        /// </summary>
        private FileInfo ReportFile(string name)
        {
            string folder = Path.Combine(Path.GetDirectoryName(typeof(Functions).Assembly.Location), ConfigurationManager.AppSettings["ReportsFolder"]);
            Directory.CreateDirectory(folder);
            return new FileInfo(Path.Combine(folder, name + "_" + DateTime.Now.ToString("yyyyMMdd") + ".xlsx"));
        }
    }
}
