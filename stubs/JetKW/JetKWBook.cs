// Stand-in for the native JetKW engine: the book format it reads (README, "stubs/JetKW"). A book is a folder
// holding <name>.osw (key=value lines: name, type, nocopy, noprint, nofigure) and honmon\<FileID>.jkwc entry
// files (UTF-8). An entry starts with "== <anchor>", goes on with "head:", "key:" and "attr <index> <attribute>:"
// lines up to the first blank line, and its body (HTML) runs to the next "== " line. Menu pages, fukugou files,
// css and images are plain files in the folder, served as they are.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace JetKWLib
{
    internal class JetKWEntry
    {
        public string FileID;
        public string Anchor;
        public string Head = "";
        public List<string> Keys = new List<string>();
        // index, attribute, value of each "attr" line
        public List<string[]> Attrs = new List<string[]>();
        public string Body = "";
    }

    internal class JetKWBook
    {
        public const string OSW_EXTENSION = ".osw";
        public const string ENTRY_EXTENSION = ".jkwc";
        public const string DIR_HONMON = "honmon";

        public string Root;
        public string OswName;
        public string Name;
        public int BookType;
        public bool NoCopy;
        public bool NoPrint;
        public bool NoFigure;
        // every entry of honmon, files in name order and entries in file order: the book's order
        public List<JetKWEntry> Entries = new List<JetKWEntry>();

        /// <summary>Paths arrive with backslashes; this platform's separator is used instead.</summary>
        public static string Normalize(string aPath)
        {
            return aPath.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
        }

        /// <summary>The book whose .osw lies in the folder, without its entries; null when there is none.</summary>
        public static JetKWBook Read(string aFolder)
        {
            aFolder = Normalize(aFolder);
            if (!Directory.Exists(aFolder))
            {
                return null;
            }
            string[] osw = Directory.GetFiles(aFolder, "*" + OSW_EXTENSION);
            if (osw.Length == 0)
            {
                return null;
            }
            Array.Sort(osw, StringComparer.Ordinal);
            return ReadOsw(osw[0]);
        }

        public static JetKWBook ReadOsw(string aOswFile)
        {
            JetKWBook book = new JetKWBook();
            book.Root = Path.GetDirectoryName(aOswFile);
            book.OswName = Path.GetFileNameWithoutExtension(aOswFile);
            book.Name = book.OswName;
            foreach (string line in File.ReadAllLines(aOswFile, Encoding.UTF8))
            {
                int eq = line.IndexOf('=');
                if (line.StartsWith("#") || eq < 0)
                {
                    continue;
                }
                string key = line.Substring(0, eq).Trim().ToLowerInvariant();
                string value = line.Substring(eq + 1).Trim();
                switch (key)
                {
                    case "name": book.Name = value; break;
                    case "type": int.TryParse(value, out book.BookType); break;
                    case "nocopy": book.NoCopy = value == "1"; break;
                    case "noprint": book.NoPrint = value == "1"; break;
                    case "nofigure": book.NoFigure = value == "1"; break;
                }
            }
            return book;
        }

        public bool HasEntries
        {
            get { return Directory.Exists(Path.Combine(Root, DIR_HONMON)); }
        }

        public void LoadEntries()
        {
            Entries.Clear();
            if (!HasEntries)
            {
                return;
            }
            string[] files = Directory.GetFiles(Path.Combine(Root, DIR_HONMON), "*" + ENTRY_EXTENSION);
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files)
            {
                Entries.AddRange(ReadEntries(file));
            }
        }

        public bool Exists(string aRelative)
        {
            return File.Exists(Path.Combine(Root, Normalize(aRelative)));
        }

        /// <summary>The entries of one entry file; its file name without extension is their FileID.</summary>
        public static List<JetKWEntry> ReadEntries(string aFile)
        {
            List<JetKWEntry> entries = new List<JetKWEntry>();
            string fileID = Path.GetFileNameWithoutExtension(aFile);
            JetKWEntry entry = null;
            bool inBody = false;
            StringBuilder body = new StringBuilder();
            foreach (string line in File.ReadAllLines(aFile, Encoding.UTF8))
            {
                if (line.StartsWith("== "))
                {
                    if (entry != null)
                    {
                        entry.Body = body.ToString();
                    }
                    entry = new JetKWEntry();
                    entry.FileID = fileID;
                    entry.Anchor = line.Substring(3).Trim();
                    entries.Add(entry);
                    body.Length = 0;
                    inBody = false;
                }
                else if (entry == null)
                {
                    // lines before the first entry are comments
                }
                else if (inBody)
                {
                    body.Append(line).Append('\n');
                }
                else if (line.Trim().Length == 0)
                {
                    inBody = true;
                }
                else
                {
                    ReadField(entry, line);
                }
            }
            if (entry != null)
            {
                entry.Body = body.ToString();
            }
            return entries;
        }

        private static void ReadField(JetKWEntry aEntry, string aLine)
        {
            int colon = aLine.IndexOf(':');
            if (colon < 0)
            {
                return;
            }
            string[] name = aLine.Substring(0, colon).Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            string value = aLine.Substring(colon + 1).Trim();
            if (name.Length == 1 && name[0] == "head")
            {
                aEntry.Head = value;
            }
            else if (name.Length == 1 && name[0] == "key")
            {
                aEntry.Keys.Add(value);
            }
            else if (name.Length == 3 && name[0] == "attr")
            {
                aEntry.Attrs.Add(new string[] { name[1], name[2], value });
            }
        }

        /// <summary>An entry's title: the text between the first two '◇' of its body, else its head.</summary>
        public static string TitleOf(JetKWEntry aEntry)
        {
            Match m = Regex.Match(aEntry.Body, "◇(.*?)◇", RegexOptions.Singleline);
            return m.Success ? m.Groups[1].Value : aEntry.Head;
        }

        /// <summary>Text for matching: tags dropped, full-width letters and digits folded, lower case.</summary>
        public static string Fold(string aText)
        {
            return Regex.Replace(aText, "<.*?>", "", RegexOptions.Singleline).Normalize(NormalizationForm.FormKC).ToLowerInvariant();
        }
    }
}
