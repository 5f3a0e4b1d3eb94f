/*
 * Mutable selection state that the main form shares with its grid and search dialog.
 */
namespace ファイル検索専科
{
    public class CTreeViewData
    {
        //フォルダツリーで選択したフォルダ (マイコンピュータはnull)
        public string SelectDirFullPath { get; set; }
    }
}
