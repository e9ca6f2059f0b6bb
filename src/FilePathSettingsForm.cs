/*
 * Shows a fixed-size dialog that lists the install folders of five programs and lets the user
 * change them. On apply it stores the folders and, in restore mode, copies each program's
 * company-list XML back from a backup. The constructor fills the five read-only text boxes from
 * the caller's path array and enables rows by mode: every row for backup, and for restore only
 * rows whose XML exists under the backup's mentesdotnet\cegek folder. Browse buttons change a row
 * through a folder dialog. The apply handler writes the paths into the shared array and the
 * settings, raises OnApplyHandler, restores the enabled rows one by one while logging each result
 * to tw, and then closes the form.
 */
namespace mentesdotnet {

using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

public class FilePathSettingsForm : System.Windows.Forms.Form
{
  /// <summary>
  /// Raised once per apply click through UpdateStatus, before any restore copying starts, so
  /// subscribers see the new paths even if a later copy fails.
  /// </summary>
  public event  OnApplyUpdateHandler OnApplyHandler;
  public  delegate void OnApplyUpdateHandler(object sender, ApplyEventArgs e);
  /// <summary>
  /// Only the exact, case-sensitive values "backup" and "restore" change behaviour; with any other
  /// value every row stays disabled and apply does not close the form.
  /// </summary>
  string mode;
  /// <summary>
  /// Root folder of the backup; restore looks for the XML files in path + "\mentesdotnet\cegek".
  /// </summary>
  string path;
  /// <summary>
  /// Holds the caller's own array reference, not a copy, so the writes in the apply handler are
  /// visible to the caller. Index 0 is Kontir, 1 HP, 2 Ber, 3 Kalmar and 4 Naplo, so the array
  /// needs at least five elements.
  /// </summary>
  public string[] file_paths;
  /// <summary>
  /// Log writer that gets one timestamped line per restored program, success or failure.
  /// </summary>
  TextWriter tw;
  
  public FilePathSettingsForm(string modeProperty, string commonPath, string[] filePaths, TextWriter twr)
  {
  	mode = modeProperty;
  	path = commonPath;
  	file_paths = filePaths;
  	tw = twr;

    // Must run before the text boxes are touched, because it creates them and starts every row
    // disabled.
    InitializeComponent();

    // Defaults
    textBoxKontir.Text = file_paths[0];
    textBoxHP.Text = file_paths[1];
    textBoxBer.Text = file_paths[2];
    textBoxKalmar.Text = file_paths[3];
    textBoxNaplo.Text = file_paths[4];
	
    // In backup mode every row can be edited, whatever already exists on disk.
    if (mode == "backup")
    {
        textBoxKontir.Enabled = true;
        buttonBrowserKontir.Enabled = true;
        
        textBoxHP.Enabled = true;
        buttonBrowserHP.Enabled = true;
        
        textBoxBer.Enabled = true;
        buttonBrowserBer.Enabled = true;
        
        textBoxKalmar.Enabled = true;
        buttonBrowserKalmar.Enabled = true;
        
        textBoxNaplo.Enabled = true;
        buttonBrowserNaplo.Enabled = true;
    }
    if (mode == "restore")
    {
    	// A row is enabled only if its exact file name appears among the backup's XML files. For
    	// example, a folder holding only hpdotnetcegek.xml and berdotnetcegek.xml enables just the
    	// HP and Ber rows. Apply then restores only those two, since each restore step checks
    	// Enabled.
    	foreach (string backFile in Directory.GetFiles(path + "\\mentesdotnet\\cegek", "*.xml"))
        {
            string file = Path.GetFileName(backFile);
            
            if (file == "kontirdotnetcegek.xml")
            {
                textBoxKontir.Enabled = true;
                buttonBrowserKontir.Enabled = true;
            }
            if (file == "hpdotnetcegek.xml")
            {
                textBoxHP.Enabled = true;
                buttonBrowserHP.Enabled = true;
            }
            if (file == "berdotnetcegek.xml")
            {
                textBoxBer.Enabled = true;
                buttonBrowserBer.Enabled = true;
            }
            if (file == "kalmardotnetcegek.xml")
            {
                textBoxKalmar.Enabled = true;
                buttonBrowserKalmar.Enabled = true;
            }
            if (file == "naplodotnetcegek.xml")
            {
                textBoxNaplo.Enabled = true;
                buttonBrowserNaplo.Enabled = true;
            }
    	}
    }
  }
  
