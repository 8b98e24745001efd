/*
 * Installs, updates or copies a web application into IIS from a dialog, with all settings read
 * from the static AppManager. The button handler checks the source folder and, for Update and
 * Copy, finds the installed folder through the IIS metabase (IIS below 7) or ServerManager, asking
 * the user when that fails. A BackgroundWorker then runs StartUpdate, StartInstall or StartCopy by
 * mode. These park preserved items in TempStorage subfolders, copy the package over the installed
 * folder, put the items back, grant Modify rights, register COM libraries and run batch files.
 * Failures collect in the public flags, which the completion handler reads, reports and resets.
 */
using System;
using System.IO;
using System.Management;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Diagnostics;
using System.DirectoryServices;
using System.Security.AccessControl;
using Conversion;


namespace WebUpdater
{
    public partial class Updater : Form
    {
        /// <summary>
        /// Set when a step aborted the run. StartUpdate and StartCopy set it in their catch blocks,
        /// and StartInstall sets it when the IIS application could not be created. The completion
        /// handler then keeps the form open and shows no success message, because the error was
        /// already shown.
        /// </summary>
        public bool ProcessFailed = false;
        /// <summary>
        /// Set by steps whose failures do not stop the run. Their text collects in
        /// SuccessWithErrorMsg and is appended to the success message.
        /// </summary>
        public bool SuccessWithError = false;
        /// <summary>
        /// True only after CreateIIS5Application or CreateIIS7Application has removed an existing
        /// application on the user's confirmation and saved its non-replaceable items. StartInstall
        /// then restores those items after copying.
        /// </summary>
        public bool AlreadyInstalled = false;
        /// <summary>
        /// Set true only when RestoreNonReplacableFiles finishes without an exception. Together
        /// with RestoringNRFiles it decides whether the completion handler deletes TempStorage or
        /// keeps it under a new name.
        /// </summary>
        public bool RestoreNRFilesSuccessful = false;
        /// <summary>
        /// Set by MoveNonReplacableFiles before it touches anything, so the completion handler
        /// knows saved items may sit in TempStorage. ClearProcess does not reset it, so it stays
        /// true for later runs of the same form.
        /// </summary>
        public bool RestoringNRFiles = false;
        /// <summary>
        /// Messages are concatenated. Most steps add the exception and inner exception messages
        /// with a newline, while CopyNewFiles appends only the message with no separator.
        /// </summary>
        public string SuccessWithErrorMsg = "";

        /// <summary>
        /// The designer texts are replaced here with the values from AppManager, so
        /// InitializeComponent must run first.
        /// </summary>
        public Updater()
        {
            InitializeComponent();
            this.Text = AppManager.InstallerName;
            lblAppName.Text = AppManager.ApplicationName;
            lblVer.Text = "Version " + AppManager.Version;
        }

        /// <summary>
        /// Runs before the form is shown. It labels the action button by mode, shows the release
        /// notes link only when that file exists next to the executable, and stops the program when
        /// the IIS version is unknown.
        /// </summary>
        private void Updater_Load(object sender, EventArgs e)
        {
            if (AppManager.Mode == AppManager.SetupMode.Update || AppManager.Mode == AppManager.SetupMode.Copy)
            {
                // Update and Copy both work on an existing installation, so they share this
                // caption.
                btnSubmit.Text = "Update";
            }
            else if (AppManager.Mode == AppManager.SetupMode.Install)
            {
                btnSubmit.Text = "Install";
            }

            if (File.Exists(Application.StartupPath + "\\" + AppManager.ReleaseNotes))
            {
                lbnRelease.Visible = true;
            }

            // Every IIS branch below chooses between the metabase path and ServerManager with
            // IISVersion < 7. A zero or negative value is therefore rejected here rather than
            // quietly taking the metabase path.
            if (AppManager.IISVersion <= 0)
            {
                Common.ShowError("Cannot determine IIS version.");
                Application.Exit();
            }
        }

        /// <summary>
        /// Everything up to RunWorkerAsync runs on the UI thread, including the IIS lookups and the
        /// folder dialog. Only the file and IIS work itself runs on the worker.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // The source folder is checked here as given, while CopyNewFiles and
            // UpdateFoldersWithWritePermission read it under Application.StartupPath.
            if (!Directory.Exists(AppManager.SourceDirectory))
            {
                Common.ShowError("Cannot find source directory : " + AppManager.SourceDirectory);
                return;
            }
            // The busy state is set before the lookups, and every early return after this point
            // goes through ClearProcess to undo it.
            this.Cursor = Cursors.WaitCursor;
            progImg.Visible = true;
            btnSubmit.Enabled = false;
            // Refresh paints the progress image and disabled button now, because the lookups that
            // follow block the UI thread.
            this.Refresh();
            // Install finds and creates its folder inside CreateIIS5Application or
            // CreateIIS7Application. The lookup and checks below therefore apply only to the modes
            // that need an existing installation.
            if (AppManager.Mode==AppManager.SetupMode.Update ||AppManager.Mode==AppManager.SetupMode.Copy)
            {
                if (AppManager.IISVersion < 7)
                {
                    SetInstalledFolderIIS5();
                }
                else
                {
                    SetInstalledFolderIIS7();
                }

                // This branch is also reached when the lookup left InstalledFolder empty or
                // cleared it, since ValidInstallation then fails on Directory.Exists.
                if (!ValidInstallation())
                {
                    // Cleared so that a cancelled dialog or a rejected folder leaves no stale path
                    // in the shared settings.
                    AppManager.InstalledFolder = "";
                    FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
                    folderBrowserDialog1.ShowNewFolderButton = false;
                    Common.ShowAlert("Cannot locate " + AppManager.ApplicationName + " Folder.Please Choose the location where it is installed");
                    if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                    {
                        AppManager.InstalledFolder = folderBrowserDialog1.SelectedPath;
                        // DirectoryName follows the chosen folder's last segment. Picking
                        // C:\inetpub\wwwroot\Shop makes it "Shop", which the backup folder name
                        // and the launch address then use.
                        AppManager.DirectoryName = new DirectoryInfo(folderBrowserDialog1.SelectedPath).Name;
                        if(!ValidInstallation())
                        {
                            AppManager.InstalledFolder = "";
                            Common.ShowError("This folder is not a valid " + AppManager.ApplicationName + " directory.");
                            ClearProcess();
                            return;
                        }
                    }
                    else
                    {
                        ClearProcess();
                        return;
                    }   

                }
                // data.config is copied out before any item is moved or overwritten.
                MakeCriticalFilesBackup();
            }

        // The argument is the token that DoWork checks and passes back as the result, and the
        // completion handler checks it again.
        backgroundWorker1.RunWorkerAsync("StartInstallation");
        }

