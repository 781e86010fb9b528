/*
 * Declares the grid change modes and three small contracts: commands that run through Invoke and
 * are reverted by Undo and reapplied by Redo, and controls and forms that load their text from
 * language data.
 */
namespace XmlEditer
{
    public enum EnumXmlGridChangeMode
    {
        CellUpdate = 0,
        InsertColumnBefore,
        InsertColumnAfter,
        InsertRowBefore,
        InsertRowAfter,
        DeleteColumnBefore,
        DeleteColumnAfter,
        DeleteRowBefore,
        DeleteRowAfter,
    }

    /// <summary>
    /// Invoke, Undo and Redo are separate entry points, so an implementation keeps whatever state
    /// Undo needs to restore.
    /// </summary>
    public interface ICommand
    {
        //コマンドの実行，再実行
        void Invoke();

        //コマンドの取り消し
        void Undo();
        
        //コマンドのやり直し
        void Redo();
    }

    public interface ICustomControlLanguage
    {
        /// <summary>
        /// 言語ファイルのデータを項目にセットする
        /// </summary>
        void SetLanguageData();
    }
}

namespace XmlEditer
{
    public interface ICustomForm
    {
        /// <summary>
        /// 言語をフォームにセットする
        /// </summary>
        void ChangeLanguage();
    }
}
