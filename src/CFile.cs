/*
 * Stateless helpers that turn a byte count into a truncated decimal size string and match a
 * folder's last path segment against recycle-bin names, ignoring case.
 */
using System;
using System.IO;
using System.Linq;

namespace DllShare
{
    public static class CFile
    {
        private static readonly string[] SizeUnits = { "B", "KB", "MB", "GB", "TB" };
        private static readonly string[] RecycleNames = { "$RECYCLE.BIN", "RECYCLER", "RECYCLED" };

        //ファイルサイズの文字列 (1000毎に単位を上げる)
        public static string GetSizeString(long Size)
        {
            int Unit = 0;
            // Division truncates, so 2500 becomes 2 and gives "2KB"; the cap at TB leaves 10^15 as
            // "1000TB".
            while (Size >= 1000 && Unit < SizeUnits.Length - 1)
            {
                Size /= 1000;
                Unit++;
            }
            return Size + SizeUnits[Unit];
        }

        //ごみ箱フォルダか
        public static bool CheckRecycle(string Folder)
        {
            string Name = Path.GetFileName(Folder);
            return RecycleNames.Any(n => string.Equals(n, Name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
