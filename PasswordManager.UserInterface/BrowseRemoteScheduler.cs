/*
 * Lets the user pick one scheduled task from a remote agent. The constructor builds the agent
 * address from the server's machine name and points the client at it. The tree then loads lazily:
 * each GetChildNodes call asks the agent for one level, with the rootFetched flag telling the
 * first (root) request from later child requests. GetCellValue puts the whole item into the name
 * column so the OK and double-click handlers can read it back. They accept only items whose Type
 * is "Task", store the item in SelectedItem and close with OK.
 */
using System;
using System.Windows.Forms;
using System.ServiceModel;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using PasswordManager.Interfaces;
using PasswordManager.JobManager.Communicator;

namespace PasswordManager.UserInterface
{
    public partial class BrowseRemoteScheduler : XtraForm
    {
        private AgentContractClient m_agentContractClient;
        private ScheduledTaskItem m_SelectedItem;
        /// <summary>
        /// Set after the first fetch and never cleared, so only the first GetChildNodes call is
        /// treated as the root.
        /// </summary>
        private bool rootFetched = false;

        /// <summary>
        /// Runs the designer setup; the public constructor chains to it before setting up the
        /// client.
        /// </summary>
        private BrowseRemoteScheduler()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the scheduled tasks of the given server's agent, reached over net.tcp on port 9988.
        /// </summary>
        public BrowseRemoteScheduler(Manager server, Manager currentObject)
        : this()
        {
            string serverAgentAddress = string.Format(MessageConstants.ACCESS_URL_TEMPLATE, server.MachineName);
            m_agentContractClient = new AgentContractClient();
            // The address is replaced right after construction, before the tree can make any
            // GetScheduledTasks call.
            m_agentContractClient.Endpoint.Address = new EndpointAddress(serverAgentAddress);
            // A non-null placeholder data source makes the tree ask for its nodes through
            // GetChildNodes.
            taskTreeList.DataSource = new Object();
        }

        /// <summary>
        /// Stays null until OK or a double-click accepts a task, so callers should read it only
        /// after DialogResult.OK.
        /// </summary>
        public ScheduledTaskItem SelectedItem
        {
            get
            {
                return m_SelectedItem;
            }
        }

        /// <summary>
        /// The first call fetches the root level by passing null to GetScheduledTasks; every later
        /// call fetches the children of the node being expanded.
        /// </summary>
        private void taskTree_GetChildNodes(object sender, VirtualTreeGetChildNodesInfo e)
        {
            // The current cursor is saved so it can be put back once the agent call returns.
            var state = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            if (!rootFetched)
            {
                e.Children = m_agentContractClient.GetScheduledTasks(null);
                rootFetched = true;
            }
            else
            {
                // Nodes are the ScheduledTaskItem objects the agent returned earlier, so the node
                // can be cast back and sent as the parent.
                e.Children = m_agentContractClient.GetScheduledTasks((ScheduledTaskItem)e.Node);
            }
            Cursor.Current = state;
        }

        private void taskTree_GetCellValue(object sender, VirtualTreeGetCellValueInfo e)
        {
            if (e.Column == nameColumn)
            {
                // The cell holds the item itself, not a string, which is what GetValue(nameColumn)
                // later casts back.
                e.CellData = e.Node;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (taskTreeList.Selection.Count == 0)
            {
                MessageBox.Show(this, "Please select an item from the list.", "No selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // With several nodes selected, only the first is considered.
            ScheduledTaskItem item = (ScheduledTaskItem)taskTreeList.Selection[0].GetValue(nameColumn);
            // Folders can be selected but are not accepted.
            if (item.Type != "Task")
            {
                MessageBox.Show(this, "Please select a scheduled task from the list.", "Wrong selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            m_SelectedItem = item;
            DialogResult = DialogResult.OK;
        }

        private void taskTree_DoubleClick(object sender, EventArgs e)
        {
            if (taskTreeList.Selection.Count == 0)
            {
                return;
            }
            // Same check as OK, but a folder or an empty selection is ignored without any message.
            ScheduledTaskItem item = (ScheduledTaskItem)taskTreeList.Selection[0].GetValue(nameColumn);
            if (item.Type != "Task")
            {
                return;
            }
            m_SelectedItem = item;
            DialogResult = DialogResult.OK;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // SelectedItem is left as it was.
            DialogResult = DialogResult.Cancel;
        }
    }
}
