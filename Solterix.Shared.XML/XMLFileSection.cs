/*
 * Maps an XmlDocument onto a tree of sections: each XMLFileSection wraps one XmlElement, the
 * element's attributes are its properties and its text is its value, and the section methods
 * refuse to give one section both a value and subsections. A wrapper keeps only the element, its
 * parent element and the owning document. Every navigation call builds fresh wrappers, and every
 * edit goes straight into the shared DOM, where XMLFile.Save persists it. XMLFileDataTableSection
 * writes a DataTable's name, columns, primary key and rows into an existing section as nested
 * Columns, PrimaryKey and Rows sections. Its static GetTable reads that layout back into a new
 * DataTable.
 */
using System;
using System.Data;
using System.Linq;
using System.Xml;

namespace Solterix.Shared.XML
{
    /// <summary>
    /// Caches no children or values, so every read goes to the element, and wrappers for the same
    /// element see each other's edits.
    /// </summary>
    public class XMLFileSection
    {

        protected XmlElement section;
        /// <summary>
        /// Null only for the document's root element, and deleteSection uses that to refuse
        /// deleting the root.
        /// </summary>
        protected XmlElement parent;
        protected XmlDocument doc;

        public XMLFileSection(XmlElement section)
        {
            this.section = section;
            this.doc = section.OwnerDocument;
            // Requires an element with a parent node; a detached element, whose ParentNode is
            // null, fails at the NodeType check.
            XmlNode tempParent = section.ParentNode;
            if (tempParent.NodeType != XmlNodeType.Document)
            {
                this.parent = (XmlElement)tempParent;
            }
        }

        public string Name
        {
            get
            {
                return section.Name;
            }
        }
        /// <summary>
        /// Exposes the wrapped element so that XMLFileDataTableSection can wrap the same element as
        /// the section it is given.
        /// </summary>
        internal XmlElement startElement
        {
            get
            {
                return section;
            }
        }

        public string Value
        {
            get
            {
                // A section with any child element reports an empty value even if text sits beside
                // those elements; HasValue still sees that text.
                if (HasSubSections() == false)
                {
                    return section.InnerText;
                }
                return "";
            }

            // Assigning InnerText replaces the element's children, so the setter refuses once
            // child elements exist rather than drop them.
            set
            {
                if (HasSubSections() == false)
                {
                    section.InnerText = value;
                }
                else
                {
                    throw new System.Exception("Values are not allowed if the section contains subsections. Values are allowed only inside the innermost sections. Use properties instead.");
                }
            }
        }

        public int PropertyCount
        {
            get
            {
                return (section.Attributes.Count);
            }
        }

        public bool HasProperties()
        {
            return (section.Attributes.Count>0);
        }

        /// <summary>
        /// Only element children count; text and the comments added by WriteComment do not.
        /// </summary>
        public bool HasSubSections()
        {
            XmlNodeList subSecNames = section.ChildNodes;
            bool doesSubSecsExist = false;
            if (subSecNames != null)
            {
                foreach (XmlNode subSecName in subSecNames)
                {
                    if (subSecName.NodeType == XmlNodeType.Element)
                    {
                        doesSubSecsExist = true;
                        break;
                    }
                }
            }
            return doesSubSecsExist;

        }

