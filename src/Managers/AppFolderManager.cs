/*
 * Maps each FolderType to a fixed path under either the user's Documents folder or the common
 * application data folder, both nested as Brand\SoftwareNameWithVersion. The table is built once,
 * under a lock, the first time GetFolder or InitAppFolders runs. InitAppFolders then creates every
 * folder on disk and empties the temporary ones, and UninitAppFolders empties the temporary ones
 * again at the end. CreateFolder and ClearFolder index the table directly, so the table must be
 * built first or their lookup throws KeyNotFoundException.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;

using calravia.TiIntMM;

using CalraVia.Core.Utils;
using CalraVia.Core.Exceptions;
using CalraVia.Core.Resources;

namespace calravia.TiIntMM.Managers
{
	/// <summary>
	/// Gestisce le cartelle dell'applicazione
	/// </summary>
	internal class AppFolderManager
	{
		/// <summary>
		/// Set by Init to Documents\Brand\SoftwareNameWithVersion. The project home and log folders
		/// sit here; every other folder sits under AppDataFolder_BT.
		/// </summary>
		private static string MyDocumentsFolder_BT = null;
		private static string AppDataFolder_BT = null;
		/// <summary>
		/// Keyed by FolderType. Dictionary.Add throws on a repeated key, so each type may be
		/// registered only once; Init fills it once.
		/// </summary>
		private static Dictionary<FolderType, Folder> foldersDB = new Dictionary<FolderType, Folder>();
		/// <summary>
		/// Read without the lock as a fast path in GetFolder and InitAppFolders. It is set only
		/// after every entry is added.
		/// </summary>
		private static bool inited = false;
		private static object plock = new object();

		static AppFolderManager()
		{

		}

		private static void Init()
		{
			lock (plock)
			{
				// A caller that waited on the lock finds the table already filled.
				if (inited)
				{
					return;
				}
				MyDocumentsFolder_BT = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), AppAttributes.Brand), AppAttributes.SoftwareNameWithVersion);
				AppDataFolder_BT = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), AppAttributes.Brand), AppAttributes.SoftwareNameWithVersion);

				// Temporary folders are emptied by InitAppFolders and UninitAppFolders. Permanent
				// and session folders are only created, never emptied, by those methods.
				Folder fold = new Folder(FolderType.projectHome, MyDocumentsFolder_BT, FolderAttribute.permanent);
				foldersDB.Add(fold.FolderType, fold);

				fold = new Folder(FolderType.temporaryFolder, Path.Combine(AppDataFolder_BT, "tmp"), FolderAttribute.temporary);
				foldersDB.Add(fold.FolderType, fold);

				fold = new Folder(FolderType.servicePackFolder, Path.Combine(AppDataFolder_BT, "sp_files"), FolderAttribute.temporary);
				foldersDB.Add(fold.FolderType, fold);

				fold = new Folder(FolderType.systemFolder, Path.Combine(AppDataFolder_BT, "system"), FolderAttribute.temporary);
				foldersDB.Add(fold.FolderType, fold);

				fold = new Folder(FolderType.skinContentFolder, Path.Combine(AppDataFolder_BT, "skinContent"), FolderAttribute.temporary);
				foldersDB.Add(fold.FolderType, fold);

				fold = new Folder(FolderType.logFolder, Path.Combine(MyDocumentsFolder_BT, "log"), FolderAttribute.permanent);
				foldersDB.Add(fold.FolderType, fold);

				fold = new Folder(FolderType.iniFolder, Path.Combine(AppDataFolder_BT, "ini"), FolderAttribute.permanent);
				foldersDB.Add(fold.FolderType, fold);

				// gestIrDB and irFiles are registered only for INTMM; in any other application
				// GetFolder for them throws KeyNotFoundException.
				switch (AppAttributes.AppID)
				{
					case ApplicationID.INTMM:
						fold = new Folder(FolderType.gestIrDB, Path.Combine(AppDataFolder_BT, "gestIR"), FolderAttribute.permanent);
						foldersDB.Add(fold.FolderType, fold);

						fold = new Folder(FolderType.irFiles, Path.Combine(AppDataFolder_BT, "IR"), FolderAttribute.temporary);
						foldersDB.Add(fold.FolderType, fold);
						break;

					case ApplicationID.MMTOUCH:
						break;

					default:
						break;
				}

				fold = new Folder(FolderType.extraTmpFolder, Path.Combine(AppDataFolder_BT, "extraTmp"), FolderAttribute.temporary);
				foldersDB.Add(fold.FolderType, fold);

				fold = new Folder(FolderType.cfgRestore, Path.Combine(AppDataFolder_BT, "cfgRestore"), FolderAttribute.permanent);
				foldersDB.Add(fold.FolderType, fold);

				fold = new Folder(FolderType.lpzContent, Path.Combine(AppDataFolder_BT, "lpzContent"), FolderAttribute.session);
				foldersDB.Add(fold.FolderType, fold);

				fold = new Folder(FolderType.guiTemplateWorkingFolder, Path.Combine(AppDataFolder_BT, "guiTemplate"), FolderAttribute.session);
				foldersDB.Add(fold.FolderType, fold);

				fold = new Folder(FolderType.guiTemplateWorkingFolderLocalizer, Path.Combine(AppDataFolder_BT, "guiTemplateLoc"), FolderAttribute.temporary);
				foldersDB.Add(fold.FolderType, fold);

				fold = new Folder(FolderType.pluginsDataRepository, Path.Combine(AppDataFolder_BT, "pluginsDataRep"), FolderAttribute.permanent);
				foldersDB.Add(fold.FolderType, fold);

				fold = new Folder(FolderType.skinsRepository, Path.Combine(AppDataFolder_BT, "skins"), FolderAttribute.permanent);
				foldersDB.Add(fold.FolderType, fold);

				inited = true;
			}
		}

		/// <summary>
		/// Returns the actual path of the required special folder
		/// </summary>
		/// <param name="folder">required folder</param>
		/// <returns></returns>
		public static string GetFolder(FolderType folder)
		{
			if (!inited)
			{
				Init();
			}

			// An unregistered FolderType throws KeyNotFoundException here.
			Folder FolderDesc = foldersDB[folder];

			return FolderDesc.Path;
		}

		/// <summary>
		/// Create the folder by deleting any existing folder(or file with the same specled name) on the disk
		/// </summary>
		/// <param name="folder"></param>
		public static void CreateFolder(FolderType folder)
		{
			// Empties or removes the existing path first, so the folder is recreated empty.
			ClearFolder(folder, BTUtil.DeleteOptions.DeleteIfExists);
			BTUtil.CreateFolder(foldersDB[folder].Path);
		}

		/// <summary>
		/// removes the files in the specified folder
		/// </summary>
		/// <param name="folder"></param>
		public static void ClearFolder(FolderType folder, BTUtil.DeleteOptions opt)
		{
			try
			{
				BTUtil.ClearFolder(foldersDB[folder].Path, opt);
			}
			catch
			{
                // RM may still be null early in start-up, so an untranslated message is used
                // instead.
                if (GenericUtility.RM != null)  // can occor during initialization stage before the RM object creation
				    throw new BTException(GenericUtility.RM.GetString("cantCancelTmpDir", new string[] { }));
                throw new BTException("unable to delete folder");
			}
		}

		public static void ClearFolder(FolderType folder)
		{
			// Passes the zero value of DeleteOptions.
			ClearFolder(folder, default(BTUtil.DeleteOptions));
		}

		internal static void InitAppFolders()
		{
			InitAppFolders(0);
		}

		internal static void InitAppFolders(int FoldersToExclude)
		{
			if (!inited)
			{
				Init();
			}

			foreach (Folder s in foldersDB.Values)
			{
				// A folder is skipped only when every bit of its FolderType value is set in the
				// mask. With a type worth 4, a mask of 6 skips it and a mask of 2 keeps it. A type
				// worth 0 always matches and is always skipped.
				if ((FoldersToExclude & (int)(s.FolderType)) != (int)(s.FolderType))
				{
					if (s.FolderAttribute == FolderAttribute.temporary)
					{
						BTUtil.ClearFolder(s.Path, BTUtil.DeleteOptions.DeleteIfExists);
					}
					BTUtil.CreateFolder(s.Path);
				}
			}
		}

		internal static void UninitAppFolders()
		{
			// Iterates the table without building it; before Init it is empty and nothing happens.
			// Folders are emptied but not recreated.
			foreach (Folder s in foldersDB.Values)
			{
				if (s.FolderAttribute == FolderAttribute.temporary)
				{
					BTUtil.ClearFolder(s.Path, BTUtil.DeleteOptions.DeleteIfExists);
				}
			}
		}

		internal static void CopyFolder(FolderType sourceFolder, FolderType destFolder)
		{
			try
			{
				// Uses GetFolder, so this works even before the table has been built.
				BTUtil.CopyFolder(GetFolder(sourceFolder), GetFolder(destFolder));
			}
			catch (Exception)
			{
				// The original exception is dropped, and callers get only internalError_unableToCopyFolder.
				throw new BTException((int)ErrorCodes.internalError_unableToCopyFolder);
			}
		}
	}

	/// <summary>
	/// One table entry: the path, its lifetime attribute and the FolderType key it is stored under.
	/// ToString returns the path.
	/// </summary>
	internal class Folder
	{
		private string _path;
		public string Path { get { return _path; } set { _path = value; } }

		private FolderAttribute _folderAttribute;
		internal FolderAttribute FolderAttribute { get { return _folderAttribute; } set { _folderAttribute = value; } }

		private FolderType _folderType;
		internal FolderType FolderType { get { return _folderType; } set { _folderType = value; } }

		public Folder(FolderType folderType, string path, FolderAttribute folderAttribute)
		{
			_path = path;
			_folderAttribute = folderAttribute;
			_folderType = folderType;
		}

		public override string ToString()
		{
			return _path;
		}
	}
}
