/*
 * Shows a preview of the chats and messages that the chosen delete options would remove. When the
 * form is first shown, a tree of contacts is built from the conversation data: one-to-one chats
 * with messages sit at the top level, with their group chats as children, and chats without
 * messages are gathered under one extra node. Clicking a node loads that conversation's messages,
 * filtered by the optional time range, and binds them to a read-only grid. Cell formatting then
 * styles separator rows and other people's names, and the grid's selection is cleared on every
 * change.
 */
namespace DeleteSkypeHistory.UIElements
{
    using Core.Code;
    using Core.DataObjects;
    using Core.SqlLite.DbBL;
    using Core.UI;
    using DeleteSkypeHistory.BusinessObjects;
    using DeleteSkypeHistory.DataObjects;
    using DeleteSkypeHistory.Enums;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public partial class ShowMessagesToDeleteForm : Form
    {
        #region Fields (5)

        /// <summary>
        /// Placeholder row text used when a conversation has no matching messages; also bound when
        /// the empty-chats group node is clicked.
        /// </summary>
        private const string DEF_NO_MESSAGES_TEXT = "No Messages in this chat that meet filtering criteria";
        /// <summary>
        /// Text of the group node for chats without messages; the click handler matches on this
        /// text because that node has no Tag.
        /// </summary>
        private const string DEF_EMPTY_NODE_TEXT = "Chats with no messages";

        private DataStorage _data;

        /// <summary>
        /// Last node whose messages were loaded, so clicking the same node again does not query and
        /// rebind the grid.
        /// </summary>
        private TreeNode _previousSelected;

        /// <summary>
        /// Shared by every separator cell and released in the form's Dispose.
        /// </summary>
        private readonly Font _dateSeparatorFont = new Font("serif", 9, FontStyle.Bold);

        #endregion Fields

        #region Constructors (2)

        public ShowMessagesToDeleteForm()
        {
            InitializeComponent();
            // The warning label starts hidden in the designer and is shown only when activation
            // reports false.
            this.lblTrialLimitation.Visible = !ApplicationValues.Instance.ActivationManager.IsActivated();
        }

        public ShowMessagesToDeleteForm(DataStorage data)
            : this()
        {
            this._data = data;

            // Columns are built before AutoGenerateColumns is turned off, so binding a list later
            // maps only the Author, Message and Time properties onto these three columns.
            this._buildGridColumns();
            this.dgvGrid.AutoGenerateColumns = false;

            this.Icon = ApplicationValues.Instance.AppIcon;
            this.Text = ApplicationValues.Instance.ApplicationName + " " + ApplicationValues.Instance.AppEdition;
        }

        #endregion Constructors



        #region Methods (7)

        // Private Methods (7) 

        private void _buildGridColumns()
        {
            this.dgvGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            this.dgvGrid.Columns.Clear();

            // With Fill mode the weights 110, 380 and 60 share a total of 550, so the message
            // column takes about 69% of the grid width and the time column about 11%.
            DataGridViewTextBoxColumn colFrom = new DataGridViewTextBoxColumn() { FillWeight = 110 };
            colFrom.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colFrom.DataPropertyName = "Author";

            DataGridViewTextBoxColumn colMessage = new DataGridViewTextBoxColumn() { FillWeight = 380 };
            colMessage.DataPropertyName = "Message";

            DataGridViewTextBoxColumn colTime = new DataGridViewTextBoxColumn() { FillWeight = 60 };
            colTime.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Padding of 7 above and below gives every row extra height, because rows auto-size to
            // all their cells.
            colTime.DefaultCellStyle.Padding = new Padding(0, 7, 0, 7);
            colTime.DataPropertyName = "Time";

            this.dgvGrid.Columns.AddRange(new DataGridViewColumn[] { colFrom, colMessage, colTime });
        }

        private void _buildTree()
        {
            this.tvTree.Nodes.Clear();

            // Delete all covers every contact, whatever was chosen for Delete selected before.
            var ids = this._data.Operation == OperationType.DeleteAll ? new List<string>() : this._data.ContactsToDelete.ConvertAll(a => a.Identity);

            // Without a time range the bounds widen to the full DateTime span, so the query is not
            // limited by date.
            DateTime from = _data.FilterByTimeRange ? _data.StartTime : DateTime.MinValue;
            DateTime to = _data.FilterByTimeRange ? _data.EndTime : DateTime.MaxValue;

            List<ConversationWithGroupConversationDO> tempNodes = ConversationsBL.GetContactsGroupConversations(_data.SkypeLogin, ids, from, to);
            tempNodes = tempNodes.OrderBy(a => a.OneToOneConversation.FullNamePlusIdentity).ToList();

            var tempChatsWithMessages = tempNodes.FindAll(a => a.OneToOneConversation.ContainsMessages).OrderBy(a => a.OneToOneConversation.FullNamePlusIdentity).ToList();
            var tempChatsWithoutMessages = tempNodes.FindAll(a => !a.OneToOneConversation.ContainsMessages).OrderBy(a => a.OneToOneConversation.FullNamePlusIdentity).ToList();

            // Chats with messages become top-level nodes in name order.
            var chatsWithMessages = this._buildNodes(tempChatsWithMessages);
            chatsWithMessages.ForEach(a => this.tvTree.Nodes.Add(a));

            TreeNode emptyNode = new TreeNode(DEF_EMPTY_NODE_TEXT);
            var chatsWithoutMessages = this._buildNodes(tempChatsWithoutMessages);
            chatsWithoutMessages.ForEach(a => emptyNode.Nodes.Add(a));

            // The empty-chats group is added only when at least one chat lacks messages, so it
            // never appears as a bare node.
            if (emptyNode.Nodes.Count > 0)
            {
                this.tvTree.Nodes.Add(emptyNode);
            }
        }

        private List<TreeNode> _buildNodes(List<ConversationWithGroupConversationDO> data)
        {
            List<TreeNode> oneToOneNodes = new List<TreeNode>();

            foreach (var item in data)
            {
                TreeNode n = new TreeNode();
                // The one-to-one conversation is kept in Tag; the click handler reads it back to
                // load messages, and a null Tag marks the empty-chats group node.
                n.Tag = item.OneToOneConversation;
                n.Text = item.OneToOneConversation.FullNamePlusIdentity;


                foreach (var group in item.GroupConversations)
                {
                    TreeNode group_node = new TreeNode();
                    group_node.Text = group.Identity_FullName;
                    group_node.Tag = group;

                    n.Nodes.Add(group_node);
                }

                oneToOneNodes.Add(n);
            }

            return oneToOneNodes;
        }

        private void dgvGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // A row whose MessageObject is null is not a real message; it is either a date
            // separator or the no-messages placeholder.
            var item = this.dgvGrid.Rows[e.RowIndex].DataBoundItem as BaseMessageModel;

            //for "Date Separator" row, make it centered
            if (e.ColumnIndex == 1 && item.MessageObject == null)
            {
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                e.CellStyle.Font = this._dateSeparatorFont;
                return;
            }

            //for messages from contact, make the User name colored with blue
            if (e.ColumnIndex == 0 && item.MessageObject != null && !string.IsNullOrEmpty(item.MessageObject.Message) && item.MessageObject.Contact != null && item.MessageObject.Contact.SkypeName != this._data.SkypeLogin.LoginName)
            {
                e.CellStyle.ForeColor = Color.FromArgb(255, Color.FromArgb(0x78CA));
            }
        }

