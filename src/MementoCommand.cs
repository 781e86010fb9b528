namespace XmlEditer
{
    /// <summary>
    /// メメントコマンドクラス
    /// </summary>
    /// <typeparam name="TData">メメント情報の型</typeparam>
    /// <typeparam name="TTarget">編集を行うオブジェクトの型</typeparam>
    public sealed class MementoCommand<TData, TTarget> : ICommand
    {
        /// <summary>メメントを行うオブジェクト</summary>
        private Memento<TData, TTarget> _Memento;
        /// <summary>1つ前のメメント状態</summary>
        private TData _Prev;
        /// <summary>次のメメント状態</summary>
        private TData _Next;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="prev">1つ前のメメント状態</param>
        /// <param name="next">次のメメント状態</param>
        public MementoCommand(Memento<TData, TTarget> prev, Memento<TData, TTarget> next)
        {
            // Both states are replayed through the prev memento, so next is used only for its data
            // and is not kept.
            _Memento = prev;
            _Prev = prev.MementoData;
            _Next = next.MementoData;
        }

        /// <summary>
        /// 処理の実行
        /// </summary>
        void ICommand.Invoke()
        {
            // Re-reads the current state just before applying next, so undo returns to what was
            // live at invocation rather than at construction.
            _Prev = _Memento.MementoData;
            _Memento.SetMemento(_Next);
        }
        /// <summary>
        /// 処理の取り消し
        /// </summary>
        void ICommand.Undo()
        {
            _Memento.SetMemento(_Prev);
        }
        /// <summary>
        /// 処理のやり直し
        /// </summary>
        void ICommand.Redo()
        {
            _Memento.SetMemento(_Next);
        }
    }
}
