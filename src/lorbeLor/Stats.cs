/*
 * Windows service that wakes on a timer, checks maintenance state and stats configuration, and
 * produces ambassador and notification reports at most once per calendar day. The constructor
 * decrypts two connection strings and passes them, with the trace flag, to a Functions instance
 * that then handles every query and log write. Each tick turns the timer off, does its work, sets
 * the next interval and turns the timer back on. The next interval comes from the database delay,
 * or from the "Timer" setting when configuration can't be read.
 */
using System;
using System.Timers;
using System.Configuration;
using System.Diagnostics;

namespace lorbeLor
{
    public class Stats : System.ServiceProcess.ServiceBase
    {
        private System.Timers.Timer timer;
        private Functions function = new Functions();
        private clsEncryption encDec = new clsEncryption();
        private string connection = "";
        private string Logsconnection = "";
        private string isTrace = System.Configuration.ConfigurationManager.AppSettings["isTrace"];
        /// <summary>
        /// Fallback interval in ms, used when stats configuration is missing or its delay is zero;
        /// a missing key converts to 0.
        /// </summary>
        private int Timers = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["Timer"]);
        private int timerTick = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["timerTick"]);
        /// <summary>
        /// Used only in log messages; it advances only when a tick finishes without an exception,
        /// so a failed tick's number is logged again next time.
        /// </summary>
        private long tick = 1;
        private System.ComponentModel.IContainer components = null;

        public Stats()
        {
            InitializeComponent();
            try
            {
                // The first interval comes from timerTick, in ms, read like "Timer".
                timer = new System.Timers.Timer(timerTick);
                timer.Elapsed += new System.Timers.ElapsedEventHandler(this.WorkProcess);
                // A missing connection string entry throws here; the catch logs it and rethrows,
                // so the service fails to construct.
                connection = encDec.AesDecryptString(System.Configuration.ConfigurationManager.ConnectionStrings["DataContext"].ConnectionString, "YOUR_AES_KEY_16B");
                Logsconnection = encDec.AesDecryptString(System.Configuration.ConfigurationManager.ConnectionStrings["LogsConnection"].ConnectionString, "YOUR_AES_KEY_16B");
                function = new Functions { connection = connection, Logsconnection = Logsconnection, isTrace = isTrace };
            }
            catch (Exception ex)
            {
                function.InsertErrorLogs("Error Log DailyFileGenerator", ex);
                throw;
            }
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                // Nothing runs at start; the first WorkProcess call comes one timerTick interval
                // later.
                timer.Enabled = true;
                function.InsertLogs("StatsProgram", "StatsProgram Service Started");
            }
            catch (Exception ex)
            {
                function.InsertErrorLogs("Error Log OnStart", ex);
                timer.Enabled = false;
            }
        }

        protected override void OnStop()
        {
            try
            {
                timer.Enabled = false;
                function.InsertLogs("StatsProgram", "StatsProgram Service Stoped");
            }
            catch (Exception ex)
            {
                function.InsertErrorLogs("Error Log OnStop", ex);
                timer.Enabled = false;
            }
        }
     
        /// <summary>
        /// WorkProcess
        /// </summary>
        public void WorkProcess(object sender, EventArgs e)
        {
            try
            {
                // Stopping the timer first means the next interval only starts counting once this
                // run re-enables it.
                timer.Enabled = false;
                function.InsertLogs("PROCESS", "IN CURRENT TICK = " + tick);
                bool isProcessON = function.checkSrvMaintenanceAndProcess();
                var StatsGenerator = function.GetStatsGeneratorConfig();
                // With no usable configuration, processing is skipped even when isProcessON is
                // true; a zero Timers value makes the Interval assignment throw, which sends
                // control to the catch.
                if (StatsGenerator == null || StatsGenerator.srv_MsTimeDelay == 0)
                {
                    timer.Interval = Timers;
                    function.InsertLogs("ERROR", "Couldnt get StatsGenerator configuration-Didnt Run The Service " + " NEXT TICK = " + (tick + 1) + " IN " + timer.Interval + " ms");
                }
                else
                {
                    // For example, a delay of 60000 schedules the next tick one minute after this
                    // one finishes.
                    timer.Interval = StatsGenerator.srv_MsTimeDelay;
                    if (isProcessON)
                    {
                        StatsProgram();
                    }
                }
                 
                function.InsertLogs("PROCESS", "OUT isProcessON = " + isProcessON + " NEXT TICK = " + (tick + 1) + " IN " + timer.Interval + " ms");
                timer.Enabled = true;
                tick++;
            }
            catch (Exception ex)
            {
                function.InsertErrorLogs("Error Log StatsGenerator Process", ex);
                // The timer restarts with whatever interval was last set successfully.
                timer.Enabled = true;
            }
        }
        /// <summary>
        /// StatsProgram
        /// </summary>
        public void StatsProgram()
        {
            try
            {
                var ambassador = function.GetAmbassadorProgramConfig();
                // Configuration is read again rather than reused from WorkProcess; a null result
                // fails at the next line and is logged by the catch below.
                var StatsGenerator = function.GetStatsGeneratorConfig();
                DateTime date = DateTime.Now;
                bool isSent = false;
                bool isSentMarketing = false;
                // The stored value is 15 digits: two-digit year, month, day, hour, minute, second
                // and millisecond; any other text throws FormatException, and no report runs.
                DateTime lastDate = DateTime.ParseExact(StatsGenerator.LastDatetreated, "yyMMddHHmmssfff", System.Globalization.CultureInfo.InvariantCulture);
                function.InsertLogs("StatsProgram", "PushUserNotification at " + date.Hour);
                // Only calendar dates are compared, and hour 0 is excluded; a date treated late
                // yesterday is not reprocessed until a tick at or after 01:00 today.
                if ((DateTime.Now.Date - lastDate.Date).Days >= 1 && DateTime.Now.Hour > 0)
                {
                    //AmbassadorReport
                    if (StatsGenerator.AmbassadorReport)
                    {
                        var RegularAmbassadorChildeUsers = function.RegularChildAmbassadorUsers(ambassador);
                        var ProfessionalAmbassadorUsers = function.ProfessionalAmbassadorUsers(ambassador);
                        var RegularAmbassadorUsers = function.RegularAmbassadorUsers(ambassador);
                        isSent = function.ExportAmbassadortoExcel(RegularAmbassadorChildeUsers, ProfessionalAmbassadorUsers, RegularAmbassadorUsers);
                    }

                    //NotificationReport
                    if (StatsGenerator.NotificationReport)
                    {
                        isSentMarketing = function.ExportResultPushedNot();
                    }
                    
                    // The treated date moves only if some report succeeded, so otherwise the
                    // day-check stays true and the reports are retried on every later tick.
                    if (isSent || isSentMarketing)
                    {
                        function.SetDateTreated();
                    }
                }
            }
            catch (Exception ex)
            {
                function.InsertErrorLogs("Error Log WorkProcess", ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.ServiceName = "LorbeLor";
        }
    }
}