        private void dgvGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Clearing on every change keeps rows from ever showing as selected in this preview.
            this.dgvGrid.ClearSelection();
        }

        private void ShowMessagesToDeleteForm_Shown(object sender, EventArgs e)
        {
            BusyIndicatorForm.ExecuteActionAsync(d =>
            {
                // Building the tree is passed to the tree's thread through Invoke, because the
                // busy indicator runs its action asynchronously.
                this.tvTree.Invoke((MethodInvoker)(() =>
                {
                    this._buildTree();
                }));

                return null;
            }, null);


            if (this.tvTree.Nodes.Count > 0)
            {
                this.tvTree.SelectedNode = this.tvTree.Nodes[0];
                // A synthetic click on the first top-level node loads its messages without the
                // user clicking.
                this.tvTree_NodeMouseClick(null, new TreeNodeMouseClickEventArgs(this.tvTree.SelectedNode, MouseButtons.Right, 0, 0, 0));
            }
        }

        private void tvTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Nodes without a Tag, and the node that is already loaded, skip the database query.
            if (e.Node.Tag != null && e.Node != this._previousSelected)
            {
                this.tvTree.SelectedNode = e.Node;
                List<BaseMessageModel> items_to_bind = null;
                ConversationDO convo = e.Node.Tag as ConversationDO;

                var cur = this.Cursor;
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Null bounds ask for messages of any date when time filtering is off.
                    DateTime? fromDate = null;
                    DateTime? toDate = null;

                    if (this._data.FilterByTimeRange)
                    {
                        fromDate = _data.StartTime;
                        toDate = _data.EndTime;
                    }

                    var messageDOs = MessagesBL.GetMessageByConvo(_data.SkypeLogin, convo, fromDate, toDate);
                    items_to_bind = BaseModelBuilder.BuildModel(messageDOs);

                    if (items_to_bind.Count == 0)
                    {
                        // A single placeholder row keeps the grid from looking empty; its null
                        // MessageObject makes cell formatting center it.
                        items_to_bind.Add(new BaseMessageModel() { Message = DEF_NO_MESSAGES_TEXT });
                    }

                    this.dgvGrid.DataSource = items_to_bind;
                }
                finally
                {
                    this.Cursor = cur;
                    // The node is recorded even if the query throws, so clicking it again will not
                    // retry until another node is chosen.
                    this._previousSelected = e.Node;
                }
            }
            else if (e.Node.Text == DEF_EMPTY_NODE_TEXT)
            {
                // A new placeholder list is bound on every click of the empty-chats node, since
                // its null Tag keeps it out of the first branch.
                List<BaseMessageModel> items_to_bind = new List<BaseMessageModel>() { new BaseMessageModel() { Message = DEF_NO_MESSAGES_TEXT } };
                this.dgvGrid.DataSource = items_to_bind;
                this._previousSelected = e.Node;
            }
        }

        #endregion Methods

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The preview only shows data; closing the form changes nothing.
            this.Close();
        }
    }
}
