/*
 * Keeps the data binding details for a TreeView that is filled from data rows. An xx_TreeViewTag
 * goes in a TreeNode's Tag and links the node to its DataRowView and to the
 * xx_TreeViewBindingSource that names the display, value and child-count columns. The static
 * GetNode* helpers start from a node, read its tag and look up the named column in the bound row.
 * They return null when the node, the tag, the member name or the row check fails. The binding
 * source builds its helper lazily and drops it whenever DataSource or DataMember changes, so the
 * next access builds a new one. xx_TreeViewDataRelation pairs child column names with parent
 * binding sources by list position, and xx_TreeViewAsyncResult carries a node, a SQL command and a
 * message node together.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

namespace melrorio.Components
{
    public class xx_TreeViewTag
    {
        private xx_TreeViewBindingSource m_dataSource;
        private DataRowView m_dataBoundItem;
        /// <summary>
        /// Starts false for every new tag. Only code in this assembly can read or change it,
        /// through FormattingApplied.
        /// </summary>
        private bool m_formattingApplied;
        public xx_TreeViewTag(xx_TreeViewBindingSource dataSource, DataRowView dataBoundItem)
        {
            m_dataSource = dataSource;
            m_dataBoundItem = dataBoundItem;
            m_formattingApplied = false;
        }

        public xx_TreeViewBindingSource BindingSource
        {
            get
            {
                return m_dataSource;
            }
            set
            {
                m_dataSource = value;
            }
        }

        public DataRowView DataBoundItem
        {
            get
            {
                return m_dataBoundItem;
            }
            set
            {
                m_dataBoundItem = value;
            }
        }

        internal bool FormattingApplied
        {
            get
            {
                return m_formattingApplied;
            }
            set
            {
                m_formattingApplied = value;
            }
        }
    }

    public class xx_TreeViewBindingSource : BindingSource
    {
        private BindingSource m_dataSource;
        private string m_displayMember;
        private string m_valueMember;
        private string m_childCountMember;
        private object m_tag;
        private string m_toolTipText;       

        /// <summary>
        /// Built on first read of BindingHelper and cleared by ResetBindingHelper, so one instance
        /// is shared until the data source or data member changes.
        /// </summary>
        private xx_DataBindingHelper m_bindingHelper;        
        /// <summary>
        /// Created once in the constructor and exposed without a setter, so callers add relations
        /// to this same list instead of replacing it.
        /// </summary>
        private List<xx_TreeViewDataRelation> m_relations;
        private int m_imageIndex;
        private int m_selectedImageIndex;
        public object Tag
        {
            get
            {
                return m_tag;
            }
            set
            {
                m_tag = value;
            }
        }

        public int SelectedImageIndex
        {
            get
            {
                return m_selectedImageIndex;
            }
            set
            {
                m_selectedImageIndex = value;
            }
        }

        public xx_TreeViewBindingSource()
        {
            // ImageIndex starts at -1, while SelectedImageIndex keeps the int default of 0.
            m_imageIndex = -1;
            m_dataSource = new BindingSource();
            m_relations = new List<xx_TreeViewDataRelation>();
        }

        /// <summary>
        /// Searches this source's own list for the item whose ValueMember property equals value,
        /// using BindingSource.Find(string, object), and returns that item's index.
        /// </summary>
        public int Find(object value)
        {
            return base.Find(m_valueMember,value);
        }
               

        public string DisplayMember
        {
            get
            {
                return m_displayMember;    
            }
            set
            {
                m_displayMember = value;
            }
        }

        public string ValueMember
        {
            get
            {
                return m_valueMember;
            }
            set
            {
                m_valueMember = value;
            }
        }

        public string ChildCountMember
        {
            get
            {
                return m_childCountMember;
            }
            set
            {
                m_childCountMember = value;
            }
        }

        public List<xx_TreeViewDataRelation> Relations
        {
            get
            {
                return m_relations;
            }
        }
        
        public int ImageIndex        
        {
            get
            {
                return m_imageIndex;
            }
            set
            {
                m_imageIndex = value;
            }
        }

        public string ToolTipText
        {
            get
            {
                return m_toolTipText;
            }
            set
            {
                m_toolTipText = value;
            }
        }
       
        /// <summary>
        /// The first read creates the helper from this source and a null second argument. Later
        /// reads return the same instance until OnDataSourceChanged or OnDataMemberChanged clears
        /// it.
        /// </summary>
        public xx_DataBindingHelper BindingHelper
        {
            get
            {
                if (m_bindingHelper == null)
                {
                    m_bindingHelper = new xx_DataBindingHelper(this,null);

                }
                return m_bindingHelper;
            }
        }

        /// <summary>
        /// Clearing the field forces BindingHelper to build a new helper on its next read, so a
        /// helper made for the old source or member is not reused.
        /// </summary>
        private void ResetBindingHelper()
        {
            m_bindingHelper = null;
        }

        /// <summary>
        /// Reads the tag's ValueMember column from the node's row. For example, with ValueMember
        /// "Id" and a row whose Id is 5, it returns 5. It returns null for a null node, for a Tag
        /// that is not an xx_TreeViewTag, when ValueMember is null, or when IsValidRow rejects the
        /// row.
        /// </summary>
        public static object GetNodeValue(TreeNode node)
        {
            object val = null;
            if (node != null)
            {
                xx_TreeViewTag treeViewTag = node.Tag as xx_TreeViewTag;
                if (treeViewTag != null)
                {
                    if ((treeViewTag.BindingSource.ValueMember != null) && (xx_DbConvert.IsValidRow(treeViewTag.DataBoundItem)))
                    {
                        val = treeViewTag.DataBoundItem[treeViewTag.BindingSource.ValueMember];
                    }
                }
            }
            return val;
        }

        /// <summary>
        /// Returns the binding source stored in the node's xx_TreeViewTag, or null when the node,
        /// the tag or its source is missing.
        /// </summary>
        public static xx_TreeViewBindingSource GetNodeBindingSource(TreeNode node)        
        {
            xx_TreeViewBindingSource source = null;
            if (node != null)
            {
                xx_TreeViewTag treeViewTag = node.Tag as xx_TreeViewTag;
                if (treeViewTag != null)
                {
                    if (treeViewTag.BindingSource != null)
                    {
                        source = treeViewTag.BindingSource;
                    }
                }
            }
            return source;
        }

        /// <summary>
        /// Works like GetNodeValue but reads the DisplayMember column, giving the row's raw display
        /// value rather than the node's Text.
        /// </summary>
        public static object GetNodeDisplayValue(TreeNode node)
        {
            object val = null;
            if (node != null)
            {
                xx_TreeViewTag treeViewTag = node.Tag as xx_TreeViewTag;
                if (treeViewTag != null)
                {
                    if ((treeViewTag.BindingSource.DisplayMember != null) && (xx_DbConvert.IsValidRow(treeViewTag.DataBoundItem)))
                    {
                        val = treeViewTag.DataBoundItem[treeViewTag.BindingSource.DisplayMember];
                    }
                }
            }
            return val;
        }

        /// <summary>
        /// Returns the raw ChildCountMember column value as an object, so any numeric conversion is
        /// left to the caller. It returns null in the same cases as GetNodeValue.
        /// </summary>
        public static object GetNodeChildCountValue(TreeNode node)
        {
            object val = null;
            if (node != null)
            {
                xx_TreeViewTag treeViewTag = node.Tag as xx_TreeViewTag;
                if (treeViewTag != null)
                {
                    if ((treeViewTag.BindingSource.ChildCountMember != null) && (xx_DbConvert.IsValidRow(treeViewTag.DataBoundItem)))
                    {
                        val = treeViewTag.DataBoundItem[treeViewTag.BindingSource.ChildCountMember];
                    }
                }
            }
            return val;
        }

        /// <summary>
        /// Returns the free-form Tag of the node's binding source, not the node's own Tag.
        /// </summary>
        public static object GetNodeBindingSourceTag(TreeNode node)
        {
            object tag = null;
            if (node != null)
            {
                xx_TreeViewTag treeViewTag = node.Tag as xx_TreeViewTag;
                if (treeViewTag != null)
                {
                    if (treeViewTag.BindingSource != null)
                    {
                        tag = treeViewTag.BindingSource.Tag;
                    }
                }
            }
            return tag;
        }
          
        



        /// <summary>
        /// The base call runs first so its DataMemberChanged handling happens, and only then is the
        /// cached helper dropped.
        /// </summary>
        protected override void OnDataMemberChanged(EventArgs e)
        {            
            base.OnDataMemberChanged(e);
            ResetBindingHelper();
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            ResetBindingHelper();               
        }
    }

    /// <summary>
    /// Keeps two parallel lists: the child column at index i belongs with the parent source at
    /// index i. The constructor adds the first pair, and AddColumn appends later ones.
    /// </summary>
    public class xx_TreeViewDataRelation
    {
        private List<String> m_childs;
        private List<xx_TreeViewBindingSource> m_parentDataSources;

        public xx_TreeViewDataRelation(String child,xx_TreeViewBindingSource parentDataSource)                        
        {
            m_childs = new List<string>();
            m_parentDataSources = new List<xx_TreeViewBindingSource>();
            m_childs.Add(child);
            m_parentDataSources.Add(parentDataSource);
            
        }

        public List<String> Childs
        {
            get
            {
                return m_childs;
            }
        }

        public List<xx_TreeViewBindingSource> ParentDataSource
        {
            get
            {
                return m_parentDataSources;
            }
        }

        /// <summary>
        /// Adds to both lists together so they stay the same length and keep their index pairing.
        /// Adding through Childs or ParentDataSource directly would break that pairing.
        /// </summary>
        public void AddColumn(String column,xx_TreeViewBindingSource parentDataSource)
        {
            m_childs.Add(column);
            m_parentDataSources.Add(parentDataSource);
        }

    }

    /// <summary>
    /// Groups the tree node, the SqlCommand and a separate message node so they can be passed
    /// around as one object.
    /// </summary>
    public class xx_TreeViewAsyncResult
    {
        private System.Data.SqlClient.SqlCommand m_command;
        private System.Windows.Forms.TreeNode m_messageNode;
        private System.Windows.Forms.TreeNode m_node;

        public System.Windows.Forms.TreeNode Node
        {
            get
            {
                return m_node;
            }
            set
            {
                m_node = value;
            }
        }

        public System.Data.SqlClient.SqlCommand Command
        {
            get
            {
                return m_command;
            }
            set { 
                m_command = value; 
            } 
        }
       
        public System.Windows.Forms.TreeNode MessageNode
        {
            get
            {
                return m_messageNode;
            }
            set
            {
                m_messageNode = value;
            }
        }
    }

    public class AddNodeEventArgs : EventArgs
    {
    }
}
