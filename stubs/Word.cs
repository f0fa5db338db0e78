// 替身：Microsoft Word（宿主程序，此处无法运行），自己读取 .docx。
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        public Documents Documents = new Documents();
        public void Quit() { }
    }

    public class Documents
    {
        public Document Open(string fileName)
        {
            return new Document(fileName);
        }
    }

    public class Document
    {
        public Dictionary<int, Table> Tables = new Dictionary<int, Table>();

        public Document(string fileName)
        {
            XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
            // Descendants also picks up nested tables, which Word's Document.Tables leaves out,
            // and a cell's paragraphs are joined without the "\r" marks Word puts between them.
            using (ZipArchive zip = ZipFile.OpenRead(fileName))
                foreach (XElement tbl in XDocument.Load(zip.GetEntry("word/document.xml").Open()).Descendants(w + "tbl"))
                    Tables.Add(Tables.Count + 1, new Table { Rows = tbl.Elements(w + "tr").Select(tr => tr.Elements(w + "tc").Select(tc => string.Concat(tc.Descendants(w + "t").Select(t => t.Value))).ToList()).ToList() });
        }

        public void Close() { }
    }

    public class Table
    {
        public List<List<string>> Rows;

        public Cell Cell(int row, int column)
        {
            return new Cell { Range = new Range { Text = Rows[row - 1][column - 1] + "\r\a" } };
        }
    }

    public class Cell
    {
        public Range Range;
    }

    public class Range
    {
        public string Text;
    }
}