        /// <summary>
        /// Runs on the worker thread for Update mode and needs AppManager.InstalledFolder as set by
        /// the button handler. Order matters here: preserved items leave the installed folder
        /// before the package is copied in, and they return afterwards.
        /// </summary>
        public void StartUpdate()
        {
            // This first pass grants rights on the existing installation before anything is moved.
            // The second pass after CopyNewFiles covers items the package created.
            SetPermissionsForFiles();
            try
            {
                // An exception here or in any later step jumps to the catch, which still tries to
                // put saved items back.
                MoveNonReplacableFiles();
                if (AppManager.FilePermissionsUpdateMode == AppManager.UpdatePermissionMode.Move)
                {
                    // MoveFilesWithWritePermission fills the permissions folder.
                    // UpdateFoldersWithWritePermission then refreshes it and
                    // RestoreFilesWithWritePermission moves it back, so all three follow the same
                    // mode check.
                    MoveFilesWithWritePermission();
                }

                if (AppManager.FilePermissionsUpdateMode == AppManager.UpdatePermissionMode.Move)
                {
                    // Brings the package's contents into the saved folders. Once moved back, these
                    // folders hold the new files plus anything only the installed copy had.
                    UpdateFoldersWithWritePermission();
                }
                
                // Writes the whole package into InstalledFolder. Failures on single items are
                // recorded and do not throw.
                CopyNewFiles();
                SetPermissionsForFiles();
                // Runs after the copy. A saved file is put back only where the copy left no file
                // at that path.
                RestoreNonReplacableFiles();
                if (AppManager.FilePermissionsUpdateMode == AppManager.UpdatePermissionMode.Move)
                {
                    // Replaces whatever the copy put at each saved path with the saved item.
                    RestoreFilesWithWritePermission();
                }
                // COM registration and scripts run last, against the finished folder.
                RegisterDll();
                ExecuteScripts();
            }
            catch (Exception ex)
            {
                // Kept files and saved write-permission items are put back even when a later step
                // threw, so they do not stay only in TempStorage.
                try
                {
                    RestoreNonReplacableFiles();
                }
                catch { }
                if (AppManager.FilePermissionsUpdateMode == AppManager.UpdatePermissionMode.Move)
                {
                    RestoreFilesWithWritePermission();
                }
                // With this set, the completion handler returns after ClearProcess without a
                // success message, leaving the form open for another attempt.
                ProcessFailed = true;
                Common.ShowError(ex);
            }
        }

        /// <summary>
        /// Builds the installed folder from the Path of the Root virtual directory on site 1 plus
        /// DirectoryName, and keeps it only if Root has a child named DirectoryName. Any exception
        /// is swallowed and leaves InstalledFolder as it was, for ValidInstallation to judge.
        /// </summary>
        private void SetInstalledFolderIIS5()
        {
            try
            {
                string server = "localhost";
                string svcName = "IIsWebVirtualDir";

                DirectoryEntry root = new DirectoryEntry("IIS://" + server + "/W3SVC/1");
                DirectoryEntry web = root.Children.Find("Root", svcName);
                // With Root at C:\Inetpub\wwwroot and DirectoryName "Shop", this gives
                // C:\Inetpub\wwwroot\Shop.
                AppManager.InstalledFolder = ValueConverter.Str(web.Properties["Path"].Value) + "\\" + AppManager.DirectoryName;
                if (!VirtualDirectoryExistsIIS5(web))
                {
                    // The folder is cleared so that ValidInstallation fails and the user is asked
                    // to choose it.
                    AppManager.InstalledFolder = "";
                }
            }
            catch { }
        }

