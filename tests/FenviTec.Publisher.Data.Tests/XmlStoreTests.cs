/*
 * Checks the two XML managers, XPath and Linq, on a Notes file whose root element is in the
 * namespace urn:notes and whose notes each repeat a Tag element. Each test writes an empty
 * Notes.xml with NewNotesFile, then inserts notes and reads them back or updates them through
 * EmBase and its DataManager.
 */
using System;
using System.Configuration;
using System.IO;
using System.Xml.Serialization;
using FenviTec.Publisher.Data.DataManagers;
using FenviTec.Publisher.Data.Interfaces;
using Xunit;

namespace FenviTec.Publisher.Data.Tests
{
    /// <summary>
    /// What only the XML store does: a file whose root is in a namespace, and a repeated element.
    /// </summary>
    public class XmlStoreTests
    {
        /// <summary>
        /// The file is written into the folder named by DataStoreName, the same folder that the
        /// store reset fills, and it exists before the manager is built.
        /// </summary>
        private static EmBase<Notes, NotesNote> NewNotesFile()
        {
            var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DataStoreName"]);
            File.WriteAllText(Path.Combine(folder, "Notes.xml"), "<Notes xmlns=\"urn:notes\" />");
            return new EmBase<Notes, NotesNote>();
        }

        [Theory]
        [InlineData("Xml")]
        [InlineData("Linq")]
        public void AChildOfANamespacedFileIsSelectedById(string store)
        {
            Stores.Run(store, () =>
            {
                var notes = NewNotesFile();
                notes.Insert(new NotesNote { Text = "first" });
                var id = notes.Insert(new NotesNote { Text = "second" });

                Assert.Equal("second", notes.SelectChildById(id).Text);
                // An ID that matches no note gives null rather than an error.
                Assert.Null(notes.SelectChildById(99));
            });
        }

        [Theory]
        [InlineData("Xml")]
        [InlineData("Linq")]
        public void AnUpdateReplacesARepeatedElementItemByItem(string store)
        {
            Stores.Run(store, () =>
            {
                var notes = NewNotesFile();
                var id = notes.Insert(new NotesNote { Text = "tagged", Tags = new[] { "a", "b" } });

                // Update returns 1, and the tags are replaced item by item whether the new list is
                // longer or shorter. Text is left out of the update, yet "tagged" is kept.
                Assert.Equal(1, notes.DataManager.Update(new NotesNote { ID = id, Tags = new[] { "c", "d", "e" } }));
                Assert.Equal("tagged c,d,e", Describe(notes.SelectAllChildren().Items[0]));

                Assert.Equal(1, notes.DataManager.Update(new NotesNote { ID = id, Tags = new[] { "f" } }));
                Assert.Equal("tagged f", Describe(notes.SelectAllChildren().Items[0]));
            });
        }

        /// <summary>
        /// Joins the text and the tags, for example "tagged c,d,e".
        /// </summary>
        private static string Describe(NotesNote note)
        {
            return note.Text + " " + string.Join(",", note.Tags);
        }
    }

    /// <summary>
    /// The root and its elements are written in urn:notes, which matches the file that NewNotesFile
    /// writes.
    /// </summary>
    [XmlRoot(Namespace = "urn:notes")]
    public class Notes : IDataEntities<NotesNote>
    {
        [XmlElement("Note")]
        public NotesNote[] Items { get; set; }
    }

    public class NotesNote : IDataEntity
    {
        [XmlAttribute]
        public int ID { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// Each tag is written as its own Tag element directly under Note, with no wrapper element.
        /// </summary>
        [XmlElement("Tag")]
        public string[] Tags { get; set; }
    }
}