        /// <summary>
        /// Properties are ignored, so a section holding only attributes still counts as empty.
        /// </summary>
        public Boolean IsEmpty()
        {
            if (this.GetFirstSubSection() == null)
            {
                if (string.IsNullOrEmpty(this.Value))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Counts only Text nodes with non-empty content, so CDATA, comments and child elements
        /// never make a value.
        /// </summary>
        public bool HasValue()
        {
            XmlNodeList values = section.ChildNodes;
            bool doesValueExist = false;
            if (values != null)
            {
                foreach (XmlNode value in values)
                {
                    if (value.NodeType == XmlNodeType.Text && (!value.Value.Equals("")))
                    {
                        doesValueExist = true;
                    }
                }
            }

            return doesValueExist;

        }

        /// <summary>
        /// Appends the new element as the last child, so sections keep their creation order.
        /// CreateElement throws XmlException for a name that is not a valid XML name, which is why
        /// table column names are encoded before they reach here.
        /// </summary>
        private static XmlElement createElement(XmlElement parent, string name, string value)
        {
            XmlElement newElement;
            newElement = parent.OwnerDocument.CreateElement(name);
            newElement.InnerText = value;
            parent.AppendChild(newElement);
            return newElement;
        }

        public void Delete()
        {
            XMLFileSection.deleteSection(this);
        }

        /// <summary>
        /// Deletes the subsections first so that the Value setter no longer sees child elements and
        /// does not throw; attributes are left in place.
        /// </summary>
        public void Empty()
        {
            XMLFileSection[] secs = this.GetSubSections();
            if (secs.Length > 0)
            {
                foreach (XMLFileSection sec in secs)
                    sec.Delete();
            }
            if(this.HasValue ())
                this.Value = "";

        }

        /// <summary>
        /// Removes the element through the parent captured at construction. A second call on the
        /// same wrapper fails inside RemoveChild, because the element is no longer that parent's
        /// child.
        /// </summary>
        private static void deleteSection(XMLFileSection s)
        {
            if (s.parent != null)
            {
                // The caller's wrapper still refers to the detached element.
                s.parent.RemoveChild(s.section);
            }
            else
            {
                throw new System.Exception("Deleting the root section is not allowed");
            }
        }


        /// <summary>
        /// The check is on this section's text, not the new one's. Example: on &lt;A/&gt;,
        /// CreateSubSection("B", "1") gives &lt;A&gt;&lt;B&gt;1&lt;/B&gt;&lt;/A&gt;, and a later
        /// CreateSubSection call on B throws.
        /// </summary>
        public XMLFileSection CreateSubSection(string name, string value)
        {
            if (!HasValue())
            {
                return (new XMLFileSection(XMLFileSection.createElement(this.section, name, value)));
            }
            else
            {
                throw new System.Exception("Subsections are not allowed within parent sections with values. Use properties instead.");
            }
        }

        public XMLFileSection CreateSubSection(string name)
        {
            return CreateSubSection(name, "");
        }

        /// <summary>
        /// The comment becomes a child node, but the section queries filter on element or text node
        /// types and never see it.
        /// </summary>
        public void WriteComment(string comment)
        {

            XmlComment newComment = doc.CreateComment(comment);
            this.section.AppendChild(newComment);
        }

        /// <summary>
        /// Returns the first child element, skipping text and comments; together with
        /// GetNextSection it walks the direct children, as GetTable does.
        /// </summary>
        public XMLFileSection GetFirstSubSection()
        {
            XmlNodeList subSecNames = section.ChildNodes;
            if (subSecNames != null)
            {
                if (subSecNames.Count > 0)
                {
                    for (int i = 0; i < subSecNames.Count; i++)
                    {
                        if (subSecNames[i].NodeType == XmlNodeType.Element)
                        {
                            return new XMLFileSection((XmlElement)subSecNames[i]);
                        }
                    }
                    return null;

                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns only direct child elements, in document order, and an empty array rather than
        /// null when there are none.
        /// </summary>
        public XMLFileSection[] GetSubSections()
        {
            XMLFileSection[] x = new XMLFileSection[0];
            XmlNodeList subSecNames = section.ChildNodes;
            if (subSecNames != null)
            {
                foreach (XmlNode secName in subSecNames)
                {
                    if (secName.NodeType == XmlNodeType.Element)
                    {
                        Array.Resize(ref x, x.Length + 1);
                        x[x.Length - 1] = new XMLFileSection((XmlElement)secName);
                    }
                }
            }
            return x;
        }

        /// <summary>
        /// Unlike the overload above, GetElementsByTagName searches all descendants. On a table
        /// section, GetSubSections("Column") returns the Column sections under both Columns and
        /// PrimaryKey.
        /// </summary>
        public XMLFileSection[] GetSubSections(string name)
        {
            XMLFileSection[] x = new XMLFileSection[0];
            XmlNodeList subSecNames = section.GetElementsByTagName(name);
            if (subSecNames != null)
            {
                foreach (XmlNode secName in subSecNames)
                {
                    if (secName.NodeType == XmlNodeType.Element)
                    {
                        Array.Resize(ref x, x.Length + 1);
                        x[x.Length - 1] = new XMLFileSection((XmlElement)secName);
                    }
                }
            }
            return x;
        }

        /// <summary>
        /// Gets the sections with the specified name and then evaluates each of them for its property name and property value
        /// </summary>
        public XMLFileSection[] GetSubSections(string name, string propertyName, string propertyValue)
        {
            XMLFileSection[] x = new XMLFileSection[0];
            XmlNodeList subSecNames = section.GetElementsByTagName(name);
            if (subSecNames != null)
            {
                foreach (XmlNode secName in subSecNames)
                {
                    if (secName.NodeType == XmlNodeType.Element)
                    {
                        // Compares with case-sensitive ordinal Equals, and skips sections that
                        // lack the attribute; the search again covers all descendants.
                        XmlNode a = secName.Attributes.GetNamedItem(propertyName);
                        if (a !=null && a.Value.Equals(propertyValue))
                        {
                            Array.Resize(ref x, x.Length + 1);
                            x[x.Length - 1] = new XMLFileSection((XmlElement)secName);
                        }
                    }
                }
            }
            return x;
        }

        /// <summary>
        /// Refuses to overwrite an existing attribute; SetPropertyValue calls it only after finding
        /// the property absent.
        /// </summary>
        private void createProperty(string name, string value)
        {
            if (PropertyExists(name))
            {
                throw new System.Exception("Specified property '" + name + "' already exists");
            }
            else
            {
                this.section.SetAttribute(name, value);
            }
        }

        public bool PropertyExists(string name)
        {
            XmlNode n = section.Attributes.GetNamedItem(name);
            return (n == null ? false : true);
        }

        /// <summary>
        /// Returns a copy of the strings, which has no way to write back and does not follow later
        /// changes; a missing property gives null.
        /// </summary>
        public XMLFileProperty GetProperty(string name)
        {
            if (PropertyExists(name))
            {
                XmlAttribute a = section.Attributes[name];
                return (new XMLFileProperty(a.Name, a.Value));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The index follows attribute order, and SetPropertyValue appends new attributes at the
        /// end; an index at or past PropertyCount returns null.
        /// </summary>
        public XMLFileProperty GetProperty(int index)
        {
            if (section.Attributes.Count > index)
            {
                XmlAttribute a = section.Attributes[index];
                return (new XMLFileProperty(a.Name, a.Value));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Updates an existing attribute in place, keeping its position, or adds a new one.
        /// </summary>
        public void SetPropertyValue(string name, string value)
        {
            if (PropertyExists(name))
            {
                section.Attributes[name].Value = value;
            }
            else
            {
                createProperty(name, value);
            }
        }

        /// <summary>
        /// Skips text and comment siblings to reach the next element, and returns null after the
        /// last one, which ends GetTable's loops.
        /// </summary>
        public XMLFileSection GetNextSection()
        {
            XmlNode n = section.NextSibling;
            while (n != null)
            {
                if (n.NodeType == XmlNodeType.Element)
                {
                    return (new XMLFileSection((XmlElement)n));
                }
                n = n.NextSibling;
            }

            return null;
        }

        /// <summary>
        /// With format false, returns the tag name around the raw InnerXml on one line. With format
        /// true, rebuilds the text with indentation: an opening tag line, every descendant from
        /// ToStringCore starting at one tab, then a closing tag line.
        /// </summary>
        public string ToString(bool format)
        {
            string s = (format == true ? "<" + this.Name + ">\n" : "<" + section.Name + ">" + section.InnerXml + "</" + section.Name + ">");

            if (format == true)
            {
                s += ToStringCore(this, 1);
                s += "</" + this.Name + ">\n";
            }
            return s;
        }

        /// <summary>
        /// Recurses depth first, adding one tab per level and escaping values with
        /// SecurityElement.Escape. Example at level 1, for child A with property k="v" and text x:
        /// a tab, &lt;A k="v"&gt;x&lt;/A&gt;, a newline. A child without text opens on its own
        /// line, its children follow at level 2, and its closing tag repeats the tab.
        /// </summary>
        private string ToStringCore(XMLFileSection s, int level)
        {
            XMLFileSection[] subSecs = s.GetSubSections();
            string tabs = "";
            string superStr = "";

            if (subSecs.Length > 0)
            {
                for (int i = 0; i < level; i++)
                {
                    tabs += "\t";
                }

                foreach (XMLFileSection s1 in subSecs)
                {
                    superStr += tabs + "<" + s1.Name;
                    if (s1.HasProperties())
                    {
                        for (int i = 0; i < s1.PropertyCount; i++)
                        {
                            XMLFileProperty p = s1.GetProperty(i);
                            superStr += " " + p.Name + "=\"" + System.Security.SecurityElement.Escape(p.Value) + "\"";
                        }
                    }
                    // The value check is made once so that the closing tag matches the opening:
                    // inline after text, or indented on its own line.
                    bool hasValue = s1.HasValue();
                    if (hasValue)
                    {
                        superStr += ">" + System.Security.SecurityElement.Escape(s1.Value);
                    }
                    else
                    {
                        superStr += ">\n";
                    }
                    superStr += ToStringCore(s1, level + 1);
                    if (hasValue)
                    {
                        superStr += "</" + s1.Name + ">\n";
                    }
                    else
                    {
                        superStr += tabs + "</" + s1.Name + ">\n";
                    }
                }
            }
            return superStr;
            
        }

    }

    /// <summary>
    /// The base constructor wraps the same element as startSection, so the table is written into
    /// that element, not a new child. The element receives properties Name, Namespace, ColumnCount
    /// and RowCount, and children Columns, PrimaryKey and, when rows are written, Rows.
    /// </summary>
    public class XMLFileDataTableSection : XMLFileSection
    {
        private XMLFileSection startSection;
        private DataTable dt;
        private bool schemaOnly;


        /// <summary>
        /// Hold the most recently created sections; only the constructor sets them.
        /// </summary>
        private XMLFileSection PKSec, colsSec, colSec, rowsSec, rowSec;

        /// <summary>
        /// Writes a System.Data.DataTable object into a specified XML section. Here, the "startSection" argument can be the start of an entire XML file, or
        /// a nested section within the file.
        /// </summary>
        /// <param name="startSection">The section the table is written into</param>
        /// <param name="dt">The table to write</param>
        /// <param name="schemaOnly">Determines if only the columns and the primary key are written, without the rows</param>
        public XMLFileDataTableSection(XMLFileSection startSection, DataTable dt, bool schemaOnly)
            : base(startSection.startElement)
        {
            this.startSection = startSection;
            this.dt = dt;
            this.schemaOnly = schemaOnly;

            // A second write into the same section overwrites these properties, but the
            // CreateSubSection calls append a second Columns, PrimaryKey and Rows, and GetTable
            // reads the first of each. RowCount holds the table's count even when schemaOnly
            // leaves out the rows. The section must hold no text, or CreateSubSection throws.
            this.SetPropertyValue("Name", dt.TableName);
            this.SetPropertyValue("Namespace", dt.Namespace);
            this.SetPropertyValue("ColumnCount", Convert.ToString(dt.Columns.Count));
            this.SetPropertyValue("RowCount", Convert.ToString(dt.Rows.Count));

            this.colsSec = this.CreateSubSection("Columns", "");

            foreach (DataColumn col in dt.Columns)
            {
                this.colSec = colsSec.CreateSubSection("Column", "");
                this.colSec.SetPropertyValue("ColumnName", col.ColumnName);
                // Type.ToString gives the namespace-qualified name without an assembly, such as
                // System.Int32. Type.GetType in GetTable resolves such a name only from the
                // calling assembly or the core library.
                this.colSec.SetPropertyValue("DataType", col.DataType.ToString());
            }

            this.PKSec = this.CreateSubSection("PrimaryKey", "");

            foreach (DataColumn col in dt.PrimaryKey)
            {
                this.PKSec.CreateSubSection("Column", "").SetPropertyValue("ColumnName", col.ColumnName);
            }

            if (!schemaOnly)
            {
                // With no rows, no Rows section is written; GetTable then returns a table without
                // rows.
                if (dt.Rows.Count > 0)
                {
                    this.rowsSec = this.CreateSubSection("Rows", "");
                    foreach (DataRow row in dt.Rows)
                    {
                        this.rowSec = rowsSec.CreateSubSection("Row", "");
                        foreach (DataColumn col in dt.Columns)
                        {
                            // Column names become element names, encoded so that any name is a valid
                            // XML name; GetTable decodes them. A DBNull value converts to an empty
                            // string, and a date keeps its fractional seconds.
                            this.rowSec.CreateSubSection(XmlConvert.EncodeLocalName(col.ColumnName), row[col] is DateTime ? XmlConvert.ToString((DateTime)row[col], XmlDateTimeSerializationMode.Unspecified) : Convert.ToString(row[col]));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the entire table
        /// </summary>
        public static DataTable GetTable(XMLFileSection dtSec, bool schemaOnly)
        {
            // A section with neither children nor text gives null instead of an empty table.
            if (dtSec.IsEmpty())
                return null;

            DataTable dt = new DataTable();

            if (dtSec.PropertyExists("Name"))
            {
                dt.TableName = dtSec.GetProperty("Name").Value;
            }

            if (dtSec.PropertyExists("Namespace"))
            {
                dt.Namespace = dtSec.GetProperty("Namespace").Value;
            }

            // Requires Columns and PrimaryKey sections, since indexing [0] throws
            // IndexOutOfRangeException when none exists; the first match in document order is
            // used.
            XMLFileSection colsSec = dtSec.GetSubSections("Columns")[0];
            XMLFileSection colSec = colsSec.GetFirstSubSection();

            //create columns
            while (colSec != null)
            {
                // Each child of Columns is read as a column, whatever its element name, and must
                // carry ColumnName and DataType properties.
                dt.Columns.Add(colSec.GetProperty("ColumnName").Value, System.Type.GetType(colSec.GetProperty("DataType").Value));
                colSec = colSec.GetNextSection();
            }

            XMLFileSection PKSec = dtSec.GetSubSections("PrimaryKey")[0];
            XMLFileSection PKColSec = PKSec.GetFirstSubSection();
            DataColumn[] ps = new DataColumn[0];
            //set primary key
            while (PKColSec != null)
            {
                Array.Resize(ref ps, ps.Length + 1);
                // Key columns are looked up by name among the columns already added, which is why
                // columns are created first. An empty key list is skipped, so the table gets no
                // key.
                ps[ps.Length - 1] = dt.Columns[PKColSec.GetProperty("ColumnName").Value];
                PKColSec = PKColSec.GetNextSection();
            }

            if (ps.Length > 0)
            {
                dt.PrimaryKey = ps;
            }

            if (!schemaOnly)
            {
                XMLFileSection[] rowsSecs = dtSec.GetSubSections("Rows");
                if (rowsSecs.Length > 0)
                {

                    XMLFileSection rowsSec = rowsSecs[0];
                    if (rowsSec != null)
                    {
                        XMLFileSection rowSec = rowsSec.GetFirstSubSection();
                        while (rowSec != null)
                        {
                            XMLFileSection colValSec = rowSec.GetFirstSubSection();
                            System.Data.DataRow row = dt.NewRow();
                            while (colValSec != null)
                            {
                                // An empty element reads back as DBNull, so an empty string in a
                                // string column, which was written as empty text, returns as
                                // DBNull.
                                if (colValSec.Value.Equals(""))
                                {
                                    row[XmlConvert.DecodeName(colValSec.Name)] = DBNull.Value;
                                }
                                else
                                {
                                    // DecodeName reverses the writer's encoding, turning
                                    // Order_x0020_Date into Order Date. Convert.ChangeType parses
                                    // with the current culture, as Convert.ToString used it when
                                    // writing non-date values. A type it cannot build from a
                                    // string, such as Guid, makes it throw InvalidCastException.
                                    row[XmlConvert.DecodeName(colValSec.Name)] = Convert.ChangeType(colValSec.Value, dt.Columns[XmlConvert.DecodeName(colValSec.Name)].DataType);
                                }
                                colValSec = colValSec.GetNextSection();
                            }
                            // Adding the row enforces the primary key, so a duplicate key throws
                            // ConstraintException; a column with no element in the row keeps its
                            // default.
                            dt.Rows.Add(row);
                            rowSec = rowSec.GetNextSection();
                        }
                        // Marks the loaded rows Unchanged, so the table does not report them as
                        // pending additions.
                        dt.AcceptChanges();
                    }

                }
            }

            return dt;
        }

        /// <summary>
        /// Returns the wrapper passed to the constructor, which wraps the same element as this
        /// section, not its parent.
        /// </summary>
        public XMLFileSection ParentSection
        {
            get
            {
                return startSection;
            }
        }
        /// <summary>
        /// Rows are written once in the constructor, so later edits to this table do not reach the
        /// XML.
        /// </summary>
        public DataTable DataTable
        {
            get
            {
                return dt;
            }
        }

        public bool ScemaOnly
        {
            get
            {
                return schemaOnly;
            }
        }

    }

    /// <summary>
    /// Read-only copy of one attribute; IsEmpty is computed once and is true for a null or empty
    /// value.
    /// </summary>
    public class XMLFileProperty
    {
        private string name;
        private string val;
        private bool isEmpty;

        public XMLFileProperty(string name, string value)
        {
            this.name = name;
            this.val = value;
            this.isEmpty = string.IsNullOrEmpty(this.val);
        }

        public string Name
        {
            get
            {
                return name;
            }
        }
        public string Value
        {
            get
            {
                return val;
            }
        }
        public bool IsEmpty
        {
            get
            {
                return isEmpty;
            }
        }
    }

}
