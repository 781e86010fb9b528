/*
 * Converts between XML documents and two in-memory grid forms: a DataGridView bound to a
 * DataTable, and a set of Common arrays and dictionaries that describe columns, rows, cells and
 * list values. ConvertDataGrid writes the first form as ColumnData and List sections. GetXmlData
 * reads that layout back into a DataTable of values plus a parallel DataTable of "R,G,B" colour
 * strings. ConvertGridData writes the second form as ColumnsInfo, RowsInfo, DataList, ComboList
 * and List sections under a root that carries the separator character, and GetGridData parses such
 * a file back through the private Get* helpers. Colours are stored as "R,G,B" text without alpha,
 * and DataList cells are split on the separator into Data children on write and joined again by
 * GetNodeValue on read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace XmlEditer
{
    /// <summary>
    /// XMLファイルデータを扱います
    /// </summary>
    public class XmlConverter
    {
        /// <summary>文字列区切り文字</summary>
        private const string FileAttributeSeparate = "Separate";

        /// <summary>列情報要素名</summary>
        private const string ColumnInfoElement = "ColumnsInfo";
        /// <summary>列情報要素 - ヘッダテキスト属性名</summary>
        private const string ColumnInfoAttributeHeaderText = "HeaderText";
        /// <summary>列情報要素 - 幅属性名</summary>
        private const string ColumnInfoAttributeWidth = "Width";
        /// <summary>列情報要素 - データリスト属性名</summary>
        private const string ColumnInfoAttributeList = "List";

        /// <summary>行情報要素名</summary>
        private const string RowInfoElement = "RowsInfo";
        /// <summary>行情報要素 - 高さ属性名</summary>
        private const string RowInfoAttributeHeight = "Height";

        /// <summary>データリスト要素名</summary>
        private const string DataListElement = "DataList";
        /// <summary>コンボボックスリスト要素名</summary>
        private const string ComboListElement = "ComboList";

        /// <summary>キー属性名</summary>
        private const string KeyAttribute = "Key";

        /// <summary>パラメータノード名</summary>
        private const string ParameterElement = "Parameter";

        /// <summary>値ノード名</summary>
        private const string ValueElement = "Value";

        /// <summary>リストノード名</summary>
        private const string ListElement = "List";

        /// <summary>データノード名</summary>
        private const string DataElement = "Data";

        /// <summary>列ノード名</summary>
        private const string ColumnElement = "Column";

        /// <summary>セル - 背景色属性名</summary>
        private const string CellAttributeBackColor = "BackColor";

        /// <summary>セル - 文字色属性名</summary>
        private const string CellAttributeFontColor = "FontColor";

        /// <summary>セル - 折り返し属性名</summary>
        private const string CellAttributeWrapMode = "Wrap";

        /// <summary>
        /// DataGridViewに表示されているデータをXMLにして返します
        /// </summary>
        /// <param name="grid">DataGridViewコンポーネント</param>
        /// <param name="strElement">ルートエレメント名文字列</param>
        /// <returns>XmlDocument 形式のデータ</returns>
        public static XmlDocument ConvertDataGrid(DataGridView grid, string strElement)
        {
            // The grid must be bound to a DataTable, or the cast throws. Grid columns are matched
            // to table columns by index below, so both must have the same columns in the same
            // order.
            XmlDocument doc = new XmlDocument();
            DataTable dTable = (DataTable)grid.DataSource;

            // The declaration becomes the document's first child, so the root element is appended
            // after it, once the whole tree is built.
            XmlDeclaration xDec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(xDec);

            XmlElement xRoot = doc.CreateElement(strElement);
            // The xsi and xsd namespace declarations are written as plain attributes on the root;
            // no element written here uses these prefixes.
            XmlAttribute xAttrib = doc.CreateAttribute("xmlns:xsi");
            xAttrib.Value = "http://www.w3.org/2001/XMLSchema-instance";
            XmlAttribute xAttrib2 = doc.CreateAttribute("xmlns:xsd");
            xAttrib2.Value = "http://www.w3.org/2001/XMLSchema";
            xRoot.Attributes.Append(xAttrib);
            xRoot.Attributes.Append(xAttrib2);

            // ColumnData holds one element per column, named after the DataTable column. Its Text,
            // Width and Type attributes are read back by GetColumnData and the ColumnData
            // constructor.
            XmlElement column = doc.CreateElement("ColumnData");

            for (int i = 0; i < grid.Columns.Count; i++)
            {
                // The column name becomes an element name, so it must be a valid XML name, or
                // CreateElement throws.
                XmlElement col = doc.CreateElement(dTable.Columns[i].ColumnName);
                XmlAttribute atr = doc.CreateAttribute("Text");
                atr.Value = grid.Columns[i].HeaderText;
                col.Attributes.Append(atr);
                atr = doc.CreateAttribute(ColumnInfoAttributeWidth);
                atr.Value = grid.Columns[i].Width.ToString();
                col.Attributes.Append(atr);
                atr = doc.CreateAttribute("Type");
                // DataType.ToString() gives the full type name, e.g. "System.Int32", which
                // ColumnData resolves again with Type.GetType when the file is read.
                atr.Value = dTable.Columns[i].DataType.ToString();
                col.Attributes.Append(atr);
                column.AppendChild(col);
            }

            xRoot.AppendChild(column);

            XmlElement list = doc.CreateElement(ListElement);

            // Values come from dTable.Rows[rows] and colours from grid[cols, rows] at the same
            // indexes, so grid rows are expected to follow table row order.
            for (int rows = 0; rows < dTable.Rows.Count; rows++)
            {
                XmlElement data = doc.CreateElement(DataElement);

                for (int cols = 0; cols < dTable.Columns.Count; cols++)
                {
                    XmlElement cell = doc.CreateElement(dTable.Columns[cols].ColumnName);
                    // A DBNull value becomes an empty string here; GetTableData turns empty text
                    // back into DBNull for non-string columns.
                    XmlText txt = doc.CreateTextNode(dTable.Rows[rows][cols].ToString());
                    cell.AppendChild(txt);
                    XmlAttribute atr = doc.CreateAttribute("Color");
                    // A cell without its own back colour gets white, so every cell carries a Color
                    // attribute, which GetTableData reads without checking.
                    Color color = grid[cols, rows].Style.BackColor;
                    if (color.IsEmpty || string.IsNullOrEmpty(color.Name))
                        color = Color.White;

                    // Only R, G and B are kept, e.g. white becomes "255,255,255"; alpha is
                    // dropped.
                    string ColorCode = string.Join(",", color.R, color.G, color.B);

                    atr.Value = ColorCode;
                    cell.Attributes.Append(atr);

                    data.AppendChild(cell);
                }

                list.AppendChild(data);
            }

            xRoot.AppendChild(list);

            doc.AppendChild(xRoot);

            return doc;
        }

        /// <summary>
        /// GridViewの情報からドキュメントを作成して返します
        /// </summary>
        /// <param name="strElement">ルートエレメント名</param>
        /// <param name="fileInfo">ファイル情報</param>
        /// <param name="columns">列情報</param>
        /// <param name="rows">行情報</param>
        /// <param name="cells">セルデータ</param>
        /// <param name="dataList">各列リスト情報</param>
        /// <param name="comboList">コンボボックスリスト情報</param>
        /// <returns>XmlDocument ファイルデータ</returns>
        public static XmlDocument ConvertGridData(string strElement, Common.FileInfo fileInfo, Common.ColumnInfo[] columns, Common.RowInfo[] rows, Common.CellData[,] cells, Dictionary<string, Dictionary<string, string>> dataList, Dictionary<string, List<string>> comboList)
        {
            // ファイルドキュメント作成用変数
            XmlDocument doc = new XmlDocument();

            // XML宣言要素作成
            XmlDeclaration xDec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(xDec);

            // ルート要素作成
            XmlElement ndRoot = doc.CreateElement(strElement);
            XmlAttribute atRoot1 = doc.CreateAttribute("xmlns:xsi");
            atRoot1.Value = "http://www.w3.org/2001/XMLSchema-instance";
            XmlAttribute atRoot2 = doc.CreateAttribute("xmlns:xsd");
            atRoot2.Value = "http://www.w3.org/2001/XMLSchema";
            XmlAttribute atRoot3 = doc.CreateAttribute(FileAttributeSeparate);
            // The separator char is written as its text, e.g. ";", and GetGridData takes the
            // attribute's first character back.
            atRoot3.Value = fileInfo.Separate.ToString();
            ndRoot.Attributes.Append(atRoot1);
            ndRoot.Attributes.Append(atRoot2);
            ndRoot.Attributes.Append(atRoot3);

            // カラム情報配下要素作成
            XmlElement ndColumnsInfo = doc.CreateElement(ColumnInfoElement);

            // Each column becomes an element named by its XmlKey, which GetColumnInfo reads back
            // as the key, so XmlKey must be a valid XML name.
            for (int clm = 0; clm < columns.Length; clm++)
            {
                XmlElement ndColumnInfo = doc.CreateElement(columns[clm].XmlKey);
                XmlAttribute atColumn = doc.CreateAttribute(ColumnInfoAttributeHeaderText);
                atColumn.Value = columns[clm].ColumnName;
                ndColumnInfo.Attributes.Append(atColumn);
                atColumn = doc.CreateAttribute(ColumnInfoAttributeWidth);
                atColumn.Value = columns[clm].Width.ToString();
                ndColumnInfo.Attributes.Append(atColumn);
                atColumn = doc.CreateAttribute(ColumnInfoAttributeList);
                // The EnumColumnType value is written by name, and GetColumnInfo parses it back
                // with Enum.Parse.
                atColumn.Value = columns[clm].DataList.ToString();
                ndColumnInfo.Attributes.Append(atColumn);

                ndColumnsInfo.AppendChild(ndColumnInfo);
            }

            // ルート要素に末尾追加
            ndRoot.AppendChild(ndColumnsInfo);

            // 行情報配下要素作成
            XmlElement ndRowsInfo = doc.CreateElement(RowInfoElement);

            for (int row = 0; row < rows.Length; row++)
            {
                // Row elements are named Row0, Row1 and so on. GetRowInfo ignores these names and
                // uses document order alone, so only the Height values carry data.
                XmlElement ndRowInfo = doc.CreateElement("Row" + row.ToString());
                XmlAttribute atRow = doc.CreateAttribute(RowInfoAttributeHeight);
                atRow.Value = rows[row].Height.ToString();
                ndRowInfo.Attributes.Append(atRow);

                ndRowsInfo.AppendChild(ndRowInfo);
            }

            // ルート要素に末尾追加
            ndRoot.AppendChild(ndRowsInfo);

            // データリスト配下要素作成
            XmlElement ndDataList = doc.CreateElement(DataListElement);

            // Only the keys of each inner dictionary are written, one Data element per key. The
            // values are not stored, and GetDataList restores every value as an empty string.
            foreach (var dic in dataList)
            {
                XmlElement ndColumn = doc.CreateElement(ColumnElement);
                XmlAttribute atKey = doc.CreateAttribute(KeyAttribute);
                atKey.Value = dic.Key;
                ndColumn.Attributes.Append(atKey);

                foreach (var keyValue in dic.Value)
                {
                    XmlElement ndData = doc.CreateElement(DataElement);
                    XmlText txt = doc.CreateTextNode(keyValue.Key);
                    ndData.AppendChild(txt);
                    ndColumn.AppendChild(ndData);
                }

                ndDataList.AppendChild(ndColumn);
            }

            // ルート要素に末尾追加
            ndRoot.AppendChild(ndDataList);

            // コンボボックスリスト配下要素作成
            XmlElement ndComboList = doc.CreateElement(ComboListElement);

            // Combo entries keep their list order and any duplicates, since they are written as a
            // plain sequence of Data elements.
            foreach (var comboKeyValue in comboList)
            {
                XmlElement ndComboColumn = doc.CreateElement(ColumnElement);
                XmlAttribute atKey = doc.CreateAttribute(KeyAttribute);
                atKey.Value = comboKeyValue.Key;
                ndComboColumn.Attributes.Append(atKey);

                foreach (var value in comboKeyValue.Value)
                {
                    XmlElement ndData = doc.CreateElement(DataElement);
                    XmlText txt = doc.CreateTextNode(value);
                    ndData.AppendChild(txt);
                    ndComboColumn.AppendChild(ndData);
                }

                ndComboList.AppendChild(ndComboColumn);
            }

            // ルート要素に末尾追加
            ndRoot.AppendChild(ndComboList);

            // データ配下要素作成
            XmlElement ndList = doc.CreateElement(ListElement);

            // Rows are counted from rows.Length and columns from columns.Length. cells must
            // therefore be at least columns.Length by rows.Length, indexed [column, row].
            for (int rw = 0; rw < rows.Length; rw++)
            {
                // A comment row is flagged on its first cell and is saved as an XML comment
                // holding that cell's text; its other cells are not written. GetCellData turns an
                // XML comment back into such a row.
                if (cells[0, rw].CommentRow)
                {
                    XmlComment ndComment = doc.CreateComment(cells[0, rw].Value);
                    ndList.AppendChild(ndComment);
                }
                else
                {
                    XmlElement ndData = doc.CreateElement(DataElement);

                    for (int clm = 0; clm < columns.Length; clm++)
                    {
                        XmlElement ndValue = doc.CreateElement(columns[clm].XmlKey);

                        // A DataList column's value is split on the separator into Data children;
                        // any other column is stored as a single text node.
                        if (columns[clm].DataList == Common.EnumColumnType.DataList)
                            SetListNode(doc, ndValue, cells[clm, rw].Value, fileInfo.Separate);
                        else
                        {
                            XmlText txt = doc.CreateTextNode(cells[clm, rw].Value);
                            ndValue.AppendChild(txt);
                        }

                        XmlAttribute atValue = doc.CreateAttribute(CellAttributeBackColor);
                        Color color = cells[clm, rw].BackColor;
                        // A colour whose ARGB value is zero, such as Color.Empty, has Name "0". It
                        // is written as white for the background, and as black for the text below.
                        if (color.Name == "0")
                            color = Color.White;

                        string ColorCode = string.Join(",", color.R, color.G, color.B);

                        atValue.Value = ColorCode;
                        ndValue.Attributes.Append(atValue);

                        atValue = doc.CreateAttribute(CellAttributeFontColor);

                        color = cells[clm, rw].FontColor;
                        if (color.Name == "0")
                            color = Color.Black;

                        ColorCode = string.Join(",", color.R, color.G, color.B);

                        atValue.Value = ColorCode;
                        ndValue.Attributes.Append(atValue);

                        atValue = doc.CreateAttribute(CellAttributeWrapMode);
                        // GetCellData reads this value back with bool.Parse, so the written text
                        // must be "True" or "False".
                        atValue.Value = cells[clm, rw].WrapMode.ToString();
                        ndValue.Attributes.Append(atValue);

                        ndData.AppendChild(ndValue);
                    }

                    ndList.AppendChild(ndData);
                }
            }

            // The List section is appended after ColumnsInfo. GetGridData reads sections in
            // document order, so the column info is available when the cells are parsed.
            ndRoot.AppendChild(ndList);

            doc.AppendChild(ndRoot);

            return doc;
        }

        /// <summary>
        /// XMLファイルからListが要素である文書構造で返します
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <param name="strElement">root要素の名前をいれる</param>
        /// <param name="table">返り値のDataTableへの参照</param>
        /// <param name="colorTable">セル色情報のDataTable</param>
        /// <returns>列情報のリスト</returns>
        public static List<ColumnData> GetXmlData(string path, out string strElement, out DataTable table, out DataTable colorTable)
        {
            // cols stays null until a ColumnData child is seen. GetTableData builds its columns
            // from cols, so ColumnData must come before the data section, in the order
            // ConvertDataGrid writes them.
            List<ColumnData> cols = null;
            DataTable dTable = new DataTable();
            DataTable colTable = new DataTable();
            XmlDocument doc = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities. Load errors are not
            // caught in this method and reach the caller.
            doc.XmlResolver = null;
            doc.Load(path);

            strElement = string.Empty;
            // Only element children of the document are read, so the declaration and comments are
            // skipped. strElement ends up holding the root element's name.
            foreach (XmlNode node in doc.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    strElement = node.Name;
                    foreach (XmlNode data in node.ChildNodes)
                    {
                        // Every child other than ColumnData goes to GetTableData, and each one
                        // replaces dTable and colTable, so the last such child decides the result.
                        if (data.Name == "ColumnData")
                            cols = GetColumnData(data);
                        else
                            dTable = GetTableData(data, cols, out colTable);
                    }
                }
            }

            table = dTable;
            colorTable = colTable;

            return cols;
        }

        /// <summary>
        /// ファイルデータからGridViewへ格納する情報を返します
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <param name="fileInfo">ファイル情報</param>
        /// <param name="columns">カラム情報</param>
        /// <param name="rows">行情報</param>
        /// <param name="cells">セルデータ</param>
        /// <param name="dataList">各列リスト情報</param>
        /// <param name="comboList">コンボボックスリスト情報</param>
        /// <returns>パース成功したらTrueを返します</returns>
        public static bool GetGridData(string path, out Common.FileInfo fileInfo, out Common.ColumnInfo[] columns, out Common.RowInfo[] rows, out Common.CellData[,] cells, out Dictionary<string, Dictionary<string, string>> dataList, out Dictionary<string, List<string>> comboList)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            bool result = true;
            // Defaults are set before parsing, so every out value is assigned even when Load or a
            // helper throws. Sections missing from the file leave columns, rows or cells null and
            // the dictionaries empty.
            fileInfo = new Common.FileInfo(',');
            columns = null;
            rows = null;
            cells = null;
            dataList = new Dictionary<string, Dictionary<string, string>>();
            comboList = new Dictionary<string, List<string>>();

            try
            {
                doc.Load(path);

                foreach (XmlNode node in doc.ChildNodes)
                {
                    if (node.NodeType == XmlNodeType.Element)
                    {
                        XmlNodeList rootNodes = node.ChildNodes;
                        XmlAttributeCollection attributes = node.Attributes;

                        // 文字列区切り文字取得
                        char Sepa = ',';
                        // Sepa is taken from the first character of a Separate attribute. An empty
                        // attribute value makes [0] throw, and the catch below handles that.
                        foreach (XmlAttribute attribute in attributes)
                        {
                            if (attribute.Name == FileAttributeSeparate)
                            {
                                Sepa = attribute.Value[0];
                            }
                        }
                        // fileInfo is rebuilt here, so a file without a Separate attribute still
                        // yields ','.
                        fileInfo = new Common.FileInfo(Sepa);

                        foreach (XmlNode root in rootNodes)
                        {
                            // Sections are handled in document order. If List comes before
                            // ColumnsInfo, columns is still null and GetCellData takes the array
                            // width from the first row instead. Unknown element names fall through
                            // the switch and are ignored.
                            switch (root.Name)
                            {
                                case ColumnInfoElement: //列情報グループノード発見
                                    columns = GetColumnInfo(root);
                                    break;

                                case RowInfoElement:   // 行情報グループノード発見
                                    rows = GetRowInfo(root);
                                    break;

                                case ListElement: // データノードグループ発見
                                    cells = GetCellData(root, columns, Sepa);
                                    break;

                                case DataListElement: // データリストグループノード発見
                                    dataList = GetDataList(root);
                                    break;

                                case ComboListElement: // コンボボックスリストグループノード発見
                                    comboList = GetComboList(root);
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in loading or parsing shows a localized error box, writes the
                // exception to the log and returns false. Out values filled before the failure
                // keep whatever they were given.
                result = false;
                MessageBox.Show(LanguageData.GetLanguage("Txt_OpenFileError"), LanguageData.GetLanguage("Txt_FileFormatError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Write(Log.EnumLogType.Error, ex.ToString());
            }

            return result;
        }

        /// <summary>
        /// ColumnDataから列情報リストを返します
        /// </summary>
        private static List<ColumnData> GetColumnData(XmlNode columnData)
        {
            List<ColumnData> columns = new List<ColumnData>();

            // Each child element becomes one ColumnData: its element name is the key, and the
            // Text, Width and Type attributes fill the rest. Other attributes are ignored.
            foreach (XmlNode node in columnData.ChildNodes)
            {
                string key = string.Empty;
                string text = string.Empty;
                string width = string.Empty;
                string type = string.Empty;

                key = node.Name;
                foreach (XmlAttribute attri in node.Attributes)
                {
                    switch (attri.Name)
                    {
                        case "Text":
                            text = attri.Value;
                            break;

                        case ColumnInfoAttributeWidth:
                            width = attri.Value;
                            break;

                        case "Type":
                            type = attri.Value;
                            break;
                    }
                }

                // Width and Type are converted in the ColumnData constructor, so a missing or
                // non-numeric Width throws there.
                ColumnData colData = new ColumnData(key, text, width, type);

                columns.Add(colData);
            }

            return columns;
        }

        /// <summary>
        /// 列情報を返します
        /// </summary>
        private static Common.ColumnInfo[] GetColumnInfo(XmlNode columnNode)
        {
            List<Common.ColumnInfo> columns = new List<Common.ColumnInfo>();

            // Each child element is one column, in document order, keyed by its element name as
            // ConvertGridData writes it from XmlKey.
            foreach (XmlNode node in columnNode.ChildNodes)
            {
                string key = string.Empty;
                string header = string.Empty;
                string width = string.Empty;
                string type = "false";

                key = node.Name;
                foreach (XmlAttribute attri in node.Attributes)
                {
                    switch (attri.Name)
                    {
                        case ColumnInfoAttributeHeaderText:
                            header = attri.Value;
                            break;

                        case ColumnInfoAttributeWidth:
                            width = attri.Value;
                            break;

                        case ColumnInfoAttributeList:
                            type = attri.Value;
                            break;
                    }
                }

                // Width must parse as an integer and the type text must name an EnumColumnType
                // member, or the parse throws; the header text may be empty.
                Common.ColumnInfo col = new Common.ColumnInfo(header, key, int.Parse(width), (Common.EnumColumnType)Enum.Parse(typeof(Common.EnumColumnType), type));
                columns.Add(col);
            }

            return columns.ToArray();
        }

        /// <summary>
        /// 行情報を返します
        /// </summary>
        private static Common.RowInfo[] GetRowInfo(XmlNode rowNode)
        {
            List<Common.RowInfo> rows = new List<Common.RowInfo>();

            // Each child is one row in document order, whatever its element name.
            foreach (XmlNode node in rowNode.ChildNodes)
            {
                string height = string.Empty;

                foreach (XmlAttribute attri in node.Attributes)
                {
                    var atrName = attri.Name;
                    if (atrName == RowInfoAttributeHeight)
                    {
                        height = attri.Value; 
                    }
                }

                // A row without a Height attribute leaves height empty, and int.Parse throws.
                Common.RowInfo row = new Common.RowInfo(int.Parse(height));
                rows.Add(row);
            }

            return rows.ToArray();
        }

        /// <summary>
        /// 列セルデータを格納したリストを返します
        /// </summary>
        /// <returns>セルデータの配列</returns>
        private static Common.CellData[,] GetCellData(XmlNode cellNode, Common.ColumnInfo[] columns, char sepa)
        {
            // Rows are first collected as a list of lists, because the column count is only
            // settled after reading, when the array is sized.
            List<List<Common.CellData>> cells = new List<List<Common.CellData>>();

            foreach (XmlNode node in cellNode.ChildNodes)
            {
                var cellData = new List<Common.CellData>();
                
                // An XML comment becomes a one-cell row: white back colour, black text, no wrap,
                // flagged as a comment row, and holding the comment text.
                if (node.NodeType == XmlNodeType.Comment)
                {
                    Common.CellData data = new Common.CellData(Color.White,Color.Black,node.Value,false,true);
                    cellData.Add(data);
                    cells.Add(cellData);
                    continue;
                }
                else
                {
                    foreach (XmlNode dataNode in node.ChildNodes)
                    {
                        // GetNodeValue flattens Data children into one separated string, or
                        // returns the plain text of an ordinary cell.
                        string text = GetNodeValue(dataNode, sepa);

                        string[] colBack = null, colFont = null;
                        string type = string.Empty;
                        foreach (XmlAttribute attri in dataNode.Attributes)
                        {
                            switch (attri.Name)
                            {
                                case CellAttributeBackColor:
                                    colBack = attri.Value.Split(',');
                                    break;

                                case CellAttributeFontColor:
                                    colFont = attri.Value.Split(',');
                                    break;

                                case CellAttributeWrapMode:
                                    type = attri.Value;
                                    break;
                            }
                        }

                        // A cell without a Wrap attribute counts as false.
                        if (string.IsNullOrEmpty(type))
                            type = false.ToString();

                        // Both colour attributes are needed as three comma-separated integers. A
                        // missing one leaves its array null, and a short or non-numeric one makes
                        // the parse throw. FromArgb with three values gives full alpha, e.g.
                        // "255,0,0" becomes opaque red.
                        Color back = Color.FromArgb(int.Parse(colBack[0]), int.Parse(colBack[1]), int.Parse(colBack[2]));
                        Color font = Color.FromArgb(int.Parse(colFont[0]), int.Parse(colFont[1]), int.Parse(colFont[2]));
                        bool wrap = bool.Parse(type);
                        var cell = new Common.CellData(back, font, text, wrap, false);

                        cellData.Add(cell);
                    }

                    cells.Add(cellData);
                }
            }

            // The array is [column, row]. Its width is columns.Length when column info was read,
            // otherwise the cell count of the first row; e.g. two data rows of three cells and no
            // ColumnsInfo give a 3 by 2 array.
            var datas = new Common.CellData[columns == null ? cells[0].Count : columns.Length, cells.Count];

            for (int i = 0; i < cells.Count; i++)
            {
                // Each row fills only as many columns as it has cells, so a comment row fills
                // column 0 and leaves the others null. A row with more cells than the width makes
                // the index throw.
                for (int j = 0; j < cells[i].Count; j++)
                {
                    datas[j, i] = cells[i][j];
                    // After a comment cell nothing further in that row is copied; comment rows
                    // hold only that one cell.
                    if (cells[i][j].CommentRow)
                        break;
                }
            }

            return datas;
        }

        /// <summary>
        /// データリストの階層を読込んでディクショナリにして返します
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> GetDataList(XmlNode node)
        {
            Dictionary<string, Dictionary<string, string>> dict = new Dictionary<string, Dictionary<string, string>>();

            foreach (XmlNode columnNode in node.ChildNodes)
            {
                // Each column element needs a Key attribute. Its value keys the outer dictionary,
                // so a repeated Key makes Add throw.
                XmlAttribute atKey = columnNode.Attributes[KeyAttribute];
                Dictionary<string, string> data = new Dictionary<string, string>();

                foreach (XmlNode dataNode in columnNode.ChildNodes)
                {
                    string key = string.Empty;
                    string image = string.Empty;

                    // The first child of each Data element gives its text. That text becomes a key
                    // with an empty value, so a repeated entry within one column makes Add throw.
                    key = dataNode.ChildNodes[0].Value;

                    data.Add(key, image);
                }

                dict.Add(atKey.Value, data);
            }

            return dict;
        }

        /// <summary>
        /// コンボボックスリストの階層を読込んでディクショナリにして返します
        /// </summary>
        private static Dictionary<string, List<string>> GetComboList(XmlNode node)
        {
            Dictionary<string, List<string>> dict = new Dictionary<string, List<string>>();

            foreach (XmlNode columnNode in node.ChildNodes)
            {
                // A Key attribute is required here as well, and Key values must be unique.
                XmlAttribute atKey = columnNode.Attributes[KeyAttribute];
                List<string> data = new List<string>();

                foreach (XmlNode dataNode in columnNode.ChildNodes)
                {
                    // InnerText is used, so an empty Data element adds an empty string and entries
                    // keep document order.
                    data.Add(dataNode.InnerText);
                }

                dict.Add(atKey.Value, data);
            }

            return dict;
        }

        /// <summary>
        /// テーブル階層の情報を返します
        /// </summary>
        private static DataTable GetTableData(XmlNode tableData, List<ColumnData> column, out DataTable colorTable)
        {
            // Both tables get the same column names, with the colour table typed as string, so
            // colorTable[r][c] holds the colour for table[r][c].
            DataTable table = new DataTable();

            colorTable = new DataTable();

            XmlNodeList dataNodes = tableData.ChildNodes;

            // 列追加
            foreach (ColumnData col in column)
            {
                table.Columns.Add(col.Key, col.DataType);
                colorTable.Columns.Add(col.Key, typeof(string));
            }

            // 行追加
            foreach (XmlNode dataNode in dataNodes)
            {
                // Children other than Data elements, such as comments or whitespace, are skipped.
                if (dataNode.Name != DataElement) continue;

                DataRow row = table.NewRow();
                DataRow colorRow = colorTable.NewRow();

                foreach (XmlNode node in dataNode.ChildNodes)
                {
                    // Cell text is taken as InnerText, so escaped characters come back as written.
                    // Empty text in a non-string column is null again; other text must convert to
                    // the column's DataType, or the assignment throws.
                    row[node.Name] = node.InnerText.Length == 0 && table.Columns[node.Name].DataType != typeof(string) ? (object)DBNull.Value : node.InnerText;
                    // Each cell element must carry a Color attribute, as ConvertDataGrid writes
                    // it, and its name must match a column key, or the indexer throws.
                    colorRow[node.Name] = node.Attributes["Color"].Value;
                }

                // Both rows are added together, keeping the two tables aligned by row index.
                table.Rows.Add(row);
                colorTable.Rows.Add(colorRow);
            }

            return table;
        }

        /// <summary>
        /// ノードを解釈してValueノードとListノードを解釈した文字列をつなげて返します
        /// </summary>
        /// <param name="root">解釈したいノード</param>
        /// <param name="sepa">文字列区切り文字</param>
        /// <returns>返り値の文字列</returns>
        private static string GetNodeValue(XmlNode root, char sepa)
        {
            string text = string.Empty;

            if (root.ChildNodes.Count == 0)
            {
                // A childless node gives its InnerXml, which for an empty element such as <Data/>
                // is an empty string.
                text = root.InnerXml;
            }
            else
            {
                // Pieces are joined with sepa. For a DataList cell written by SetListNode as Data
                // "a" and Data "b" with sepa ';', the result is "a;b", the string SetListNode
                // started from. A plain cell has one text child and comes back unchanged.
                foreach (XmlNode data in root.ChildNodes)
                {
                    // Text children give their decoded value. Element children, such as Data
                    // pieces, give their decoded text.
                    string value = (data is XmlText) ? data.Value : data.InnerText;

                    // Every piece keeps its place: pieces "", "b" give ",b", and "a", "", "c"
                    // give "a,,c".
                    if (data == root.FirstChild)
                        text = value;
                    else
                        text = string.Join(sepa.ToString(), new string[] { text, value });
                }
            }

            return text;
        }

        /// <summary>
        /// 指定要素にDataノードを格納します
        /// </summary>
        private static void SetListNode(XmlDocument doc, XmlElement element, string value, char sepa)
        {
            // Split keeps empty pieces, so "a;;b" with ';' gives three Data elements with the
            // middle one empty, and a value with no separator gives one. GetNodeValue joins them
            // back in the same order.
            string[] texts = value.Split(sepa);

            foreach (string text in texts)
            {
                XmlElement data = doc.CreateElement(DataElement);
                XmlText txt = doc.CreateTextNode(text);

                data.AppendChild(txt);

                element.AppendChild(data);
            }
        }

        /// <summary>
        /// XML内で使用する列情報を格納する構造体
        /// </summary>
        public struct ColumnData
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ColumnData(string key, string text, string width, string type)
            {
                // Width is parsed with int.Parse, and DataType is resolved from a full type name
                // such as "System.String". Type.GetType returns null for a name it cannot resolve.
                Key = key;
                Text = text;
                Width = int.Parse(width);
                DataType = Type.GetType(type);
            }

            /// <summary>
            /// XMLファイルのKey名
            /// </summary>
            public string Key { get; private set; }

            /// <summary>
            /// GridColumnのText
            /// </summary>
            public string Text { get; private set; }

            /// <summary>
            /// GridColumnのWidth
            /// </summary>
            public int Width { get; private set; }

            /// <summary>
            /// 値の型式
            /// </summary>
            public Type DataType { get; private set; }
        }
    }
}
