using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace WebUpdater
{
    class FileIO
    {
        public FileIO() { }

        public static bool ClearContents(string dirPath, out string message)
        {
            message = "";
            bool err = false;
            DirectoryInfo di = new DirectoryInfo(dirPath);
            // Contents are first moved into a timestamped Temp_ folder inside dirPath and only
            // deleted once every move has succeeded.
            string path = dirPath + @"\Temp_"+DateTime.Now.ToString("ddMMyyhhmmss");
            try
            {
                Directory.CreateDirectory(path);
            }
            catch (Exception exx)
            {
                message = exx.Message + (exx.InnerException!=null ? " " + exx.InnerException.Message : "");
                err = true;
            }

            if (di.Exists && !err)
            {

                try
                {
                    foreach (DirectoryInfo subDir in di.GetDirectories())
                    {
                        // The temp folder itself lives inside dirPath, so it is skipped when
                        // moving subfolders.
                        if(subDir.FullName.ToLower() != path.ToLower())
                            subDir.MoveTo(path + "\\" + subDir.Name);
                    }

                    foreach (FileInfo fi in di.GetFiles())
                    {
                        fi.MoveTo(path + "\\" + fi.Name);
                    }
                }
                catch (Exception ex)
                {
                    message = ex.Message + (ex.InnerException != null ? " " + ex.InnerException.Message : "");
                    err = true;
                    // On a failed move, items already moved are put back into dirPath and the temp
                    // folder is removed.
                    undoClearContents(path);
                }
            }
            try
            {
                if (!err)
                    Directory.Delete(path, true);
            }
            catch (Exception)
            {
                // "-1" signals that contents were cleared but the temp folder could not be
                // deleted; the method still returns true.
                message = "-1";
            }
            return !err;
        }

        private static void undoClearContents(string dirPath)
        {
            try
            {
                DirectoryInfo di = new DirectoryInfo(dirPath);
                foreach (DirectoryInfo subDir in di.GetDirectories())
                {
                    // Moves each item back up to the parent, which is the directory being cleared.
                    subDir.MoveTo(di.Parent.FullName + @"\" + subDir.Name);
                }

                foreach (FileInfo fi in di.GetFiles())
                {
                    fi.MoveTo(di.Parent.FullName + @"\" + fi.Name);
                }

                di.Delete(true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the contents of one directory to another.
        /// </summary>
        /// <param name="source">The source path.</param>
        /// <param name="destination">The destination path.</param>
        public static void CopyDirectory(DirectoryInfo source, DirectoryInfo destination)
        {
            if (!destination.Exists)
            {
                destination.Create();
            }

            // Copy all files.
            FileInfo[] files = source.GetFiles();
            foreach (FileInfo file in files)
            {
                // Any existing target is removed first because FileInfo.CopyTo without an
                // overwrite flag throws when the file exists.
                Delete(System.IO.Path.Combine(destination.FullName, file.Name));
                file.CopyTo(System.IO.Path.Combine(destination.FullName, file.Name));
            }

            // Process subdirectories.
            DirectoryInfo[] dirs = source.GetDirectories();
            foreach (DirectoryInfo dir in dirs)
            {
                // Get destination directory.
                string destinationDir = System.IO.Path.Combine(destination.FullName, dir.Name);

                // Call CopyDirectory() recursively.
                CopyDirectory(dir, new DirectoryInfo(destinationDir));
            }
        }

        /// <summary>
        /// Copies the contents of one directory to another.
        /// </summary>
        /// <param name="source">The source path.</param>
        /// <param name="destination">The destination path.</param>
        /// <param name="overWrite">overWrite.</param>
        public static void CopyDirectory(DirectoryInfo source, DirectoryInfo destination, bool overWrite)
        {
            if (!destination.Exists)
            {
                destination.Create();
            }

            // Copy all files.
            FileInfo[] files = source.GetFiles();
            foreach (FileInfo file in files)
            {
                // Without overWrite, files already at the destination are kept and only missing
                // ones are copied.
                if (!System.IO.File.Exists(System.IO.Path.Combine(destination.FullName, file.Name)) || overWrite)
                {
                    Delete(System.IO.Path.Combine(destination.FullName, file.Name));
                    file.CopyTo(System.IO.Path.Combine(destination.FullName, file.Name));
                }
            }

            // Process subdirectories.
            DirectoryInfo[] dirs = source.GetDirectories();
            foreach (DirectoryInfo dir in dirs)
            {
                // Get destination directory.
                string destinationDir = System.IO.Path.Combine(destination.FullName, dir.Name);

                // Call CopyDirectory() recursively.
                CopyDirectory(dir, new DirectoryInfo(destinationDir), overWrite);
            }
        }


        ///<summary>
        ///Method to set access controll permissions on files and folders for specified users 
        ///</summary>
        ///<param name="path"> file or folder path for which permission need to be granted to user or indetntity object.</param>
        ///<param name="userid">identity object i.e., user id in string format which need to be granted with specified permissions.</param>
        ///<param name="inheritSubDirectories">true to permit subfolders and files to inherit the permissions else false.</param>
        ///<param name="Rights">Actual permission need to be granted to user or identity object.</param>
        ///<returns>true on success else false.</returns>
        public static bool SetACL(string path, string userid, bool inheritSubDirectories, System.Security.AccessControl.FileSystemRights Rights)
        {
            if (path == null || path == "")
                return false;

            // Trailing backslashes are removed before building the DirectoryInfo.
            path = path.TrimEnd('\\');

            //reference to user or identity object for whom permissions are need to be granted
            SecurityIdentifier sid = new SecurityIdentifier(userid);

            //new object with specifies access rights, flags and access control type
            FileSystemAccessRule ace = new FileSystemAccessRule(sid, Rights,
                 InheritanceFlags.None, PropagationFlags.NoPropagateInherit, AccessControlType.Allow);
            // Two rules are applied: a Set rule for the folder itself with no inheritance, then an
            // InheritOnly rule that only children receive.
            DirectoryInfo dInfo = new DirectoryInfo(path);

            //to store file or folder security settings
            DirectorySecurity dSecurity = new DirectorySecurity();
            bool modified;
            bool result;
            try
            {
                dSecurity = dInfo.GetAccessControl(AccessControlSections.Access);

                //modify the existing forlder or file secuity settings by adding new access rule
                dSecurity.ModifyAccessRule(AccessControlModification.Set, ace, out modified);

                if (!modified)
                    return false;

                //if sub directories are to be inherited then set flags with appropriate values
                InheritanceFlags iFlags = InheritanceFlags.ObjectInherit;

                // Files always inherit; subfolders inherit only when requested.
                if (inheritSubDirectories)
                {
                    iFlags = InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit;
                }

                //new access rule by specifying access rights and flags
                ace = new FileSystemAccessRule(sid, Rights, iFlags, PropagationFlags.InheritOnly, AccessControlType.Allow);

                //to indicate modified security access rules as outcome after call to modify method
                modified = false;

                //add new access rule to modify by using its ref by specifying addition flag
                dSecurity.ModifyAccessRule(AccessControlModification.Add, ace, out modified);

                if (!modified)
                    return false;

                //apply all the modified security access rules to file or folder 
                dInfo.SetAccessControl(dSecurity);
                result = true;
            }
            catch (Exception)
            {
                return false;
            }
            return result;
        }

        public static void Delete(string path)
        {
            string destFolder="";
            try
            {
                if (Directory.Exists(path))
                {
                    DirectoryInfo di = new DirectoryInfo(path);
                    // The item is renamed to a timestamped _OLD_ name before deletion, so a
                    // partial delete never leaves it under its original name.
                    destFolder = di.Parent.FullName.Trim('\\') + "\\" + di.Name + "_OLD_" + DateTime.Now.ToString("ddMMyyhhmmss");

                    di.MoveTo(destFolder);
                    Directory.Delete(destFolder, true);
                }
                else if (System.IO.File.Exists(path))
                {
                    FileInfo fi = new FileInfo(path);
                    destFolder = fi.DirectoryName + "\\" + fi.Name + "_OLD_" + DateTime.Now.ToString("ddMMyyhhmmss");

                    fi.MoveTo(destFolder);
                    System.IO.File.Delete(destFolder);
                }
            }
            catch
            { }
        }

        public static string Msg = "";
    }
}