        /// <summary>
        /// Searches the applications of the site named "Default Web Site" for paths ending with
        /// DirectoryName, ignoring case, and takes the physical path of the first virtual
        /// directory. Because this is a suffix test, DirectoryName "Shop" also matches "/MyShop". A
        /// missing site, no match or an exception leaves InstalledFolder unchanged.
        /// </summary>
        private void SetInstalledFolderIIS7()
        {
            Microsoft.Web.Administration.ServerManager iisManager = new Microsoft.Web.Administration.ServerManager();
            try
            {
                if (iisManager.Sites["Default Web Site"] != null)
                {
                    for (int i = 0; i < iisManager.Sites["Default Web Site"].Applications.Count; i++)
                    {
                        if (iisManager.Sites["Default Web Site"].Applications[i].Path.ToLower().EndsWith(AppManager.DirectoryName.ToLower()))
                        {
                            if (iisManager.Sites["Default Web Site"].Applications[i].VirtualDirectories.Count > 0)
                            {
                                AppManager.InstalledFolder = iisManager.Sites["Default Web Site"].Applications[i].VirtualDirectories[0].PhysicalPath;
                                // The match is then confirmed by an exact lookup of "/" +
                                // DirectoryName, and without one the folder is cleared. The search
                                // stops at the first match that has a virtual directory, whether
                                // or not it was confirmed.
                                if (!VirtualDirectoryExistsIIS7(iisManager))
                                {
                                    AppManager.InstalledFolder = "";
                                }
                                return;
                            }
                        }
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// Moves each FilesWithWritePermissions entry, taken relative to InstalledFolder, into a
        /// freshly emptied TempStorage\permissions. Each backslash in the path becomes "$", so
        /// App_Data\logs is saved as App_Data$logs. An entry with a dot is tried as a file and then
        /// as a folder; an entry without one is tried only as a folder. Missing items are skipped,
        /// and a failed move throws to StartUpdate.
        /// </summary>
        public void MoveFilesWithWritePermission()
        {
            string permFilesPath = AppManager.TempStorage + "\\permissions";

            if (Directory.Exists(permFilesPath))
            {
                // Emptied first so that leftovers from an earlier run are not moved back by
                // RestoreFilesWithWritePermission.
                Directory.Delete(permFilesPath, true);
            }
            Directory.CreateDirectory(permFilesPath);

            for (int i = 0; i < AppManager.FilesWithWritePermissions.Length; i++)
            {
                if (AppManager.FilesWithWritePermissions[i].Contains("."))
                {
                    if (File.Exists(AppManager.InstalledFolder + "\\" + AppManager.FilesWithWritePermissions[i]))
                    {
                        File.Move(AppManager.InstalledFolder + "\\" + AppManager.FilesWithWritePermissions[i], permFilesPath + "\\" + AppManager.FilesWithWritePermissions[i].Replace("\\", "$"));
                    }
                    else if (Directory.Exists(AppManager.InstalledFolder + "\\" + AppManager.FilesWithWritePermissions[i]))
                    {
                        Directory.Move(AppManager.InstalledFolder + "\\" + AppManager.FilesWithWritePermissions[i], permFilesPath + "\\" + AppManager.FilesWithWritePermissions[i].Replace("\\", "$"));
                    }
                }
                else
                {
                    //Folder
                    if (Directory.Exists(AppManager.InstalledFolder + "\\" + AppManager.FilesWithWritePermissions[i]))
                    {
                        Directory.Move(AppManager.InstalledFolder + "\\" + AppManager.FilesWithWritePermissions[i], permFilesPath + "\\" + AppManager.FilesWithWritePermissions[i].Replace("\\", "$"));
                    }
                }
            }

        }

        /// <summary>
        /// Reverses MoveFilesWithWritePermission. Each saved folder, then each saved file, has its
        /// "$" turned back into backslashes, replaces any item now at that path, and is moved back,
        /// with missing parent folders created. An exception stops at that item and leaves the rest
        /// in the permissions folder. Entry names must not contain "$" themselves, since it is
        /// decoded as a backslash.
        /// </summary>
        public void RestoreFilesWithWritePermission()
        {
            try
            {
                string permFilesPath = AppManager.TempStorage + "\\permissions";
                DirectoryInfo diPermFiles = new DirectoryInfo(permFilesPath);

                if (!diPermFiles.Exists)
                {
                    return;
                }

                foreach (DirectoryInfo dir in diPermFiles.GetDirectories())
                {
                    // For example, the saved folder App_Data$logs goes back to
                    // InstalledFolder\App_Data\logs.
                    string origFolderName = dir.Name.Replace("$", "\\");

                    if (Directory.Exists(AppManager.InstalledFolder + "\\" + origFolderName))
                    {
                        // The copy may have placed a folder here. It is deleted with all its
                        // contents because moving a directory onto an existing one throws.
                        Directory.Delete(AppManager.InstalledFolder + "\\" + origFolderName, true);

                    }
                    // Only a nested path needs its parent created. The split is at the last
                    // backslash, so App_Data\logs needs InstalledFolder\App_Data.
                    if (origFolderName.Contains("\\"))
                    {
                        if (!Directory.Exists(AppManager.InstalledFolder + "\\" + origFolderName.Substring(0, origFolderName.LastIndexOf("\\"))))
                        {
                            Directory.CreateDirectory(AppManager.InstalledFolder + "\\" + origFolderName.Substring(0, origFolderName.LastIndexOf("\\")));
                        }

                    }
                    dir.MoveTo(AppManager.InstalledFolder + "\\" + origFolderName);
                }
                foreach (FileInfo file in diPermFiles.GetFiles())
                {
                    string origFileName = file.Name.Replace("$", "\\");
                    if (File.Exists(AppManager.InstalledFolder + "\\" + origFileName))
                    {
                        // FileInfo.MoveTo throws when the target exists, so the file the copy
                        // wrote is removed first.
                        File.Delete(AppManager.InstalledFolder + "\\" + origFileName);

                    }
                    if (origFileName.Contains("\\"))
                    {
                        if (!Directory.Exists(AppManager.InstalledFolder + "\\" + origFileName.Substring(0, origFileName.LastIndexOf("\\"))))
                        {
                            Directory.CreateDirectory(AppManager.InstalledFolder + "\\" + origFileName.Substring(0, origFileName.LastIndexOf("\\")));
                        }
                    }
                    file.MoveTo(AppManager.InstalledFolder + "\\" + origFileName);
                }
            }
            catch (Exception ex)
            {
                // Failures here do not abort the update. They are collected and shown with the
                // success message, and TempStorage is kept so unrestored items remain.
                RestoreNRFilesSuccessful = false;
                SuccessWithError = true;
                SuccessWithErrorMsg += ex.Message + "\n" + (ex.InnerException != null ? ex.InnerException.Message : "");
            }


        }

        /// <summary>
        /// For each folder saved by MoveFilesWithWritePermission, looks up the same relative path
        /// in the package under Application.StartupPath. That package folder's subfolders and files
        /// are copied into the saved copy, overwriting files of the same name. Saved items with no
        /// package counterpart stay as they are. Nothing happens when either root folder is
        /// missing.
        /// </summary>
        public void UpdateFoldersWithWritePermission()
        {
            string permFilesPath = AppManager.TempStorage + "\\permissions";
            DirectoryInfo diPermFiles = new DirectoryInfo(permFilesPath);

            string sourcePath = Application.StartupPath + "\\" + AppManager.SourceDirectory;
            DirectoryInfo diSource = new DirectoryInfo(sourcePath);
            if (!diPermFiles.Exists || !diSource.Exists)
            {
                return;
            }
            foreach (DirectoryInfo dir in diPermFiles.GetDirectories())
            {
                // The saved name is decoded the same way as on restore, so App_Data$logs is looked
                // up as App_Data\logs in the package.
                if (Directory.Exists(sourcePath + "\\" + dir.Name.Replace("$", "\\")))
                {
                    DirectoryInfo diSourceSubDir = new DirectoryInfo(sourcePath + "\\" + dir.Name.Replace("$", "\\"));

                    foreach (DirectoryInfo sourceSubDir in diSourceSubDir.GetDirectories())
                    {
                        FileIO.CopyDirectory(sourceSubDir, new DirectoryInfo(dir.FullName + "\\" + sourceSubDir.Name));
                    }
                    foreach (FileInfo sourceFile in diSourceSubDir.GetFiles())
                    {
                        // Top-level files are overwritten in the saved copy, so the package
                        // version wins for those.
                        sourceFile.CopyTo(dir.FullName + "\\" + sourceFile.Name, true);
                    }
                }
            }



        }

        /// <summary>
        /// Uses the same layout as MoveFilesWithWritePermission, but for NonReplacableFiles under
        /// TempStorage\nonreplacable. The flag is set first, so even if a move throws part way, the
        /// completion handler treats TempStorage as holding saved items. Exceptions go to the
        /// caller: StartUpdate and StartCopy catch them, and the IIS setup methods return false.
        /// </summary>
        public void MoveNonReplacableFiles()
        {
            RestoringNRFiles = true;

            string nrTestDir = AppManager.TempStorage + "\\nonreplacable";
            if (Directory.Exists(nrTestDir))
            {
                // Emptied first so that items from an earlier run are not restored into this
                // installation.
                Directory.Delete(nrTestDir, true);
            }
            Directory.CreateDirectory(nrTestDir);

            for (int i = 0; i < AppManager.NonReplacableFiles.Length; i++)
            {
                if (AppManager.NonReplacableFiles[i].Contains("."))
                {
                    //File
                    if (File.Exists(AppManager.InstalledFolder + "\\" + AppManager.NonReplacableFiles[i]))
                    {
                        File.Move(AppManager.InstalledFolder + "\\" + AppManager.NonReplacableFiles[i], nrTestDir + "\\" + AppManager.NonReplacableFiles[i].Replace("\\", "$"));
                    }
                    else if (Directory.Exists(AppManager.InstalledFolder + "\\" + AppManager.NonReplacableFiles[i]))
                    {
                        Directory.Move(AppManager.InstalledFolder + "\\" + AppManager.NonReplacableFiles[i], nrTestDir + "\\" + AppManager.NonReplacableFiles[i].Replace("\\", "$"));
                    }
                }
                else
                {
                    //Folder
                    if (Directory.Exists(AppManager.InstalledFolder + "\\" + AppManager.NonReplacableFiles[i]))
                    {
                        Directory.Move(AppManager.InstalledFolder + "\\" + AppManager.NonReplacableFiles[i], nrTestDir + "\\" + AppManager.NonReplacableFiles[i].Replace("\\", "$"));
                    }
                }

            }

        }

        /// <summary>
        /// Puts the items saved by MoveNonReplacableFiles back. Folders go through
        /// FileIO.CopyDirectory with false passed, and files are moved back only where no file
        /// exists at the target. Files skipped this way stay in TempStorage until the completion
        /// handler deletes it. An exception ends the restore at that item and is recorded as a
        /// non-fatal error, leaving the success flag unset.
        /// </summary>
        public void RestoreNonReplacableFiles()
        {
            try
            {


                string nrTestDir = AppManager.TempStorage + "\\nonreplacable";
                DirectoryInfo diNRTestDir = new DirectoryInfo(nrTestDir);
                if (!diNRTestDir.Exists)
                {
                    // With no saved folder the success flag stays unset. The completion handler's
                    // choice then depends on RestoringNRFiles.
                    return;
                }
                //Restore all folders which are not replacable

                foreach (DirectoryInfo dir in diNRTestDir.GetDirectories())
                {
                    string nrFolderName = dir.Name.Replace("$", "\\");
                    // A nested entry such as Config$local needs InstalledFolder\Config before the
                    // copy.
                    if (nrFolderName.Contains("\\"))
                    {
                        if (!Directory.Exists(AppManager.InstalledFolder + "\\" + nrFolderName.Substring(0, nrFolderName.LastIndexOf("\\"))))
                        {
                            Directory.CreateDirectory(AppManager.InstalledFolder + "\\" + nrFolderName.Substring(0, nrFolderName.LastIndexOf("\\")));
                        }

                    }
                    FileIO.CopyDirectory(dir, new DirectoryInfo(AppManager.InstalledFolder + "\\" + nrFolderName), false);
                }
                //Restore all files which are not replacable
                foreach (FileInfo file in diNRTestDir.GetFiles())
                {
                    string nrFileName = file.Name.Replace("$", "\\");
                    // When the package already wrote a file at this path, that file is kept and
                    // the saved one stays in TempStorage.
                    if (!File.Exists(AppManager.InstalledFolder + "\\" + nrFileName))
                    {
                        if (nrFileName.Contains("\\"))
                        {
                            if (!Directory.Exists(AppManager.InstalledFolder + "\\" + nrFileName.Substring(0, nrFileName.LastIndexOf("\\"))))
                            {
                                Directory.CreateDirectory(AppManager.InstalledFolder + "\\" + nrFileName.Substring(0, nrFileName.LastIndexOf("\\")));
                            }
                        }
                        file.MoveTo(AppManager.InstalledFolder + "\\" + nrFileName);
                    }


                }
                RestoreNRFilesSuccessful = true;
            }
            catch (Exception ex)
            {
                SuccessWithError = true;
                SuccessWithErrorMsg += ex.Message + "\n" + (ex.InnerException != null ? ex.InnerException.Message : "");
            }
        }

        /// <summary>
        /// Install path on the worker thread. The IIS application and its folder are created first,
        /// and the package is copied in only on success. If the user reinstalled over an existing
        /// application, the items saved during that removal are restored after the copy. Rights are
        /// granted after the restore, so they also cover restored items.
        /// </summary>
        public void StartInstall()
        {
            if (AppManager.IISVersion < 7)
            {
                // CreateIIS5Application also covers IIS 6, where it adds an application pool as
                // well.
                ProcessFailed = !(CreateIIS5Application());
            }
            else
            {
                ProcessFailed = !(CreateIIS7Application());
            }
            if (!ProcessFailed)
            {
                try
                {
                    CopyNewFiles();
                    if (AlreadyInstalled)
                    {
                        RestoreNonReplacableFiles();
                    }
                    SetPermissionsForFiles();

                    RegisterDll();
                    ExecuteScripts();
                }
                catch (Exception ex)
                {
                    Common.ShowError(ex);
                }
            }
        }

        /// <summary>
        /// Creates the named pool under the metabase AppPools node unless one with that name
        /// already exists, compared ignoring case. An empty ApplicationPool means no pool. Each
        /// optional property is written only when the pool's schema has it, so a missing property
        /// is skipped instead of set.
        /// </summary>
        public void CreateIIS6ApplicationPool()
        {
            if (AppManager.ApplicationPool == "")
            {
                return;
            }
            DirectoryEntry root = new DirectoryEntry("IIS://localhost/W3SVC/AppPools");

            foreach (DirectoryEntry pool in root.Children)
            {

                if (pool.Name.ToLower() == AppManager.ApplicationPool.ToLower())
                {
                    // An existing pool keeps its current settings.
                    return;
                }
            }

            DirectoryEntry newPool = root.Children.Add(AppManager.ApplicationPool, "IIsApplicationPool");
            // The entry is committed right after creation and again once its properties are set.
            newPool.CommitChanges();
            if (newPool.Properties.Contains("AppPoolIdentityType"))
            {
                newPool.Properties["AppPoolIdentityType"].Value = "2"; // NetworkService
            }
            if (newPool.Properties.Contains("ManagedPipelineMode"))
            {
                newPool.Properties["ManagedPipelineMode"].Value = "0";
            }
            if (newPool.Properties.Contains("ManagedRuntimeVersion"))
            {
                newPool.Properties["ManagedRuntimeVersion"].Value = "v2.0";
            }
            if (newPool.Properties.Contains("Enable32BitAppOnWin64"))
            {
                newPool.Properties["Enable32BitAppOnWin64"].Value = "1";
            }
            newPool.CommitChanges();
            newPool.Close();



        }

        /// <summary>
        /// Counterpart for IIS 7 and later. It uses its own ServerManager and commits before
        /// CreateIIS7Application opens another one. A pool that already exists is left unchanged,
        /// and an empty name means no pool.
        /// </summary>
        public void CreateIIS7ApplicationPool()
        {
            if (AppManager.ApplicationPool == "")
            {
                return;
            }
            Microsoft.Web.Administration.ServerManager iisManager = new Microsoft.Web.Administration.ServerManager();
            if (iisManager.ApplicationPools[AppManager.ApplicationPool] != null)
            {
                return;
            }
            Microsoft.Web.Administration.ApplicationPool pool = iisManager.ApplicationPools.Add(AppManager.ApplicationPool);
            pool.AutoStart = true;
            // Settings for a new pool: the CPU-limit action kills the worker process, integrated
            // pipeline, runtime v2.0, NetworkService identity, five idle minutes, one worker
            // process at most, and 32-bit mode on 64-bit Windows.
            pool.Cpu.Action = Microsoft.Web.Administration.ProcessorAction.KillW3wp;
            pool.ManagedPipelineMode = Microsoft.Web.Administration.ManagedPipelineMode.Integrated;
            pool.ManagedRuntimeVersion = "v2.0";
            
            pool.ProcessModel.IdentityType = Microsoft.Web.Administration.ProcessModelIdentityType.NetworkService;
            pool.ProcessModel.IdleTimeout = TimeSpan.FromMinutes(5);
            pool.ProcessModel.MaxProcesses = 1;
            pool.Enable32BitAppOnWin64 = true;
            iisManager.CommitChanges();
        }

        /// <summary>
        /// Used below IIS 7. The installed folder is Root's Path on site 1 plus DirectoryName. If a
        /// virtual directory of that name exists, the user must confirm a reinstall, which removes
        /// it, backs up data.config, saves non-replaceable items and deletes the folder; declining
        /// returns false. The method then empties or creates the folder and writes the virtual
        /// directory, the application and the pool assignment. The Root lookup sits outside the
        /// try, so a failure there throws to the caller rather than returning false.
        /// </summary>
        public bool CreateIIS5Application()
        {
            string svcName = "IIsWebVirtualDir";
            DirectoryEntry root = new DirectoryEntry("IIS://localhost/W3SVC/1");
            DirectoryEntry newweb = null;
            newweb = root.Children.Find("Root", svcName);
            AppManager.InstalledFolder = ValueConverter.Str(newweb.Properties["Path"].Value) + "\\" + AppManager.DirectoryName;

            if (VirtualDirectoryExistsIIS5(newweb))
            {
                if (Common.ShowAlertConfirm("The Web Application " + AppManager.ApplicationName + " already exists. Do you wish to reinstall over the existing application?") == DialogResult.Yes)
                {
                    try
                    {

                        // The metabase Delete method takes the child's class and name, and removes
                        // the existing virtual directory before its folder is touched.
                        newweb.Invoke("Delete", new string[] { svcName, AppManager.DirectoryName });
                        newweb.CommitChanges();

                        // The backup and the saving of non-replaceable items must happen before
                        // the folder is deleted below, or that data would be lost with it.
                        MakeCriticalFilesBackup();

                        MoveNonReplacableFiles();
                        // Tells StartInstall to restore the saved items after the copy.
                        AlreadyInstalled = true;

                        if (Directory.Exists(AppManager.InstalledFolder))
                        {
                            FileIO.Delete(AppManager.InstalledFolder);

                        }

                    }
                    catch (Exception ex)
                    {

                        Common.ShowError(ex);
                        return false;
                    }

                }
                else
                {
                    return false;
                }

            }

            // The folder is deleted, cleared if it survived the delete, then created if absent.
            // The install therefore starts from an empty or new folder.
            if (Directory.Exists(AppManager.InstalledFolder))
            {
                FileIO.Delete(AppManager.InstalledFolder);

            }
            if (Directory.Exists(AppManager.InstalledFolder))
            {
                // The message from ClearContents goes into FileIO.Msg and is not read here.
                FileIO.ClearContents(AppManager.InstalledFolder, out FileIO.Msg);

            }
            if (!Directory.Exists(AppManager.InstalledFolder))
            {
                Directory.CreateDirectory(AppManager.InstalledFolder);
            }
            try
            {

                // Only IIS 6 reaches this call, since IIS 7 and later use CreateIIS7Application.
                // IIS 5 gets no pool.
                if (AppManager.IISVersion > 5)
                {
                    CreateIIS6ApplicationPool();
                }
                newweb.RefreshCache();

                DirectoryEntry vDir = newweb.Children.Add(AppManager.DirectoryName, svcName);
                // Path is set as the new directory's physical folder and committed before
                // AppCreate turns the directory into an application.
                vDir.Properties["Path"].Insert(0, AppManager.InstalledFolder);
                vDir.CommitChanges();
                newweb.CommitChanges();
                vDir.Invoke("AppCreate", true);
                // AppPoolId is set only when the schema has it and a pool is configured, then
                // committed again.
                if (vDir.Properties.Contains("AppPoolId") && AppManager.ApplicationPool != "")
                {
                    vDir.Properties["AppPoolId"].Value = AppManager.ApplicationPool;
                }
                
                vDir.CommitChanges();
                newweb.CommitChanges();
                vDir.Close();
                newweb.Close();
                root.Close();
                return true;
            }
            catch (Exception ex)
            {
                Common.ShowError(ex);
                return false;
            }

        }

        /// <summary>
        /// Used for IIS 7 and later, through ServerManager and the site named "Default Web Site".
        /// The pool is created first. The installed folder is the first application's first virtual
        /// directory path plus DirectoryName. An existing application at "/" + DirectoryName leads
        /// to the same reinstall confirmation as the IIS 5 method. A new application is then added,
        /// with one virtual directory at "/" mapped to the folder; the site is started and the
        /// changes are committed. Any exception is shown and gives false.
        /// </summary>
        public bool CreateIIS7Application()
        {
            try
            {
                CreateIIS7ApplicationPool();

                Microsoft.Web.Administration.ServerManager iisManager = new Microsoft.Web.Administration.ServerManager();
                
                // The first application is taken as the site root. A root at C:\inetpub\wwwroot
                // and DirectoryName "Shop" give C:\inetpub\wwwroot\Shop.
                AppManager.InstalledFolder = iisManager.Sites["Default Web Site"].Applications[0].VirtualDirectories[0].PhysicalPath + "\\" + AppManager.DirectoryName;
                if (VirtualDirectoryExistsIIS7(iisManager))
                {
                    if (Common.ShowAlertConfirm("The Web Application " + AppManager.ApplicationName + " already exists. Do you wish to reinstall over the existing application?") == DialogResult.Yes)
                    {
                        try
                        {

                            // The removal uses the same "/" + DirectoryName key that
                            // VirtualDirectoryExistsIIS7 just found.
                            iisManager.Sites["Default Web Site"].Applications.Remove(iisManager.Sites["Default Web Site"].Applications["/" + AppManager.DirectoryName]);
                            iisManager.CommitChanges();
                            
                            MakeCriticalFilesBackup();
                            MoveNonReplacableFiles();
                            AlreadyInstalled = true;

                            if (Directory.Exists(AppManager.InstalledFolder))
                            {
                                FileIO.Delete(AppManager.InstalledFolder);

                            }

                        }
                        catch (Exception ex)
                        {

                            Common.ShowError(ex);
                            return false;
                        }

                    }
                    else
                    {
                        return false;
                    }

                }

                // Same delete, clear and create sequence as in the IIS 5 method, ending with an
                // empty or new folder.
                if (Directory.Exists(AppManager.InstalledFolder))
                {
                    FileIO.Delete(AppManager.InstalledFolder);

                }
                if (Directory.Exists(AppManager.InstalledFolder))
                {
                    FileIO.ClearContents(AppManager.InstalledFolder, out FileIO.Msg);

                }
                if (!Directory.Exists(AppManager.InstalledFolder))
                {
                    Directory.CreateDirectory(AppManager.InstalledFolder);
                }

                // The application element is built in full, with its pool and root virtual
                // directory, before it is added to the site.
                Microsoft.Web.Administration.Application app = iisManager.Sites["Default Web Site"].Applications.CreateElement();
                app.Path = "/" + AppManager.DirectoryName;
                if (AppManager.ApplicationPool != "")
                {
                    app.ApplicationPoolName = AppManager.ApplicationPool;
                }
                Microsoft.Web.Administration.VirtualDirectory vd = app.VirtualDirectories.CreateElement();
                vd.Path = "/";
                vd.PhysicalPath = AppManager.InstalledFolder;
                app.VirtualDirectories.Add(vd);
                iisManager.Sites["Default Web Site"].Applications.Add(app);
                iisManager.Sites["Default Web Site"].Start();
                iisManager.CommitChanges();
                

                return true;
            }
            catch (Exception ex)
            {

                Common.ShowError(ex);
            }

            return false;

        }

        /// <summary>
        /// Looks among the children of the given Root entry for one whose name equals
        /// DirectoryName, ignoring case. An error while enumerating counts as not found.
        /// </summary>
        public bool VirtualDirectoryExistsIIS5(DirectoryEntry deRoot)
        {
            try
            {
                foreach (DirectoryEntry vd in deRoot.Children)
                {

                    if (vd.Name.ToLower() == AppManager.DirectoryName.ToLower())
                    {
                        return true;
                    }
                }
            }
            catch { }
            return false;

        }

        /// <summary>
        /// Looks up the application at exactly "/" + DirectoryName in "Default Web Site". A missing
        /// site or any other exception gives false.
        /// </summary>
        public bool VirtualDirectoryExistsIIS7(Microsoft.Web.Administration.ServerManager iisManager)
        {
            try
            {
                if (iisManager.Sites["Default Web Site"].Applications["/" + AppManager.DirectoryName] != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch { }
            return false;

        }


        /// <summary>
        /// Tells whether an existing folder is served by IIS. Below IIS 7, each child of Root gets
        /// a physical path: its own Path, or for an IIsWebDirectory entry, its parent's Path plus
        /// its name. That path is compared to path ignoring case. From IIS 7 on, only the folder's
        /// last segment is used: C:\web\Shop counts when an application "/Shop" exists, wherever
        /// that application points.
        /// </summary>
        public bool VirtualDirectoryExists(string path)
        {
           
            DirectoryInfo di = new DirectoryInfo(path);
            // A folder that does not exist is never reported as served, whatever IIS holds.
            if (!di.Exists)
            {
                return false;
            }
            if (AppManager.IISVersion < 7)
            {
                try
                {
                    string server = "localhost";
                    string svcName = "IIsWebVirtualDir";

                    DirectoryEntry root = new DirectoryEntry("IIS://" + server + "/W3SVC/1");
                    DirectoryEntry web = root.Children.Find("Root", svcName);
                    foreach (DirectoryEntry vd in web.Children)
                    {
                        string vdPath = "";
                        if (vd.SchemaClassName.ToLower()=="IIsWebDirectory".ToLower())
                        {
                            DirectoryEntry vdParent = vd.Parent;
                            vdPath = ValueConverter.Str(vdParent.Properties["Path"].Value) + "\\" + vd.Name;
                        }
                        else
                        {
                            vdPath = ValueConverter.Str(vd.Properties["Path"].Value);
                        }

                        if (vdPath.ToLower() == path.ToLower())
                        {
                            return true;
                        }
                    }

                }
                catch { }
            }
            else
            {
                try
                {
                    Microsoft.Web.Administration.ServerManager iisManager = new Microsoft.Web.Administration.ServerManager();
                    if (iisManager.Sites["Default Web Site"].Applications["/" + di.Name] != null)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch { }

            }
            return false;
        }

        /// <summary>
        /// Copy mode on the worker thread. Non-replaceable items are held aside while the package
        /// is copied, then restored, and COM libraries and scripts follow. Unlike Update, there is
        /// no pass that grants rights and no handling of FilesWithWritePermissions. InstalledFolder
        /// comes from the button handler's lookup.
        /// </summary>
        public void StartCopy()
        {
            try
            {
                MoveNonReplacableFiles();

                CopyNewFiles();
                RestoreNonReplacableFiles();
                RegisterDll();
                ExecuteScripts();
            }
            catch (Exception ex)
            {
                ProcessFailed = true;
                Common.ShowError(ex);
            }
        }

        /// <summary>
        /// Copies data.config from the installed folder into a new folder on drive C. The folder is
        /// named after DirectoryName, a space and the current time in the form dd-MM-yy hh.mm.ss.
        /// Only that one file is backed up, overwriting a copy of the same name, and every failure
        /// is swallowed so the backup never stops an install or update.
        /// </summary>
        private void MakeCriticalFilesBackup()
        {

            try
            {
                string backupParentPath = "c:\\EvnolixUpdater\\";
                string backupFolderName = AppManager.DirectoryName;
                string space=" ";
                DateTime dt = System.DateTime.Now;
                // Dots separate the time parts because colons are not allowed in Windows folder
                // names.
                string dateTimePath=dt.ToString("dd-MM-yy hh.mm.ss");
                string backupPath = backupParentPath + backupFolderName + space + dateTimePath;
                if (!Directory.Exists(backupPath))
                {
                    Directory.CreateDirectory(backupPath);
                }
                
                if (File.Exists(AppManager.InstalledFolder + "\\" + "data.config"))
                {
                    File.Copy(AppManager.InstalledFolder + "\\" + "data.config", backupPath + "\\" + "data.config", true);
                }
                


            }
            catch 
            {
            }
        }

        /// <summary>
        /// True when InstalledFolder exists and every file in ValidationFiles exists under it. With
        /// an empty list the folder alone is enough. An empty InstalledFolder fails the first
        /// check.
        /// </summary>
        public bool ValidInstallation()
        {
            if (!Directory.Exists(AppManager.InstalledFolder))
            {
                return false;
            }
            if (AppManager.ValidationFiles.Length <= 0)
            {
                return true; // No validation needed
            }
            for (int i = 0; i < AppManager.ValidationFiles.Length; i++)
            {
                if (!File.Exists(AppManager.InstalledFolder + "\\" + AppManager.ValidationFiles[i]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Copies the package under Application.StartupPath\SourceDirectory into InstalledFolder.
        /// Each top-level folder goes through FileIO.CopyDirectory, and each top-level file is
        /// deleted and then copied. Each item has its own try, so one failure is recorded and the
        /// rest still copy. Without a source folder nothing is copied and nothing is recorded.
        /// </summary>
        public void CopyNewFiles()
        {
            string srcParentFolder = Application.StartupPath + "\\" + AppManager.SourceDirectory;
            DirectoryInfo diSrc = new DirectoryInfo(srcParentFolder);

            if (diSrc.Exists)
            {
                foreach (DirectoryInfo subDir in diSrc.GetDirectories())
                {

                    DirectoryInfo diDestn = new DirectoryInfo(AppManager.InstalledFolder + "\\" + subDir.Name);
                    try
                    {
                        FileIO.CopyDirectory(subDir, diDestn);
                    }
                    catch (Exception ex)
                    {
                        SuccessWithError = true;
                        SuccessWithErrorMsg += ex.Message;
                    }
                }
                foreach (FileInfo fleSource in diSrc.GetFiles())
                {

                    try
                    {
                        // CopyTo without an overwrite flag throws when the target exists, so the
                        // old file is removed first.
                        FileIO.Delete(AppManager.InstalledFolder + "\\" + fleSource.Name);
                        fleSource.CopyTo(AppManager.InstalledFolder + "\\" + fleSource.Name);
                    }
                    catch (Exception ex)
                    {
                        SuccessWithError = true;
                        SuccessWithErrorMsg += ex.Message;
                    }

                }
            }




        }

        /// <summary>
        /// Asks WMI for every Win32_Account and collects the SID of each account whose Name
        /// contains a non-blank PermissionSet entry, ignoring case. The break adds each account at
        /// most once, and since entries are substrings, a short entry can match several accounts.
        /// SIDs are joined with a trailing "|", so "SID1|SID2|" splits into SID1, SID2 and an empty
        /// last element, which SetPermissionsForFiles skips. No match gives a single empty element.
        /// </summary>
        private string[] GetUserList()
        {

            string sIdList = "";
            SelectQuery query = new SelectQuery("Win32_Account");
            ManagementObjectSearcher search = new ManagementObjectSearcher(query);

            foreach (ManagementObject envVar in search.Get())
            {
                for (int j = 0; j < AppManager.PermissionSet.Length; j++)
                {
                    if (AppManager.PermissionSet[j].Trim() != "" && ValueConverter.Str(envVar["Name"]).ToLower().Contains(AppManager.PermissionSet[j].ToLower()))
                    {
                        sIdList += ValueConverter.Str(envVar["SID"]) + "|";
                        break;
                    }
                }

            }
            string[] sIds = sIdList.Split('|');
            return sIds;

        }

        /// <summary>
        /// Grants Modify to every SID from GetUserList on each FilesWithWritePermissions item under
        /// InstalledFolder and on each OtherFilesWithWritePermissions path. StartUpdate calls it
        /// twice and StartInstall once. Missing items are skipped. The first exception ends all
        /// remaining grants and is recorded as a non-fatal error.
        /// </summary>
        public void SetPermissionsForFiles()
        {
            if (AppManager.PermissionSet.Length <= 0)
            {
                return;
            }
           
                try
                {
                    // Computed once per call. An empty PermissionSet has already returned before
                    // WMI is queried.
                    string[] sIds = GetUserList();

                    for (int i = 0; i < AppManager.FilesWithWritePermissions.Length; i++)
                    {
                        for (int j = 0; j < sIds.Length; j++)
                        {
                            if (sIds[j].Trim() == "")
                            {
                                continue;
                            }
                            // The entry InstallDIR stands for the installed folder itself.
                            if (AppManager.FilesWithWritePermissions[i] == "InstallDIR")
                            {
                                FileIO.SetACL(AppManager.InstalledFolder, sIds[j].Trim(), true, FileSystemRights.Modify);
                            }
                            else if (AppManager.FilesWithWritePermissions[i].Contains("."))
                            {
                                //file
                                if (File.Exists(AppManager.InstalledFolder + "\\" + AppManager.FilesWithWritePermissions[i]))
                                {
                                    FileIO.SetACL(AppManager.InstalledFolder + "\\" + AppManager.FilesWithWritePermissions[i], sIds[j].Trim(), true, FileSystemRights.Modify);
                                }
                                else if (Directory.Exists(AppManager.InstalledFolder + "\\" + AppManager.FilesWithWritePermissions[i]))
                                {
                                    FileIO.SetACL(AppManager.InstalledFolder + "\\" + AppManager.FilesWithWritePermissions[i], sIds[j].Trim(), true, FileSystemRights.Modify);
                                }
                            }
                            else
                            {
                                //folder
                                if (Directory.Exists(AppManager.InstalledFolder + "\\" + AppManager.FilesWithWritePermissions[i]))
                                {
                                    FileIO.SetACL(AppManager.InstalledFolder + "\\" + AppManager.FilesWithWritePermissions[i], sIds[j].Trim(), true, FileSystemRights.Modify);
                                }
                            }

                        }
                    }
                    for (int i = 0; i < AppManager.OtherFilesWithWritePermissions.Length; i++)
                    {
                        for (int j = 0; j < sIds.Length; j++)
                        {
                            if (sIds[j].Trim() == "")
                            {
                                continue;
                            }
                            // These entries are full paths that may contain environment variables,
                            // such as %windir%\Temp, which becomes C:\Windows\Temp on a default
                            // setup. The dot test below looks at the unexpanded entry.
                            string filePath = Environment.ExpandEnvironmentVariables(AppManager.OtherFilesWithWritePermissions[i]);
                            if (AppManager.OtherFilesWithWritePermissions[i].Contains("."))
                            {
                                //file
                                if (File.Exists(filePath))
                                {
                                    FileIO.SetACL(filePath, sIds[j].Trim(), true, FileSystemRights.Modify);
                                }
                                else if (Directory.Exists(filePath))
                                {
                                    FileIO.SetACL(filePath, sIds[j].Trim(), true, FileSystemRights.Modify);
                                }
                            }
                            else
                            {
                                //folder
                                if (Directory.Exists(filePath))
                                {
                                    FileIO.SetACL(filePath, sIds[j].Trim(), true, FileSystemRights.Modify);
                                }
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    SuccessWithError = true;
                    SuccessWithErrorMsg += ex.Message + "\n" + (ex.InnerException != null ? ex.InnerException.Message : "");
                }
            

        }

        /// <summary>
        /// Copies each ComDlls file from the startup folder into an EPDLL folder under the system
        /// directory, replacing an earlier copy, and registers it from there with Regsvr. Entries
        /// missing next to the executable are skipped. A failed copy throws to the calling Start
        /// method, while registration errors are only recorded.
        /// </summary>
        public void RegisterDll()
        {
            string comPath = Environment.SystemDirectory + "\\EPDLL";
            if (!Directory.Exists(comPath))
            {
                Directory.CreateDirectory(comPath);
            }
            for (int i = 0; i < AppManager.ComDlls.Length; i++)
            {
                string filePath = Application.StartupPath + "\\" + AppManager.ComDlls[i];
                if (File.Exists(filePath))
                {
                    FileIO.Delete(comPath + "\\" + AppManager.ComDlls[i]);
                    File.Copy(filePath, comPath + "\\" + AppManager.ComDlls[i]);
                    Regsvr(comPath + "\\" + AppManager.ComDlls[i]);
                }

            }
        }

        /// <summary>
        /// Scripts run one after another in list order, each finishing before the next starts.
        /// Missing files are skipped.
        /// </summary>
        public void ExecuteScripts()
        {
           
            for (int i = 0; i < AppManager.BatFiles.Length; i++)
            {
                string filePath = Application.StartupPath + "\\" + AppManager.BatFiles[i];
                if (File.Exists(filePath))
                {
                    ExecBat(filePath);
                }

            }
        }

        /// <summary>
        /// Runs regsvr32 with /s so that no message boxes appear, quotes the path for spaces, and
        /// waits for it to exit. Only a failure to start the process is recorded; its exit code is
        /// not examined.
        /// </summary>
        public void Regsvr(string filePath)
        {
            try
            {
                string args = "/s \"" + filePath + "\"";
                Process regserver = new Process();
                regserver.StartInfo.FileName = "regsvr32.exe";
                regserver.StartInfo.Arguments = args;
                regserver.StartInfo.UseShellExecute = false;
                regserver.StartInfo.CreateNoWindow = true;
                regserver.StartInfo.RedirectStandardOutput = true;
                regserver.Start();
                regserver.WaitForExit();
                regserver.Close();
            }

            catch (Exception ex)
            {
                SuccessWithError = true;
                SuccessWithErrorMsg += ex.Message + "\n" + (ex.InnerException != null ? ex.InnerException.Message : "");
            }
        }

        public void ExecBat(string filePath)
        {
            try
            {
                // cmd /c exits when the script ends, and the quotes keep paths with spaces whole.
                string args = "/c \"" + filePath + "\"";
                Process batFile = new Process();
                batFile.StartInfo.FileName = "cmd.exe";
                batFile.StartInfo.Arguments = args;
                batFile.StartInfo.UseShellExecute = false;
                batFile.StartInfo.CreateNoWindow = true;
                batFile.StartInfo.RedirectStandardOutput = true;
                batFile.Start();
                // Output is read to the end before waiting, so the script cannot stall on a full
                // output pipe while this thread waits for it to exit.
                batFile.StandardOutput.ReadToEnd();
                batFile.WaitForExit();
                batFile.Close();
            }

            catch (Exception ex)
            {
                SuccessWithError = true;
                SuccessWithErrorMsg += ex.Message + "\n" + (ex.InnerException != null ? ex.InnerException.Message : "");
            }
        }

        /// <summary>
        /// Runs on the worker thread and picks the operation by mode. The result token tells the
        /// completion handler that a run finished. A mode other than the three checked does nothing
        /// but still returns the token.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (e.Argument.ToString() == "StartInstallation")
            {
                if (AppManager.Mode == AppManager.SetupMode.Update)
                {
                    StartUpdate();
                }
                else if (AppManager.Mode == AppManager.SetupMode.Install)
                {
                    StartInstall();
                }
                else if (AppManager.Mode == AppManager.SetupMode.Copy)
                {
                    StartCopy();
                }
                e.Result = "StartInstallation";
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns. TempStorage is deleted when no items were
        /// saved or all were restored. Otherwise it is kept under a name with a ddMMyyhhmmss time
        /// suffix, so the saved items survive the next run, which empties
        /// TempStorage\nonreplacable. Errors were reported where they happened, so a failed run
        /// only resets the form.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (ValueConverter.Str(e.Result) == "StartInstallation")
            {
                try
                {
                    if ((RestoringNRFiles && RestoreNRFilesSuccessful) || !RestoringNRFiles)
                    {
                        FileIO.Delete(AppManager.TempStorage);
                    }
                    else if (RestoringNRFiles && !RestoreNRFilesSuccessful && Directory.Exists(AppManager.TempStorage))
                    {
                        Directory.Move(AppManager.TempStorage, AppManager.TempStorage + "_" + DateTime.Now.ToString("ddMMyyhhmmss"));

                    }
                
                }
                catch { }
                // The flags are copied because ClearProcess resets them before the messages are
                // built.
                bool processFailed = ProcessFailed;
                bool successWithError = SuccessWithError;
                string successWithErrorMsg = SuccessWithErrorMsg;
                ClearProcess();
                if (processFailed)
                {
                    return;
                }
                if (AppManager.Mode == AppManager.SetupMode.Update ||AppManager.Mode == AppManager.SetupMode.Copy)
                {
                    Common.ShowSuccess(AppManager.ApplicationName + " update successfully to version " + AppManager.Version + (successWithError ? "\r\n" + successWithErrorMsg : ""));
                }

                else if (AppManager.Mode == AppManager.SetupMode.Install)
                {
                    Common.ShowSuccess(AppManager.DisplayName + " installed successfully." + (successWithError ? "\r\n" + successWithErrorMsg : ""));
                }
                
                // The address is built from the local host, DirectoryName and LaunchApp. An empty
                // LaunchApp skips the question, and a failure to open the address is ignored.
                if (AppManager.LaunchApp != "" && Common.ShowConfirm("Do you wish to launch " + AppManager.ApplicationName + " ?") == DialogResult.Yes)
                {
                    string url = "http://localhost/" + AppManager.DirectoryName + "/" + AppManager.LaunchApp;
                    try
                    {
                        Process.Start(url);
                    }
                    catch { }
                }
                // The worker is no longer busy here, so FormClosing lets the form close.
                Close();
            }

        }

        /// <summary>
        /// Returns the form to its idle state and resets the flags used for each run.
        /// </summary>
        public void ClearProcess()
        {
            progImg.Visible = false;
            this.Cursor = Cursors.Default;
            this.Refresh();
            ProcessFailed = false;
            AlreadyInstalled = false;
            btnSubmit.Enabled = true;
            SuccessWithError = false;
            SuccessWithErrorMsg = "";
            RestoreNRFilesSuccessful = false;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Any close, including the Cancel button, is refused while the worker runs, so the form
        /// cannot close part way through an install or update.
        /// </summary>
        private void Updater_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (backgroundWorker1.IsBusy)
            {
                Common.ShowAlert("Please wait till installation completes.");
                e.Cancel = true;
            }
        }
        
        #region "Debug"


        /// <summary>
        /// Debug aid that lists IIS content. It walks the Root children of site 1 the way
        /// VirtualDirectoryExists does and builds text for them. It then lists every site,
        /// application and virtual directory through ServerManager, and only that listing is shown.
        /// It also sets AppManager.InstalledFolder the same way CreateIIS7Application does, so
        /// calling it changes the shared settings.
        /// </summary>
        public void debugTest()
        {
            string nme = "";
            string server = "localhost";
            string svcName = "IIsWebVirtualDir";

            DirectoryEntry root = new DirectoryEntry("IIS://" + server + "/W3SVC/1");
            DirectoryEntry web = root.Children.Find("Root", svcName);
            foreach (DirectoryEntry vd in web.Children)
            {
                nme += "====================================================================\r\n";
                nme+=ValueConverter.Str(vd.Name) + " - " + vd.SchemaClassName;  
               
                if (vd.SchemaClassName.ToLower() == "IIsWebDirectory".ToLower())
                {
                    DirectoryEntry vddir = vd.Parent;
                    nme += "Path=" + ValueConverter.Str(vddir.Properties["Path"].Value) + "\\" + vd.Name;
                }
                else
                {
                    nme += "Path=" + ValueConverter.Str(vd.Properties["Path"].Value);
                }
                nme += "\r\n";
                nme = nme  + "--------------------------------------------------------------------\r\n";
            }
            Microsoft.Web.Administration.ServerManager iisManager = new Microsoft.Web.Administration.ServerManager();
            AppManager.InstalledFolder = iisManager.Sites["Default Web Site"].Applications[0].VirtualDirectories[0].PhysicalPath + "\\" + AppManager.DirectoryName;
            string ss="";
            foreach (Microsoft.Web.Administration.Site s in iisManager.Sites)
            {
                ss+="=====================================================\r\n";
                ss+="Site : "+s.Name+"\r\n";
                foreach (Microsoft.Web.Administration.Application app in s.Applications)
                {
                    ss+="Application : "+app.Path+" \r\n";
                     ss+="________________________________________________\r\n";
                     foreach (Microsoft.Web.Administration.VirtualDirectory vd in app.VirtualDirectories)
                     {
                         ss += "VD- Phy Path:" + vd.PhysicalPath + "   Vir Path :" + vd.Path + "\r\n";
                     }
                }
            }
            MessageBox.Show(ss);


        }
        #endregion
        #region Help_Links
        /// <summary>
        /// Opens the release notes from the startup folder in Notepad. Updater_Load shows this link
        /// only when that file exists, and failures to start are ignored.
        /// </summary>
        private void lbnRelease_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("notepad", Application.StartupPath + "\\" + AppManager.ReleaseNotes);
            }
            catch { }
        }

        /// <summary>
        /// Opens the support mail address with the default mail handler. Failures are ignored.
        /// </summary>
        private void lbnEmail_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            string s = "mailto:contact@vendor.example";
            try
            {
                System.Diagnostics.Process.Start(s);
            }
            catch { }
        }


        /// <summary>
        /// Opens the website in the default browser. Failures are ignored.
        /// </summary>
        private void lbnWeb_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            string s = "http://www.vendor.example";
            try
            {
                System.Diagnostics.Process.Start(s);
            }
            catch { }

        }

        #endregion
    }
}