  /*
   * Button open folder dialogs
   */
  
   void ButtonBrowserKontirClick(object sender, EventArgs e)
  {
    openFolderDialogKontir.Description = "Cél kiválasztása, ahol az pribelio Kontír.NET program található";
    // Presetting SelectedPath opens the dialog at the row's current folder; if the dialog is
    // cancelled the text box keeps its old value.
    openFolderDialogKontir.SelectedPath = textBoxKontir.Text;
    
    if (openFolderDialogKontir.ShowDialog() == DialogResult.OK)
      {
        // The trailing backslash matters because restore joins folder and file name by plain
        // concatenation. Picking C:\Prog gives "C:\Prog\", so appending "kontirdotnetcegek.xml"
        // forms a full path. The other four browse handlers follow the same pattern.
        textBoxKontir.Text = openFolderDialogKontir.SelectedPath + "\\";
      }
  }
  
   void ButtonBrowserHPClick(object sender, EventArgs e)
  {
    openFolderDialogHP.Description = "Cél kiválasztása, ahol az pribelio Házipénztár.NET program található";
    openFolderDialogHP.SelectedPath = textBoxHP.Text;
    
    if (openFolderDialogHP.ShowDialog() == DialogResult.OK)
      {
        textBoxHP.Text = openFolderDialogHP.SelectedPath + "\\";
      }
  }
  
   void ButtonBrowserBerClick(object sender, EventArgs e)
  {
    openFolderDialogBer.Description = "Cél kiválasztása, ahol az pribelio Bér.NET program található";
    openFolderDialogBer.SelectedPath = textBoxBer.Text;
    if (openFolderDialogBer.ShowDialog() == DialogResult.OK)
      {
        textBoxBer.Text = openFolderDialogBer.SelectedPath + "\\";
      }
  }
  
   void ButtonBrowserKalmarClick(object sender, EventArgs e)
  {
    openFolderDialogKalmar.Description = "Cél kiválasztása, ahol az pribelio Kalmár.NET program található";
    openFolderDialogKalmar.SelectedPath = textBoxKalmar.Text;
    
    if (openFolderDialogKalmar.ShowDialog() == DialogResult.OK)
      {
        textBoxKalmar.Text = openFolderDialogKalmar.SelectedPath + "\\";
      }
  }
  
   void ButtonBrowserNaploClick(object sender, EventArgs e)
  {
    openFolderDialogNaplo.Description = "Cél kiválasztása, ahol az pribelio Napló.NET program található";
    openFolderDialogNaplo.SelectedPath = textBoxNaplo.Text;
    
    if (openFolderDialogNaplo.ShowDialog() == DialogResult.OK)
      {
        textBoxNaplo.Text = openFolderDialogNaplo.SelectedPath + "\\";
      }
  }
  
