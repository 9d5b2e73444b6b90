using System.Xml;
using System.IO;
using System.Security.AccessControl;

namespace Solterix.Shared.XML
{
    /// <summary>
    /// Wraps one XML settings file and keeps its stream open for the object's lifetime, so Save and
    /// Close both act on the handle opened in the constructor.
    /// </summary>
    public class XMLFile
    {
        protected const string WARNING = "WARNING!: This is an automatically generated Configuration File. Do not modify manually!";
        protected XmlDocument doc;
        protected XMLFileSection root;
        protected FileStream stream;
        private string path;
        
        /// <summary>
        /// Create a new instance of the Solterix.Shared.XML.XMLFile class using the specified file.
        /// </summary>
        /// <param name="useExisting">Determines whether to open the existing file instead of creating a new one</param>
        public XMLFile(string file, bool useExisting, FileAccess accessMode, FileShare shareMode)
        {
            if (!useExisting)
            {
                //create the new Configuration file
                stream = new FileStream(file, FileMode.Create, accessMode, shareMode);
                // A null encoding makes the writer emit UTF-8 without an encoding attribute in the
                // declaration.
                XmlTextWriter xw = new XmlTextWriter(stream, null);
                xw.Formatting = Formatting.Indented;
                xw.WriteStartDocument();
                xw.WriteComment(WARNING);
                xw.WriteStartElement("Root");
                xw.WriteEndElement();
                xw.WriteEndDocument();
                // Closing the writer also closes this first stream, which is why the file is
                // reopened below with FileMode.Open.
                xw.Close();
            }

            

            //load the Configuration file
            stream = new FileStream(file, FileMode.Open, accessMode, shareMode);
            doc = new XmlDocument();            
            try
            {
                doc.Load(stream);
            }
            catch (System.Exception)
            {
                // A file that cannot be parsed is not kept open.
                stream.Close();
                throw;
            }
            this.root = new XMLFileSection(doc.DocumentElement);
            path = file; 
        }

        public string Path
        {
            get
            {
                return path;
            }
        }

        public XMLFileSection Root
        {
            get
            {
                return root;
            }
        }

        public void Save()
        {
            // Truncating first matters: if the new document is shorter than the old one, stale
            // bytes would otherwise remain at the end of the file.
            stream.SetLength(0);
            // This writes at the stream's current position, so it needs the stream to allow
            // writing. Read-only access throws here.
            doc.Save(this.stream);
        }

        public void Close()
        {
            stream.Close();
        }

        /// <summary>
        /// Builds the text by hand rather than from doc, so comments and the document's real
        /// declaration are not reproduced.
        /// </summary>
        public override string ToString()
        {
            string str = "<?xml version=\"1.0\"?>\n";
            str += "<!--" + WARNING + "-->\n";
            str += root.ToString(true);
            return str;
        }

        

    }
}
