/*
 * Shared data shapes for the editor's grid and columns, plus two helpers that flatten control and
 * menu trees. The structs cannot be changed once built, because their setters are private; the
 * classes are plain mutable holders. GetAllControls and GetAllToolStripItems walk a tree depth
 * first and return every descendant in visit order, so a caller can apply one change, such as
 * language text, to all of them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace XmlEditer {
  /// <summary>共通情報</summary>
  public class Common {
    /// <summary>セルデータ</summary>
    public struct CellData {
      /// <summary>背景色を取得</summary>
      /// <value>背景色</value>
      public Color BackColor { get; private set; }
      /// <summary>文字色を取得</summary>
      /// <value>文字色</value>
      public Color FontColor { get; private set; }
      /// <summary>表示名を取得</summary>
      /// <value>表示名</value>
      public string Value { get; private set; }
      /// <summary>フラグを取得</summary>
      /// <value>フラグ</value>
      public bool WrapMode { get; private set; }
      /// <summary>フラグを取得</summary>
      /// <value>フラグ</value>
      public bool CommentRow { get; private set; }

      /// <summary>コンストラクタ</summary>
      /// <param name="back">背景色</param>
      /// <param name="font">文字色</param>
      /// <param name="value">表示名</param>
      /// <param name="wrap">フラグ</param>
      /// <param name="comment">フラグ</param>
      public CellData(Color back, Color font, string value, bool wrap, bool comment) : this() {
        // The : this() chain clears every field first, which a struct constructor needs before it
        // may call auto-property setters. The values then stay fixed for the life of the struct.
        BackColor = back;
        FontColor = font;
        Value = value;
        WrapMode = wrap;
        CommentRow = comment;
      }
    }

    /// <summary>行情報</summary>
    public struct RowInfo {
      /// <summary>行の高さを取得</summary>
      /// <remarks>現在未使用</remarks>
      /// <value>行の高さ</value>
      public int Height { get; private set; }

      /// <summary>コンストラクタ</summary>
      /// <param name="height">行の高さ</param>
      public RowInfo(int height) : this() {
        // The height is stored exactly as given; nothing here checks its range.
        Height = height;
      }
    }

    /// <summary>ファイル情報</summary>
    public struct FileInfo {
      /// <summary>区切り文字</summary>
      /// <value>区切り文字</value>
      public char Separate { get; private set; }

      /// <summary>コンストラクタ</summary>
      /// <param name="sepa">区切り文字</param>
      public FileInfo(char sepa) : this() {
        Separate = sepa;
      }
    }

    /// <summary>コントロールのタイプ</summary>
    public enum EnumColumnType {
      /// <summary>入力欄</summary>
      Normal,
      /// <summary>DataList選択</summary>
      DataList,
      /// <summary>コンボ</summary>
      ComboList,
    }

    /// <summary>Fileタイプ</summary>
    public class ColumnAddData {
      /// <summary>カラム名</summary>
      /// <value>カラム名</value>
      public string ColumnName { get; set; }
      /// <summary>XmlKey</summary>
      /// <value>XmlKey</value>
      public string XmlKey { get; set; }
      /// <summary>表示形式</summary>
      /// <value>表示形式</value>
      public EnumColumnType Type { get; set; }

      /// <summary>コンストラクタ</summary>
      /// <param name="name">カラム名</param>
      /// <param name="key">XmlKey</param>
      /// <param name="type">表示形式</param>
      public ColumnAddData(string name, string key, EnumColumnType type) {
        // Inside this class, the nested EnumColumnType (Int, String) hides the outer
        // Common.EnumColumnType. So the Type property and the type parameter use the nested enum,
        // not Normal, DataList or ComboList.
        ColumnName = name;
        XmlKey = key;
        Type = type;
      }

      /// <summary>カラムのタイプ</summary>
      public enum EnumColumnType {
        /// <summary>数値</summary>
        Int,
        /// <summary>文字列</summary>
        String,
      }
    }

    /// <summary>カラム情報</summary>
    public class ColumnInfo {
      /// <summary>カラム名</summary>
      /// <value>カラム名</value>
      public string ColumnName { get; set; }
      /// <summary>XmlKey名</summary>
      /// <value>XmlKey名</value>
      public string XmlKey { get; set; }
      /// <summary>カラム幅</summary>
      /// <value>カラム幅</value>
      public int Width { get; set; }
      /// <summary>Dataタイプ</summary>
      /// <value>Dataタイプ</value>
      public EnumColumnType DataList { get; set; }

      /// <summary>コンストラクタ</summary>
      /// <param name="name">カラム名</param>
      /// <param name="key">XmlKey</param>
      /// <param name="width">カラム幅</param>
      /// <param name="list">Dataタイプ</param>
      public ColumnInfo(string name, string key, int width, EnumColumnType list) {
        // Unlike in ColumnAddData, DataList here is the outer Common.EnumColumnType, which picks
        // an input box, a list picker or a combo for the column.
        ColumnName = name;
        XmlKey = key;
        Width = width;
        DataList = list;
      }
    }

    /// <summary>行データ情報</summary>
    public class RowData {
      /// <summary>カラム名</summary>
      /// <value>カラム名</value>
      public string DataName { get; set; }
      /// <summary>表示データ</summary>
      /// <value>表示データ</value>
      public string Value { get; set; }
      /// <summary>Dataタイプ</summary>
      /// <remarks>RowData無しで行表示を行う場合試用</remarks>
      /// <value>Dataタイプ</value>
      public EnumColumnType DataList { get; set; }

      /// <summary>コンストラクタ</summary>
      /// <param name="name">カラム名</param>
      /// <param name="value">表示データ</param>
      /// <param name="list">Dataタイプ</param>
      public RowData(string name, string value, EnumColumnType list) {
        // Holds a single named value together with the control type used to show it.
        DataName = name;
        Value = value;
        DataList = list;
      }
    }

    /// <summary>ファイル名指標(仮)列挙体</summary>
    public enum EnumIndicationFileLink {
      /// <summary>パス名</summary>
      FullPath,
      /// <summary>ファイル名</summary>
      FileName,
    }

    /// <summary>Control取得処理（※再起呼び出し）</summary>
    /// <param name="top">親Control</param>
    /// <returns>Controlリスト</returns>
    public static Control[] GetAllControls(Control top) {
      // Pre-order walk that leaves out top itself. A top with child A (which holds A1) and child B
      // gives A, A1, B. A control with no children gives an empty array.
      List<Control> ctrls = new List<Control>();
      foreach (Control child in top.Controls) {
        ctrls.Add(child);
        //child以下にあるすべてのコントロールを取得する
        ctrls.AddRange(GetAllControls(child));
      }
      // The list is copied to an array at each level, so deep trees build one array per control
      // visited.
      return ctrls.ToArray();
    }

    /// <summary>ToolStripMenuItem取得処理</summary>
    /// <param name="top">親Control</param>
    /// <returns>Controlリスト</returns>
    public static ToolStripMenuItem[] GetAllToolStripItems(object top) {
      // Accepts any object but handles only MenuStrip, ContextMenuStrip and ToolStripMenuItem.
      // Anything else, or a menu with no items, gives an empty array.
      List<ToolStripMenuItem> ctrls = new List<ToolStripMenuItem>();
      // In this branch the foreach casts every top-level item to ToolStripMenuItem, while the two
      // branches below test each item first.
      if (top is MenuStrip) {
        foreach (ToolStripMenuItem child in ((MenuStrip)top).Items) {
          ctrls.Add(child);
          //child以下にあるすべてのコントロールを取得する
          ctrls.AddRange(GetAllToolStripItems(child));
        }
      } else if (top is ContextMenuStrip) {
        // Entries that are not ToolStripMenuItem, such as separators, are skipped and not
        // descended into.
        foreach (ToolStripItem item in ((ContextMenuStrip)top).Items) {
          if (item is ToolStripMenuItem) {
            ToolStripMenuItem child = item as ToolStripMenuItem;
            ctrls.Add(child);
            //child以下にあるすべてのコントロールを取得する
            ctrls.AddRange(GetAllToolStripItems(child));
          }
        }
      } else if (top is ToolStripMenuItem) {
        // Nested levels come from DropDownItems, so the recursion reaches submenus at any depth
        // and lists each item before its own children.
        foreach (ToolStripItem item in ((ToolStripMenuItem)top).DropDownItems) {
          if (item is ToolStripMenuItem) {
            ToolStripMenuItem child = item as ToolStripMenuItem;
            ctrls.Add(child);
            //child以下にあるすべてのコントロールを取得する
            ctrls.AddRange(GetAllToolStripItems(child));
          }
        }
      }
      return ctrls.ToArray();
    }
  }
}
