/*
 * Exercises the operateXML helpers against throwaway files: paper names, user records, query
 * conditions, ticket formats with their paper and margins, and stored size pairs. Each test
 * instance gets its own temporary folder, created in the constructor and removed recursively in
 * Dispose, so files from one test never meet another. Most tests seed a file with a bare root
 * element through file, call the helpers in sequence, and check the results through rows or by
 * parsing the XML directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using baseclass;
using Xunit;

namespace tests
{
    public class operateXMLTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "baseclass-" + Guid.NewGuid().ToString("N"));

        public operateXMLTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private string file(string name, string xml)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, xml);
            return path;
        }

        private static string[] rows(DataTable dt)
        {
            // Collects the first column of every row as a string, which is how every
            // table-returning helper is compared here.
            return dt.Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray();
        }

        [Fact]
        public void paper_names()
        {
            string path = Path.Combine(dir, "paper.xml");
            operateXML.create_xml(path, "A4");
            // The one-argument overload adds a paper name to a file made by create_xml.
            operateXML.insert_node(path, "票据纸");
            Assert.True(operateXML.xmlnode_exist(path, "A4"));
            Assert.True(operateXML.xmlnode_exist(path, "票据纸"));
            operateXML.delete_node(path, "票据纸");
            Assert.False(operateXML.xmlnode_exist(path, "票据纸"));
            Assert.Contains("gb2312", File.ReadAllText(path));

            string missing = Path.Combine(dir, "missing.xml");
            // Inserting into a file that does not exist must not create it.
            operateXML.insert_node(missing, "A4");
            Assert.False(File.Exists(missing));
        }

        [Fact]
        public void user_info()
        {
            string path = file("user.xml", "<users/>");
            // The four-argument overload writes a useinfo element: the first three arguments
            // become the use, id and right attributes, and the fourth becomes its text.
            operateXML.insert_node(path, "1", "7", "0110", "张三");
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode node = doc.DocumentElement.FirstChild;
            Assert.Equal("useinfo", node.Name);
            Assert.Equal("1", node.Attributes["use"].Value);
            Assert.Equal("7", node.Attributes["id"].Value);
            Assert.Equal("0110", node.Attributes["right"].Value);
            Assert.Equal("张三", node.InnerText);
        }

        [Fact]
        public void query_conditions()
        {
            string path = file("cond.xml", "<conds><cond cond=\"field\"><condname>车号</condname></cond><cond cond=\"kind\"><condname>煤</condname></cond></conds>");
            // Keys and names are trimmed, so " field " is stored under field, and later lookups
            // with "kind " or " 车号" still match.
            operateXML.insert_xml(path, " field ", "货名");
            // Without a key, only the field entries come back, in insertion order; 煤 under kind is
            // left out.
            Assert.Equal(new[] { "车号", "货名" }, rows(operateXML.get_querycond(path)));
            Assert.Equal(new[] { "煤" }, rows(operateXML.get_querycond(path, "kind ")));
            operateXML.delete_xml(path, "field", " 车号");
            Assert.Equal(new[] { "货名" }, rows(operateXML.get_querycond(path)));
            // update replaces the name under kind rather than adding a second one.
            operateXML.update(path, "kind", "砂");
            Assert.Equal(new[] { "砂" }, rows(operateXML.get_querycond(path, "kind")));
            // An unknown key gives an empty table, not an error.
            Assert.Empty(rows(operateXML.get_querycond(path, "none")));
        }

        [Fact]
        public void ticket_formats()
        {
            string path = file("formats.xml", "<formats/>");
            // The nine-argument overload stores a kind with its format name, paper name, width,
            // height and four margins.
            operateXML.insert_node(path, "毛重", "F1", "A5", "210", "148", "1", "2", "3", "4");
            operateXML.insert_node(path, "皮重", "P1");
            // Inserting an existing kind again replaces its format, so 皮重 ends with P2 and is
            // listed once.
            operateXML.insert_node(path, "皮重", "P2");
            Assert.True(operateXML.xmlnode_exist_new(path, "皮重"));
            Assert.False(operateXML.xmlnode_exist_new(path, "净重"));
            Assert.Equal("F1", operateXML.get_bdgs(path, "毛重"));
            Assert.Equal("P2", operateXML.get_bdgs(path, "皮重"));
            // A missing kind reads back as an empty string.
            Assert.Equal("", operateXML.get_bdgs(path, "净重"));
            Assert.Equal(new[] { "毛重", "皮重" }, rows(operateXML.get_table_bdkind(path)));
            Assert.Equal(new[] { "毛重", "皮重" }, rows(operateXML.get_table_gbkind(path)));
            Assert.Equal(new Dictionary<string, string> { { "毛重", "F1" }, { "皮重", "P2" } }, operateXML.get_table_bdgs(path));
            // With a kind, get_table_gbkind returns one row joining format, paper, width, height
            // and margins: F1 + A5 + 210 + 148 + 1234 gives F1A52101481234.
            Assert.Equal(new[] { "F1A52101481234" }, rows(operateXML.get_table_gbkind(path, "毛重")));

            // The format name is trimmed, so " F2 " is stored as F2.
            operateXML.mod_xmlnode(path, "毛重", " F2 ", "B5", "182", "257", "5", "6", "7", "8");
            Assert.Equal(new[] { "F2B51822575678" }, rows(operateXML.get_table_gbkind(path, "毛重")));
            operateXML.mod_xmlnode(path, "皮重", "P3");
            // Modifying an absent kind adds it.
            operateXML.mod_xmlnode(path, "净重", "N1");
            Assert.Equal("P3", operateXML.get_bdgs(path, "皮重"));
            Assert.Equal("N1", operateXML.get_bdgs(path, "净重"));
            // With the flag set, the second argument becomes the new kind name, so 净重 is renamed
            // to 扣重 and keeps its place after 皮重.
            operateXML.mod_xmlnode(path, "净重", "扣重", true);
            Assert.Equal(new[] { "毛重", "皮重", "扣重" }, rows(operateXML.get_table_bdkind(path)));

            operateXML.delete_node_new(path, "皮重");
            Assert.False(operateXML.xmlnode_exist_new(path, "皮重"));
            // After delall_node empties the file, mod_xmlnode can still add 毛重.
            operateXML.delall_node(path);
            Assert.Empty(rows(operateXML.get_table_bdkind(path)));
            operateXML.mod_xmlnode(path, "毛重", "F1");
            Assert.Equal("F1", operateXML.get_bdgs(path, "毛重"));
        }

        [Fact]
        public void paper_and_margins_of_a_format()
        {
            string path = file("formats.xml", "<formats/>");
            operateXML.insert_node(path, "毛重", "F1", "A5", "210", "148", "1", "2", "3", "4");
            operateXML.insert_node(path, "皮重", "P1", "A5", "210", "148", "1", "2", "3", "4");
            // set_paper and set_margin change only the named kind; 皮重 keeps A5 and its margins.
            operateXML.set_paper(path, "毛重", "B5", "182", "257");
            operateXML.set_margin(path, "毛重", "5", "6", "7", "8");
            Assert.Equal(new[] { "F1B51822575678" }, rows(operateXML.get_table_gbkind(path, "毛重")));
            // delete_paper clears the paper name from each kind that uses it but keeps width,
            // height and margins, so 皮重 becomes P12101481234 while 毛重 on B5 is untouched.
            operateXML.delete_paper(path, "A5");
            Assert.Equal(new[] { "P12101481234" }, rows(operateXML.get_table_gbkind(path, "皮重")));
            Assert.Equal(new[] { "F1B51822575678" }, rows(operateXML.get_table_gbkind(path, "毛重")));
        }

        [Fact]
        public void stored_size()
        {
            string path = file("size.xml", "<sizes/>");
            operateXML.writesize(path, "毛重", "800", "600");
            // The kind is trimmed on lookup, and the pair comes back as width then height.
            Assert.Equal(new[] { "800", "600" }, operateXML.readsize(path, " 毛重"));
            // Writing the same kind again overwrites the earlier pair.
            operateXML.writesize(path, "毛重", "1024", "768");
            Assert.Equal(new[] { "1024", "768" }, operateXML.readsize(path, "毛重"));
            // An unknown kind yields a two-element array of nulls rather than null.
            Assert.Equal(new string[] { null, null }, operateXML.readsize(path, "皮重"));
        }
    }
}
