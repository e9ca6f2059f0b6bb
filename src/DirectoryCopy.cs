/*
 * Recursively copies a folder tree without overwriting anything. Files already present at the
 * destination are skipped and logged as a warning to the TextWriter, and when warnings are shown
 * the user can stop the whole copy. Each file raises a progress event first. cancelFlag is shared
 * by all recursive calls on the same instance, so a stop inside a subfolder also ends the parent
 * loops.
 */
using System;
using System.Windows.Forms;
using System.IO;



namespace mentesdotnet
{
    public class DirectoryCopy
    {

        /// <summary>
        /// Reset to false on every call, including the recursive ones. The parent loops read it
        /// again after each subfolder returns.
        /// </summary>
        public bool cancelFlag = false;

        public delegate void StatusUpdateHandler(object sender, ProgressEventArgs e);
        public event StatusUpdateHandler OnUpdateStatus;


        public void directoryCopy(string sourceDirName, string destDirName, bool copySubDirs, bool checkBoxWarningDisplay, TextWriter tw)
        {
            int progress = 0;
            cancelFlag = false;

            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            
            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "A forrás mappa nem létezik, vagy nem elérhető: " + sourceDirName);
            }

            
            // The subfolder list is read before the destination is created, so a destination
            // placed inside the source does not show up in it.
            DirectoryInfo[] dirs = dir.GetDirectories();
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }


            FileInfo[] files = dir.GetFiles();


            foreach (FileInfo file in files)
            {

                if (cancelFlag)
                {
                    break;
                }

                progress = progress + 1;
                // progress is local to each call, so the percentage restarts for every subfolder.
                // Two files give 50, then 100.
                int percentage = (100 * progress) / files.Length;

                UpdateStatus(file.Name, percentage);


                string temppath = Path.Combine(destDirName, file.Name);

                if (File.Exists(temppath) == false)
                {
                    // With overwrite set to false, CopyTo fails rather than replace a file that
                    // appears after the Exists check.
                    file.CopyTo(temppath, false);
                }
                else
                {

                    
                    tw.WriteLine(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "   " + "Figyelmeztetés: A(z) " + file.Name +
                        " nevű állomány létezik ezen a gépen. A felülírás biztonsági okokból nem lehetséges. Javasoljuk, hogy a helyreállítást csak üresen létrehozott környezetben végezze.");

                    //Figyelmeztetések engedélyezése.
                    if (checkBoxWarningDisplay)
                    {
                        // No sets cancelFlag, so the subfolders are not copied either.
                        if (MessageBox.Show("A(z) " + file.Name +
                                            " nevű állomány létezik ezen a gépen. A felülírás biztonsági okokból nem lehetséges. Javasoljuk, hogy a helyreállítást csak üresen létrehozott környezetben végezze." +
                                            "\n\n" + "Ha szeretné folytatni a következő állományra ugorva, akkor nyomjon Igen-t, ha leállítja a folyamatot akkor Nem-et.", "Hiba", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No) { cancelFlag = true; break; }
                    }

                   
                }

            }



            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {

                    if (cancelFlag)
                    {
                        break;
                    }

                    string temppath = Path.Combine(destDirName, subdir.Name);

                    // Each subfolder is copied by a recursive call with the same settings and
                    // writer, into a folder of the same name under the destination.
                    directoryCopy(subdir.FullName, temppath, copySubDirs, checkBoxWarningDisplay, tw);
                }
            }



        }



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