  /*
   * Btn press methods
   */
   void ButtonFilePathSetCancelClick(object sender, EventArgs e)
  {
    // Closes without writing anything, so the array, the settings and the event are left
    // untouched.
    this.Close();
  }
  
  
   void ButtonFilePathSetApplyClick(object sender, EventArgs e)
  {
    // Each chained assignment sets both the settings value and the shared array element to the
    // text box value. Disabled rows are written too and keep the values they were given at
    // construction.
    file_paths[0] = Properties.Settings.Default.kontirPath = textBoxKontir.Text;
    file_paths[1] = Properties.Settings.Default.hpPath = textBoxHP.Text;
    file_paths[2] = Properties.Settings.Default.berPath = textBoxBer.Text;
    file_paths[3] = Properties.Settings.Default.kalmarPath = textBoxKalmar.Text;
    file_paths[4] = Properties.Settings.Default.naploPath = textBoxNaplo.Text;
    // Runs before the mode branch, so both backup and restore notify subscribers.
    UpdateStatus(file_paths);
    
    if (mode == "backup")
    {
      this.Close();
    }
    if (mode == "restore")
    {
      try
      {
        // Each program has its own try, so a failure in one is logged and the remaining programs
        // are still attempted.
        try
        {
          if (textBoxKontir.Enabled)
          {
            // When the list exists, it is kept as .old and the backup's list is copied over it.
            // Copying, unlike File.Replace, also works when the backup lies on another drive.
            if (File.Exists(textBoxKontir.Text + "kontirdotnetcegek.xml") == true)
            {
                File.Copy(textBoxKontir.Text + "kontirdotnetcegek.xml",
                          textBoxKontir.Text + "kontirdotnetcegek.xml.old", true);
                File.Copy(path + "\\mentesdotnet\\cegek\\kontirdotnetcegek.xml",
                          textBoxKontir.Text + "kontirdotnetcegek.xml", true);
            }
            else
            {
              // There is no existing list to keep here, and the target folder may not exist yet.
              // It is created first, and the copy runs without overwrite because the target file
              // was just found missing.
              if (Directory.Exists(textBoxKontir.Text) == false)
              {
                Directory.CreateDirectory(textBoxKontir.Text);
              }
              File.Copy(path + "\\mentesdotnet\\cegek\\kontirdotnetcegek.xml",
                        textBoxKontir.Text + "kontirdotnetcegek.xml");
            }
            
            // Success lines are written as a timestamp, three spaces, then the message; the
            // timestamp uses a sortable ISO-like format.
            tw.WriteLine(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")
                         + "   Információ: Az pribelio Kontír.NET program Cégekkel kapcsolatos paraméterei sikeresen beállításra kerültek.");
          }
        }
        catch (Exception ex)
        {
          // Error lines add two newlines and the exception message after the fixed text; execution
          // then moves on to the HP step.
          tw.WriteLine(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")
                       + "   Hiba: Az pribelio Kontír.NET program Cégekkel kapcsolatos paramétereinek beállítása sikertelen:\n\n" + ex.Message);
        }
        
        try
        {
          // Same steps as the Kontir block, applied to hpdotnetcegek.xml in the HP folder.
          if (textBoxHP.Enabled)
          {
            if (File.Exists(textBoxHP.Text + "hpdotnetcegek.xml") == true)
            {
                File.Copy(textBoxHP.Text + "hpdotnetcegek.xml",
                          textBoxHP.Text + "hpdotnetcegek.xml.old", true);
                File.Copy(path + "\\mentesdotnet\\cegek\\hpdotnetcegek.xml",
                          textBoxHP.Text + "hpdotnetcegek.xml", true);
            }
            else
            {
              if (Directory.Exists(textBoxHP.Text) == false)
              {
                Directory.CreateDirectory(textBoxHP.Text);
              }
              File.Copy(path + "\\mentesdotnet\\cegek\\hpdotnetcegek.xml",
                        textBoxHP.Text + "hpdotnetcegek.xml");
            }
            
            tw.WriteLine(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")
                         + "   Információ: Az pribelio Házipénztár.NET program Cégekkel kapcsolatos paraméterei sikeresen beállításra kerültek.");
          }
        }
        catch(Exception ex)
        {
        	tw.WriteLine(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")
                       + "   Hiba: Az pribelio Házipénztár.NET program Cégekkel kapcsolatos paramétereinek beállítása sikertelen:\n\n" + ex.Message);
        }
        
        try
        {
          // Same steps applied to berdotnetcegek.xml in the Ber folder.
          if (textBoxBer.Enabled)
          {
            if (File.Exists(textBoxBer.Text + "berdotnetcegek.xml") == true)
            {
                File.Copy(textBoxBer.Text + "berdotnetcegek.xml",
                          textBoxBer.Text + "berdotnetcegek.xml.old", true);
                File.Copy(path + "\\mentesdotnet\\cegek\\berdotnetcegek.xml",
                          textBoxBer.Text + "berdotnetcegek.xml", true);
            }
            else
            {
              if (Directory.Exists(textBoxBer.Text) == false)
              {
                Directory.CreateDirectory(textBoxBer.Text);
              }
              File.Copy(path + "\\mentesdotnet\\cegek\\berdotnetcegek.xml",
                        textBoxBer.Text + "berdotnetcegek.xml");
            }
            
            tw.WriteLine(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")
                         + "   Információ: Az pribelio Bér.NET program Cégekkel kapcsolatos paraméterei sikeresen beállításra kerültek.");
          }
        }
        catch (Exception ex)
        {
        	tw.WriteLine(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")
                       + "   Hiba: Az pribelio Bér.NET program Cégekkel kapcsolatos paramétereinek beállítása sikertelen:\n\n" + ex.Message);
        }
        
        try
        {
          // Same steps applied to kalmardotnetcegek.xml in the Kalmar folder.
          if (textBoxKalmar.Enabled)
          {
            if (File.Exists(textBoxKalmar.Text + "kalmardotnetcegek.xml") == true)
            {
                File.Copy(textBoxKalmar.Text + "kalmardotnetcegek.xml",
                          textBoxKalmar.Text + "kalmardotnetcegek.xml.old", true);
                File.Copy(path + "\\mentesdotnet\\cegek\\kalmardotnetcegek.xml",
                          textBoxKalmar.Text + "kalmardotnetcegek.xml", true);
            }
            else
            {
              if (Directory.Exists(textBoxKalmar.Text) == false)
              {
                Directory.CreateDirectory(textBoxKalmar.Text);
              }
              File.Copy(path + "\\mentesdotnet\\cegek\\kalmardotnetcegek.xml",
                        textBoxKalmar.Text + "kalmardotnetcegek.xml");
            }
            
            tw.WriteLine(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")
                         + "   Információ: Az pribelio Kalmár.NET program Cégekkel kapcsolatos paraméterei sikeresen beállításra kerültek.");
          }
        }
        catch (Exception ex)
        {
        	 tw.WriteLine(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")
                       + "   Hiba: Az pribelio Kalmár.NET program Cégekkel kapcsolatos paramétereinek beállítása sikertelen:\n\n" + ex.Message);
        }
        
        try
        {
          // Same steps applied to naplodotnetcegek.xml in the Naplo folder.
          if (textBoxNaplo.Enabled)
          {
            if (File.Exists(textBoxNaplo.Text + "naplodotnetcegek.xml") == true)
            {
                File.Copy(textBoxNaplo.Text + "naplodotnetcegek.xml",
                          textBoxNaplo.Text + "naplodotnetcegek.xml.old", true);
                File.Copy(path + "\\mentesdotnet\\cegek\\naplodotnetcegek.xml",
                          textBoxNaplo.Text + "naplodotnetcegek.xml", true);
            }
            else
            {
              if (Directory.Exists(textBoxNaplo.Text) == false)
              {
                Directory.CreateDirectory(textBoxNaplo.Text);
              }
              File.Copy(path + "\\mentesdotnet\\cegek\\naplodotnetcegek.xml",
                        textBoxNaplo.Text + "naplodotnetcegek.xml");
            }
            
            tw.WriteLine(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")
                         + "   Információ: Az pribelio Napló.NET program Cégekkel kapcsolatos paraméterei sikeresen beállításra kerültek.");
          }
        }
        catch(Exception ex)
        {
        	 tw.WriteLine(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")
                       + "   Hiba: Az pribelio Napló.NET program Cégekkel kapcsolatos paramétereinek beállítása sikertelen:\n\n" + ex.Message);
        }
      }
      catch (Exception ex)
      {
      	 // Reached only by an exception that escapes the per-program handlers, such as one thrown
      	 // by tw.WriteLine inside a catch block.
      	 MessageBox.Show(ex.Message, "Hiba", MessageBoxButtons.OK, MessageBoxIcon.Stop);
      }
      finally
      {
      	// The finally block closes the form in restore mode whether the copies succeeded, failed,
      	// or were skipped.
      	this.Close();
      }
  	}
  }
  
