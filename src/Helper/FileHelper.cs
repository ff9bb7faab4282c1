using System;
using System.IO;

namespace id.go.torlator.sidik.Helper
{
    internal class FileHelper
    {
        public bool BytesToFile(byte[] bytes, string fileName)
        {
            try
            {
                // Overwrites an existing file; a failure is logged and gives false.
                File.WriteAllBytes(fileName, bytes);
                return true;
            }
            catch (Exception ex)
            {
                DebugHelper.ErrorLog("FILE", "SIMPAN", nameof(FileHelper), nameof(BytesToFile), ex, true);
                return false;
            }
        }
    }
}
