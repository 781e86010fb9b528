/*
 * Keeps an undo history and a redo history of ICommand objects. Invoke runs a command, clears the
 * redo history and pushes the command for undo. Undo reverses the newest command and moves it to
 * the redo history; Redo reapplies it and moves it back. Undo and Redo do nothing when their
 * history is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace XmlEditer
{
    /// <summary>
    /// コマンド管理クラス
    /// </summary>
    public class CommandManager
    {
        /// <summary>
        /// アンドウスタック
        /// </summary>
        private Stack<ICommand> UndoStack;
        /// <summary>
        /// リドゥースタック
        /// </summary>
        private Stack<ICommand> RedoStack;

        /// <summary>
        /// 最大保存回数
        /// </summary>
        private int MaxStack = int.MaxValue;

        /// <summary>
        /// With maxStack of 1 or less, only the latest command is kept, because the trim runs
        /// before the push.
        /// </summary>
        public CommandManager(int maxStack)
        {
            MaxStack = maxStack;
            UndoStack = new Stack<ICommand>();
            RedoStack = new Stack<ICommand>();
        }

        /// <summary>
        /// コマンドを実行
        /// </summary>
        /// <param name="command">コマンド</param>
        public bool Invoke(ICommand command)
        {
            if (UndoStack.Count >= MaxStack)
            {
                // Rebuilds the stack without its oldest entry. With MaxStack 3 and A, B, C stored
                // (C newest), Reverse yields A, B, C and Skip drops A, so the new stack has C on
                // top. Pushing D then leaves B, C, D.
                UndoStack = new Stack<ICommand>(UndoStack.Reverse().Skip(1));
            }

            // If this throws, the trim above has already happened and the command is not recorded.
            command.Invoke();

            // コマンドを実行した時点でRedoスタックをクリア
            RedoStack.Clear();

            // コマンドをUndoスタックに登録
            UndoStack.Push(command);

            // Every path that returns yields true.
            return true;
        }

        /// <summary>
        /// Undo
        /// </summary>
        public void Undo()
        {
            // Undo用のコマンドスタックにコマンドがなければ抜ける
            if (UndoStack.Count() == 0)
            {
                return;
            }
            // Undo用のコマンドスタックからコマンドを取り出してUndo実行
            ICommand command = UndoStack.Pop();
            command.Undo();

            // Redo用のコマンドスタックに退避
            RedoStack.Push(command);
        }

        /// <summary>
        /// Redo
        /// </summary>
        public void Redo()
        {
            // Redo用のコマンドスタックにコマンドがなければ抜ける
            if (RedoStack.Count() == 0)
            {
                return;
            }
            // Redo用のコマンドスタックからコマンドを取り出してRedo実行
            ICommand command = RedoStack.Pop();
            command.Redo();

            // Undo用のコマンドスタックに退避
            UndoStack.Push(command);
        }

        public void Refresh()
        {
            UndoStack.Clear();
            // Empties both histories, so nothing can be undone or redone afterwards.
            RedoStack.Clear();
        }
    }
}
