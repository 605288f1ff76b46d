/*
 * Builds file-system paths under a work folder kept in one static field, and moves or copies files
 * into them. SetWorkFolder must run before the path methods; until then the field is empty and
 * every export or import path starts at the current drive's root. GetExportFolder and
 * GetImportFolder join the work folder, "export" or "import", and a fixed subfolder name with
 * backslashes. The move and copy helpers resolve their target through these methods, create the
 * folder when needed, delete any file of the same name, log both paths, and then move or copy. Any
 * failure is logged and rethrown. CreateProfileFileStructure creates only the import tree; export
 * folders appear when a file is first sent to them.
 */
using System;
using System.IO;
using System.Reflection;
using DPAB.Logging;

namespace valderix.Helpers
{
    public class FilesystemHelper
    {
        public enum ExportWorkFolders
        {
            Skickat,
            Felaktiga,
            Skickas,
            Omvandlas,
            Omvandlade,
            EjSkickat,
            Obehandlade
        };

        public enum ImportWorkFolders
        {
            Behandlade,
            Felaktiga,
            Hamtas,
            Obehandlade,
            Omvandlade,
            Aborted
        }

        /// <summary>
        /// Shared by every path method in this class; changed only through SetWorkFolder.
        /// </summary>
        static String workfolder = String.Empty;

        public static string GetDefaultLogFilename()
        {
            // GetApplicationFolder only handles Logs, so this path resolves and other folders
            // throw.
            string path = FilesystemHelper.GetApplicationFolder(Defs.ApplicationFolders.Logs);

            return System.IO.Path.Combine(path, Defs.DefaultFilenameLog);
        }

        // used to calculate path for the current exe-file (works also when deployed)
        public static string GetExecutingFolder()
        {
            // CodeBase is a file URI; Uri.LocalPath turns it into a local path before the file
            // name is stripped.
            Uri codeBase = new Uri(Assembly.GetExecutingAssembly().CodeBase);

            return Path.GetDirectoryName(codeBase.LocalPath);
        }

        public static string GetProfileFolder(string profile)
        {
            // Joined with a backslash; the folder is not checked or created here.
            return Globals.GetProfileFolder() + "\\" + profile;
        }

        public static string GetWorkFolder()
        {
            return FilesystemHelper.workfolder;
        }

        public static void SetWorkFolder(String folder)
        {
            DPAB.Logging.LogController.Instance.AddEventDebug("SetWorkFolder", "Changes workfolder to: " + folder);
            FilesystemHelper.workfolder = folder;
        }

        public static string GetExportFolder(ExportWorkFolders wf)
        {
            string workpath = GetWorkFolder();

            // Each of the seven members has a case, so the throw below is reached only for a value
            // cast from outside the enum. Some folder names on disk differ from member names, e.g.
            // EjSkickat maps to "ej_skickade".
            switch (wf)
            {
                case ExportWorkFolders.Felaktiga:
                    return workpath + "\\export\\felaktiga";
                case ExportWorkFolders.Obehandlade:
                    return workpath + "\\export\\obehandlade";
                case ExportWorkFolders.Omvandlade:
                    return workpath + "\\export\\omvandlade";
                case ExportWorkFolders.Omvandlas:
                    return workpath + "\\export\\omvandlas";
                case ExportWorkFolders.Skickas:
                    return workpath + "\\export\\skickas";
                case ExportWorkFolders.Skickat:
                    return workpath + "\\export\\skickat";
                case ExportWorkFolders.EjSkickat:
                    return workpath + "\\export\\ej_skickade";
            }

            throw new Exception("Not yet implemented folder:  " + wf.ToString());
        }

        public static string GetImportFolder(ImportWorkFolders wf)
        {
            string workpath = GetWorkFolder();

            // Aborted maps to "avbrutna", so the folder name on disk differs from the member name.
            switch (wf)
            {
                case ImportWorkFolders.Behandlade:
                    return workpath + "\\import\\behandlade";
                case ImportWorkFolders.Felaktiga:
                    return workpath + "\\import\\felaktiga";
                case ImportWorkFolders.Hamtas:
                    return workpath + "\\import\\hamtas";
                case ImportWorkFolders.Obehandlade:
                    return workpath + "\\import\\obehandlade";
                case ImportWorkFolders.Omvandlade:
                    return workpath + "\\import\\omvandlade";
                case ImportWorkFolders.Aborted:
                    return workpath + "\\import\\avbrutna";
                default:
                    throw new Exception("Not yet implemented folder:  " + wf.ToString());
            }
        }

        public static void CreateProfileFileStructure()
        {
            String workpath = GetWorkFolder();

            // The import root is listed first, followed by each import subfolder; no export folder
            // is created here.
            String[] tmppaths = new String[]{
                workpath + "\\import",
                GetImportFolder( ImportWorkFolders.Behandlade ),
                GetImportFolder( ImportWorkFolders.Felaktiga ),
                GetImportFolder( ImportWorkFolders.Hamtas ),
                GetImportFolder( ImportWorkFolders.Obehandlade ),
                GetImportFolder( ImportWorkFolders.Omvandlade ),
                GetImportFolder( ImportWorkFolders.Aborted )
            };
            foreach (String path in tmppaths)
            {
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
            }
        }

