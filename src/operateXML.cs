/*
 * Static helpers that keep small XML configuration files on disk. Each call loads the whole file
 * into an XmlDocument, works only on the direct children of the root element, and saves back to
 * the same path, so no state is kept between calls. The files hold three layouts: plain papername
 * entries from create_xml, groups marked by a cond attribute that hold lists of entries, and
 * gbkink elements marked by a kind attribute that hold bdgs, paper, size and margin children.
 * Methods that search by cond or kind read that attribute on every root child they visit, so each
 * child must carry it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Data;

namespace baseclass
{
    public class operateXML
    { 
        //检测xml文件是否存在
        public static bool xmlfile_exist(string path)
        {
            // FileInfo.Exists is false both for a missing file and for a path naming a directory;
            // several writers use this as a guard and quietly do nothing when it is false.
            FileInfo fileinfo = new FileInfo(path);
            if (fileinfo.Exists)
                return true;
            else
                return false;
        }
        //检测xml文件中节点是否存在
        public static bool xmlnode_exist(string path, string node)
        {
            // Compares each root child's trimmed InnerText with node as given, untrimmed. With the
            // file from create_xml, node "40" matches the width child just as a paper name matches
            // a papername child.
            bool findflag = false;
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode xmlnode = doc.DocumentElement;
            //如果该节点有子节点
            if (xmlnode.ChildNodes.Count > 0)
            {
                int i;
                for (i = 0; i < xmlnode.ChildNodes.Count; i++)
                {
                    // InnerText joins all descendant text, so a child with nested elements only
                    // matches when its combined text equals node.
                    if (xmlnode.ChildNodes[i].InnerText.Trim() == node)
                    {
                        findflag = true;
                        break;
                    }
                }
                if (i == xmlnode.ChildNodes.Count)
                    findflag = false;
            }
            else
                findflag = false;


            return findflag;
        }
        //创建xml文件
        public static void create_xml(string path,string pname)
        {
            // Builds a new document from scratch; Save replaces any file already at path.
            XmlDocument xmldoc = new XmlDocument();
            // The declaration names gb2312, which XmlDocument.Save uses as the output encoding.
            XmlDeclaration xmldeclaration = xmldoc.CreateXmlDeclaration("1.0", "gb2312", null);
            xmldoc.AppendChild(xmldeclaration);
            XmlNode papernode = xmldoc.CreateElement("userpaper");
            xmldoc.AppendChild(papernode);
            XmlNode papername = xmldoc.CreateElement("papername");
            papername.InnerText = pname;
            papernode.AppendChild(papername);
            XmlNode width = xmldoc.CreateElement("width");
            // The width starts at the fixed text "40"; nothing else in this class changes it for
            // this layout.
            width.InnerText = "40";
            papernode.AppendChild(width);
            xmldoc.Save(path);
        }
        //xml文件中新增节点
        public static void insert_node(string path, string pname)
        {
              // When the file is missing nothing is created or saved. Existing entries are not
              // checked, so the same pname can be appended more than once.
              if (xmlfile_exist(path))
            {    XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlNode xmlnode = doc.DocumentElement;
                    XmlNode node = doc.CreateElement("papername");
                    node.InnerText = pname;
                    xmlnode.AppendChild(node);
                    doc.Save(path);
                }
           
        }

        //xml文件中新增节点
        public static void insert_node(string path,string use,string id,string right,string name)
        {
            // No existence check here: Load throws for a missing file. Each call adds another
            // useinfo element, with three attributes and the name as its text, at the end of the
            // root.
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode xmlnode = doc.DocumentElement;
            XmlNode node = doc.CreateElement("useinfo");
            XmlAttribute xmlattr = doc.CreateAttribute("use");
            xmlattr.Value = use;
            node.Attributes.Append(xmlattr);
            xmlattr = doc.CreateAttribute("id");
            xmlattr.Value = id;
            node.Attributes.Append(xmlattr);
            xmlattr = doc.CreateAttribute("right");
            xmlattr.Value = right;
            node.Attributes.Append(xmlattr);
            node.InnerText = name;
            xmlnode.AppendChild(node);
            doc.Save(path);
            
        }
        //删除xml文件中的节点
        public static void delete_node(string path, string papername)
        {
            if (xmlfile_exist(path))
            {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode xmlnode = doc.DocumentElement;
            // ToList takes a snapshot of the children, so RemoveChild does not shift the
            // collection being looped over. Every child whose untrimmed InnerText equals papername
            // is removed, and the file is saved even when nothing matched.
            foreach (XmlNode node in xmlnode.ChildNodes.Cast<XmlNode>().ToList())
            {
                if (node.InnerText == papername)
                    xmlnode.RemoveChild(node);
            }
            doc.Save(path);
            }
        }
        //更改节点内容
        public static void update(string path, string nodename, string upto)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode xmlnode = doc.DocumentElement;
            foreach (XmlNode node in xmlnode.ChildNodes)
            {
                // Every child with a matching cond gets the text of its first child node replaced,
                // not only the first match. A root child without a cond attribute makes the
                // indexer return null, and reading Value then throws.
                if(node.Attributes["cond"].Value.ToString()==nodename)
                    node.ChildNodes[0].InnerText = upto;
            }
            doc.Save(path);
        }
        //查询XML文件中的指定节点下是否有自己需要的字段
        public static DataTable get_querycond(string path)
        {
            DataTable dtresult = new DataTable();
            dtresult.Columns.Add("查询条件");
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode xmlnode = doc.DocumentElement;
            //如果该节点有子节点
            if (xmlnode.ChildNodes.Count > 0)
            {
                for(int i=0;i<xmlnode.ChildNodes.Count;i++)
                {
                     // Every group whose trimmed cond is "field" adds one row per child, in
                     // document order. An empty root gives a table that has the single column and
                     // no rows.
                     if(xmlnode.ChildNodes[i].Attributes["cond"].Value.ToString().Trim()=="field")
                     {
                         foreach(XmlNode node in xmlnode.ChildNodes[i].ChildNodes)
                         {
                             dtresult.Rows.Add(new object[]{node.InnerText.ToString()});
                         }
                     }
                }
                
            }
            return dtresult;
           
        }
        //查询XML文件中的指定节点下是否有自己需要的字段
        public static DataTable get_querycond(string path,string para)
        {
            DataTable dtresult = new DataTable();
            dtresult.Columns.Add("查询条件");
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode xmlnode = doc.DocumentElement;
            //如果该节点有子节点
            if (xmlnode.ChildNodes.Count > 0)
            {
                for (int i = 0; i < xmlnode.ChildNodes.Count; i++)
                {
                    // Both sides are trimmed here, so a para of " field " returns the same rows as
                    // the one-argument overload.
                    if (xmlnode.ChildNodes[i].Attributes["cond"].Value.ToString().Trim() == para.Trim())
                    {
                        foreach (XmlNode node in xmlnode.ChildNodes[i].ChildNodes)
                        {
                            dtresult.Rows.Add(new object[] { node.InnerText.ToString() });
                        }
                    }
                }

            }
            return dtresult;

        }
        //xml文件中新增节点
        public static void insert_xml(string path, string condnm,string name)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            // A single condname element is created before the search and reused for every matching
            // group.
            XmlNode node = doc.CreateElement("condname");
            node.InnerText = name;
            XmlNode xmlnode = doc.DocumentElement;
            //如果该节点有子节点
            if (xmlnode.ChildNodes.Count > 0)
            {
                for (int i = 0; i < xmlnode.ChildNodes.Count; i++)
                {
                    // Because the same node object is appended, AppendChild moves it each time. If
                    // two groups have this cond, it ends up only under the later one.
                    if (xmlnode.ChildNodes[i].Attributes["cond"].Value.ToString().Trim() == condnm.Trim())
                        xmlnode.ChildNodes[i].AppendChild(node);
                }

            }
            doc.Save(path);
        }
        //删除xml文件中指定节点中的数据
        public static void delete_xml(string path, string condnm, string name)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode xmlnode = doc.DocumentElement;
            //如果该节点有子节点
            if (xmlnode.ChildNodes.Count > 0)
            {
                for (int i = 0; i < xmlnode.ChildNodes.Count; i++)
                {
                    if (xmlnode.ChildNodes[i].Attributes["cond"].Value.ToString().Trim() == condnm.Trim())
                    {
                        // The snapshot lets entries be removed while looping. Each matching group
                        // loses every entry whose trimmed text equals the trimmed name, and the
                        // file is saved even if nothing was removed.
                        foreach (XmlNode node in xmlnode.ChildNodes[i].ChildNodes.Cast<XmlNode>().ToList())
                        {
                            if (node.InnerText.ToString().Trim() == name.Trim())
                                xmlnode.ChildNodes[i].RemoveChild(node);
                        }

                    }

                }
            }
            doc.Save(path);
        }
        //检测xml文件中节点是否存在
        public static bool xmlnode_exist_new(string path, string node)
        {
            bool findflag = false;
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode xmlnode = doc.DocumentElement;
            //如果该节点有子节点
            if (xmlnode.ChildNodes.Count > 0)
            {
                int i;
                for (i = 0; i < xmlnode.ChildNodes.Count; i++)
                {
                    // Tests the kind attribute instead of the text. The stored value is trimmed
                    // but node is not, so a node of " A" never matches. A root without children
                    // gives false.
                    if (xmlnode.ChildNodes[i].Attributes["kind"].Value.ToString().Trim() == node)
                    {
                        findflag = true;
                        break;
                    }
                }
                if (i == xmlnode.ChildNodes.Count)
                    findflag = false;
            }

            return findflag;
        }
        //获取bdgs字符串
        public static string get_bdgs(string path, string bdkind)
        {
            // Stays empty when no kind matches, so callers get "" rather than null.
            string bdgs = "";
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode xmlnode = doc.DocumentElement;
            //如果该节点有子节点
            if (xmlnode.ChildNodes.Count > 0)
            {
                for (int i = 0; i < xmlnode.ChildNodes.Count; i++)
                {
                    if (xmlnode.ChildNodes[i].Attributes["kind"].Value.ToString().Trim() == bdkind)
                    {
                        // Takes the trimmed bdgs text from the first child with this kind; later
                        // duplicates are ignored. The matched child must have a bdgs element, or
                        // the indexer returns null and InnerText throws.
                        bdgs = xmlnode.ChildNodes[i]["bdgs"].InnerText.ToString().Trim();
                        break;
                    }
                }
            }
            return bdgs;
        }
        //xml文件中新增节点
        public static void insert_node(string path, string gbkind, string bdgs, string pname, string width, string height, string left, string right, string top, string bottom)
        {
            // Does nothing when the file is missing. No earlier entry of the same kind is removed,
            // so duplicates can build up; the readers that stop at the first match keep using the
            // older one.
            if (xmlfile_exist(path))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlNode xmlnode = doc.DocumentElement;
                // The element and child names written here, gbkink, bdgs, papername, width,
                // height, left, right, top and bottom, are the ones that mod_xmlnode, set_paper
                // and set_margin look up by name.
                XmlNode node = doc.CreateElement("gbkink");
                XmlAttribute xmlattr = doc.CreateAttribute("kind");
                xmlattr.Value = gbkind;
                node.Attributes.Append(xmlattr);
                xmlnode.AppendChild(node);
                XmlNode nodechild = doc.CreateElement("bdgs");
                nodechild.InnerText = bdgs;
                node.AppendChild(nodechild);
                XmlNode nodepaper = doc.CreateElement("papername");
                nodepaper.InnerText = pname;
                node.AppendChild(nodepaper);
                XmlNode nodewidth = doc.CreateElement("width");
                nodewidth.InnerText = width;
                node.AppendChild(nodewidth);
                XmlNode nodeheight = doc.CreateElement("height");
                nodeheight.InnerText = height;
                node.AppendChild(nodeheight);
                XmlNode nodeleft = doc.CreateElement("left");
                nodeleft.InnerText = left;
                node.AppendChild(nodeleft);
                XmlNode noderight = doc.CreateElement("right");
                noderight.InnerText = right;
                node.AppendChild(noderight);
                XmlNode nodetop = doc.CreateElement("top");
                nodetop.InnerText = top;
                node.AppendChild(nodetop);
                XmlNode nodebottom = doc.CreateElement("bottom");
                nodebottom.InnerText = bottom;
                node.AppendChild(nodebottom);
                // The values are stored exactly as passed, without trimming; the update methods
                // trim what they write.
                doc.Save(path);
            }

        }
        //xml文件中新增节点
        public static void insert_node(string path, string gbkind, string bdgs)
        {
            if (xmlfile_exist(path))
            {
                // delete_node_new loads, removes and saves on its own, so the load below has to
                // come after it to see the file without the old entry. Loading first and saving
                // last would write the removed entry back.
                delete_node_new(path, gbkind);
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlNode xmlnode = doc.DocumentElement;
                XmlNode node = doc.CreateElement("gbkink");
                XmlAttribute xmlattr = doc.CreateAttribute("kind");
                xmlattr.Value = gbkind;
                node.Attributes.Append(xmlattr);
                xmlnode.AppendChild(node);
                XmlNode nodechild = doc.CreateElement("bdgs");
                nodechild.InnerText = bdgs;
                node.AppendChild(nodechild);
                doc.Save(path);
            }

        }
        //xml文件中新增节点，gbkind,width,height
        public static void writesize(string path, string gbkind, string dw, string dh)
        {
            if (xmlfile_exist(path))
            {
                // As in insert_node, an earlier size of this kind is removed first, so the new one
                // replaces it and readsize reads it back.
                delete_node_new(path, gbkind);
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlNode xmlnode = doc.DocumentElement;
                XmlNode node = doc.CreateElement("gbkink");
                XmlAttribute xmlattr = doc.CreateAttribute("kind");
                xmlattr.Value = gbkind;
                node.Attributes.Append(xmlattr);
                xmlnode.AppendChild(node);
                XmlNode nodeheight = doc.CreateElement("height");
                nodeheight.InnerText = dh;
                node.AppendChild(nodeheight);
                // readsize looks up the child named "widht", so these two names must be changed
                // together.
                XmlNode nodewidth = doc.CreateElement("widht");
                nodewidth.InnerText = dw;
                node.AppendChild(nodewidth);

                doc.Save(path);
            }

        }
        //读取Gbkind的字符串大小
        public static string[] readsize(string path, string gbkind)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode xmlnode = doc.DocumentElement;
            // Both slots stay null when no kind matches, so callers must check before using them.
            string[] strsize = new string[2];
            for (int i = 0; i < xmlnode.ChildNodes.Count; i++)
            {
                if (xmlnode.ChildNodes[i].Attributes["kind"].Value.ToString().Trim() == gbkind.Trim())
                {
                    // Slot 0 holds the width and slot 1 the height, even though writesize stores
                    // height first. For writesize(p, "A", "80", "60"), readsize(p, "A") returns
                    // {"80", "60"}.
                    strsize[0] = xmlnode.ChildNodes[i]["widht"].InnerText;
                    strsize[1] = xmlnode.ChildNodes[i]["height"].InnerText;
                    break;
                }
            }
            return strsize;
        }
        //删除xml文件中的节点
        public static void delete_node_new(string path, string gbkind)
        {
            if (xmlfile_exist(path))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlNode xmlnode = doc.DocumentElement;
                 foreach (XmlNode node in xmlnode.ChildNodes.Cast<XmlNode>().ToList())
                {
                    // This compares the kind without trimming, unlike the readers. A stored kind
                    // of "A " is kept by delete_node_new(p, "A") yet found by readsize(p, "A").
                    if (node.Attributes["kind"].Value.ToString()== gbkind)
                        xmlnode.RemoveChild(node);
                }

                doc.Save(path);
            }
        }
        //获取过磅类型表
        public static DataTable get_table_bdkind(string path)
        {
            DataTable dtresult = new DataTable();
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode xmlnode = doc.DocumentElement;
            dtresult.Columns.Add("过磅类型");
             for (int i = 0; i < xmlnode.ChildNodes.Count; i++)
            {
                 // One row per root child in document order, with duplicate kinds kept as separate
                 // rows.
                 dtresult.Rows.Add(new object[] { xmlnode.ChildNodes[i].Attributes["kind"].Value.ToString().Trim() });
            }
             return dtresult;
        }
        //获取bdgs表
        public static Dictionary<string, string> get_table_bdgs(string path)
        {
            Dictionary<string, string> dicresult = new Dictionary<string, string>();
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode xmlnode = doc.DocumentElement;
            for (int i = 0; i < xmlnode.ChildNodes.Count; i++)
            {
                // If a kind appears more than once, the first child wins and later bdgs values are
                // skipped. Each child must have a bdgs element, or reading its InnerText throws.
                if(!dicresult.ContainsKey(xmlnode.ChildNodes[i].Attributes["kind"].Value.Trim()))
                {
                    dicresult.Add(xmlnode.ChildNodes[i].Attributes["kind"].Value.Trim(), xmlnode.ChildNodes[i]["bdgs"].InnerText.Trim());
                }
            }
            return dicresult;
        }
        //获取过磅单格式表
        public static DataTable get_table_gbkind(string path)
        {
            DataTable dtresult = new DataTable();
            dtresult.Columns.Add("过磅类型");
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode xmlnode = doc.DocumentElement;
            for (int i = 0; i < xmlnode.ChildNodes.Count; i++)
            {
                // Gives the same rows as get_table_bdkind under the same column name.
                dtresult.Rows.Add(new object[] { xmlnode.ChildNodes[i].Attributes["kind"].Value.Trim().ToString() });
            }
            return dtresult;
        }
        //获取某一个过磅类型下的格式表
        public static DataTable get_table_gbkind(string path,string kind)
        {
            DataTable dtresult = new DataTable();
            dtresult.Columns.Add("磅单格式");
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode xmlnode = doc.DocumentElement;
            for (int i = 0; i < xmlnode.ChildNodes.Count; i++)
            {
                // The stored kind is trimmed but kind is not, and only the first match is used.
                if (xmlnode.ChildNodes[i].Attributes["kind"].Value.Trim().ToString() == kind)
                {
                    // The row holds the whole InnerText of the matched child, meaning the text of
                    // all its children joined together. For an entry with only bdgs "X" the row is
                    // "X"; for a full entry the bdgs, paper, size and margin values run together.
                    dtresult.Rows.Add(new object[] { xmlnode.ChildNodes[i].InnerText.Trim().ToString() });
                    break;
                }
            }
            return dtresult;
        }
        //更新cnf文件里的节点
        public static void mod_xmlnode(string path, string gbkind, string bdgs, string pname, string width, string height, string left, string right, string top, string bottom)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode xmlnode = doc.DocumentElement;
            for (int i = 0; i < xmlnode.ChildNodes.Count; i++)
            {
                // Only the first child with this kind is updated. It must hold all eight children
                // that the ten-argument insert_node creates; an entry built by the three-argument
                // overload has no papername, so the indexer returns null and the assignment
                // throws.
                if (xmlnode.ChildNodes[i].Attributes["kind"].Value.ToString().Trim() == gbkind.Trim())
                {
                    xmlnode.ChildNodes[i]["bdgs"].InnerText = bdgs.Trim();
                    xmlnode.ChildNodes[i]["papername"].InnerText = pname.Trim();
                    xmlnode.ChildNodes[i]["width"].InnerText = width.Trim();
                    xmlnode.ChildNodes[i]["height"].InnerText = height.Trim();
                    xmlnode.ChildNodes[i]["left"].InnerText = left.Trim();
                    xmlnode.ChildNodes[i]["right"].InnerText = right.Trim();
                    xmlnode.ChildNodes[i]["top"].InnerText = top.Trim();
                    xmlnode.ChildNodes[i]["bottom"].InnerText = bottom.Trim();
                    break;
                }
            }
            doc.Save(path);
        }
        //更新cnf文件里的节点
        public static void mod_xmlnode(string path, string gbkind, string bdgs)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode xmlnode = doc.DocumentElement;
            // strflag starts as "no", so a kind is added also when the root has no children.
            string strflag = "no";
            for (int i = 0; i < xmlnode.ChildNodes.Count; i++)
            {
                if (xmlnode.ChildNodes[i].Attributes["kind"].Value.ToString().Trim() == gbkind.Trim())
                {
                    strflag = "yes";
                    break;
                }
                else
                    strflag = "no";
            }
            // "no" means no child had this kind.
            if (strflag == "no")
            {
                // This runs only when no child matched. It loads, changes and saves the file by
                // itself, but the new element is added to this method's own document, and the save
                // below writes that document over the file.
                delete_node_new(path, gbkind);
                XmlNode node = doc.CreateElement("gbkink");
                XmlAttribute xmlattr = doc.CreateAttribute("kind");
                xmlattr.Value = gbkind;
                node.Attributes.Append(xmlattr);
                xmlnode.AppendChild(node);
                XmlNode nodechild = doc.CreateElement("bdgs");
                nodechild.InnerText = bdgs;
                node.AppendChild(nodechild);
                doc.Save(path);
            }
            // This also runs after the insert above. The new element is found again and its bdgs
            // is set to the trimmed value, so both paths store bdgs trimmed.
            for (int i = 0; i < xmlnode.ChildNodes.Count; i++)
            {
                if (xmlnode.ChildNodes[i].Attributes["kind"].Value.ToString().Trim() == gbkind.Trim())
                {
                    xmlnode.ChildNodes[i]["bdgs"].InnerText = bdgs.Trim();
                    break;
                }
            }
            doc.Save(path);
        }
        //更新xml文件中的gbkind节点
        public static void mod_xmlnode(string path, string oldgbkind,string newgbkind,bool b)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode xmlnode = doc.DocumentElement;
            for (int i = 0; i < xmlnode.ChildNodes.Count; i++)
            {
                if (xmlnode.ChildNodes[i].Attributes["kind"].Value.ToString().Trim() == oldgbkind.Trim())
                {
                    // The new kind is stored as given, untrimmed, on the first match only. If
                    // nothing matches, the file is saved unchanged.
                    xmlnode.ChildNodes[i].Attributes["kind"].Value = newgbkind;
                    break;
                }
            }
            doc.Save(path);
        }
        //给指定过磅格式填入纸张名称
        public static void  set_paper(string path,string gbkind,string pname,string width,string height)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode xmlnode = doc.DocumentElement;
                //如果该节点有子节点
                if (xmlnode.ChildNodes.Count > 0)
                {
                    for (int i = 0; i < xmlnode.ChildNodes.Count; i++)
                    {
                        // Only the first matching kind gets the paper name and size. The entry
                        // must already have papername, width and height elements.
                        if (xmlnode.ChildNodes[i].Attributes["kind"].Value.ToString().Trim() == gbkind.Trim())
                        {
                            xmlnode.ChildNodes[i]["papername"].InnerText = pname.Trim();
                            xmlnode.ChildNodes[i]["width"].InnerText = width.Trim();
                            xmlnode.ChildNodes[i]["height"].InnerText = height.Trim();
                            break;
                        }
                    }
                }
                doc.Save(path);
        }
        //设置打印边距
        public static void set_margin(string path, string gbkind, string left, string right, string top, string bottom)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode xmlnode = doc.DocumentElement;
            //如果该节点有子节点
            if (xmlnode.ChildNodes.Count > 0)
            {
                for (int i = 0; i < xmlnode.ChildNodes.Count; i++)
                {
                    if (xmlnode.ChildNodes[i].Attributes["kind"].Value.ToString().Trim() == gbkind.Trim())
                    {
                        // Same first-match rule as set_paper. An entry without left, right, top or
                        // bottom elements makes these assignments throw.
                        xmlnode.ChildNodes[i]["left"].InnerText = left.Trim();
                        xmlnode.ChildNodes[i]["right"].InnerText = right.Trim();
                        xmlnode.ChildNodes[i]["top"].InnerText = top.Trim();
                        xmlnode.ChildNodes[i]["bottom"].InnerText = bottom.Trim();
                        break;
                    }
                }
            }
            doc.Save(path);
        }
        //清空自定义纸张名称(用于删除时)
        public static void  delete_paper(string path,string papername)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode xmlnode = doc.DocumentElement;
            //如果该节点有子节点
            if (xmlnode.ChildNodes.Count > 0)
            {
                for (int i = 0; i < xmlnode.ChildNodes.Count; i++)
                {
                    // There is no break: every child using this paper name has its papername
                    // blanked. The element itself is kept, so set_paper can fill it again later.
                    // Each root child must have a papername element.
                    if (xmlnode.ChildNodes[i]["papername"].InnerText.ToString().Trim() ==papername.Trim())
                    {
                        xmlnode.ChildNodes[i]["papername"].InnerText = "";
                    }
                }

            }
            doc.Save(path);
        }
        //删除文件中的所有节点
        public static void delall_node(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode xmlnode = doc.DocumentElement;
            //如果该节点有子节点
            if (xmlnode.ChildNodes.Count > 0)
                xmlnode.RemoveAll();
            doc.Save(path);
        }
        
    }
}