  /// <summary>
  /// Wraps the given array, the same instance as file_paths, in ApplyEventArgs and passes it to
  /// every subscriber. With no subscriber it does nothing.
  /// </summary>
  void UpdateStatus(string[] paths)
  {
    if (OnApplyHandler != null)
    {
      ApplyEventArgs e = new ApplyEventArgs(paths);
      OnApplyHandler(this, e);
    }
  }
  
  /*
   * Generated code
   */
  
  
  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    // Disposes the container's components only when called with disposing true, before the base
    // Form cleanup.
    if (disposing)
    {
      if (components != null)
      {
        components.Dispose();
      }
    }
    base.Dispose(disposing);
  }
  
  /// <summary>
  /// Builds and positions every control. All five text boxes start disabled and read-only, so paths
  /// can change only through the browse buttons, and all five browse buttons start disabled until
  /// the constructor enables them by mode.
  /// </summary>
  private void InitializeComponent()
  {
    this.label1 = new System.Windows.Forms.Label();
    this.label2 = new System.Windows.Forms.Label();
    this.label3 = new System.Windows.Forms.Label();
    this.label4 = new System.Windows.Forms.Label();
    this.label5 = new System.Windows.Forms.Label();
    this.openFolderDialogKontir = new System.Windows.Forms.FolderBrowserDialog();
    this.openFolderDialogHP = new System.Windows.Forms.FolderBrowserDialog();
    this.openFolderDialogBer = new System.Windows.Forms.FolderBrowserDialog();
    this.openFolderDialogKalmar = new System.Windows.Forms.FolderBrowserDialog();
    this.openFolderDialogNaplo = new System.Windows.Forms.FolderBrowserDialog();
    this.textBoxKontir = new System.Windows.Forms.TextBox();
    this.textBoxHP = new System.Windows.Forms.TextBox();
    this.textBoxBer = new System.Windows.Forms.TextBox();
    this.textBoxKalmar = new System.Windows.Forms.TextBox();
    this.textBoxNaplo = new System.Windows.Forms.TextBox();
    this.buttonBrowserKontir = new System.Windows.Forms.Button();
    this.buttonBrowserHP = new System.Windows.Forms.Button();
    this.buttonBrowserBer = new System.Windows.Forms.Button();
    this.buttonBrowserKalmar = new System.Windows.Forms.Button();
    this.buttonBrowserNaplo = new System.Windows.Forms.Button();
    this.buttonFilePathSetApply = new System.Windows.Forms.Button();
    this.buttonFilePathSetCancel = new System.Windows.Forms.Button();
    this.label6 = new System.Windows.Forms.Label();
    this.SuspendLayout();
    // 
    // label1
    // 
    this.label1.Location = new System.Drawing.Point(12, 34);
    this.label1.Name = "label1";
    this.label1.Size = new System.Drawing.Size(182, 23);
    this.label1.TabIndex = 0;
    this.label1.Text = "pribelio Kontír.NET";
    this.label1.TextAlign = ContentAlignment.MiddleRight;
    // 
    // label2
    // 
    this.label2.Location = new System.Drawing.Point(12, 54);
    this.label2.Name = "label2";
    this.label2.Size = new System.Drawing.Size(182, 40);
    this.label2.TabIndex = 1;
    this.label2.Text = "pribelio Házipénztár.NET\r\n(ha nincs integrálva a Kontír.NET-el)";
    this.label2.TextAlign = ContentAlignment.MiddleRight;
    // 
    // label3
    // 
    this.label3.Location = new System.Drawing.Point(12, 105);
    this.label3.Name = "label3";
    this.label3.Size = new System.Drawing.Size(182, 23);
    this.label3.TabIndex = 2;
    this.label3.Text = "pribelio Bér.NET";
    this.label3.TextAlign = ContentAlignment.MiddleRight;
    // 
    // label4
    // 
    this.label4.Location = new System.Drawing.Point(12, 132);
    this.label4.Name = "label4";
    this.label4.Size = new System.Drawing.Size(182, 23);
    this.label4.TabIndex = 3;
    this.label4.Text = "pribelio Kalmár.NET";
    this.label4.TextAlign = ContentAlignment.MiddleRight;
    // 
    // label5
    // 
    this.label5.Location = new System.Drawing.Point(12, 159);
    this.label5.Name = "label5";
    this.label5.Size = new System.Drawing.Size(182, 23);
    this.label5.TabIndex = 4;
    this.label5.Text = "pribelio Napló.NET";
    this.label5.TextAlign = ContentAlignment.MiddleRight;
    // 
    // textBoxKontir
    // 
    this.textBoxKontir.BackColor = System.Drawing.SystemColors.Window;
    this.textBoxKontir.Enabled = false;
    this.textBoxKontir.Location = new System.Drawing.Point(200, 39);
    this.textBoxKontir.Name = "textBoxKontir";
    this.textBoxKontir.ReadOnly = true;
    this.textBoxKontir.Size = new System.Drawing.Size(346, 20);
    this.textBoxKontir.TabIndex = 5;
    // 
    // textBoxHP
    // 
    this.textBoxHP.BackColor = System.Drawing.SystemColors.Window;
    this.textBoxHP.Enabled = false;
    this.textBoxHP.Location = new System.Drawing.Point(200, 66);
    this.textBoxHP.Name = "textBoxHP";
    this.textBoxHP.ReadOnly = true;
    this.textBoxHP.Size = new System.Drawing.Size(346, 20);
    this.textBoxHP.TabIndex = 6;
    // 
    // textBoxBer
    // 
    this.textBoxBer.BackColor = System.Drawing.SystemColors.Window;
    this.textBoxBer.Enabled = false;
    this.textBoxBer.Location = new System.Drawing.Point(200, 110);
    this.textBoxBer.Name = "textBoxBer";
    this.textBoxBer.ReadOnly = true;
    this.textBoxBer.Size = new System.Drawing.Size(346, 20);
    this.textBoxBer.TabIndex = 7;
    // 
    // textBoxKalmar
    // 
    this.textBoxKalmar.BackColor = System.Drawing.SystemColors.Window;
    this.textBoxKalmar.Enabled = false;
    this.textBoxKalmar.Location = new System.Drawing.Point(200, 137);
    this.textBoxKalmar.Name = "textBoxKalmar";
    this.textBoxKalmar.ReadOnly = true;
    this.textBoxKalmar.Size = new System.Drawing.Size(346, 20);
    this.textBoxKalmar.TabIndex = 8;
    // 
    // textBoxNaplo
    // 
    this.textBoxNaplo.BackColor = System.Drawing.SystemColors.Window;
    this.textBoxNaplo.Enabled = false;
    this.textBoxNaplo.Location = new System.Drawing.Point(200, 164);
    this.textBoxNaplo.Name = "textBoxNaplo";
    this.textBoxNaplo.ReadOnly = true;
    this.textBoxNaplo.Size = new System.Drawing.Size(346, 20);
    this.textBoxNaplo.TabIndex = 9;
    // 
    // buttonBrowserKontir
    // 
    this.buttonBrowserKontir.Enabled = false;
    this.buttonBrowserKontir.Location = new System.Drawing.Point(552, 37);
    this.buttonBrowserKontir.Name = "buttonBrowserKontir";
    this.buttonBrowserKontir.Size = new System.Drawing.Size(24, 23);
    this.buttonBrowserKontir.TabIndex = 10;
    this.buttonBrowserKontir.Text = "..";
    this.buttonBrowserKontir.UseVisualStyleBackColor = true;
    this.buttonBrowserKontir.Click += new System.EventHandler(this.ButtonBrowserKontirClick);
    // 
    // buttonBrowserHP
    // 
    this.buttonBrowserHP.Enabled = false;
    this.buttonBrowserHP.Location = new System.Drawing.Point(552, 64);
    this.buttonBrowserHP.Name = "buttonBrowserHP";
    this.buttonBrowserHP.Size = new System.Drawing.Size(24, 23);
    this.buttonBrowserHP.TabIndex = 11;
    this.buttonBrowserHP.Text = "..";
    this.buttonBrowserHP.UseVisualStyleBackColor = true;
    this.buttonBrowserHP.Click += new System.EventHandler(this.ButtonBrowserHPClick);
    // 
    // buttonBrowserBer
    // 
    this.buttonBrowserBer.Enabled = false;
    this.buttonBrowserBer.Location = new System.Drawing.Point(552, 108);
    this.buttonBrowserBer.Name = "buttonBrowserBer";
    this.buttonBrowserBer.Size = new System.Drawing.Size(24, 23);
    this.buttonBrowserBer.TabIndex = 12;
    this.buttonBrowserBer.Text = "..";
    this.buttonBrowserBer.UseVisualStyleBackColor = true;
    this.buttonBrowserBer.Click += new System.EventHandler(this.ButtonBrowserBerClick);
    // 
    // buttonBrowserKalmar
    // 
    this.buttonBrowserKalmar.Enabled = false;
    this.buttonBrowserKalmar.Location = new System.Drawing.Point(552, 135);
    this.buttonBrowserKalmar.Name = "buttonBrowserKalmar";
    this.buttonBrowserKalmar.Size = new System.Drawing.Size(24, 23);
    this.buttonBrowserKalmar.TabIndex = 13;
    this.buttonBrowserKalmar.Text = "..";
    this.buttonBrowserKalmar.UseVisualStyleBackColor = true;
    this.buttonBrowserKalmar.Click += new System.EventHandler(this.ButtonBrowserKalmarClick);
    // 
    // buttonBrowserNaplo
    // 
    this.buttonBrowserNaplo.Enabled = false;
    this.buttonBrowserNaplo.Location = new System.Drawing.Point(552, 162);
    this.buttonBrowserNaplo.Name = "buttonBrowserNaplo";
    this.buttonBrowserNaplo.Size = new System.Drawing.Size(24, 23);
    this.buttonBrowserNaplo.TabIndex = 14;
    this.buttonBrowserNaplo.Text = "..";
    this.buttonBrowserNaplo.UseVisualStyleBackColor = true;
    this.buttonBrowserNaplo.Click += new System.EventHandler(this.ButtonBrowserNaploClick);
    // 
    // buttonFilePathSetApply
    // 
    this.buttonFilePathSetApply.Location = new System.Drawing.Point(490, 196);
    this.buttonFilePathSetApply.MaximumSize = new System.Drawing.Size(86, 23);
    this.buttonFilePathSetApply.MinimumSize = new System.Drawing.Size(86, 23);
    this.buttonFilePathSetApply.Name = "buttonFilePathSetApply";
    this.buttonFilePathSetApply.Size = new System.Drawing.Size(86, 23);
    this.buttonFilePathSetApply.TabIndex = 15;
    this.buttonFilePathSetApply.Text = "Tárol";
    this.buttonFilePathSetApply.UseVisualStyleBackColor = true;
    this.buttonFilePathSetApply.Click += new System.EventHandler(this.ButtonFilePathSetApplyClick);
    // 
    // buttonFilePathSetCancel
    // 
    this.buttonFilePathSetCancel.Location = new System.Drawing.Point(398, 196);
    this.buttonFilePathSetCancel.MaximumSize = new System.Drawing.Size(86, 23);
    this.buttonFilePathSetCancel.MinimumSize = new System.Drawing.Size(86, 23);
    this.buttonFilePathSetCancel.Name = "buttonFilePathSetCancel";
    this.buttonFilePathSetCancel.Size = new System.Drawing.Size(86, 23);
    this.buttonFilePathSetCancel.TabIndex = 16;
    this.buttonFilePathSetCancel.Text = "Mégse";
    this.buttonFilePathSetCancel.UseVisualStyleBackColor = true;
    this.buttonFilePathSetCancel.Click += new System.EventHandler(this.ButtonFilePathSetCancelClick);
    // 
    // label6
    // 
    this.label6.Location = new System.Drawing.Point(10, 9);
    this.label6.Name = "label6";
    this.label6.Size = new System.Drawing.Size(566, 29);
    this.label6.TabIndex = 17;
    this.label6.Text = "Módosítsa az pribelio .NET típusú programok telepítési útvonalát, ha eltér az alapértelmezett útvonaltól.";
    // 
    // FilePathSettingsForm
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(588, 229);
    this.ControlBox = false;
    this.Controls.Add(this.label6);
    this.Controls.Add(this.buttonFilePathSetApply);
    this.Controls.Add(this.buttonFilePathSetCancel);
    this.Controls.Add(this.buttonBrowserNaplo);
    this.Controls.Add(this.buttonBrowserKalmar);
    this.Controls.Add(this.buttonBrowserBer);
    this.Controls.Add(this.buttonBrowserHP);
    this.Controls.Add(this.buttonBrowserKontir);
    this.Controls.Add(this.textBoxNaplo);
    this.Controls.Add(this.textBoxKalmar);
    this.Controls.Add(this.textBoxBer);
    this.Controls.Add(this.textBoxHP);
    this.Controls.Add(this.textBoxKontir);
    this.Controls.Add(this.label5);
    this.Controls.Add(this.label4);
    this.Controls.Add(this.label3);
    this.Controls.Add(this.label2);
    this.Controls.Add(this.label1);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
    this.MaximumSize = new System.Drawing.Size(604, 268);
    this.MinimumSize = new System.Drawing.Size(604, 268);
    this.Name = "FilePathSettingsForm";
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
    this.Text = "Az pribelio .NET programok telepítési útvonala";
    this.ResumeLayout(false);
    this.PerformLayout();
  }
  
 
    /*
     * Properties and Fields
     */
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Control fields assigned in InitializeComponent; the text boxes, browse buttons and folder
    /// dialogs form five parallel rows, one per program.
    /// </summary>
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Button buttonFilePathSetApply;
    private System.Windows.Forms.Button buttonFilePathSetCancel;
    private System.Windows.Forms.Button buttonBrowserNaplo;
    private System.Windows.Forms.Button buttonBrowserKalmar;
    private System.Windows.Forms.Button buttonBrowserBer;
    private System.Windows.Forms.Button buttonBrowserHP;
    private System.Windows.Forms.Button buttonBrowserKontir;
    private System.Windows.Forms.TextBox textBoxNaplo;
    private System.Windows.Forms.TextBox textBoxKalmar;
    private System.Windows.Forms.TextBox textBoxBer;
    private System.Windows.Forms.TextBox textBoxHP;
    private System.Windows.Forms.TextBox textBoxKontir;
    private System.Windows.Forms.FolderBrowserDialog openFolderDialogNaplo;
    private System.Windows.Forms.FolderBrowserDialog openFolderDialogKalmar;
    private System.Windows.Forms.FolderBrowserDialog openFolderDialogBer;
    private System.Windows.Forms.FolderBrowserDialog openFolderDialogHP;
    private System.Windows.Forms.FolderBrowserDialog openFolderDialogKontir;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    
  
}
}