        public static void MoveToFolder(String filetosend, ExportWorkFolders topath)
        {
            try
            {
                string folder = GetExportFolder(topath);
                if (!System.IO.Directory.Exists(folder))
                    System.IO.Directory.CreateDirectory(folder);

                folder = System.IO.Path.Combine(folder, System.IO.Path.GetFileName(filetosend));

                // The old file is removed first because File.Move without overwrite throws when
                // the destination exists.
                if (System.IO.File.Exists(folder))
                    System.IO.File.Delete(folder);

                DPAB.Logging.LogController.Log.Debug("-- Moving --");
                DPAB.Logging.LogController.Log.Debug(filetosend);
                DPAB.Logging.LogController.Log.Debug(folder);

                System.IO.File.Move(filetosend, folder);

            }
            catch (Exception ee)
            {
                // Logged at debug level only; "throw;" rethrows with the original stack trace, so
                // callers still see the failure.
                DPAB.Logging.LogController.Log.Debug("MoveToFolder", ee);
                throw;
            }

        }
        /// <summary>
        /// Import counterpart of the export overload: it joins with "\\" instead of Path.Combine
        /// and logs before deleting an existing target.
        /// </summary>
        public static void MoveToFolder(String filetosend, ImportWorkFolders topath)
        {
            try
            {
                string folder = GetImportFolder(topath);
                if (!System.IO.Directory.Exists(folder))
                    System.IO.Directory.CreateDirectory(folder);

                folder = folder + "\\" + System.IO.Path.GetFileName(filetosend);

                DPAB.Logging.LogController.Log.Debug(String.Format("Flyttar fil {0:s} till {1:s}", filetosend, folder));

                if (System.IO.File.Exists(folder))
                {
                    DPAB.Logging.LogController.Log.Debug(String.Format("Tar bort fil {0:s}", folder));

                    System.IO.File.Delete(folder);
                }

                DPAB.Logging.LogController.Log.Debug("-- Moving --");
                DPAB.Logging.LogController.Log.Debug(filetosend);
                DPAB.Logging.LogController.Log.Debug(folder);

                System.IO.File.Move(filetosend, folder);

            }
            catch (Exception ee)
            {
                DPAB.Logging.LogController.Log.Debug("MoveToFolder", ee);
                throw;
            }

        }

        /// <summary>
        /// Keeps the source file and writes the copy under newname, not under the source's own
        /// name.
        /// </summary>
        public static void CopyTempFileToFolder(String filetosend, string newname, ExportWorkFolders topath)
        {
            try
            {
                var folder = GetExportFolder(topath);
                // Called without an existence check; CreateDirectory does nothing when the folder
                // already exists.
                System.IO.Directory.CreateDirectory(folder);

                folder = folder + "\\" + newname;
                if (System.IO.File.Exists(folder))
                    System.IO.File.Delete(folder);

                DPAB.Logging.LogController.Log.Debug("-- Copying --");
                DPAB.Logging.LogController.Log.Debug(filetosend);
                DPAB.Logging.LogController.Log.Debug(folder);

                System.IO.File.Copy(filetosend, folder);

            }
            catch (Exception ee)
            {
                DPAB.Logging.LogController.Log.Debug("CopyTempFileToFolder", ee);
                throw;
            }
        }

        /// <summary>
        /// Same steps as CopyTempFileToFolder, but the source is moved and renamed to newname, so
        /// it no longer exists afterwards.
        /// </summary>
        public static void MoveTempFileToFolder(String filetosend, String newname, ExportWorkFolders topath)
        {
            try
            {
                var folder = GetExportFolder(topath);
                System.IO.Directory.CreateDirectory(folder);

                folder = folder + "\\" + newname;
                if (System.IO.File.Exists(folder))
                    System.IO.File.Delete(folder);

                DPAB.Logging.LogController.Log.Debug("-- Moving --");
                DPAB.Logging.LogController.Log.Debug(filetosend);
                DPAB.Logging.LogController.Log.Debug(folder);

                System.IO.File.Move(filetosend, folder);

            }
            catch (Exception ee)
            {
                DPAB.Logging.LogController.Log.Debug("MoveTempFileToFolder", ee);
                throw;
            }
        }

        internal static string GetApplicationFolder(Defs.ApplicationFolders folder)
        {
            if (folder == Defs.ApplicationFolders.Logs)
            {
                string name = Defs.GetFolderName(folder);

                // Resolves to the common data directory plus the folder name from Defs.
                return Path.Combine(Globals.Instance.GetCommonDataDir(), name);
            }

            throw new NotImplementedException("GetApplicationFolder is not implemented for " + folder.ToString());
        }
    }
}
