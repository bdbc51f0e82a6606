/*
 * Reads and writes the binary IR file of one command, named ir{Id}.ir inside a given folder, as a
 * header followed by a data block, and empties that folder. IRCommandDAO calls LoadIRCommandData
 * while loading, and calls Clear and then SaveIRCommandData while saving. File problems surface as
 * BTException with ErrorCodes values.
 */
using System;
using System.IO;
using CalraVia.Core.Utils;
using CalraVia.Core.Exceptions;
using calravia.TiIntMM.Managers;

namespace calravia.TiIntMM.IRManagement.DAL
{
    class IRFilesManager
    {
        public struct IRFile
        {
            public byte[] Header; // Header 32 byte file IR
            public byte[] Data;   // Dati 768 byte file IR
        }

        #region INTERFACE METHODS
        /// <summary>
        /// Builds the path from the Id (Id 12 gives ir12.ir) and fails with IRFileNotExists when
        /// that file is absent. Otherwise it reads 32 header bytes and then 768 data bytes into
        /// fresh buffers. An exception during the reads becomes IRFileReadingError carrying the
        /// path.
        /// </summary>
        internal IRFile LoadIRCommandData(int id, string dataPath)
        {
            string path = Path.Combine(dataPath, String.Format("ir{0}.ir", id));

            //Valid command
            if (File.Exists(path) == false)
                throw new BTException((int)ErrorCodes.IRFileNotExists, new string[] { id.ToString() }); 

            IRFile result = new IRFile();

            using (FileStream fs = File.OpenRead(path))
            {
                using (BinaryReader bw = new BinaryReader(fs))
                {
                    try
                    {
                        byte[] buffer = new byte[32];
                        bw.Read(buffer, 0, 32);
                        result.Header = buffer;

                        buffer = new byte[768];
                        bw.Read(buffer, 0, 768);
                        result.Data = buffer;
                    }
                    catch (Exception)
                    {
                        throw new BTException((int)ErrorCodes.IRFileReadingError, path); 
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Deletes an existing file first, then writes the header and data arrays back to back with
        /// no length prefix. An exception during the writes becomes IRFileWritingError with the
        /// file name.
        /// </summary>
        internal void SaveIRCommandData(int id, IRFile data, string dataPath)
        {
            string fileName = Path.Combine(dataPath, String.Format("ir{0}.ir", id));

            //If file already exists, we must delete it...
            if (File.Exists(fileName))
                BTUtil.SafeDeleteFile(fileName);

            using (FileStream fs = File.OpenWrite(fileName))
            {
                using (BinaryWriter bw = new BinaryWriter(fs))
                {
                    try
                    {
                        bw.Write(data.Header);
                        bw.Write(data.Data);
                        bw.Flush();
                    }
                    catch (Exception)
                    {
                        throw new BTException((int)ErrorCodes.IRFileWritingError , fileName); 
                    }
                }
            }
        }

        /// <summary>
        /// Delegates to BTUtil.ClearFolder with the DeleteOnlyFilesWithExtension option. SaveData
        /// calls it just before rewriting every command file.
        /// </summary>
        internal void Clear(String _irFilesDir)
        {
            BTUtil.ClearFolder(_irFilesDir, BTUtil.DeleteOptions.DeleteOnlyFilesWithExtension);
        }
        #endregion //INTERFACE METHODS
    }
}
