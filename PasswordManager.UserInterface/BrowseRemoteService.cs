/*
 * A dialog that lets the user browse the service tree of a remote agent and pick one service. Each
 * constructor builds an AgentContractClient aimed at an address made from a machine name. The tree
 * list then fetches nodes lazily: the first request gets the top level from GetServices(null), and
 * each later request passes the parent ServiceItem. OK and double-click accept only items whose
 * Type is "Service". The accepted item goes into SelectedItem, and the dialog closes with
 * DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.ServiceModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using PasswordManager.Interfaces;
using PasswordManager.JobManager;
using PasswordManager.JobManager.Communicator;

namespace PasswordManager.UserInterface
	{
	public partial class BrowseRemoteService : XtraForm
		{
		private System.ComponentModel.IContainer components;
		private SplitContainerControl mainSplitContainer;
		private TreeList serviceTreeList;
		private TreeListColumn nameColumn;
		private SimpleButton okButton;
		private SimpleButton cancelButton;
		private readonly Manager m_manager;
		private AgentContractClient m_agentContractClient;
		private ServiceItem m_SelectedItem;
		/// <summary>
		/// The first child-node request has no parent node, so this flag sends it to
		/// GetServices(null) for the top level. Every later request asks for the children of the
		/// node being expanded.
		/// </summary>
		private bool rootFetched = false;
		
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	
		public BrowseRemoteService()
		{
			InitializeComponent();
		}
	
		public BrowseRemoteService(MainForm parentForm, Manager currentObject)
		: this()
		{
		
			m_manager = currentObject;
			// The agent host is found in two steps: first the manager that the current object
			// links to, then the server that hosts that manager.
			Manager serverMachine = parentForm.PasswordContainer.FindManager(m_manager.LinksTo);
			Manager serviceServer = parentForm.PasswordContainer.FindServer(serverMachine);
	
			string serverAgentAddress = string.Format(MessageConstants.ACCESS_URL_TEMPLATE, serviceServer.MachineName);
			
			var serverAgentEndpoint = new EndpointAddress(serverAgentAddress);
			m_agentContractClient = new AgentContractClient();
			// Points the client at the chosen machine's agent address, replacing the address it
			// was created with.
			m_agentContractClient.Endpoint.Address = serverAgentEndpoint;
			
			// A non-null placeholder data source makes the tree request its nodes through the
			// virtual-tree handlers below, starting with the top level.
			serviceTreeList.DataSource = new Object();
			rootFetched = false;
			}
	
		/// <summary>
		/// Same setup as above, but the caller supplies the server machine directly instead of
		/// resolving it through the main form.
		/// </summary>
		public BrowseRemoteService(Manager server, Manager currentObject)
		: this()
		{	
			m_manager = currentObject;
			string serverAgentAddress = string.Format(MessageConstants.ACCESS_URL_TEMPLATE, server.MachineName);			
			var serverAgentEndpoint = new EndpointAddress(serverAgentAddress);
			m_agentContractClient = new AgentContractClient();
			m_agentContractClient.Endpoint.Address = serverAgentEndpoint;
			serviceTreeList.DataSource = new Object();
			rootFetched = false;
			}
	
		public ServiceItem SelectedItem
			{
			get
				{
				return m_SelectedItem;
				}
			}
	
		private void serviceTree_GetChildNodes(object sender, VirtualTreeGetChildNodesInfo e)
			{		
			var state = Cursor.Current;
			// The wait cursor covers the remote call and is put back afterwards.
			Cursor.Current = Cursors.WaitCursor;
			if (!rootFetched)
				{
				e.Children = m_agentContractClient.GetServices(null);
				rootFetched = true;
				}
			else
				{
				// From now on, e.Node is the parent ServiceItem whose children are being fetched.
				ServiceItem item = (ServiceItem)e.Node;
				e.Children = m_agentContractClient.GetServices(item);
				}
			Cursor.Current = state;
			}
	
		private void serviceTree_GetCellValue(object sender, VirtualTreeGetCellValueInfo e)
			{
			ServiceItem item = (ServiceItem)e.Node;
			if (e.Column == nameColumn)
				{
				// The cell holds the ServiceItem object itself, so GetValue(nameColumn) elsewhere
				// returns the item rather than text.
				e.CellData = item;
				}	
			}
	
		private void serviceTree_GetStateImage(object sender, GetStateImageEventArgs e)
			{
			ServiceItem item = (ServiceItem)e.Node.GetValue(nameColumn);
			if (item.Type == "Folder")
				{
				// Image indexes: 0 for a collapsed folder, 1 for an expanded folder, 2 for Global,
				// 3 for anything else.
				e.NodeImageIndex = (e.Node.Expanded == true) ? 1 : 0; 
				}
			else if (item.Type == "Global")
				{
				e.NodeImageIndex = 2; 
				}
			else
				{
				e.NodeImageIndex = 3; 
				}
			}

		private void okButton_Click(object sender, EventArgs e)
			{
			if (serviceTreeList.Selection.Count == 0)
				{
				MessageBox.Show(this, "Please select an item from the list.", "No selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
				}		
			// Only the first selected node is considered.
			ServiceItem item = (ServiceItem)serviceTreeList.Selection[0].GetValue(nameColumn);
			if (item.Type != "Service")
				{
				MessageBox.Show(this, "Please select a service from the list.", "Wrong selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
				}			
			m_SelectedItem = item;
			// Setting DialogResult closes the modal dialog, and the caller can then read
			// SelectedItem.
			DialogResult = DialogResult.OK;
			}
	
		private void serviceTree_DoubleClick(object sender, EventArgs e)
			{
			if (serviceTreeList.Selection.Count == 0)
				{
				return;
				}
			ServiceItem item = (ServiceItem)serviceTreeList.Selection[0].GetValue(nameColumn);
			// Unlike the OK button, a double-click on a non-service node is ignored without a
			// message.
			if (item.Type != "Service")
				{
				return;
				}
			m_SelectedItem = item;
			DialogResult = DialogResult.OK;
			}			
		}

	}
