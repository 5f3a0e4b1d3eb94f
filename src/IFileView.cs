/*
 * Callbacks that a file list uses to reach its host form; CMainForm implements them.
 */
namespace ファイル検索専科
{
    public interface IFileView
    {
        //他のビューの選択解除
        void SelectOffReq();

        //ファイルのダブルクリック
        void FileDoubleClick(string FileName);
    }
}
