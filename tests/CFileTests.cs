/*
 * Pins the two CFile helpers: thousand-step, truncating size units topped at TB, and recycle-bin
 * detection that looks only at the final path segment, ignoring case.
 */
using System.IO;
using DllShare;
using Xunit;

namespace ファイル検索専科.Tests
{
    public class CFileTests
    {
        [Fact]
        public void GetSizeString_StartsEachUnitAtAThousand()
        {
            Assert.Equal("0B", CFile.GetSizeString(0));
            Assert.Equal("999B", CFile.GetSizeString(999));
            Assert.Equal("1KB", CFile.GetSizeString(1000));
            // 999999 divides once to 999, so it stays in KB rather than rounding up to MB.
            Assert.Equal("999KB", CFile.GetSizeString(999999));
            Assert.Equal("1MB", CFile.GetSizeString(1000000));
            Assert.Equal("1GB", CFile.GetSizeString(1000000000));
            Assert.Equal("1TB", CFile.GetSizeString(1000000000000));
            // Past TB the loop stops dividing, so 10^15 bytes reads "1000TB".
            Assert.Equal("1000TB", CFile.GetSizeString(1000000000000000));
        }

        [Fact]
        public void CheckRecycle_KnowsTheRecycleBinNamesInAnyCase()
        {
            string Root = Path.GetTempPath();
            Assert.True(CFile.CheckRecycle(Path.Combine(Root, "$RECYCLE.BIN")));
            Assert.True(CFile.CheckRecycle(Path.Combine(Root, "$Recycle.Bin")));
            Assert.True(CFile.CheckRecycle(Path.Combine(Root, "Recycler")));
            Assert.True(CFile.CheckRecycle(Path.Combine(Root, "RECYCLED")));
            Assert.False(CFile.CheckRecycle(Path.Combine(Root, "Documents")));
            // A folder inside a recycle bin is not itself one, because only the last segment
            // counts.
            Assert.False(CFile.CheckRecycle(Path.Combine(Root, "$RECYCLE.BIN", "Documents")));
        }
    }
}
