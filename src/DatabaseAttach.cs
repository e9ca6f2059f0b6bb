/*
 * Attaches the .mdf files in the mentesdotnet\data subfolder of a backup folder to a local SQL
 * Server instance, one at a time. For each file it runs CREATE DATABASE ... FOR ATTACH_REBUILD_LOG
 * against master. Each file first raises a progress event, and each outcome is logged as a
 * timestamped line to the given TextWriter. A failed file does not stop the loop unless warnings
 * are shown and the user answers No, or cancelFlag is set.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Windows.Forms;

 
namespace mentesdotnet
{
    public class DatabaseAttach
    {

        /// <summary>
        /// Checked at the start of each file, so setting it to true stops the loop before the next
        /// file. databaseAttach resets it to false on entry, so a cancel from an earlier run does
        /// not carry over.
        /// </summary>
        public bool cancelFlag = false;

        public delegate void StatusUpdateHandler(object sender, ProgressEventArgs e);

        /// <summary>
        /// Raised once per file before the attach is tried, with the database name and the share of
        /// files reached so far, including the current one.
        /// </summary>
        public event StatusUpdateHandler OnUpdateStatus;

        /// <summary>
        /// Database csatolása.
        /// </summary>
        /// <param name="dbUser">UserID és Password használata</param>
        /// <param name="dbUserName">UserName</param>
        /// <param name="dbUserPass">Password</param>
        /// <param name="folderPath">Bejegyzések mappája</param>
        /// <param name="SQLInstanceName">SQL Instance név</param>
        /// <param name="dataPath">Data mappa elérési útja</param>
        /// <param name="checkBoxWarningDisplay">Figyelmeztetések kihagyása, csak log fájlba írás.</param>
        /// <param name="tw">Sorok írása a log fájlnak.</param>
        public void databaseAttach(bool dbUser, string dbUserName, string dbUserPass, string folderPath, string SQLInstanceName, string dataPath,
            bool checkBoxWarningDisplay, TextWriter tw)
        {

            int progress = 0;

            cancelFlag = false;

            // With no matching files the loop never runs, so the percentage below never divides by
            // zero.
            string[] files = Directory.GetFiles(folderPath + "\\" + "mentesdotnet" + "\\" + "data", "*.mdf");

            foreach (string filePath in files)
            {


                //progressbar a kollekció végezéséig.
                progress = progress + 1;

                if (cancelFlag)
                {
                    break;
                }

                string fileName = Path.GetFileName(filePath);

                // Integer division: with 3 files the steps are 33, 66, 100.
                int percentage = (100 * progress) / files.Length;

                try
                {

                    // Dropping the last four characters removes the extension, so sales.mdf is
                    // reported as sales.
                    UpdateStatus(fileName.Substring(0, fileName.Length - 4), percentage);

                    using SqlConnection myConnection = new SqlConnection();


                    // Without dbUser the connection uses Windows authentication. With it, the
                    // builder puts the given user name and password into the connection string.
                    if (dbUser == false)
                    {
                        myConnection.ConnectionString = String.Format("Data Source={0};Initial Catalog=master;Trusted_Connection=Yes;Connection Timeout=30", ".\\" + SQLInstanceName);
                    }
                    else if (dbUser == true)
                    {
                        myConnection.ConnectionString = new SqlConnectionStringBuilder { DataSource = ".\\" + SQLInstanceName, InitialCatalog = "master", ConnectTimeout = 30, UserID = dbUserName, Password = dbUserPass }.ConnectionString;
                    }

                    // Closing brackets are doubled so the name stays inside the bracketed
                    // identifier, and single quotes are doubled for the quoted file paths.
                    string dbName = fileName.Substring(0, fileName.Length - 4).Replace("]", "]]");
                    // The server opens the data file from dataPath under the same file name, not
                    // from the folder enumerated above, and rebuilds the log as name_log.ldf
                    // beside it.
                    string dataFile = (dataPath + "\\" + fileName).Replace("'", "''");
                    string logFile = (dataPath + "\\" + fileName.Substring(0, fileName.Length - 4) + "_log.ldf").Replace("'", "''");

                    using SqlCommand myCommand = new SqlCommand(String.Format("CREATE DATABASE [{0}] ON (FILENAME = '{1}') LOG ON (FILENAME = '{2}') FOR ATTACH_REBUILD_LOG", dbName, dataFile, logFile), myConnection);

                    // The using declarations dispose the command and connection also when the
                    // attach fails and the catch below runs.
                    myConnection.Open();
                    myCommand.ExecuteNonQuery();



                    tw.WriteLine(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "   " + "Információ: A(z) " + fileName.Substring(0, fileName.Length - 4) +
                        " nevű adatbázis csatolása sikeresen megtörtént az " + SQLInstanceName + " szerverhez.");
                }
                catch (Exception ex)
                {
                    tw.WriteLine(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "   " + "Hiba: A(z) " + fileName.Substring(0, fileName.Length - 4) +
                        " nevű adatbázis létrehozása magasabb verziójú SQL szerveren történt, vagy már csatolva van az " + SQLInstanceName + " szerverhez. (" + ex.Message + ")");

                    //Figyelmeztetések engedélyezése.
                    if (checkBoxWarningDisplay)
                    {
                        // Answering No ends the whole run, and Yes goes on to the next file. With
                        // warnings off, a failure is only logged.
                        if (MessageBox.Show("A(z) " + fileName.Substring(0, fileName.Length - 4) + " nevű adatbázis már csatolva van az " + SQLInstanceName + " szerverhez. A helyreállítást csak üresen létrehozott adatbázis szerverre végezze." +
                                            "\n\n" + ex, "Hiba", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No) break;
                    }


                }

            }






        }




        /// <summary>
        /// Does nothing when no handler is attached. Otherwise the handlers run synchronously,
        /// before the attach goes on.
        /// </summary>
        private void UpdateStatus(string status, int percentage)
        {
            if (OnUpdateStatus != null)
            {
                ProgressEventArgs evt = new ProgressEventArgs(status, percentage);

                OnUpdateStatus(this, evt);
            }
        }

    }
}
