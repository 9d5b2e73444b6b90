/*
 * Tests XMLFile and its sections, each time on a temp file with a unique name. One test saves
 * nested sections with properties and a comment, then reopens the file and reads them back.
 * Another writes a DataTable through XMLFileDataTableSection and reads it with GetTable. The last
 * checks that a value beside subsections, a subsection under a value, and deleting the root all
 * throw.
 */
using System;
using System.Data;
using System.IO;
using Solterix.Shared.XML;
using Xunit;

namespace Solterix.TrayBuddy.Tests
{
    public class XMLFileTests
    {
        private static string NewPath()
        {
            // Guid's default format includes hyphens; any unique name works here.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        }

        [Fact]
        public void SavedFileReadsBackWhenReopened()
        {
            string path = NewPath();
            // These tests pass false when creating a file and true when reopening one they have
            // already saved.
            XMLFile file = new XMLFile(path, false, FileAccess.ReadWrite, FileShare.ReadWrite);
            XMLFileSection notes = file.Root.CreateSubSection("Notes");
            notes.SetPropertyValue("Count", "2");
            notes.WriteComment("two notes");
            notes.CreateSubSection("Note", "first");
            notes.CreateSubSection("Note", "second").SetPropertyValue("Color", "Yellow");
            // Save comes before Close; the reopened file must contain everything written here.
            file.Save();
            file.Close();

            XMLFile reopened = new XMLFile(path, true, FileAccess.ReadWrite, FileShare.ReadWrite);
            XMLFileSection[] secs = reopened.Root.GetFirstSubSection().GetSubSections("Note");
            Assert.Equal("2", reopened.Root.GetFirstSubSection().GetProperty("Count").Value);
            // Subsections with the same name come back in the order they were created, each with
            // its own value.
            Assert.Equal(new[] { "first", "second" }, Array.ConvertAll(secs, s => s.Value));
            Assert.Equal("Yellow", secs[1].GetProperty("Color").Value);
            // A property that was never set reads as null rather than throwing.
            Assert.Null(secs[0].GetProperty("Color"));
            // WriteComment must produce a real XML comment node in the file's text.
            Assert.Contains("<!--two notes-->", File.ReadAllText(path));
            reopened.Close();
        }

        [Fact]
        public void DataTableSectionWritesWhatGetTableReads()
        {
            DataTable dt = new DataTable("People");
            dt.Columns.Add("Id", typeof(int));
            // A column name with a space is no valid element name as it stands.
            dt.Columns.Add("Full name", typeof(string));
            dt.PrimaryKey = new[] { dt.Columns["Id"] };
            dt.Rows.Add(1, "Ann");
            // The empty string is stored but reads back as DBNull, as the last assertion expects.
            dt.Rows.Add(2, "");

            XMLFile file = new XMLFile(NewPath(), false, FileAccess.ReadWrite, FileShare.ReadWrite);
            // The constructor writes the table into the new section, so the object itself is not
            // kept.
            new XMLFileDataTableSection(file.Root.CreateSubSection("Table"), dt, false);
            // Reads from the same open file without a Save, so the section tree in memory is
            // enough.
            DataTable read = XMLFileDataTableSection.GetTable(file.Root.GetFirstSubSection(), false);
            file.Close();

            Assert.Equal("People", read.TableName);
            Assert.Equal(typeof(int), read.Columns["Id"].DataType);
            Assert.Equal("Id", read.PrimaryKey[0].ColumnName);
            // Rows.Find works only because GetTable restored the primary key on Id.
            Assert.Equal("Ann", read.Rows.Find(1)["Full name"]);
            Assert.Equal(DBNull.Value, read.Rows.Find(2)["Full name"]);
        }

        [Fact]
        public void RefusesValuesBesideSubsectionsAndDeletingTheRoot()
        {
            XMLFile file = new XMLFile(NewPath(), false, FileAccess.ReadWrite, FileShare.ReadWrite);
            XMLFileSection parent = file.Root.CreateSubSection("Parent");
            parent.CreateSubSection("Child");
            XMLFileSection leaf = file.Root.CreateSubSection("Leaf", "text");

            // Assert.Throws matches the exact type, so each of these operations must throw
            // System.Exception itself and not a subclass.
            Assert.Throws<Exception>(() => parent.Value = "text");
            Assert.Throws<Exception>(() => leaf.CreateSubSection("Child"));
            Assert.Throws<Exception>(() => file.Root.Delete());
            file.Close();
        }
    }
}
