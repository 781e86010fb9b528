namespace XmlEditer
{
    /// <summary>
    /// Base for undo snapshots: MementoData holds the state last applied, and SetMemento writes a
    /// given state back into Target.
    /// </summary>
    public abstract class Memento<TData, TTarget>
    {
        /// <summary>
        /// 現在のメメント情報
        /// </summary>
        public TData MementoData { get; protected set; }
        /// <summary>
        /// 編集を行うオブジェクト
        /// </summary>
        protected TTarget Target { get; set; }
        /// <summary>
        /// メメント情報を各コントロールに反映
        /// </summary>
        /// <param name="mementoData">メメント情報</param>
        public abstract void SetMemento(TData mementoData);
    }
}
